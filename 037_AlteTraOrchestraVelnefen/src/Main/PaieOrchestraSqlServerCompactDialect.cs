/*
 * A single shared SQL Server Compact dialect for the Orchestra database. It reads the login,
 * password, server name and database name from ClientSettings on every access, so settings changes
 * apply at the next read. It also lets callers override its base class's singleton-connection
 * choice.
 */
using System.Data.SqlServerCe;
using AlteTra.Velnefen.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql;

namespace AlteTra.Orchestra.Velnefen.Main {
    public sealed class PaieOrchestraSqlServerCompactDialect : SbfSqlServerCompactDialect {

        private static PaieOrchestraSqlServerCompactDialect _instance;
        private static bool? _useSingletonConnection;

        private PaieOrchestraSqlServerCompactDialect() :
            base("PaieOrchestraSqlServerCompactDialect", false) {
        }

        /// <summary>
        /// Created on the first read and kept for the life of the process.
        /// </summary>
        public static PaieOrchestraSqlServerCompactDialect Instance {
            get {
                if (_instance == null) {
                    _instance = new PaieOrchestraSqlServerCompactDialect();
                }
                return _instance;
            }
        }

        public override string Login {
            get { return ClientSettings.Instance.Login; }
        }

        public override System.Security.SecureString Password {
            get { return ClientSettings.Instance.MotPasse; }
        }

        public override string Url
        {
            get { return GetUrl(ClientSettings.Instance.NomServeurOrchestra, ClientSettings.Instance.NomBaseOrchestra); }
        }

        /// <summary>
        /// Until SetUseSingletonConnection is called, the base value applies. After a call, the
        /// stored value wins for every later read, and nothing resets it to null.
        /// </summary>
        public override bool UseSingletonConnection {
            get {
                if (_useSingletonConnection.HasValue)
                    return _useSingletonConnection.Value;
                return base.UseSingletonConnection;
            }
        }

        public static void SetUseSingletonConnection(bool value) {
            _useSingletonConnection = value;
        }
    }
}
