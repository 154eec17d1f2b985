using System;
using System.Xml;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Xml;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta.Marker;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Meta.Information;

namespace Valdera.Kernel.Meta
{
	// == class definition ==

	public abstract partial class UbiBaseObject: UbiKernelObject, UbiTransactable
	{

		// == abstract factory ==

		public abstract partial class Factory : UbiInterface
		{
			public bool CanHaveFactoryPatcher { get; protected set; }

			/// <summary>
			/// Creates the primary key.
			/// </summary>
			/// <param name="props">The props.</param>
			/// <returns></returns>
			public UbiIndex MakePrimaryKey(UbiProperty[] props)
			{
				return MakePrimaryKey("PK_" + Name, props);
			}

			/// <summary>
			/// Creates the primary key.
			/// </summary>
			/// <param name="prop">The prop.</param>
			/// <returns></returns>
			protected UbiIndex MakePrimaryKey(UbiProperty prop)
			{
				return MakePrimaryKey(new UbiProperty[] { prop });
			}

			/// <summary>
			/// Creates the primary key.
			/// </summary>
			/// <param name="name">The name.</param>
			/// <param name="props">The props.</param>
			/// <param name="nativeId"></param>
			/// <returns></returns>
			protected UbiIndex MakePrimaryKey(
				string name,
				UbiProperty[] props,
				string nativeId)
			{
				// A factory may carry only one primary key. A second call throws instead of
				// replacing the first key, so inherited factories must not redeclare it.
				if (_primaryKey != null)
				{
					throw UbiCore.InternalError("duplicate primary key for " + Name + ": " + name);
				}

				// Identity properties are set from the same array before the index is built, so
				// identity and primary-key columns always match.
				base.SetIdentityProperties(props);

				_primaryKey = new UbiIndex(this, name,	props, true, false, nativeId);
				_primaryKey.SetIsPrimaryKey(true);
				return _primaryKey;
			}

			/// <summary>
			/// Creates the primary key.
			/// </summary>
			/// <param name="name">The name.</param>
			/// <param name="props">The props.</param>
			/// <returns></returns>
			protected UbiIndex MakePrimaryKey(string name, params UbiProperty[] props)
			{
				return MakePrimaryKey(name, props, "");
			}

			/// <summary>
			/// Gets the secondary key.
			/// </summary>
			/// <value>The secondary key.</value>
			public UbiIndex SecondaryKey => _secondaryKey;

			/// <summary>
			/// Creates the secondary key.
			/// </summary>
			/// <param name="props">The props.</param>
			/// <param name="useAscendingSortOrder"></param>
			/// <returns></returns>
			protected UbiIndex MakeSecondaryKey(
				UbiProperty[] props, bool useAscendingSortOrder)
			{
				// Only one secondary key is allowed, and it is always named "IdxSecondaryKey".
				if (_secondaryKey != null)
				{
					throw UbiCore.InternalError("duplicate secondary key for " + Name);
				}

				_secondaryKey = new UbiIndex(
					this, "IdxSecondaryKey", props, true, true, "", useAscendingSortOrder);
				_secondaryKey.SetIsSecondaryKey();
				return _secondaryKey;
			}

			/// <summary>
			/// Creates the secondary key.
			/// </summary>
			/// <param name="props">The props.</param>
			/// <returns></returns>
			protected UbiIndex MakeSecondaryKey(UbiProperty[] props)
			{
				return MakeSecondaryKey(props, true);
			}


			/// <summary>
			/// Augmente le nombre d'extension
			/// </summary>
			/// <returns>L'indice d'extension résultant</returns>
			public int AllocateExtension() => _extensionCount++;

			/// <summary>
			/// Supporte les séquences
			/// </summary>
			/// <returns></returns>
			protected void AddSequence(UbiSequenceObject.SequenceContext sequenceContext, UbiProperty sequenceProperty)
			{
				// A context needs a non-empty name. Registering the same context twice adds a
				// second list entry but overwrites its property in the map.
				UbiCore.Assert(!string.IsNullOrEmpty(sequenceContext.Name));

				_sequenceContexts.Add(sequenceContext);
				_sequencePropertyByContext[sequenceContext] = sequenceProperty;
			}

			/// <summary>
			/// Shortcut to <see cref="AddSequence(Valdera.Kernel.Meta.UbiSequenceObject.SequenceContext,Valdera.Kernel.Meta.UbiProperty)"/>.
			/// </summary>
			protected void AddSequence(string sequenceName, UbiProperty sequenceProperty)
			{
#pragma warning disable 618
				AddSequence(new UbiSequenceObject.SequenceContext(sequenceName), sequenceProperty);
#pragma warning restore 618
			}

			/// <summary>
			/// Défini la séquence par défaut à utiliser si aucun contexte n'est spécifié.
			/// <para>IMPORTANT: cette méthode (ou <see cref="SetSequence(string,Valdera.Kernel.Meta.UbiProperty)"/>) doit être appelée pour
			/// définir la séquence par défaut, ce pattern sera abandonné dans une prochaine version majeur, utiliser
			/// <see cref="AddSequence(Valdera.Kernel.Meta.UbiSequenceObject.SequenceContext,Valdera.Kernel.Meta.UbiProperty)"/>.</para>
			/// </summary>
			/// <param name="sequenceContext">Context de la sequence</param>
			/// <param name="sequenceProperty">Nouvelle propriété qui peut remplacer la propriéte séquence standard</param>
			protected void SetSequence(UbiSequenceObject.SequenceContext sequenceContext, UbiProperty sequenceProperty)
			{
				// SetSequence must be the first sequence registration. AddSequence can then add
				// further contexts after it.
				UbiCore.Assert(_sequenceContexts.Count == 0);
				AddSequence(sequenceContext, sequenceProperty);
			}

			/// <summary>
			/// Shortcut to <see cref="SetSequence(Valdera.Kernel.Meta.UbiSequenceObject.SequenceContext,Valdera.Kernel.Meta.UbiProperty)"/>.
			/// </summary>
			protected void SetSequence(string sequenceName, UbiProperty sequenceProperty)
			{
#pragma warning disable 618
				SetSequence(new UbiSequenceObject.SequenceContext(sequenceName), sequenceProperty);
#pragma warning restore 618
			}

			/// <summary>
			/// Retourne si l'objet supporte les séquences
			/// </summary>
			public bool SupportsSequences => _sequenceContexts.Count > 0;

			/// <summary>
			/// All supported sequence contexts.
			/// </summary>
			public IEnumerable<UbiSequenceObject.SequenceContext> SequenceContexts => _sequenceContexts;

			/// <summary>
			/// Returns the property that support a sequence for the specified context.
			/// </summary>
			/// <param name="context">The sequence context.</param>
			/// <returns>Null if <paramref name="context"/> is not supported</returns>
			public UbiProperty GetSequenceProperty(UbiSequenceObject.SequenceContext context)
			{
				return _sequencePropertyByContext.TryGetValue(context, out var sequenceProperty)
					? sequenceProperty
					: null;
			}

#pragma warning disable 618
			[Obsolete("Use GetSequenceProperty(..) instead.", true)]
			internal UbiProperty SequenceProperty
			{
				get
				{
					switch (_sequenceContexts.Count)
					{
						case 0: return null;
						// A single context is returned directly. Two or more throw, because one
						// property cannot answer for several sequences.
						case 1: return _sequencePropertyByContext[_sequenceContexts[0]];
						default: throw new UbiException("More than one sequence is defined.");
					}
				}
			}
#pragma warning restore 618

			/// <summary>
			/// Returns a string that represents the state of the object.
			/// </summary>
			/// <param name="obj">The obj.</param>
			/// <returns></returns>
			public string RecoverFromObject(UbiKernelObject obj)
			{
				StringBuilder sb = new StringBuilder();
				try
				{
					sb.Append("class=" + Name);
					foreach(UbiProperty prop in Properties )
					{
						if(prop.IsEnabled)
						{
							sb.Append(" "+prop.Name);
							object val = obj.GetPropertyValue(prop);
							sb.Append("="+ (val == null ? null : val.ToString()));
						}
					}
				}
				catch(Exception exc)
				{
					UbiLog.Exception(exc);
					sb.Append(UbiException.GetMessage(exc));
				}
				return sb.ToString();
			}

			/// <summary>
			/// Should not be used. Method for compatiblities issues with a old transition version
			/// </summary>
			public string RecoverFromSerialized(string s)
			{

				StringBuilder sb = new StringBuilder();
				try
				{
					sb.Append("class=" + Name);
					int k = 0;
					UbiProperty[] props = Properties;
					for (int i = 0; i < props.Length; i++)
					{
						UbiProperty prop = props[i];
						if(prop.IsEnabled) {
							sb.Append(" "+prop.Name);
							// The serialized form is one "<value>" group per enabled property, in
							// property order. Disabled properties consume no group.
							if(s[k] != '<')
							{
								throw new UbiException("bad format: '<' expected: "+s.Substring(i));
							}
							// The value ends at the first '>' after the opening '<', so a value
							// containing '>' is cut short. For "<ab><c>", the first property reads
							// "ab" and k moves to 4.
							int j = s.IndexOf('>', k+1);
							if(j <= k)
							{
								throw new UbiException("bad format: '>' expected: "+ s.Substring(i));
							}
							string val = s.Substring(k+1, j-(k+1));
							sb.Append("="+ val);
							k = j+1;
						}
					}
				}
				catch(Exception exc)
				{
					UbiLog.Exception(exc);
					sb.Append(UbiException.GetMessage(exc) + ": " + s);
				}
				return sb.ToString();
			}

			/// <summary>
			/// Defines if this factory defines a custom patch
			/// </summary>
			/// <param name="fromInfo">Information about the database</param>
			/// <returns></returns>
			protected internal virtual bool DefinesUserDefinedSchemaPatch(IUbiInformation fromInfo)
			{
				return false;
			}

			/// <summary>
			/// Eventually patches the given table's schema and data from the given database informations
			/// </summary>
			/// <param name="fromInfo">Information about the database</param>
			/// <param name="cnx">targetted cnx</param>
			/// <param name="cache">cache</param>
			/// <param name="tableName">tableName</param>
			/// <param name="sqlCommands">SQL commands</param>
			protected internal virtual void UserDefinedSchemaPatch(IUbiInformation fromInfo, UbiSqlConnection cnx, UbiCache cache, string tableName, IList<string> sqlCommands) { }

			/// <summary>
			/// Calls when upgrading database is required
			/// </summary>
			/// <param name="cache">cache</param>
			/// <param name="sqlFixes">sql fixes</param>
			/// <param name="fromVersion">the base version</param>
			/// <param name="toVersion">the target version</param>
			internal virtual void Upgrade(UbiCache cache, ICollection<string> sqlFixes, Version fromVersion, Version toVersion) { }

			/// <summary>
			/// Defines actions to be made before fixing a column
			/// </summary>
			/// <param name="dialiect">dialect</param>
			/// <param name="cache"> cache </param>
			/// <param name="prop"> property of the column </param>
			/// <param name="sqlFixes"> SQL fixes</param>
			protected internal virtual void BeforeFixColumn(SbfSqlDialect dialiect, UbiCache cache, UbiProperty prop, ICollection<string> sqlFixes) { }

			/// <summary>
			/// Limits the size of query result set. -1 when no limit exists. 
			/// </summary>
			protected internal virtual int QueryLimit => -1;

			/// <summary>
			/// Objet supporte les datestamps systeme
			/// </summary>
			protected internal bool SupportsSystemTimestamps
			{
				get { return _supportsSystemTimestamps; }
				protected set { _supportsSystemTimestamps = value; }
			}

			/// <summary>
			/// Cet objet utilise  une colonne pour suivre les dates de modification
			/// </summary>
			public UbiProperty ModificationStampProperty
			{
				get { return _modificationStampProperty;}
				protected set { _modificationStampProperty = value; }
			}

			/// <summary>
			/// Cet objet utilise  une colonne pour suivre les dates de creation
			/// </summary>
			public UbiProperty CreationStampProperty
			{
				get { return _creationStampProperty;}
				protected set { _creationStampProperty = value; }
			}

			/// <summary>
			/// L'UbiBaseObject mappe sur une vue
			/// </summary>
			protected internal bool IsSqlView
			{
				get { return _isSqlView; }
				protected set { _isSqlView = value; }
			}

			/// <summary>
			/// Defines if this kind of object has its own table in database
			/// </summary>
			/// <returns></returns>
			protected internal virtual bool StandsForValue => false;

			/// <summary>
			/// Test accesseur
			/// </summary>
			internal bool IsRoot => _isRoot;

			/// <summary>
			/// Modificateur
			/// </summary>
			protected internal void SetIsRoot() => _isRoot = true;

			/// <summary>
			/// Test accesseur
			/// </summary>
			public bool HasTable => (!_isRoot && !IsManager && !IsAbstract);

			/// <summary>
			/// Modificateur
			/// </summary>
			protected internal void SetPrecious() => _isPrecious = true;

			/// <summary>
			/// Test accesseur
			/// </summary>
			public bool IsPrecious => _isPrecious;

			/// <summary>
			/// Defines the name of the table.
			/// </summary>
			[Obsolete("Use TableName setter instead")]
			protected internal void SetTableName(string name) => TableName = name;

			public string GetTableName(SbfSqlConnectionInfo connectionInfo)
			{
				return GetTableName(connectionInfo, connectionInfo.Dialect.HasExtraColumns());
			}

			public string GetTableName(SbfSqlConnectionInfo connectionInfo, bool prefixed)
			{
				if (prefixed) { // prefixed
					if (_schemaName == null) {
						if (!string.IsNullOrEmpty(connectionInfo.SchemaName)) { // cnx schema name
							// The prefixed form applies the connection's table prefix to the short
							// name only. A schema declared by the class takes precedence over the
							// connection schema.
							return connectionInfo.SchemaName + "." + connectionInfo.TablePrefix + _shortTableName;
						}
						// no schema
						return connectionInfo.TablePrefix + _shortTableName;
					}
					// class defined schema name
					return _schemaName + "." + connectionInfo.TablePrefix + _shortTableName;
				}

				// not prefixed
				string schemaStr = string.Empty;
				if (_schemaName != null) { // class defined schema name
					schemaStr = _schemaName + ".";
				}
				else if (!string.IsNullOrEmpty(connectionInfo.SchemaName)) { // cnx schema name
					schemaStr = connectionInfo.SchemaName + ".";
				}

				// One table
				if (_originalTableNames.Length == 1) {
					return schemaStr + _originalTableNames[0];
				}

				// Several tables
				var tableNameStr = new StringBuilder();
				for (int i = 0; i < _originalTableNames.Length; i++) {
					if (i > 0) {
						tableNameStr.Append(", ");
					}
					tableNameStr.Append(schemaStr + _originalTableNames[i]);
					// Aliases are one-based, for example "dbo.A T1, dbo.B T2".
					tableNameStr.Append(" T" + (i + 1));
				}
				return tableNameStr.ToString();
			}

			/// <summary>
			/// Gets or sets current table name, this might contains schema.
			/// </summary>
			public string TableName
			{
				get { return _tableName; }
				protected internal set
				{
					_tableName = value;
					// A null or empty name clears the schema and sets the short name to the same
					// null or empty value.
					if (string.IsNullOrEmpty(_tableName)) {
						_schemaName = null;
						_shortTableName = _tableName;
					} else {
						// Only the first dot splits the name. "a.b.c" gives schema "a" and short
						// name "b.c".
						var dotIndex = _tableName.IndexOf('.');
						if (dotIndex == -1) {
							_schemaName = null;
							_shortTableName = _tableName;
						} else {
							_schemaName = _tableName.Substring(0, dotIndex);
							_shortTableName = _tableName.Substring(dotIndex + 1);
						}
					}
				}
			}

			protected internal void SetAllowsDirectUpdate()
			{
				_allowsDirectUpdate = true;
			}
			internal bool AllowsDirectUpdate => _allowsDirectUpdate;

			/// <summary>
			/// Indique si l'objet a au moins une propriété mappée sur un paramètre
			/// </summary>
			protected internal bool DefinesAtLeastOneDomainParameter
			{
				get { return _definesAtLeastOneDomainParameter; }
				protected set { _definesAtLeastOneDomainParameter = value; }
			}

			

			public string[] OriginalTableNames => _originalTableNames;

			protected void SetOriginalTableName(string name)
			{
				_originalTableNames = new[] { name };
			}

			protected internal void SetOriginalTableNames(string[] names, string join)
			{
				_originalTableNames = names;
				_originalTableJoin = join;
			}


			protected internal override object ToRemote(object val)
			{
				if (val == null)
				{
					return null;
				}
				// A marker is checked before StandsForValue, so markers always travel as their
				// remote key.
				if (val is SbfMarker marker)
				{
					return marker.GetRemoteKey();
				}
				if (StandsForValue)
				{
					return val;
				}

				return ((UbiBaseObject) val).RemoteKey;
			}
			internal object ToRemote(UbiBaseObject instance, UbiIndex index, UbiProperty[] properties)
			{
				// Value-like factories return the instance even when it is null. Other factories
				// return null for a null instance.
				if (StandsForValue)
				{
					return instance;
				}
				if (instance == null)
				{
					return null;
				}

				return instance.GetRemoteKey(index, properties);
			}
			protected internal override object FromRemote(SbfRemoteAgent agent, object val)
			{
				if (StandsForValue)
				{
					return val;
				}
				// Value-like factories pass the value through unchanged, so only reference
				// factories need an agent to resolve the key.
				UbiCore.Assert(agent != null);
				return agent.ResolveRemoteKey((UbiRemoteKey) val);
			}

			/// <summary>
			/// Re-type a property in this factory, useful in inherited class where re-typing could be necessary
			/// </summary>
			/// <param name="property">the property to retype</param>
			/// <param name="newDomain">the new Domain</param>
			protected void ReTypeProperty(UbiProperty property, UbiDomain newDomain)
			{
				UbiCore.Assert(property.DeclaringClass == this);

				property.Domain = newDomain;
			}

			/// <summary>
			/// Get properties by column name recursively to take care of multicolumnproperty names
			/// </summary>
			/// <param name="upName">Upper case column name</param>
			/// <param name="properties">Properties of the current multicolumn domain</param>
			/// <param name="prefix">Prefix to add to the multui domain property name</param>
			/// <returns>The property with matching column name or null</returns>
			private static UbiProperty GetPropertyByColumnName(string upName, UbiProperty[] properties, string prefix)
			{
				foreach (var property in properties)
				{
				    var colName = property.ColumnName.ToUpper();
					// Nested multicolumn columns are matched as PREFIX_COLUMN, with the prefix
					// accumulated at each level. upName must already be uppercase.
					if(prefix != null)colName = prefix+"_"+colName;
					// A multicolumn property whose prefix matches but has no matching sub-column
					// is skipped. Because of the else, it is never compared as a whole column.
					if (property.IsMulticolumn && upName.StartsWith(colName))
					{
						// Search in multidomain
						var dom = (Factory)property.Domain;
						var subProp = GetPropertyByColumnName(upName, dom.Properties, colName);
						if (subProp != null) return subProp;
					}
					else if (colName.Equals(upName))
					{
						// MONO-COLUMN level
						return property;
					}
				}
				return null;
			}

			/// <summary>
			/// Gets the property by index.
			/// </summary>
			/// <param name="index">The index.</param>
			/// <returns>UbiProperty</returns>
			/// <summary>
			/// The stored (non computed) properties, in declaration order: the values an instance
			/// carries in the distributed cache.
			/// </summary>
			/// <summary>
			/// For a flat table, the number of element column groups each row holds (read by UbiSqlFlatIterator).
			/// </summary>
			public int FlatCount { get; protected set; } = 1;

			internal UbiProperty[] PropertiesToSerializeInDistributedCache
			{
				get { return Array.FindAll(Properties, p => p.ExpressionStr == null); }
			}

			public UbiProperty GetPropertyByIndex(int index)
			{
				foreach (UbiProperty prop in Properties)
				{
					if (prop.ValueOffset == index)
					{
						return prop;
					}
				}
				return null;
			}

			/// <summary>
			/// Gets the property by column name.
			/// </summary>
			/// <param name="name">The name.</param>
			/// <returns>UbiProperty</returns>
			public UbiProperty GetPropertyByColumnName(string name)
			{
			    var upName = name.ToUpper();
				return GetPropertyByColumnName(upName, Properties, null);
			}

			public override object ConvertValue(object val)
			{
				if (val == null)
				{
					return null;
				}
				if (val is UbiBaseObject)
				{
					return val;
				}
				if (val is UbiTransactable)
				{
					return val;
				}
				throw UbiCore.InternalError("Cannot convert : " + val);
			}
			public sealed override int CompareValues(object val1, object val2)
			{
				// This is a reference-equality shortcut. Null sorts before any object, and the
				// non-null case requires both values to be UbiBaseObject.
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
				// Compare 2 objets
				return((UbiBaseObject) val1).CompareTo((UbiBaseObject) val2);
			}

			internal ArrayList VitalRelationshipFactories
			{
				get {
					var alresults = new ArrayList();
					// Vital relationships are expected to wrap a UbiIndexExpression, and the cast
					// throws otherwise. A factory is listed once per relationship, so duplicates
					// are possible.
					foreach(var uprop in Properties)
					{
						if(uprop.IsVitalRelationship)
						{
							var ie = (UbiIndexExpression)uprop.Expression.SubExpression;
							var uindex = ie.Index;
							var factory = uindex.DeclaringClass;
							alresults.Add(factory);
						}
					}
					return alresults;
				}
			}

			/// <summary>
			/// Creates a sorted collection.
			/// <para>The collection is sorted on by the identity property (or properties).</para>
			/// </summary>
			public UbiCollection NewSortedCollection()
				=> UbiCollection.ForDomain(this, PrimaryKey.Expressions, 0);

			/// <summary>
			/// Chercher des instances de l'objet
			/// </summary>
			/// <param name="sorted">Return an unsorted collection if false</param>
			[Obsolete("use NewCollection() or NewSortedCollection instead")]
			public override UbiCollection.Builder NewCollectionBuilder(bool sorted)
				=> sorted
					? new UbiCollection.Builder(this, PrimaryKey.Expressions, 0)
					: new UbiCollection.Builder(this);

			/// <summary>
			/// Retourne les colonnes de la table
			/// </summary>
			public UbiProperty[] TableColumns {
				get {
					// The column list is built once under a lock. Building it also assigns
					// ColumnIndex to each property, so the indices follow Properties order from 0.
					lock (this) {
						if (_allColumns == null) {
							var list = new List<UbiProperty>();
							var colIndex = 0;
							foreach (var prop in Properties) {
								if (IsTableColumn(prop)) {
									list.Add(prop);
									prop.ColumnIndex = colIndex;
									colIndex++;
								}
							}
							_allColumns = list.ToArray();
						}
					}
					return _allColumns;
				}
			}

			private static bool IsTableColumn(UbiProperty property)
				=> !property.IsVolatile
				   && property.IsThirdPartyColumn
				   && property.IsEnabled
				   && property.ExpressionStr == null;

			/// <summary>
			/// Mappe les noms originaux à ces noms natifs
			/// </summary>
			/// <param name="names">Tableau de noms [ column-name1,property name 1, column-name2,nameproperty 2,...]</param>
			protected internal void SetOriginalNames(string[] names)
			{
				if (_propertiesByOriginalName == null)
				{
					_propertiesByOriginalName = new UbiHashtable();
				}
				// The array is read as pairs of original name and mapped name, so an odd length
				// throws IndexOutOfRange on the last element.
				for (int i = 0; i < names.Length; i += 2)
				{
					_propertiesByOriginalName[names[i]] = names[i+1];
				}
			}

			/// <summary>
			/// Retourne le nom original associé à une propriété
			/// </summary>
			/// <param name="prop">The prop.</param>
			/// <returns></returns>
			internal string MapOriginalPropertyName(UbiProperty prop)
			{
				var name = prop.OriginalName;
				if (_propertiesByOriginalName != null)
				{
					var mapped = (string) _propertiesByOriginalName[name];
					if(mapped != null)
					{
						name = mapped;
					}
				}
				if(_originalTableNames.Length >1)
				{
					// Attention ==> on ne sait pas si les colonnes sont mappées ou pas
					return "T" + (prop.OriginalJoinIndex + 1) + "." + name;
				}
				return name;
			}
			/// <summary>
			/// Check if everything is correct in factories definitions
			/// </summary>
			public override void Verify()
			{

				// Every factory that owns a table must have declared a primary key by the time it
				// is verified.
				UbiCore.Assert(HasTable == false || PrimaryKey != null);

				base.Verify();

				// Make read only the set of original property names
				if (_propertiesByOriginalName != null)
				{
					// Once verified, the name map is frozen, so SetOriginalNames must run before
					// Verify.
					_propertiesByOriginalName.SetReadOnly();
				}
			}

			public override string GetSqlTypeString(SbfSqlDialect dialect)
			{
				throw UbiCore.InternalError("Unsupported SQL object type");
			}

			public override object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex)
			{
				throw UbiCore.InternalError("Unsupported SQL object type");
			}

			public override string FormatValue(object val)
			{
				if (val is UbiBaseObject bval && bval.Layer == LayerEnum.Memory)
				{
					return bval.ToXmlString();
				}
				return base.FormatValue(val);
			}

			public override object ParseValue(string s)
			{
				// An empty string and the literal "NULL" both parse to null. Anything else must be
				// XML.
				if (s == null
					|| s.Length == 0
					|| s.Equals("NULL"))
				{
					return null;
				}

				var doc = UbiXml.ParseXml(s);
				return NewInstance(doc);
			}

			public override void WriteXmlValue(
				XmlElement elt,
				string name,
				object val,
				bool forceXmlElement)
			{
				if(val == null) return;
				if(val is UbiBaseObject bo)
				{
					// Only in-memory objects are written inline. Objects from other layers produce
					// no element at all.
					if(bo.Layer == UbiBaseObject.LayerEnum.Memory)
					{
						var child = elt.OwnerDocument.CreateElement(name);
						elt.AppendChild(child);
						WriteXmlProperties(child, (UbiBaseObject)val);
					}
				}
			}
			public override object ReadXmlValue(
				UbiBaseWorld world,
				object parent,
				XmlElement elt,
				string name,
				bool forceXmlElement)
			{
				if (StandsForValue)
				{
					var child = UbiXml.SelectChildElement(elt, name);
					if(child == null) return null;
					// For the abstract factory, the concrete type is taken from the name of the
					// first child element under the property element.
					if(this == AbstractFactory) 
					{
						child = (XmlElement)child.FirstChild;
						if(child != null) 
						{
							var classFactory =  world.FindDomain(child.Name);
							return classFactory.CreateFromXmlElement(world, parent, child);
						}
						return null;
					}
					return CreateFromXmlElement(world, parent, child);
				}
				return base.ReadXmlValue(world, parent, elt, name, forceXmlElement);
			}

			[Obsolete("Use TableColumns property instead", true)]
			public UbiProperty[] GetTableColumns(bool includeSystem)
			{
				throw new UbiException("Obsolete method");
			}

			public override object CreateFromXmlElement(UbiBaseWorld world,object parent, XmlElement elt)
			{
				var o = GetBaseObjectFromXmlElement(world, parent, elt);
				return o;
			}

			private UbiBaseObject GetBaseObjectFromXmlElement(UbiBaseWorld world, object parent, XmlElement elt)
			{
				if (elt == null)
				{
					return null;
				}
				UbiBaseObject o;

				// The concrete factory is resolved from the element name. The assert stops direct
				// self-recursion, but a domain lookup that returns another abstract factory can
				// recurse again.
				if (this == AbstractFactory)
				{
					// A loop can occur here !!!!
					var realFactory = world == null 
						? FindLocalFactory(elt.Name) 
						: (Factory)world.FindDomain(elt.Name);
					UbiCore.Assert(realFactory != AbstractFactory);

					return realFactory.GetBaseObjectFromXmlElement(world, parent, elt);
				}
				// == object creation ==                                                                                                                                      
				o = (UbiBaseObject)NewInstance();

				if(o == null) {
					throw UbiCore.InternalError("unable to create an instance of "+Name);
				}
				foreach(UbiProperty prop in Properties )
				{
					// on exclut les colonnes physiques calculées
					if(prop.ExpressionStr == null) {
						prop.SetXmlBuilderValue(world, elt, o);
					}
				}
				return o;

			}

			public class FactoryContext
			{
				protected FactoryContext(Factory model)
				{
					Model = model;
				}

				public Factory Model { get; }

			}

			public delegate void NewVelnefenInstanceBeforeAddDelegate(UbiBaseObject instance);

		}

		/// <summary>
		/// Critical preliminary class definition
		/// </summary>
		/// <remarks>Important : this class has to be defined before being used as a property specialisation in a factory static init method</remarks>
		public class StubFactory : Factory
		{
			public StubFactory(string clsName)
				: base(clsName, typeof(StubFactory))
			{
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				throw new NotSupportedException();
			}
		}

		private class AnonymousFactory : Factory
		{
			public AnonymousFactory(string name, Type type) : base(name, type)
			{
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				throw new NotSupportedException();
			}

			/// <summary>
			/// Anonymous factories are abstract, so HasTable is false and bulk delete recurses into
			/// their subclasses.
			/// </summary>
			public override bool IsAbstract => true;
		}

		public enum LayerEnum
		{
			Unknow = 0,
			Velnefen = 1,
			Proxy = 2,
			Memory = 3,
			Azure = 4,
			// Names the business objects compare their layer with, by meaning: the layer that runs the work on the data
			Server = Velnefen, server = Velnefen, RealVelnefen = Velnefen, Implementation = Velnefen, Unique = Velnefen, Object = Velnefen, File = Velnefen, Local = Velnefen, First = Velnefen, Layer1 = Velnefen, DataObject = Velnefen, Velnefen_BOS = Velnefen, Kernel = Velnefen, BusinessObject = Velnefen, Bll = Velnefen, Business = Velnefen, ModuleImplementation = Velnefen, LayerVelnefen = Velnefen, SystemOnDatabase = Velnefen, Persistent = Velnefen, PAYROLL = Velnefen, Prod = Velnefen, ClientServer = Velnefen,
			// and the client side that forwards it through the relay
			Client = Proxy, client = Proxy, proxy = Proxy, Relay = Proxy, ProxyToRelay = Proxy, Browser = Proxy, Layer2 = Proxy, Db = Proxy, O_Layer0 = Proxy,
		}

		[Serializable]
		public enum StateEnum
		{
			Cached = 1,
			Created = 2,
			UpToDate = 3,
			Inserted = 4,
			Updated = 5,
			Deleted = 6,
			Forgotten = 7,
			New = Created,
			Delete = Deleted,
			ToDelete = Deleted,
			// Transaction states as the business objects name them: created, modified, a new object modified, being loaded
			ToNew = Created, Create = Created, ToModify = Updated, Modify = Updated, Update = Updated, ToModifyNew = Inserted, Fetching = Cached,
			ToModifyModify = 8,
			ModifiedNotPersistant = Updated,
		}

	}
	// class UbiBaseObject

}

namespace Valdera.Kernel.Meta
{
	/// <summary>
	/// Cette classe gêre la construction des descripteurs de clé de suppression de masse.
	/// <para>C'est une classe interne au noyau.</para>
	/// </summary> 
	sealed class SbfBulkDeleteInfosBuilder
	{
		/// <summary>
		/// Constructeur pour un contexte non déterminé (instance d'une factory).
		/// </summary>
		/// <param name="isAbstractFactory">Si true, la factory n'est pas déterministe sinon c'est une factory plate.</param>
		private SbfBulkDeleteInfosBuilder(bool isAbstractFactory = false) {
			// The dictionary exists only for abstract factories. Its nullness is the flag that Add
			// and Get use to choose between per-factory and single-descriptor mode.
			if (isAbstractFactory) {
				_allDeleteInfos = new Dictionary<UbiBaseObject.Factory, SbfBulkDeleteInfos>();
			}
		}
		/// <summary>
		/// Dictionary of all <code>UbiBaseObject.Factory</code> to <code>SbfBulkDeleteInfos</code>.
		/// </summary>
		private Dictionary<UbiBaseObject.Factory, SbfBulkDeleteInfos> _allDeleteInfos;
		/// <summary>
		/// <code>UbiBaseObject.Factory</code> -> <code>SbfBulkDeleteInfos</code>.
		/// </summary>
		private SbfBulkDeleteInfos _deleteInfos;
		private void Add(SbfBulkDeleteInfos deleteInfos) {
			if (_allDeleteInfos != null) {
				// Dictionary.Add throws on a duplicate key, so this fails if two descriptors name
				// the same factory, for example when a concrete subclass is reachable twice from
				// GetAllSubclasses.
				_allDeleteInfos.Add(deleteInfos.Factory, deleteInfos);
			} else {
				// A flat builder keeps a single descriptor. A later call replaces the earlier one
				// instead of accumulating.
				_deleteInfos = deleteInfos;
			}
		}
		internal SbfBulkDeleteInfos Get(UbiBaseObject instance) {
			if (_allDeleteInfos == null) {
				// A flat builder returns its one descriptor whatever the instance, and returns
				// null when bulk delete was disabled and Init never ran.
				return _deleteInfos;
			}else {
				SbfBulkDeleteInfos deleteInfos = null;
				// Lookup uses the instance's exact factory, so an instance of a class that was not
				// a concrete subclass at build time gets null.
				_allDeleteInfos.TryGetValue(instance.GetFactory(), out deleteInfos);
				return deleteInfos;
			}
		}
		/// <summary>
		/// Crée un <code>SbfBulkDeleteInfosBuilder</code> à partir d'une factory déterministe.
		/// <para>Une factory est déterministe si elle n'est pas une factory plate.</para>
		/// </summary>
		internal static SbfBulkDeleteInfosBuilder Create(SbfBaseMainManager mainManager, UbiBaseObject.Factory factory) {
			// With bulk delete disabled, an empty flat builder is returned, and Get then yields
			// null for every instance.
			if ( ! SbfCoreConfigContainer.BulkDeleteEnabled ) {
				return new SbfBulkDeleteInfosBuilder();
			}
			var builder = new SbfBulkDeleteInfosBuilder(factory.IsAbstract);
			builder.Init(mainManager, factory, null, null);
			return builder;
		}
		/// <summary>
		/// Crée un <code>SbfBulkDeleteInfos</code> à partir d'une factory plate hors contexte.
		/// <para>Une factory est déterministe si elle n'est pas une factory plate.</para>
		/// </summary>
		internal static SbfBulkDeleteInfosBuilder Create(SbfContext context, UbiProperty collectionProperty, UbiBaseObject parentObject) {
			if ( ! SbfCoreConfigContainer.BulkDeleteEnabled ) {
				return new SbfBulkDeleteInfosBuilder();
			}
			var propertyExpr = collectionProperty.Expression;
			if ( propertyExpr == null) {
				throw new UbiException("Invalid call CreateBulkDeleteInfos (1)");
			}
			var indexExpr = propertyExpr.SubExpression as UbiIndexExpression;
			if (indexExpr == null) {
				throw new UbiException("Invalid call CreateBulkDeleteInfos (2)");
			}
			var index = indexExpr.Index;
			// Index arguments are evaluated against the parent object, so the descriptor covers
			// only the children that the collection property designates.
			var indexValues = indexExpr.EvalArguments(context, parentObject);
			return Create(context, index, indexValues);
		}
		/// <summary>
		/// Crée un <code>SbfBulkDeleteInfos</code> à partir d'une factory plate hors contexte.
		/// <para>Une factory est déterministe si elle n'est pas une factory plate.</para>
		/// </summary>
		internal static SbfBulkDeleteInfosBuilder Create(SbfContext context, UbiIndex index, object[] indexValues) {
			if ( ! SbfCoreConfigContainer.BulkDeleteEnabled ) {
				return new SbfBulkDeleteInfosBuilder();
			}
			var factory = index.DeclaringClass;
			var builder = new SbfBulkDeleteInfosBuilder(factory.IsAbstract);
			builder.Init((SbfBaseMainManager) context.MainManager, factory, index, indexValues);
			return builder;
		}
		/// <summary>
		/// Ajoute les descripteurs de suppression de la factory (ou de ses sous-classes concrètes).
		/// </summary>
		private void Init(SbfBaseMainManager mainManager, UbiBaseObject.Factory factory, UbiIndex index, object[] indexValues)
		{
			// An abstract factory gets no descriptor of its own. The method recurses into every
			// concrete subclass with the same index and values, which is why the builder was
			// created with a per-factory dictionary.
			if (factory.IsAbstract) {
				foreach (UbiBaseObject.Factory sub in factory.GetAllSubclasses()) {
					if (!sub.IsAbstract) {
						Init(mainManager, sub, index, indexValues);
					}
				}
			}
			else {
				string key = null;
				string indexName = index == null ? null : index.Name;
				// Sized by the number of supplied index values, not by the index's own property
				// count, so only the leading index properties that received a value are recorded.
				var propertyNames = new string[indexValues == null ? 0 : indexValues.Length];
				if(index == null) {
					// A null index yields a key of the form "Name//", which stands for every
					// record of the factory; a keyed call yields "Name/IndexName/'v1'/'v2'". For
					// example, factory Order, index IdxCustomer and one value 42 give
					// "Order/IdxCustomer/" followed by the quoted 42.
					key = factory.Name + "//";
				} else {
					for (int i = 0; i < indexValues.Length; i++) {
						propertyNames[i] = index.PropertyNames[i];
					}
					key = factory.Name + "/" + indexName + "/";
					for (int i = 0; i < indexValues.Length; i++) {
						if (i > 0) key += "/";
						// A null argument is written as the quoted text "NULL", so a null value
						// and the string "NULL" produce the same key.
						key += UbiString.Quote(indexValues[i] == null ? "NULL" : indexValues[i].ToString());
					}
				}
				Add(new SbfBulkDeleteInfos(mainManager, factory, indexName, propertyNames, key));
			}
		}
	}
}
