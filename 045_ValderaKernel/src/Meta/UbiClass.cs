/*
 * Describes one object class of a world's metamodel: its properties, its methods, its parent and
 * subclass links, historization support and design-time property descriptors. Each constructor
 * records the class in a static table keyed by System.Type, and the world constructor also adds it
 * to the world. Properties and methods are appended through AddProperty and AddMethod, which fill
 * name and column lookup tables. Verify then checks them, collects cache parameter and parent
 * object properties, and calls Freeze to make the tables read-only, so all additions belong before
 * Verify. Property lookups upper-case the key, while method lookups use the exact name.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using System.Web.UI.Design;
using System.Xml;
using Sage.Shared.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Globalization;
using Valdera.Kernel.Reflection;
using Valdera.Kernel.Remoting;

namespace Valdera.Kernel.Meta
{
   [Serializable()]
   public abstract class UbiClass : UbiDomain, IDataSourceViewSchema
   {
      /// <summary>
      /// Static table shared by every world, mapping each CLR type to the class last constructed
      /// for it; every read and write holds its SyncRoot lock.
      /// </summary>
      private static readonly UbiHashtable _hashByType = new UbiHashtable();

      /// <summary>
      /// This is the only instance field declared here that is serialized; the NonSerialized fields
      /// come back with default values.
      /// </summary>
      private readonly string _name;
      [NonSerialized]
      private readonly string _statisticsItemName;
      /// <summary>
      /// Stays -1 for classes built without a world or through the internal constructor; otherwise
      /// it is the world's DomainCount, read just before AddClass.
      /// </summary>
      [NonSerialized]
      private readonly int _internalId = -1;
      [NonSerialized]
      private UbiClass _parentClass;
      [NonSerialized]
      private bool _isAbstract;
      [NonSerialized]
      private bool _isEntity;
      // contains parent object propeties. Used for GridObjectObserver and EXISTS optimization
      [NonSerialized]
      private UbiArrayList _parentObjectList;
      /// <summary>
      /// Keyed by the upper-cased property name; filled by AddProperty.
      /// </summary>
      [NonSerialized]
      private readonly UbiHashtable _propertiesByName = new UbiHashtable();
      /// <summary>
      /// Keyed by the upper-cased column name; properties with an empty or null column name are
      /// left out.
      /// </summary>
      [NonSerialized]
      private readonly UbiHashtable _propertiesByColumnName = new UbiHashtable();

      [NonSerialized]
      private bool _hasCreateService;      // does subclass have a create service provided ?
      [NonSerialized]
      private bool _hasUpdateService;      // does subclass have a update service provided ?
      [NonSerialized]
      private bool _hasDeleteService;      // does subclass have a delete service provided ?
      /// <summary>
      /// Built lazily by GetLocalizedString, with one slot per GlobalizedObjectAttribute on the
      /// runtime type; null means not yet built.
      /// </summary>
      [NonSerialized]
      private ResourceManager[] _cacheRM;
      [NonSerialized]
      private bool _isManager;    // true if Manager or Broker
      /// <summary>
      /// Direct subclasses only; each child appends itself here through SetParentClass.
      /// </summary>
      [NonSerialized]
      private UbiClass[] _subclasses = EmptyArray;

      /// <summary>
      /// Reset and rebuilt on each Verify, in property order.
      /// </summary>
      [NonSerialized]
      private UbiProperty[] _cacheParameterProperties = UbiProperty.EmptyArray;

      [NonSerialized]
      private UbiProperty[] _properties;
      [NonSerialized]
      private UbiProperty[] _vitalProperties;
      [NonSerialized]
      private UbiMethod[] _methods;
      [NonSerialized]
      private readonly UbiHashtable _methodsByName = new UbiHashtable();
      [NonSerialized]
      private readonly UbiBaseWorld _world;
      [NonSerialized]
      private bool _isFrozen;

      /// <summary>
      /// Created together with the max-version property by EnableHistorizationSupport; a non-null
      /// value marks support as already enabled.
      /// </summary>
      [NonSerialized]
      private UbiProperty _historyMinVersionProperty;
      [NonSerialized]
      private UbiProperty _historyMaxVersionProperty;
      [NonSerialized]
      private UbiHistorizedObject.Factory _defaultHistorizedObjectFactory;
      /// <summary>
      /// Starts empty, so VelnefenSupportsHistorization stays false until
      /// EnableHistorizationSupport succeeds.
      /// </summary>
      [NonSerialized]
      private UbiHistorizedObject.Factory[] _historizedObjectFactories = new UbiHistorizedObject.Factory[0];



      public static readonly UbiClass[] EmptyArray = new UbiClass[0];


      protected internal UbiClass(UbiBaseWorld world, System.Type tp, string name)
         : base(UbiType.UbiObject, tp)
      {
         _world = world;
         _name = name;
         _statisticsItemName = "UbiClass(" + _name + ")";
         _properties = UbiProperty.EmptyArray;
         _vitalProperties = UbiProperty.EmptyArray;

         _methods = UbiMethod.EmptyArray;
         // The id is read before AddClass, so it matches the world's domain count before this
         // class was counted.
         if (_world != null) {
            _internalId = _world.DomainCount;
            _world.AddClass(this);
         }
         if (tp != null) {
            // A second class built for the same CLR type replaces the earlier entry, so
            // LookupByType returns the newest one.
            lock (_hashByType.SyncRoot) {
               _hashByType[tp] = this;
            }
         }
         SetExpressionCompiler(new UbiClassExpressionCompiler(this));
      }

      // Must not be used ! just to record invalid class found by server
      internal UbiClass(string name, System.Type type)
         : base(UbiType.UbiObject, type)
      {
         _name = name;
         _statisticsItemName = "UbiClass(" + _name + ")";
         _properties = UbiProperty.EmptyArray;
         _vitalProperties = UbiProperty.EmptyArray;

         _methods = UbiMethod.EmptyArray;
         if (type != null) {
            lock (_hashByType.SyncRoot) {
               _hashByType[type] = this;
            }
         }
         SetExpressionCompiler(new UbiClassExpressionCompiler(this));
      }

      /// <summary>
      /// Throws when no factory is given. A later call after support is enabled returns early, and
      /// its factories are ignored.
      /// </summary>
      protected internal void EnableHistorizationSupport(params UbiHistorizedObject.Factory[] factories)
      {
         // we only accept the creation of an object factory when the object supports historization 
         if (factories.Length == 0)
            throw new UbiException("At least one historyFactory must be provided");
         if (_historyMinVersionProperty != null)
            return;

         _historyMinVersionProperty = new UbiProperty(this, "HistoryMinTime","HISTORY_MinTime", UbiTimestamp.DefaultDomain, UbiProperty.Flags.Mandatory);
         _historyMaxVersionProperty = new UbiProperty(this, "HistoryMaxTime", "HISTORY_MaxTime", UbiTimestamp.DefaultDomain, UbiProperty.Flags.Mandatory);
         _historizedObjectFactories = factories;
      }
      protected internal bool VelnefenSupportsHistorization
      {
         // True once EnableHistorizationSupport has stored a non-empty factory array.
         get { return _historizedObjectFactories != null && _historizedObjectFactories.Length != 0; }
      }
      protected internal UbiHistorizedObject.Factory[] HistorizedObjectFactories
      {
         get { return _historizedObjectFactories; }
      }
      protected internal UbiHistorizedObject.Factory DefaultHistorizedObjectFactory
      {
         get { return _defaultHistorizedObjectFactory; }
         set { _defaultHistorizedObjectFactory = value; }
      }
      protected internal override string GetDefaultRegistrationKey()
      {
         // Classes are registered under the full name of their CLR type.
         return this.Type.FullName;
      }
      [System.Obsolete("replace by LoookupByType")]
      public static UbiClass LookupByJavaClass(System.Type type)
      {
         return LookupByType(type);
      }

      [System.Obsolete("replace by FindByType")]
      public static UbiClass FindByJavaClass(System.Type type)
      {
         return FindByType(type);
      }

      /// <summary>
      /// Returns null for an unregistered type; FindByType turns that case into an internal error.
      /// </summary>
      public static UbiClass LookupByType(System.Type type)
      {
         lock (_hashByType.SyncRoot) {
            return (UbiClass)_hashByType[type];
         }
      }
      public static UbiClass FindByType(System.Type type)
      {
         UbiClass clas = LookupByType(type);
         if (clas == null) {
            throw UbiCore.InternalError("no class registered for type : " + type.FullName);
         }
         return clas;
      }
      public override string ToString()
      {
         return _name;
      }

      public bool IsManager
      {
         get { return _isManager; }
      }
      public bool IsSystem
      {
         // True only when the runtime object, usually a subclass, implements ISbfSystemFactory.
         get { return this is ISbfSystemFactory; }
      }
      protected internal void SetIsManager()
      {
         _isManager = true;
      }

      public override string Name
      {
         get { return _name; }
      }

      public string StatisticsItemName
      {
         get { return _statisticsItemName; }
      }
      public int InternalId
      {
         get { return _internalId; }
      }
      public UbiProperty[] Properties
      {
         get { return _properties; }
      }

      internal bool VitalSubObjects
      {
         get { return _vitalProperties.Length != 0; }
      }
      internal UbiProperty[] VitalProperties
      {
         get { return _vitalProperties; }
      }
      public int PropertyCount
      {
         get { return this.Properties.Length; }
      }
      public UbiBaseWorld WorldObject
      {
         get { return _world; }
      }

      public bool IsEntity
      {
         get { return _isEntity; }
         set { _isEntity = value; }
      }
      public UbiProperty[] CacheParameterProperties
      {
         get
         {
            return _cacheParameterProperties;
         }
      }

      public override bool IsAbstract
      {
         get { return _isAbstract; }
         set { _isAbstract = value; }
      }

      public bool HasCreateService
      {
         get { return _hasCreateService; }
         set { _hasCreateService = value; }
      }
      public bool HasUpdateService
      {
         get { return _hasUpdateService; }
         set { _hasUpdateService = value; }
      }
      public bool HasDeleteService
      {
         get { return _hasDeleteService; }
         set { _hasDeleteService = value; }
      }

      /// <summary>
      /// Checks every property and method, collects the cache parameter properties, then freezes
      /// the lookup tables. Parent object properties whose domain is an entity class are collected
      /// into the parent object list.
      /// </summary>
      public override void Verify()
      {
         UbiProperty ppo = null;
         UbiProperty[] properties = this.Properties;
         // Reset first, so calling Verify again rebuilds the cache parameter list instead of
         // appending to it.
         this._cacheParameterProperties = UbiProperty.EmptyArray;
         for (int i = 0; i < properties.Length; i++) {
            // Each property verifies itself before the flag checks below read its domain and key
            // membership.
            properties[i].Verify();
            if ((properties[i].PropertyFlags & UbiProperty.Flags.ParentObject) != 0) {
               ppo = properties[i];
               if (_parentObjectList == null) {
                  _parentObjectList = new UbiArrayList();
               }
               _parentObjectList.Add(ppo);
               if (!(ppo.Domain is UbiClass)) {
                  throw new UbiException("invalid domain for parent object property: " + ppo.FullName);
               }
               UbiClass parentClass = (UbiClass)ppo.Domain;
               // A parent object property must point to an entity class.
               if (!(parentClass.IsEntity)) {
                  throw new UbiException("invalid domain for parent object property: " + ppo.FullName+", "+this.Name+" must be an entity or a subobject");
               }
            }
            if (properties[i].CacheParameter != null) {
               // Only primary key properties may act as cache parameters; any other property
               // throws.
               if (!properties[i].BelongsToPrimaryKey) {
                  throw new UbiException("cache parameter property must belong to primary key: " + properties[i].FullName);
               }
               this._cacheParameterProperties = (UbiProperty[])UbiArrayReflect.Append(_cacheParameterProperties, properties[i]);
            }
         }
         for (int j = 0; j < _methods.Length; j++) {
            _methods[j].Verify();
         }
         // Freeze runs only after every check passes; an exception above leaves the lookup tables
         // writable.
         this.Freeze();
      }
      public void Freeze()
      {
         // Only the three lookup tables are made read-only; the property and method arrays are not
         // touched.
         _propertiesByName.SetReadOnly();
         _propertiesByColumnName.SetReadOnly();
         _methodsByName.SetReadOnly();
         _isFrozen = true;
      }
      internal bool IsFrozen
      {
         get { return _isFrozen; }
      }
      internal void SetParentClass(UbiClass clas)
      {
         // Setting the same parent again does nothing. Setting a different one asserts, so a class
         // has at most one parent and appears once in its parent's subclass array.
         if (_parentClass == clas) {
            return;
         }
         UbiCore.Assert(_parentClass == null);
         _parentClass = clas;
         clas._subclasses = (UbiClass[])UbiArrayReflect.Append(clas._subclasses, this);
      }

      public UbiClass ParentClass
      {
         get { return _parentClass; }
      }

      public UbiClass[] Subclasses
      {
         get { return _subclasses; }
      }

      /// <summary>
      /// Depth-first, preorder: if this class has children B and C and B has child D, the list
      /// becomes B, D, C.
      /// </summary>
      private void FillAllSubclasses(UbiClass[] classes, UbiArrayList list)
      {
         for (int n = 0; n < classes.Length; n++) {
            UbiClass clas = classes[n];
            list.Add(clas);
            FillAllSubclasses(clas._subclasses, list);
         }
      }

      /// <summary>
      /// The result holds all descendants but not this class itself; it is empty when there are no
      /// subclasses.
      /// </summary>
      public UbiClass[] GetAllSubclasses()
      {
         UbiArrayList list = new UbiArrayList();
         FillAllSubclasses(this._subclasses, list);
         UbiClass[] classArray = new UbiClass[list.Count];
         list.CopyTo(classArray);
         return classArray;
      }

      /// <summary>
      /// Walks up ParentClass, returning true when the domain is this class or one of its
      /// ancestors. With B derived from A, B.IsAssignableFrom(A) is true and A.IsAssignableFrom(B)
      /// is false.
      /// </summary>
      public bool IsAssignableFrom(UbiDomain domain)
      {
         if (domain == this) {
            return true;
         }
         if (_parentClass != null) {
            return _parentClass.IsAssignableFrom(domain);
         }
         return false;
      }

      internal void AddProperty(UbiProperty prop)
      {
         // Disabled properties are dropped unless they carry an expression.
         if (!prop.IsEnabled && prop.ExpressionStr == null) {
            return;
         }
         // The value offset equals the property's position in Properties, so offsets run 0, 1, 2
         // in the order properties are added.
         prop.SetValueOffset(this.Properties.Length);
         _properties = (UbiProperty[])UbiArrayReflect.Append(_properties, prop);
         if (prop.IsVitalRelationship) {
            _vitalProperties = (UbiProperty[])UbiArrayReflect.Append(_vitalProperties, prop);
         }
         // A second property with the same name, ignoring case, replaces the first in the table,
         // but both stay in the array.
         _propertiesByName[prop.Name.ToUpper()] = prop;

         if (!string.IsNullOrEmpty(prop.ColumnName)) {
            _propertiesByColumnName[prop.ColumnName.ToUpper()] = prop;
         }
      }

      public override UbiProperty GetPropertyByName(string name)
      {
         // The name is tried first against property names, then against column names, both
         // upper-cased.
         UbiProperty prop = (UbiProperty)_propertiesByName[name.ToUpper()];
         if (prop == null) {
            prop = (UbiProperty)_propertiesByColumnName[name.ToUpper()];
         }
         return prop;
      }
      public UbiProperty GetPropertyByColName(string name)
      {
         // Tries the upper-cased column table first, then scans all properties for an exact,
         // case-sensitive column name match.
         UbiProperty prop = (UbiProperty)_propertiesByColumnName[name.ToUpper()];
         if (prop != null) {
            return prop;
         }
         foreach (UbiProperty p in this.Properties) {
            if (name.Equals(p.ColumnName)) {
               return p;
            }
         }
         return null;
      }

      internal void AddMethod(UbiMethod method)
      {
         _methods = (UbiMethod[])UbiArrayReflect.Append(_methods, method);
         String mname = method.Name;
         // The new method links to the previous head of its name's overload chain and then becomes
         // the head, so LookupFirstMethod returns the most recently added overload.
         method.SetNextOverload((UbiMethod)_methodsByName[mname]);
         _methodsByName[mname] = method;
      }

      public UbiMethod LookupFirstMethod(string name)
      {
         // Exact, case-sensitive name lookup; returns null when the name is absent.
         return (UbiMethod)_methodsByName[name];
      }
      public UbiMethod FindFirstMethod(string name)
      {
         UbiMethod method = LookupFirstMethod(name);
         if (method == null) {
            throw new UbiException("method " + name + " not found in class " + _name);
         }
         return method;
      }

      public UbiMethod LookupMethodBySignature(string signature)
      {
         // The method name is the text before the first '('. For "Compute(int,string)" the name is
         // "Compute", and each overload's full Signature is compared with the whole string.
         int pos = signature.IndexOf('(');
         if (pos == -1) {
            throw new UbiException("bad signature: " + signature);
         }
         string name = signature.Substring(0, pos);
         for (UbiMethod m = LookupFirstMethod(name); m != null; m = m.NextOverload) {
            if (m.Signature.Equals(signature)) {
               return m;
            }
         }
         return null;
      }
      public UbiMethod FindMethodBySignature(string signature)
      {
         UbiMethod method = LookupMethodBySignature(signature);
         if (method == null) {
            throw new UbiException("method signature " + signature + " not found in class " + _name);
         }
         return method;
      }

      // XML support
      // -------------------------------------
      public void WriteXmlProperties(XmlElement elt, UbiClassInstance instance)
      {
         foreach (UbiProperty prop in this.Properties) {
            // Properties that have an expression get no XML element.
            if (prop.ExpressionStr == null) {    // no element if complex property (expression)
               prop.WriteElementValue(elt, instance);
            }
         }
      }

      public XmlDocument ToXmlDocument(UbiClassInstance instance)
      {
         XmlDocument doc = new XmlDocument();
         XmlElement elt = ToXmlElement(instance, doc);
         doc.AppendChild(elt);
         return doc;
      }

      public XmlElement ToXmlElement(UbiClassInstance instance, XmlDocument doc)
      {
         // The element is named after the class.
         XmlElement classElt = doc.CreateElement(_name);
         WriteXmlProperties(classElt, instance);
         return classElt;
      }

      public object CreateFromXmlDocument(XmlDocument doc)
      {
         return CreateFromXmlDocument(_world, doc);
      }
      public object CreateFromXmlElement(XmlElement elt)
      {
         // The second argument is passed as null.
         return base.CreateFromXmlElement(_world, null, elt);
      }


      ////////////////////////////////////////////
      // Design Time Support
      public static string GetClassName(object component)
      {
         // These wrappers pass true as the noCustomTypeDesc argument, so TypeDescriptor ignores
         // the component's own ICustomTypeDescriptor and reflects its type directly.
         return TypeDescriptor.GetClassName(component, true);
      }
      public static AttributeCollection GetAttributes(object component)
      {
         return TypeDescriptor.GetAttributes(component, true);
      }
      public static string GetComponentName(object component)
      {
         return TypeDescriptor.GetComponentName(component, true);
      }
      public static TypeConverter GetConverter(object component)
      {
         return TypeDescriptor.GetConverter(component, true);
      }
      public static EventDescriptor GetDefaultEvent(object component)
      {
         return TypeDescriptor.GetDefaultEvent(component, true);
      }
      public static PropertyDescriptor GetDefaultProperty(object component)
      {
         return TypeDescriptor.GetDefaultProperty(component, true);
      }
      public static object GetEditor(object component, System.Type editorBaseType)
      {
         return TypeDescriptor.GetEditor(component, editorBaseType, true);
      }

      public static EventDescriptorCollection GetEvents(object component, Attribute[] attributes)
      {
         return TypeDescriptor.GetEvents(component, attributes, true);
      }
      public static EventDescriptorCollection GetEvents(object component)
      {
         return TypeDescriptor.GetEvents(component, true);
      }


      /// <summary>
      /// A DynamicBrowsableAttribute decides per owner and overrides the descriptor's static
      /// IsBrowsable value.
      /// </summary>
      protected virtual bool PropertyIsBrowsable(PropertyDescriptor propertyDescriptor, object propertyOwner)
      {
         // Check if the programmer created a DynamicBrowsableAttribute. This
         // will affect our validation.
         if (propertyDescriptor.Attributes[typeof(DynamicBrowsableAttribute)] is DynamicBrowsableAttribute dynamicBrowsableAttr) {
            return dynamicBrowsableAttr.IsBrowsable(propertyDescriptor.Name, propertyOwner);
         }
         return propertyDescriptor.IsBrowsable;
      }

      /// <summary>
      /// Starts from the component's reflected properties, filtered by attributes when they are
      /// given, and keeps only browsable ones. Each kept property is wrapped in a
      /// UbiPropertyDescriptor, with its read-only flag computed for this component.
      /// </summary>
      public PropertyDescriptorCollection GetProperties(object component, Attribute[] attributes)
      {
         PropertyDescriptorCollection baseCollection = null;
         PropertyDescriptorCollection hookedCollection = new UbiPropertyDescriptorCollection();
         if (attributes == null) {
            baseCollection = TypeDescriptor.GetProperties(component, true);
         } else {
            baseCollection = TypeDescriptor.GetProperties(component, attributes, true);
         }
         foreach (PropertyDescriptor property in baseCollection) {
            if (this.PropertyIsBrowsable(property, component)) {
               string propName = property.Name;
               // Matching uses only the upper-cased property name table, never column names.
               UbiProperty ubiProp = (UbiProperty)_propertiesByName[propName.ToUpper()];
               if (ubiProp == null) { // happens when we are browsing ObjectObserver, this class uses grid columns names, 
                                      // not fully conform to entities properties
                  UbiPropertyDescriptor ubiPropDesc = new UbiPropertyDescriptor(this, property,
                     UbiPropertyDescriptor.NeedToForceReadOnlyStatus(property, component));
                  hookedCollection.Add(ubiPropDesc);
               } else {
                  // The property's own descriptor is reused, with its base descriptor and
                  // read-only flag replaced for this call.
                  UbiPropertyDescriptor ubiPropDesc = ubiProp.GetDescriptor(property);
                  ubiPropDesc.BaseDescriptor = property;
                  ubiPropDesc.ForceReadOnlyFlag(UbiPropertyDescriptor.NeedToForceReadOnlyStatus(property, component));
                  hookedCollection.Add(ubiPropDesc);
               }
            }
         }
         return hookedCollection;
      }

      public PropertyDescriptorCollection GetProperties(object component)
      {
         return GetProperties(component, null);
      }


      /// <summary>
      /// On the first call, one resource manager is resolved per GlobalizedObjectAttribute,
      /// inherited ones included. The attribute's Table names both the resource table and a type
      /// whose assembly holds it, falling back to this class's type when that type cannot be found.
      /// </summary>
      public virtual string GetLocalizedString(string key)
      {
         if (_cacheRM == null) {
            System.Type type = UbiReflect.GetObjectType(this);
            GlobalizedObjectAttribute[] list
                = (GlobalizedObjectAttribute[])type.GetCustomAttributes(typeof(GlobalizedObjectAttribute), true);
            _cacheRM = new ResourceManager[list.Length];
            for (int i = 0; i < list.Length; i++) {
               string tableName = list[i].Table;
               // An attribute without a table leaves its slot null, and that slot is skipped
               // during lookup.
               if (tableName != null) {
                  System.Type tp = UbiReflect.LookupType(tableName);
                  if (tp == null) {
                     tp = this.Type;
                  }
                  try {
                     System.Reflection.Assembly assembly = tp.Assembly;
                     _cacheRM[i] = UbiResourceManagerPool.Instance.GetResourceManager(tableName, assembly);
                  } catch (System.Exception e) {
                     throw new UbiException(e, "error locating resource manager for : " + tableName);
                  }
               }
            }
         }
         // The first non-null string wins, in attribute order. An exception from a manager is
         // logged and null is returned without trying the remaining managers.
         for (int i = 0; i < _cacheRM.Length; i++) {
            if (_cacheRM[i] != null) {
               try {
                  string str = _cacheRM[i].GetString(key);
                  if (str != null) {
                     return str;
                  }
               } catch (System.Exception e) {
                  UbiLog.Exception(e);
                  return null;
               }
            }
         }
         return null;
      }
      public override void AddPropertyConstraints(UbiEvaluationContext evalContext, object obj, UbiExpression expression,
         string bindingName, UbiValidateConstraints constraints)
      {
         base.AddPropertyConstraints(evalContext, obj, expression, bindingName, constraints);
         UbiProperty prop = this.GetPropertyByName(bindingName);
         if (prop == null) {
            return;
         }
         // Primary key properties count as mandatory even when they are not marked edit-mandatory.
         if (prop.IsEditMandatory || prop.BelongsToPrimaryKey) {
            // Without a world, the default metamodel text is used; otherwise the world's error
            // message provider supplies the message.
            constraints.AddMandatory(bindingName, WorldObject == null ? UbiMetaStrings.PropertyIsMandatory(prop) :
                WorldObject.ErrorMessageProvider.MandatoryPropertyIsNotSet(null, prop).DetailedMessageIfSet);
         }
      }
      #region Implementation of IDataSourceViewSchema
      public IDataSourceViewSchema[] GetChildren()
      {
         return null;
      }
      public IDataSourceFieldSchema[] GetFields()
      {
         // The Properties array is returned directly as field schemas, with no copy made.
         IDataSourceFieldSchema[] props = this.Properties;
         return props;
      }
      #endregion
   }
}
