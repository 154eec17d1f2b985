/*
 * Builds a modal OK/Cancel dialog that edits how an establishment's DSN declarations are split
 * into numbered fractions, per scheme (general, agricultural) and per deadline (the 5th, the
 * 15th). On load, the shown panels and labels depend on the establishment's mixed flag and
 * deadline type, and the stored counts and active fraction numbers are loaded into the form.
 * Typing a count shows the checkboxes numbered up to it and hides and unticks the others. On OK
 * the input is checked (a count above one, at least one ticked fraction per shown deadline, no
 * number on both deadlines). Only then are the counts and ticked numbers written back into the
 * same establishment object the caller passed in.
 */
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.DSN.Tools
{
	/// <summary>
	/// Checkboxes are never held in arrays: every routine rebuilds a name from a deadline prefix
	/// plus a digit 1 to 9 and looks the control up, so the designer names must stay in that form.
	/// </summary>
	internal class DSNParametrageEtablissementFractions : PaieFicheModale
	{
		#region Variables locales

		/// <summary>
		/// Shared with the caller: read in _designDialog to fill the form, and changed in place on
		/// a valid OK, so the caller sees the result through its own reference.
		/// </summary>
		private readonly DSNPaieHelper.InfoEtablissement _infoEtablissement;

		/// <summary>
		/// Libellé des échéances DSN aux Urssaf pour le 5
		/// </summary>
		private const string _labelFractionsEcheance5 = "Fractions échéance au 5";

		/// <summary>
		/// Libellé des échéances DSN aux Urssaf pour le 15
		/// </summary>
		private const string _labelFractionsEcheance15 = "Fractions échéance au 15";

		/// <summary>
		/// Libellé des échéances DSN aux Organismes de complémentaire retraire pour le 5
		/// </summary>
		private const string _labelFractions = "Fractions";

		/// <summary>
		/// One digit from 1 to 9, so a count is never 0 or above the nine checkboxes each deadline
		/// row holds; the boxes also have MaxLength 1.
		/// </summary>
		private const string _regularExpressionNumeric = @"^[1-9]{1}$";

		/// <summary>
		/// Each prefix plus "1".."9" gives the name of one checkbox in the matching deadline panel;
		/// Controls.Find compares names without regard to case, so the capital C still finds the
		/// designer's "_checkFraction..." controls.
		/// </summary>
		private const string _prefixCheckFractionGeneralEcheance5 = "_CheckFractionGeneralEcheance5_";
		private const string _prefixCheckFractionGeneralEcheance15 = "_CheckFractionGeneralEcheance15_";
		private const string _prefixCheckFractionAgricoleEcheance5 = "_CheckFractionAgricoleEcheance5_";
		private const string _prefixCheckFractionAgricoleEcheance15 = "_CheckFractionAgricoleEcheance15_";


		/// <summary>
		/// Nombre de fractions pour lesquels sont effetivement générées des DSNs
		/// </summary>
		private int? _nbFractionsGeneral
		{
			// Parsed from the text box on each read: an empty or non-numeric text gives null,
			// which callers treat as "no count entered".
			get
			{
				int value;
				if ( int.TryParse( _edNbFractionsGeneral.Text, out value ) == true )
				{
					return value;
				}
				return null;
			}
			// Writing here changes the box's Text and so raises _edNbFractionsGeneral_TextChanged,
			// which resizes the checkbox row; null clears the box.
			set
			{
				_edNbFractionsGeneral.Text = ( value != null ) ? value.Value.ToString() : string.Empty;
			}
		}

		/// <summary>
		/// Nombre de fractions pour lesquels sont effetivement générées des DSNs
		/// </summary>
		private int? _nbFractionsAgricole
		{
			get
			{
				int value;
				if ( int.TryParse( _edNbFractionsAgricole.Text, out value ) == true )
				{
					return value;
				}
				return null;
			}
			set
			{
				_edNbFractionsAgricole.Text = ( value != null ) ? value.Value.ToString() : string.Empty;
			}
		}
		#endregion Variables locales


		#region Constructeurs

		/// <summary>
		/// Constructeur sans paramètres permettant de supporter la signature générée automatiquement dans les composants Paie Desktop ( hérite des contrôles génériques PaieForm)
		/// </summary>
		private DSNParametrageEtablissementFractions()
			: this( null, null )
		{ }

		/// <summary>
		/// Constructeur permettant l'apparition de la fenêtre par rapport à une fenêtre parent.
		/// <para> Le modèle s'initialise en plus avec en donnée en entrée l'objet qui encapsule les informations d'établissement</para> 
		/// </summary>
		/// <param name="owner">la fenêtre parent</param>
		/// <param name="infoEtablissement">Informations d'établissement </param>
		public DSNParametrageEtablissementFractions( PaieForm owner, DSNPaieHelper.InfoEtablissement infoEtablissement )
			: base( PaieFiche.TypeFiche.OKAnnuler, owner )
		{
			// InitializeComponent runs first so every control exists before OnLoad reads
			// _infoEtablissement into them.
			InitializeComponent();
			_infoEtablissement = infoEtablissement;
		}
		#endregion Constructeurs

		#region Méthodes

		#region Initialisations

		/// <summary>
		/// Lors de l'ouverture de la fenêtre 
		/// - on paramètre les champs de saisie afin de renseigner des caractères numériques non nuls (1..9).
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad( e );

			// Runs after base.OnLoad, so whatever the base form does on load comes before the
			// panels are shown or hidden here.
			_designDialog();
		}

		private void _designDialog()
		{
			Titre = "Paramétrage des fractions";

			// The pattern restricts each count box to a single non-zero digit.
			_edNbFractionsGeneral.RegularExpression = _regularExpressionNumeric;
			_edNbFractionsAgricole.RegularExpression = _regularExpressionNumeric;


			// A mixed establishment shows both scheme panels, with the general one titled;
			// otherwise only the general panel shows, untitled, and the agricultural panel is
			// hidden, which also makes every later check skip it.
			if ( _infoEtablissement.EtablissementMixte )
			{
				_pnRegimeGeneral.Visible = true;
				_pnRegimeGeneral.Titre = "Régime général";

				_pnRegimeAgricole.Visible = true;
			}
			else
			{
				_pnRegimeGeneral.Visible = true;
				_pnRegimeGeneral.Titre = null;

				_pnRegimeAgricole.Visible = false;
			}

			// Both deadline rows are shown only for the Mixte deadline type; otherwise just the
			// 5th row stays, labelled "Fractions", and the 15th row is hidden so validation and
			// saving ignore it.
			if ( _infoEtablissement.TypeEcheanceDeclaration == DSNPaieHelper.TypeEcheanceDeclarationEtablissement.Mixte )
			{
				_pnGeneralEcheance5.Visible = true;
				_lbFractionsGeneralEcheance5.Text = _labelFractionsEcheance5;
				_pnGeneralEcheance15.Visible = true;
				_lbFractionsGeneralEcheance15.Text = _labelFractionsEcheance15;

				_pnAgricoleEcheance5.Visible = true;
				_lbFractionsAgricoleEcheance5.Text = _labelFractionsEcheance5;
				_pnAgricoleEcheance15.Visible = true;
				_lbFractionsAgricoleEcheance15.Text = _labelFractionsEcheance15;

			}
			else
			{
				_pnGeneralEcheance5.Visible = true;
				_lbFractionsGeneralEcheance5.Text = _labelFractions;
				_pnGeneralEcheance15.Visible = false;

				_pnAgricoleEcheance5.Visible = true;
				_lbFractionsAgricoleEcheance5.Text = _labelFractions;
				_pnAgricoleEcheance15.Visible = false;
			}



			_lbInfoEtablissement.Text = string.Format( "{0} - {1}", _infoEtablissement.Code, _infoEtablissement.RaisonSociale );

			// Setting the counts raises TextChanged, which sets which checkboxes are visible; this
			// has to come before the calls below, which read each checkbox's Visible to decide
			// whether to load its stored state.
			_nbFractionsGeneral = _infoEtablissement.NbFractionsRegimeGeneral;
			_nbFractionsAgricole = _infoEtablissement.NbFractionsRegimeAgricole;

			// The bool says which deadline to read from the establishment (false = 5th, true =
			// 15th); the same pairing is used when saving.
			_updateCheckBoxFractionsChecked( _pnGeneralEcheance5, _prefixCheckFractionGeneralEcheance5, RegimeDeclarationDSN.RegimeGeneral, false );
			_updateCheckBoxFractionsChecked( _pnGeneralEcheance15, _prefixCheckFractionGeneralEcheance15, RegimeDeclarationDSN.RegimeGeneral, true );

			_updateCheckBoxFractionsChecked( _pnAgricoleEcheance5, _prefixCheckFractionAgricoleEcheance5, RegimeDeclarationDSN.Agricole, false );
			_updateCheckBoxFractionsChecked( _pnAgricoleEcheance15, _prefixCheckFractionAgricoleEcheance15, RegimeDeclarationDSN.Agricole, true );
		}
		#endregion Initialisations


		#region Champs de saisie

		private void _edNbFractionsGeneral_TextChanged( object sender, EventArgs e )
		{
			// An empty box leaves the checkboxes as they are; they only change once a digit
			// parses.
			if ( _nbFractionsGeneral != null )
			{
				_changeNombreFractionsGeneral( _nbFractionsGeneral.Value );
			}
		}

		private void _edNbFractionsAgricole_TextChanged( object sender, EventArgs e )
		{
			if ( _nbFractionsAgricole != null )
			{
				_changeNombreFractionsAgricole( _nbFractionsAgricole.Value );
			}
		}
		#endregion Champs de saisie

		#region Case à cocher des régimes

		private void _changeNombreFractionsGeneral( int nbFractions )
		{
			// Both deadline rows of the scheme follow the same count; a hidden row is skipped
			// inside the call.
			_updateCheckBoxFractionsVisible( nbFractions, _pnGeneralEcheance5, _prefixCheckFractionGeneralEcheance5 );
			_updateCheckBoxFractionsVisible( nbFractions, _pnGeneralEcheance15, _prefixCheckFractionGeneralEcheance15 );
		}

		private void _changeNombreFractionsAgricole( int nbFractions )
		{
			_updateCheckBoxFractionsVisible( nbFractions, _pnAgricoleEcheance5, _prefixCheckFractionAgricoleEcheance5 );
			_updateCheckBoxFractionsVisible( nbFractions, _pnAgricoleEcheance15, _prefixCheckFractionAgricoleEcheance15 );
		}

		private void _updateCheckBoxFractionsVisible( int nbFractions, PaiePanelNew panelEcheance, string prefixCheckboxEcheance )
		{
			// Hidden deadline rows are left untouched.
			if ( panelEcheance.Visible == false )
			{
				return;
			}

			for ( int numeroFraction = 1; numeroFraction <= 9; numeroFraction++ )
			{
				string name = prefixCheckboxEcheance + numeroFraction.ToString();
				// The search covers all nested children, so the checkbox is found inside its
				// scheme and deadline panels; the result is cast without a null check, so the
				// names must belong only to PaieCheckBox controls.
				foreach ( Control lecontrol in Controls.Find( name, true ) )
				{
					PaieCheckBox checkBox = ( lecontrol as PaieCheckBox );
					if ( numeroFraction <= nbFractions )
					{
						checkBox.Visible = true;
					}
					else
					{
						// Unticking before hiding keeps no stale selection above the count; with a
						// count of 3, boxes 4 to 9 become unticked and hidden.
						checkBox.Checked = false;
						checkBox.Visible = false;
					}
				}
			}
		}

		/// <summary>
		/// Loads the stored state of fractions 1 to 9 into one deadline row; visible boxes take
		/// GetNumeroFractionEstActif for their number, hidden ones are unticked.
		/// </summary>
		private void _updateCheckBoxFractionsChecked( PaiePanelNew panelEcheance, string prefixCheckboxEcheance, RegimeDeclarationDSN regime, bool echeance15 )
		{
			if ( panelEcheance.Visible == false )
			{
				return;
			}

			for ( int numeroFraction = 1; numeroFraction <= 9; numeroFraction++ )
			{
				string name = prefixCheckboxEcheance + numeroFraction.ToString();
				foreach ( Control lecontrol in Controls.Find( name, true ) )
				{
					PaieCheckBox checkBox = ( lecontrol as PaieCheckBox );
					if ( checkBox.Visible == true )
					{
						checkBox.Checked = _infoEtablissement.GetNumeroFractionEstActif( regime, echeance15, numeroFraction );
					}
					else
					{
						checkBox.Checked = false;
					}
				}
			}
		}

		/// <summary>
		/// Retourne le tableau des fractions sélectionnées dans le panel des saisie pour le paramètre de la nature ( régime) et le paramètre de l'échéance (5 ou 15) 
		/// </summary>
		/// <param name="nbFractions">le nombre max de fraction </param>
		/// <param name="panel">le panel de niveau 3 dédié à la fraction </param>
		/// <param name="prefixCheckbox">le préfixe du nom du contrôle case à cocher à compléter par l'index</param>
		/// <returns>le tableau des fractions sélectionnées (true) </returns>
		private bool[] _getCheckBoxState( int nbFractions, PaiePanelNew panel, string prefixCheckbox )
		{
			// Slot i-1 holds fraction i; the array stays all false when the count is 0 or the
			// panel is hidden, so a hidden deadline always reads as "nothing ticked".
			bool[] tableauFractions = new bool[nbFractions];

			// A count above 9 would find no checkbox for the extra numbers, whose slots would then
			// stay false.
			if ( nbFractions > 0
				&& panel.Visible == true )
			{
				for ( int numeroFraction = 1; numeroFraction <= nbFractions; numeroFraction++ )
				{
					string name = prefixCheckbox + numeroFraction.ToString();
					foreach ( Control lecontrol in Controls.Find( name, true ) )
					{
						PaieCheckBox checkBox = ( lecontrol as PaieCheckBox );
						if ( checkBox.Visible == true
							&& checkBox.Checked == true )
						{
							tableauFractions[numeroFraction - 1] = true;
						}
					}
				}
			}

			return tableauFractions;
		}


		/// <summary>
		/// Retourne si la saisie d'une fraction selon le paramètre
		/// </summary>
		/// <param name="nbFractions">le nombre max de fraction </param>
		/// <param name="panelEcheance">le panel dédié à l'échéance </param>
		/// <param name="prefixCheckboxEcheance">le préfixe du nom du contrôle case à cocher à compléter par l'index</param>
		/// <returns>true si au moins une fraction est sélectionnée</returns>
		private bool _saisieRegimeEcheanceValidable( int nbFractions, PaiePanelNew panelEcheance, string prefixCheckboxEcheance )
		{
			bool validable = false;
			bool[] tableauFractions = _getCheckBoxState( nbFractions, panelEcheance, prefixCheckboxEcheance );

			// Stops at the first ticked fraction; for a count of 4 with only box 3 ticked, it ends
			// at i = 3.
			for ( int numeroFraction = 1; ( numeroFraction <= nbFractions ) && ( validable == false ); numeroFraction++ )
			{
				validable = tableauFractions[numeroFraction - 1];
			}

			// Shows the message and fails, so the caller stops at the first deadline without a
			// tick.
			if ( validable == false )
			{
				PaieMessageBoxHelper.PaieMessageBox( this, "il faut un moins sélectionner une fraction à générer." );
				return false;
			}

			return true;
		}

		private bool _saisieRegimeValidable( int nbFractions,
											PaiePanelNew panelEcheance5, string prefixCheckboxEcheance5,
											PaiePanelNew panelEcheance15, string prefixCheckboxEcheance15 )
		{
			// Each shown deadline needs at least one ticked fraction; the 5th is checked before
			// the 15th, so at most one message appears.
			if ( panelEcheance5.Visible == true
				&& _saisieRegimeEcheanceValidable( nbFractions, panelEcheance5, prefixCheckboxEcheance5 ) == false )
			{
				return false;
			}

			if ( panelEcheance15.Visible == true
				&& _saisieRegimeEcheanceValidable( nbFractions, panelEcheance15, prefixCheckboxEcheance15 ) == false )
			{
				return false;
			}

			// With both deadlines shown, a number may be ticked on only one of them.
			if ( panelEcheance5.Visible == true
				&& panelEcheance15.Visible == true )
			{
				bool[] tableauFractions5 = _getCheckBoxState( nbFractions, panelEcheance5, prefixCheckboxEcheance5 );
				bool[] tableauFractions15 = _getCheckBoxState( nbFractions, panelEcheance15, prefixCheckboxEcheance15 );

				// Example with a count of 3: 5th = {1,2} and 15th = {2,3} fail on fraction 2,
				// while 5th = {1} and 15th = {2,3} pass.
				for ( int numeroFraction = 1; numeroFraction <= nbFractions; numeroFraction++ )
				{
					if ( tableauFractions5[numeroFraction - 1] && tableauFractions15[numeroFraction - 1] )
					{
						PaieMessageBoxHelper.PaieMessageBox( this, "Un même numéro de fraction, ne peut être utilisé pour deux échéances différentes." );
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Retourn si la saisie est valide selon les paramètres régimes (général et agricole) puis le paramètre du nombre de fraction ( entre 1 et 9) et le paramètre des numéro de planches retenues 
		/// </summary>
		private bool _saisieValidable()
		{
			bool fractionsTrouvees = false;

			// Only a count above one counts as a configured split; a count of 1, an empty box or a
			// hidden scheme panel does not.
			if ( _pnRegimeGeneral.Visible == true
				&& _nbFractionsGeneral != null
				&& _nbFractionsGeneral > 1 )
			{
				//Au moins une fraction paramétrée pour le Régime Général.
				fractionsTrouvees = true;
			}

			if ( _pnRegimeAgricole.Visible == true
				&& _nbFractionsAgricole != null
				&& _nbFractionsAgricole > 1 )
			{
				//Au moins une fraction paramétrée pour le Régime Agricole.
				fractionsTrouvees = true;
			}

			// Fails when no shown scheme has a count above one, e.g. general = 1 and agricultural
			// hidden.
			if ( fractionsTrouvees == false )
			{
				PaieMessageBoxHelper.PaieMessageBox( this, "Aucun fractionnement n'est paramétré." );
				return false;
			}

			// Each scheme is checked separately. A scheme with no count, or a count of one, is skipped here.
			if ( _pnRegimeGeneral.Visible == true
				&& _nbFractionsGeneral != null
				&& _nbFractionsGeneral > 1
				&& _saisieRegimeValidable( _nbFractionsGeneral.Value, _pnGeneralEcheance5, _prefixCheckFractionGeneralEcheance5, _pnGeneralEcheance15, _prefixCheckFractionGeneralEcheance15 ) == false )
			{
				return false;
			}

			// Same per-scheme check for the agricultural side, reached only when the general side
			// passed or was skipped.
			if ( _pnRegimeAgricole.Visible == true
				&& _nbFractionsAgricole != null
				&& _nbFractionsAgricole > 1
				&& _saisieRegimeValidable( _nbFractionsAgricole.Value, _pnAgricoleEcheance5, _prefixCheckFractionAgricoleEcheance5, _pnAgricoleEcheance15, _prefixCheckFractionAgricoleEcheance15 ) == false )
			{
				return false;
			}
			return true;
		}
		#endregion Case à cocher des régimes

		/// <summary>
		/// Picks the panel, prefix and count for the given scheme and deadline, then copies the
		/// ticked state of fractions 1 to count into the establishment; any other scheme value
		/// leaves everything null and writes nothing.
		/// </summary>
		private void _updateInfoEtablissementNumeroFractions( RegimeDeclarationDSN regime, bool echeance15 )
		{
			PaiePanelNew panelEcheance = null;
			string prefixCheckboxEcheance = null;
			int? nbFractions = null;

			if ( regime == RegimeDeclarationDSN.RegimeGeneral )
			{
				panelEcheance = ( echeance15 == false ) ? _pnGeneralEcheance5 : _pnGeneralEcheance15;
				prefixCheckboxEcheance = ( echeance15 == false ) ? _prefixCheckFractionGeneralEcheance5 : _prefixCheckFractionGeneralEcheance15;
				nbFractions = _nbFractionsGeneral;
			}
			else if ( regime == RegimeDeclarationDSN.Agricole )
			{
				panelEcheance = ( echeance15 == false ) ? _pnAgricoleEcheance5 : _pnAgricoleEcheance15;
				prefixCheckboxEcheance = ( echeance15 == false ) ? _prefixCheckFractionAgricoleEcheance5 : _prefixCheckFractionAgricoleEcheance15;
				nbFractions = _nbFractionsAgricole;
			}

			if ( nbFractions != null
				&& panelEcheance != null
				&& prefixCheckboxEcheance != null )
			{
				bool[] tableauFractions;
				// For a hidden deadline row this array is all false, so every fraction of that
				// deadline is stored as inactive.
				tableauFractions = _getCheckBoxState( nbFractions.Value, panelEcheance, prefixCheckboxEcheance );

				for ( int numeroFraction = 1; numeroFraction <= nbFractions; numeroFraction++ )
				{
					// Each number from 1 to the count is written, ticked or not, so a number
					// unticked in the form is cleared in the establishment.
					_infoEtablissement.SetNumeroFraction( regime, echeance15, numeroFraction, numeroFraction <= nbFractions && tableauFractions[numeroFraction - 1] );
				}
			}
		}

		/// <summary>
		/// Mirrors the test in _saisieValidable: a scheme with a shown panel and a count above one
		/// stores its count and the flags of both deadlines.
		/// </summary>
		private void _updateInfoEtablissementFromSaisie()
		{
			if ( _pnRegimeGeneral.Visible == true
				&& _nbFractionsGeneral != null
				&& _nbFractionsGeneral > 1 )
			{
				//Au moins une fraction paramétrée pour le Régime Général.
				_infoEtablissement.NbFractionsRegimeGeneral = _nbFractionsGeneral.Value;
				_updateInfoEtablissementNumeroFractions( RegimeDeclarationDSN.RegimeGeneral, false );
				_updateInfoEtablissementNumeroFractions( RegimeDeclarationDSN.RegimeGeneral, true );
			}
			else
			{
				// Any other case stores a count of 1 and leaves the stored fraction flags
				// unchanged.
				_infoEtablissement.NbFractionsRegimeGeneral = 1;
			}

			if ( _pnRegimeAgricole.Visible == true
				&& _nbFractionsAgricole != null
				&& _nbFractionsAgricole > 1 )
			{
				//Au moins une fraction paramétrée pour le Régime Agricole.
				_infoEtablissement.NbFractionsRegimeAgricole = _nbFractionsAgricole.Value;
				_updateInfoEtablissementNumeroFractions( RegimeDeclarationDSN.Agricole, false );
				_updateInfoEtablissementNumeroFractions( RegimeDeclarationDSN.Agricole, true );
			}
			else
			{
				_infoEtablissement.NbFractionsRegimeAgricole = 1;
			}

		}


		/// <summary>
		/// Methode associée à la touche Valider : contrôle la saisie puis reporte le résultat du formulaire dans les informations d'établissement
		/// </summary>
		/// <param name="sender">fenêtre en cours</param>
		/// <param name="e">touche action paieButtonValider</param>
		private void BtOK_Click( object sender, EventArgs e )
		{
			// Nothing is written to the establishment unless the whole input passes; on failure
			// the message has already been shown by the validation routine.
			if ( _saisieValidable() == false )
			{
				// L'utilisateur va devoir corriger la saisie
				DialogResult = DialogResult.None;
				return;
			}

			// Writing happens only after validation, so the establishment never holds part of an
			// input that was refused.
			_updateInfoEtablissementFromSaisie();

		}
		#endregion Méthodes

		#region Code généré par le Concepteur Windows Form

		private IContainer components;
		private PaiePanelNew _pnEtablissement;
		private PaieLabelNew _lbEtablissement;
		private PaieLabelNew _lbInfoEtablissement;
		private PaieCollapsiblePanel _pnRegimeGeneral;
		private PaieCollapsiblePanel _pnRegimeAgricole;
		private PaieCheckBox _checkFractionGeneralEcheance5_9;
		private PaieCheckBox _checkFractionGeneralEcheance5_8;
		private PaieCheckBox _checkFractionGeneralEcheance5_7;
		private PaieCheckBox _checkFractionGeneralEcheance5_6;
		private PaieCheckBox _checkFractionGeneralEcheance5_5;
		private PaieCheckBox _checkFractionGeneralEcheance5_4;
		private PaieCheckBox _checkFractionGeneralEcheance5_3;
		private PaieCheckBox _checkFractionGeneralEcheance5_2;
		private PaieCheckBox _checkFractionGeneralEcheance5_1;
		private PaieLabelNew _lbFractionsGeneralEcheance15;
		private PaieLabelNew _lbFractionsGeneralEcheance5;
		private PaieLabelNew _lbNbFfractionsGeneral;
		private PaieLabelNew _lbNbFfractionsAgricole;
		private PaieLabelNew paieLabelNew2;
		private PaieCheckBox _checkFractionGeneralEcheance15_9;
		private PaieCheckBox _checkFractionGeneralEcheance15_8;
		private PaieCheckBox _checkFractionGeneralEcheance15_7;
		private PaieCheckBox _checkFractionGeneralEcheance15_6;
		private PaieCheckBox _checkFractionGeneralEcheance15_5;
		private PaieCheckBox _checkFractionGeneralEcheance15_4;
		private PaieCheckBox _checkFractionGeneralEcheance15_3;
		private PaieCheckBox _checkFractionGeneralEcheance15_2;
		private PaieCheckBox _checkFractionGeneralEcheance15_1;
		private PaieTextBox _edNbFractionsGeneral;
		private PaieTextBox _edNbFractionsAgricole;
		private PaiePanelNew _pnGeneralEcheance5;
		private PaiePanelNew _pnGeneralEcheance15;
		private PaiePanelNew _pnAgricoleEcheance5;
		private PaieCheckBox _checkFractionAgricoleEcheance5_9;
		private PaieLabelNew _lbFractionsAgricoleEcheance5;
		private PaieCheckBox _checkFractionAgricoleEcheance5_1;
		private PaieCheckBox _checkFractionAgricoleEcheance5_8;
		private PaieCheckBox _checkFractionAgricoleEcheance5_2;
		private PaieCheckBox _checkFractionAgricoleEcheance5_7;
		private PaieCheckBox _checkFractionAgricoleEcheance5_3;
		private PaieCheckBox _checkFractionAgricoleEcheance5_6;
		private PaieCheckBox _checkFractionAgricoleEcheance5_4;
		private PaieCheckBox _checkFractionAgricoleEcheance5_5;
		private PaiePanelNew _pnAgricoleEcheance15;
		private PaieCheckBox _checkFractionAgricoleEcheance15_8;
		private PaieCheckBox _checkFractionAgricoleEcheance15_9;
		private PaieLabelNew _lbFractionsAgricoleEcheance15;
		private PaieCheckBox _checkFractionAgricoleEcheance15_1;
		private PaieCheckBox _checkFractionAgricoleEcheance15_2;
		private PaieCheckBox _checkFractionAgricoleEcheance15_7;
		private PaieCheckBox _checkFractionAgricoleEcheance15_3;
		private PaieCheckBox _checkFractionAgricoleEcheance15_4;
		private PaieCheckBox _checkFractionAgricoleEcheance15_6;
		private PaieCheckBox _checkFractionAgricoleEcheance15_5;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Each deadline panel holds a label and nine checkboxes named prefix plus 1 to 9, laid out
		/// left to right; both count boxes are limited to one character, and their TextChanged
		/// handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._pnEtablissement = new PaiePanelNew();
			this._lbInfoEtablissement = new PaieLabelNew();
			this._lbEtablissement = new PaieLabelNew();
			this._pnRegimeGeneral = new PaieCollapsiblePanel();
			this._pnGeneralEcheance5 = new PaiePanelNew();
			this._checkFractionGeneralEcheance5_9 = new PaieCheckBox();
			this._lbFractionsGeneralEcheance5 = new PaieLabelNew();
			this._checkFractionGeneralEcheance5_1 = new PaieCheckBox();
			this._checkFractionGeneralEcheance5_8 = new PaieCheckBox();
			this._checkFractionGeneralEcheance5_2 = new PaieCheckBox();
			this._checkFractionGeneralEcheance5_7 = new PaieCheckBox();
			this._checkFractionGeneralEcheance5_3 = new PaieCheckBox();
			this._checkFractionGeneralEcheance5_6 = new PaieCheckBox();
			this._checkFractionGeneralEcheance5_4 = new PaieCheckBox();
			this._checkFractionGeneralEcheance5_5 = new PaieCheckBox();
			this._pnGeneralEcheance15 = new PaiePanelNew();
			this._checkFractionGeneralEcheance15_8 = new PaieCheckBox();
			this._checkFractionGeneralEcheance15_9 = new PaieCheckBox();
			this._lbFractionsGeneralEcheance15 = new PaieLabelNew();
			this._checkFractionGeneralEcheance15_1 = new PaieCheckBox();
			this._checkFractionGeneralEcheance15_2 = new PaieCheckBox();
			this._checkFractionGeneralEcheance15_7 = new PaieCheckBox();
			this._checkFractionGeneralEcheance15_3 = new PaieCheckBox();
			this._checkFractionGeneralEcheance15_4 = new PaieCheckBox();
			this._checkFractionGeneralEcheance15_6 = new PaieCheckBox();
			this._checkFractionGeneralEcheance15_5 = new PaieCheckBox();
			this._edNbFractionsGeneral = new PaieTextBox();
			this._lbNbFfractionsGeneral = new PaieLabelNew();
			this._pnRegimeAgricole = new PaieCollapsiblePanel();
			this._pnAgricoleEcheance5 = new PaiePanelNew();
			this._checkFractionAgricoleEcheance5_9 = new PaieCheckBox();
			this._lbFractionsAgricoleEcheance5 = new PaieLabelNew();
			this._checkFractionAgricoleEcheance5_1 = new PaieCheckBox();
			this._checkFractionAgricoleEcheance5_8 = new PaieCheckBox();
			this._checkFractionAgricoleEcheance5_2 = new PaieCheckBox();
			this._checkFractionAgricoleEcheance5_7 = new PaieCheckBox();
			this._checkFractionAgricoleEcheance5_3 = new PaieCheckBox();
			this._checkFractionAgricoleEcheance5_6 = new PaieCheckBox();
			this._checkFractionAgricoleEcheance5_4 = new PaieCheckBox();
			this._checkFractionAgricoleEcheance5_5 = new PaieCheckBox();
			this._edNbFractionsAgricole = new PaieTextBox();
			this._pnAgricoleEcheance15 = new PaiePanelNew();
			this._checkFractionAgricoleEcheance15_8 = new PaieCheckBox();
			this._checkFractionAgricoleEcheance15_9 = new PaieCheckBox();
			this._lbFractionsAgricoleEcheance15 = new PaieLabelNew();
			this._checkFractionAgricoleEcheance15_1 = new PaieCheckBox();
			this._checkFractionAgricoleEcheance15_2 = new PaieCheckBox();
			this._checkFractionAgricoleEcheance15_7 = new PaieCheckBox();
			this._checkFractionAgricoleEcheance15_3 = new PaieCheckBox();
			this._checkFractionAgricoleEcheance15_4 = new PaieCheckBox();
			this._checkFractionAgricoleEcheance15_6 = new PaieCheckBox();
			this._checkFractionAgricoleEcheance15_5 = new PaieCheckBox();
			this._lbNbFfractionsAgricole = new PaieLabelNew();
			this.paieLabelNew2 = new PaieLabelNew();
			this.PnFicheContainer.SuspendLayout();
			( (ISupportInitialize)( this.BindingSource ) ).BeginInit();
			this.PnContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			this._pnEtablissement.SuspendLayout();
			this._pnRegimeGeneral.PnContenu.SuspendLayout();
			this._pnRegimeGeneral.SuspendLayout();
			this._pnGeneralEcheance5.SuspendLayout();
			this._pnGeneralEcheance15.SuspendLayout();
			this._pnRegimeAgricole.PnContenu.SuspendLayout();
			this._pnRegimeAgricole.SuspendLayout();
			this._pnAgricoleEcheance5.SuspendLayout();
			this._pnAgricoleEcheance15.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnFicheContainer
			// 
			this.PnFicheContainer.Controls.Add( this._pnRegimeAgricole );
			this.PnFicheContainer.Controls.Add( this._pnRegimeGeneral );
			this.PnFicheContainer.Controls.Add( this._pnEtablissement );
			this.PnFicheContainer.Size = new Size( 535, 382 );
			// 
			// BtOK
			// 
			this.BtOK.StateStyles.FormatStyle.ForeColor = Color.FromArgb( 10, 10, 10 );
			this.BtOK.Click += new EventHandler( this.BtOK_Click );
			// 
			// PnContenu
			// 
			this.PnContenu.Size = new Size( 555, 382 );
			// 
			// PnActions
			// 
			this.PnActions.Location = new Point( 0, 382 );
			this.PnActions.Size = new Size( 555, 50 );
			// 
			// _pnEtablissement
			// 
			this._pnEtablissement.Controls.Add( this._lbInfoEtablissement );
			this._pnEtablissement.Controls.Add( this._lbEtablissement );
			this._pnEtablissement.Dock = DockStyle.Top;
			this._pnEtablissement.Location = new Point( 1, 1 );
			this._pnEtablissement.Name = "_pnEtablissement";
			this._pnEtablissement.Size = new Size( 532, 43 );
			this._pnEtablissement.TabIndex = 0;
			// 
			// _lbInfoEtablissement
			// 
			this._lbInfoEtablissement.AutoEllipsis = true;
			this._lbInfoEtablissement.AutoSize = true;
			this._lbInfoEtablissement.CustomStyle = PaieLabelNew.PaieStyle.None;
			this._lbInfoEtablissement.Font = new Font( "Tahoma", 9F );
			this._lbInfoEtablissement.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._lbInfoEtablissement.Location = new Point( 99, 15 );
			this._lbInfoEtablissement.Name = "_lbInfoEtablissement";
			this._lbInfoEtablissement.Size = new Size( 111, 14 );
			this._lbInfoEtablissement.TabIndex = 1;
			this._lbInfoEtablissement.Text = "infos établissement";
			// 
			// _lbEtablissement
			// 
			this._lbEtablissement.AutoEllipsis = true;
			this._lbEtablissement.AutoSize = true;
			this._lbEtablissement.CustomStyle = PaieLabelNew.PaieStyle.None;
			this._lbEtablissement.Font = new Font( "Tahoma", 9F );
			this._lbEtablissement.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._lbEtablissement.Location = new Point( 3, 15 );
			this._lbEtablissement.Name = "_lbEtablissement";
			this._lbEtablissement.Size = new Size( 90, 14 );
			this._lbEtablissement.TabIndex = 0;
			this._lbEtablissement.Text = "Etablissement :";
			// 
			// _pnRegimeGeneral
			// 
			this._pnRegimeGeneral.Collapsable = false;
			this._pnRegimeGeneral.Dock = DockStyle.Top;
			this._pnRegimeGeneral.Location = new Point( 1, 44 );
			this._pnRegimeGeneral.Name = "_pnRegimeGeneral";
			// 
			// _pnRegimeGeneral.Contenu
			// 
			this._pnRegimeGeneral.PnContenu.Controls.Add( this._pnGeneralEcheance5 );
			this._pnRegimeGeneral.PnContenu.Controls.Add( this._pnGeneralEcheance15 );
			this._pnRegimeGeneral.PnContenu.Controls.Add( this._edNbFractionsGeneral );
			this._pnRegimeGeneral.PnContenu.Controls.Add( this._lbNbFfractionsGeneral );
			this._pnRegimeGeneral.PnContenu.Dock = DockStyle.Fill;
			this._pnRegimeGeneral.PnContenu.Location = new Point( 0, 30 );
			this._pnRegimeGeneral.PnContenu.Name = "Contenu";
			this._pnRegimeGeneral.PnContenu.Size = new Size( 532, 109 );
			this._pnRegimeGeneral.Size = new Size( 532, 139 );
			this._pnRegimeGeneral.TabIndex = 1;
			this._pnRegimeGeneral.Titre = "Régime général";
			// 
			// _pnGeneralEcheance5
			// 
			this._pnGeneralEcheance5.Controls.Add( this._checkFractionGeneralEcheance5_9 );
			this._pnGeneralEcheance5.Controls.Add( this._lbFractionsGeneralEcheance5 );
			this._pnGeneralEcheance5.Controls.Add( this._checkFractionGeneralEcheance5_1 );
			this._pnGeneralEcheance5.Controls.Add( this._checkFractionGeneralEcheance5_8 );
			this._pnGeneralEcheance5.Controls.Add( this._checkFractionGeneralEcheance5_2 );
			this._pnGeneralEcheance5.Controls.Add( this._checkFractionGeneralEcheance5_7 );
			this._pnGeneralEcheance5.Controls.Add( this._checkFractionGeneralEcheance5_3 );
			this._pnGeneralEcheance5.Controls.Add( this._checkFractionGeneralEcheance5_6 );
			this._pnGeneralEcheance5.Controls.Add( this._checkFractionGeneralEcheance5_4 );
			this._pnGeneralEcheance5.Controls.Add( this._checkFractionGeneralEcheance5_5 );
			this._pnGeneralEcheance5.Location = new Point( 1, 41 );
			this._pnGeneralEcheance5.Name = "_pnGeneralEcheance5";
			this._pnGeneralEcheance5.Size = new Size( 528, 25 );
			this._pnGeneralEcheance5.TabIndex = 2;
			// 
			// _checkFractionGeneralEcheance5_9
			// 
			this._checkFractionGeneralEcheance5_9.AutoSize = true;
			this._checkFractionGeneralEcheance5_9.Font = new Font( "Tahoma", 9F );
			this._checkFractionGeneralEcheance5_9.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionGeneralEcheance5_9.Location = new Point( 495, 3 );
			this._checkFractionGeneralEcheance5_9.Name = "_checkFractionGeneralEcheance5_9";
			this._checkFractionGeneralEcheance5_9.Size = new Size( 33, 18 );
			this._checkFractionGeneralEcheance5_9.TabIndex = 19;
			this._checkFractionGeneralEcheance5_9.Text = "9";
			this._checkFractionGeneralEcheance5_9.UseVisualStyleBackColor = true;
			// 
			// _lbFractionsGeneralEcheance5
			// 
			this._lbFractionsGeneralEcheance5.AutoEllipsis = true;
			this._lbFractionsGeneralEcheance5.CustomStyle = PaieLabelNew.PaieStyle.None;
			this._lbFractionsGeneralEcheance5.Font = new Font( "Tahoma", 9F );
			this._lbFractionsGeneralEcheance5.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._lbFractionsGeneralEcheance5.Location = new Point( 24, 3 );
			this._lbFractionsGeneralEcheance5.Name = "_lbFractionsGeneralEcheance5";
			this._lbFractionsGeneralEcheance5.Size = new Size( 147, 14 );
			this._lbFractionsGeneralEcheance5.TabIndex = 0;
			this._lbFractionsGeneralEcheance5.Text = _labelFractionsEcheance5;
			this._lbFractionsGeneralEcheance5.TextAlign = ContentAlignment.MiddleRight;
			// 
			// _checkFractionGeneralEcheance5_1
			// 
			this._checkFractionGeneralEcheance5_1.AutoSize = true;
			this._checkFractionGeneralEcheance5_1.Font = new Font( "Tahoma", 9F );
			this._checkFractionGeneralEcheance5_1.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionGeneralEcheance5_1.Location = new Point( 185, 2 );
			this._checkFractionGeneralEcheance5_1.Name = "_checkFractionGeneralEcheance5_1";
			this._checkFractionGeneralEcheance5_1.Size = new Size( 33, 18 );
			this._checkFractionGeneralEcheance5_1.TabIndex = 11;
			this._checkFractionGeneralEcheance5_1.Text = "1";
			this._checkFractionGeneralEcheance5_1.UseVisualStyleBackColor = true;
			// 
			// _checkFractionGeneralEcheance5_8
			// 
			this._checkFractionGeneralEcheance5_8.AutoSize = true;
			this._checkFractionGeneralEcheance5_8.Font = new Font( "Tahoma", 9F );
			this._checkFractionGeneralEcheance5_8.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionGeneralEcheance5_8.Location = new Point( 458, 3 );
			this._checkFractionGeneralEcheance5_8.Name = "_checkFractionGeneralEcheance5_8";
			this._checkFractionGeneralEcheance5_8.Size = new Size( 33, 18 );
			this._checkFractionGeneralEcheance5_8.TabIndex = 18;
			this._checkFractionGeneralEcheance5_8.Text = "8";
			this._checkFractionGeneralEcheance5_8.UseVisualStyleBackColor = true;
			// 
			// _checkFractionGeneralEcheance5_2
			// 
			this._checkFractionGeneralEcheance5_2.AutoSize = true;
			this._checkFractionGeneralEcheance5_2.Font = new Font( "Tahoma", 9F );
			this._checkFractionGeneralEcheance5_2.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionGeneralEcheance5_2.Location = new Point( 224, 2 );
			this._checkFractionGeneralEcheance5_2.Name = "_checkFractionGeneralEcheance5_2";
			this._checkFractionGeneralEcheance5_2.Size = new Size( 33, 18 );
			this._checkFractionGeneralEcheance5_2.TabIndex = 12;
			this._checkFractionGeneralEcheance5_2.Text = "2";
			this._checkFractionGeneralEcheance5_2.UseVisualStyleBackColor = true;
			// 
			// _checkFractionGeneralEcheance5_7
			// 
			this._checkFractionGeneralEcheance5_7.AutoSize = true;
			this._checkFractionGeneralEcheance5_7.Font = new Font( "Tahoma", 9F );
			this._checkFractionGeneralEcheance5_7.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionGeneralEcheance5_7.Location = new Point( 419, 3 );
			this._checkFractionGeneralEcheance5_7.Name = "_checkFractionGeneralEcheance5_7";
			this._checkFractionGeneralEcheance5_7.Size = new Size( 33, 18 );
			this._checkFractionGeneralEcheance5_7.TabIndex = 17;
			this._checkFractionGeneralEcheance5_7.Text = "7";
			this._checkFractionGeneralEcheance5_7.UseVisualStyleBackColor = true;
			// 
			// _checkFractionGeneralEcheance5_3
			// 
			this._checkFractionGeneralEcheance5_3.AutoSize = true;
			this._checkFractionGeneralEcheance5_3.Font = new Font( "Tahoma", 9F );
			this._checkFractionGeneralEcheance5_3.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionGeneralEcheance5_3.Location = new Point( 263, 2 );
			this._checkFractionGeneralEcheance5_3.Name = "_checkFractionGeneralEcheance5_3";
			this._checkFractionGeneralEcheance5_3.Size = new Size( 33, 18 );
			this._checkFractionGeneralEcheance5_3.TabIndex = 13;
			this._checkFractionGeneralEcheance5_3.Text = "3";
			this._checkFractionGeneralEcheance5_3.UseVisualStyleBackColor = true;
			// 
			// _checkFractionGeneralEcheance5_6
			// 
			this._checkFractionGeneralEcheance5_6.AutoSize = true;
			this._checkFractionGeneralEcheance5_6.Font = new Font( "Tahoma", 9F );
			this._checkFractionGeneralEcheance5_6.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionGeneralEcheance5_6.Location = new Point( 380, 3 );
			this._checkFractionGeneralEcheance5_6.Name = "_checkFractionGeneralEcheance5_6";
			this._checkFractionGeneralEcheance5_6.Size = new Size( 33, 18 );
			this._checkFractionGeneralEcheance5_6.TabIndex = 16;
			this._checkFractionGeneralEcheance5_6.Text = "6";
			this._checkFractionGeneralEcheance5_6.UseVisualStyleBackColor = true;
			// 
			// _checkFractionGeneralEcheance5_4
			// 
			this._checkFractionGeneralEcheance5_4.AutoSize = true;
			this._checkFractionGeneralEcheance5_4.Font = new Font( "Tahoma", 9F );
			this._checkFractionGeneralEcheance5_4.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionGeneralEcheance5_4.Location = new Point( 302, 3 );
			this._checkFractionGeneralEcheance5_4.Name = "_checkFractionGeneralEcheance5_4";
			this._checkFractionGeneralEcheance5_4.Size = new Size( 33, 18 );
			this._checkFractionGeneralEcheance5_4.TabIndex = 14;
			this._checkFractionGeneralEcheance5_4.Text = "4";
			this._checkFractionGeneralEcheance5_4.UseVisualStyleBackColor = true;
			// 
			// _checkFractionGeneralEcheance5_5
			// 
			this._checkFractionGeneralEcheance5_5.AutoSize = true;
			this._checkFractionGeneralEcheance5_5.Font = new Font( "Tahoma", 9F );
			this._checkFractionGeneralEcheance5_5.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionGeneralEcheance5_5.Location = new Point( 341, 3 );
			this._checkFractionGeneralEcheance5_5.Name = "_checkFractionGeneralEcheance5_5";
			this._checkFractionGeneralEcheance5_5.Size = new Size( 33, 18 );
			this._checkFractionGeneralEcheance5_5.TabIndex = 15;
			this._checkFractionGeneralEcheance5_5.Text = "5";
			this._checkFractionGeneralEcheance5_5.UseVisualStyleBackColor = true;
			// 
			// _pnGeneralEcheance15
			// 
			this._pnGeneralEcheance15.Controls.Add( this._checkFractionGeneralEcheance15_8 );
			this._pnGeneralEcheance15.Controls.Add( this._checkFractionGeneralEcheance15_9 );
			this._pnGeneralEcheance15.Controls.Add( this._lbFractionsGeneralEcheance15 );
			this._pnGeneralEcheance15.Controls.Add( this._checkFractionGeneralEcheance15_1 );
			this._pnGeneralEcheance15.Controls.Add( this._checkFractionGeneralEcheance15_2 );
			this._pnGeneralEcheance15.Controls.Add( this._checkFractionGeneralEcheance15_7 );
			this._pnGeneralEcheance15.Controls.Add( this._checkFractionGeneralEcheance15_3 );
			this._pnGeneralEcheance15.Controls.Add( this._checkFractionGeneralEcheance15_4 );
			this._pnGeneralEcheance15.Controls.Add( this._checkFractionGeneralEcheance15_6 );
			this._pnGeneralEcheance15.Controls.Add( this._checkFractionGeneralEcheance15_5 );
			this._pnGeneralEcheance15.Location = new Point( 1, 68 );
			this._pnGeneralEcheance15.Name = "_pnGeneralEcheance15";
			this._pnGeneralEcheance15.Size = new Size( 528, 25 );
			this._pnGeneralEcheance15.TabIndex = 3;
			// 
			// _checkFractionGeneralEcheance15_8
			// 
			this._checkFractionGeneralEcheance15_8.AutoSize = true;
			this._checkFractionGeneralEcheance15_8.Font = new Font( "Tahoma", 9F );
			this._checkFractionGeneralEcheance15_8.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionGeneralEcheance15_8.Location = new Point( 458, 3 );
			this._checkFractionGeneralEcheance15_8.Name = "_checkFractionGeneralEcheance15_8";
			this._checkFractionGeneralEcheance15_8.Size = new Size( 33, 18 );
			this._checkFractionGeneralEcheance15_8.TabIndex = 28;
			this._checkFractionGeneralEcheance15_8.Text = "8";
			this._checkFractionGeneralEcheance15_8.UseVisualStyleBackColor = true;
			// 
			// _checkFractionGeneralEcheance15_9
			// 
			this._checkFractionGeneralEcheance15_9.AutoSize = true;
			this._checkFractionGeneralEcheance15_9.Font = new Font( "Tahoma", 9F );
			this._checkFractionGeneralEcheance15_9.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionGeneralEcheance15_9.Location = new Point( 495, 3 );
			this._checkFractionGeneralEcheance15_9.Name = "_checkFractionGeneralEcheance15_9";
			this._checkFractionGeneralEcheance15_9.Size = new Size( 33, 18 );
			this._checkFractionGeneralEcheance15_9.TabIndex = 29;
			this._checkFractionGeneralEcheance15_9.Text = "9";
			this._checkFractionGeneralEcheance15_9.UseVisualStyleBackColor = true;
			// 
			// _lbFractionsGeneralEcheance15
			// 
			this._lbFractionsGeneralEcheance15.AutoEllipsis = true;
			this._lbFractionsGeneralEcheance15.CustomStyle = PaieLabelNew.PaieStyle.None;
			this._lbFractionsGeneralEcheance15.Font = new Font( "Tahoma", 9F );
			this._lbFractionsGeneralEcheance15.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._lbFractionsGeneralEcheance15.Location = new Point( 24, 3 );
			this._lbFractionsGeneralEcheance15.Name = "_lbFractionsGeneralEcheance15";
			this._lbFractionsGeneralEcheance15.Size = new Size( 147, 14 );
			this._lbFractionsGeneralEcheance15.TabIndex = 0;
			this._lbFractionsGeneralEcheance15.Text = _labelFractionsEcheance15;
			this._lbFractionsGeneralEcheance15.TextAlign = ContentAlignment.MiddleRight;
			// 
			// _checkFractionGeneralEcheance15_1
			// 
			this._checkFractionGeneralEcheance15_1.AutoSize = true;
			this._checkFractionGeneralEcheance15_1.Font = new Font( "Tahoma", 9F );
			this._checkFractionGeneralEcheance15_1.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionGeneralEcheance15_1.Location = new Point( 185, 3 );
			this._checkFractionGeneralEcheance15_1.Name = "_checkFractionGeneralEcheance15_1";
			this._checkFractionGeneralEcheance15_1.Size = new Size( 33, 18 );
			this._checkFractionGeneralEcheance15_1.TabIndex = 21;
			this._checkFractionGeneralEcheance15_1.Text = "1";
			this._checkFractionGeneralEcheance15_1.UseVisualStyleBackColor = true;
			// 
			// _checkFractionGeneralEcheance15_2
			// 
			this._checkFractionGeneralEcheance15_2.AutoSize = true;
			this._checkFractionGeneralEcheance15_2.Font = new Font( "Tahoma", 9F );
			this._checkFractionGeneralEcheance15_2.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionGeneralEcheance15_2.Location = new Point( 224, 3 );
			this._checkFractionGeneralEcheance15_2.Name = "_checkFractionGeneralEcheance15_2";
			this._checkFractionGeneralEcheance15_2.Size = new Size( 33, 18 );
			this._checkFractionGeneralEcheance15_2.TabIndex = 22;
			this._checkFractionGeneralEcheance15_2.Text = "2";
			this._checkFractionGeneralEcheance15_2.UseVisualStyleBackColor = true;
			// 
			// _checkFractionGeneralEcheance15_7
			// 
			this._checkFractionGeneralEcheance15_7.AutoSize = true;
			this._checkFractionGeneralEcheance15_7.Font = new Font( "Tahoma", 9F );
			this._checkFractionGeneralEcheance15_7.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionGeneralEcheance15_7.Location = new Point( 419, 4 );
			this._checkFractionGeneralEcheance15_7.Name = "_checkFractionGeneralEcheance15_7";
			this._checkFractionGeneralEcheance15_7.Size = new Size( 33, 18 );
			this._checkFractionGeneralEcheance15_7.TabIndex = 27;
			this._checkFractionGeneralEcheance15_7.Text = "7";
			this._checkFractionGeneralEcheance15_7.UseVisualStyleBackColor = true;
			// 
			// _checkFractionGeneralEcheance15_3
			// 
			this._checkFractionGeneralEcheance15_3.AutoSize = true;
			this._checkFractionGeneralEcheance15_3.Font = new Font( "Tahoma", 9F );
			this._checkFractionGeneralEcheance15_3.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionGeneralEcheance15_3.Location = new Point( 263, 3 );
			this._checkFractionGeneralEcheance15_3.Name = "_checkFractionGeneralEcheance15_3";
			this._checkFractionGeneralEcheance15_3.Size = new Size( 33, 18 );
			this._checkFractionGeneralEcheance15_3.TabIndex = 23;
			this._checkFractionGeneralEcheance15_3.Text = "3";
			this._checkFractionGeneralEcheance15_3.UseVisualStyleBackColor = true;
			// 
			// _checkFractionGeneralEcheance15_4
			// 
			this._checkFractionGeneralEcheance15_4.AutoSize = true;
			this._checkFractionGeneralEcheance15_4.Font = new Font( "Tahoma", 9F );
			this._checkFractionGeneralEcheance15_4.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionGeneralEcheance15_4.Location = new Point( 302, 4 );
			this._checkFractionGeneralEcheance15_4.Name = "_checkFractionGeneralEcheance15_4";
			this._checkFractionGeneralEcheance15_4.Size = new Size( 33, 18 );
			this._checkFractionGeneralEcheance15_4.TabIndex = 24;
			this._checkFractionGeneralEcheance15_4.Text = "4";
			this._checkFractionGeneralEcheance15_4.UseVisualStyleBackColor = true;
			// 
			// _checkFractionGeneralEcheance15_6
			// 
			this._checkFractionGeneralEcheance15_6.AutoSize = true;
			this._checkFractionGeneralEcheance15_6.Font = new Font( "Tahoma", 9F );
			this._checkFractionGeneralEcheance15_6.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionGeneralEcheance15_6.Location = new Point( 380, 4 );
			this._checkFractionGeneralEcheance15_6.Name = "_checkFractionGeneralEcheance15_6";
			this._checkFractionGeneralEcheance15_6.Size = new Size( 33, 18 );
			this._checkFractionGeneralEcheance15_6.TabIndex = 26;
			this._checkFractionGeneralEcheance15_6.Text = "6";
			this._checkFractionGeneralEcheance15_6.UseVisualStyleBackColor = true;
			// 
			// _checkFractionGeneralEcheance15_5
			// 
			this._checkFractionGeneralEcheance15_5.AutoSize = true;
			this._checkFractionGeneralEcheance15_5.Font = new Font( "Tahoma", 9F );
			this._checkFractionGeneralEcheance15_5.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionGeneralEcheance15_5.Location = new Point( 341, 4 );
			this._checkFractionGeneralEcheance15_5.Name = "_checkFractionGeneralEcheance15_5";
			this._checkFractionGeneralEcheance15_5.Size = new Size( 33, 18 );
			this._checkFractionGeneralEcheance15_5.TabIndex = 25;
			this._checkFractionGeneralEcheance15_5.Text = "5";
			this._checkFractionGeneralEcheance15_5.UseVisualStyleBackColor = true;
			// 
			// _edNbFractionsGeneral
			// 
			this._edNbFractionsGeneral.Font = new Font( "Tahoma", 9F );
			this._edNbFractionsGeneral.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._edNbFractionsGeneral.Location = new Point( 186, 13 );
			this._edNbFractionsGeneral.MaxLength = 1;
			this._edNbFractionsGeneral.Name = "_edNbFractionsGeneral";
			this._edNbFractionsGeneral.Office2007ColorScheme = Office2007ColorScheme.Custom;
			this._edNbFractionsGeneral.Office2007CustomColor = Color.FromArgb( 213, 213, 213 );
			this._edNbFractionsGeneral.Size = new Size( 47, 22 );
			this._edNbFractionsGeneral.TabIndex = 1;
			this._edNbFractionsGeneral.VisualStyle = VisualStyle.Office2010;
			this._edNbFractionsGeneral.TextChanged += new EventHandler( this._edNbFractionsGeneral_TextChanged );
			// 
			// _lbNbFfractionsGeneral
			// 
			this._lbNbFfractionsGeneral.AutoEllipsis = true;
			this._lbNbFfractionsGeneral.AutoSize = true;
			this._lbNbFfractionsGeneral.CustomStyle = PaieLabelNew.PaieStyle.None;
			this._lbNbFfractionsGeneral.Font = new Font( "Tahoma", 9F );
			this._lbNbFfractionsGeneral.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._lbNbFfractionsGeneral.Location = new Point( 54, 18 );
			this._lbNbFfractionsGeneral.Name = "_lbNbFfractionsGeneral";
			this._lbNbFfractionsGeneral.Size = new Size( 118, 14 );
			this._lbNbFfractionsGeneral.TabIndex = 0;
			this._lbNbFfractionsGeneral.Text = "Nombre de fractions";
			// 
			// _pnRegimeAgricole
			// 
			this._pnRegimeAgricole.Collapsable = false;
			this._pnRegimeAgricole.Dock = DockStyle.Top;
			this._pnRegimeAgricole.Location = new Point( 1, 183 );
			this._pnRegimeAgricole.Name = "_pnRegimeAgricole";
			// 
			// _pnRegimeAgricole.Contenu
			// 
			this._pnRegimeAgricole.PnContenu.Controls.Add( this._pnAgricoleEcheance5 );
			this._pnRegimeAgricole.PnContenu.Controls.Add( this._edNbFractionsAgricole );
			this._pnRegimeAgricole.PnContenu.Controls.Add( this._pnAgricoleEcheance15 );
			this._pnRegimeAgricole.PnContenu.Controls.Add( this._lbNbFfractionsAgricole );
			this._pnRegimeAgricole.PnContenu.Controls.Add( this.paieLabelNew2 );
			this._pnRegimeAgricole.PnContenu.Dock = DockStyle.Fill;
			this._pnRegimeAgricole.PnContenu.Location = new Point( 0, 30 );
			this._pnRegimeAgricole.PnContenu.Name = "Contenu";
			this._pnRegimeAgricole.PnContenu.Size = new Size( 532, 102 );
			this._pnRegimeAgricole.Size = new Size( 532, 132 );
			this._pnRegimeAgricole.TabIndex = 2;
			this._pnRegimeAgricole.Titre = "Régime agricole";
			// 
			// _pnAgricoleEcheance5
			// 
			this._pnAgricoleEcheance5.Controls.Add( this._checkFractionAgricoleEcheance5_9 );
			this._pnAgricoleEcheance5.Controls.Add( this._lbFractionsAgricoleEcheance5 );
			this._pnAgricoleEcheance5.Controls.Add( this._checkFractionAgricoleEcheance5_1 );
			this._pnAgricoleEcheance5.Controls.Add( this._checkFractionAgricoleEcheance5_8 );
			this._pnAgricoleEcheance5.Controls.Add( this._checkFractionAgricoleEcheance5_2 );
			this._pnAgricoleEcheance5.Controls.Add( this._checkFractionAgricoleEcheance5_7 );
			this._pnAgricoleEcheance5.Controls.Add( this._checkFractionAgricoleEcheance5_3 );
			this._pnAgricoleEcheance5.Controls.Add( this._checkFractionAgricoleEcheance5_6 );
			this._pnAgricoleEcheance5.Controls.Add( this._checkFractionAgricoleEcheance5_4 );
			this._pnAgricoleEcheance5.Controls.Add( this._checkFractionAgricoleEcheance5_5 );
			this._pnAgricoleEcheance5.Location = new Point( 2, 41 );
			this._pnAgricoleEcheance5.Name = "_pnAgricoleEcheance5";
			this._pnAgricoleEcheance5.Size = new Size( 528, 25 );
			this._pnAgricoleEcheance5.TabIndex = 2;
			// 
			// _checkFractionAgricoleEcheance5_9
			// 
			this._checkFractionAgricoleEcheance5_9.AutoSize = true;
			this._checkFractionAgricoleEcheance5_9.Font = new Font( "Tahoma", 9F );
			this._checkFractionAgricoleEcheance5_9.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionAgricoleEcheance5_9.Location = new Point( 495, 3 );
			this._checkFractionAgricoleEcheance5_9.Name = "_checkFractionAgricoleEcheance5_9";
			this._checkFractionAgricoleEcheance5_9.Size = new Size( 33, 18 );
			this._checkFractionAgricoleEcheance5_9.TabIndex = 19;
			this._checkFractionAgricoleEcheance5_9.Text = "9";
			this._checkFractionAgricoleEcheance5_9.UseVisualStyleBackColor = true;
			// 
			// _lbFractionsAgricoleEcheance5
			// 
			this._lbFractionsAgricoleEcheance5.AutoEllipsis = true;
			this._lbFractionsAgricoleEcheance5.CustomStyle = PaieLabelNew.PaieStyle.None;
			this._lbFractionsAgricoleEcheance5.Font = new Font( "Tahoma", 9F );
			this._lbFractionsAgricoleEcheance5.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._lbFractionsAgricoleEcheance5.Location = new Point( 24, 3 );
			this._lbFractionsAgricoleEcheance5.Name = "_lbFractionsAgricoleEcheance5";
			this._lbFractionsAgricoleEcheance5.Size = new Size( 147, 14 );
			this._lbFractionsAgricoleEcheance5.TabIndex = 0;
			this._lbFractionsAgricoleEcheance5.Text = _labelFractionsEcheance5;
			this._lbFractionsAgricoleEcheance5.TextAlign = ContentAlignment.MiddleRight;
			// 
			// _checkFractionAgricoleEcheance5_1
			// 
			this._checkFractionAgricoleEcheance5_1.AutoSize = true;
			this._checkFractionAgricoleEcheance5_1.Font = new Font( "Tahoma", 9F );
			this._checkFractionAgricoleEcheance5_1.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionAgricoleEcheance5_1.Location = new Point( 185, 2 );
			this._checkFractionAgricoleEcheance5_1.Name = "_checkFractionAgricoleEcheance5_1";
			this._checkFractionAgricoleEcheance5_1.Size = new Size( 33, 18 );
			this._checkFractionAgricoleEcheance5_1.TabIndex = 11;
			this._checkFractionAgricoleEcheance5_1.Text = "1";
			this._checkFractionAgricoleEcheance5_1.UseVisualStyleBackColor = true;
			// 
			// _checkFractionAgricoleEcheance5_8
			// 
			this._checkFractionAgricoleEcheance5_8.AutoSize = true;
			this._checkFractionAgricoleEcheance5_8.Font = new Font( "Tahoma", 9F );
			this._checkFractionAgricoleEcheance5_8.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionAgricoleEcheance5_8.Location = new Point( 458, 3 );
			this._checkFractionAgricoleEcheance5_8.Name = "_checkFractionAgricoleEcheance5_8";
			this._checkFractionAgricoleEcheance5_8.Size = new Size( 33, 18 );
			this._checkFractionAgricoleEcheance5_8.TabIndex = 18;
			this._checkFractionAgricoleEcheance5_8.Text = "8";
			this._checkFractionAgricoleEcheance5_8.UseVisualStyleBackColor = true;
			// 
			// _checkFractionAgricoleEcheance5_2
			// 
			this._checkFractionAgricoleEcheance5_2.AutoSize = true;
			this._checkFractionAgricoleEcheance5_2.Font = new Font( "Tahoma", 9F );
			this._checkFractionAgricoleEcheance5_2.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionAgricoleEcheance5_2.Location = new Point( 224, 2 );
			this._checkFractionAgricoleEcheance5_2.Name = "_checkFractionAgricoleEcheance5_2";
			this._checkFractionAgricoleEcheance5_2.Size = new Size( 33, 18 );
			this._checkFractionAgricoleEcheance5_2.TabIndex = 12;
			this._checkFractionAgricoleEcheance5_2.Text = "2";
			this._checkFractionAgricoleEcheance5_2.UseVisualStyleBackColor = true;
			// 
			// _checkFractionAgricoleEcheance5_7
			// 
			this._checkFractionAgricoleEcheance5_7.AutoSize = true;
			this._checkFractionAgricoleEcheance5_7.Font = new Font( "Tahoma", 9F );
			this._checkFractionAgricoleEcheance5_7.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionAgricoleEcheance5_7.Location = new Point( 419, 3 );
			this._checkFractionAgricoleEcheance5_7.Name = "_checkFractionAgricoleEcheance5_7";
			this._checkFractionAgricoleEcheance5_7.Size = new Size( 33, 18 );
			this._checkFractionAgricoleEcheance5_7.TabIndex = 17;
			this._checkFractionAgricoleEcheance5_7.Text = "7";
			this._checkFractionAgricoleEcheance5_7.UseVisualStyleBackColor = true;
			// 
			// _checkFractionAgricoleEcheance5_3
			// 
			this._checkFractionAgricoleEcheance5_3.AutoSize = true;
			this._checkFractionAgricoleEcheance5_3.Font = new Font( "Tahoma", 9F );
			this._checkFractionAgricoleEcheance5_3.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionAgricoleEcheance5_3.Location = new Point( 263, 2 );
			this._checkFractionAgricoleEcheance5_3.Name = "_checkFractionAgricoleEcheance5_3";
			this._checkFractionAgricoleEcheance5_3.Size = new Size( 33, 18 );
			this._checkFractionAgricoleEcheance5_3.TabIndex = 13;
			this._checkFractionAgricoleEcheance5_3.Text = "3";
			this._checkFractionAgricoleEcheance5_3.UseVisualStyleBackColor = true;
			// 
			// _checkFractionAgricoleEcheance5_6
			// 
			this._checkFractionAgricoleEcheance5_6.AutoSize = true;
			this._checkFractionAgricoleEcheance5_6.Font = new Font( "Tahoma", 9F );
			this._checkFractionAgricoleEcheance5_6.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionAgricoleEcheance5_6.Location = new Point( 380, 3 );
			this._checkFractionAgricoleEcheance5_6.Name = "_checkFractionAgricoleEcheance5_6";
			this._checkFractionAgricoleEcheance5_6.Size = new Size( 33, 18 );
			this._checkFractionAgricoleEcheance5_6.TabIndex = 16;
			this._checkFractionAgricoleEcheance5_6.Text = "6";
			this._checkFractionAgricoleEcheance5_6.UseVisualStyleBackColor = true;
			// 
			// _checkFractionAgricoleEcheance5_4
			// 
			this._checkFractionAgricoleEcheance5_4.AutoSize = true;
			this._checkFractionAgricoleEcheance5_4.Font = new Font( "Tahoma", 9F );
			this._checkFractionAgricoleEcheance5_4.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionAgricoleEcheance5_4.Location = new Point( 302, 3 );
			this._checkFractionAgricoleEcheance5_4.Name = "_checkFractionAgricoleEcheance5_4";
			this._checkFractionAgricoleEcheance5_4.Size = new Size( 33, 18 );
			this._checkFractionAgricoleEcheance5_4.TabIndex = 14;
			this._checkFractionAgricoleEcheance5_4.Text = "4";
			this._checkFractionAgricoleEcheance5_4.UseVisualStyleBackColor = true;
			// 
			// _checkFractionAgricoleEcheance5_5
			// 
			this._checkFractionAgricoleEcheance5_5.AutoSize = true;
			this._checkFractionAgricoleEcheance5_5.Font = new Font( "Tahoma", 9F );
			this._checkFractionAgricoleEcheance5_5.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionAgricoleEcheance5_5.Location = new Point( 341, 3 );
			this._checkFractionAgricoleEcheance5_5.Name = "_checkFractionAgricoleEcheance5_5";
			this._checkFractionAgricoleEcheance5_5.Size = new Size( 33, 18 );
			this._checkFractionAgricoleEcheance5_5.TabIndex = 15;
			this._checkFractionAgricoleEcheance5_5.Text = "5";
			this._checkFractionAgricoleEcheance5_5.UseVisualStyleBackColor = true;
			// 
			// _edNbFractionsAgricole
			// 
			this._edNbFractionsAgricole.Font = new Font( "Tahoma", 9F );
			this._edNbFractionsAgricole.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._edNbFractionsAgricole.Location = new Point( 186, 12 );
			this._edNbFractionsAgricole.MaxLength = 1;
			this._edNbFractionsAgricole.Name = "_edNbFractionsAgricole";
			this._edNbFractionsAgricole.Office2007ColorScheme = Office2007ColorScheme.Custom;
			this._edNbFractionsAgricole.Office2007CustomColor = Color.FromArgb( 213, 213, 213 );
			this._edNbFractionsAgricole.Size = new Size( 47, 22 );
			this._edNbFractionsAgricole.TabIndex = 1;
			this._edNbFractionsAgricole.VisualStyle = VisualStyle.Office2010;
			this._edNbFractionsAgricole.TextChanged += new EventHandler( this._edNbFractionsAgricole_TextChanged );
			// 
			// _pnAgricoleEcheance15
			// 
			this._pnAgricoleEcheance15.Controls.Add( this._checkFractionAgricoleEcheance15_8 );
			this._pnAgricoleEcheance15.Controls.Add( this._checkFractionAgricoleEcheance15_9 );
			this._pnAgricoleEcheance15.Controls.Add( this._lbFractionsAgricoleEcheance15 );
			this._pnAgricoleEcheance15.Controls.Add( this._checkFractionAgricoleEcheance15_1 );
			this._pnAgricoleEcheance15.Controls.Add( this._checkFractionAgricoleEcheance15_2 );
			this._pnAgricoleEcheance15.Controls.Add( this._checkFractionAgricoleEcheance15_7 );
			this._pnAgricoleEcheance15.Controls.Add( this._checkFractionAgricoleEcheance15_3 );
			this._pnAgricoleEcheance15.Controls.Add( this._checkFractionAgricoleEcheance15_4 );
			this._pnAgricoleEcheance15.Controls.Add( this._checkFractionAgricoleEcheance15_6 );
			this._pnAgricoleEcheance15.Controls.Add( this._checkFractionAgricoleEcheance15_5 );
			this._pnAgricoleEcheance15.Location = new Point( 2, 68 );
			this._pnAgricoleEcheance15.Name = "_pnAgricoleEcheance15";
			this._pnAgricoleEcheance15.Size = new Size( 528, 25 );
			this._pnAgricoleEcheance15.TabIndex = 3;
			// 
			// _checkFractionAgricoleEcheance15_8
			// 
			this._checkFractionAgricoleEcheance15_8.AutoSize = true;
			this._checkFractionAgricoleEcheance15_8.Font = new Font( "Tahoma", 9F );
			this._checkFractionAgricoleEcheance15_8.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionAgricoleEcheance15_8.Location = new Point( 458, 3 );
			this._checkFractionAgricoleEcheance15_8.Name = "_checkFractionAgricoleEcheance15_8";
			this._checkFractionAgricoleEcheance15_8.Size = new Size( 33, 18 );
			this._checkFractionAgricoleEcheance15_8.TabIndex = 28;
			this._checkFractionAgricoleEcheance15_8.Text = "8";
			this._checkFractionAgricoleEcheance15_8.UseVisualStyleBackColor = true;
			// 
			// _checkFractionAgricoleEcheance15_9
			// 
			this._checkFractionAgricoleEcheance15_9.AutoSize = true;
			this._checkFractionAgricoleEcheance15_9.Font = new Font( "Tahoma", 9F );
			this._checkFractionAgricoleEcheance15_9.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionAgricoleEcheance15_9.Location = new Point( 495, 3 );
			this._checkFractionAgricoleEcheance15_9.Name = "_checkFractionAgricoleEcheance15_9";
			this._checkFractionAgricoleEcheance15_9.Size = new Size( 33, 18 );
			this._checkFractionAgricoleEcheance15_9.TabIndex = 29;
			this._checkFractionAgricoleEcheance15_9.Text = "9";
			this._checkFractionAgricoleEcheance15_9.UseVisualStyleBackColor = true;
			// 
			// _lbFractionsAgricoleEcheance15
			// 
			this._lbFractionsAgricoleEcheance15.AutoEllipsis = true;
			this._lbFractionsAgricoleEcheance15.CustomStyle = PaieLabelNew.PaieStyle.None;
			this._lbFractionsAgricoleEcheance15.Font = new Font( "Tahoma", 9F );
			this._lbFractionsAgricoleEcheance15.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._lbFractionsAgricoleEcheance15.Location = new Point( 24, 3 );
			this._lbFractionsAgricoleEcheance15.Name = "_lbFractionsAgricoleEcheance15";
			this._lbFractionsAgricoleEcheance15.Size = new Size( 147, 14 );
			this._lbFractionsAgricoleEcheance15.TabIndex = 0;
			this._lbFractionsAgricoleEcheance15.Text = _labelFractionsEcheance15;
			this._lbFractionsAgricoleEcheance15.TextAlign = ContentAlignment.MiddleRight;
			// 
			// _checkFractionAgricoleEcheance15_1
			// 
			this._checkFractionAgricoleEcheance15_1.AutoSize = true;
			this._checkFractionAgricoleEcheance15_1.Font = new Font( "Tahoma", 9F );
			this._checkFractionAgricoleEcheance15_1.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionAgricoleEcheance15_1.Location = new Point( 185, 3 );
			this._checkFractionAgricoleEcheance15_1.Name = "_checkFractionAgricoleEcheance15_1";
			this._checkFractionAgricoleEcheance15_1.Size = new Size( 33, 18 );
			this._checkFractionAgricoleEcheance15_1.TabIndex = 21;
			this._checkFractionAgricoleEcheance15_1.Text = "1";
			this._checkFractionAgricoleEcheance15_1.UseVisualStyleBackColor = true;
			// 
			// _checkFractionAgricoleEcheance15_2
			// 
			this._checkFractionAgricoleEcheance15_2.AutoSize = true;
			this._checkFractionAgricoleEcheance15_2.Font = new Font( "Tahoma", 9F );
			this._checkFractionAgricoleEcheance15_2.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionAgricoleEcheance15_2.Location = new Point( 224, 3 );
			this._checkFractionAgricoleEcheance15_2.Name = "_checkFractionAgricoleEcheance15_2";
			this._checkFractionAgricoleEcheance15_2.Size = new Size( 33, 18 );
			this._checkFractionAgricoleEcheance15_2.TabIndex = 22;
			this._checkFractionAgricoleEcheance15_2.Text = "2";
			this._checkFractionAgricoleEcheance15_2.UseVisualStyleBackColor = true;
			// 
			// _checkFractionAgricoleEcheance15_7
			// 
			this._checkFractionAgricoleEcheance15_7.AutoSize = true;
			this._checkFractionAgricoleEcheance15_7.Font = new Font( "Tahoma", 9F );
			this._checkFractionAgricoleEcheance15_7.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionAgricoleEcheance15_7.Location = new Point( 419, 4 );
			this._checkFractionAgricoleEcheance15_7.Name = "_checkFractionAgricoleEcheance15_7";
			this._checkFractionAgricoleEcheance15_7.Size = new Size( 33, 18 );
			this._checkFractionAgricoleEcheance15_7.TabIndex = 27;
			this._checkFractionAgricoleEcheance15_7.Text = "7";
			this._checkFractionAgricoleEcheance15_7.UseVisualStyleBackColor = true;
			// 
			// _checkFractionAgricoleEcheance15_3
			// 
			this._checkFractionAgricoleEcheance15_3.AutoSize = true;
			this._checkFractionAgricoleEcheance15_3.Font = new Font( "Tahoma", 9F );
			this._checkFractionAgricoleEcheance15_3.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionAgricoleEcheance15_3.Location = new Point( 263, 3 );
			this._checkFractionAgricoleEcheance15_3.Name = "_checkFractionAgricoleEcheance15_3";
			this._checkFractionAgricoleEcheance15_3.Size = new Size( 33, 18 );
			this._checkFractionAgricoleEcheance15_3.TabIndex = 23;
			this._checkFractionAgricoleEcheance15_3.Text = "3";
			this._checkFractionAgricoleEcheance15_3.UseVisualStyleBackColor = true;
			// 
			// _checkFractionAgricoleEcheance15_4
			// 
			this._checkFractionAgricoleEcheance15_4.AutoSize = true;
			this._checkFractionAgricoleEcheance15_4.Font = new Font( "Tahoma", 9F );
			this._checkFractionAgricoleEcheance15_4.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionAgricoleEcheance15_4.Location = new Point( 302, 4 );
			this._checkFractionAgricoleEcheance15_4.Name = "_checkFractionAgricoleEcheance15_4";
			this._checkFractionAgricoleEcheance15_4.Size = new Size( 33, 18 );
			this._checkFractionAgricoleEcheance15_4.TabIndex = 24;
			this._checkFractionAgricoleEcheance15_4.Text = "4";
			this._checkFractionAgricoleEcheance15_4.UseVisualStyleBackColor = true;
			// 
			// _checkFractionAgricoleEcheance15_6
			// 
			this._checkFractionAgricoleEcheance15_6.AutoSize = true;
			this._checkFractionAgricoleEcheance15_6.Font = new Font( "Tahoma", 9F );
			this._checkFractionAgricoleEcheance15_6.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionAgricoleEcheance15_6.Location = new Point( 380, 4 );
			this._checkFractionAgricoleEcheance15_6.Name = "_checkFractionAgricoleEcheance15_6";
			this._checkFractionAgricoleEcheance15_6.Size = new Size( 33, 18 );
			this._checkFractionAgricoleEcheance15_6.TabIndex = 26;
			this._checkFractionAgricoleEcheance15_6.Text = "6";
			this._checkFractionAgricoleEcheance15_6.UseVisualStyleBackColor = true;
			// 
			// _checkFractionAgricoleEcheance15_5
			// 
			this._checkFractionAgricoleEcheance15_5.AutoSize = true;
			this._checkFractionAgricoleEcheance15_5.Font = new Font( "Tahoma", 9F );
			this._checkFractionAgricoleEcheance15_5.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._checkFractionAgricoleEcheance15_5.Location = new Point( 341, 4 );
			this._checkFractionAgricoleEcheance15_5.Name = "_checkFractionAgricoleEcheance15_5";
			this._checkFractionAgricoleEcheance15_5.Size = new Size( 33, 18 );
			this._checkFractionAgricoleEcheance15_5.TabIndex = 25;
			this._checkFractionAgricoleEcheance15_5.Text = "5";
			this._checkFractionAgricoleEcheance15_5.UseVisualStyleBackColor = true;
			// 
			// _lbNbFfractionsAgricole
			// 
			this._lbNbFfractionsAgricole.AutoEllipsis = true;
			this._lbNbFfractionsAgricole.AutoSize = true;
			this._lbNbFfractionsAgricole.CustomStyle = PaieLabelNew.PaieStyle.None;
			this._lbNbFfractionsAgricole.Font = new Font( "Tahoma", 9F );
			this._lbNbFfractionsAgricole.ForeColor = Color.FromArgb( 77, 77, 77 );
			this._lbNbFfractionsAgricole.Location = new Point( 55, 17 );
			this._lbNbFfractionsAgricole.Name = "_lbNbFfractionsAgricole";
			this._lbNbFfractionsAgricole.Size = new Size( 118, 14 );
			this._lbNbFfractionsAgricole.TabIndex = 0;
			this._lbNbFfractionsAgricole.Text = "Nombre de fractions";
			// 
			// paieLabelNew2
			// 
			this.paieLabelNew2.AutoEllipsis = true;
			this.paieLabelNew2.AutoSize = true;
			this.paieLabelNew2.CustomStyle = PaieLabelNew.PaieStyle.None;
			this.paieLabelNew2.Font = new Font( "Tahoma", 9F );
			this.paieLabelNew2.ForeColor = Color.FromArgb( 77, 77, 77 );
			this.paieLabelNew2.Location = new Point( 24, 120 );
			this.paieLabelNew2.Name = "paieLabelNew2";
			this.paieLabelNew2.Size = new Size( 140, 14 );
			this.paieLabelNew2.TabIndex = 0;
			this.paieLabelNew2.Text = _labelFractionsEcheance5;
			// 
			// DSNParametrageEtablissementFractions
			// 
			this.AutoScaleDimensions = new SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size( 555, 492 );
			this.Name = "DSNParametrageEtablissementFractions";
			this.Text = _labelFractions;
			this.PnFicheContainer.ResumeLayout( false );
			( (ISupportInitialize)( this.BindingSource ) ).EndInit();
			this.PnContenu.ResumeLayout( false );
			this.PnActions.ResumeLayout( false );
			this._pnEtablissement.ResumeLayout( false );
			this._pnEtablissement.PerformLayout();
			this._pnRegimeGeneral.PnContenu.ResumeLayout( false );
			this._pnRegimeGeneral.PnContenu.PerformLayout();
			this._pnRegimeGeneral.ResumeLayout( false );
			this._pnGeneralEcheance5.ResumeLayout( false );
			this._pnGeneralEcheance5.PerformLayout();
			this._pnGeneralEcheance15.ResumeLayout( false );
			this._pnGeneralEcheance15.PerformLayout();
			this._pnRegimeAgricole.PnContenu.ResumeLayout( false );
			this._pnRegimeAgricole.PnContenu.PerformLayout();
			this._pnRegimeAgricole.ResumeLayout( false );
			this._pnAgricoleEcheance5.ResumeLayout( false );
			this._pnAgricoleEcheance5.PerformLayout();
			this._pnAgricoleEcheance15.ResumeLayout( false );
			this._pnAgricoleEcheance15.PerformLayout();
			this.ResumeLayout( false );
		}

		#endregion Code généré par le Concepteur Windows Form
	}
}
