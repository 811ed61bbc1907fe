using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Jalterex.Utils
{
	public sealed class AttributeUtils
	{
		private AttributeUtils() { }

		/// <summary>
		/// Flattens the per-type map.
		/// </summary>
		public static object[] GetCustomAttributes<TAttributeType>(Type type, bool inherit)
		{
			List<object> typeAttributes = new List<object>();

			foreach (KeyValuePair<Type, IEnumerable<object>> typeAttr in GetCustomAttributeTypes<TAttributeType>(type, inherit))
			{
				typeAttributes.AddRange(typeAttr.Value);
			}

			return typeAttributes.ToArray();
		}

		public static IDictionary<Type, IEnumerable<object>> GetCustomAttributeTypes<TAttributeType>(Type type, bool inherit)
		{
			Type attributeType = typeof(TAttributeType);
			Dictionary<Type, IEnumerable<object>> typeAttributes = new Dictionary<Type, IEnumerable<object>>();

			// search only for attributes of specified type without searching type hierarchy
			if (!inherit)
			{
				// Without inherit, the map always holds exactly this type as its key, even when
				// its attribute array is empty.
				typeAttributes[type] = type.GetCustomAttributes(attributeType, false);
				return typeAttributes;
			}

			// search for attributes in type hierarchy
			Type baseType = type;
			List<object> attributes;
			
			do
			{
				attributes = new List<object>();
				// Each level is queried without inherit, as the loop walks the base types itself, so
				// an attribute is listed once, under its declaring type.
				foreach (object attr in baseType.GetCustomAttributes(attributeType, false))
				{
					attributes.Add(attr);
				}

				if (attributes.Count > 0)
				{
					typeAttributes[baseType] = attributes;
				}

				baseType = baseType.BaseType;
			} while (baseType != null);

			// serach attributes in type interfaces
			List<object> ifaceAttributes;
			// GetInterfaces also returns interfaces implemented by base types. A type with no
			// matching attributes gets no entry.
			foreach (Type interfaceType in type.GetInterfaces())
			{
				ifaceAttributes = new List<object>();
				foreach (object attr in interfaceType.GetCustomAttributes(attributeType, true))
				{
					ifaceAttributes.Add(attr);
				}

				if (ifaceAttributes.Count > 0)
				{
					typeAttributes[interfaceType] = ifaceAttributes;
				}
			}

			return typeAttributes;
		}
	}
}
