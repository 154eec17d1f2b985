using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using AlteTra.Model.Salaries;
using AlteTra.Model.Main;
using Sage.Shared.Core;

namespace AlteTra.Model.RepriseCiel
{
	/// <summary> IRepriseSalarieHistorique</summary>
	public interface IRepriseSalarieHistorique : IPaieTransactable
	{
		#region Periode
		/// <summary> Periode property </summary>
		TypeReprisePeriodeEnum Periode { get; set; }
		#endregion
		#region AnneePeriode
		/// <summary> AnneePeriode property </summary>
		int AnneePeriode { get; set; }
		#endregion
		#region NumeroPeriode
		/// <summary> NumeroPeriode property </summary>
		int NumeroPeriode { get; set; }
		#endregion
		#region TypeMime
		/// <summary> TypeMime property </summary>		
		string TypeMime { get; set; }
		#endregion
		#region Fichier
		/// <summary> Fichier property </summary>
		byte[] Fichier { get; set; }
		#endregion
		#region Salarie
		/// <summary> Salarie property </summary>
		[System.ComponentModel.Browsable(false)]
		ISalarie Salarie { get; set; }
		#endregion
		#region IdSalarie
		/// <summary> IdSalarie property </summary>
		Guid IdSalarie { get; set; }
		#endregion
		#region NoOrdre
		/// <summary> NoOrdre property </summary>
		int NoOrdre { get; set; }
		#endregion

	}
}
