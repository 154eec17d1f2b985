using System;
using System.Text;
using System.Xml;
using System.ComponentModel;
using System.Runtime.Remoting;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Xml;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Diagnostics;

namespace Valdera.Kernel.Meta
{
	/// <summary>
	/// SerializableObject<br/>
	/// mappable to the PDL SerializableObjectFactory factory.<br/>
	/// </summary>
	[Serializable]
	public abstract class UbiSerializableObject : UbiObject, UbiClassInstance, IComparable, ICloneable, UbiPropertyContainer, UbiBindable, UbiScriptable, ICustomTypeDescriptor
	{
		private readonly Factory _factory;
		private object _parent;
		private readonly UbiMainManager _mainManager;
		private object _bindingKey;

		#region Constructor

		/// <summary>
		/// Creates a SerializableObject.
		/// </summary>
		protected internal UbiSerializableObject(Factory factory, object parent)
			: this(factory, parent, null)
		{
		}

		protected internal UbiSerializableObject(Factory factory, object parent, UbiMainManager mainManager)
		{
			_factory = factory;
			_parent = parent;
			_mainManager = mainManager;
			UbiCachePerfMonitor.IncrementCreatedDataTransferObjects();
		}

		#endregion

		#region UbiClassAssociation

		[Browsable(false)]
		public UbiClass GetFactory()
		{
			return _factory;
		}

		#endregion

		#region ICustomTypeDescriptor

		/// <summary>
		/// Returns the name of the class.<br/>
		/// Added for UbiClass.
		/// </summary>
		public string GetClassName()
		{
			return UbiClass.GetClassName(this);
		}

		/// <summary>
		/// Returns the collection of attributes for this object.<br/>
		/// Added for UbiClass.
		/// </summary>
		public AttributeCollection GetAttributes()
		{
			return UbiClass.GetAttributes(this);
		}

		/// <summary>
		/// Returns the name of the component.<br/>
		/// Added for UbiClass.
		/// </summary>
		public string GetComponentName()
		{
			return UbiClass.GetComponentName(this);
		}

		/// <summary>
		/// Returns the converter for this object.<br/>
		/// Added for UbiClass.
		/// </summary>
		public TypeConverter GetConverter()
		{
			return UbiClass.GetConverter(this);
		}

		/// <summary>
		/// Returns the default event for this object.<br/>
		/// Added for UbiClass.
		/// </summary>
		public EventDescriptor GetDefaultEvent()
		{
			return UbiClass.GetDefaultEvent(this);
		}

		/// <summary>
		/// Returns the default property for this object.<br/>
		/// Added for UbiClass.
		/// </summary>
		public PropertyDescriptor GetDefaultProperty()
		{
			return UbiClass.GetDefaultProperty(this);
		}

		/// <summary>
		/// Returns an editor of the specified type for this object.<br/>
		/// Added for UbiClass.
		/// </summary>
		public object GetEditor(Type editorBaseType)
		{
			return UbiClass.GetEditor(this, editorBaseType);
		}

		/// <summary>
		/// Returns the events for this instance of a component using the specified attribute array as a filter.<br/>
		/// Added for UbiClass.
		/// </summary>
		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return UbiClass.GetEvents(this, attributes);
		}

		/// <summary>
		/// Returns the events for this instance of a component.<br/>
		/// Added for UbiClass.
		/// </summary>
		public EventDescriptorCollection GetEvents()
		{
			return UbiClass.GetEvents(this);
		}

		/// <summary>
		/// Returns the properties for this instance of a component using the attribute array as a filter.<br/>
		/// Added for UbiClass.
		/// </summary>
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			return GetFactory().GetProperties(this, attributes);
		}

		/// <summary>
		/// Returns the properties for this instance of a component.<br/>
		/// Added for UbiClass.
		/// </summary>
		public PropertyDescriptorCollection GetProperties()
		{
			return GetFactory().GetProperties(this);
		}

		/// <summary>
		/// Returns an object that contains the property described by the specified property descriptor.<br/>
		/// Added for UbiClass.
		/// </summary>
		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}

		#endregion

		#region IComparable

		/// <summary>
		/// Compare method
		/// </summary>
		public int CompareTo(object obj)
		{
			// Anything that is not a serializable object, null included, sorts before this object.
			UbiSerializableObject other = obj as UbiSerializableObject;
			if (other == null)
			{
				return 1;
			}
			// Objects of different factories are ordered by factory name, and two distinct
			// factories are assumed never to share a name.
			if (GetFactory() != other.GetFactory())
			{
				int result = GetFactory().Name.CompareTo(other.GetFactory().Name);
				UbiCore.Assert(result != 0);
				return result;
			}
			// Objects of the same factory compare property by property in declared order, and the
			// first non-zero domain comparison decides.
			UbiProperty[] properties = GetFactory().Properties;
			for (int i = 0; i < properties.Length; i++)
			{
				object val1 = properties[i].GetInstanceValue(this);
				object val2 = properties[i].GetInstanceValue(other);
				int result = properties[i].Domain.CompareValues(val1, val2);
				if (result != 0)
				{
					return result;
				}
			}
			return 0;
		}

		#endregion

		#region ICloneable

		object ICloneable.Clone()
		{
			return this.Dup();
		}

		#endregion

		#region UbiScriptable

		/// <summary>
		/// Adds edit constraints for the property values of this instance.
		/// </summary>
		public virtual void AddPropertyConstraints(UbiEvaluationContext evalContext, UbiExpression expression, string bindingName, UbiValidateConstraints constraints)
		{
			// The factory is frozen before constraints are added, so its property list is fixed
			// while constraints are gathered.
			_factory.Freeze();
			if (GetFactory() != null)
			{
				GetFactory().AddPropertyConstraints(evalContext, this, expression, bindingName, constraints);
			}
			if (expression != null)
			{
				expression.AddEditConstraints(evalContext, this, bindingName, constraints);
			}
		}

		/// <summary>
		/// Validate the properties of this instance.<br/>
		/// This method is called after all properties are proposed and all constraints from AddPropertyConstraints()
		/// are enforced.
		/// </summary>
		public void Validate(UbiEvaluationContext evalContext, UbiErrorContainer errors)
		{
		}

		#endregion

		/// <summary>
		/// Returns true if properties of this instance should be editable
		/// </summary>
		[Browsable(false)]
		public virtual bool IsEditable
		{
			get { return true; }
		}

		/// <summary>
		/// Returns true if the property of this instance should be editable
		/// </summary>
		public bool IsPropertyEditable(string propertyName)
		{
			return true;
		}

		/// <summary>
		/// Returns the key which should be used in a UbiHashtable to store a bindable object.
		/// </summary>
		[Browsable(false)]
		public object BindingKey
		{
			get { return _bindingKey; }
			set { _bindingKey = value; }
		}

		/// <summary>
		/// Returns null when no domain descriptor id is set; otherwise the variant pairs the id
		/// with the raw value.
		/// </summary>
		protected UbiVariant VariantPropertyValue(Int64? domainDescriptorId, object value)
		{
			if (!domainDescriptorId.HasValue)
			{
				return null;
			}
			return new UbiVariant(this.MainManager, domainDescriptorId.Value, value);
		}

		protected void SetVariantDomainPropertyValue(ref Int64? domainDescriptorId, Int64? newDomainDescriptorId, ref object value)
		{
			domainDescriptorId = newDomainDescriptorId;
			// Changing the domain drops the old value and resets it to the new domain's default,
			// since the old value may not fit the new domain.
			if (domainDescriptorId != null)
			{
				// reset value to default
				UbiDomain domain = MainManager.DomainDescriptorManager.GetDomainDescriptor(domainDescriptorId.Value).DomainForRawValue;
				SetVariantValuePropertyValue(domainDescriptorId, ref value, domain.DefaultValue);
			}
			else
			{
				// With no domain descriptor the value has no type, so it is cleared.
				value = null; // indefinite value 
			}
		}

		/// <summary>
		/// A null variant clears both the descriptor id and the value, so the pair always stays
		/// consistent.
		/// </summary>
		protected void SetVariantPropertyValue(ref Int64? domainDescriptorId, ref object value, UbiVariant variant)
		{
			if (variant == null)
			{
				domainDescriptorId = null;
				value = null;
				return;
			}
			domainDescriptorId = variant.DomainDescriptor.Id;
			SetVariantValuePropertyValue(domainDescriptorId, ref value, variant.Value);
		}

		protected void SetVariantValuePropertyValue(Int64? domainDescriptorId, ref object value, object valueToSet)
		{
			if (domainDescriptorId == null)
			{
				value = null;
				return;
			}
			// A value that counts as a script is kept as given and never parsed against the
			// domain.
			if (UbiVariant.ConsiderAsScript(MainManager, valueToSet))
			{
				value = valueToSet;
			}
			else
			{
				UbiDomain domain = MainManager.DomainDescriptorManager.GetDomainDescriptor(domainDescriptorId.Value).DomainForRawValue;
				if (valueToSet is string)
				{
					value = domain.ParseValue((string)valueToSet);
				}
				else
				{
					// Non-string values go through convert, format and parse, so the stored value
					// has the same form as one parsed from text in this domain.
					value = domain.ParseValue(domain.FormatValue(domain.ConvertValue((UbiTransactable)MainManager, valueToSet)));
				}
			}
		}


		/// <summary>
		/// Returns the main manager if any
		/// </summary>
		[Browsable(false)]
		public UbiMainManager MainManager
		{
			get { return _mainManager; }
		}

		#region Deinition and Parent Management

		/// <summary>
		/// Gets or sets the definition object of the serializable object.
		/// </summary>
		[Browsable(false)]
		public virtual object ParentObject
		{
			get { return _parent; }
			set { _parent = value; }
		}

		/// <summary>
		/// Sets the properties of this instance from the specfied template instance.
		/// </summary>
		public void SetPropertiesFromTemplate(UbiSerializableObject template)
		{
			// Update properties of this instance.
			UbiProperty[] properties = template.GetFactory().Properties;
			for (int i = 0; i < properties.Length; i++)
			{
				UbiProperty property = properties[i];
				object value = property.GetInstanceValue(template);
				// A collection is copied into a new list before this instance's collection is
				// filled, so the template's own collection is left unchanged.
				UbiCollection col = value as UbiCollection;
				if (col != null)
				{
					// avoid modifying the col of the template
					UbiArrayList arr = new UbiArrayList();
					foreach (object obj in col)
					{
						UbiSerializableObject so = obj as UbiSerializableObject;
						// Children whose parent is the template are moved to this instance, so the
						// template loses ownership of them. A child with a null parent throws
						// here.
						if (so != null && so.ParentObject.Equals(template))
						{
							so.ParentObject = this;
						}
						arr.Add(obj);
					}
					((UbiCollection)property.GetInstanceValue(this)).FillFrom(arr);
				}
				else
				{
					UbiSerializableObject so = value as UbiSerializableObject;
					if (so != null && so.ParentObject.Equals(template))
					{
						so.ParentObject = this;
					}
					// Non-collection values are assigned by reference, so a nested object is
					// shared with the template and not copied.
					properties[i].SetInstanceValue(this, value);
				}
			}
		}

		#endregion

		#region Factory Member Functions

		private static readonly UbiHashtable _factories = new UbiHashtable();

		/// <summary>
		/// Registered under its name like any factory, so lookups by that name return a factory
		/// that only throws when asked to create.
		/// </summary>
		public static readonly Factory AbstractFactory = new AnonymousClassFactory("SerializableObject", typeof(UbiSerializableObject));

		public class AnonymousClassFactory : UbiSerializableObject.Factory
		{
			public AnonymousClassFactory(string name, Type type) :
				base(name, type)
			{
			}

			public override bool IsAbstract
			{
				get { return true; }
			}

			public override UbiSerializableObject CreateObject(object parent)
			{
				throw new UbiException("abstract factory cannot create instances");
			}
		}

		[Serializable]
		public abstract class Factory : UbiClass
		{
			public abstract UbiSerializableObject CreateObject(object parent);

			protected Factory(UbiBaseWorld world, string name, Type type)
				: base(world, type, name)
			{
				// Factories are registered by lower-cased name, so names differing only in case
				// replace each other, and the last one constructed wins.
				lock (_factories.SyncRoot)
				{
					_factories[name.ToLower()] = this;
				}
			}

			protected Factory(string name, Type classType)
				: base(null, classType, name)
			{
				lock (_factories.SyncRoot)
				{
					_factories[name.ToLower()] = this;
				}
			}

			public override object CreateFromXmlElement(UbiBaseWorld world, object parent, XmlElement elt)
			{
				if (elt == null)
				{
					return null;
				}
				UbiSerializableObject obj = CreateObject(parent);
				ReadFromXmlElement(world, parent, obj, elt);
				return obj;
			}

			public void ReadFromXmlElement(UbiBaseWorld world, object parent,
										   UbiSerializableObject obj, XmlElement elt)
			{
				ReadFromXmlElement(world, parent, obj, elt, false);
			}

			public void ReadFromXmlElement(UbiBaseWorld world, object parent, UbiSerializableObject obj,
				XmlElement elt, bool ignoreNullValue)
			{
				// Properties defined by an expression are computed and are not read from XML.
				foreach (UbiProperty prop in this.Properties)
				{
					if (prop.ExpressionStr == null)
					{
						prop.SetXmlValue(world, elt, obj, ignoreNullValue);
					}
				}
				// When verification is on, every attribute that is not namespace or schema markup
				// must name a property column; otherwise reading fails.
				if (SbfCacheConfigContainer.VerifyAttributeCorrection)
				{
					XmlAttributeCollection attColl = elt.Attributes;
					for (int i = 0; i < attColl.Count; i++)
					{
						XmlAttribute att = attColl[i];
						string attName = att.Name;
						// Any attribute whose name contains "xsi", "xmlns" or "schemaLocation"
						// anywhere is skipped, not only prefixed ones.
						if (attName.IndexOf("xsi:") < 0 && attName.IndexOf("xmlns:") < 0 && attName.IndexOf("xsi") < 0
							&& attName.IndexOf("xmlns") < 0 && attName.IndexOf("schemaLocation") < 0
							&& !VerifyProperty(attName))
						{
							throw new UbiException("property not exist:" + Name + " " + attName);
						}
					}
				}
			}

			private bool VerifyProperty(string attName)
			{
				try
				{
					// An attribute matching a property name counts only if that property's column
					// name is the same text; otherwise the column names of all properties are
					// searched.
					UbiProperty strictProp = this.GetPropertyByName(attName);
					if (strictProp != null)
					{
						if (strictProp.ColumnName.Equals(attName))
						{
							return true;
						}
						return false;
					}
					else // try to find it in the property ColumnName attribute
					{
						foreach (UbiProperty prop in this.Properties)
						{
							if (attName.Equals(prop.ColumnName))
							{
								return true;
							}
						}
						return false;
					}
				}
				catch (Exception ex)
				{
					throw new UbiException(ex, "exception while verifying property " + Name + "." + attName);
				}
			}

			public override int CompareValues(object val1, object val2)
			{
				// Same reference, or both null, compares equal before any cast.
				if (val1 == val2)
				{
					return 0;
				}
				if (val1 == null)
				{
					return -1;
				}
				if (val2 == null)
				{
					return 1;
				}

				// Both values must be serializable objects; other types throw on the cast.
				return ((UbiSerializableObject)val1).CompareTo((UbiSerializableObject)val2);
			}


			#region SqlDataTypeMapping implementation

			public override string GetSqlTypeString(SbfSqlDialect dialect)
			{
				return dialect.XmlTypeString;
			}

			public override object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex)
			{
				throw new UbiException("SQL mapping not supported on UbiSerializableObject");
			}

			protected internal override bool NeedsSqlEscape()
			{
				return true;
			}

			#endregion

			public override string FormatValue(object val)
			{
				if (val == null)
				{
					// Null is formatted as null for nullable domains and as an empty string
					// otherwise.
					return IsNullable ? null : "";
				}
				return ((UbiSerializableObject)val).ToXmlString();
			}

			public override object ParseValue(String s)
			{
				throw UbiCore.InternalError("Cannot parse as UbiSerializableObject: " + s);
			}

			public override object ConvertValue(object val)
			{
				if (val == null)
				{
					return null;
				}
				if (!(val is UbiSerializableObject))
				{
					throw UbiCore.InternalError("Cannot convert to value: " + val);
				}
				return val;
			}

			/// <summary>
			/// A null value writes no element, and reading back a missing element gives null, so
			/// null round-trips.
			/// </summary>
			public override void WriteXmlValue(XmlElement elt, string name, object val, bool forceXmlElement)
			{
				if (val != null)
				{
					XmlElement targetElt = elt.OwnerDocument.CreateElement(name);
					elt.AppendChild(targetElt);
					WriteXmlProperties(targetElt, (UbiSerializableObject)val);
				}
			}

			public override object ReadXmlValue(UbiBaseWorld world, object parent, XmlElement elt, string name, bool forceXmlElement)
			{
				XmlElement valueElt = UbiXml.SelectChildElement(elt, name);
				if (valueElt == null)
				{
					return null;
				}
				// The abstract factory cannot create instances, so the concrete class is taken
				// from the name of the first child element of the value element.
				if (this == UbiSerializableObject.AbstractFactory)
				{
					// get the real class name from the object node name
					valueElt = (XmlElement)valueElt.FirstChild;
					// An empty value element reads as null.
					if (valueElt != null)
					{
						UbiDomain domain = world.FindDomain(valueElt.Name);
						return domain.CreateFromXmlElement(world, parent, valueElt);
					}
					return null;
				}
				else
				{
					return CreateFromXmlElement(world, parent, valueElt);
				}
			}

			/// <summary>
			/// Verified the factory data.
			/// </summary>
			public override void Verify()
			{
				base.Verify();
			}

		}
		#endregion

		/// <summary>
		/// The mapping of string to object
		/// </summary>
		public class Map
		{
			public void Clear()
			{
				_objects.Clear();
			}

			public String Record(UbiSerializableObject obj)
			{
				// An object keeps its key once assigned, so recording it again in any map reuses
				// that key.
				String key = obj._mapKey;
				if (key == null)
				{
					key = GenKey();
					obj._mapKey = key;
				}
				_objects[key] = obj;
				return key;
			}

			public UbiSerializableObject Lookup(String key)
			{
				return (UbiSerializableObject)_objects[key];
			}

			private string GenKey()
			{
				// Keys are increasing numbers per map, starting at "1".
				return (++_lastKey).ToString();
			}

			private readonly UbiHashtable _objects = new UbiHashtable();
			private long _lastKey = 0;
		}

		private string _mapKey;

		#region Misc Operations

		public override string ToString()
		{
			StringBuilder @out = new StringBuilder("[");
			bool first = true;
			UbiProperty[] props = GetFactory().Properties;
			for (int i = 0; i < props.Length; i++)
			{
				object val = props[i].GetInstanceValue(this);
				if (val != null)
				{
					if (first)
					{
						first = false;
					}
					else
					{
						@out.Append(", ");
					}
					// Only non-null properties are listed, as name=value separated by commas.
					@out.Append(props[i].Name + "=" + val);
				}
			}
			@out.Append("]");
			return @out.ToString();
		}

		/// <summary>
		/// Returns a duplicate of this object.
		/// </summary>
		public UbiSerializableObject Dup()
		{
			try
			{
				// A shallow copy: the parent, factory, binding key, map key and all
				// reference-typed property values are shared with the original.
				return (UbiSerializableObject)MemberwiseClone();
			}
			catch (Exception ex)
			{
				throw new UbiException(ex, "cannot clone: " + this);
			}
		}

		#endregion

		public static string DebugString()
		{
			return "UbiSerializableObject";
		}

		/// <summary>
		/// Returns the ancestor matching the type or null.
		/// </summary>
		public UbiSerializableObject GetAncestorByType(Type type)
		{
			UbiSerializableObject cur = (UbiSerializableObject)ParentObject;
			// Walks up parent links until an ancestor is assignable to the type; a parent that is
			// not a serializable object throws on the cast.
			while (cur != null && !type.IsAssignableFrom(cur.GetType()))
			{
				cur = (UbiSerializableObject)cur.ParentObject;
			}
			return cur;
		}


		#region XML Utilities

		/// <summary>
		/// Returns the UbiClass instance for the specified name, or null if not found.
		/// </summary>
		public static Factory LookupFactory(String name)
		{
			lock (_factories.SyncRoot)
			{
				// Lookup is case-insensitive because names are stored lower-cased.
				return (Factory)_factories[name.ToLower()];
			}
		}

		/// <summary>
		/// Returns the factory instance for the specified name, or throws an exception
		/// </summary>
		public static Factory FindFactory(String name)
		{
			Factory factory = LookupFactory(name);
			if (factory == null)
			{
				throw new UbiException("Value factory not found: " + name);
			}
			return factory;
		}

		#endregion

		public XmlDocument ToXmlDocument()
		{
			return GetFactory().ToXmlDocument(this);
		}

		public XmlElement ToXmlElement(XmlDocument doc)
		{
			return GetFactory().ToXmlElement(this, doc);
		}

		public string ToXmlString()
		{
			return ToXmlDocument().OuterXml;
		}
	}
}
