/*
 * Describes an entity interface type as metadata. It gives the type a display name and a lazily
 * cached list of properties that are not restricted. It converts identity values to and from
 * strings, joining several values with ':' and escaping with '\\'. Verify reads
 * UbiAccessControlled attributes and builds read, write, create, delete and execute permissions
 * for the entity, its properties and its methods. A parent interface is set up before its child so
 * that the child can copy permissions for inherited properties. The interface cannot be used as an
 * SQL column or parsed from a plain value, so those members throw.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Text;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Security;

namespace Valdera.Kernel.Meta {
	[Serializable]
	public abstract class UbiInterface : UbiClass {
		/// <summary>
		/// The default name adds a suffix to the CLR type name, so a type named Order gets the name
		/// "OrderInterface".
		/// </summary>
		public UbiInterface(UbiBaseWorld world, Type type)
			: this(world, type, GetInterfaceName(type)) {
		}

		public UbiInterface(UbiBaseWorld world, Type type, String name)
			: base(world, type, name) {
			// This virtual call runs inside the base constructor chain. An override in a derived
			// class therefore runs before that class's own constructor body has assigned its
			// fields.
			InitGlobalVariable();
		}

		private UbiProperty[] _identityProperties;

		private UbiProperty[] _nonRestrictedProperties;

		private string _externalName;

		#region security

		// derived from attribute
		private UbiPermission _readPermission;

		// derived from attribute
		private UbiPermission _writePermission;

		// cannot be derived from type
		private UbiPermission _createPermission;

		// cannot be derived from type
		private UbiPermission _deletePermission;

		// cannot be derived from type
		private UbiPermission _executePermission;

		// cannot be derived from type
		private Dictionary<string, UbiPermission> _methodExecutePermission;

		private bool _needSecurity;

		#endregion

		/// <summary>
		/// Falls back to Name when no external name was set, or when it was set to null or an empty
		/// string.
		/// </summary>
		public string ExternalName {
			get {
				if (String.IsNullOrEmpty(_externalName)) {
					return Name;
				}

				return _externalName;
			}

			protected set {
				_externalName = value;
			}
		}

		/// <summary>
		/// The resource name is the external name followed by the base name. For example,
		/// "OrderInterface" with "Caption" gives "OrderInterfaceCaption". A null or empty base name
		/// gives only the external name.
		/// </summary>
		public override string GetResourceName(string resourceBaseName) {
			if (String.IsNullOrEmpty(resourceBaseName)) {
				return ExternalName;
			}

			return ExternalName + resourceBaseName;
		}

		public UbiProperty[] NonRestrictedProperties {
			get {
				// Built once on first access and then cached. Properties added or flagged after
				// that point do not appear in the result.
				if (_nonRestrictedProperties == null) {
					// create an array of properties that are not restricted
					UbiArrayList nonRestrictedProps = new UbiArrayList();

					foreach (UbiProperty property in Properties) {
						if ((property.PropertyFlags
							& UbiProperty.Flags.RestrictedModel) == 0) {
							nonRestrictedProps.Add(property);
						}
					}

					_nonRestrictedProperties = new UbiProperty[nonRestrictedProps.Count];
					for (int i = 0; i < nonRestrictedProps.Count; i++) {
						_nonRestrictedProperties[i] = (UbiProperty)nonRestrictedProps[i];
					}
				}

				return _nonRestrictedProperties;
			}
		}

		private static String GetInterfaceName(Type type) {
			return type.Name + "Interface";
		}

		protected virtual void InitGlobalVariable() { }

		/// <summary>
		/// Reference equality returns 0 first, which covers the case where both values are null. A
		/// single null sorts before any object. Otherwise the first value must be a UbiBaseObject,
		/// and its factory makes the comparison.
		/// </summary>
		public override int CompareValues(object val1, object val2) {
			if (val1 == val2) {
				return 0;
			}

			if (val1 == null) {
				return -1;
			}

			if (val2 == null) {
				return 1;
			}

			UbiBaseObject baseObject = (UbiBaseObject)val1;
			
			return baseObject.GetFactory().CompareValues(val1, val2);
		}

		public override string GetSqlTypeString(SbfSqlDialect dialect) {
			throw new UbiException("getSqlTypeString not supported");
		}

		public override object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex) {
			throw new UbiException("getSqlValue not supported");
		}

		public override object ParseValue(String s) {
			throw new UbiException("parseValue not supported");
		}

		/// <summary>
		/// Values of an interface type are passed through unchanged.
		/// </summary>
		public override object ConvertValue(object val) {
			return val;
		}

		/// <summary>
		/// Derived interfaces that build objects must override this method, because the base
		/// version always throws.
		/// </summary>
		public virtual UbiObjectBuilder CreateBuilder(UbiMainManager mainManager, UbiTransactable obj) {
			throw new UbiException("CreateBuilder not implemented");
		}

		// Initializing basic parts

		protected internal void SetIdentityProperties(UbiProperty[] properties) {
			_identityProperties = properties;

			// Every identity property is marked as part of an index. The array is stored as given,
			// not copied.
			for (int i = 0; i < _identityProperties.Length; i++) {
				_identityProperties[i].SetBelongsToIndex(true);
			}
		}

		public UbiProperty[] IdentityProperties {
			get {
				return _identityProperties;
			}
		}

		// --------------------------------------------------------
		// Object identification and conversion from strings
		// --------------------------------------------------------

		public object[] ParseIdentity(string s) {
			// SetIdentityProperties must be called first, or the identity properties are null.
			return ParseIdentity(s, _identityProperties);
		}

		internal static object[] ParseIdentity(string s, UbiProperty[] properties) {
			Object[] identity = new object[properties.Length];

			// A single property takes the whole string with no unescaping. With several
			// properties, ParseSeparator reads one ':'-separated, '\\'-escaped field for each
			// property, and the shared parse position moves on after each field.
			if (properties.Length == 1) {
				identity[0] = ParsePropertyValue(properties[0], s);
			} else {
				UbiParsePosition pos = new UbiParsePosition(0);
				for (int i = 0; i < properties.Length; i++) {
					identity[i] = ParsePropertyValue(properties[i],
						UbiString.ParseSeparator(s, ':', '\\', pos));
				}
			}
			return identity;
		}

		/// <summary>
		/// Adds one ':' between the parts only when neither part already has it there, and always
		/// ends with ':'. For example, "a" and "b" give "a:b:", and "a:" and "b:" also give "a:b:".
		/// An empty part2 gives "a::".
		/// </summary>
		internal static string JoinIndentityParts(string part1, string part2) {
			String SEPARATOR = ":";
			StringBuilder buff = new StringBuilder(part1);

			if (!part1.EndsWith(SEPARATOR) && !part2.StartsWith(SEPARATOR)) {
				buff.Append(SEPARATOR);
			}
			buff.Append(part2);

			if (!part2.EndsWith(SEPARATOR)) {
				buff.Append(":");
			}

			return buff.ToString();
		}

		/// <summary>
		/// This is the inverse of ParseIdentity. A single value is formatted with no escaping.
		/// Several values are each escaped and separated with ':'. The values array must line up
		/// with the properties by index.
		/// </summary>
		internal static String FormatPropertyValues(object[] values,
		                                              UbiProperty[] properties) {
			if (properties.Length == 1) {
				return FormatPropertyValue(properties[0], values[0]);
			}

			StringBuilder buff = new StringBuilder();

			for (int i = 0; i < properties.Length; i++) {
				UbiString.FormatSeparator(FormatPropertyValue(
				                           	properties[i], values[i]), ':', '\\', buff);
			}

			return buff.ToString();
		}

		internal static String FormatPropertyValues(UbiBaseObject obj,
		                                              UbiProperty[] properties) {
			if (properties.Length == 1) {
				return FormatPropertyValue(obj, properties[0]);
			}

			StringBuilder buff = new StringBuilder();

			for (int i = 0; i < properties.Length; i++) {
				UbiString.FormatSeparator(FormatPropertyValue(
				                           	obj, properties[i]), ':', '\\', buff);
			}

			return buff.ToString();
		}

		/// <summary>
		/// A CLR enum domain parses the string itself. Any other domain parses through its SQL
		/// domain, and a UbiEnum domain then maps that SQL value back to its enum instance.
		/// </summary>
		private static object ParsePropertyValue(UbiProperty property, String str) {
			if (property.Domain is UbiCSharpEnum.Domain) {
				return ((UbiCSharpEnum.Domain)property.Domain).ParseValue(str);
			} else {
				object val = property.Domain.SqlDomain.ParseValue(str);
				if (property.Domain is UbiEnum.Domain) {
					return ((UbiEnum.Domain)property.Domain).LookupSqlValue(val);
				} else {
					return val;
				}
			}
		}

		/// <summary>
		/// This mirrors ParsePropertyValue so that formatted values parse back. A UbiEnum becomes
		/// its SqlValue, and a CLR enum is converted by the domain before the SQL domain formats
		/// it.
		/// </summary>
		private static String FormatPropertyValue(UbiProperty property, object val) {
			if (val is UbiEnum) {
				val = ((UbiEnum)val).SqlValue;
			} else if (val is Enum) {
				val = property.Domain.ConvertValue(val);
			}

			return property.Domain.SqlDomain.FormatValue(val);
		}

		private static String FormatPropertyValue(UbiBaseObject obj,
		                                           UbiProperty property) {
			object val = obj.GetPropertyValue(property);

			return FormatPropertyValue(property, val);
		}

		/// <summary>
		/// Does the same work as FormatPropertyValues on the values, using the stored identity
		/// properties.
		/// </summary>
		public String FormatIdentity(object[] values) {
			UbiProperty[] properties = _identityProperties;
			if (properties.Length == 1) {
				return FormatPropertyValue(properties[0], values[0]);
			}

			StringBuilder buff = new StringBuilder();

			for (int i = 0; i < properties.Length; i++) {
				UbiString.FormatSeparator(FormatPropertyValue(
				                           	properties[i], values[i]), ':', '\\', buff);
			}

			return buff.ToString();
		}

		protected internal void SetParentInterface(UbiInterface interf) {
			SetParentClass(interf);
		}

		public override void Verify() {
			base.Verify();

			// The attribute on the metadata class itself wins. The described CLR type is checked
			// only when the metadata class has no such attribute.
			object[] attributes = this.GetType().GetCustomAttributes(typeof(UbiAccessControlledAttribute), true);
			if(attributes.Length == 0)
				attributes = this.Type.GetCustomAttributes(typeof(UbiAccessControlledAttribute), true);
			if(attributes.Length==0)
				SetAccessControl(false);
			else {
				UbiAccessControlledAttribute accessControl = (UbiAccessControlledAttribute)attributes[0];
				SetAccessControl(accessControl.IsActive);
			}
		}

		#region security

		public UbiPermission ReadPermission
		{
			get { return _readPermission; }
		}

		public UbiPermission WritePermission
		{
			get { return _writePermission; }
		}

		public UbiPermission CreatePermission
		{
			get { return _createPermission; }
		}

		public UbiPermission DeletePermission
		{
			get { return _deletePermission; }
		}

		public UbiPermission ExecutePermission
		{
			get { return _executePermission; }
		}

		public UbiPermission GetExecutePermission(string key)
		{
			if (_methodExecutePermission == null)
				return null;

			UbiPermission permission;
			if (_methodExecutePermission.TryGetValue(key, out permission))
				return permission;

			return null;
		}

		internal bool NeedSecurity
		{
			get { return _needSecurity; }
		}

		#endregion

		#region private

		/// <summary>
		/// When access control is off, every permission stays null and NeedSecurity stays false.
		/// The check on _readPermission makes repeated calls do nothing, so a parent reached from
		/// several children is set up only once.
		/// </summary>
		private void SetAccessControl(bool isAccessControlled) {
			if (!isAccessControlled)
				return;

			if (_readPermission != null)
				return;

			_readPermission = UbiPermission.Make(@"Entity_" + Name + "_Global_Read", UbiPermissionOperation.Read);
			_writePermission = UbiPermission.Make(@"Entity_" + Name + "_Global_Write", UbiPermissionOperation.Write);
			_createPermission = UbiPermission.Make(@"Entity_" + Name + "_Global_Create", UbiPermissionOperation.Create);
			_deletePermission = UbiPermission.Make(@"Entity_" + Name + "_Global_Delete", UbiPermissionOperation.Delete);
			_executePermission = UbiPermission.Make(@"Entity_" + Name + "_Global_Execute", UbiPermissionOperation.Execute);

			// This assumes that the parent's properties fill the first indexes of Properties in
			// the same order. Properties from that index onward are the ones this interface adds.
			int firstLocalPropertyIndex = 0;

			// The parent is set up first, so its property permissions exist before they are
			// copied.
			if(ParentClass != null)
			{
				// global read/write permissions were set
				((UbiInterface)ParentClass).SetAccessControl(true);

				// set permission to inherited properties
				for (;firstLocalPropertyIndex < ParentClass.Properties.Length; firstLocalPropertyIndex++)
				{
					Properties[firstLocalPropertyIndex].ReadPermission = ParentClass.Properties[firstLocalPropertyIndex].ReadPermission;
					Properties[firstLocalPropertyIndex].WritePermission = ParentClass.Properties[firstLocalPropertyIndex].WritePermission;
				}
			}

			// define permission key for each 
			List<UbiProperty> accessControlledProperties = new List<UbiProperty>();
			// Each local property needs a public field on the metadata class named after it with a
			// "Property" suffix, such as "TotalProperty". If that field has no attribute, the CLR
			// property of the same name on the described type is checked.
			for (int i = firstLocalPropertyIndex; i < this.Properties.Length; i++)
			{
				// check Property field
				object[] attributes = this.GetType().GetField(Properties[i].Name + @"Property").GetCustomAttributes(typeof(UbiAccessControlledAttribute), true);

				if(attributes.Length == 0)
				{
					PropertyInfo property = this.Type.GetProperty(Properties[i].Name);
					if(property != null)
						attributes = property.GetCustomAttributes(typeof(UbiAccessControlledAttribute), true);
				}

				if (attributes.Length != 0)
				{
					UbiAccessControlledAttribute accessControled = (UbiAccessControlledAttribute)attributes[0];
					if (accessControled.IsActive)
						accessControlledProperties.Add(Properties[i]);
				}
			}

			// set read permision
			foreach (UbiProperty property in accessControlledProperties)
			{
				// Permission keys combine the entity and property names. For Name "OrderInterface"
				// and property "Total", the key is "Entity_OrderInterface_Property_Total_Read".
				property.ReadPermission = UbiPermission.Make(@"Entity_" + Name + "_Property_" + property.Name + "_Read", UbiPermissionOperation.Read);
			}

			// set write permision
			foreach (UbiProperty property in accessControlledProperties)
			{
				property.WritePermission = UbiPermission.Make(@"Entity_" + Name + "_Property_" + property.Name + "_Write", UbiPermissionOperation.Write);
			}

			// Method permissions come from the interface picked by GetBaseInterfaceType. Only
			// public methods whose UbiAccessControlled attribute is active get a permission.
			Type baseInterfaceType = GetBaseInterfaceType(this.Type);
			MethodInfo[] methods = baseInterfaceType.GetMethods();
			foreach (MethodInfo method in methods)
			{
				object[] attributes = method.GetCustomAttributes(typeof(UbiAccessControlledAttribute), true);
				if (attributes.Length != 0)
				{
					UbiAccessControlledAttribute accessControled = (UbiAccessControlledAttribute)attributes[0];
					if (accessControled.IsActive)
					{
						// The key uses only the method name, for example
						// "Entity_OrderInterface_Method_Approve". The dictionary is created only
						// when the first such method is found, so GetExecutePermission returns
						// null when there are none.
						string key = @"Entity_" + Name + "_Method_" + method.Name;
						if (_methodExecutePermission == null)
							_methodExecutePermission = new Dictionary<string, UbiPermission>();
						// Overloads with the same name share one permission under the same key.
						if (!_methodExecutePermission.ContainsKey(key))
							_methodExecutePermission.Add(key, UbiPermission.Make(key, UbiPermissionOperation.Execute));
					}
				}
			}

			// Computed only on this path, after access control is turned on. When access control
			// is off, the method has already returned.
			_needSecurity = _createPermission != null || _executePermission != null ||
							_readPermission != null || _writePermission != null || _deletePermission != null;
		}

		/// <summary>
		/// Scans the type's interfaces from the last to the first and returns the first one that
		/// can be assigned to IUbiInstanceIdHolder. It returns null if none can.
		/// </summary>
		private Type GetBaseInterfaceType(Type tp)
		{
			Type[] interfaces = tp.GetInterfaces();
			for (int i = interfaces.Length - 1; i >= 0; i--)
			{
				if(typeof(IUbiInstanceIdHolder).IsAssignableFrom(interfaces[i]))
					return interfaces[i];
			}
			return null;
		}

		#endregion
	}
}
