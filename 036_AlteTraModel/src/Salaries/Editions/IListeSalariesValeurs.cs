using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using Valdera.Script;

using Sage.Shared.Core;
using AlteTra.Model.Main;


namespace AlteTra.Model.Salaries.Editions
{
	/// <summary>
	/// Représente la structure de la ligne de la liste des salariés des valeurs,
	/// utilisée lors du rendu des états.
	/// </summary>
	public interface IListeSalariesValeurs
	{
		/// <summary>
		/// Contient le matricule du salarié.
		/// </summary>
		string Matricule { get; set;}
		/// <summary>
		/// Contient le nom du salarié.
		/// </summary>
		string Nom { get; set; }
		/// <summary>
		/// Contient le prénom du salarié.
		/// </summary>
		string Prenom { get; set; }
		/// <summary>
		/// Le montant de l'avantage 1.
		/// </summary>
		decimal Valeur1 { get; set; }
		/// <summary>
		/// Le montant de l'avantage 2.
		/// </summary>
		decimal Valeur2 { get; set; }
		/// <summary>
		/// Le montant de l'avantage 7.
		/// </summary>
		decimal Valeur7 { get; set; }
		/// <summary>
		/// Le montant de l'avantage 8.
		/// </summary>
		decimal Valeur8 { get; set; }
		/// <summary>
		/// Le montant de la valeur 3.
		/// </summary>
		decimal Valeur3 { get; set; }
		/// <summary>
		/// Le montant de la valeur 6.
		/// </summary>
		decimal Valeur6 { get; set; }
		/// <summary>
		/// Le montant de la valeur 4.
		/// </summary>
		decimal Valeur4 { get; set; }
		/// <summary>
		/// Le montant de la valeur 5.
		/// </summary>
		decimal Valeur5 { get; set; }
	}
}
