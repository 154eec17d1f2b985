/*
 * Maps each ContactRoles value to its French display name. The name table is built lazily on the
 * first lookup, by walking every value of the enum.
 */
using System;
using System.Collections.Generic;

namespace CalneLia.Kernel.DataLayer.Impl
{
    internal static class ContactsRolesTable
    {
        private static Dictionary<ContactRoles, String> roles;

        /// <summary>
        /// Builds the table only while it is still null, so it is filled once per process.
        /// </summary>
        private static void EnsureColorTable()
        {
            if (roles == null)
            {
                InitRolesTable();
            }
        }

        private static void InitRolesTable()
        {
            roles = new Dictionary<ContactRoles, String>();
            foreach (ContactRoles role in Enum.GetValues(typeof(ContactRoles)))
            {
                roles.Add(role, GetRoleName(role));
            }
        }

        /// <summary>
        /// A ContactRoles value without a case here throws ArgumentException, which makes
        /// InitRolesTable, and so the first lookup, fail.
        /// </summary>
        private static String GetRoleName(ContactRoles role)
        {
            switch (role)
            {
                case ContactRoles.Collaborator:
                    return "Collaborateur";
                case ContactRoles.Company:
                    return "Dossier";
                case ContactRoles.CompanyAdministrator:
                    return "Administrateur Pme";
                default:
                    throw new ArgumentException();
            }
        }

        public static String ContactRolesToName(ContactRoles role)
        {
            EnsureColorTable();
            return roles[role];
        }
    }
}
