/*
 * Edits one calculation record in two tabs: the first binds its code, label, target zone,
 * calculation type, formula and external data to the current CalculDonneeBindingObject, and the
 * second lists its elements, which are rubrique and cumul associations, in a grid. The add buttons
 * open a picker that offers only rubriques or cumuls not yet associated. Each pick then creates an
 * association through the declarations manager, and the grid is rebound to the record's Elements.
 * Deleting grid rows removes the matching associations. The business object of the current record
 * is cached in _calculDonnee and cleared whenever the current record changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Choix.PlanPaie;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.PlanPaie;
using AlteTra.Report.BindingObjects;
using Valdera.Kernel.Meta;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    internal partial class OldParametrageCalculDonnee : FicheForm
    {
        /// <summary>
        /// Created once in the constructor and reused for every click of the zone picker button.
        /// </summary>
        private ListeZonesDeclaration _listeZonesDeclaration;
        /// <summary>
        /// Filled lazily by CalculDonnee and reset to null by FicheBindingSource_CurrentChanged, so
        /// it always matches the record now current.
        /// </summary>
        private ICalculDonnee _calculDonnee;

        private OldParametrageCalculDonnee()
            : this(null, null)
        {
        }

        public OldParametrageCalculDonnee(PaieForm owner, Type typeDonnees)
            : base(owner)
        {
            InitializeComponent();

            TitreFiche = "???";
            TitreGroupeFiche = "Paramétrage déclaration";

            _listeElements.DataSourceType = typeof(ElementCalculDonnee);

            // Grid deletions go through SupprimerLignes to _grilleElements_DeletingRecord, which
            // removes the associations from the business object.
            _grilleElements.AddDeleteColumn(true);
            _grilleElements.SupprimerLignes = rows => _grilleElements_DeletingRecord(_grilleElements, new PaieRowActionCancelEventArgs(rows, true));

            _listeZonesDeclaration = new ListeZonesDeclaration();
        }

        #region Propriétés

        /// <summary>
        /// Requires a current record: when Current is null, reading Transactable fails.
        /// </summary>
        protected ICalculDonnee CalculDonnee
        {
            get
            {
                if (_calculDonnee == null)
                {
                    // The association lists are read from this business object, so it is cached on
                    // first use, until the current record changes.
                    _calculDonnee = (ICalculDonnee)((CalculDonneeBindingObject)FicheBindingSource.Current).Transactable;
                }

                return _calculDonnee;
            }
        }

        #endregion


        #region Evènements surchargés

        /// <summary>
        /// For example, Code "C01" and Libelle "Brut" give "C01 - Brut". With no current record the
        /// title is left as it was.
        /// </summary>
        protected override void SetTitreFicheEnCours()
        {
            CalculDonneeBindingObject calculDonnee = ((CalculDonneeBindingObject)FicheBindingSource.Current);
            if (calculDonnee != null)
            {
                TitreFicheEnCours = string.Format("{0} - {1}", calculDonnee.Code, calculDonnee.Libelle);
            }
        }

        #endregion

        #region gestion des éléments
        /// <summary>
        /// New rubrique associations default to Addition and to the Base element. The record is
        /// linked only through IdCalculDonnee, and the caller rebinds the grid once the whole batch
        /// has been added.
        /// </summary>
        private void _ajouterRubrique(Guid idRubrique)
        {
            // Every add and remove opens with this guard, so the first change of a batch starts
            // editing and later changes reuse the open transaction.
            if (!IsInTransaction)
            {
                FicheBindingSource.Edit();
            }

            IAssociationCalculDonneeRubrique association = CurrentPaieMainManager.DeclarationsManager.CreateAssociationCalculDonneeRubrique();
            association.IdCalculDonnee = CalculDonnee.InstanceId;
            association.IdRubrique = idRubrique;
            association.Sens = AjoutEnum.Addition;
            association.Element = TypeElementCalculDonneeEnum.Base;
        }

        private void _supprimerRubrique(Guid idRubrique)
        {
            if (!IsInTransaction)
            {
                FicheBindingSource.Edit();
            }

            // The id comes from an existing grid element, so a matching association is expected.
            // The two null arguments leave the other lookup criteria unset.
            IAssociationCalculDonneeRubrique association = CalculDonnee.GetFromAssociationsCalculDonneeRubrique(idRubrique, null, null);
            association.Delete();
        }

        private void _ajouterCumul(Guid idCumul)
        {
            if (!IsInTransaction)
            {
                FicheBindingSource.Edit();
            }

            IAssociationCalculDonneeCumul association = CurrentPaieMainManager.DeclarationsManager.CreateAssociationCalculDonneeCumul();
            association.IdCalculDonnee = CalculDonnee.InstanceId;
            association.IdCumul = idCumul;
            association.Sens = AjoutEnum.Addition;
        }

        private void _supprimerCumul(Guid idCumul)
        {
            if (!IsInTransaction)
            {
                FicheBindingSource.Edit();
            }

            IAssociationCalculDonneeCumul association = CalculDonnee.GetFromAssociationsCalculDonneeCumul(idCumul);
            association.Delete();
        }

        /// <summary>
        /// Returns every rubrique of the plan that has no association with this record yet, wrapped
        /// as binding objects. The picker therefore cannot offer one that is already linked.
        /// </summary>
        private List<RubriqueBindingObject> _listeRubriquesDisponibles()
        {
            List<RubriqueBindingObject> listeRubriquesDisponibles = new List<RubriqueBindingObject>();

            foreach (IRubrique rubrique in CurrentPaieMainManager.PlanPaieManager.GetAllRubriques())
            {
                if (CalculDonnee.GetFromAssociationsCalculDonneeRubrique(rubrique.InstanceId, null, null) == null)
                {
                    RubriqueBindingObject item = new RubriqueBindingObject();
                    item.SetBusinessObject(rubrique);
                    listeRubriquesDisponibles.Add(item);
                }
            }

            return listeRubriquesDisponibles;
        }

        /// <summary>
        /// Adds an association for each rubrique chosen in the dialog. Nothing changes if the
        /// dialog is cancelled or if nothing was selected.
        /// </summary>
        private void _btAjouterRubrique_Click(object sender, EventArgs e)
        {
            using (ChoixRubriques form = new ChoixRubriques())
            {
                form.RubriquesDisponibles.AddRange(_listeRubriquesDisponibles());

                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    bool ajout = false;
                    foreach (RubriqueBindingObject rubrique in form.RubriquesSelectionnees)
                    {
                        _ajouterRubrique(rubrique.InstanceId);
                        ajout = true;
                    }

                    // Assigns the record's Elements again so the grid shows the new associations.
                    // Binding is suspended around the swap.
                    if (ajout)
                    {
                        _grilleElements.SuspendBinding();
                        _listeElements.DataSource = ((CalculDonneeBindingObject)FicheBindingSource.Current).Elements;
                        _grilleElements.ResumeBinding();
                    }
                }
            }
        }

        /// <summary>
        /// Works like _listeRubriquesDisponibles, but for cumuls, which are looked up by id alone.
        /// </summary>
        private List<CumulBindingObject> _listeCumulsDisponibles()
        {
            List<CumulBindingObject> listeCumulsDisponibles = new List<CumulBindingObject>();

            foreach (ICumul cumul in CurrentPaieMainManager.PlanPaieManager.GetAllCumuls())
            {
                if (CalculDonnee.GetFromAssociationsCalculDonneeCumul(cumul.InstanceId) == null)
                {
                    CumulBindingObject item = new CumulBindingObject();
                    item.SetBusinessObject(cumul);
                    listeCumulsDisponibles.Add(item);
                }
            }

            return listeCumulsDisponibles;
        }

        /// <summary>
        /// Same flow as the rubrique button. Cumul associations get only the Addition default and
        /// no element type.
        /// </summary>
        private void _btAjouterCumul_Click(object sender, EventArgs e)
        {
            using (ChoixCumuls form = new ChoixCumuls())
            {
                form.CumulsDisponibles.AddRange(_listeCumulsDisponibles());

                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    bool ajout = false;
                    foreach (CumulBindingObject cumul in form.CumulsSelectionnes)
                    {
                        _ajouterCumul(cumul.InstanceId);
                        ajout = true;
                    }

                    if (ajout)
                    {
                        _grilleElements.SuspendBinding();
                        _listeElements.DataSource = ((CalculDonneeBindingObject)FicheBindingSource.Current).Elements;
                        _grilleElements.ResumeBinding();
                    }
                }
            }
        }

        /// <summary>
        /// A row may carry a cumul association, a rubrique association, or both, and each is
        /// checked and removed on its own. The cast assumes every row holds an ElementCalculDonnee.
        /// </summary>
        private void _grilleElements_DeletingRecord(object sender, PaieRowActionCancelEventArgs e)
        {
            ElementCalculDonnee element;
            foreach (GridEXRow row in e.Rows)
            {
                element = row.DataRow as ElementCalculDonnee;
                if (element.AssociationCalculDonneeCumul != null)
                {
                    _supprimerCumul(element.AssociationCalculDonneeCumul.Cumul.InstanceId);
                }

                if (element.AssociationCalculDonneeRubrique != null)
                {
                    _supprimerRubrique(element.AssociationCalculDonneeRubrique.Rubrique.InstanceId);
                }
            }
        }
        #endregion

        private void _cbSens_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void _cbElement_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The text box is bound to ZoneCalculee. If the dialog is cancelled, the text box keeps
        /// its previous value.
        /// </summary>
        private void _btChoixZoneDeclaration_Click(object sender, EventArgs e)
        {
            if (_listeZonesDeclaration.ShowDialog(this) == DialogResult.OK)
            {
                _tbZoneDeclaration.Text = _listeZonesDeclaration.NomZoneSelectionnee;
            }
        }

        /// <summary>
        /// Keeps the element grid and the detail combos bound to the elements of the record now
        /// current (none once a new record is cancelled).
        /// </summary>
        private void FicheBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Clearing the cache makes the next CalculDonnee read use the new record's business
            // object.
            _calculDonnee = null;
            // The ?. leaves the element list with a null source when no record is current, for
            // example after a new record is cancelled.
            _listeElements.DataSource = ((CalculDonneeBindingObject)FicheBindingSource.Current)?.Elements;
        }


    }
}
