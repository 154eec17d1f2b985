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
  /// Représente la structure de la ligne de la liste des salariés des compteurs,
  /// utilisée lors du rendu des états.
  /// </summary>
  public interface IListeSalariesCP
  {
		string Code { get; set; }
		string Nom { get; set; }
		string Prenom { get; set; }
		/// <summary>
		/// Values are held in pairs, with an N and an N1 figure for taken, acquired, gross and
		/// remaining amounts.
		/// </summary>
		decimal PrisN {get; set;}
		decimal PrisN1 {get; set;}
		decimal AcquisN {get; set;}
		decimal AcquisN1 {get; set;}
		decimal BrutN {get; set;}
		decimal BrutN1 {get; set;}
		decimal ResteN {get; set; }
    decimal ResteN1 { get; set; }
	}
}
