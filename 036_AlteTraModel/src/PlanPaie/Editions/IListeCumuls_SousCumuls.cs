using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.PlanPaie.Editions
{
	/// <summary> IListeCumuls_SousCumuls </summary>
	public interface IListeCumuls_SousCumuls
	{
		#region Code
		/// <summary> Code property </summary>
		string Code { get; set; }
		#endregion
		#region Libelle
		/// <summary> Libelle property </summary>
		string Libelle { get; set; }
		#endregion
	}
}
