/*
 * Gives the table name, the factory and the IdBulletin and IdTranche column names of the
 * bulletin-tranche entity, all null when the bulletins model is unavailable. ScriptEgalIdTranche
 * builds an equality condition on IdTranche from a Guid through CstClasse.ScriptEgalGuid;
 * IdBulletin is exposed only internally.
 */
using System;
using UBK = Valdera.Kernel;

using UBC = Valdera.Kernel.Core;
using UBE = Valdera.Kernel.Expressions;
using UBM = Valdera.Kernel.Meta;

using US = Valdera.Security.Model;

using SPM = AlteTra.Model;
using SPMP = AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Bulletins
{
	public sealed class CstBulletinTranche : CstBulletins
	{
		internal static BulletinTrancheModel EntiteModel
		{
			get { return PaquetModel != null ? PaquetModel.BulletinTrancheModel : null; }
		}

		public static string TableName
		{
			get { return EntiteModel != null ? EntiteModel.TableName : null; }
		}

		public static UBM.UbiBaseObject.Factory Factory
		{
			get { return EntiteModel; }
		}

		internal static string IdBulletin
		{
			get{return EntiteModel != null ? EntiteModel.IdBulletinProperty.Name : null;}
		}

		internal static string IdTranche
		{
			get{return EntiteModel != null ? EntiteModel.IdTrancheProperty.Name : null;}
		}

		public static string ScriptEgalIdTranche(Guid id)
		{
			return AlteTra.Model.Main.CstClasse.ScriptEgalGuid(IdTranche, id);
		}
	}

}
