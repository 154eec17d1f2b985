using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.PlanPaie.Editions
{
	/// <summary> ListeCumulsVariables </summary>
	public interface IListeCumulsVariables
	{
		#region Code
		/// <summary> Code property </summary>
		string Code { get; set; }
		#endregion
		#region Libelle
		/// <summary> Libelle property </summary>		
		string Libelle { get; set; }
		#endregion
		#region ListeVariablesAdditionnees
		/// <summary> ListeVariablesAdditionnees property </summary>
		UbiList<IListeCumulsVariables_Variables> ListeVariablesAdditionnees { get; }
		#endregion
		#region ListeVariablesSoustraites
		/// <summary> ListeVariablesSoustraites property </summary>
		UbiList<IListeCumulsVariables_Variables> ListeVariablesSoustraites { get; }
		#endregion
		#region ListeSousCumulsAdditionnes
		/// <summary> ListeSousCumulsAdditionnes property </summary>
		UbiList<IListeCumuls_SousCumuls> ListeSousCumulsAdditionnes { get; }
		#endregion
		#region ListeSousCumulsSoustraits
		/// <summary> ListeSousCumulsSoustraits property </summary>
		UbiList<IListeCumuls_SousCumuls> ListeSousCumulsSoustraits { get; }
		#endregion
		#region MoisInitialisation
		/// <summary> MoisInitialisation property </summary>
		MoisEnum MoisInitialisation { get; set; }
		#endregion
		#region TypeCumul
		/// <summary> TypeCumul property </summary>
		TypeScaleEnum TypeCumul { get; set; }
		#endregion
		#region PlanPaie
		/// <summary> PlanPaie property </summary>		
		string PlanPaie { get; set; }
		#endregion
	}
}
