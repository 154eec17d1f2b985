/*
 * Provides the IdCumulVariable column name from the bulletin cumul-variable model, or null without
 * that model. It turns a Guid into an equality condition on that column with
 * CstClasse.ScriptEgalGuid; the name stays internal while the script builder is public.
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
	public sealed class CstBulletinCumulVariable : CstBulletins
	{
		private static BulletinCumulVariableModel EntiteModel
		{
			get { return PaquetModel != null ? PaquetModel.BulletinCumulVariableModel : null; }
		}

		internal static string IdCumulVariable
		{
			get{return EntiteModel != null ? EntiteModel.IdCumulVariableProperty.Name : null;}
		}

		public static string ScriptEgalIdCumulVariable(Guid id)
		{
			return AlteTra.Model.Main.CstClasse.ScriptEgalGuid(IdCumulVariable, id);
		}
	}

}
