/*
 * Represents an object by a property container's values plus its primary key values, and orders it
 * against other markers and against loaded UbiBaseObject instances. Ordering first uses the
 * declaring class name. Markers whose containers have the same shape then compare value by value;
 * otherwise the declaring class's primary key comparison decides. A marker becomes a real object
 * through a primary key lookup in a cache class map, or is turned into a remote key built from the
 * factory's primary key.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Expressions;

namespace Valdera.Kernel.Meta.Marker
{
	internal class SbfMarker : IComparable
	{
		#region Fields
		internal readonly ISbfPropertyContainer PropertyContainer;
		/// <summary>
		/// Values lines up by position with PropertyContainer.Properties. PrimaryKeyValues is
		/// formatted against Factory.PrimaryKey.Properties, so it follows that key's order.
		/// </summary>
		internal readonly object[] Values;
		internal readonly object[] PrimaryKeyValues;
		internal readonly UbiBaseObject.Factory Factory;
		#endregion


		#region Constructors
		/// <summary>
		/// The arrays are stored as passed, not copied, so later changes to them show through the
		/// marker.
		/// </summary>
		internal SbfMarker(ISbfPropertyContainer propContainer, UbiBaseObject.Factory factory, object[] propsValues, object[] primaryKeyValues)
		{
				PropertyContainer = propContainer;
				Values = propsValues;
				PrimaryKeyValues = primaryKeyValues;
				Factory = factory;
		}
		#endregion

		#region Identification
		internal object LocalKey
		{
			get
			{
			// primary key of the associated instance
				return UbiHashKey.BuildLocalKey(Factory, PrimaryKeyValues);
			}
		}
		#endregion

		#region Comparison
		// comparison between markers that belong to different classes
		private int CompareKeys(object[] key1, object[] key2)
		{
			// The same array reference means equal. Otherwise properties are compared in container
			// order and the first nonzero result decides; for example (2,"b") against (2,"a")
			// stops at index 1. Both arrays need at least Properties.Length entries.
			if (key1 == key2) return 0;
			for (int i = 0; i < PropertyContainer.Properties.Length; i++)
			{
				UbiProperty curPropKey = PropertyContainer.Properties[i];
				int result = curPropKey.Domain.CompareValues(key1[i], key2[i]);
				if (result != 0) return result;
			}		
			return 0;
		}

		// tell if 2 markers have the same type (for indexed traversal)
		private bool SameType(SbfMarker marker)
		{
			// Two containers count as the same type when they are the same object, or when they
			// share the declaring class and list the same property names in the same order.
			if (marker.PropertyContainer != PropertyContainer)
			{
				if (marker.PropertyContainer.DeclaringClass != PropertyContainer.DeclaringClass)
				{
					return false;
				}

				if (marker.PropertyContainer.Properties.Length != PropertyContainer.Properties.Length)
				{
					return false;
				}

				for (int i=0; i<PropertyContainer.Properties.Length; i++)
				{				
					if (PropertyContainer.Properties[i].Name != marker.PropertyContainer.Properties[i].Name)
					{
						return false;
					}
				}
			}
			return true;
		}

		public int CompareTo(object obj)
		{
			if (obj == null) return 1;
			SbfMarker marker = obj as SbfMarker;
			if (marker != null)
			{
				// first compare classes
				int result = PropertyContainer.DeclaringClass.Name.CompareTo(marker.PropertyContainer.DeclaringClass.Name);
				if (result != 0)
					return result;

				// Values cannot be compared position by position across containers of different
				// shape, so the declaring class's primary key comparison decides instead.
				if (!SameType(marker))
				{
					return PropertyContainer.DeclaringClass.PrimaryKey.CompareKeys(PrimaryKeyValues, marker.PrimaryKeyValues);
				}
			
				return CompareKeys(Values,marker.Values);
			}
			else
			{
				// Any argument that is not a marker is cast to UbiBaseObject; another type throws
				// InvalidCastException.
				UbiBaseObject o = (UbiBaseObject)obj;
				int result = string.CompareOrdinal(Factory.Name, o.GetFactory().Name);
				// A factory name difference decides only when the object's factory does not report
				// IsAssignableFrom this marker's factory; otherwise the property values below
				// decide.
				if (result != 0 && !o.GetFactory().IsAssignableFrom(Factory)) 
				{
					return result;
				}
				
				for (int i = 0; i < PropertyContainer.Properties.Length; i++)
				{
					UbiProperty curPropKey = PropertyContainer.Properties[i];
					// The marker comes first and the object second, as in the marker-to-marker
					// path, so the sign is the marker's view of the order.
					int curResult = curPropKey.Domain.CompareValues(Values[i], o.GetPropertyValue(curPropKey));
					if (curResult != 0) return curResult;
				}
				return 0;
			}
		}
		#endregion


		#region methods
		/// <summary>
		/// Only used for debugging
		/// </summary>
		public override string ToString()
		{
			string result = "SbfMarker of " + Factory.Name + ", Values: (";
			for (int i = 0; i < Values.Length; i++)
			{
				if (i > 0) result += ",";
				result += PropertyContainer.Properties[i].RawDomain.FormatValue(Values[i]);
			}
			result += ")";
			return result;	
		}

		/// <summary>
		/// Hascode method
		/// </summary>
		public override int GetHashCode()
		{
			// The hash comes from base object identity, not from Values or PrimaryKeyValues.
			return base.GetHashCode();
		}

		internal object GetPropertyValue(string propName)
		{
			// Names match ignoring case under the current culture. The first match returns the
			// value at the same position, and a name that is not present throws UbiException.
			for (int i = 0; i < PropertyContainer.PropertyNames.Length; i++)
			{
				if (string.Equals(PropertyContainer.PropertyNames[i], propName, StringComparison.CurrentCultureIgnoreCase))
				{
					return Values[i];
				}
			}
			throw new UbiException("Marker doesn't contains property '" + propName + "'");
		}

		internal object GetPropertyValue(UbiProperty prop)
		{
			return GetPropertyValue(prop.Name);
		}

		internal object[] GetIndexKeyValues(UbiIndex index)
		{
			try
			{
				// If any index property is missing from the marker, the thrown exception is caught
				// and the whole result is null.
				object[] values = new object[index.Properties.Length];

				// Extract values from marker's properties
				for (int i = 0; i < index.Properties.Length; i++)
				{
					values[i] = GetPropertyValue(index.PropertyNames[i]);
				}
				return values;
			}
			catch
			{
				return null;
			}
		}

		internal UbiBaseObject ResolveInCache(UbiCache cache)
		{
			UbiClassMap map = cache.GetClassMap(Factory);
			// The marker is resolved by looking up its primary key values in the cache's class map
			// for its factory.
			return map.VelnefenGetObjectAtKey(PrimaryKeyValues);
		}

		internal Remoting.UbiRemoteKey GetRemoteKey()
		{
			Remoting.UbiRemoteKey remoteKey = new Remoting.UbiRemoteKey(Factory.Name, UbiInterface.FormatPropertyValues(PrimaryKeyValues, Factory.PrimaryKey.Properties), 0);
			// The remote key carries the factory name, the formatted primary key, and the name of
			// the primary key index.
			remoteKey.UniqueIndexName = Factory.PrimaryKey.Name;
			return remoteKey;
		}
		#endregion
	}
}
