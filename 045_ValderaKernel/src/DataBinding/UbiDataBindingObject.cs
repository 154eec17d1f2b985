/*
 * Base for web data-binding wrappers that put one business object, a UbiTransactable, behind an
 * ASP.NET data source. The object is bound either directly or lazily as a collection plus an
 * index, which is resolved on the first read of Transactable; until then, PrimaryKey reads its
 * keys from the collection entry. The wrapper enumerates as a single row and acts as its own view
 * schema, caching one UbiDataSourceFieldSchema per property. FillBusinessObject writes name/value
 * pairs through dotted paths, converting each value with GetTypedValue using the domain from that
 * schema. The transaction methods keep one context, so a scope must be closed before another is
 * opened.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing.Design;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.Design;
using System.Reflection;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Http;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Marker;

namespace Valdera.Kernel.DataBinding {
    [Serializable]
    public abstract class UbiDataBindingObject : IEnumerable, IDataSourceViewSchema {
        public const string KeyInstanceId = "InstanceId";
        #region Ctor

        /// <summary>
        /// Resolves the interface once through the derived World property and keeps it in the
        /// readonly field; if World gives null here, Interface is looked up again on every later
        /// read.
        /// </summary>
        public UbiDataBindingObject() 
        {
            _interface = Interface;
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Yields this object exactly once, so a data control bound to it sees one row.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            // dummy
            // on doit avoir un objet sur lequel faire DataBinding
            return new object[] { this }.GetEnumerator();
        }

        #endregion

        #region Static Methods

        public static System.DateTime DateTimeMinValue
        {
            get { return System.DateTime.MinValue; }
        }

        #endregion

        #region public Members

        [Browsable(false)]
        public abstract UbiMainManager MainManager
        {
            get;
        }

        [Browsable(false)]
        public UbiTransactable Transactable
        {
            get
            {
                // On the first read after a collection binding, takes the element at the stored
                // index, then drops the collection and sets the position to -1, so later reads and
                // PrimaryKey use the object itself.
                if (_transactable == null && _collection != null)
                {
                    _transactable = (UbiTransactable)_collection[_positionIntoCollection];
                    _positionIntoCollection = -1;
                    _collection = null;
                }
                return _transactable;
            }
        }

        [Browsable(false)]
        public abstract UbiBaseWorld World
        {
            get;
        }

        [Browsable(false)]
        public UbiInterface Interface
        {
            get
            {
                if (_interface != null)
                    return _interface;
                UbiBaseWorld world = World;
                if (world == null)
                    return null;
                return UbiDataBindingManagerHelper.GetInterfaceFromType(world, GetType());
            }
        }

        /// <summary>
        /// Defers the business object: clearing _transactable makes the next Transactable read
        /// fetch the element at index.
        /// </summary>
        internal void SetBusinessObject(UbiCollection coll, int index)
        {
            _positionIntoCollection = index;
            _collection = coll;
            _transactable = null;
        }

        /// <summary>
        /// Sets the object directly and leaves the collection binding fields as they are.
        /// </summary>
        public virtual void SetBusinessObject(UbiTransactable obj)
        {
            _transactable = obj;
        }

        [Browsable(false)]
        public virtual IOrderedDictionary PrimaryKey
        {
            get
            {
                // Builds a map from key names to values in the factory's primary-key property
                // order; for example, key properties Code and Rank with values "A" and 7 give
                // Code=A, Rank=7. Three sources are tried in turn, and with none available the map
                // is empty.
                IOrderedDictionary keys = new OrderedDictionary();
                if (_collection != null)
                {
                    // While a collection binding is pending, a raw SbfMarker entry supplies the
                    // key values without going through Transactable.
                    object att = _collection.GetRawValueAt(_positionIntoCollection);
                    SbfMarker marker = att as SbfMarker; 
                    if (marker != null)
                    { 
                        for (int i = 0;
                             i < marker.Factory.PrimaryKey.PropertyNames.Length; i++)
                        {
                            keys.Add(
                                marker.Factory.PrimaryKey.PropertyNames[i],
                                marker.PrimaryKeyValues[i]);
                        }
                        return keys;
                    }
                }
                // Reading Transactable here resolves any pending collection binding.
                UbiBaseObject obj = this.Transactable as UbiBaseObject;
                if (obj != null)
                {
                    UbiBaseObject.Factory factory = obj.GetFactory();
                    // Values are matched to key names by position.
                    object[] primaryKeyValues = obj.VelnefenContext.PrimaryKeyValues;
                    for (int i = 0;
                         i < factory.PrimaryKey.PropertyNames.Length; i++)
                    {
                        keys.Add(
                            factory.PrimaryKey.PropertyNames[i],
                            primaryKeyValues[i]);
                    }
                }
                else
                {
                    // For other transactables whose factory is a UbiBaseObject.Factory, each key
                    // property is read one by one; a null Transactable gives an empty map.
                    UbiBaseObject.Factory uaFactory = this.Transactable?.GetFactory() as UbiBaseObject.Factory;
                    if (uaFactory != null)
                    { 
                        for (int i = 0;
                             i < uaFactory.PrimaryKey.Properties.Length; i++)
                        {
                            object value = this.Transactable.GetPropertyValue(uaFactory.PrimaryKey.Properties[i]);
                            keys.Add(uaFactory.PrimaryKey.PropertyNames[i], value);
                        }
                    }
                }
                return keys;
            }
        }

        /// <summary>
        /// Walks a chain of link properties. At each level below the last name, it reads the
        /// property named by hierarchicalLinkPropertyName[index], calls its public FindByPrimaryKey
        /// with hierarchicalPrimaryKeys[index + 1], and recurses from the object found. With names
        /// [A, B] and keys [K0, K1], it returns the result of A.FindByPrimaryKey(K1), and K0 is not
        /// read. Returns this when index is already at the last name, and null when a property, a
        /// method or a lookup result is missing.
        /// </summary>
        public UbiDataBindingObject FindLinkedDataBindingObject(int index, List<string> hierarchicalLinkPropertyName, List<IDictionary> hierarchicalPrimaryKeys)
        {
            if (index < hierarchicalLinkPropertyName.Count - 1)
            {
                PropertyInfo pinfo = GetType().GetProperty(hierarchicalLinkPropertyName[index]);
                if (pinfo != null)
                {
                    Object attValue = pinfo.GetValue(this, null);
                    if (index < hierarchicalLinkPropertyName.Count - 1)
                    {
                        MethodInfo mInfo =
                            attValue.GetType().GetMethod("FindByPrimaryKey");
                        if (mInfo != null)
                        {
                            UbiDataBindingObject dbObj = (UbiDataBindingObject)mInfo.Invoke(attValue, new Object[] { hierarchicalPrimaryKeys[index + 1] });
                            if (dbObj != null)
                                return dbObj.FindLinkedDataBindingObject(index + 1, hierarchicalLinkPropertyName, hierarchicalPrimaryKeys);
                            return null;
                        }
                    }
                    else
                    {
                        MethodInfo mInfo =
                            attValue.GetType().GetMethod("FindByIndex");

                        if (mInfo != null)
                        {
                            return (UbiDataBindingObject)mInfo.Invoke(attValue, new Object[] { 0 });
                        }
                    }
                }
                return null;
            }
            return this;
        }

        /// <summary>
        /// Finds the parent through FindLinkedDataBindingObject, then reads the last-named property
        /// on it and calls that property's FindByPrimaryKey with keys. With a single name, the
        /// parent is this object. Returns null when any step finds nothing.
        /// </summary>
        public UbiDataBindingObject FindDataBindingObject(List<string> hierarchicalLinkPropertyName, List<IDictionary> hierarchicalPrimaryKeys, IDictionary keys)
        {
            UbiDataBindingObject firstLinkedObject = FindLinkedDataBindingObject(0, hierarchicalLinkPropertyName, hierarchicalPrimaryKeys);
            if (firstLinkedObject != null)
            {
                PropertyInfo pinfo = firstLinkedObject.GetType().GetProperty(hierarchicalLinkPropertyName[hierarchicalLinkPropertyName.Count - 1]);
                if (pinfo != null)
                {
                    Object attValue = pinfo.GetValue(firstLinkedObject, null);
                    MethodInfo mInfo =
                        attValue.GetType().GetMethod("FindByPrimaryKey");
                    if (mInfo != null)
                    {
                        return (UbiDataBindingObject)mInfo.Invoke(attValue, new Object[] { keys });
                    }
                }
            }
            return null;
        }

        #endregion

        #region transaction Methods

        /// <summary>
        /// Gestion des transactions
        /// </summary>
        private UbiTransactionContext _context;

        /// <summary>
        /// A non-null context marks the object as in a transaction; code inside the assembly can
        /// also set it directly.
        /// </summary>
        internal UbiTransactionContext Context
        {
            get { return _context; }
            set { _context = value; }
        }

        public Boolean IsInTransaction()
        {
            return _context != null;
        }

        /// <summary>
        /// Requires that no context is open. Opens a scope on MainManager and stores its context,
        /// then creates a new business object when keys is null, or selects the one matching keys
        /// otherwise. The collection binding is dropped so that Transactable and PrimaryKey use
        /// that object.
        /// </summary>
        public UbiTransactionScope OpenTransactionScope(IDictionary keys)
        {
            UbiCore.Assert(_context == null);
            UbiTransactionScope scope = new UbiTransactionScope(MainManager);
            _context = scope.Context;
            if (keys == null)
            {
                _transactable = CreateObject();
            }
            else
            {
                _transactable = SelectObject(keys);
            }
            _collection = null;
            _positionIntoCollection = -1;
            return scope;
        }

        /// <summary>
        /// Has the same precondition, but creates and sets a new object only when forInsert is
        /// true; otherwise the current binding stays as it is, including any pending collection
        /// binding.
        /// </summary>
        public UbiTransactionScope OpenTransactionScope(bool forInsert)
        {
            UbiCore.Assert(_context == null);
            UbiTransactionScope scope = new UbiTransactionScope(MainManager);
            _context = scope.Context;
            if (forInsert)
            {
                SetBusinessObject(CreateObject());
            }
            return scope;
        }

        /// <summary>
        /// Requires an open context. Reuses the scope held by the context, or wraps the context in
        /// a new scope on MainManager.
        /// </summary>
        public UbiTransactionScope GetTransactionScope()
        {
            UbiCore.Assert(_context != null);
            if (_context.Scope != null)
                return _context.Scope;
            return new UbiTransactionScope(MainManager, _context);
        }

        /// <summary>
        /// Disposes the given scope before clearing the context, so a later OpenTransactionScope
        /// call passes its check; if Dispose throws, the context stays set.
        /// </summary>
        public void CloseTransactionScope(UbiTransactionScope transactionScope)
        {
            transactionScope.Dispose();
            _context = null;
        }

        /// <summary>
        /// Derived classes load the business object matching keys; OpenTransactionScope calls this
        /// inside the new scope.
        /// </summary>
        public abstract UbiTransactable SelectObject(IDictionary keys);

        /// <summary>
        /// Derived classes build a new business object; both OpenTransactionScope overloads use it
        /// for inserts.
        /// </summary>
        public abstract UbiTransactable CreateObject();

        #endregion

        #region Utils Methods

        /// <summary>
        /// Evaluate an expression which has a many-to-one path to the UbiDataBindingObject object
        /// </summary>
        public Object EvaluateExpression(string expressionAsString)
        {
            // Needs HttpContext.Current with an UbiHttpApplication as its application instance.
            // The expression is obtained for the current business object and evaluated against it,
            // and the SbfContext is disposed when evaluation ends.
            using (SbfContext sbfContext = SbfContext.FromLazyScopeEvaluator())
            {
                UbiExpression exp;

                // Warning this code will not work in a multithread context
                exp =
                    ((UbiHttpApplication)HttpContext.Current.ApplicationInstance).GetExpression(
                                                           Transactable,
                                                           expressionAsString);
                return exp.GetValue(sbfContext, Transactable);
            }
        }

        /// <summary>
        /// Reads a public property of this wrapper by exact name; the result is null both for an
        /// unknown name and for a null value.
        /// </summary>
        public object GetFieldValue(string name)
        {
            PropertyInfo pinfo = GetType().GetProperty(name);
            if (pinfo == null)
                return null;
            return pinfo.GetValue(this, null);
        }

        /// <summary>
        /// Converts a raw bound value, often a form string, to the property's type. The branches
        /// are tested in order and the first match wins, so the enum, Guid and date checks come
        /// before the numeric ones. A value that matches no branch comes back unchanged. Convert
        /// failures throw; the Guid branch reports through errorContainer, and the variant branch
        /// passes errorContainer on.
        /// </summary>
        internal static Object GetTypedValue(Object value,
                                            Type propertyType,
                                            UbiDomain domain,
                                            UbiVariant previousVariant,
                                            UbiErrorContainer errorContainer)
        {
            object typedValue;

            typedValue = value;
            string valueString = value as string;

            // A value that is not already an enum is parsed from its string form through the
            // enum's domain; the nullable branch below skips a null value.
            if (UbiType.IsNotNullableEnum(propertyType) &&
                     !typeof(Enum).IsAssignableFrom(typedValue.GetType()))
            {
                typedValue = UbiCSharpEnum.Domain.MakeDomain(
                           propertyType).ParseValue(valueString);
            }
            else if (UbiType.IsNullableEnum(propertyType) &&typedValue != null &&
                     !typeof(Enum).IsAssignableFrom(typedValue.GetType()))
            {
                typedValue = UbiCSharpEnum.Domain.MakeDomain(
                           propertyType).ParseValue(valueString);
            }
            else if (typeof(Guid).IsAssignableFrom(propertyType)
                     && !(value is Guid))
            {
                // Input that is null, empty or not a string is recorded as an error and null is
                // returned, which makes FillBusinessObject throw.
                if (string.IsNullOrEmpty(valueString))
                {
                    errorContainer.AddError
                        (string.Format("Invalid Guid value : '{0}'", value));
                    return null;
                }
                typedValue = UbiGuid.DefaultDomain.ParseValue(valueString);
            }
            else if (typeof(Guid?).IsAssignableFrom(propertyType)
                     && !(value is Guid?))
            {
                typedValue = UbiGuid.NullableDomain.ParseValue(valueString);
            }
            else if (typeof(UbiDate).IsAssignableFrom(propertyType))
            {
                // A null or empty value gives null. Other input is converted to a date-time.
                typedValue = value == null || valueString?.Length == 0
                                 ? null
                                 : new UbiDate(Convert.ToDateTime(value));
            }
            else if (typeof(UbiTime).IsAssignableFrom(propertyType))
            {
                // As with dates, null or empty input gives null; anything else goes through
                // Convert.ToDateTime and is wrapped as a time.
                typedValue = value == null || valueString?.Length == 0
                                 ? null
                                 : new UbiTime(Convert.ToDateTime(value));
            }
            else if (UbiType.IsNumericNullable(propertyType) && valueString != null &&
                     string.IsNullOrEmpty(valueString))
            {
                // An empty string clears a nullable number.
                typedValue = null;
            }
            else if (UbiType.IsNumericNotNullable(propertyType) && valueString != null &&
                     string.IsNullOrEmpty(valueString))
            {
                // An empty string for a non-nullable number becomes the domain's default instead
                // of failing in the Convert calls below.
                typedValue = domain.DefaultValue; // Default value
            }
            else if (UbiType.IsTypeLong(propertyType))
            {
                // Non-empty values reach the Convert calls below: for an int property, "42" gives
                // 42 and "abc" throws a FormatException.
                typedValue = Convert.ToInt64(value);
            }
            else if (UbiType.IsTypeInt(propertyType))
            {
                typedValue = Convert.ToInt32(value);
            }
            else if (UbiType.IsTypeShort(propertyType))
            {
                typedValue = Convert.ToInt16(value);
            }
            else if (UbiType.IsTypeDecimal(propertyType))
            {
                // With culture conversion enabled, a dot is first swapped for the UI culture's
                // comma separator; for example, "1.5" becomes "1,5" and parses as 1.5.
                if (SbfCoreConfigContainer.ConvertToDecimalWithCultureEnabled)
                {
                    if (value != null && value.ToString().Contains(".") && System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator == ",")
                    {
                        typedValue = Convert.ToDecimal(((String)value).Replace('.', ','), System.Globalization.CultureInfo.CurrentUICulture);
                    }
                    else if (value != null && value.ToString().Contains(",") && !value.ToString().Contains(".") && System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator == ".")
                    {
                        // A comma without any dot, under a UI culture whose separator is a dot, is
                        // turned into a dot, so "1,5" also gives 1.5 through the Convert.ToDecimal
                        // overload that takes no culture.
                        typedValue = Convert.ToDecimal(((String)value).Replace(',', '.'));
                    }
                    else
                    {
                        //Culture marche pas avec true/false !
                        typedValue = Convert.ToDecimal(value);
                    }
                }
                else
                {
                    typedValue = Convert.ToDecimal(value);
                }
            }
            else if (UbiType.IsTypeDouble(propertyType))
            {
                typedValue = Convert.ToDouble(value);
            }
            else if (
                UbiType.IsTypeByte(propertyType))
            {
                typedValue = Convert.ToByte(value);
            }
            else if (typeof(UbiVariant).IsAssignableFrom(propertyType))
            {
                // String input is parsed by the existing variant, which keeps its domain. A
                // DateTime is wrapped in a new variant with the same domain descriptor. Without a
                // previous variant, either case gives null, and other values pass through
                // unchanged.
                if (valueString != null)
                    typedValue = previousVariant == null ? null : previousVariant.NewVariantFromEditValue((string)typedValue, errorContainer);
                else if (value is System.DateTime)
                {
                    // cas d'une date passée alors qu'elle doit en être pas une
                    typedValue = previousVariant == null ? null : new UbiVariant(previousVariant.DomainDescriptor, typedValue);
                }
            }
            else if (propertyType == typeof(string) && typedValue == null)
            {
                // A null string becomes empty; an empty string for a string property is kept as it
                // is.
                typedValue = string.Empty;
            }
            else if (typeof(Object).IsAssignableFrom(propertyType)
                     && !typeof(string).IsAssignableFrom(propertyType) &&
                     valueString != null && string.IsNullOrEmpty(valueString))
            {
                // For any other property type, an empty string becomes null.
                typedValue = null;
            }
            return typedValue;
        }

        /// <summary>
        /// Resolves the property named by the last segment of a dotted path, on the object that the
        /// path leads to.
        /// </summary>
        public PropertyInfo GetPropertyInfo(string propertyName)
        {
            return GetPropertyInfo(propertyName, GetPropertyTarget(propertyName));

        }

        /// <summary>
        /// Evaluates the path up to its last dot against this wrapper.
        /// </summary>
        public object GetPropertyTarget(string propertyName)
        {
            return GetPropertyTarget(propertyName, this);

        }

        private static PropertyInfo GetPropertyInfo(string propertyName, object target)
        {
            // for expression which contain an index
            if (propertyName.Contains("["))
            {
                // convert XX[0].ZZZ to XX.SingleItem.zzz
                string pattern = @"\[\d+\]";
                // Any numeric index, such as [3], gets the same rewrite.
                propertyName = Regex.Replace(propertyName, pattern, @".SingleItem");
            }

            // Only the last segment is looked up, on target's runtime type; for example, Price
            // from "Lines.SingleItem.Price". target must therefore already be the object that owns
            // the property, as GetPropertyTarget provides.
            string[] splitted = propertyName.Split('.');
            Type targetType = target.GetType();

            return targetType.GetProperty(splitted[splitted.Length - 1]);
        }

        private static object GetPropertyTarget(string propertyName, object obj)
        {
            // Splits at a dot after the first character; for example, "Customer.Address.City"
            // evaluates "Customer.Address" on obj through DataBinder.Eval, which also handles [n]
            // indexes. A path without such a dot targets obj itself.
            if (propertyName.IndexOf(".") > 0)
            {
                int pos = propertyName.LastIndexOf(".");
                string objExp = propertyName.Substring(0, pos);

                try
                {
                    return DataBinder.Eval(obj, objExp);
                }
                catch (Exception)
                {
                    // Any evaluation failure surfaces as one UbiException naming the full path and
                    // the top object.
                    throw new UbiException("BoundObject cannot be found for expression : "
                        + propertyName + " on top object :" + (obj == null ? null : obj.ToString()));

                }

            }
            return obj;

        }

        /// <summary>
        /// Fills this wrapper's own properties and follows dotted paths into nested objects.
        /// </summary>
        public void FillBusinessObject(IDictionary values)
        {
            FillBusinessObject(values,this);
        }

        /// <summary>
        /// Writes each name/value pair onto obj, converting through the property's domain when one
        /// is known. Unknown or read-only properties are skipped. Once any conversion error occurs,
        /// a UbiException is thrown and that write and all later writes are skipped.
        /// </summary>
        internal static void FillBusinessObject(IDictionary values, object obj)
        {
            UbiErrorContainer errorContainer = new UbiErrorContainer();

            foreach (DictionaryEntry entry in values)
            {
                // Each key is a property path; its target object and its property are resolved
                // separately.
                object target = GetPropertyTarget((string)entry.Key, obj);
                PropertyInfo prop = GetPropertyInfo((string)entry.Key, target);

                if (prop != null && prop.CanWrite)
                {
                    Type propertyType = prop.PropertyType;
                    Object typedValue = entry.Value;

                    // The domain comes from the target's field schema, so values are only
                    // converted when the target is a data-binding wrapper or a DTO; on any other
                    // target the raw value is written as given.
                    UbiDomain domain = null;
                    // récupération du domaine
                    UbiDataBindingObject dataBindingObject = target as UbiDataBindingObject;
                    if (dataBindingObject != null)
                    {
                        domain = dataBindingObject.GetPropertyDescriptor(prop.Name).Domain;
                    }
                    else if (target is UbiDataBindingDTO)
                    {
                        domain = ((UbiDataBindingDTO)target).GetPropertyDescriptor(prop.Name).Domain;
                    }
                    if (domain != null)
                    {
                        UbiVariant previousVariant = null;
                        // The current variant is read so that GetTypedValue can build the new one
                        // in the same domain.
                        if (typeof(UbiVariant).IsAssignableFrom(propertyType))
                        {
                            previousVariant = (UbiVariant)prop.GetValue(target, null);
                        }

                        typedValue = GetTypedValue(entry.Value, propertyType, domain, previousVariant, errorContainer);
                        if (errorContainer.ErrorCount > 0)
                            throw new UbiException("Invalid value for property : " + entry.Key);

                    }


                    if (errorContainer.ErrorCount == 0)
                    {
                        // Writes only on change. A null current value takes any non-null value,
                        // variants compare with UbiVariant.Equals and other values with Equals, so
                        // a current value of 5 and a new value of 5 call no setter.
                        Object current = prop.GetValue(target, null);
                        if (current == null)
                        {
                            if (typedValue != null)
                                prop.SetValue(target, typedValue, null);
                        }
                        else
                        {
                            if (propertyType == typeof(UbiVariant))
                            {
                                if (!((UbiVariant)current).
                                         Equals((UbiVariant)typedValue))
                                    prop.SetValue(target, typedValue, null);
                            }
                            else if (!current.Equals(typedValue))
                                prop.SetValue(target, typedValue, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hook for derived classes; the base never finds a key among the values.
        /// </summary>
        public virtual bool IsPrimaryKeyInValues(IDictionary values)
        {
            return false;

        }


        #endregion

        #region IDataSourceViewSchema Membres

        /// <summary>
        /// Returns the property by its name. If the ubiProperty is not defined on the interface
        /// we take it on the class. This case can occur when the property is a readonly, a businessProperty or a messageProperty
        /// </summary>
        public virtual UbiDataSourceFieldSchema GetPropertyDescriptor(string name)
        {
            // Builds the field cache on the first lookup; a name not in the cache gives null,
            // because a Hashtable returns null for a missing key.
            if (_properties.Count == 0)
            {
                GetFields();
            }
            return (UbiDataSourceFieldSchema)_properties[name];

        }

        [Browsable(false)]
        public String Name
        {
            get
            {
                // Uses the interface's name when one was resolved at construction, otherwise the
                // CLR type name.
                if (_interface != null)
                    return _interface.Name;
                return GetType().Name;
            }
        }

        /// <summary>
        /// Children come only from the interface; without one the result is null.
        /// </summary>
        public IDataSourceViewSchema[] GetChildren()
        {
            if (_interface != null)
                return _interface.GetChildren();
            return null;
        }

        public IDataSourceFieldSchema[] GetFields()
        {
						try {
            // Builds one schema per TypeDescriptor property of the runtime type. Each schema is
            // paired with the interface's UbiProperty of the same name when there is one, and the
            // cache is refilled keyed by schema name.
            PropertyDescriptorCollection propertyDescriptorCollection = TypeDescriptor.GetProperties(GetType());

            // Output the set of properties.
            IDataSourceFieldSchema[] schemaProperties = new IDataSourceFieldSchema[propertyDescriptorCollection.Count];
            int i = 0;
            _properties.Clear();
            foreach (PropertyDescriptor p in propertyDescriptorCollection)
            {

                UbiProperty m = null;
                if (_interface != null)
                {
                    m = _interface.GetPropertyByName(p.Name);
                }
                // Reading Transactable here resolves any pending collection binding, and each
                // schema keeps that object for instance-level answers.
                schemaProperties[i] = new UbiDataSourceFieldSchema(p, m, Transactable);
                // Hashtable.Add throws on a duplicate schema name. Like any failure in this
                // method, that is logged and null is returned, and the cache then holds only the
                // schemas added before it.
                _properties.Add(schemaProperties[i].Name, schemaProperties[i]);
                ++i;
            }
            return schemaProperties;
				}catch (Exception e) {
					UbiLog.Exception(e);
					return null;
				}
        }

        #endregion
        #region Protected

        /// <summary>
        /// Per-control hooks for derived classes; the base allows enabling, showing, editing and
        /// deleting everything.
        /// </summary>
        public virtual bool IsControlEnabled(Control control, bool isPrimaryKey)
        {
            return true;
        }

        public virtual bool IsControlVisible(Control control, bool isPrimaryKey)
        {
            return true;
        }

        public virtual Boolean IsDeleteCommandValid
        {
            get { return true; }
        }

        public virtual bool IsEditCommandValid
        {
            get { return true; }
        }
        #endregion

        #region private readonly Members

        /// <summary>
        /// Set only in the constructor; it may be null when no world was available at that point.
        /// </summary>
        private readonly UbiInterface _interface;
        /// <summary>
        /// Field schema cache keyed by name and filled by GetFields.
        /// </summary>
        private readonly Hashtable _properties = new Hashtable();
        /// <summary>
        /// Pending collection binding, set by SetBusinessObject(coll, index). It is cleared once
        /// Transactable resolves it or a keyed scope opens.
        /// </summary>
        private UbiCollection _collection;

        /// <summary>
        /// Only read while _collection is set.
        /// </summary>
        private int _positionIntoCollection; // -1 if no position into array 
        #endregion

        #region private Members

        /// <summary>
        /// The bound business object; it stays null until set directly, resolved from the
        /// collection, or created or selected in a scope.
        /// </summary>
        private UbiTransactable _transactable;

        #endregion


    }
}
