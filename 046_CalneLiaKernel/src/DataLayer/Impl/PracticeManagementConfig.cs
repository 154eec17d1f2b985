/*
 * Builds the connection settings for the "gi" SQL Server catalog from an ini file. The server name
 * and password come from its GI section, and the user is fixed. The password is kept out of the
 * connection string, so callers must pass it separately as a credential.
 */
namespace CalneLia.Kernel.DataLayer.Impl
{
    using System.Data.SqlClient;
    using System.Security;

    public class PracticeManagementConfig
    {
        private const string GiSection = "GI";
        private const string GiCatalog = "gi";
        private const string GiUser = "sa";

        private readonly string rootDirectory;
        private readonly string connectionString;

        /// <summary>
        /// Uses the ini file at local\bin\coala.ini under the root directory.
        /// </summary>
        public PracticeManagementConfig(string rootDirectory)
            : this(rootDirectory, new LanvaFen.Tools.IniFile(System.IO.Path.Combine(rootDirectory, @"local\bin\coala.ini")))
        {
        }

        public PracticeManagementConfig(string rootDirectory, LanvaFen.Tools.IniFile ini)
        {
            this.rootDirectory = rootDirectory;

            var server = ini.ReadValue(GiSection, "NOMSERVEUR");
            this.SqlPassword = ini.ReadAndDecodeValueAsSecureString(GiSection, "PASSWORD");
            this.SqlUser = GiUser;

            // This runs after the user and password are set, but it does not use them.
            this.connectionString = this.GetConnectionString(server);
        }

        public string SqlUser
        {
            get;
            set;
        }

        public SecureString SqlPassword
        {
            get;
            set;
        }

        public string ConnectionStringWithoutPassword
        {
            get { return this.connectionString; }
        }

        /// <summary>
        /// The string holds only the server, the catalog and French as the session language, with
        /// no login details; callers pair it with SqlUser and SqlPassword.
        /// </summary>
        private string GetConnectionString(string server)
        {
            return new SqlConnectionStringBuilder
                       {
                           CurrentLanguage = "French",
                           DataSource = server,
                           InitialCatalog = GiCatalog
                       }.ConnectionString;
        }
    }
}
