/*
 * Single access point to the open site's settings and people. Most members read straight through
 * SiteCoala.siteCoalaClass or ConfigurerCoala.configurerCoalaClass, so each call asks for the
 * current site and connected collaborator. The password policy is stored as integer keys of one
 * ini section and read back with missing or unreadable values taken as 0. SQL Server details come
 * from the configuration object, while the setters write the ini keys directly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CalneLia.Core.Services;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Database.Sql;
using CalneLia.Kernel.Model;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.Kernel.Business.Impl
{
    /// <summary>
    /// Central access to the site in use: its folder, the signed-in collaborator, the password
    /// policy (section PASSWORD_POLICY of coala.ini) and the SQL Server of coala.ini.
    /// </summary>
    public class CoalaManager : ICoalaManager, ICoalaService
    {
        /// <summary>
        /// Section of every password policy key that ReadInt and Write use.
        /// </summary>
        private const string SectionPasswordPolicy = "PASSWORD_POLICY";

        /// <summary>
        /// Shared instance; the class holds no state of its own, so every call reads the site or
        /// ini afresh.
        /// </summary>
        public static readonly CoalaManager Instance = new CoalaManager();

        public string RootDirectory
        {
            get { return ConfigurerCoala.configurerCoalaClass._RepertoireSite(); }
        }

        public bool IsLocal
        {
            get { return SiteCoala.siteCoalaClass._LeSite().Database.IsLocal; }
        }

        /// <summary>
        /// The id of the dossier of that code, null when the site has none.
        /// </summary>
        public string GetCompanyId(string code)
        {
            return SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(code)?.Id();
        }

        public string GetCompanyName(string code)
        {
            return SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(code)?.GetNom();
        }

        public string GetCurrentUserCode()
        {
            // Null when nobody is connected.
            return SiteCoala.siteCoalaClass._CollaborateurConnecte()?.Nom;
        }

        public Tuple<string, string> GetCurrentUserCodeAndPassword()
        {
            Collaborateur collaborateur = SiteCoala.siteCoalaClass._CollaborateurConnecte();
            // Null, rather than a pair of nulls, when nobody is connected.
            return collaborateur == null ? null : Tuple.Create(collaborateur.Nom, collaborateur.MotDePasse());
        }

        public bool CurrentUserIsSystemUser()
        {
            // Comparing the nullable result with true makes a missing collaborator count as false.
            return SiteCoala.siteCoalaClass._CollaborateurConnecte()?.EstSysteme() == true;
        }

        public bool CurrentUserIsAdministrator()
        {
            return SiteCoala.siteCoalaClass._CollaborateurConnecte()?.IsAdministrator == true;
        }

        /// <summary>
        /// The contact ids of the billing entities of the site.
        /// </summary>
        public List<string> GetEntitiesId()
        {
            // One id per billing entity, in the site's order; duplicates are kept.
            return SiteCoala.siteCoalaClass._LeSite().Cabinets.Select(c => c.GetContactId()).ToList();
        }

        /// <summary>
        /// True when the machine works on its own copy of the store, away from the site.
        /// </summary>
        public bool IsDisconnected()
        {
            // Same value as IsLocal: the local database flag of the site.
            return IsLocal;
        }

        public List<string> GetProfiles()
        {
            // Cast requires every profile to be a ProfilUtilisateur; otherwise it throws
            // InvalidCastException.
            return SiteCoala.siteCoalaClass._LeSite().Profils().Cast<ProfilUtilisateur>().Select(p => p.Nom).ToList();
        }

        /// <summary>
        /// The names of the groups of dossiers; the inactive dossiers' group left out when asked.
        /// </summary>
        public List<string> GetFolderGroups(bool excludeInactiveFolderGroup = true)
        {
            // The inactive group is recognised only by its exact, case-sensitive name. With groups
            // A and DOSSIERS INACTIFS the default call returns [A], and passing false returns
            // both.
            return SiteCoala.siteCoalaClass._LeSite().GroupesDossiers
                .Where(g => !excludeInactiveFolderGroup || g.Nom != "DOSSIERS INACTIFS")
                .Select(g => g.Nom).ToList();
        }

        public string GetExcutivePath()
        {
            // The application domain's base folder.
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        public PasswordPolicyModel GetPasswordPolicy()
        {
            return new PasswordPolicyModel
            {
                IsActivated = ReadInt("IsActivated") == 1,
                MinimumPasswordLength = ReadInt("MinimumPasswordLength"),
                MinimumNumericChars = ReadInt("MinimumNumericChars"),
                MinimumAlphaChars = ReadInt("MinimumAlphaChars"),
                MinimumSpecialChars = ReadInt("MinimumSpecialChars"),
                MinimumUpperCaseChars = ReadInt("MinimumUpperCaseChars"),
                ExpirationDayNumber = ReadInt("ExpirationDayNumber"),
                EnforcePasswordHistory = ReadInt("EnforcePasswordHistory")
            };
        }

        public void SavePasswordPolicy(PasswordPolicyModel passwordPolicy)
        {
            // The flag is written as 1 or 0, the form GetPasswordPolicy reads back.
            Write("IsActivated", passwordPolicy.IsActivated ? 1 : 0);
            Write("MinimumPasswordLength", passwordPolicy.MinimumPasswordLength);
            Write("MinimumNumericChars", passwordPolicy.MinimumNumericChars);
            Write("MinimumAlphaChars", passwordPolicy.MinimumAlphaChars);
            Write("MinimumSpecialChars", passwordPolicy.MinimumSpecialChars);
            Write("MinimumUpperCaseChars", passwordPolicy.MinimumUpperCaseChars);
            Write("ExpirationDayNumber", passwordPolicy.ExpirationDayNumber);
            Write("EnforcePasswordHistory", passwordPolicy.EnforcePasswordHistory);
        }

        private static int ReadInt(string key)
        {
            int value;
            // Invariant culture and NumberStyles.Integer accept an optional sign and surrounding
            // spaces: " 12 " gives 12, while a null, empty, non-numeric or out-of-range value
            // gives 0.
            return int.TryParse(CoalaIniHelper.ReadKeySection(key, SectionPasswordPolicy), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        private static void Write(string key, int value)
        {
            // Written with the invariant culture so that ReadInt parses it back the same on any
            // machine.
            CoalaIniHelper.WriteKeySection(key, SectionPasswordPolicy, value.ToString(CultureInfo.InvariantCulture));
        }

        public string SqlServerName
        {
            get { return ConfigurerCoala.configurerCoalaClass.SqlServerName; }
            // The setter writes the SERVER key of the SQL section, while the getter goes through
            // the configuration object.
            set { CoalaIniHelper.WriteKeySection("SERVER", ConfigurerCoala.SectionSql, value); }
        }

        /// <summary>
        /// The password of the SQL Server of coala.ini.
        /// </summary>
        public System.Security.SecureString SqlServerPswd
        {
            get { return ConfigurerCoala.configurerCoalaClass.SqlServerConfig.Password; }
        }

        /// <summary>
        /// Records the new password of the SQL Server in coala.ini.
        /// </summary>
        public void SetPassword(string password)
        {
            // The string is stored as given under PASSWORD, whereas SqlServerPswd hands out the
            // configuration's SecureString.
            CoalaIniHelper.WriteKeySection("PASSWORD", ConfigurerCoala.SectionSql, password);
        }

        public string SqlDataBaseName
        {
            get { return ConfigurerCoala.configurerCoalaClass.SqlDataBaseName; }
        }

        public bool HasKey(string key)
        {
            return SiteCoala.siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_(key);
        }

        /// <summary>
        /// Code of each dossier => codes of the collaborators who work on it.
        /// </summary>
        public Dictionary<string, List<string>> GetEntitiesCollaborators()
        {
            // Inverts the collaborator-to-dossier links. With X on D1 and D2 and Y on D1, the
            // result is D1 -> [X, Y] and D2 -> [X]. A dossier no one works on is absent, and a
            // name is added once per link.
            Dictionary<string, List<string>> result = new Dictionary<string, List<string>>();
            foreach (Collaborateur collaborateur in SiteCoala.siteCoalaClass._LeSite().ListeCollaborateurs())
            {
                foreach (var dossier in collaborateur.DossiersSansChargementBis())
                {
                    List<string> codes;
                    // Creates the list the first time a dossier code is met, then appends to it.
                    if (!result.TryGetValue(dossier.Code, out codes))
                        result[dossier.Code] = codes = new List<string>();
                    codes.Add(collaborateur.Nom);
                }
            }
            return result;
        }

        public SqlServerManager GetSqlServerManager()
        {
            // A new manager on every call, logging in as sa with the configured password.
            return new SqlServerManager(SqlServerName, SqlDataBaseName, "sa", ConfigurerCoala.configurerCoalaClass.SqlServerConfig.Password);
        }
    }
}
