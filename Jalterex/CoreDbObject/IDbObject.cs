namespace Jalterex.CoreDbObject
{
    /// <summary>
    /// Marker for data objects that can join a <see cref="IDbTran"/>.
    /// </summary>
    public interface IDbObject
    {
    }
}
