/*
 * Holds SQL text together with an ordered list of parameters whose placeholders come from a SQL
 * dialect. Each AddParameter call returns the placeholder for the next index, which the caller
 * splices into Text. CreateCommand later turns the list into IDbDataParameters on a connection's
 * command, while ToFilterString instead inlines formatted values into the text. The dialect comes
 * from an explicit argument or from the default main manager, and enum values are converted to
 * their SQL form just before use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Sql
{
	[Serializable]
	public sealed class SbfSqlParametrizedStatement
	{
        /// <summary>
        /// Describes one parameter: Name is the placeholder returned by AddParameter, SourceName is
        /// the source column or null, and Value stays writable so SetParamValue can change it
        /// later.
        /// </summary>
        [Serializable]
        public sealed class SqlParameterInfo
        {
            public UbiDomain Domain { get; }
            public string Name { get;  }
            public string SourceName { get; }
            public object Value { get; set; }

            internal SqlParameterInfo(UbiDomain domain, string name, string sourceName, object value)
			{
				Domain = domain;
				Name = name;
				SourceName = sourceName;
				Value = value;
			}

			internal SqlParameterInfo Clone()
			{
				// Copies the field values, so a clone's Value starts as the same object reference
				// but can be replaced independently.
				return new SqlParameterInfo(Domain, Name, SourceName, Value);
			}
		}
		public string Text;
		/// <summary>
		/// Stays null until the first AddParameter; a parameter's position in the list is the index
		/// used to build its placeholder.
		/// </summary>
		private List < SqlParameterInfo > _parameters;
		/// <summary>
		/// Excluded from serialization, so after a round trip DefaultDialect yields null, and
		/// AddParameter without a dialect throws until a manager is set again.
		/// </summary>
		[NonSerialized]
		private SbfBaseMainManager _defaultMainManager;
		internal SbfSqlParametrizedStatement()
		{
		}
		internal SbfSqlParametrizedStatement(string text)
		{
			Text = text;
		}
		private SbfSqlDialect DefaultDialect
		{
			 get 
			{
				// Only a main manager on the Velnefen layer carries a connection dialect; every
				// other case yields null.
				if (DefaultMainManager != null && DefaultMainManager.Layer == UbiBaseObject.LayerEnum.Velnefen)
				{
					return DefaultMainManager.Cache.ConnectionInfo.Dialect;
				}
				return null;
			}
		}

        public SbfBaseMainManager DefaultMainManager
        {
            get { return _defaultMainManager; }
            set { _defaultMainManager= value; }
        }

        public SbfSqlParametrizedStatement Clone()
		{
			// Each parameter info is cloned, so SetParamValue on the copy leaves this statement
			// untouched; the main manager is shared.
			SbfSqlParametrizedStatement sqlParametrizedStatement = new SbfSqlParametrizedStatement();
			sqlParametrizedStatement.Text = Text;
			sqlParametrizedStatement.DefaultMainManager = DefaultMainManager;
			if (_parameters != null)
			{
				sqlParametrizedStatement._parameters = new List < SqlParameterInfo > ();
				foreach(SqlParameterInfo sqlParameterInfo in _parameters)
				{
					sqlParametrizedStatement._parameters.Add(sqlParameterInfo.Clone());
				}
			}
			return sqlParametrizedStatement;
		}
		public void Reset()
		{
			// Keeps the main manager and the now-empty list, so the statement can be refilled.
			Text = null;
			if (_parameters != null)
			{
				_parameters.Clear();
			}
		}
		public bool ContainsParameters
		{
			get
			{
				return _parameters != null && _parameters.Count > 0;
			}
		}
		public int ParametersCount
		{
			get
			{
				if (_parameters != null)
				{
					return _parameters.Count;
				}
				return 0;
			}
		}
		public static SbfSqlParametrizedStatement Create(SbfBaseMainManager mainManager)
		{
			SbfSqlParametrizedStatement sqlParametrizedStatement = new SbfSqlParametrizedStatement();
            sqlParametrizedStatement.DefaultMainManager = mainManager;
			return sqlParametrizedStatement;
		}
		/// <summary>
		/// These accessors throw before any parameter exists, because _parameters is still null.
		/// </summary>
		public UbiDomain GetParamDomain(int i)
		{
			return _parameters[i].Domain;
		}
		public object GetParamValue(int i)
		{
			return _parameters[i].Value;
		}
		public void SetParamValue(int i, object value)
		{
			_parameters[i].Value = value;
		}
		public string AddParameter<InstanceType>(string propertyName, object value = null) 
		{
            return AddParameter<InstanceType>(DefaultMainManager, propertyName, value);
		}
        public string AddParameter<InstanceType>(SbfBaseMainManager mainManager, string propertyName, object value=null) 
        {
            // The factory is found by the type's simple name only, without its namespace.
            UbiBaseObject.Factory factory = mainManager.World.FindFactory(typeof(InstanceType).Name); 
            UbiProperty prop = factory.GetPropertyByName(propertyName); 
            SbfSqlDialect dialect = DefaultDialect;
            // Falls back to the passed manager's dialect when no default exists and that manager
            // is on the Velnefen layer; if that also fails, the core overload throws.
            if (dialect == null && mainManager.Layer == UbiBaseObject.LayerEnum.Velnefen)
			{
				dialect = mainManager.Cache.ConnectionInfo.Dialect;
			}
			return AddParameter(dialect, prop, value);
        }
        public string AddParameter(UbiDomain domain, object value = null) 
		{
			return AddParameter(DefaultDialect, domain, null, value);
		}
        public string AddParameter(UbiProperty prop, object value=null) 
		{
			// Property overloads record the property's column name as the source column; domain
			// overloads record none.
			return AddParameter(DefaultDialect, prop.RawDomain, prop.ColumnName, value);
		}
        public string AddParameter(SbfSqlDialect dialect, UbiProperty prop, object value=null)
        {
            return AddParameter(dialect, prop.RawDomain, prop.ColumnName, value);
        }
        public string AddParameter(SbfSqlDialect dialect, UbiDomain domain, object value = null)
        {
            return AddParameter(dialect, domain, null, value);
        }
		public string AddParameter(SbfSqlDialect dialect, UbiDomain domain, string columnName, object value=null)
		{
			// An explicit dialect wins; otherwise the default one from a Velnefen main manager is
			// used, and with neither the call throws.
			if (dialect == null) 
			{
				if (DefaultDialect == null)
				{
					throw new UbiException("ParametrizedStatement exception : dialect is undefined");
				}
				dialect = DefaultDialect;
			}
			if (_parameters == null)
			{
				_parameters = new List < SqlParameterInfo > ();
			}
			// The placeholder is built from the current count, so the third parameter added gets
			// index 2; the same string is stored for ToFilterString.
			int count = _parameters.Count;
			string parameterString = dialect.GetParameterString(count, domain.SqlDomain, UbiSqlConnection.ParameterUsageEnum.Compare);
			_parameters.Add(new SqlParameterInfo(domain, parameterString, columnName, value));
			return parameterString;
		}
		private void CreateParameters(SbfSqlDialect dialect, IDbCommand command)
		{
			if (_parameters != null)
			{
				for (int i = 0; i < _parameters.Count; i++)
				{
					SqlParameterInfo sqlParameterInfo = _parameters[i];
					IDbDataParameter p0 = command.CreateParameter();
					// The name is rebuilt from index i with the command's dialect rather than read
					// from the stored Name. Text matches only if that dialect yields the same
					// placeholders as the one used when adding.
					p0.ParameterName = dialect.GetParameterString(i, sqlParameterInfo.Domain.SqlDomain, UbiSqlConnection.ParameterUsageEnum.Compare);
					if (sqlParameterInfo.SourceName != null)
					{
						p0.SourceColumn = sqlParameterInfo.SourceName;
					}
					// Type and size are filled before the value is put, and parameters are added
					// to the command in list order.
					sqlParameterInfo.Domain.FillDbParameter(dialect, p0);
                    object value = GetValue(dialect, sqlParameterInfo);
                    sqlParameterInfo.Domain.PutSqlValue(dialect, value, p0);
					command.Parameters.Add(p0);
				}
			}
		}
        private object GetValue(SbfSqlDialect dialect, SqlParameterInfo parameterInfo)
        {
            // Enum values become their SQL value. A null value in an enum domain that has a
            // default takes the default's SQL value; otherwise it stays null.
            object value = parameterInfo.Value;
            if (value!=null && value .GetType().IsEnum ) // Frequent case, and avoid later code relying on method on bizMain
            {
                value  = UbiCSharpEnum.Domain.GetSqlValue((Enum)value );
            }
            if (value == null && parameterInfo.Domain is UbiCSharpEnum.Domain && parameterInfo.Domain.DefaultValue != null )
            {
                    value = UbiCSharpEnum.Domain.GetSqlValue((Enum)parameterInfo.Domain.DefaultValue);
             }
            return value; 
        }
        public IDbCommand CreateCommand(UbiSqlConnection sqlConnection)
		{
			return CreateCommand(sqlConnection, Text);
		}
		public IDbCommand CreateCommand(UbiSqlConnection sqlConnection, string commandText)
		{
			// The connection creates the command and its dialect names the parameters; Text is not
			// checked against the parameter count.
			IDbCommand cmd = sqlConnection.CreateCommand();
			cmd.CommandText = commandText;
			CreateParameters(sqlConnection.Dialect, cmd);
			return cmd;
		}
		public string ToFilterString(SbfSqlDialect dialect=null)
		{
			string text = Text;
			if (_parameters != null)
			{
                if (dialect == null)
                {
                    dialect = DefaultDialect;
                }
				foreach(SqlParameterInfo sqlParameterInfo in _parameters)
				{
					object val = GetValue(dialect, sqlParameterInfo);
                    // Every occurrence of each placeholder is replaced by the domain's literal
                    // form of its value, in parameter order; with no parameters, Text is returned
                    // unchanged.
                    text = text.Replace(sqlParameterInfo.Name, sqlParameterInfo.Domain.FormatSqlValue(dialect, val));
				}
			}
			return text;
		}
		public override string ToString()
		{
			return "ParametrizedStatement: " + Text;
		}
	}

}
