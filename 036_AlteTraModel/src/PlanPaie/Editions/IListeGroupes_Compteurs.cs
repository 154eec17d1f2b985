using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.PlanPaie.Editions
{
	/// <summary> IListeGroupes_Compteurs </summary>
	public interface IListeGroupes_Compteurs
	{
		#region Ordre
		/// <summary> Ordre property </summary>
		int Ordre { get; set; }
		#endregion
		#region Libelle
		/// <summary> Libelle property </summary>		
		string Libelle { get; set; }
		#endregion
		#region Code
		/// <summary> Code property </summary>
		string Code { get; set; }
		#endregion
	}
}
