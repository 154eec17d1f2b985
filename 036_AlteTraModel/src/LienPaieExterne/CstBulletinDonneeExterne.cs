/*
 * Supplies the name of the bulletin link property of the bulletin external data model, and a
 * filter script that compares that column with a given bulletin Guid through
 * CstClasse.ScriptEgalGuid.
 */
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.LienPaieExterne
{

	public class CstBulletinDonneeExterne : CstDonneeExterne
	{



		private static BulletinDonneeExterneModel EntiteModel
		{
			get
			{
				return CstLienPaieExterne.PaquetModel?.BulletinDonneeExterneModel;
			}
		}



		private static string IdBulletin
		{
			get
			{
				return EntiteModel?.IdBulletinProperty.Name;
			}
		}



		public static string ScriptEgalIdBulletin(System.Guid idBulletin)
		{
			return CstClasse.ScriptEgalGuid(CstBulletinDonneeExterne.IdBulletin, idBulletin);
		}




	}
}
