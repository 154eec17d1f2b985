using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.PlanPaie.Editions
{
	/// <summary> ListeProfilsModeles </summary>
	public interface IListeProfilsModeles
	{
		#region Code
		/// <summary> Code property </summary>
		string Code { get; set; }
		#endregion
		#region Libelle
		/// <summary> Libelle property </summary>		
		string Libelle { get; set; }
		#endregion
		#region ConditionAffectation
		/// <summary> ConditionAffectation property </summary>		
		string ConditionAffectation { get; set; }
		#endregion
		#region ListeRubriques
		/// <summary> ListeRubriques property </summary>
		UbiList<IListeProfilsModeles_Rubriques> ListeRubriques { get; }
		#endregion
	}
}
