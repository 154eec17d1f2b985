/*
 * Base for kernel objects created by a UbiClass factory, giving them property access, ordering,
 * property-wise equality and XML export. Property reads open a short-lived SbfContext and hand it
 * to the subclass's GetPropertyValue, and equality is built on those reads. The
 * ICustomTypeDescriptor members delegate to UbiClass so component designers see the factory's
 * properties.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Meta
{
	/// <summary>
	/// Instance that have extra capabilities like identifying and comparing its parts.
	/// </summary>
	[ Serializable() ]
	public abstract class UbiKernelObject : UbiObject, IComparable, UbiClassInstance, ICustomTypeDescriptor
	{
		readonly UbiClass _factory;

		internal UbiKernelObject( UbiClass factory )
		{
			_factory = factory;
		}

		internal abstract object GetPropertyValue( SbfContext queryContext, UbiProperty property );

		/// <summary>
		/// For each property of subVelnefenInstance's class, follows its references and copies onto
		/// subVelnefenInstance the value of every referenced property declared on
		/// velnefenInstance's class.
		/// </summary>
		public static void WriteRelationshipProperties( UbiBaseObject velnefenInstance, UbiBaseObject subVelnefenInstance )
		{
			foreach ( UbiProperty property in subVelnefenInstance.GetFactory().Properties ) 
			{
				foreach ( UbiProperty refProp in property.ResolveReferences() )
				{
					if ( refProp.DeclaringClass == velnefenInstance.GetFactory() )
					{
						object val = refProp.GetInstanceValue( velnefenInstance );
						
						property.SetInstanceValue( subVelnefenInstance, val );
					}
				}
			}
		}

		public UbiClass GetFactory()
		{
			return _factory;
		}

		public object GetPropertyValue( UbiProperty property )
		{
			// Each call opens its own query context and disposes it once the subclass has produced
			// the value.
			using ( SbfContext queryContext = SbfContext.FromLazyScopeEvaluator() )
			{
				return GetPropertyValue( queryContext, property );
			}
		}

		public abstract int CompareTo( object obj );

		public static int Compare( UbiKernelObject obj1, UbiKernelObject obj2 )
		{
			// A null first argument sorts after any non-null one and equals another null. A
			// non-null first argument defers to CompareTo, even when the second argument is null.
			if ( obj1 == null )
			{
				return obj2 == null ? 0 : 1;
			}
			return obj1.CompareTo( obj2 );
		}

		public XmlDocument ToXmlDocument()
		{
			return _factory.ToXmlDocument( this );
		}

		public bool ArePropertiesEqual( UbiKernelObject obj )
		{
			// Compares over this object's factory properties, skipping volatile, replication-extra
			// and disabled ones, and stops at the first pair that the property's raw domain
			// reports as unequal.
			foreach ( UbiProperty prop in _factory.Properties )
			{
				if ( prop.IsVolatile ||
						prop.IsReplicationExtra ||
						!prop.IsEnabled ) continue;

				object ownValue = GetPropertyValue( prop );
				object otherValue = obj.GetPropertyValue( prop );

				if ( !prop.RawDomain.AreValuesEqual( ownValue, otherValue ) ) return false;
			}
			return true;
		}

		public string GetClassName()
		{
			return UbiClass.GetClassName( this );
		}

		public AttributeCollection GetAttributes()
		{
			return UbiClass.GetAttributes( this );
		}

		public string GetComponentName()
		{
			return UbiClass.GetComponentName( this );
		}

		public TypeConverter GetConverter()
		{
			return UbiClass.GetConverter( this );
		}

		public EventDescriptor GetDefaultEvent()
		{
			return UbiClass.GetDefaultEvent( this );
		}

		public PropertyDescriptor GetDefaultProperty()
		{
			return UbiClass.GetDefaultProperty( this );
		}

		public object GetEditor( Type editorBaseType )
		{
			return UbiClass.GetEditor( this, editorBaseType );
		}

		public EventDescriptorCollection GetEvents( Attribute[] attributes )
		{
			return UbiClass.GetEvents( this, attributes );
		}

		public EventDescriptorCollection GetEvents()
		{
			return UbiClass.GetEvents( this );
		}

		public PropertyDescriptorCollection GetProperties( Attribute[] attributes )
		{
			return GetFactory().GetProperties( this, attributes );
		}

		public PropertyDescriptorCollection GetProperties()
		{
			return GetFactory().GetProperties( this );
		}

		public object GetPropertyOwner( PropertyDescriptor pd )
		{
			// The object describes itself, so it owns every property descriptor.
			return this;
		}
	}
}
