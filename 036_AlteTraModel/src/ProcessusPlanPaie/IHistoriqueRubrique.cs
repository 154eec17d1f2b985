using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Main;

namespace AlteTra.Model.ProcessusPlanPaie
{
	/// <summary> IHistoriqueRubrique</summary>
	public interface IHistoriqueRubrique : IPaieTransactable
	{
		#region IdRubriqueOrigine
		/// <summary> IdRubriqueOrigine property </summary>
		Guid IdRubriqueOrigine { get; set; }
		#endregion
		#region IdRubriqueDestination
		/// <summary> IdRubriqueDestination property </summary>
		Guid? IdRubriqueDestination { get; set; }
		#endregion

	}
}
