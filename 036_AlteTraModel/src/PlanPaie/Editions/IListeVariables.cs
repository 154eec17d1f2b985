using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.PlanPaie.Editions
{
	/// <summary> ListeVariables </summary>
	public interface IListeVariables
	{
		#region Alias
		/// <summary> Alias property </summary>		
		string Alias { get; set; }
		#endregion
		#region Libelle
		/// <summary> Libelle property </summary>		
		string Libelle { get; set; }
		#endregion
		#region Niveau
		/// <summary> Niveau property </summary>
		TypeProfilEnum Niveau { get; set; }
		#endregion
		#region TypeValeur
		/// <summary> TypeValeur property </summary>
		long? TypeValeur { get; set; }
		#endregion
		#region ValeurValue
		/// <summary> ValeurValue property </summary>
		object ValeurValue { get; set; }
		#endregion
		#region Valeur
		/// <summary> Valeur property </summary>
		UbiVariant Valeur { get; set; }
		#endregion
		#region TypeVariableLabel
		/// <summary> TypeVariableLabel property </summary>		
		string TypeVariableLabel { get; set; }
		#endregion
		#region ValeurValueLabel
		/// <summary> ValeurValueLabel property </summary>		
		string ValeurValueLabel { get; set; }
		#endregion
		#region PlanPaie
		/// <summary> PlanPaie property </summary>		
		string PlanPaie { get; set; }
		#endregion
	}
}
