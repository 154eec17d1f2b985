using AlteTra.Velnefen.DBHelpers;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace AlteTra.Velnefen.Main
{
	/// <summary>
	/// Passe sur la base du dossier les scripts de migration postérieurs à la version qu'elle porte.
	/// </summary>
	internal static class PaieVersionsVelnefen
	{
		internal static void Upgrade(UbiCache cache, PaieWorld world)
		{
			using (UbiSqlConnection cnx = cache.AllocDbConnection())
			{
				DBVersionsHelper.UpgradeDB(cache, cache.InformationManager.GetInformation(world).VelnefenMetaModelVersion, cnx);
			}
		}
	}
}
