using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.IsisCiel
{
	/// <summary>
	/// Filter scripts on the billing orders.
	/// </summary>
	public class CstIsisFacturation : CstClasse
	{
		private static IsisFacturationModel EntiteModel
		{
			get { return PaieOrchestraModel.Instance.IsisCielModel.IsisFacturationModel; }
		}

		/// <summary>
		/// The main order (one not linked to another order) of the period and billing case.
		/// </summary>
		public static string ScriptEgalAnneeMoisPrincipaleCasFacturation(int annee, int mois, CasFacturationEnum casFacturation)
		{
			return ScriptConcatene(ScriptEgalInt32(EntiteModel.AnneeProperty.Name, annee), Et,
				ScriptEgalInt32(EntiteModel.MoisProperty.Name, mois), Et,
				ScriptMembre(EntiteModel.IdFacturationPrincipaleProperty.Name, Egal, "null"), Et,
				ScriptEgalEnum(EntiteModel.CasFacturationProperty.Name, (short)casFacturation));
		}
	}
}
