/*
 * Lets the user split the company's establishments between a not-declared grid on the left and a
 * declared grid on the right for a stored DADSU declaration. Each establishment's side comes from
 * the Declare value of its link record for this declaration, checked in
 * _etablissementDADSUEstInclus. The Add and Remove buttons and drag-and-drop between the grids all
 * collect rows through _getSelectedItems. They then call _inclureEtablissements or
 * _exclureEtablissements, which open a transaction, set Declare to Oui or Non and rebuild both
 * grids from the model. Committing is refused while no establishment is on the declared side.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Winforms.Controls;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Winforms.Binding;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	/// <summary>
	/// Permet de sélectionner les établissements à déclarer.
	/// </summary>
	internal partial class FicheDADSU_SelectionEtablissements : PaieFicheFromListe
	{
        #region Champs
        /// <summary>
        /// Reset to true at each commit attempt and set to false when the declared side is empty;
        /// the shown code never reads it.
        /// </summary>
        bool _isValid = true;

        private readonly DADSUPaie _dadsuPaie;
        private readonly IDADSU _dadsuStockee;
        #endregion //Champs

        #region Propriétés
        /// <summary>
        /// Set to true only after a commit passes the check in SpecificCommitTransaction; nothing
        /// in the shown code sets it back to false.
        /// </summary>
        internal bool SelectionModifiee { get; private set; }
        #endregion //Propriétés

        #region constructeurs
        /// <summary>
        /// Passes null for the DADSU, so InitializeComponent runs but the early return in the main
        /// constructor leaves the fields null and both grids empty.
        /// </summary>
        private FicheDADSU_SelectionEtablissements()
            : this(null, null)
        {
        }

        public FicheDADSU_SelectionEtablissements(DADSUPaie dadsuPaie, PaieForm owner)
            : base(owner)
        {
            InitializeComponent();
            // With no DADSU there is nothing to bind, so the form stays as the designer built it.
            if (dadsuPaie == null)
                return;

            _dadsuPaie = dadsuPaie;
            _dadsuStockee = dadsuPaie.DADSUStockee;

            // The form's own BindingSource wraps the stored declaration; the designer also sets it
            // as the ActionBindingSource of both move buttons.
            BindingSource.DataSourceType = typeof(DADSUBindingObject);
            var businessObject = new DADSUBindingObject();
            businessObject.SetBusinessObject(_dadsuStockee);
            BindingSource.DataSource = businessObject;

            // Both link sources get their DataSourceType and columns here, before
            // _loadEtablissements assigns their DataSource.
            _initialiseListeEtablissementsExclus();
            _initialiseListeEtablissementsInclus();
            _loadEtablissements();
        }

        private void _initialiseListeEtablissementsExclus()
        {
            _lkEtablissementsExclus.DataSourceType = typeof(EtablissementDADSUBindingObject);
            _listeEtablissementsExclus.Actions = PaieGrille.PaieAction.Filtre;
            _listeEtablissementsExclus.CustomStyle = PaieGrille.PaieStyle.None;
            _listeEtablissementsExclus.AddSelectorColumn();
            _listeEtablissementsExclus.ColumnAdd("CodeEtablissement", "Code établissement");
            _listeEtablissementsExclus.ColumnAdd("RaisonSociale", "Raison sociale");
        }

        private void _initialiseListeEtablissementsInclus()
        {
            _lkEtablissementsInclus.DataSourceType = typeof(EtablissementDADSUBindingObject);
            _listeEtablissementsInclus.Actions = PaieGrille.PaieAction.Filtre;
            _listeEtablissementsInclus.CustomStyle = PaieGrille.PaieStyle.None;
            _listeEtablissementsInclus.AddSelectorColumn();
            _listeEtablissementsInclus.ColumnAdd("CodeEtablissement", "Code établissement");
            _listeEtablissementsInclus.ColumnAdd("RaisonSociale", "Raison sociale");
        }

        /// <summary>
        /// Decides which grid an establishment belongs to. With no link record for this declaration
        /// it is excluded. With Déterminé_par_lutilisateur it is included only if the DADSU
        /// resolves its NIC. With Oui it is included. Any other value, such as Non, excludes it.
        /// </summary>
        private bool _etablissementDADSUEstInclus(IEtablissementDADSU etablissementDadsu)
        {
            var dadsuEtablissement = etablissementDadsu.GetFromDADSUEtablissements(_dadsuStockee.InstanceId);

            if (dadsuEtablissement == null)
                return false;

            // Un établissement déterminé par l'utilisateur n'est retenu que si son NIC figure dans la DADSU
            if (dadsuEtablissement.Declare == DeclareEnum.Déterminé_par_lutilisateur
                && _dadsuPaie.GetEtablissementOfNic(etablissementDadsu.Etablissement.Nic) == null)
            {
                return false;
            }

            if (dadsuEtablissement.Declare == DeclareEnum.Oui
                || dadsuEtablissement.Declare == DeclareEnum.Déterminé_par_lutilisateur)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Queries every establishment sorted by CodeEtablissement and keeps those whose inclusion
        /// test matches the flag. For the same model state, a call with true and a call with false
        /// therefore split the set with no overlap. Each call wraps every establishment in a new
        /// binding object.
        /// </summary>
        private UbiDataBindingLinkProperty<EtablissementDADSUBindingObject> _getEtablissements(bool buildEtablissementsInclus)
        {
            var liveDataset = new UbiDataBindingLinkProperty<EtablissementDADSUBindingObject>();

            var etablissementDadsus = _dadsuStockee.MainManager.DeclarationDADSUManager.GetEtablissementDADSUs(
                suchThat: null,
                distinctOn: null,
                sortedBy: "CodeEtablissement");

            foreach (IEtablissementDADSU etablissementDadsu in etablissementDadsus)
            {
                var etablissementDADSUBO = new EtablissementDADSUBindingObject();
                etablissementDADSUBO.SetBusinessObject(etablissementDadsu);

                var etablissementDADSUEstInclus = _etablissementDADSUEstInclus(etablissementDadsu);

                if (buildEtablissementsInclus && etablissementDADSUEstInclus)
                    liveDataset.Add(etablissementDADSUBO);
                else if (!buildEtablissementsInclus && !etablissementDADSUEstInclus)
                    liveDataset.Add(etablissementDADSUBO);
            }

            return liveDataset;
        }

        private void _loadEtablissements()
        {
            // Both lists are rebuilt from the model, so any binding object the grids held before
            // is replaced by a new instance.
            _lkEtablissementsInclus.DataSource = this._getEtablissements(true);
            _lkEtablissementsExclus.DataSource = this._getEtablissements(false);
        }

        #endregion //constructeurs


        #region Evénements

        protected override bool SpecificCommitTransaction()
        {
            _isValid = true;

            // The count is rebuilt from the model, not read from the grid, so it reflects the
            // Declare values as they stand at commit time.
            if (this._getEtablissements(true).Count == 0)
            {
                _isValid = false;
                PaieMessageBoxHelper.PaieMessageBox(this, "Vous devez sélectionnez au moins un établissement.");
                return false;
            }

            SelectionModifiee = true;
            return true;
        }

        #endregion //Evénements

        #region Méthodes

        private void _inclureEtablissements(List<EtablissementDADSUBindingObject> listeEtablissementsAInclure)
        {
            // OuvreTransaction is tested last, so a null or empty list, such as a drop of some
            // other data format, never opens a transaction.
            if (listeEtablissementsAInclure != null
                && listeEtablissementsAInclure.Count > 0
                && OuvreTransaction())
            {
                foreach (var etablissementDADSUBindingObject in listeEtablissementsAInclure)
                {
                    this._inclureEtablissement(etablissementDADSUBindingObject);
                }

                // Reloading makes the moved establishments change grids; without it the grids
                // would still show the old split.
                this._loadEtablissements();
            }
        }

        /// <summary>
        /// Moves one establishment to the declared side, creating its link record for this
        /// declaration first if there is none. A record marked Déterminé_par_lutilisateur is
        /// overwritten with Oui.
        /// </summary>
        private void _inclureEtablissement(EtablissementDADSUBindingObject etablissementDADSUBindingObject)
        {
            var etablissementDadsu = etablissementDADSUBindingObject.EtablissementDADSUInstance;

            if (etablissementDadsu != null)
            {
                var dadsuEtablissement = etablissementDadsu.GetFromDADSUEtablissements(_dadsuStockee.InstanceId);

                if (dadsuEtablissement == null)
                {
                    dadsuEtablissement = _dadsuStockee.AddEtablissementsDADSU(etablissementDadsu);
                }

                if (dadsuEtablissement != null)
                {
                    dadsuEtablissement.Declare = DeclareEnum.Oui;
                }
            }
        }

        private void _exclureEtablissements(List<EtablissementDADSUBindingObject> listeEtablissementsAExclure)
        {
            if (listeEtablissementsAExclure != null
                && listeEtablissementsAExclure.Count > 0
                && OuvreTransaction())
            {
                foreach (EtablissementDADSUBindingObject etablissementDADSUBindingObject in listeEtablissementsAExclure)
                {
                    this._exclureEtablissement(etablissementDADSUBindingObject);
                }

                this._loadEtablissements();
            }
        }

        /// <summary>
        /// Mirror of _inclureEtablissement: it creates the link record when missing, then sets
        /// Declare to Non so _etablissementDADSUEstInclus returns false.
        /// </summary>
        private void _exclureEtablissement(EtablissementDADSUBindingObject etablissementDADSUBindingObject)
        {
            var etablissementDadsu = etablissementDADSUBindingObject.EtablissementDADSUInstance;

            if (etablissementDadsu != null)
            {
                var dadsuEtablissement = etablissementDadsu.GetFromDADSUEtablissements(_dadsuStockee.InstanceId);

                if (dadsuEtablissement == null)
                {
                    dadsuEtablissement = _dadsuStockee.AddEtablissementsDADSU(etablissementDadsu);
                }

                if (dadsuEtablissement != null)
                {
                    dadsuEtablissement.Declare = DeclareEnum.Non;
                }
            }
        }

        /// <summary>
        /// Ticked rows take precedence over highlighted ones. Highlighted items are read only when
        /// ticking produced no record. For example, two ticked rows and three highlighted rows give
        /// back just the two ticked ones. Rows that are not records, and rows whose data is not an
        /// establishment binding object, are skipped. The result may be empty but is never null.
        /// </summary>
        private List<EtablissementDADSUBindingObject> _getSelectedItems(
            PaieGrille grille,
            bool checkedItems,
            bool selectedItems)
        {
            var bindingObjectSelection = new List<EtablissementDADSUBindingObject>();

            if (checkedItems)
            {
                foreach (GridEXRow row in grille.GetCheckedRows())
                {
                    if (row.RowType == RowType.Record)
                    {
                        if (row.DataRow is EtablissementDADSUBindingObject etablissementDADSUBindingObject)
                        {
                            bindingObjectSelection.Add(etablissementDADSUBindingObject);
                        }
                    }
                }
            }

            if (bindingObjectSelection.Count == 0)
            {
                if (selectedItems)
                {
                    foreach (GridEXSelectedItem selectedItem in grille.SelectedItems)
                    {
                        var row = selectedItem.GetRow();

                        if (row != null
                            && row.DataRow is EtablissementDADSUBindingObject etablissementDADSUBindingObject)
                        {
                            bindingObjectSelection.Add(etablissementDADSUBindingObject);
                        }
                    }
                }
            }

            return bindingObjectSelection;
        }

        #endregion //Méthodes

        #region Gestion des boutons Ajout/Retrait
        /// <summary>
        /// Takes the selection from the not-declared grid and moves it to the declared side.
        /// </summary>
        private void _btInclureEtablissements_Click(object sender, EventArgs e)
        {
            var etablissementsAInclure = this._getSelectedItems(_listeEtablissementsExclus, true, true);
            this._inclureEtablissements(etablissementsAInclure);
        }

        /// <summary>
        /// Takes the selection from the declared grid and moves it back to the not-declared side.
        /// </summary>
        private void _btExclureEtablissements_Click(object sender, EventArgs e)
        {
            var etablissementsAExclure = this._getSelectedItems(_listeEtablissementsInclus, true, true);
            this._exclureEtablissements(etablissementsAExclure);
        }
        #endregion //Gestion des boutons Ajout/Retrait

        #region Gestion du drag & drop
        /// <summary>
        /// The "as" cast gives null when the dropped data is not a list of establishment binding
        /// objects, and _exclureEtablissements then does nothing.
        /// </summary>
        private void _listeEtablissementsExclus_DragDrop(object sender, DragEventArgs e)
        {
            // Verification de la validité des données reçues dans le DragDrop
            var etablissementsAExclure = e.Data.GetData(
                typeof(List<EtablissementDADSUBindingObject>)) as List<EtablissementDADSUBindingObject>;

            this._exclureEtablissements(etablissementsAExclure);
        }

        private void _listeEtablissementsInclus_DragDrop(object sender, DragEventArgs e)
        {
            // Verification de la validité des données reçues dans le DragDrop
            var etablissementsAInclure = e.Data.GetData(
                typeof(List<EtablissementDADSUBindingObject>)) as List<EtablissementDADSUBindingObject>;

            this._inclureEtablissements(etablissementsAInclure);
        }

        private void _listeEtablissementsExclus_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = this._determineDragDropEffects(sender as PaieGrille, e);
        }

        private void _listeEtablissementsInclus_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = this._determineDragDropEffects(sender as PaieGrille, e);
        }

        /// <summary>
        /// Allows Move and Scroll only when the dragged data is a list of establishment binding
        /// objects. Then it checks by reference whether the first dragged object is already a row
        /// of the target grid. Grids are rebuilt after each move, so a match means the drag started
        /// in this grid, and the drop is refused.
        /// </summary>
        private DragDropEffects _determineDragDropEffects(PaieGrille grille, DragEventArgs e)
        {
            var effect = DragDropEffects.None;

            if (grille != null)
            {
                var etablissementDADSUBindingObjects =
                    e.Data.GetData(typeof(List<EtablissementDADSUBindingObject>))
                    as List<EtablissementDADSUBindingObject>;

                if (etablissementDADSUBindingObjects != null)
                {
                    effect = DragDropEffects.Move | DragDropEffects.Scroll;

                    // On vérifie si on n'a pas déja l'élément dans la liste qui est draggé
                    var etablissementDADSUBindingObject = etablissementDADSUBindingObjects[0];

                    foreach (GridEXRow row in grille.GetRows())
                    {
                        if (row.DataRow as EtablissementDADSUBindingObject == etablissementDADSUBindingObject)
                        {
                            effect = DragDropEffects.None;
                            break;
                        }
                    }
                }
            }

            return effect;
        }

        private void _listeEtablissementsExclus_MouseMove(object sender, MouseEventArgs e)
        {
            _prepareDragDrop(sender as PaieGrille, e);
        }

        private void _listeEtablissementsInclus_MouseMove(object sender, MouseEventArgs e)
        {
            _prepareDragDrop(sender as PaieGrille, e);
        }

        /// <summary>
        /// Each grid's MouseMove handler passes its own sender here, so both grids behave the same
        /// whichever handler the designer wired to them.
        /// </summary>
        private void _prepareDragDrop(PaieGrille grille, MouseEventArgs e)
        {
            // Only a left-button move starts a drag, and only when _getSelectedItems finds at
            // least one ticked or highlighted establishment.
            if (grille != null
                && e.Button == MouseButtons.Left)
            {
                var etablissementDADSUBindingObjects =
                    this._getSelectedItems(grille, true, true);

                if (etablissementDADSUBindingObjects != null
                    && etablissementDADSUBindingObjects.Count > 0)
                {
                    // The list itself is the drag payload, and the DragOver and DragDrop handlers
                    // read it back by its List type.
                    grille.DoDragDrop(etablissementDADSUBindingObjects, DragDropEffects.Move);
                }
            }
        }
        #endregion //Gestion du drag & drop

        private void FicheDADSU_SelectionEtablissements_SaveButtonClicked(object sender, EventArgs e)
        {
        }
    }
}
