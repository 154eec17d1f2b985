using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.PlanPaie.Editions
{
	/// <summary> ListeGroupes </summary>
	public interface IListeGroupes
	{
		#region Code
		/// <summary> Code property </summary>
		string Code { get; set; }
		#endregion
		#region Libelle
		/// <summary> Libelle property </summary>		
		string Libelle { get; set; }
		#endregion
		#region ListeRubriquesAssociees
		/// <summary> ListeRubriquesAssociees property </summary>
		UbiList<IListeGroupes_Rubriques> ListeRubriquesAssociees { get; }
		#endregion
		#region ListeVariablesAssociees
		/// <summary> ListeVariablesAssociees property </summary>
		UbiList<IListeGroupes_Variables> ListeVariablesAssociees { get; }
		#endregion
		#region ListeCompteursAssocies
		/// <summary> ListeCompteursAssocies property </summary>
		UbiList<IListeGroupes_Compteurs> ListeCompteursAssocies { get; }
		#endregion
	}
}
