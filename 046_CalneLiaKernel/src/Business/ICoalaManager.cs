/*
 * Contract for a Coala installation: root and executable paths, a local flag, company lookups by
 * code, current user credentials, password policy load and save, SQL server and database names
 * with a SqlServerManager, key checks, and the map from entities to collaborators.
 */
using System;
using System.Collections.Generic;
using CalneLia.Kernel.Business;
using CalneLia.Kernel.Database.Sql;
using CalneLia.Kernel.Model;

namespace CalneLia.Kernel.Business
{
    public interface ICoalaManager
    {
        string RootDirectory { get; }
        bool IsLocal { get; }
        string GetCompanyId(string code);
        string GetCompanyName(string code);
        string GetCurrentUserCode();
        Tuple<string, string> GetCurrentUserCodeAndPassword();
        string GetExcutivePath();
        PasswordPolicyModel GetPasswordPolicy();
        void SavePasswordPolicy(PasswordPolicyModel passwordPolicy);
        /// <summary>
        /// Only the server name can be set; the database name is read-only here.
        /// </summary>
        string SqlServerName { get; set; }
        string SqlDataBaseName { get; }
        bool HasKey(string key);
        /// <summary>
        /// Retourne la liste des collaborateurs par entités (dossier ou établissement)
        /// </summary>
        /// <returns>code entité => liste des code des collaborateurs</returns>
        Dictionary<string, List<string>> GetEntitiesCollaborators();
        SqlServerManager GetSqlServerManager();
    }
}
