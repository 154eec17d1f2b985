/*
 * SQL Server 2005 dialect built on the general SQL Server one: it maps text, memo and byte array
 * types to MAX columns, binds string parameters with unbounded size, checks logins through
 * sys.server_principals and lifts the text size limit on each initialized connection. Callers
 * share one lazily created instance.
 */
using System;
using System.Data;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Sql
{
    public class UbiSqlServer2005Dialect : UbiSqlServerDialect
    {
        /// <summary>
        /// Set on the first read of Instance; later reads return that same object.
        /// </summary>
        static UbiSqlServer2005Dialect _instance;

        protected internal UbiSqlServer2005Dialect(string name, bool isSource) : base(name, isSource)
        {
        }

        public static UbiSqlServer2005Dialect Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new UbiSqlServer2005Dialect("SqlServer2005", false);
                return _instance;
            }
        }

      
        protected internal override void FillStringParameter(IDbDataParameter parameter, UbiString.Domain domain)
        {
            // For string, we use special case to manage size : if size = -1, it will be converted to "MAX" 
            parameter.DbType = DbType.String;
            // The domain argument is not used, so any length limit it carries never reaches the
            // parameter.
            parameter.Size = -1;
        }

        public override string XmlTypeString
        {
            get { return "XML"; }
        }
      
        public override string TextTypeString
        {
            get {return "NVARCHAR(max)";}
        }
        public override string MemoTypeString
        {
            get { return "NVARCHAR(max)"; }
        }
        public override string ByteArrayTypeString
        {
            get { return "VARBINARY(max)"; }
        }

        protected override bool DoesDbUserExist(UbiSqlConnection adminCnx, string userName)
        {
            UbiSqlResultSet rsQuery = null;
            try
            {
                // Quotes are doubled so the name stays one literal; null is searched as empty.
                rsQuery = adminCnx.ExecuteQuery("SELECT name FROM sys.server_principals where name = '" + (userName ?? string.Empty).Replace("'", "''") + "'");
                if (rsQuery.MoveNext()) return true;
            }
            finally
            {
                // Runs even when the query throws, so the result set is always released.
                if (rsQuery != null) rsQuery.Close();
            }
            return false;
        }

        public override void InitConnection(UbiSqlConnection cnx)
        {
            base.InitConnection(cnx);
            // Default value for MAX
            cnx.ExecuteSpecial("SET TEXTSIZE 2147483647");
        }

        protected internal override bool SupportEscalatedPrivileged
        {
            get { return false; }
        }

    }
}
