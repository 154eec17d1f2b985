/*
 * Lists the kinds of value an MSA edit control can handle: text, date, amounts (plain or rounded
 * to the euro), hours, integers (including integers typed as decimals), booleans and a TauxHS
 * rate.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX.EditControls;
using PaieColumn = Janus.Windows.GridEX.GridEXColumn;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model;
using AlteTra.Model.Outils;
using AlteTra.Orchestra.Velnefen;
using AlteTra.Orchestra.Model;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Core;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.Desktop.Forms.Dossier.Pages;
using AlteTra.Model.Dossier;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Velnefen;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.CalculsDADSU;
using AlteTra.Velnefen;

namespace AlteTra.Desktop.Forms.MSA.Tools
{
	#region MSAEditFormat enum
	/// <summary>
	/// Type de champ pour ctrl editon MSA
	/// </summary>
	internal enum TypeCtrlEditMSA
	{
		/// <summary>
		/// Implicit values run from 0 (Chaine) to 8 (TauxHS), so inserting or reordering members
		/// shifts every later numeric value.
		/// </summary>
		Chaine,
		Date,
		Montant,
		MontantArrondiEuro,
		Heure,
		Entier,
		EntierSaisiDecimal,
		Booleen,
		TauxHS
	}
	#endregion
}
