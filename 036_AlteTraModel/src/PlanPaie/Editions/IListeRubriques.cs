using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.PlanPaie.Editions
{
	/// <summary> ListeRubriques </summary>
	public interface IListeRubriques
	{
		#region Code
		/// <summary> Code property </summary>
		string Code { get; set; }
		#endregion
		#region Ordre
		/// <summary> Ordre property </summary>
		long Ordre { get; set; }
		#endregion
		#region Libelle
		/// <summary> Libelle property </summary>		
		string Libelle { get; set; }
		#endregion
		#region TypeRubrique
		/// <summary> TypeRubrique property </summary>
		TypeRubriqueEnum TypeRubrique { get; set; }
		#endregion
		#region Sens
		/// <summary> Sens property </summary>
		SensEnum Sens { get; set; }
		#endregion
		#region ModeCalcul
		/// <summary> ModeCalcul property </summary>
		ModeCalculEnum ModeCalcul { get; set; }
		#endregion
		#region Base
		/// <summary> Base property </summary>		
		string Base { get; set; }
		#endregion
		#region TauxSalarial
		/// <summary> TauxSalarial property </summary>
		string TauxSalarial { get; set; }
		#endregion
		#region MontantSalarial
		/// <summary> MontantSalarial property </summary>
		string MontantSalarial { get; set; }
		#endregion
		#region TauxPatronal
		/// <summary> TauxPatronal property </summary>
		string TauxPatronal { get; set; }
		#endregion
		#region MontantPatronal
		/// <summary> MontantPatronal property </summary>
		string MontantPatronal { get; set; }
		#endregion
		#region PlanPaie
		/// <summary> PlanPaie property </summary>		
		string PlanPaie { get; set; }
		#endregion
		#region CodeAssiette
		/// <summary> CodeAssiette property </summary>		
		string CodeAssiette { get; set; }
		#endregion
		#region CodeTranche
		/// <summary> CodeTranche property </summary>		
		string CodeTranche { get; set; }
		#endregion
	}
}
