namespace CalneLia.Core.Database
{
    #region class DatabaseSqlConst
    /// <summary>
    /// Names of GI.ini sections and keys, and of databases, instances, files and DSNs. Key and
    /// section text must match GI.ini exactly to be found.
    /// </summary>
    public class DatabaseSqlConst
    {
        /// <summary>
        /// Name key of Entry Connexion in file GI.ini
        /// </summary>
        public const string GiNameEntryNOMSERVEUR = "NOMSERVEUR";
        /// <summary>
        /// Name key of Entry database name in file GI.ini
        /// </summary>
        public const string GiNameEntryDATABASENAME = "DATABASENAME";
        /// <summary>
        /// Name of section GI in file GI.ini
        /// </summary>
        public const string GiNameSectionGI = "GI";
        /// <summary>
        /// Name of section SQL in file GI.ini
        /// </summary>
        public const string GiNameSectionSQL = "SQL";
        /// <summary>
        /// user id SQL
        /// </summary>
        public const string GiNameUserIdSa = "sa";
        /// <summary>
        /// Name of database GI
        /// </summary>
        public const string GiNameBaseGI = "GI";
        /// <summary>
        /// Name of database master
        /// </summary>
        public const string GiNameBaseMaster = "master";
        /// <summary>
        /// Name of GI_log database transaction
        /// </summary>
        public const string GiNameTransactionGI_log = "GI_log";
        /// <summary>
        /// Counterpart of GiNameTransactionGI_log.
        /// </summary>
        public const string GiNameTransactionGI_Data = "GI_Data";
        /// <summary>
        /// Role group in database GI
        /// </summary>
        public const string Gidb_owner = "db_owner";
        /// <summary>
        /// name key of SQL database in file GI.ini
        /// </summary>
        public const string GiNameEntryAUTRE_DATABASENAME_SVRSQL = "AUTRE_DATABASENAME_SVRSQL";
        /// <summary>
        /// Further GI.ini entry names, matched by their exact text.
        /// </summary>
        public const string GiNameEntryMSDE = "MSDE";
        public const string GiNameEntryPASSWORD = "PASSWORD";
        public const string GiNameEntrySAPWD = "SAPWD";
        public const string GiNameEntryAUTRE_INSTANCE_SQL = "AUTRE_INSTANCE_SQL";
        public const string GiNameEntryAUTRE_DATABASENAME_SQL="AUTRE_DATABASENAME_SQL";
        public const string GiNameEntryBASEGESTIONCABINET="BASEGESTIONCABINET";
        public const string GiNameEntryGIEVO = "GIEVO";
        public const string GiPassWordSageExpert2008 = "<SQL_SA_PASSWORD>";
        /// <summary>
        /// Both spellings of the instance name are kept as separate constants, one with and one
        /// without an underscore.
        /// </summary>
        public const string GiInstanceNameLANVAFEN = "LANVAFEN";
        public const string GiInstanceNameA_DEFINIR = "A_DEFINIR";

        public const string GiFileNameGiBak = "GI.bak";
        /// <summary>
        /// The bak extension exists both with and without the leading dot, so each caller can use
        /// the form it needs.
        /// </summary>
        public const string GiExtensionBakWithoutPoint = "bak";
        public const string GiExtensionBakWithPoint = ".bak";
        public const string GiFileNameGiSau = "GI.sau";
        public const string GiFileNameGiLogSau = "GI_log.sau";
        /// <summary>
        /// Extensions without a dot, unlike GiExtensionBakWithPoint.
        /// </summary>
        public const string GiExtensionFileMdf = "mdf";
        public const string GiExtensionFileLdf = "ldf";
        public const string GiFileNameGiMdf = "GI.mdf";
        public const string GiFileNameGiLogLdf = "GI_log.ldf";
        /// <summary>
        /// Same text as GiNameEntryGIEVO, but used as a DSN name.
        /// </summary>
        public const string GiNameDsnGIEVO = "GIEVO";

        public const string GiNameDsnBI_GI = "BI_GI";
        #region static const
        /// <summary>
        /// File names of the local log files.
        /// </summary>
        public const string cszFileNameLocalBaseErreursLog = "erreurs.log";
        public const string cszFileNameLocalBaseImportTempsXmlLog = "ImportTempsXml.log";
        #endregion
        #endregion 
    }
}
