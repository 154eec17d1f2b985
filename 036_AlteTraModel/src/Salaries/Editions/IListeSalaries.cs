using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using Valdera.Script;

using Sage.Shared.Core;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Model.Salaries.Editions
{
	/// <summary>
	/// Représente la structure de la ligne de la liste des salariés des bulletins,
	/// utilisée lors du rendu des états.
	/// </summary>
	public interface IListeSalaries
	{
		/// <summary>
		/// One report row per employee; DateDernierBulletin holds the date of that employee's last
		/// payslip.
		/// </summary>
		string Code { get; set; }
		CiviliteEnum Civilite { get; set; }
		string Nom { get; set; }
		string Prenom { get; set; }
		UbiDate DateDernierBulletin { get; set; }
	}
}
