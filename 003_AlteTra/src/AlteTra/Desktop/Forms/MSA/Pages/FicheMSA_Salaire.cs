/*
 * Provides the salary page of an MSA declaration form, which edits one
 * DeclarationDtsMsaRemuneration31: period header fields bound through the inherited BindingSource,
 * plus a grid of calculation elements taken from its ListeRemunerations. The instance arrives
 * through the constructor or the Remuneration setter. Either way _initControls registers the
 * header editors and wires the grid's callbacks, and OnLoad later builds the grid columns with
 * _designGrille. Every change to the element list (adding or deleting a row, or toggling the
 * disability aid checkbox) first passes through _ouvreTransaction, so nothing is changed while the
 * binding manager is locked.
 */
#region Ubis

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Janus.Windows.CalendarCombo;

using Valdera.Kernel.DataBinding;

using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;

using AlteTra.Desktop.Forms.MSA.Tools;
using AlteTra.Model.DeclarationMSA;

#endregion Ubis

namespace AlteTra.Desktop.Forms.MSA.Pages
{
    /// <summary>
    /// Contrôle de saisie d'une fiche rémunération dans le cadre d'une déclaration MSA
    /// </summary>
    internal class FicheMSA_Salaire : MSAFicheControl
    {
        #region Variables

        /// <summary>
        /// Stays null when the constructor receives a remuneration that is not the 31 subtype,
        /// because the `as` cast yields null; later code checks for null before using it.
        /// </summary>
        private DeclarationDtsMsaRemuneration31 _remuneration = null;

        #endregion Variables

        #region Propriétés

        public DeclarationDtsMsaRemuneration31 Remuneration
        {
            get
            {
                return _remuneration;
            }
            // The order matters: the field must be set before _initControls, because _initControls
            // reads it back through Remuneration. The value must not be null, since its
            // ListeRemunerations is read at the end.
            set
            {
                LigneEnCours = value;
                _remuneration = value;
                BindingSource.DataSource = _remuneration;

                _initControls();

                // Clearing the DataSource first forces the grid to rebind, even when the new list
                // is the same instance as the old one.
                _pgListeRemunerations.DataSource = null;
                _pgListeRemunerations.DataSource = _remuneration.ListeRemunerations;
            }
        }

        #endregion Propriétés

        #region Constructeurs

        public FicheMSA_Salaire(DeclarationDtsMsaRemuneration remuneration) : base(remuneration)
        {
            InitializeComponent();

            // A null result here is tolerated: _initControls and OnLoad only bind when the field
            // is set, so the page shows empty until the Remuneration setter supplies a value.
            _remuneration = remuneration as DeclarationDtsMsaRemuneration31;

            this.BindingSource.DataSourceType = typeof(DeclarationDtsMsaRemuneration31);

            _initControls();
        }

        #endregion Constructeurs

        #region Redéfinition des méthodes

        /// <summary>
        /// Lorsque le contrôle est chargé
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(System.EventArgs e)
        {
            // The instance is bound here rather than in the constructor, which only sets the data
            // source type; _initControls then runs again with the bound object.
            if (_remuneration != null)
            {
                this.BindingSource.DataSource = _remuneration;
                _initControls();
            }

            // Columns are created before base.OnLoad, so the grid already has its table when the
            // base class finishes loading.
            _designGrille();


            base.OnLoad(e);
        }

        #endregion Redéfinition des méthodes

        #region Evènements

        /// <summary>
        /// Evenement ValueChanged du combo de type d'élément : vide le libellé si aucun élément n'est sélectionné
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _comboCodeTypeElement_ValueChanged(object sender, EventArgs e)
        {
            PaieCBListe combo = sender as PaieCBListe;          
            // Only an empty selection is handled: the label of the current grid row is cleared. A
            // real selection fills the label through SetColumnAssociee, set up when the combo is
            // built.
            if (combo != null && combo.SelectedItem == null)
            {
                _pgListeRemunerations.SetValue("LibelleCalcul", string.Empty);
            }
        }

        private void _pgListeRemunerations_Enter(object sender, EventArgs e)
        {          
            // Focus moving into the grid clears the current header zone, so no header field stays
            // marked as active.
            this.CurrentZone = null;
        }

        #endregion Evènements

        #region Méthodes

        private void _initControls()
        {
            // Header editors are registered only when a remuneration is present. The grid settings
            // below are applied in every case.
            if (this.Remuneration != null)
            {
                // Clearing first keeps repeated calls (from the constructor, the setter and
                // OnLoad) from accumulating duplicate editor registrations.
                ClearListEdit();

                if (_remuneration != null)
                {
                    this._cbdDateDebut.BindableValue = _remuneration.DateDebutPeriode;
                    this._cbdDateFin.BindableValue = _remuneration.DateFinPeriode;
                }

                AddMSAEdit(5, TypeCtrlEditMSA.Heure, Remuneration.ChampsNbHeuresPeriode, this._tbNombreHeuresPeriode, this._lbNombreHeuresPeriode.Text);
                AddMSAEdit(3, TypeCtrlEditMSA.Entier, Remuneration.ChampsNbJoursTravaillesPeriode, this._tbNbJoursTravaille, this._lbNbJoursTravaille.Text);
                AddMSAEdit_ChampsOuiNon(Remuneration.ChampsTopNeutralisationPlafond, this._cbTopNeutralisationPlafond, this._cbTopNeutralisationPlafond.Text);
                AddMSAEdit(8, TypeCtrlEditMSA.Montant, Remuneration.ChampsMontantSMIC, this._tbSmicRDF_TO, this._lbSmicRDF_TO.Text);
                AddMSAEdit_ChampsOuiNon(Remuneration.ChampsTopSuspensionExoneration, this._cbTopSuspensionExoneration, this._cbTopSuspensionExoneration.Text);

                //DateFin/Début en lecture seule
                this._cbdDateDebut.Enabled = false;
                this._cbdDateFin.Enabled = false;

                // The checkbox mirrors whether a type "08" line already exists. Its state is
                // derived from the list, not stored separately.
                this._ckAideHandicape.Checked = _ligneRemunerationAideHandicapesExiste();
                this._ckAideHandicape.Enabled = !this.LectureSeule;
            }

            _pgListeRemunerations.Actions = PaieGrille.PaieAction.Ajouter | PaieGrille.PaieAction.Supprimer;            

            _pgListeRemunerations.CustomStyle = PaieGrille.PaieStyle.Saisie;
            // Despite the name, _isLigneReadOnly is the edit-permission callback: it cancels
            // editing for every column except value and type, and for those too on a read-only
            // page.
            _pgListeRemunerations.AllowEditCell = this._isLigneReadOnly;
            _pgListeRemunerations.OnFormatCell += new PaieGrille.FormatCellDelegate(_formatCell);

            _pgListeRemunerations.Enter += new EventHandler(_pgListeRemunerations_Enter);



            //Gestion des Ajouts et Suppression
            _pgListeRemunerations.AjouterLigne = _ajouterRemunerations;
            _pgListeRemunerations.SupprimerLignes = _supprimerCalculRemuneration;
        }

        /// <summary>
        /// Copies the element list into a plain List and lets MSAPaieHelper pick, from every MSA
        /// calculation known to the manager, the ones offered in the type combo.
        /// </summary>
        private List<ICalculMSA> _getListeCalculsRemuneration()
        {
            List<DeclarationDtsMsaElementCalcul> elementsCalculs = new List<DeclarationDtsMsaElementCalcul>();

            foreach (DeclarationDtsMsaElementCalcul item in this.Remuneration.ListeRemunerations)
            {
                elementsCalculs.Add(item);
            }

            return MSAPaieHelper.GetCalculRemunerations(base.CurrentPaieMainManager.DeclarationMSAManager.GetAllCalculMSAs(), elementsCalculs);
        }

        /// <summary>
        /// Retourne l'éditeur du type élément(combo) de la liste des rémunérations
        /// </summary>
        private PaieCBListe _getTypeElementComboListeRemuneration(string keyColumn, object dataRow)
        {
            // Returns null when the row is not a calculation element, for example a row the grid
            // adds for new entries, so that cell gets no custom editor.
            PaieCBListe res = null;

            DeclarationDtsMsaElementCalcul elementCalcul = dataRow as DeclarationDtsMsaElementCalcul;

            if (elementCalcul != null)
            {
                // Récupère la liste des types d'élément
                List<ICalculMSA> collTypeElement = _getListeCalculsRemuneration();

                res = new PaieCBListe();

                // Ajout du bind
                res.Value = elementCalcul.CodeCalculMSA;
                res.ComboStyle = ComboStyle.DropDownList;
                res.SetClasseTypeFromPaieObject(typeof(ICalculMSA));
                res.DataSourceExterne = collTypeElement;
                res.ForeColor = _pgListeRemunerations.RowFormatStyle.ForeColor;

                res.Dock = DockStyle.Fill;

                // Ajout d'un évènement au combo
                res.ValueChanged += new EventHandler(_comboCodeTypeElement_ValueChanged);

                // Changer le style des dropdowns pour qu'ils soient plus simples à utiliser dans la grille
                res.CustomStyle = PaieCBListe.PaieStyle.Cell;

                // Forcage du chargment de la combo 
                res.Load();

                // Ajustement de la colonne à mettre à jour en retour
                res.SetColumnAssociee(_pgListeRemunerations, "LibelleCalcul", "Libelle");
            }

            return res;
        }



        /// <summary>
        /// Evenement RecordUpdated de la grille des remunerations
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _pgListeRemunerations_RecordUpdated(object sender, EventArgs e)
        {

            if (_remuneration != null)
            {
                // Recomputed on every record update, so the parent's pending-change flag follows
                // the list and is never just set to true.
                PaieParentForm.Updates = _remuneration.RemunerationsModifiees();
            }
        }

        /// <summary>
        /// Values are compared as formatted by DecimalToStringDTSMSA, so values that format
        /// identically count as unchanged. For example, a value edited and then typed back to its
        /// initial amount returns to the normal colour. The bounds check skips grid rows whose
        /// index does not map into ListeRemunerations; the lookup assumes grid rows follow the list
        /// order.
        /// </summary>
        private void _formatCell(GridEXCell cell, object value)
        {
            // On fait apparaître en orange si la valeur est différente de la valeur initiale sauf si l'utilisateur a fait une annulation.
            if (cell.Column.DataMember == "ValeurElementUI" &&
                cell.Row.RowIndex >= 0 &&
                cell.Row.RowIndex < this._remuneration.ListeRemunerations.Count)
            {
                DeclarationDtsMsaElementCalcul element = this._remuneration.ListeRemunerations[cell.Row.RowIndex];
                if (element != null && MSAPaieHelper.DecimalToStringDTSMSA(element.ValeurElementInitiale) != MSAPaieHelper.DecimalToStringDTSMSA(element.ValeurElement))
                {
                    if (cell.FormatStyle == null)
                    {
                        cell.FormatStyle = new GridEXFormatStyle();
                    }

                    cell.FormatStyle.ForeColor = CstColors.TextBox_ModifiedForeColor;
                }
            }
        }


        private void EditControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            var paieTextBox = sender as PaieTextBox;
            // Control keys such as backspace always pass through. Other keys are accepted only if
            // they are digits or a single minus sign typed at position 0.
            if (!char.IsControl(e.KeyChar))
            {
                if (char.IsDigit(e.KeyChar) ||
                    (e.KeyChar == '-' && paieTextBox.SelectionStart == 0 && paieTextBox.Text.Contains("-") == false)
                   )
                {
                    // Caps typed input at six characters, minus included. With "123456" and no
                    // selection, typing '7' is rejected; if any text is selected, the key is
                    // allowed, because it replaces the selection.
                    if (paieTextBox.Text.Length >= 6 && paieTextBox.SelectionLength == 0)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
        }



        /// <summary>
        /// Retourne l'éditeur de la cellule
        /// </summary>
        private Control _getRemunerationEdit(string keyColumn, object dataRow)
        {
            // Builds a fresh borderless text box for each cell edit, right-aligned and using the
            // grid font, prefilled with the element's value in DTS MSA format.
            PaieTextBox res = new PaieTextBox();
            DeclarationDtsMsaElementCalcul elementCalcul = dataRow as DeclarationDtsMsaElementCalcul;

            res.TextAlignment = TextAlignment.Far;
            res.Font = _pgListeRemunerations.Font;
            res.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            res.Dock = DockStyle.Fill;

            if (elementCalcul != null)
            {
                res.Text = MSAPaieHelper.DecimalToStringDTSMSA(elementCalcul.ValeurElement);
            }

            // Selecting everything makes the first keystroke replace the old value, which also
            // lets it pass the six-character limit in EditControl_KeyPress.
            res.SelectAll();

            res.KeyPress += EditControl_KeyPress;

            return res;
        }




        /// <summary>
        /// Método para crear las columnas de las Grillas DTS MSA 
        /// </summary>
        private void _designGrille()
        {

            // Assigning a new root table discards any existing columns before the three columns
            // are added.
            _pgListeRemunerations.RootTable = new GridEXTable();

            // Colonne 1
            _pgListeRemunerations.EditColumnAdd("TypeElementUI", "Type", 44, typeof(ICalculMSA), "LibelleCalcul", "LibelleCalcul");

            // Colonne 2
            _pgListeRemunerations.EditColumnAdd("LibelleCalcul", "Libellé", 100, typeof(string));

            // Colonne 3
            var colValeurElementUI = _pgListeRemunerations.EditColumnAdd("ValeurElementUI", "Valeur", 100, typeof(decimal));
            // The value column uses the filtered text box from _getRemunerationEdit instead of the
            // grid's default editor.
            _pgListeRemunerations.AddGetControlForCustomEditList(colValeurElementUI.Key, this._getRemunerationEdit);

            // Evènement 
            _pgListeRemunerations.RecordUpdated += new EventHandler(_pgListeRemunerations_RecordUpdated);


            if (_remuneration != null)
            {
                _pgListeRemunerations.DataSource = _remuneration.ListeRemunerations;
            }


            _pgListeRemunerations.AddGetControlForCustomEditList("TypeElementUI", this._getTypeElementComboListeRemuneration);
        }


        /// <summary>
        /// Returns false when there is no remuneration or no line has TypeElement "08", and stops
        /// at the first match.
        /// </summary>
        private bool _ligneRemunerationAideHandicapesExiste()
        {
            var existeLigne = false;

            if (this.Remuneration != null)
            {
                foreach (DeclarationDtsMsaElementCalcul ligneCotisation in this.Remuneration.ListeRemunerations)
                {
                    if (ligneCotisation.TypeElement == "08")
                    {
                        existeLigne = true;
                        break;
                    }
                }
            }

            return existeLigne;
        }



        /// <summary>
        /// Mise à jour des lignes de rémunérations
        /// </summary>
        /// <param name="ajout">bool (ajout ligne ou suppression ligne)</param>
        private void _updateLigneRemunerationAideHandicapes(bool ajout)
        {
            // Adding happens only when no "08" line exists yet and the transaction opens. The new
            // line has CodeCalculMSA "08", CodeCalculMSAInitial "57" and a fixed label, copied as
            // its initial label.
            if (ajout && !_ligneRemunerationAideHandicapesExiste())
            {
                if (_ouvreTransaction())
                {
                    DeclarationDtsMsaElementCalcul ligneRemun = this.Remuneration.ListeRemunerations.AddNew();

                    ligneRemun.CodeCalculMSA          = "08";
                    ligneRemun.CodeCalculMSAInitial   = "57";
                    ligneRemun.LibelleCalcul          = "Aide handicapés";
                    ligneRemun.LibelleCalculInitial   = ligneRemun.LibelleCalcul;

                }
            }
            else if (!ajout)
            {
                // Removal walks the grid's record rows, not the list directly, and removes only
                // the first row whose TypeElement is "08".
                if (_ouvreTransaction())
                {
                    foreach (GridEXRow row in _pgListeRemunerations.GetRows())
                    {
                        if (row.RowType == RowType.Record && (row.DataRow as DeclarationDtsMsaElementCalcul).TypeElement == "08")
                        {
                            this.Remuneration.ListeRemunerations.Remove(row.DataRow as DeclarationDtsMsaElementCalcul);
                            return;
                        }
                    }
                }
            }


        }


        /// <summary>
        /// Wired in InitializeComponent. Any change of Checked, including the one made in
        /// _initControls, is forwarded as add (true) or remove (false).
        /// </summary>
        private void _ckAideHandicape_CheckedChanged(object sender, EventArgs e)
        {
            var pcb = sender as PaieCheckBox;
            if (pcb != null)
            {
                _updateLigneRemunerationAideHandicapes(pcb.Checked);
            }
        }

        /// <summary>
        /// Méthode d'affichage suite à la réinitialisation de l'employé en cours.
        /// </summary>
        public override void OnReinitialiser(bool zone, bool salarie, bool etablissement, bool declaration)
        {
            // Refreshes the grid when the employee changed and a remuneration is loaded, or when
            // the declaration changed. The zone and establishment flags are ignored.
            if ((salarie && _remuneration != null) || declaration)
            {
                _pgListeRemunerations.Refresh();
            }
        }


        private void _isLigneReadOnly(PaieGrille sender, EditingCellEventArgs e)
        {
            // n'autoriser la modification que sur les colonnes valeur et type
            if (e.Column.DataMember == "ValeurElementUI" || e.Column.DataMember == "TypeElementUI")
            {
                e.Cancel = this.LectureSeule;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The new empty element is inserted at index 0, so it appears at the top of the list.
        /// </summary>
        private void _ajouterRemunerations()
        {
            // ouvrir transaction
            if (_ouvreTransaction())
            {
                DeclarationDtsMsaElementCalcul remun = new DeclarationDtsMsaElementCalcul();
                this.Remuneration.ListeRemunerations.Insert(0, remun);
            }
        }

        /// <summary>
        /// Evenement pour contrôler si une ligne de Remuneration peut être supprimée
        /// </summary>
        /// <param name="e"></param>
        protected void _CalculRemunerationSupprimable(PaieRowActionCancelEventArgs e)
        {
        }

        


        /// <summary>
        /// Each row's data object is removed from ListeRemunerations. Nothing is removed if the
        /// transaction cannot be opened.
        /// </summary>
        private void _supprimerCalculRemuneration(List<GridEXRow> rows)
        {
            // ouvrir transaction
            if (_ouvreTransaction())
            {
                foreach (GridEXRow row in rows)
                {
                    this.Remuneration.ListeRemunerations.Remove(row.DataRow as DeclarationDtsMsaElementCalcul);
                }
            }
        }

        /// <summary>
        /// Gatekeeper for every list change. A locked binding returns false and changes nothing; a
        /// Normal binding is switched into editing with Edit(); any other mode returns true without
        /// calling Edit again.
        /// </summary>
        private bool _ouvreTransaction()
        {
            // ouvrir transaction
            if (BindingSource.EditMode == UbiDataBindingManager.EditMode.Lock)
                return false; // Cas des déclarations locked

            if (BindingSource.EditMode == UbiDataBindingManager.EditMode.Normal)
                BindingSource.Edit();

            return true;
        }

        #endregion Méthodes

        #region Propriétés

        /// <summary>
        /// With no remuneration, this yields just two spaces; otherwise it is the last name, a
        /// space, the first name and a trailing space.
        /// </summary>
        public override string Libelle
        {
            get 
            {
                return (this.Remuneration != null ? this.Remuneration.NomSalarie : string.Empty) + " " +
                       (this.Remuneration != null ? this.Remuneration.PrenomSalarie : string.Empty) + " ";
            }
        }

        /// <summary>
        /// Same name pattern as Libelle, prefixed with "Rémunération - ".
        /// </summary>
        public override string Titre
        {
            get 
            { 
                return "Rémunération - " + 
                       (this.Remuneration != null ? this.Remuneration.NomSalarie : string.Empty) + " " +
                       (this.Remuneration != null ? this.Remuneration.PrenomSalarie : string.Empty) + " ";
            }
        }

        #endregion Propriétés

        #region Code généré par le Concepteur

        /// <summary>
        /// Designer-created controls. The header text boxes and combos get their bindings and edit
        /// rules in _initControls, not here.
        /// </summary>
        private IContainer components;
        private PaieCollapsiblePanel _pcInfosLigneRemuneration;
        private PaieCBDate _cbdDateFin;
        private PaieLabel _lbDateFin;
        private PaieLabel _lbNombreHeuresPeriode;
        private PaieTextBox _tbNombreHeuresPeriode;
        private PaieLabel _lbNbJoursTravaille;
        private PaieTextBox _tbNbJoursTravaille;
        private PaieCBDate _cbdDateDebut;
        private PaieLabel _lbDateDebut;
        private PaieLabel _lbSmicRDF_TO;
        private PaieTextBox _tbSmicRDF_TO;
        private PaieCollapsiblePanel _pcListeElementsRemuneration;
        private PaieGrille _pgListeRemunerations;
        private PaieCheckBox _ckAideHandicape;
        private PaieLabel _lbTopSuspensionExo;
        private PaieCBEnum _cbTopSuspensionExoneration;
        private PaieCBEnum _cbTopNeutralisationPlafond;
        private PaieLabel _lbTopNeutralisationPlafond;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Setting the BindingSource DataSource to a type lets bindings know the schema before an
        /// instance is assigned in OnLoad or through the Remuneration setter.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FicheMSA_Salaire));
            this._pcInfosLigneRemuneration = new PaieCollapsiblePanel();
            this._cbTopNeutralisationPlafond = new PaieCBEnum();
            this._lbTopNeutralisationPlafond = new PaieLabel();
            this._lbTopSuspensionExo = new PaieLabel();
            this._cbTopSuspensionExoneration = new PaieCBEnum();
            this._ckAideHandicape = new PaieCheckBox();
            this._lbSmicRDF_TO = new PaieLabel();
            this._tbSmicRDF_TO = new PaieTextBox();
            this._cbdDateFin = new PaieCBDate();
            this._lbDateFin = new PaieLabel();
            this._lbNombreHeuresPeriode = new PaieLabel();
            this._tbNombreHeuresPeriode = new PaieTextBox();
            this._lbNbJoursTravaille = new PaieLabel();
            this._tbNbJoursTravaille = new PaieTextBox();
            this._cbdDateDebut = new PaieCBDate();
            this._lbDateDebut = new PaieLabel();
            this._pcListeElementsRemuneration = new PaieCollapsiblePanel();
            this._pgListeRemunerations = new PaieGrille();
            ((ISupportInitialize)this.BindingSource).BeginInit();
            this.PanelContenuFiche.SuspendLayout();
            this._pcInfosLigneRemuneration.PnContenu.SuspendLayout();
            this._pcInfosLigneRemuneration.SuspendLayout();
            this._pcListeElementsRemuneration.PnContenu.SuspendLayout();
            this._pcListeElementsRemuneration.SuspendLayout();
            ((ISupportInitialize)this._pgListeRemunerations).BeginInit();
            this.SuspendLayout();
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(DeclarationDtsMsaRemuneration31);
            this.BindingSource.DataSourceType = typeof(DeclarationDtsMsaRemuneration31);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this._pcListeElementsRemuneration);
            this.PanelContenuFiche.Controls.Add(this._pcInfosLigneRemuneration);
            this.PanelContenuFiche.Size = new Size(535, 506);
            // 
            // PnPages
            // 
            this.PnPages.Location = new Point(0, 29);
            this.PnPages.Size = new Size(535, 0);
            // 
            // _pcInfosLigneRemuneration
            // 
            this._pcInfosLigneRemuneration.Dock = DockStyle.Top;
            this._pcInfosLigneRemuneration.Location = new Point(0, 0);
            this._pcInfosLigneRemuneration.Name = "_pcInfosLigneRemuneration";
            // 
            // _pcInfosLigneRemuneration.Contenu
            // 
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._cbTopNeutralisationPlafond);
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._lbTopNeutralisationPlafond);
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._lbTopSuspensionExo);
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._cbTopSuspensionExoneration);
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._ckAideHandicape);
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._lbSmicRDF_TO);
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._tbSmicRDF_TO);
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._cbdDateFin);
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._lbDateFin);
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._lbNombreHeuresPeriode);
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._tbNombreHeuresPeriode);
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._lbNbJoursTravaille);
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._tbNbJoursTravaille);
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._cbdDateDebut);
            this._pcInfosLigneRemuneration.PnContenu.Controls.Add(this._lbDateDebut);
            this._pcInfosLigneRemuneration.PnContenu.Dock = DockStyle.Top;
            this._pcInfosLigneRemuneration.PnContenu.Location = new Point(0, 30);
            this._pcInfosLigneRemuneration.PnContenu.Name = "Contenu";
            this._pcInfosLigneRemuneration.PnContenu.Size = new Size(535, 207);
            this._pcInfosLigneRemuneration.Size = new Size(535, 238);
            this._pcInfosLigneRemuneration.TabIndex = 8;
            this._pcInfosLigneRemuneration.Titre = "Salaires par période de paie";
            // 
            // _cbTopNeutralisationPlafond
            // 
            this._cbTopNeutralisationPlafond.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbTopNeutralisationPlafond.EnumDatasource = null;
            this._cbTopNeutralisationPlafond.FilterEnumDataSource = null;
            this._cbTopNeutralisationPlafond.Font = new Font("Tahoma", 9F);
            this._cbTopNeutralisationPlafond.ForeColor = Color.FromArgb(77, 77, 77);
            this._cbTopNeutralisationPlafond.Location = new Point(265, 50);
            this._cbTopNeutralisationPlafond.Name = "_cbTopNeutralisationPlafond";
            this._cbTopNeutralisationPlafond.SelectInDataSource = true;
            this._cbTopNeutralisationPlafond.Size = new Size(100, 22);
            this._cbTopNeutralisationPlafond.TabIndex = 77;
            this._cbTopNeutralisationPlafond.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // _lbTopNeutralisationPlafond
            // 
            this._lbTopNeutralisationPlafond.AutoSize = true;
            this._lbTopNeutralisationPlafond.Font = new Font("Tahoma", 9F);
            this._lbTopNeutralisationPlafond.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbTopNeutralisationPlafond.Location = new Point(15, 56);
            this._lbTopNeutralisationPlafond.Name = "_lbTopNeutralisationPlafond";
            this._lbTopNeutralisationPlafond.Size = new Size(167, 14);
            this._lbTopNeutralisationPlafond.TabIndex = 76;
            this._lbTopNeutralisationPlafond.Text = "Top neutralisation du plafond";
            // 
            // _lbTopSuspensionExo
            // 
            this._lbTopSuspensionExo.AutoSize = true;
            this._lbTopSuspensionExo.Font = new Font("Tahoma", 9F);
            this._lbTopSuspensionExo.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbTopSuspensionExo.Location = new Point(15, 155);
            this._lbTopSuspensionExo.Name = "_lbTopSuspensionExo";
            this._lbTopSuspensionExo.Size = new Size(237, 14);
            this._lbTopSuspensionExo.TabIndex = 75;
            this._lbTopSuspensionExo.Text = "Top Suspension de l'exonération ZRR-ZRU";
            // 
            // _cbTopSuspensionExoneration
            // 
            this._cbTopSuspensionExoneration.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbTopSuspensionExoneration.EnumDatasource = null;
            this._cbTopSuspensionExoneration.FilterEnumDataSource = null;
            this._cbTopSuspensionExoneration.Font = new Font("Tahoma", 9F);
            this._cbTopSuspensionExoneration.ForeColor = Color.FromArgb(77, 77, 77);
            this._cbTopSuspensionExoneration.Location = new Point(265, 150);
            this._cbTopSuspensionExoneration.Name = "_cbTopSuspensionExoneration";
            this._cbTopSuspensionExoneration.SelectInDataSource = true;
            this._cbTopSuspensionExoneration.Size = new Size(100, 22);
            this._cbTopSuspensionExoneration.TabIndex = 74;
            this._cbTopSuspensionExoneration.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // _ckAideHandicape
            // 
            this._ckAideHandicape.AutoSize = true;
            this._ckAideHandicape.Font = new Font("Tahoma", 9F);
            this._ckAideHandicape.ForeColor = Color.FromArgb(77, 77, 77);
            this._ckAideHandicape.Location = new Point(18, 181);
            this._ckAideHandicape.Name = "_ckAideHandicape";
            this._ckAideHandicape.Size = new Size(114, 18);
            this._ckAideHandicape.TabIndex = 71;
            this._ckAideHandicape.Text = "Aide handicapés";
            this._ckAideHandicape.UseVisualStyleBackColor = true;
            this._ckAideHandicape.CheckedChanged += new EventHandler(this._ckAideHandicape_CheckedChanged);
            // 
            // _lbSmicRDF_TO
            // 
            this._lbSmicRDF_TO.AutoSize = true;
            this._lbSmicRDF_TO.Font = new Font("Tahoma", 9F);
            this._lbSmicRDF_TO.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbSmicRDF_TO.Location = new Point(15, 130);
            this._lbSmicRDF_TO.Name = "_lbSmicRDF_TO";
            this._lbSmicRDF_TO.Size = new Size(148, 14);
            this._lbSmicRDF_TO.TabIndex = 69;
            this._lbSmicRDF_TO.Text = "Montant du SMIC RDF-TO";
            // 
            // _tbSmicRDF_TO
            // 
            this._tbSmicRDF_TO.Font = new Font("Tahoma", 9F);
            this._tbSmicRDF_TO.ForeColor = Color.FromArgb(77, 77, 77);
            this._tbSmicRDF_TO.Location = new Point(265, 125);
            this._tbSmicRDF_TO.Name = "_tbSmicRDF_TO";
            this._tbSmicRDF_TO.Size = new Size(90, 22);
            this._tbSmicRDF_TO.TabIndex = 6;
            this._tbSmicRDF_TO.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _cbdDateFin
            // 
            this._cbdDateFin.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._cbdDateFin.ForeColor = Color.FromArgb(77, 77, 77);
            this._cbdDateFin.Location = new Point(359, 11);
            this._cbdDateFin.MaxDate = new DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._cbdDateFin.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._cbdDateFin.Name = "_cbdDateFin";
            this._cbdDateFin.NullButtonText = "Aucune";
            this._cbdDateFin.Size = new Size(84, 20);
            this._cbdDateFin.TabIndex = 1;
            this._cbdDateFin.TodayButtonText = "Aujourd'hui";
            this._cbdDateFin.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _lbDateFin
            // 
            this._lbDateFin.AutoSize = true;
            this._lbDateFin.Font = new Font("Tahoma", 9F);
            this._lbDateFin.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbDateFin.Location = new Point(262, 14);
            this._lbDateFin.Name = "_lbDateFin";
            this._lbDateFin.Size = new Size(85, 14);
            this._lbDateFin.TabIndex = 66;
            this._lbDateFin.Text = "Fin de période";
            // 
            // _lbNombreHeuresPeriode
            // 
            this._lbNombreHeuresPeriode.AutoSize = true;
            this._lbNombreHeuresPeriode.Font = new Font("Tahoma", 9F);
            this._lbNombreHeuresPeriode.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbNombreHeuresPeriode.Location = new Point(15, 105);
            this._lbNombreHeuresPeriode.Name = "_lbNombreHeuresPeriode";
            this._lbNombreHeuresPeriode.Size = new Size(176, 14);
            this._lbNombreHeuresPeriode.TabIndex = 51;
            this._lbNombreHeuresPeriode.Text = "Nombre d'heures de la période";
            // 
            // _tbNombreHeuresPeriode
            // 
            this._tbNombreHeuresPeriode.Font = new Font("Tahoma", 9F);
            this._tbNombreHeuresPeriode.ForeColor = Color.FromArgb(77, 77, 77);
            this._tbNombreHeuresPeriode.Location = new Point(265, 100);
            this._tbNombreHeuresPeriode.Name = "_tbNombreHeuresPeriode";
            this._tbNombreHeuresPeriode.Size = new Size(50, 22);
            this._tbNombreHeuresPeriode.TabIndex = 5;
            this._tbNombreHeuresPeriode.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _lbNbJoursTravaille
            // 
            this._lbNbJoursTravaille.AutoSize = true;
            this._lbNbJoursTravaille.Font = new Font("Tahoma", 9F);
            this._lbNbJoursTravaille.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbNbJoursTravaille.Location = new Point(15, 80);
            this._lbNbJoursTravaille.Name = "_lbNbJoursTravaille";
            this._lbNbJoursTravaille.Size = new Size(222, 14);
            this._lbNbJoursTravaille.TabIndex = 49;
            this._lbNbJoursTravaille.Text = "Nombre de jours travaillés de la période";
            // 
            // _tbNbJoursTravaille
            // 
            this._tbNbJoursTravaille.Font = new Font("Tahoma", 9F);
            this._tbNbJoursTravaille.ForeColor = Color.FromArgb(77, 77, 77);
            this._tbNbJoursTravaille.Location = new Point(265, 75);
            this._tbNbJoursTravaille.Name = "_tbNbJoursTravaille";
            this._tbNbJoursTravaille.Size = new Size(50, 22);
            this._tbNbJoursTravaille.TabIndex = 4;
            this._tbNbJoursTravaille.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _cbdDateDebut
            // 
            this._cbdDateDebut.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._cbdDateDebut.ForeColor = Color.FromArgb(77, 77, 77);
            this._cbdDateDebut.Location = new Point(125, 11);
            this._cbdDateDebut.MaxDate = new DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._cbdDateDebut.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._cbdDateDebut.Name = "_cbdDateDebut";
            this._cbdDateDebut.NullButtonText = "Aucune";
            this._cbdDateDebut.Size = new Size(84, 20);
            this._cbdDateDebut.TabIndex = 0;
            this._cbdDateDebut.TodayButtonText = "Aujourd'hui";
            this._cbdDateDebut.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _lbDateDebut
            // 
            this._lbDateDebut.AutoSize = true;
            this._lbDateDebut.Font = new Font("Tahoma", 9F);
            this._lbDateDebut.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbDateDebut.Location = new Point(15, 14);
            this._lbDateDebut.Name = "_lbDateDebut";
            this._lbDateDebut.Size = new Size(104, 14);
            this._lbDateDebut.TabIndex = 38;
            this._lbDateDebut.Text = "Début de période";
            // 
            // _pcListeElementsRemuneration
            // 
            this._pcListeElementsRemuneration.Collapsable = false;
            this._pcListeElementsRemuneration.Dock = DockStyle.Fill;
            this._pcListeElementsRemuneration.Location = new Point(0, 238);
            this._pcListeElementsRemuneration.Name = "_pcListeElementsRemuneration";
            // 
            // _pcListeElementsRemuneration.Contenu
            // 
            this._pcListeElementsRemuneration.PnContenu.Controls.Add(this._pgListeRemunerations);
            this._pcListeElementsRemuneration.PnContenu.Location = new Point(0, 30);
            this._pcListeElementsRemuneration.PnContenu.Name = "Contenu";
            this._pcListeElementsRemuneration.PnContenu.Size = new Size(535, 178);
            this._pcListeElementsRemuneration.Size = new Size(535, 268);
            this._pcListeElementsRemuneration.TabIndex = 10;
            this._pcListeElementsRemuneration.Titre = "Eléments de calcul";
            // 
            // _pgListeRemunerations
            // 
            this._pgListeRemunerations.AutoFit = true;
            this._pgListeRemunerations.BuiltInTextsData = resources.GetString("_pgListeRemunerations.BuiltInTextsData");
            this._pgListeRemunerations.CellToolTip = CellToolTip.TruncatedText;
            this._pgListeRemunerations.ColumnAutoResize = true;
            this._pgListeRemunerations.Dock = DockStyle.Fill;
            this._pgListeRemunerations.Location = new Point(0, 0);
            this._pgListeRemunerations.Name = "_pgListeRemunerations";
            this._pgListeRemunerations.Size = new Size(535, 178);
            this._pgListeRemunerations.TabIndex = 71;
            // 
            // FicheMSA_Salaire
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "FicheMSA_Salaire";
            this.Size = new Size(535, 564);
            ((ISupportInitialize)this.BindingSource).EndInit();
            this.PanelContenuFiche.ResumeLayout(false);
            this._pcInfosLigneRemuneration.PnContenu.ResumeLayout(false);
            this._pcInfosLigneRemuneration.PnContenu.PerformLayout();
            this._pcInfosLigneRemuneration.ResumeLayout(false);
            this._pcListeElementsRemuneration.PnContenu.ResumeLayout(false);
            this._pcListeElementsRemuneration.ResumeLayout(false);
            ((ISupportInitialize)this._pgListeRemunerations).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Code généré par le Concepteur
    }
}
