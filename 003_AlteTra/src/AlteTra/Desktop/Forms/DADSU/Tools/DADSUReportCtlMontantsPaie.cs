/*
 * A dialog that collects the settings for a payroll amounts check report: a range of employees or
 * of establishments, three report options, and a grid of DADSU items to print, capped at ten. The
 * constructor fills the two pairs of range combos from the current payroll manager and loads the
 * technical specification when no DADSU pay manager is given. It then binds the grid through
 * DADSUPaieHelper and writes the selection summary. The change handlers keep the employee and
 * establishment filters mutually exclusive, and OK plus FormClosing keep the dialog open while
 * nothing is selected. Callers read the public properties and GetRubriquesAvecCalculDadsuSelection
 * after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using Jx = Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Desktop.Forms.Commun.Tools;
using static AlteTra.Model.DeclarationDADSU.DADSUListeHelper;
using AlteTra.Model;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DADSU.Tools
{
	/// <summary>
	/// Demande le détails nécessaires au paramétrage de l'édition "Contrôle des montants (Paie)".
	/// </summary>
	internal class DADSUReportCtlMontantsPaie : EditionDADSUSelection
	{
		/// <summary>
		/// May be null. In that case _dadsuCahierTechnique is loaded instead, and both are handed
		/// to DADSUPaieHelper when the grid is built.
		/// </summary>
		AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSUPaieManager _dadsuPaieManager;
		/// <summary>
		/// Built only when the constructor receives no DADSUPaieManager; otherwise it stays null.
		/// </summary>
		DADSUCahierTechnique _dadsuCahierTechnique;

		#region Constantes

		/// <summary>
		/// Nombre de PA maxi à sélectionner.
		/// </summary>
		private const int _nbColonnePAMax = 10;
		#endregion

		#region Constructeur
        private DADSUReportCtlMontantsPaie(): this(null, null, null)
		{
		}

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="owner">Le PaieForm parent.</param>
		/// <param name="dadsuPaieManager">Décomposition des éléments obligatoire de la décla par rapport aux calculs PAIE.</param>
		/// <param name="vueN4DS">Vue de la déclaration dont le cahier technique est chargé en l'absence de dadsuPaieManager.</param>
		public DADSUReportCtlMontantsPaie(PaieForm owner, DADSUPaieManager dadsuPaieManager, VueN4DS vueN4DS) :
		    base(owner, EditionDADSUHelper.TypeExport.Tout)
		{
			// Must come first, because every control field used below is created inside
			// InitializeComponent.
			InitializeComponent();

            // Stored before _initialiseGrille runs, because the grid's data source is computed
            // from this field.
            _dadsuPaieManager = dadsuPaieManager;
			this.Height = CstDesign.InnerFormHeight;

			// Setting these raises the checkbox handlers, which enable both panels and clear the
			// opposite combos; the combos are still empty at this point.
			_cbSalaries.Checked = true;
			_cbEtablissements.Checked = true;

			//ToutSalaries
			_initCBListeSalaries(_cbSalariesDe);
			// Both bounds of the range share the same full employee list, so any code can be
			// chosen as start or end.
			_initCBListeSalaries(_cbSalariesA);

			//ToutEtablissements
			_initCBListeEtablissements(_cbEtablissementsDe);
			// Same pattern for establishments, keyed on NIC instead of employee code.
			_initCBListeEtablissements(_cbEtablissementsA);

            // The specification is built from the declaration's version and message, both
            // converted by DADSUPaieManager helpers. This must happen before _initialiseGrille,
            // which passes it on.
            if (dadsuPaieManager == null)// si pas de dadsuPaieManager alors le cahier technique correspondant à la vueN4DS est chargé
            {
                // The version conversion runs before the XML read, because the constructor needs
                // it.
                _dadsuCahierTechnique = new DADSUCahierTechnique(DADSUPaieManager.VersionDADSUToVersionDADSU_Cahier(vueN4DS.Version));
                _dadsuCahierTechnique.LectureXMLs(null, DADSUPaieManager.MessageDADSUToMessageDADSU_Cahier(vueN4DS.Message));
            }

			//AvecDetailBulletins
			_cbDetailBulletins.Checked = true;
            //ListeRubriquesAvecCalculDADSU
            _initialiseGrille(typeof(CalculDADSUBindingObject));

            // Fills the read-only memo from the freshly loaded rows, using the same call as
            // _gridList_RowCheckStateChanged so both stay consistent.
            DADSUReportSynthese.UpdateListRubriquesSelectionnees(_tbListeRubriquesSelectionnees, _gridList.GetRows(), _nbColonnePAMax, true, true);
            // Replaces the designer placeholder text with the real limit, e.g. "Sélectionnez les
            // montants (10 valeurs max).".
            _lb10SelectionMaxi.Text = string.Format("Sélectionnez les montants ({0} valeurs max).", _nbColonnePAMax);
		}

		/// <summary>
		/// Initialise un combobox contenant la liste des salariés avec les fonctionnalités de recherche multi-champs.
		/// </summary>
		/// <param name="cb">Le combobox.</param>
		private void _initCBListeSalaries(PaieCBListe cb)
		{
			// Source de données (champs qui seront présentés à l'utilisateur)
			cb.DataSource = CurrentPaieMainManager.SalariesManager.GetAllSalaries();
			// Value then returns the employee code, which CodeSalarieDebut and CodeSalarieFin cast
			// to string.
			cb.ValueMember = "Code";

			// Un peu de paramétrage
			cb.DropDownList.Columns.Add("Code");
			cb.DropDownList.Columns["Code"].Width = 50;
			cb.DropDownList.Columns.Add("Nom");
			cb.DropDownList.Columns["Nom"].Width = 200;
			cb.DropDownList.Columns.Add("Prenom");
			cb.DropDownList.Columns["Prenom"].Caption = "Prénom";
			cb.DropDownList.Columns["Prenom"].Width = 200;
		}

		/// <summary>
		/// Initialise un combobox contenant la liste des établissements avec les fonctionnalités de recherche multi-champs.
		/// </summary>
		/// <param name="cb">Le combobox.</param>
		private void _initCBListeEtablissements(PaieCBListe cb)
		{
			// Source de données (champs qui seront présentés à l'utilisateur)
			cb.DataSource = CurrentPaieMainManager.DossierManager.GetAllEtablissements();
			// Value then returns the NIC, which the NICEtablissement properties read.
			cb.ValueMember = "NIC";

			// Un peu de paramétrage
			cb.DropDownList.Columns.Add("NIC");
			cb.DropDownList.Columns["NIC"].Width = 50;
			cb.DropDownList.Columns.Add("RaisonSociale");
			cb.DropDownList.Columns["RaisonSociale"].Caption = "Raison sociale";
			cb.DropDownList.Columns["RaisonSociale"].Width = 300;
		}

		/// <summary>
		/// Active le choix des salariés et vide le choix des établissements lorsque les salariés sont cochés.
		/// </summary>
		/// <param name="sender">Qui appelle.</param>
		/// <param name="e">Arguments.</param>
		private void _cbSalaries_CheckedChanged(object sender, EventArgs e)
		{
			// Unchecking only disables the panel; the entered range is kept, but it is ignored
			// while the box is clear.
			_panelChoiceSalaries.Enabled = _cbSalaries.Checked;
			if (_cbSalaries.Checked)
			{
				_cbEtablissementsDe.Text = "";
				_cbEtablissementsA.Text = "";
			}
		}

		/// <summary>
		/// Active le choix des établissements et vide le choix des salariés lorsque les établissements sont cochés.
		/// </summary>
		/// <param name="sender">Qui appelle.</param>
		/// <param name="e">Arguments.</param>
		private void _cbEtablissements_CheckedChanged(object sender, EventArgs e)
		{
			_panelEtablissements.Enabled = _cbEtablissements.Checked;
			if (_cbEtablissements.Checked)
			{
				_cbSalariesDe.Text = "";
				_cbSalariesA.Text = "";
			}
		}

		/// <summary>
		/// Coche les établissements si aucun salarié de début n'est renseigné.
		/// </summary>
		/// <param name="sender">Qui appelle.</param>
		/// <param name="e">Arguments.</param>
		private void _cbSalariesDe_ValueChanged(object sender, EventArgs e)
		{
			// Choosing a start employee unchecks establishments and disables their panel. Emptying
			// it checks establishments again, and through _cbEtablissements_CheckedChanged that
			// also clears both employee combos.
			_cbEtablissements.Checked = string.IsNullOrEmpty(_cbSalariesDe.Text);
		}

		/// <summary>
		/// Coche les établissements si aucun salarié de fin n'est renseigné.
		/// </summary>
		/// <param name="sender">Qui appelle.</param>
		/// <param name="e">Arguments.</param>
		private void _cbSalariesA_ValueChanged(object sender, EventArgs e)
		{
			// Only the combo that fired is tested. With a start employee filled and the end
			// emptied, establishments still get checked and both employee texts are cleared.
			_cbEtablissements.Checked = string.IsNullOrEmpty(_cbSalariesA.Text);
		}

		/// <summary>
		/// Coche les salariés si aucun établissement de début n'est renseigné.
		/// </summary>
		/// <param name="sender">Qui appelle.</param>
		/// <param name="e">Arguments.</param>
		private void _cbEtablissementsDe_ValueChanged(object sender, EventArgs e)
		{
			// Mirror of the employee rule: a start NIC turns the employee filter off.
			_cbSalaries.Checked = string.IsNullOrEmpty(_cbEtablissementsDe.Text);
		}

		/// <summary>
		/// Coche les salariés si aucun établissement de fin n'est renseigné.
		/// </summary>
		/// <param name="sender">Qui appelle.</param>
		/// <param name="e">Arguments.</param>
		private void _cbEtablissementsA_ValueChanged(object sender, EventArgs e)
		{
			_cbSalaries.Checked = string.IsNullOrEmpty(_cbEtablissementsA.Text);
		}
		#endregion

		#region Fonction privées
        /// <summary>
        /// Retourne la liste de toutes les cases de la DADSU (DADSUPaieManager)
        /// </summary>
        /// <returns></returns>
        public List<SxxBase> _getAllRubriquesAvecCalculDadsu()
        {
            // Only one of _dadsuPaieManager and _dadsuCahierTechnique is normally set; the helper
            // receives both plus a null last argument.
            return DADSUPaieHelper.GetListeRubriquesAvecCalculDadsu(CurrentPaieMainManager, _dadsuPaieManager, _dadsuCahierTechnique, null);
        }

		/// <summary>
		/// Initialise le contenu de grille.
		/// </summary>
		/// <param name="typeDonnees">Le type de données à afficher.</param>
		private void _initialiseGrille(Type typeDonnees)
		{
			// Load rebuilds the rows from the bound list, and must run before any GetRows or
			// checked-row query.
			_gridList.DataSource = _getAllRubriquesAvecCalculDadsu();
			_gridList.Load();
		}
		#endregion

		#region Propriétés
		/// <summary>
		/// Est ce que l'on veut les salariés.
		/// </summary>
		public bool Salaries
		{
			get
			{
				return _cbSalaries.Checked;
			}
		}

		/// <summary>
		/// Est ce que l'on veut les établissements.
		/// </summary>
		public bool Etablissements
		{
			get
			{
				return _cbEtablissements.Checked;
			}
		}

		/// <summary>
		/// Retourne le code du salarié de début.
		/// </summary>
		public string CodeSalarieDebut
		{
			get
			{
				// Returns null when no employee is selected, since casting a null Value to string
				// succeeds.
				return (string)_cbSalariesDe.Value;
			}
		}

		/// <summary>
		/// Retourne le code du salarié de fin.
		/// </summary>
		public string CodeSalarieFin
		{
			get
			{
				return (string)_cbSalariesA.Value;
			}
		}
		/// <summary>
		/// Retourne le NIC de l'établissemnt de début.
		/// </summary>
		public string NICEtablissementDebut
		{
			get
			{
				// Same behaviour with NIC codes: null when the combo is empty.
				return (string)_cbEtablissementsDe.Value;
			}
		}

		/// <summary>
		/// Retourne le NIC de l'établissemnt de fin.
		/// </summary>
		public string NICEtablissementFin
		{
			get
			{
				return (string)_cbEtablissementsA.Value;
			}
		}

		/// <summary>
		/// Doit-on avoir le détail des bulletins.
		/// </summary>
		public bool DetailBulletins
		{
			get
			{
				return _cbDetailBulletins.Checked;
			}
		}

		/// <summary>
		/// Synthèse des rubriques.
		/// </summary>
		public bool SyntheseRubriques
		{
			get
			{
				return _cbSyntheseRubriques.Checked;
			}
		}

		/// <summary>
		/// Inclure les montants à 0 dans le rapport ?
		/// </summary>
		public bool InclureMontantsAZero
		{
			get
			{
                return _cbInclureRubriqueAZero.Checked;
            }
		}

		/// <summary>
		/// Partie déclaration
		/// </summary>
		/// <returns></returns>
        public List<SxxBase> GetRubriquesAvecCalculDadsuSelection()
		{
            List<SxxBase> cds = new List<SxxBase> { };

			// Counts visited checked rows, including rows whose DataRow is not an SxxBase, which
			// still use up a slot.
			int FoundIndex = 0;

			foreach (Jx.GridEXRow row in _gridList.GetLignesCheckeesUniquement())
			{
                // The post-increment compares before adding. Rows seen at counts 0 to 9 pass, and
                // the one seen at 10 stops the loop, so 12 checked rows yield the first 10 in grid
                // order.
                if ( FoundIndex++ >= _nbColonnePAMax)
					break;

                SxxBase cd = (row.DataRow as SxxBase);

                if (cd != null)
                    cds.Add(cd);
			}

            return cds;
        }

		/// <summary>
		/// Lors du double-clic on ouvre le panel de saisi de l'élément en cours
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _gridList_DoubleClick(object sender, EventArgs e)
		{
			_openSelectedItem();
		}

		/// <summary>
		/// Ouvre l'élément sélectionné dans la grille.
		/// </summary>
		private void _openSelectedItem()
		{
			// A double-click outside any row leaves CurrentRow null, and nothing opens.
			if (_gridList.CurrentRow == null)
				return;

			ICalculDADSU item = _gridList.CurrentRow.DataRow as ICalculDADSU;
			if (item == null)
				return;

			// The settings dialog is keyed by the item's Code and disposed as soon as ShowDialog
			// returns.
			using (ParametrageCalculDonnee paramCalcDonnees = new ParametrageCalculDonnee(this, typeof(CalculDADSUBindingObject), item.Code))
			{
				paramCalcDonnees.ShowDialog();
			}
		}
		#endregion

		#region Méthodes génériques

		/// <summary>
		/// Méthode appelée lors de la validation des informations.
		/// </summary>
		/// <param name="sender">Qui appelle.</param>
		/// <param name="e">Arguements reçus.</param>
		private void _btOK_Click(object sender, EventArgs e)
		{
			// Rejects the click when no grid row is checked or when both scope boxes are clear,
			// leaving the dialog open.
			if (_gridList.GetCheckedRows().Length == 0 || (_cbSalaries.Checked == false && _cbEtablissements.Checked == false))
			{
				MessageBox.Show("Veuillez sélectionner les données à imprimer.");
				return;
			}
			else if (_gridList.GetCheckedRows().Length > _nbColonnePAMax)
			{
				// Only a warning: the dialog still closes, and
				// GetRubriquesAvecCalculDadsuSelection truncates to the same limit.
				MessageBox.Show(string.Format("Seules les {0} premières rubriques sélectionnées seront prises en compte dans l'édition.", _nbColonnePAMax), "Rubriques sélectionnées...");
			}

			// Close raises FormClosing, which repeats the emptiness test.
			this.Close();
		}

		/// <summary>
		/// Repeats the OK-button check at closing time and cancels only when DialogResult is OK, so
		/// any other result closes even with an empty selection.
		/// </summary>
		private void DADSUReportCtlMontantsPaieFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// test que rien n'a éré coché dans la grille et dans le choix des études une fois l'opération terminée
			if (_gridList.GetCheckedRows().Length == 0 || (_cbSalaries.Checked == false && _cbEtablissements.Checked == false))
			{
				// si c'est encore le cas et que l'utilisateur click OK :
				if (DialogResult == DialogResult.OK)
				{
					// alerte et revient à la saisie du rapport au lieu de sortir du mode.
					// l'utilisateur retrouve donc l'écran de choix avec toutes les valeurs qu'il a déjà saisi en plus
					e.Cancel = true;
				}
			}
		}

		// Mise à jour du contenu de _tbListeRubriquesSelectionnees
		private void _gridList_RowCheckStateChanged(object sender, Jx.RowCheckStateChangeEventArgs e)
		{
			// Other change types leave the memo unchanged; single toggles and check-all both
			// refresh it against the same ten-item limit.
			if (e.ChangeType == Jx.CheckStateChangeType.CheckStateChanged || e.ChangeType == Jx.CheckStateChangeType.CheckSetAll)
				DADSUReportSynthese.UpdateListRubriquesSelectionnees(_tbListeRubriquesSelectionnees, _gridList.GetRows(), _nbColonnePAMax, true, true);
		}
		#endregion

		#region Code généré par le Concepteur Windows Form

		private System.ComponentModel.IContainer components;
		private PaieCollapsiblePanel _pnChoix;
		private PaieCheckBox _cbSyntheseRubriques;
		private PaieCheckBox _cbDetailBulletins;
		private PaieCheckBox _cbEtablissements;
		private PaieCheckBox _cbSalaries;
		private PaiePanel _panelEtablissements;
		private PaieLabelNew _lbEtablissementsA;
		private PaieCBListe _cbEtablissementsDe;
		private PaieLabelNew _lbEtablissementsDe;
		private PaieCBListe _cbEtablissementsA;
		private PaiePanel _panelChoiceSalaries;
		private PaieLabelNew _lbSalariesDe;
		private PaieLabelNew _lbSalariesA;
		private PaieCBListe _cbSalariesDe;
		private PaieCBListe _cbSalariesA;
		private PaieCheckBox _cbInclureRubriqueAZero;
		private PaieCollapsiblePanel _collapsiblePanelCode;
		private PaiePanelNew _pnGridList;
		private PaieGrille _gridList;
		private PaieLabelNew _lb10SelectionMaxi;
		private PaiePanelNew _pnMemoRubriques;
		private PaieTextBox _tbListeRubriquesSelectionnees;

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées.</param>
		protected override void Dispose(bool disposing)
		{
			// components holds designer-created non-control resources and is null when none were
			// registered.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. It also wires the handlers above; note that _cbEtablissements listens
		/// to CheckStateChanged while _cbSalaries listens to CheckedChanged.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Jx.GridEXLayout _cbEtablissementsDe_DesignTimeLayout = new Jx.GridEXLayout();
			Jx.GridEXLayout _cbEtablissementsA_DesignTimeLayout = new Jx.GridEXLayout();
			Jx.GridEXLayout _cbSalariesDe_DesignTimeLayout = new Jx.GridEXLayout();
			Jx.GridEXLayout _cbSalariesA_DesignTimeLayout = new Jx.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DADSUReportCtlMontantsPaie));
			Jx.GridEXLayout _gridList_DesignTimeLayout = new Jx.GridEXLayout();
			this._pnChoix = new PaieCollapsiblePanel();
			this._cbSyntheseRubriques = new PaieCheckBox();
			this._cbDetailBulletins = new PaieCheckBox();
			this._cbEtablissements = new PaieCheckBox();
			this._cbSalaries = new PaieCheckBox();
			this._panelEtablissements = new PaiePanel();
			this._lbEtablissementsA = new PaieLabelNew();
			this._cbEtablissementsDe = new PaieCBListe();
			this._lbEtablissementsDe = new PaieLabelNew();
			this._cbEtablissementsA = new PaieCBListe();
			this._panelChoiceSalaries = new PaiePanel();
			this._lbSalariesDe = new PaieLabelNew();
			this._lbSalariesA = new PaieLabelNew();
			this._cbSalariesDe = new PaieCBListe();
			this._cbSalariesA = new PaieCBListe();
			this._cbInclureRubriqueAZero = new PaieCheckBox();
			this._collapsiblePanelCode = new PaieCollapsiblePanel();
			this._pnGridList = new PaiePanelNew();
			this._gridList = new PaieGrille();
			this._lb10SelectionMaxi = new PaieLabelNew();
			this._pnMemoRubriques = new PaiePanelNew();
			this._tbListeRubriquesSelectionnees = new PaieTextBox();
			this.PnChoixContainer.SuspendLayout();
			this.PnFicheContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			this.PnContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			this._pnChoix.PnContenu.SuspendLayout();
			this._pnChoix.SuspendLayout();
			this._panelEtablissements.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsDe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsA)).BeginInit();
			this._panelChoiceSalaries.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).BeginInit();
			this._collapsiblePanelCode.PnContenu.SuspendLayout();
			this._collapsiblePanelCode.SuspendLayout();
			this._pnGridList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._gridList)).BeginInit();
			this._pnMemoRubriques.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnChoixContainer
			// 
			this.PnChoixContainer.Controls.Add(this._collapsiblePanelCode);
			this.PnChoixContainer.Controls.Add(this._pnChoix);
			this.PnChoixContainer.Size = new System.Drawing.Size(561, 349);
			// 
			// PnFicheContainer
			// 
			this.PnFicheContainer.Size = new System.Drawing.Size(564, 470);
			// 
			// BtOK
			// 
			this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
			this.BtOK.Click += new System.EventHandler(this._btOK_Click);
			// 
			// PnContenu
			// 
			this.PnContenu.Size = new System.Drawing.Size(584, 470);
			// 
			// PnActions
			// 
			this.PnActions.Location = new System.Drawing.Point(0, 470);
			this.PnActions.Size = new System.Drawing.Size(584, 50);
			// 
			// _pnChoix
			// 
			this._pnChoix.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnChoix.Location = new System.Drawing.Point(0, 0);
			this._pnChoix.Name = "_pnChoix";
			// 
			// _pnChoix.PnContenu
			// 
			this._pnChoix.PnContenu.Controls.Add(this._cbSyntheseRubriques);
			this._pnChoix.PnContenu.Controls.Add(this._cbDetailBulletins);
			this._pnChoix.PnContenu.Controls.Add(this._cbEtablissements);
			this._pnChoix.PnContenu.Controls.Add(this._cbSalaries);
			this._pnChoix.PnContenu.Controls.Add(this._panelEtablissements);
			this._pnChoix.PnContenu.Controls.Add(this._panelChoiceSalaries);
			this._pnChoix.PnContenu.Controls.Add(this._cbInclureRubriqueAZero);
			this._pnChoix.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnChoix.PnContenu.Location = new System.Drawing.Point(0, 30);
			this._pnChoix.PnContenu.Name = "Contenu";
			this._pnChoix.PnContenu.Size = new System.Drawing.Size(561, 125);
			this._pnChoix.Size = new System.Drawing.Size(561, 155);
			this._pnChoix.TabIndex = 1;
			this._pnChoix.Titre = "Filtre ";
			// 
			// _cbSyntheseRubriques
			// 
			this._cbSyntheseRubriques.AutoSize = true;
			this._cbSyntheseRubriques.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbSyntheseRubriques.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbSyntheseRubriques.Location = new System.Drawing.Point(184, 104);
			this._cbSyntheseRubriques.Name = "_cbSyntheseRubriques";
			this._cbSyntheseRubriques.Size = new System.Drawing.Size(154, 18);
			this._cbSyntheseRubriques.TabIndex = 6;
			this._cbSyntheseRubriques.Text = "Synthèse des rubriques";
			this._cbSyntheseRubriques.UseVisualStyleBackColor = true;
			// 
			// _cbDetailBulletins
			// 
			this._cbDetailBulletins.AutoSize = true;
			this._cbDetailBulletins.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbDetailBulletins.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbDetailBulletins.Location = new System.Drawing.Point(184, 64);
			this._cbDetailBulletins.Name = "_cbDetailBulletins";
			this._cbDetailBulletins.Size = new System.Drawing.Size(157, 18);
			this._cbDetailBulletins.TabIndex = 4;
			this._cbDetailBulletins.Text = "Avec détail des bulletins";
			this._cbDetailBulletins.UseVisualStyleBackColor = true;
			// 
			// _cbEtablissements
			// 
			this._cbEtablissements.AutoSize = true;
			this._cbEtablissements.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbEtablissements.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbEtablissements.Location = new System.Drawing.Point(30, 40);
			this._cbEtablissements.Name = "_cbEtablissements";
			this._cbEtablissements.Size = new System.Drawing.Size(139, 18);
			this._cbEtablissements.TabIndex = 2;
			this._cbEtablissements.Text = "Etablissements - S80";
			this._cbEtablissements.UseVisualStyleBackColor = true;
			this._cbEtablissements.CheckStateChanged += new System.EventHandler(this._cbEtablissements_CheckedChanged);
			// 
			// _cbSalaries
			// 
			this._cbSalaries.AutoSize = true;
			this._cbSalaries.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbSalaries.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbSalaries.Location = new System.Drawing.Point(30, 9);
			this._cbSalaries.Name = "_cbSalaries";
			this._cbSalaries.Size = new System.Drawing.Size(98, 18);
			this._cbSalaries.TabIndex = 0;
			this._cbSalaries.Text = "Salariés - S30";
			this._cbSalaries.UseVisualStyleBackColor = true;
			this._cbSalaries.CheckedChanged += new System.EventHandler(this._cbSalaries_CheckedChanged);
			// 
			// _panelEtablissements
			// 
			this._panelEtablissements.BackColor = System.Drawing.Color.Transparent;
			this._panelEtablissements.BorderColor = System.Drawing.Color.Transparent;
			this._panelEtablissements.Controls.Add(this._lbEtablissementsA);
			this._panelEtablissements.Controls.Add(this._cbEtablissementsDe);
			this._panelEtablissements.Controls.Add(this._lbEtablissementsDe);
			this._panelEtablissements.Controls.Add(this._cbEtablissementsA);
			this._panelEtablissements.Edge = 0;
			this._panelEtablissements.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this._panelEtablissements.Image = null;
			this._panelEtablissements.Location = new System.Drawing.Point(175, 34);
			this._panelEtablissements.Name = "_panelEtablissements";
			this._panelEtablissements.PanelAOuvrirFermer = null;
			this._panelEtablissements.Selected = false;
			this._panelEtablissements.Size = new System.Drawing.Size(245, 26);
			this._panelEtablissements.TabIndex = 3;
			this._panelEtablissements.Titre = null;
			// 
			// _lbEtablissementsA
			// 
			this._lbEtablissementsA.AutoEllipsis = true;
			this._lbEtablissementsA.AutoSize = true;
			this._lbEtablissementsA.CustomStyle = PaieLabelNew.PaieStyle.None;
			this._lbEtablissementsA.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbEtablissementsA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbEtablissementsA.Location = new System.Drawing.Point(123, 7);
			this._lbEtablissementsA.Name = "_lbEtablissementsA";
			this._lbEtablissementsA.Size = new System.Drawing.Size(13, 14);
			this._lbEtablissementsA.TabIndex = 2;
			this._lbEtablissementsA.Text = "à";
			// 
			// _cbEtablissementsDe
			// 
			this._cbEtablissementsDe.CustomStyle = PaieCBListe.PaieStyle.None;
			this._cbEtablissementsDe.DataSourceExterne = null;
			_cbEtablissementsDe_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsDe_DesignTimeLayout.LayoutString");
			this._cbEtablissementsDe.DesignTimeLayout = _cbEtablissementsDe_DesignTimeLayout;
			this._cbEtablissementsDe.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbEtablissementsDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbEtablissementsDe.Location = new System.Drawing.Point(33, 2);
			this._cbEtablissementsDe.Name = "_cbEtablissementsDe";
			this._cbEtablissementsDe.SelectedIndex = -1;
			this._cbEtablissementsDe.SelectedItem = null;
			this._cbEtablissementsDe.Size = new System.Drawing.Size(84, 22);
			this._cbEtablissementsDe.TabIndex = 1;
			this._cbEtablissementsDe.VisualStyle = Jx.VisualStyle.Office2010;
			this._cbEtablissementsDe.ValueChanged += new System.EventHandler(this._cbEtablissementsDe_ValueChanged);
			// 
			// _lbEtablissementsDe
			// 
			this._lbEtablissementsDe.AutoEllipsis = true;
			this._lbEtablissementsDe.AutoSize = true;
			this._lbEtablissementsDe.CustomStyle = PaieLabelNew.PaieStyle.None;
			this._lbEtablissementsDe.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbEtablissementsDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbEtablissementsDe.Location = new System.Drawing.Point(6, 7);
			this._lbEtablissementsDe.Name = "_lbEtablissementsDe";
			this._lbEtablissementsDe.Size = new System.Drawing.Size(21, 14);
			this._lbEtablissementsDe.TabIndex = 0;
			this._lbEtablissementsDe.Text = "de";
			// 
			// _cbEtablissementsA
			// 
			this._cbEtablissementsA.CustomStyle = PaieCBListe.PaieStyle.None;
			this._cbEtablissementsA.DataSourceExterne = null;
			_cbEtablissementsA_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsA_DesignTimeLayout.LayoutString");
			this._cbEtablissementsA.DesignTimeLayout = _cbEtablissementsA_DesignTimeLayout;
			this._cbEtablissementsA.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbEtablissementsA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbEtablissementsA.Location = new System.Drawing.Point(142, 2);
			this._cbEtablissementsA.Name = "_cbEtablissementsA";
			this._cbEtablissementsA.SelectedIndex = -1;
			this._cbEtablissementsA.SelectedItem = null;
			this._cbEtablissementsA.Size = new System.Drawing.Size(84, 22);
			this._cbEtablissementsA.TabIndex = 3;
			this._cbEtablissementsA.VisualStyle = Jx.VisualStyle.Office2010;
			this._cbEtablissementsA.ValueChanged += new System.EventHandler(this._cbEtablissementsA_ValueChanged);
			// 
			// _panelChoiceSalaries
			// 
			this._panelChoiceSalaries.BackColor = System.Drawing.Color.Transparent;
			this._panelChoiceSalaries.BorderColor = System.Drawing.Color.Transparent;
			this._panelChoiceSalaries.Controls.Add(this._lbSalariesDe);
			this._panelChoiceSalaries.Controls.Add(this._lbSalariesA);
			this._panelChoiceSalaries.Controls.Add(this._cbSalariesDe);
			this._panelChoiceSalaries.Controls.Add(this._cbSalariesA);
			this._panelChoiceSalaries.Edge = 0;
			this._panelChoiceSalaries.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this._panelChoiceSalaries.Image = null;
			this._panelChoiceSalaries.Location = new System.Drawing.Point(175, 4);
			this._panelChoiceSalaries.Name = "_panelChoiceSalaries";
			this._panelChoiceSalaries.PanelAOuvrirFermer = null;
			this._panelChoiceSalaries.Selected = false;
			this._panelChoiceSalaries.Size = new System.Drawing.Size(245, 28);
			this._panelChoiceSalaries.TabIndex = 1;
			this._panelChoiceSalaries.Titre = null;
			// 
			// _lbSalariesDe
			// 
			this._lbSalariesDe.AutoEllipsis = true;
			this._lbSalariesDe.AutoSize = true;
			this._lbSalariesDe.CustomStyle = PaieLabelNew.PaieStyle.None;
			this._lbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbSalariesDe.Location = new System.Drawing.Point(5, 8);
			this._lbSalariesDe.Name = "_lbSalariesDe";
			this._lbSalariesDe.Size = new System.Drawing.Size(21, 14);
			this._lbSalariesDe.TabIndex = 0;
			this._lbSalariesDe.Text = "de";
			// 
			// _lbSalariesA
			// 
			this._lbSalariesA.AutoEllipsis = true;
			this._lbSalariesA.AutoSize = true;
			this._lbSalariesA.CustomStyle = PaieLabelNew.PaieStyle.None;
			this._lbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbSalariesA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbSalariesA.Location = new System.Drawing.Point(122, 8);
			this._lbSalariesA.Name = "_lbSalariesA";
			this._lbSalariesA.Size = new System.Drawing.Size(13, 14);
			this._lbSalariesA.TabIndex = 2;
			this._lbSalariesA.Text = "à";
			// 
			// _cbSalariesDe
			// 
			this._cbSalariesDe.CustomStyle = PaieCBListe.PaieStyle.None;
			this._cbSalariesDe.DataSourceExterne = null;
			_cbSalariesDe_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesDe_DesignTimeLayout.LayoutString");
			this._cbSalariesDe.DesignTimeLayout = _cbSalariesDe_DesignTimeLayout;
			this._cbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbSalariesDe.Location = new System.Drawing.Point(32, 3);
			this._cbSalariesDe.Name = "_cbSalariesDe";
			this._cbSalariesDe.SelectedIndex = -1;
			this._cbSalariesDe.SelectedItem = null;
			this._cbSalariesDe.Size = new System.Drawing.Size(84, 22);
			this._cbSalariesDe.TabIndex = 1;
			this._cbSalariesDe.VisualStyle = Jx.VisualStyle.Office2010;
			this._cbSalariesDe.ValueChanged += new System.EventHandler(this._cbSalariesDe_ValueChanged);
			// 
			// _cbSalariesA
			// 
			this._cbSalariesA.CustomStyle = PaieCBListe.PaieStyle.None;
			this._cbSalariesA.DataSourceExterne = null;
			_cbSalariesA_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesA_DesignTimeLayout.LayoutString");
			this._cbSalariesA.DesignTimeLayout = _cbSalariesA_DesignTimeLayout;
			this._cbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbSalariesA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbSalariesA.Location = new System.Drawing.Point(141, 3);
			this._cbSalariesA.Name = "_cbSalariesA";
			this._cbSalariesA.SelectedIndex = -1;
			this._cbSalariesA.SelectedItem = null;
			this._cbSalariesA.Size = new System.Drawing.Size(84, 22);
			this._cbSalariesA.TabIndex = 3;
			this._cbSalariesA.VisualStyle = Jx.VisualStyle.Office2010;
			this._cbSalariesA.ValueChanged += new System.EventHandler(this._cbSalariesA_ValueChanged);
			// 
			// _cbInclureRubriqueAZero
			// 
			this._cbInclureRubriqueAZero.AutoSize = true;
			this._cbInclureRubriqueAZero.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbInclureRubriqueAZero.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbInclureRubriqueAZero.Location = new System.Drawing.Point(184, 84);
			this._cbInclureRubriqueAZero.Name = "_cbInclureRubriqueAZero";
			this._cbInclureRubriqueAZero.Size = new System.Drawing.Size(156, 18);
			this._cbInclureRubriqueAZero.TabIndex = 5;
			this._cbInclureRubriqueAZero.Text = "Inclure les rubriques à 0";
			this._cbInclureRubriqueAZero.UseVisualStyleBackColor = true;
			// 
			// _collapsiblePanelCode
			// 
			this._collapsiblePanelCode.Dock = System.Windows.Forms.DockStyle.Fill;
			this._collapsiblePanelCode.Location = new System.Drawing.Point(0, 155);
			this._collapsiblePanelCode.Name = "_collapsiblePanelCode";
			// 
			// _collapsiblePanelCode.PnContenu
			// 
			this._collapsiblePanelCode.PnContenu.Controls.Add(this._pnGridList);
			this._collapsiblePanelCode.PnContenu.Controls.Add(this._lb10SelectionMaxi);
			this._collapsiblePanelCode.PnContenu.Controls.Add(this._pnMemoRubriques);
			this._collapsiblePanelCode.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this._collapsiblePanelCode.PnContenu.Location = new System.Drawing.Point(0, 30);
			this._collapsiblePanelCode.PnContenu.Name = "Contenu";
			this._collapsiblePanelCode.PnContenu.Size = new System.Drawing.Size(561, 164);
			this._collapsiblePanelCode.Size = new System.Drawing.Size(561, 194);
			this._collapsiblePanelCode.TabIndex = 2;
			this._collapsiblePanelCode.Titre = "Choix des données";
			// 
			// _pnGridList
			// 
			this._pnGridList.Controls.Add(this._gridList);
			this._pnGridList.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnGridList.Location = new System.Drawing.Point(0, 14);
			this._pnGridList.Name = "_pnGridList";
			this._pnGridList.Size = new System.Drawing.Size(561, 50);
			this._pnGridList.TabIndex = 16;
			// 
			// _gridList
			// 
			this._gridList.AllowEdit = Jx.InheritableBoolean.False;
			this._gridList.AutoFit = true;
			this._gridList.BuiltInTextsData = resources.GetString("_gridList.BuiltInTextsData");
			this._gridList.CellToolTip = Jx.CellToolTip.TruncatedText;
			this._gridList.ColumnAutoResize = true;
			_gridList_DesignTimeLayout.LayoutString = resources.GetString("_gridList_DesignTimeLayout.LayoutString");
			this._gridList.DesignTimeLayout = _gridList_DesignTimeLayout;
			this._gridList.Dock = System.Windows.Forms.DockStyle.Fill;
			this._gridList.GroupByBoxVisible = false;
			this._gridList.Location = new System.Drawing.Point(0, 0);
			this._gridList.Name = "_gridList";
			this._gridList.Size = new System.Drawing.Size(561, 50);
			this._gridList.TabIndex = 3;
			this._gridList.RowCheckStateChanged += new Jx.RowCheckStateChangeEventHandler(this._gridList_RowCheckStateChanged);
			// 
			// _lb10SelectionMaxi
			// 
			this._lb10SelectionMaxi.AutoEllipsis = true;
			this._lb10SelectionMaxi.AutoSize = true;
			this._lb10SelectionMaxi.CustomStyle = PaieLabelNew.PaieStyle.None;
			this._lb10SelectionMaxi.Dock = System.Windows.Forms.DockStyle.Top;
			this._lb10SelectionMaxi.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lb10SelectionMaxi.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lb10SelectionMaxi.Location = new System.Drawing.Point(0, 0);
			this._lb10SelectionMaxi.Margin = new System.Windows.Forms.Padding(3);
			this._lb10SelectionMaxi.Name = "_lb10SelectionMaxi";
			this._lb10SelectionMaxi.Size = new System.Drawing.Size(203, 14);
			this._lb10SelectionMaxi.TabIndex = 15;
			this._lb10SelectionMaxi.Text = "Sélectionnez les montants blablabla.";
			// 
			// _pnMemoRubriques
			// 
			this._pnMemoRubriques.Controls.Add(this._tbListeRubriquesSelectionnees);
			this._pnMemoRubriques.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._pnMemoRubriques.Location = new System.Drawing.Point(0, 64);
			this._pnMemoRubriques.Name = "_pnMemoRubriques";
			this._pnMemoRubriques.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this._pnMemoRubriques.Size = new System.Drawing.Size(561, 100);
			this._pnMemoRubriques.TabIndex = 14;
			// 
			// _tbListeRubriquesSelectionnees
			// 
			this._tbListeRubriquesSelectionnees.CustomStyle = PaieTextBox.PaieStyle.ReadOnlyMemo;
			this._tbListeRubriquesSelectionnees.Dock = System.Windows.Forms.DockStyle.Fill;
			this._tbListeRubriquesSelectionnees.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbListeRubriquesSelectionnees.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._tbListeRubriquesSelectionnees.Location = new System.Drawing.Point(0, 10);
			this._tbListeRubriquesSelectionnees.Multiline = true;
			this._tbListeRubriquesSelectionnees.Name = "_tbListeRubriquesSelectionnees";
			this._tbListeRubriquesSelectionnees.Size = new System.Drawing.Size(561, 90);
			this._tbListeRubriquesSelectionnees.TabIndex = 14;
			this._tbListeRubriquesSelectionnees.VisualStyle = Jx.VisualStyle.Office2010;
			// 
			// DADSUReportCtlMontantsPaie
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(584, 580);
			this.Name = "DADSUReportCtlMontantsPaie";
			this.Titre = "Contrôles montants Paie";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DADSUReportCtlMontantsPaieFormClosing);
			this.PnChoixContainer.ResumeLayout(false);
			this.PnFicheContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			this._pnChoix.PnContenu.ResumeLayout(false);
			this._pnChoix.PnContenu.PerformLayout();
			this._pnChoix.ResumeLayout(false);
			this._panelEtablissements.ResumeLayout(false);
			this._panelEtablissements.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsDe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsA)).EndInit();
			this._panelChoiceSalaries.ResumeLayout(false);
			this._panelChoiceSalaries.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).EndInit();
			this._collapsiblePanelCode.PnContenu.ResumeLayout(false);
			this._collapsiblePanelCode.PnContenu.PerformLayout();
			this._collapsiblePanelCode.ResumeLayout(false);
			this._pnGridList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._gridList)).EndInit();
			this._pnMemoRubriques.ResumeLayout(false);
			this._pnMemoRubriques.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}

}
