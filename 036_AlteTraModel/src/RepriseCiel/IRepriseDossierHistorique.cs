using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using Sage.Shared.Core;

namespace AlteTra.Model.RepriseCiel
{
	/// <summary> IRepriseDossierHistorique</summary>
	public interface IRepriseDossierHistorique : IPaieTransactable
	{
		#region TypeEtat
		/// <summary> TypeEtat property </summary>
		TypeRepriseEtatEnum TypeEtat { get; set; }
		#endregion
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

	}
}
