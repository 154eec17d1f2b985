/*
 * Reads the names of the current user's authorization groups from the directory.
 */
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;

namespace LanvaFen.Tools
{
    /// <summary>
    /// Groupes Active Directory de l'utilisateur courant.
    /// </summary>
    public static class ActiveDirectoryHelper
    {
        /// <summary>
        /// Builds a new list on every read by querying the groups again, so callers may change the
        /// returned list freely.
        /// </summary>
        public static List<string> CurrentUserGroups
        {
            get
            {
                List<string> groups = new List<string>();
                foreach (Principal group in UserPrincipal.Current.GetAuthorizationGroups())
                    groups.Add(group.Name);
                return groups;
            }
        }
    }
}
