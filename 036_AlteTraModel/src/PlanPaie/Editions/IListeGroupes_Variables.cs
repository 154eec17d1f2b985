using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.PlanPaie.Editions
{
	/// <summary> ListeGroupes_Variables </summary>
	public interface IListeGroupes_Variables
	{
		#region Ordre
		/// <summary> Ordre property </summary>
		int Ordre { get; set; }
		#endregion
		#region Libelle
		/// <summary> Libelle property </summary>		
		string Libelle { get; set; }
		#endregion
		#region Alias
		/// <summary> Alias property </summary>		
		string Alias { get; set; }
		#endregion
	}
}
