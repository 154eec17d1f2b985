/*
 * Supplies property names of the establishment entity of a declaration from the shared package
 * model, plus an equality filter script on its declared flag.
 */
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDADSU
{
	public sealed class CstDADSUEtablissement : CstDeclarationDADSU
	{
		private static DADSUEtablissementModel EntiteModel => CstDeclarationDADSU.PaquetModel?.DADSUEtablissementModel;

		public static string InstanceName => ((UbiDomain)EntiteModel)?.Name;

		private static string Declare => EntiteModel?.DeclareProperty.Name;

		public static string CodeEtablissement => EntiteModel?.CodeEtablissementProperty.Name;

		public static string IdDADSU => EntiteModel?.IdDADSUProperty.Name;

		public static string IdEtablissementDADSU => EntiteModel?.IdEtablissementDADSUProperty.Name;

		/// <summary>
		/// The enum is cast to short and compared by equality with the Declare property; that name
		/// is null when the model is absent.
		/// </summary>
		public static string ScriptEgalDeclare(DeclareEnum declare)
		{
			return AlteTra.Model.Main.CstClasse.ScriptEgalEnum(CstDADSUEtablissement.Declare, (short)declare);
		}
	}
}
