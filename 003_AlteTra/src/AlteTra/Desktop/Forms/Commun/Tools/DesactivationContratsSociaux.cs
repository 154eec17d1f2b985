/*
 * Shows an employee's external social contracts in a grid and lets the user switch their
 * deactivated flag on or off. When the constructor gets an employee, the selection panel is hidden
 * and the grid is filled at once. Otherwise the user picks an employee in the combo and clicks the
 * button, and _remplitListe falls back to the combo's selection because Salarie is null. The
 * grid's two custom actions change the Desactive flag of the selected rows' entities inside one
 * transaction scope, then reload the list. Factory-modified notifications reload the list through
 * _refreshListe on the UI thread, unless _canRefreshListe is false.
 */
namespace AlteTra.Desktop.Forms.Commun.Tools
{
    #region References

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Janus.Windows.GridEX;
    using AlteTra.Desktop.Forms.Tools;
    using AlteTra.Desktop.Forms.Tools.Controls;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;
    using AlteTra.Model.LienPaieExterne;
    using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
    using AlteTra.Desktop.Forms.Tools.Templates;
    using AlteTra.Model.Salaries;
    using AlteTra.Model.Main;
    using AlteTra.Report.BindingObjects;
    #endregion

    /// <summary>
    /// Modale de désactivation des contrats sociaux.
    /// </summary>
    internal partial class DesactivationContratsSociaux : PaieFiche
    {
        #region Variables

        /// <summary>
        /// Read by _refreshListe: while false, factory notifications do not reload the grid.
        /// _activeRefresh sets it back to true and reloads at once.
        /// </summary>
        private bool _canRefreshListe = true;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        private DesactivationContratsSociaux() : this(null)
        {
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="owner">La fenêtre maître.</param>
        /// <param name="salarie">Optionnel, le salarié.</param>
        public DesactivationContratsSociaux(PaieForm owner, ISalarie salarie = null)
            : base(TypeFiche.Fermer, owner)
        {
            // Must run first, since the panel and grid used below are created here.
            InitializeComponent();
            Titre = salarie != null 
                ? $"Contrats sociaux du salarié : {salarie.Code} {salarie.Nom} {salarie.Prenom}"
                : "Désactivation des contrats sociaux";

            Title = "Déclarations sociales";
            Salarie = salarie;

            // The combo, text box and button are only useful when no employee was given.
            _pnSelectionSalarie.Visible = salarie is null;

            // Columns and actions are set up before _remplitListe assigns a DataSource.
            _initialiseGrille();

            // Without an employee the grid stays empty until the button is clicked.
            if (salarie != null)
            {
                _remplitListe(salarie);
            }
        }

        #endregion

        #region Méthodes
        protected override PaieGrille[] GrillesRegisteredForProxies
        {
            get
            {
                // Each read of the getter adds the bulletin entity model to the grid's factory
                // list, then returns this grid as the only registered one.
                _grilleContrats.FactoriesRegisteredForProxies.Add(AlteTra.Model.Bulletins.CstBulletin.EntiteModel);
                return new PaieGrille[] { _grilleContrats };
            }
        }

        private void _activeRefresh()
        {
            _canRefreshListe = true;
            _remplitListe(Salarie);
        }

        private void _desactiveRefresh()
        {
            _canRefreshListe = false;
        }

        /// <summary>
        /// The flag argument is ignored; it exists only so the method fits _synchroProxyDelegate
        /// for Invoke.
        /// </summary>
        private void _refreshListe(bool bidon)
        {
            if (_canRefreshListe)
            {
                _remplitListe(Salarie);
            }
        }

        protected override void FactoryModifiedEventHandler(UbiBaseObject.Factory factory)
        {
            // Called off the UI thread, the refresh is marshalled with Invoke, which waits for it
            // to finish. The delegate is created on first use and then reused.
            if (InvokeRequired)
            {
                if (_synchroProxy == null)
                    _synchroProxy = _refreshListe;
                Invoke(_synchroProxy, true);
                return;
            }

            this._refreshListe(true);
        }
        private delegate void _synchroProxyDelegate(bool keepSelection);
        private _synchroProxyDelegate _synchroProxy;

        /// <summary>
        /// Référence au salarié fourni au constructeur.
        /// </summary>
        protected ISalarie Salarie { get; }

        /// <summary>
        /// Sets Desactive on the entity of each selected row that is still active. Rows already
        /// deactivated, or whose entity is no longer found by its Id, are skipped. For example,
        /// with three selected rows, one already deactivated and one with no entity, only one
        /// entity changes and bModifFaite becomes true.
        /// </summary>
        private void _desactiverContrats(object sender, EventArgs e)
        {
            var bModifFaite = false;
            UbiErrorContainer uec = new UbiErrorContainer();
            using (var scope = new UbiTransactionScope(CurrentPaieMainManager))
            {
                foreach (GridEXRow row in _grilleContrats.GetLignesSelectionnees())
                {
                    // The cast works because _remplitListe binds a list of _contratAffiche.
                    var contrat = row.DataRow as _contratAffiche;
                    if (contrat.Desactive) continue;

                    var contratEntity = CurrentPaieMainManager.LienPaieExterneManager.GetSalarieContratExterneByPK(contrat.IdContrat);
                    if (contratEntity == null) continue;

                    bModifFaite = true;
                    contratEntity.Desactive = true;
                }

                // Commit runs even when no entity changed. Errors go into uec, which ShowErrors
                // then reads.
                scope.Commit(uec, true);
            }

            //On ne renvoie aucun message d'erreur pour l'instant s'il n'y en pas :
            if (PaieErreursPage.ShowErrors("Désactivation des contrats sociaux", uec, this))
            {
            }
            else
            {
                // The grid rows are snapshots taken at load time, so they must be rebuilt to show
                // the new flags. This happens only when no error was shown and something changed.
                if (bModifFaite) _remplitListe(Salarie);
            }
        }

        /// <summary>
        /// Mirror of _desactiverContrats: only selected rows that are currently deactivated are
        /// reactivated, and the same skip, commit and reload rules apply.
        /// </summary>
        private void _activerContrats(object sender, EventArgs e)
        {
            var bModifFaite = false;
            UbiErrorContainer uec = new UbiErrorContainer();
            using (UbiTransactionScope scope = new UbiTransactionScope(CurrentPaieMainManager))
            {
                foreach (GridEXRow row in _grilleContrats.GetLignesSelectionnees())
                {
                    var contrat = row.DataRow as _contratAffiche;
                    if (!contrat.Desactive) continue;

                    var contratEntity = CurrentPaieMainManager.LienPaieExterneManager.GetSalarieContratExterneByPK(contrat.IdContrat);
                    if (contratEntity == null) continue;

                    bModifFaite = true;
                    contratEntity.Desactive = false;
                }

                scope.Commit(uec, true);
            }

            //On ne renvoie aucun message d'erreur pour l'instant s'il n'y en pas :
            if (PaieErreursPage.ShowErrors("Activation des contrats sociaux", uec, this))
            {
            }
            else
            {
                if (bModifFaite) _remplitListe(Salarie);
            }

        }

        private static void _contratFormattingRow(object sender, RowLoadEventArgs e)
        {
            // Group header rows have no _contratAffiche behind them, so only record rows get a
            // style.
            if (e.Row.RowType != RowType.Record) return;

            var contrat = e.Row.DataRow as _contratAffiche;
            if (contrat.Desactive)
            {
                //Désactivé ==> visuellement le contrat devient "barré"
                e.Row.RowStyle = new GridEXFormatStyle();
                e.Row.RowStyle.FontStrikeout = TriState.True;
            }
            else
            {
                //Actif ==> Pas de style particulier
                e.Row.RowStyle = null;
            }
        }

        /// <summary>
        /// Supplies the grid's custom action list. Each action runs its handler on the rows picked
        /// in the selector column.
        /// </summary>
        private List<PaieGrille.Action> _ajouteActionsContrat()
        {
            return new List<PaieGrille.Action>
            {
                new PaieGrille.Action("Activer", null, "Activer le ou les contrats sélectionnés", _activerContrats, 70),
                new PaieGrille.Action("Désactiver", null, "Désactiver le ou les contrats sélectionnés", _desactiverContrats, 70),
            };
        }

        private void _initialiseGrille()
        {
            // Read-only grid: changes happen only through the two actions.
            _grilleContrats.AllowEdit = InheritableBoolean.False;

            _grilleContrats.Actions = PaieGrille.PaieAction.Custom;
            _grilleContrats.AjouteActions = _ajouteActionsContrat;

            // The selector column provides the multi-row selection that GetLignesSelectionnees
            // returns.
            _grilleContrats.AddSelectorColumn();
            _grilleContrats.GroupByBoxVisible = false;

            // The column is kept so that rows can be grouped by organism type. With the group-by
            // box hidden, the user cannot change this grouping.
            GridEXColumn column = _grilleContrats.ColumnAdd("TypeOrganisme", "Type", null, false);
            _grilleContrats.ColumnAdd("CodeOrganisme", "Organisme");
            _grilleContrats.ColumnAdd("Reference", "Référence");
            _grilleContrats.ColumnAdd("DateDebutValidite", "Date début validité");
            _grilleContrats.ColumnAdd("DateFinValidite", "Date fin validité");
            _grilleContrats.RootTable.Groups.Add(column);

            _grilleContrats.FormattingRow += _contratFormattingRow;
        }

        /// <summary>
        /// Clears the grid so it never shows the previous employee's contracts before the button is
        /// clicked. It also refreshes the text box linked to this combo, which shows its Label
        /// property.
        /// </summary>
        private void _cbSalarie_ValueChanged(object sender, EventArgs e)
        {
            _grilleContrats.DataSource = null;
            _cbSalarie.MajTextBoxAssociees();
        }

        /// <summary>
        /// Uses the given employee, or else the combo's selected SalarieBindingObject. If neither
        /// gives an employee, the grid keeps its current content.
        /// </summary>
        private void _remplitListe(ISalarie salarie)
        {
            var sal = salarie;
            if (sal == null)
            {
                var element = _cbSalarie.SelectedItem as SalarieBindingObject;
                if (element != null) sal = element.SalarieInstance;
            }
            if (sal != null)
            {
                // Builds a new list of snapshots on each call, so later changes to the entities
                // show only after another reload.
                List<_contratAffiche> contrats = new List<_contratAffiche>();
                foreach (var contrat in sal.SalarieContratExternes)
                {
                    contrats.Add(new _contratAffiche(contrat));
                }
                _grilleContrats.DataSource = contrats;
            }
        }

        private void _btAfficherContrats_Click(object sender, EventArgs e)
        {
            // The button is only visible when Salarie is null, so this call reads the employee
            // from the combo.
            _remplitListe(Salarie);
        }

        #endregion

        #region Classes privées

        /// <summary>
        /// Read-only row snapshot whose property names match the keys passed to ColumnAdd.
        /// Desactive drives the strikeout style and decides which rows each action changes.
        /// </summary>
        private class _contratAffiche
        {
            /// <summary>
            /// ID du contrat.
            /// </summary>
            public Guid IdContrat { get; }

            /// <summary>
            /// Type d'organisme.
            /// </summary>
            public string TypeOrganisme { get; }

            /// <summary>
            /// Code de l'organisme.
            /// </summary>
            public string CodeOrganisme { get; }

            /// <summary>
            /// Numéro de contrat/référence.
            /// </summary>
            public string Reference { get; }

            /// <summary>
            /// Indique si le contrat est désactivé.
            /// </summary>
            public bool Desactive { get; }

            /// <summary>
            /// Date de début de validité du contrat.
            /// </summary>
            public UbiDate DateDebutValidite { get; }

            /// <summary>
            /// Date de fin de validité du contrat.
            /// </summary>
            public UbiDate DateFinValidite { get; }

            public _contratAffiche(ISalarieContratExterne contrat)
            {
                IdContrat = contrat.InstanceId;
                Desactive = contrat.Desactive;
                DateDebutValidite = contrat.DateDebutValidite;
                DateFinValidite = contrat.DateFinValidite;

                // The organism type chooses the reference source: for organisms recognised by
                // EstCaisseIP, the contract reference value is used; for all others, the
                // attachment number.
                var type = contrat.CaisseExterne.TypeOrganisme;
                TypeOrganisme = type.GetLabelFromEnum();
                // The "as string" casts give null when the stored info is not a string, which
                // leaves the cell empty.
                CodeOrganisme = contrat.GetInfoContrat(CstContratExterne.CodeDestinataire, null, null, true) as string;

                if (Model.DeclarationDADSU.LienCalculsDADSU.DADSUPaieHelper.EstCaisseIP(type))
                {
                    Reference = contrat.GetInfoContrat(CstContratExterneValeurs.ReferenceContrat, null, null, true) as string;
                    return;
                }

                Reference = contrat.GetInfoContrat(CstContratExterne.NumeroRattachement, null, null, true) as string;
            }
        }

        #endregion

        /// <summary>
        /// Initialisation de la modale.
        /// </summary>
        /// <param name="owner">Owner.</param>
        /// <param name="salarie">Optionnel, le salarié.</param>
        public static void AfficheModale(PaieForm owner, ISalarie salarie = null)
        {
            // The using block disposes the form once ShowDialog returns.
            using (DesactivationContratsSociaux fiche = new DesactivationContratsSociaux(owner, salarie))
            {
                if (fiche == null || fiche.IsDisposed) return;
                fiche.ShowDialog();
            }
        }
    }
}
