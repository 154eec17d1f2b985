using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.PlanPaie.Editions
{
	/// <summary> ListeCumulsRubriques_Rubriques </summary>
	public interface IListeCumulsRubriques_Rubriques
	{
		#region Code
		/// <summary> Code property </summary>
		string Code { get; set; }
		#endregion
		#region Libelle
		/// <summary> Libelle property </summary>		
		string Libelle { get; set; }
		#endregion
		#region Element
		/// <summary> Element property </summary>
		ElementEnum Element { get; set; }
		#endregion
	}
}
