/*
 * Exposes names from the establishment external contract model, and a script that selects rows
 * which actually carry a contract identifier.
 */
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.LienPaieExterne
{

	public class CstEtablissementContratExterne : CstDonneeExterne
	{



		/// <summary>
		/// Internal rather than private, so other code in this assembly can reach this model
		/// directly.
		/// </summary>
		internal static EtablissementContratExterneModel EntiteModel
		{
			get
			{
				return CstLienPaieExterne.PaquetModel?.EtablissementContratExterneModel;
			}
		}

		public static string InstanceName
		{
			get
			{
				return EntiteModel?.Name;
			}
		}

		public static string IdEtablissement
		{
			get
			{
				return EntiteModel?.IdEtablissementProperty.Name;
			}
		}

		public static string IDContrat
		{
			get
			{
				return EntiteModel?.IDContratProperty.Name;
			}
		}

		/// <summary>
		/// Joins two inequality tests with CstClasse.Et, so a row passes only when IDContrat is
		/// neither null nor string.Empty.
		/// </summary>
		public static string ScriptAvecIDContrat()
		{
			string script01 = CstClasse.ScriptDifferentString(CstEtablissementContratExterne.IDContrat, null);
			string script02 = CstClasse.ScriptDifferentString(CstEtablissementContratExterne.IDContrat, string.Empty);
			return CstClasse.ScriptConcatene(script01, CstClasse.Et, script02);
		}



	}
}
