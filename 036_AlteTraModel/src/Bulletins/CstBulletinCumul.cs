/*
 * Exposes the IdCumul column name of the bulletin-cumul entity, null when PaquetModel is
 * unavailable, and builds a Guid equality condition on it through CstClasse.ScriptEgalGuid.
 */
using System;
using UBK = Valdera.Kernel;

using UBC = Valdera.Kernel.Core;
using UBE = Valdera.Kernel.Expressions;

using US = Valdera.Security.Model;

using SPM = AlteTra.Model;
using SPMP = AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Bulletins
{
	public sealed class CstBulletinCumul : CstBulletins
	{
		private static BulletinCumulModel EntiteModel
		{
			get { return PaquetModel != null ? PaquetModel.BulletinCumulModel : null; }
		}

		public static string IdCumul
		{
			get{return EntiteModel != null ? EntiteModel.IdCumulProperty.Name : null;}
		}

		public static string ScriptEgalIdCumul(Guid id)
		{
			return AlteTra.Model.Main.CstClasse.ScriptEgalGuid(IdCumul, id);
		}

	}

}
