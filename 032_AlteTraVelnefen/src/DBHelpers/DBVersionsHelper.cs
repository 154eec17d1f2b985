/*
 * Builds one SQL batch out of the registered version upgrades and runs it on the given connection.
 * _getListeDBUpgrades supplies the upgrades sorted, and UpgradeDB appends the script of each
 * upgrade that compares above the stored version between "begin tran" and "commit tran". The batch
 * is executed only if at least one upgrade contributed.
 */
using System.Collections.Generic;
using System.Text;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Core;

namespace AlteTra.Velnefen.DBHelpers
{
    internal static class DBVersionsHelper
    {
        private static List<VersionUpgrade> _getListeDBUpgrades()
        {
            List<VersionUpgrade> retour = new List<VersionUpgrade>();

            retour.Add(new UpgradeTo_0_00_0001());

            // Sort uses VersionUpgrade's default comparer, so the order of the Add calls above
            // does not decide the order in which scripts are appended.
            retour.Sort();
            return retour;
        }

        internal static void UpgradeDB(UbiCache cache, int velnefenVersionFromDB, UbiSqlConnection cnx)
        {
            // When the stored version is 0 or -1, it is treated as the current velnefen version, so
            // only upgrades above the current version are applied.
            if (velnefenVersionFromDB == 0 || velnefenVersionFromDB == -1)
                velnefenVersionFromDB = AlteTra.Model.Main.PaieVersion.CurrentVelnefenVersion;

            StringBuilder script = new StringBuilder();

            script.AppendLine("begin tran");
            bool commit = false;
            foreach (VersionUpgrade item in _getListeDBUpgrades())
            {
                // Items that compare equal to or below the stored version are skipped without any
                // message.
                if (item.CompareTo(velnefenVersionFromDB) > 0)
                {
                    item.GenereRequete(script);
                    commit = true;
                }
            }
            // When no upgrade applies, nothing is sent and the "begin tran" text is dropped, so no
            // empty transaction reaches the server.
            if (commit)
            {
                script.AppendLine("commit tran");
                cnx.ExecuteNonQuery(script.ToString());
            }
        }
    }
}
