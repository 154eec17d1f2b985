using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;

namespace AlteTra.Model.Salaries
{
	/// <summary> IFiltreSalaries</summary>
	public interface IFiltreSalaries : IPaieTransactable
	{
		#region Actif
		/// <summary> Actif property </summary>
		bool Actif { get; set; }
		#endregion
		#region TousEtablissements
		/// <summary> TousEtablissements property </summary>
		bool TousEtablissements { get; set; }
		#endregion
		#region TousDepartements
		/// <summary> TousDepartements property </summary>
		bool TousDepartements { get; set; }
		#endregion
		#region TousServices
		/// <summary> TousServices property </summary>
		bool TousServices { get; set; }
		#endregion
		#region TousStatuts
		/// <summary> TousStatuts property </summary>
		bool TousStatuts { get; set; }
		#endregion
		#region TousSalaries
		/// <summary> TousSalaries property </summary>
		bool TousSalaries { get; set; }
		#endregion
		#region Code
		/// <summary> Code property </summary>
		string Code { get; set; }
		#endregion
		#region FiltreSalariesSelections
		/// <summary> FiltreSalariesSelections property </summary>
		[System.ComponentModel.Browsable(false)]
		UbiList<IFiltreSalariesSelection> FiltreSalariesSelections { get;  }

		/// <summary>
		/// A selection is found by the criterion kind together with its id, so the same id under
		/// two kinds gives two distinct entries.
		/// </summary>
		IFiltreSalariesSelection GetFromFiltreSalariesSelections(FiltreSalariesSelectionEnum typeCritere, Guid idCritere);
		#endregion

		#region GetDescriptif
		/// <summary> GetDescriptif method </summary>
		string GetDescriptif();
		#endregion

		#region GetSalaries
		/// <summary> GetSalaries method </summary>
		UbiList<ISalarie> GetSalaries();
		#endregion

	}
}
