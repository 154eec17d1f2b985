/*
 * Settings page for the dossier in the DSN setup, holding an "Entreprise" panel with the CVAE
 * reference period dates and an "Etablissements" grid. The constructor builds the grid columns and
 * sets up the dates. When the PASRAU flag is set, it leaves out the extra columns, the CVAE panel
 * and the day-schedule checkbox. LoadDataSources fills the grid and checkbox through
 * DSNPaieHelper, and SaisieValide writes the dates, grid rows and checkbox back through the same
 * helper. Grid events handle turning fractionation on or off through a dialog. They also keep the
 * hidden "fractions properties" column visible only while at least one establishment is
 * fractioned.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;
using Valdera.Winforms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Helpers;
using Valdera.Kernel;
using Janus.Windows.GridEX;
using AlteTra.Model.DeclarationDSN;
using System.IO;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using Valdera.Kernel.DataBinding;
using System.Data;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Desktop.Properties;
using AlteTra.Desktop.Forms.DSN.Tools;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal partial class ParametrageDSN_Dossiers : AlteTra.Desktop.Forms.Tools.Templates.PaieMultiPage_Page
    {
        #region variables
        private bool _dadsu; 
        #endregion

        #region constructeur

        public ParametrageDSN_Dossiers(bool dsnPASRAU)
            : base()
        {
            //appelle l'initialiseur
            this.InitializeComponent();
            // The flag must be stored before the grid is built, because
            // _initialiseGrilleEtablissement reads _dsnPASRAU to decide which columns to add.
            _dsnPASRAU = dsnPASRAU;
            this._initialiseGrilleEtablissement();

            // Dates CVAE
            InitialiseDateCvae(dsnPASRAU);

            // PASRAU declarations hide the day-schedule checkbox, but LoadDataSources and
            // SaisieValide still read and write its value.
            if (_dsnPASRAU)
            {
                _ckHoraireEnJour.Visible = false;
            }

        }

        /// <summary>
        /// Copies the stored CVAE start and end dates into the two pickers, or hides the whole
        /// "Entreprise" panel for PASRAU. A missing date leaves its picker in the null state, which
        /// shows the "Aucune" text set by the designer.
        /// </summary>
        private void InitialiseDateCvae(bool dsnPASRAU)
        {
            if (dsnPASRAU)
            {
                pnParametreEntreprise.Visible = false;
            }
            else
            {
                // The null-conditional lets this run before a main manager is available. In that
                // case, or when no CVAE settings exist, the pickers keep their designer state,
                // which is a null date.
                if (CurrentPaieMainManager?.DeclarationDSNManager.ParametrageDSNCVAE != null)
                {
                    if (CurrentPaieMainManager.DeclarationDSNManager.ParametrageDSNCVAE.DateDebut == null)
                    {
                        dtCvaeDebut.IsNullDate = true;
                    }
                    else
                    {
                        // IsNullDate is cleared before Value is assigned, so a picker left null by
                        // an earlier call shows the stored date.
                        dtCvaeDebut.IsNullDate = false;
                        dtCvaeDebut.Value = CurrentPaieMainManager.DeclarationDSNManager.ParametrageDSNCVAE.DateDebut.ToDateTime();
                    }

                    if (CurrentPaieMainManager.DeclarationDSNManager.ParametrageDSNCVAE.DateFin == null)
                    {
                        dtCvaeFin.IsNullDate = true;
                    }
                    else
                    {
                        dtCvaeFin.IsNullDate = false;
                        dtCvaeFin.Value = CurrentPaieMainManager.DeclarationDSNManager.ParametrageDSNCVAE.DateFin.ToDateTime();
                    }
                }
            }
        }



        /// <summary>
        /// The dates are loaded again here because the constructor call may run before the manager
        /// or its CVAE settings are reachable. Repeating the call is harmless, since it only
        /// overwrites the picker states.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitialiseDateCvae(_dsnPASRAU);
        }
        #endregion

        #region propriétés
        /// <summary>
        /// Fixed caption for this page inside the multi-page form.
        /// </summary>
        public override string Titre
        {
            get
            {
                return "Dossier";
            }
        } 
        #endregion

        #region méthodes publiques

        /// <summary>
        /// Order matters here: the grid's DataSource must be set before
        /// _updateColonneFractionsVisible, which returns at once while the DataSource is null. The
        /// checkbox reflects the dossier's main establishment only, not each row.
        /// </summary>
        public override void LoadDataSources()
        {
            _bindingSourcePageDossier.SelectSingleton();

            _ckHoraireEnJour.Checked = DSNPaieHelper.GetEtablissementHoraireEnJour(this.CurrentPaieMainManager.DossierManager.EtablissementPrincipal, this.CurrentPaieMainManager);
            _grilleEtablissements.DataSource = DSNPaieHelper.GetInfosEtablissements(this.CurrentPaieMainManager);
            this._updateColonneFractionsVisible();
        }

        /// <summary>
        /// Controle spécial pour le chemin de l'outil de contrôle car il peut s'agir du chemin d'un fichier .CTL _ou_ directement d'un dossier contenant plusieurs fichiers CTL
        /// </summary>
        private bool _controleCheminOutilControle(PaieTextBox _tbChemin)
        {
            if (_tbChemin.Visible && _tbChemin.Enabled && !string.IsNullOrEmpty(_tbChemin.Text))
            {
                string nomFichier = Path.GetFileName(_tbChemin.Text);
                if ((!string.IsNullOrEmpty(nomFichier) && DSNCTLHelper.EstFichierCommandeDSNCTL(nomFichier)))
                {
                    if (!File.Exists(_tbChemin.Text))
                    {
                        PaieMessageBoxHelper.PaieMessageBoxErreur(PaieParentForm, "Le chemin d'accès à l'outil de contrôle n'existe pas.");
                        _tbChemin.Focus(); return false;
                    }
                }
                else if (!Directory.Exists(_tbChemin.Text))
                {
                    PaieMessageBoxHelper.PaieMessageBoxErreur(PaieParentForm, "Le chemin d'accès à l'outil de contrôle n'existe pas.");
                    _tbChemin.Focus(); return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Saves only when the binding source is in AlreadyEditing mode. An AddingNew state is
        /// first switched through Edit so the save block can run, and any other mode saves nothing.
        /// It returns true in every case, so this page never blocks validation.
        /// </summary>
        public override bool SaisieValide()
        {
            if (this.BindingSource.EditMode == UbiDataBindingManager.EditMode.AddingNew)
                this.BindingSource.Edit();

            if (this.BindingSource.EditMode == UbiDataBindingManager.EditMode.AlreadyEditing)
            {
                //Sauvegardes des dates d'édition.
                DateTime? dateDebutSaisie = dtCvaeDebut.IsNullDate ? default(DateTime?) : (dtCvaeDebut.Value);
                DateTime? dateFinSaisie = dtCvaeFin.IsNullDate ? default(DateTime?) : (dtCvaeFin.Value);

                DSNPaieHelper.SetInfosCvaeDate(dateDebutSaisie, dateFinSaisie, this.CurrentPaieMainManager);

                // The whole grid data source goes back in one call, which includes fractionation
                // changes made through the dialog on InfoEtablissement objects.
                DSNPaieHelper.SetInfosEtablissements(_grilleEtablissements.DataSource, this.CurrentPaieMainManager);
                DSNPaieHelper.SetEtablissementHoraireEnJour(this._ckHoraireEnJour.Checked, this.CurrentPaieMainManager.DossierManager.EtablissementPrincipal, this.CurrentPaieMainManager);
            }
            return true;
        } 

        #endregion

        #region méthodes privées

        /// <summary>
        /// Builds the grid columns in code. Existing columns are cleared first so a second call
        /// does not duplicate them. The PASRAU flag removes days per year, due dates, mixed, CVAE,
        /// TA exemption and cessation columns. The two fraction columns and the declaration column
        /// are always added.
        /// </summary>
        private void _initialiseGrilleEtablissement()
        {
            _grilleEtablissements.AutoFit = true;

            _grilleEtablissements.AutoEdit = true;
            _grilleEtablissements.UpdateMode = UpdateMode.CellUpdate;
            if (_grilleEtablissements.RootTable == null)
                _grilleEtablissements.RootTable = new GridEXTable();
            else
                _grilleEtablissements.RootTable.Columns.Clear();

            // Style
            _grilleEtablissements.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            // With no group-by box and no row selection, clicks only move the current cell. The
            // mouse-click handler relies on that current cell to tell which column was hit.
            _grilleEtablissements.GroupByBoxVisible = false;
            _grilleEtablissements.SelectOnExpand = false;
            _grilleEtablissements.SelectionMode = Janus.Windows.GridEX.SelectionMode.None;

            //Colonnes principales
            PaieGrille.AjouteColonne(_grilleEtablissements, new object[] { "Code", 30, true }, PaieGrille.ColProperty.Nom, PaieGrille.ColProperty.Width, PaieGrille.ColProperty.ReadOnly);
            PaieGrille.AjouteColonne(_grilleEtablissements, new object[] { "RaisonSociale", "Raison sociale", true }, PaieGrille.ColProperty.Nom, PaieGrille.ColProperty.Caption, PaieGrille.ColProperty.ReadOnly);

            // Colonnes supplémentaires
            if (!_dsnPASRAU)
            {
                // Editable integer column bound to NbJoursAnnuel. It is the first column without a
                // ReadOnly value, unlike Code and RaisonSociale.
                PaieGrille.AjouteColonne(_grilleEtablissements, new object[] { "NbJoursAnnuel", "Nb jours / an", typeof(int), 40 },
                                                                PaieGrille.ColProperty.Nom,
                                                                PaieGrille.ColProperty.Caption,
                                                                PaieGrille.ColProperty.TypeColumn,
                                                                PaieGrille.ColProperty.Width);
            }

            // Déclaration de l'établissement
            UbiEnumDataSource dataSourceDeclEtab = new UbiEnumDataSource(typeof(TypeDeclarationDSNEtablissement));
            // For the Nederland brand, the supplementary monthly and "sans attestation" types are
            // removed from the combo's choices. The loop runs from the end so that removing an
            // item does not shift the indexes still to be visited.
            if (Main.PaieSettings.Marque == TypeMarque.Nederland)
            {
                for (int i = dataSourceDeclEtab.Count - 1; i >= 0; i--)
                {
                    UbiEnumDataSourceItem item = (UbiEnumDataSourceItem)dataSourceDeclEtab[i];
                    if (((TypeDeclarationDSNEtablissement)(item.Value) == TypeDeclarationDSNEtablissement.DsnMensuelleComplementaire)
                        || ((TypeDeclarationDSNEtablissement)(item.Value) == TypeDeclarationDSNEtablissement.SansAttestation))
                    {
                        dataSourceDeclEtab.Remove(item);
                    }
                }
            }
            PaieGrille.AjouteColonne(_grilleEtablissements, new object[] { "TypeDsnMensuelleLabel", "Déclaration", typeof(TypeDeclarationDSNEtablissement), 60, dataSourceDeclEtab },
                                                              PaieGrille.ColProperty.Nom,
                                                              PaieGrille.ColProperty.Caption,
                                                              PaieGrille.ColProperty.TypeColumn,
                                                              PaieGrille.ColProperty.Width,
                                                              PaieGrille.ColProperty.CbDataSource);

            if (!_dsnPASRAU)
            {
                // Nombre de déclaration
                string keyColonneTypeEcheanceDeclaration = "TypeEcheanceDeclaration";
                // The Key is set to the same text as the class constant, so the CellUpdated switch
                // can recognise edits to this column.
                PaieGrille.AjouteColonne(_grilleEtablissements, new object[] { keyColonneTypeEcheanceDeclaration, "Echéances", typeof(DSNPaieHelper.TypeEcheanceDeclarationEtablissement), 60 },
                                        PaieGrille.ColProperty.Nom,
                                        PaieGrille.ColProperty.Caption,
                                        PaieGrille.ColProperty.TypeColumn,
                                        PaieGrille.ColProperty.Width).Key = keyColonneTypeEcheanceDeclaration;

                // Boolean column shown as a checkbox. The EditType has to be set after creation
                // because AjouteColonne is not given an edit type.
                GridEXColumn _colEtablissementMixte = PaieGrille.AjouteColonne(_grilleEtablissements, new object[] { "EtablissementMixte", "Mixte", typeof(bool), 30 },
                    PaieGrille.ColProperty.Nom,
                    PaieGrille.ColProperty.Caption,
                    PaieGrille.ColProperty.TypeColumn,
                    PaieGrille.ColProperty.Width);
                _colEtablissementMixte.EditType = EditType.CheckBox;
            }

            string keyColonneFractionsCheckBox = "FractionsCheckBox";
            // Bound to EtablissementFractions but drawn by FormatCell as a checked or unchecked
            // image. A click on it is handled in _grilleEtablissements_MouseClick rather than by
            // an editor.
            GridEXColumn colEtablissementFractions = PaieGrille.AjouteColonne(_grilleEtablissements, new object[] { "EtablissementFractions", "Fractions", typeof(Image), 40 },
                   PaieGrille.ColProperty.Nom,
                   PaieGrille.ColProperty.Caption,
                   PaieGrille.ColProperty.TypeColumn,
                   PaieGrille.ColProperty.Width);
            colEtablissementFractions.Key = keyColonneFractionsCheckBox;
            colEtablissementFractions.OwnerDrawnMode = ColumnOwnerDrawnMode.ColumnHeaderCell;

            // No Nom is passed, so this column is given no member name here and only shows an icon
            // from FormatCell. It starts hidden; _updateColonneFractionsVisible turns it on when a
            // fractioned establishment exists.
            _colFractionsProprietes = PaieGrille.AjouteColonne(_grilleEtablissements, new object[] { "Fractions", typeof(Image), 40, false },
                   PaieGrille.ColProperty.Caption,
                   PaieGrille.ColProperty.TypeColumn,
                   PaieGrille.ColProperty.Width,
                   PaieGrille.ColProperty.Visible);
            _colFractionsProprietes.Key = keyColonneFractionsProprietes;

            if (!_dsnPASRAU)
            {
                GridEXColumn _colEtablissementAssujettiCvae = PaieGrille.AjouteColonne(_grilleEtablissements, new object[] { "AssujettiCvae", "Assujetti CVAE", typeof(bool), 50 },
                        PaieGrille.ColProperty.Nom,
                        PaieGrille.ColProperty.Caption,
                        PaieGrille.ColProperty.TypeColumn,
                        PaieGrille.ColProperty.Width);
                _colEtablissementAssujettiCvae.EditType = EditType.CheckBox;

                GridEXColumn _colEtablissementExonerationTA = PaieGrille.AjouteColonne(_grilleEtablissements, new object[] { "ExonerationTA", "Forcer exonération TA", typeof(bool), 50 },
                        PaieGrille.ColProperty.Nom,
                        PaieGrille.ColProperty.Caption,
                        PaieGrille.ColProperty.TypeColumn,
                        PaieGrille.ColProperty.Width);
                _colEtablissementExonerationTA.EditType = EditType.CheckBox;

                PaieGrille.AjouteColonne(_grilleEtablissements, new object[] { "Cessation", "Cessation", typeof(DateTime), 40 },
                       PaieGrille.ColProperty.Nom,
                       PaieGrille.ColProperty.Caption,
                       PaieGrille.ColProperty.TypeColumn,
                       PaieGrille.ColProperty.Width);
            }
            // Format des cellules.
            _grilleEtablissements.OnFormatCell = _grilleEtablissements_FormatCell;
        }

        /// <summary>
        /// Scans the grid rows and shows the properties column as soon as one InfoEtablissement is
        /// fractioned. An empty grid, or rows of another type, leave it hidden.
        /// </summary>
        private void _updateColonneFractionsVisible()
        {
            if (_grilleEtablissements.DataSource == null)
            {
                return;
            }
            bool visible = false;
            GridEXRow[] rows = _grilleEtablissements.GetRows();
            foreach (GridEXRow row in rows)
            {
                if (row.DataRow is DSNPaieHelper.InfoEtablissement infoEtablissement)
                {
                    if (infoEtablissement.EtablissementFractionne)
                    {
                        visible = true;
                        break;
                    }
                }
            }
            _colFractionsProprietes.Visible = visible;
        }

        /// <summary>
        /// Only the two fraction columns get custom images, and rows that are not InfoEtablissement
        /// are left unformatted. For example, a fractioned row shows a checked box and the
        /// column-choice icon, while an unfractioned row shows an unchecked box and no icon.
        /// </summary>
        private void _grilleEtablissements_FormatCell(GridEXCell cell, object value)
        {
            DSNPaieHelper.InfoEtablissement infoEtablissement = null;
            // A null cell gives a null key, which falls through to the default branch.
            switch (cell?.Column.Key)
            {
                case keyColonneFractionsCheckBox:
                    infoEtablissement = cell.Row.DataRow as DSNPaieHelper.InfoEtablissement;
                    if (infoEtablissement != null)
                    {
                        cell.Image = infoEtablissement.EtablissementFractionne ? Resources.GrilleCheckBox_Checked : Resources.GrilleCheckBox_Unchecked;
                        cell.FormatStyle = new GridEXFormatStyle() { ImageHorizontalAlignment = ImageHorizontalAlignment.Center };
                    }
                    break;
                case keyColonneFractionsProprietes:
                    infoEtablissement = cell.Row.DataRow as DSNPaieHelper.InfoEtablissement;
                    if (infoEtablissement != null)
                    {
                        cell.Image = infoEtablissement.EtablissementFractionne ? CstImages.ChoixColonnes : null;
                        cell.FormatStyle = new GridEXFormatStyle() { ImageHorizontalAlignment = ImageHorizontalAlignment.Center };
                    }
                    break;
                default:
                    break;
            }
        }

        private void _grilleEtablissements_MouseClick(object sender, MouseEventArgs e)
        {
            // The row index is read before any dialog opens, so later calls act on the row that
            // was clicked.
            int rowIndex = _grilleEtablissements.Row;
            if (_grilleEtablissements.CurrentRow != null && _grilleEtablissements.CurrentRow.DataRow != null && _grilleEtablissements.CurrentColumn != null)
            {
                DSNPaieHelper.InfoEtablissement infoEtablissement = _grilleEtablissements.CurrentRow.DataRow as DSNPaieHelper.InfoEtablissement;
                if (infoEtablissement != null)
                {
                    switch (_grilleEtablissements.CurrentColumn.Key)
                    {
                        case keyColonneFractionsCheckBox:
                            // Clicking an unchecked fractions box does not set a flag directly. It
                            // opens the fractions dialog, and the grid is refreshed only when that
                            // dialog returns OK.
                            if (!infoEtablissement.EtablissementFractionne)
                            {
                                if (_etablissementFractionsProprietes(infoEtablissement, rowIndex))
                                {
                                    this._updateColonneFractionsVisible();
                                    _grilleEtablissements.Refresh();
                                }
                            }
                            else
                            {
                                // Removing the fractionation is refused unless the establishment's
                                // due-date type is "une seule". When it is, the user must still
                                // confirm before SetAucunFractionnement runs.
                                if (infoEtablissement.TypeEcheanceDeclaration != DSNPaieHelper.TypeEcheanceDeclarationEtablissement.UneSeule)
                                {
                                    PaieMessageBoxHelper.PaieMessageBox(PaieParentForm, "Pour supprimer le fractionnement sur cet établissement , vous devez sélectionner un type d'échéance 'une seule'");
                                }
                                else if (PaieMessageBoxHelper.PaieMessageBoxYesNo(PaieParentForm, "Confirmez-vous la suppression du fractionnement de cet établissement ?") == DialogResult.Yes)
                                {
                                    infoEtablissement.SetAucunFractionnement();
                                    this._updateColonneFractionsVisible();
                                    _grilleEtablissements.Refresh();
                                }
                                // The current column is set to -1 on every path through this
                                // branch, including a refusal or a "No" answer.
                                _grilleEtablissements.GetRow(rowIndex).GridEX.Col = -1;
                            }
                            break;
                        case keyColonneFractionsProprietes:
                            // The properties icon only responds on fractioned rows. On other rows
                            // the cell is blank and a click does nothing.
                            if (infoEtablissement.EtablissementFractionne)
                            {
                                if (this._etablissementFractionsProprietes(infoEtablissement, rowIndex))
                                {
                                    this._updateColonneFractionsVisible();
                                    _grilleEtablissements.Refresh();
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// With UpdateMode.CellUpdate this fires after each edited cell. Only a change in the
        /// due-date column triggers a new visibility check and a refresh.
        /// </summary>
        private void _grilleEtablissements_CellUpdated(object sender, ColumnActionEventArgs e)
        {
            if (_grilleEtablissements.CurrentRow.DataRow is DSNPaieHelper.InfoEtablissement infoEtablissement)
            {
                switch (_grilleEtablissements.CurrentColumn.Key)
                {
                    case keyColonneTypeEcheanceDeclaration:
                        this._updateColonneFractionsVisible();
                        _grilleEtablissements.Refresh();

                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the fractions dialog for one establishment and reports whether the user confirmed
        /// with OK. The current column is set to -1 before the modal dialog is shown. A negative
        /// row index, such as when no row is current, returns false without opening anything.
        /// </summary>
        private bool _etablissementFractionsProprietes(DSNPaieHelper.InfoEtablissement infoEtablissement, int indexRow)
        {
            if (indexRow >= 0)
            {
                DSNParametrageEtablissementFractions dlg = new DSNParametrageEtablissementFractions(this.PaieParentForm, infoEtablissement);
                _grilleEtablissements.GetRow(indexRow).GridEX.Col = -1;
                return dlg.ShowDialog() == DialogResult.OK;
            }
            return false;
        } 
        #endregion
    }
}
