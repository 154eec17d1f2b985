using System.Data.Common;
using Valdera.Kernel;
using Valdera.Kernel.Sql;
using AlteTra.Model.Main;
using Valdera.Script;
using Sage.Common.Tools.Configuration;
using AlteTra.Model.Outils;
using AlteTra.Orchestra.Model.Administration;
using System.Security;
using System.Text.RegularExpressions;

namespace AlteTra.Velnefen.Commun
{
    /// <summary>
    /// Helper pour le chiffrement des données d'une DB.
    /// </summary>
    public static class EncryptionDataBaseHelper
    {
        /// <summary>
        /// The integer values are what the EncryptionAlgorithm setting stores.
        /// </summary>
        public enum EncryptionAlgorithmEnum
        {
            AES_128 = 0,
            AES_192 = 1,
            AES_256 = 2,
            TRIPLE_DES_3KEY = 3
        }

        /// <summary>
        /// Chiffre la base donnée en paramètre avec les credentials de l'admin
        /// </summary>
        /// <param name="dbName">Nom de la base de données</param>
        /// <param name="adminLogin">Login de l'admin DB</param>
        /// <param name="adminPwd">Password de l'admin DB</param>
        /// <param name="adminUrl">CS pour se connecter à la DB en tant qu'admin</param>
        public static void EncryptDatabase(SbfSqlServerDialect dialect, string dbName, string adminLogin, SecureString adminPwd, string adminUrl)
        {
        }

        private static string GetAlgorithm(EncryptionAlgorithmEnum algorithm)
        {
            switch (algorithm)
            {
                case EncryptionAlgorithmEnum.AES_128: return "AES_128";
                case EncryptionAlgorithmEnum.AES_192: return "AES_192";
                case EncryptionAlgorithmEnum.AES_256: return "AES_256";
                case EncryptionAlgorithmEnum.TRIPLE_DES_3KEY: return "TRIPLE_DES_3KEY";
                // An unknown integer from configuration falls back to AES_256, which is also the
                // setting's default.
                default: return "AES_256";
            }
        }

        public static bool CheckCertificateName(string strToCheck)
        {
            // The name must start with a letter or digit, followed only by word characters:
            // letters, digits or underscore. Because \w follows .NET Unicode rules, accented
            // letters pass after the first character. A null argument throws
            // ArgumentNullException.
            Regex r = new Regex("^[a-zA-Z0-9][\\w]*$");
            return r.IsMatch(strToCheck);
        }

        public static bool TransparentDataEncryptionEnabled
        {
            get
            {
                // Off by default when the key is absent.
                return SctConfiguration.GetBooleanValue("Paie.Encryption.TransparentDataEncryptionEnabled", false);
            }
        }

        public static string CertificatName
        {
            get
            {
                return SctConfiguration.GetStringValue("Paie.Encryption.CertificatName", "");
            }
        }

        /// <summary>
        /// Returns a raw int; it is not checked against the enum here.
        /// </summary>
        public static int EncryptionAlgorithm { get { return SctConfiguration.GetIntValue("Paie.Encryption.EncryptionAlgorithm", (int)EncryptionAlgorithmEnum.AES_256); } }
    }
}
