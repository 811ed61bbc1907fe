using System;

namespace Jalterex.Gps
{

	/// <summary>
	/// Flags, so a point can be reported with more than one relation combined; Unknown is zero.
	/// </summary>
	[Flags]
	public enum PointFenceRelation
	{

		Unknown = 0, //unknown

		Inside = 1, //Object inside the fence
		Outside = 1 << 1, //Object outside the fence
		IntersectsBoundary = 1 << 2

	}
}
