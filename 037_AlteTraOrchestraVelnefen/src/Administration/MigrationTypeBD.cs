/*
 * Gives callers a serializable object that takes database kinds as boxed values and passwords as
 * byte arrays, and converts them internally to TypeSGBD and SecureString. ChargeCachePaie writes
 * the cache database settings, optionally creates the database and returns the payroll table
 * names, reporting success or failure through the message argument. GetSqlCEConnexion builds a SQL
 * Server Compact connection string returned as bytes. CalculeDeclarationFromIdDs runs a
 * declaration lookup through the same byte conversions.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Data.SqlClient;
using System.Security;
using System.Text;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Sage.Common.Tools.Base;
using AlteTra.Model;
using AlteTra.Velnefen.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.SageServicePaie;
using AlteTra.Model.Outils.AuditTrail;

#endregion

namespace AlteTra.Orchestra.Velnefen.Administration
{
    [Serializable]
    public class MigrationTypeBD
    {
        public MigrationTypeBD()
        {
        }

        #region Méthodes privées
        /// <summary>
        /// Each non-zero byte is widened directly into one char, with no text encoding, and zero
        /// bytes are dropped. A null or empty array gives null.
        /// </summary>
        private static SecureString GetSecureStringFromByteArray(byte[] buffer)
        {
            if (buffer == null || buffer.Length == 0)
            {
                return null;
            }

            SecureString securepwd = new SecureString();

            foreach (byte b in buffer)
            {
                if (b != 0)
                {
                    securepwd.AppendChar((char)b);
                }
            }

            return securepwd;
        }

        /// <summary>
        /// The reverse conversion goes through NetworkCredential to plain text, then through
        /// Encoding.Default. A null or empty string gives null.
        /// </summary>
        private static byte[] GetByteArrayFromSecureString(SecureString secure)
        {
            if (secure == null || secure.Length == 0)
            {
                return null;
            }

            System.Net.NetworkCredential nc = new System.Net.NetworkCredential("", secure);

            return System.Text.Encoding.Default.GetBytes(nc.Password);
        }
        #endregion

        #region Propriétés
        /// <summary>
        /// Retourne la version de bibliothèque
        /// </summary>
        public string Version
        {
            get { return "2.3.0.0"; }
        }
        #endregion

        #region Méthodes publics
        /// <summary>
        /// A non-empty password array is embedded in the connection string; otherwise the client
        /// settings password is used. The size and buffer options are always the same fixed values.
        /// </summary>
        public byte[] GetSqlCEConnexion(string nomFichier, byte[] motPasse)
        {
            if (motPasse != null && motPasse.Length > 0)
            {
                SecureString securepwd = GetSecureStringFromByteArray(motPasse);

                return GetByteArrayFromSecureString(string.Format("DataSource={0};password='{1}';Max Database Size = 4000;Max Buffer Size = 20000;autoshrink threshold = 100;",
                    nomFichier, securepwd.ConvertToUnsecureString()).ConvertToSecureString());
            }

            return GetByteArrayFromSecureString(string.Format("DataSource={0};password='{1}';Max Database Size = 4000;Max Buffer Size = 20000;autoshrink threshold = 100;",
                   nomFichier, ClientSettings.Instance.MotPasse.ConvertToUnsecureString()).ConvertToSecureString());
        }

        /// <summary>
        /// Convertit un objet en TypeSGBD
        /// </summary>
        /// <param name="typeSGBD">Type duu SGBD sour forme d'objet</param>
        /// <returns>Retourne un TypeSGBD</returns>
        private static TypeSGBD GetTypeSGBD(object typeSGBD)
        {
            // The object must be a boxed TypeSGBD; the unboxing cast throws InvalidCastException
            // for anything else.
            TypeSGBD typeServeur = (TypeSGBD)typeSGBD;
            return typeServeur;
        }

        private static bool EstSQLServerCE(TypeSGBD typeSGBD)
        {
            return typeSGBD.Equals(TypeSGBD.SqlServerCompact);
        }

        public static byte[] CalculeDeclarationFromIdDs(byte[] idDs)
        {
            return GetByteArrayFromSecureString(AdministrationDossiers.GetDeclarationFromIdDs(GetSecureStringFromByteArray(idDs)));
        }
        #endregion

        private static void SetAppSettingsInfo(TypeSGBD typeSGBD, string serveur, string baseDonnees, string login, SecureString motPasse, bool SSPI)
        {
            string connectionString = null;
            string declarationKey = null;

            // Exactly one of the two values is set: a server/database connection string for server
            // types, or a declaration key for SQL Server Compact.
            if (typeSGBD != TypeSGBD.SqlServerCompact)
            {
                connectionString = string.Format("SqlClient:server={0}; database={1}", serveur, baseDonnees);
            }
            else
            {
                declarationKey = PaieSqlServerCompactDialect.GetKeyDeclarationInfosPosteServeur(serveur, baseDonnees);
            }

            AdministrationDossiers.SetUbiCacheDatabaseInfos(typeSGBD, connectionString, login, motPasse, declarationKey, SSPI, null);
        }

        /// <summary>
        /// Charge le cache correspondant à Orchestra
        /// </summary>
        /// <param name="creation">Indique si on veut créer ou charger la base</param>
        /// <param name="typeSGBDobj">Type du serveur</param>
        /// <param name="serveur">Nom de serveur de base de donneés</param>
        /// <param name="baseDonnees">Nom de la base de donnéeds</param>
        /// <param name="login">Login du SGBD</param>
        /// <param name="motPasse">Mot de passe du login SGBD</param>
        /// <param name="message">Message d'erreur</param>
        /// <returns>Retourne la liste des tables de la paie</returns>
        public List<string> ChargeCachePaie(bool creation, object typeSGBDobj, string fichierSdf, string serveur, string baseDonnees, string login, byte[] motPasse, bool SSPI, ref string message)
        {
            // Logging and server-side mode are initialised on each call, before any work is done.
            UbiLog.Initialize();
            UbiCore.SetServerSide();
            try
            {
                TypeSGBD typeSGBD = GetTypeSGBD(typeSGBDobj);
                // For SQL Server Compact, the .sdf path is split into its folder and its file name
                // without extension: dir\Paie.sdf gives dir and Paie. The login is null in that
                // case.
                string servName = EstSQLServerCE(typeSGBD) ? System.IO.Path.GetDirectoryName(fichierSdf) : serveur;
                string baseName = EstSQLServerCE(typeSGBD) ? System.IO.Path.GetFileNameWithoutExtension(fichierSdf) : baseDonnees;
                string logName = EstSQLServerCE(typeSGBD) ? null : login;
                SecureString securepwd = GetSecureStringFromByteArray(motPasse);
                if (securepwd != null)
                {
                    securepwd.MakeReadOnly();
                }

                // Modifie le fichier AppSettings.config. Returne la version à utilisier sur le serveur
                SetAppSettingsInfo(typeSGBD, servName, baseName, logName, securepwd, SSPI);

                SbfSqlDialect dialect = PaieCacheContainer.GetDialect(typeSGBD);
                if (EstSQLServerCE(typeSGBD))
                {
                    (dialect as PaieSqlServerCompactDialect).SetCompany(servName, baseName);
                }

                if (creation)
                {
                    // Creation first tries a connection; if it fails, the database is created and
                    // the call waits 35 seconds.
                    try
                    {
                        var c = new UbiSqlConnection(dialect, servName, baseName, logName, securepwd);
                    }
                    catch
                    {
                        dialect.CreateDataBase(servName, baseName, logName, securepwd);
                        System.Threading.Thread.Sleep(35000);
                    }
                }

                var mgr = PaieCacheContainer.MainManager;

                if (creation)
                {
                    message = "Dossier créé";
                }
                else
                {
                    message = "Dossier chargé";
                }

                return TablesPaie();
            }
            catch (Exception e)
            {
                UbiLog.Exception(e);
                message = e.Message;
                return null;
            }
            finally
            {
                Sage.Common.Tools.Threading.SctThread.StopAll(5000);
            }
        }
        /// <summary>
        /// Boxed values callers can pass back as typeSGBDobj.
        /// </summary>
        public object TypeSGBD_SQLServerCE
        {
            get
            {
                return TypeSGBD.SqlServerCompact;
            }
        }


        public object TypeSGBD_SQLServer2005
        {
            get
            {
                return TypeSGBD.SqlServer2005Sage;
            }
        }

        /// <summary>
        /// Lists the table names of the payroll classes that have a table with a non-empty name.
        /// </summary>
        public List<string> TablesPaie()
        {
            var tablesPaie = new List<string>();

            foreach (UbiBaseObject.Factory factory in PaieWorld.Instance.Classes)
            {
                if (factory.HasTable)
                {
                    if (!String.IsNullOrEmpty(factory.TableName))
                    {
                        tablesPaie.Add(factory.TableName);
                    }
                }
            }

            return tablesPaie;
        }
    }
}
