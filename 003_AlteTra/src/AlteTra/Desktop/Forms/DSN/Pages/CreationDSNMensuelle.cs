/*
 * Implements the monthly DSN wizard page: it narrows the establishment list to those declarable in
 * the current mode, picks default period and selections on load, and shows the mixed-regime and
 * multi-deadline options only when they apply. OnLoad installs the filter callback before
 * reloading the combo so the reload applies it. PageEnter sets up the deadline panel, IsValid
 * checks the user's choices, and PageLeave writes period, deadlines and per-establishment scope
 * into the handler's shared Parametres, which the other pages read to decide navigation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal partial class CreationDSNMensuelle : PaieUserControl, IPaieNamedWizardPage
    {
        /// <summary>
        /// Shared with the other wizard pages; OnLoad, the filter callback and most navigation
        /// members read _handler.Parametres, so the page needs a non-null handler before it is
        /// loaded or navigated.
        /// </summary>
        private readonly CreationDSNParametresHandler _handler;

        /// <summary>
        /// Chains to the main constructor with a null handler.
        /// </summary>
        public CreationDSNMensuelle() : this(null)
        {
        }

        public CreationDSNMensuelle(CreationDSNParametresHandler handler)
        {
            InitializeComponent();
            _handler = handler;
        }

        /// <summary>
        /// Cette méthode est une méthode de callback permettant de supprimer les établissements non vant être délcarés en DSN mensuelle
        /// </summary>
        /// <param name="dataSource"></param>
        private void _filtreEtablissementsNePasDeclarer(object dataSource)
        {
            // A direct cast: a null source stays null and is skipped below, but a source of any
            // other type throws InvalidCastException.
            System.Collections.Generic.List<EtablissementBindingObject> objEtabs = (System.Collections.Generic.List<EtablissementBindingObject>)dataSource;
            if (objEtabs != null)
            {
                // Walks backwards so removing an item only shifts entries already visited; with
                // four items, removing index 2 moves index 3 down, which was already checked.
                for (int i = objEtabs.Count - 1; i >= 0; i--)
                {
                    EtablissementBindingObject objEtab = objEtabs[i];

                    TypeDeclarationDSNEtablissement etaTypeDSNMensuelle = DSNPaieHelper.GetEtablissementTypeDSNMensuelle(objEtab.EtablissementInstance, CurrentPaieMainManager);

                    bool CondEtaSRAE = etaTypeDSNMensuelle == TypeDeclarationDSNEtablissement.NePasDeclarer;
                    // && binds tighter than ||, so these are two alternatives. In PASRAU mode only
                    // PASRAU normal and nil establishments stay. Otherwise only normal and nil stay
                    // (the kinds the creation declares). NePasDeclarer is dropped in both modes.
                    bool CondTypeEta = _handler.Parametres.EstPASRAU &&
                        etaTypeDSNMensuelle != TypeDeclarationDSNEtablissement.NormalPASRAU &&
                        etaTypeDSNMensuelle != TypeDeclarationDSNEtablissement.NeantPASRAU
                        || _handler.Parametres.EstPASRAU == false &&
                        etaTypeDSNMensuelle != TypeDeclarationDSNEtablissement.Normal &&
                        etaTypeDSNMensuelle != TypeDeclarationDSNEtablissement.Neant;

                    if (CondEtaSRAE || CondTypeEta)
                    {
                        objEtabs.Remove(objEtab);
                    }
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
                       
            // Must be set before ReloadControls, which reloads the list so the filter removes the
            // establishments that cannot be declared monthly.
            _cbEtablissementsDeclares.FiltreDataSourceMethod = _filtreEtablissementsNePasDeclarer;
            _cbEtablissementsDeclares.Confidentialite = Main.PaieConfidentialite.GetTypeDeclarationConfidentialite(Main.PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNMensuelle);

            //Rechargement a cause de filtre sur etablissement par rapport a DSN mensuel
            ReloadControls();

            // Defaults to the first day of the previous month: a day in March gives 1 February, a
            // day in January gives 1 December of the previous year.
            var dtDefault = DateTime.Today.AddMonths(-1);
            _dpPeriode.Value = new DateTime(dtDefault.Year, dtDefault.Month, 1);
            // Every establishment left after filtering starts selected.
            _cbEtablissementsDeclares.CheckAll();

            //Affichage des checkbox declaration sur entreprise mixte 
            if (!_handler.Parametres.EstPASRAU && DSNPaieHelper.ExisteEtablissementMixte(CurrentPaieMainManager))
            {
                // The mixed panel appears only outside PASRAU and when a mixed establishment
                // exists; both partial regimes start checked, so a mixed establishment is declared
                // for both unless the user unchecks one.
                _pnEntrepriseMixte.Visible = true;
                _ckAgricole.Checked = true;
                _ckGeneral.Checked = true;
            }
            else
            {
                _pnEntrepriseMixte.Visible = false;
                _ckAgricole.Checked = false;
                _ckGeneral.Checked = false;
            }

            // Runs validation on child controls once the defaults are in place.
            ValidateChildren();
        }

        #region IPaieWizardPageWithNavigation Members

        public string PageName
        {
            get
            {
                return "CreationDSNMensuelle";
            }
        }

        public string NextPageName
        {
            get
            {
                // Checked in a fixed priority: work stoppage, then end of contract, then data
                // seeding; null means this page is the last.
                if (_handler.Parametres.TypeCreationDSNArretTravail) { return "CreationDSNArretTravail"; }
                if (_handler.Parametres.TypeCreationDSNFinContrat) { return "CreationDSNFinContrat"; }
                if (_handler.Parametres.TypeCreationDSNAmorcageDonnees) { return "CreationDSNAmorcageDonnees"; }
                return null;
            }
        }

        public void PageEnter(bool forwardDirection)
        {
            // Runs on every entry, so both deadlines are checked again even if the user unchecked
            // one before leaving the page; when hidden, the checkboxes keep their state but
            // PageLeave ignores them.
            if (!_handler.Parametres.EstPASRAU && DSNPaieHelper.ExisteEtablissementEcheanceMixte(CurrentPaieMainManager, _handler.Parametres.VersionDsnCahier))
            {
                _pnMultiEcheances.Visible = true;
                _ckEcheance5.Checked = true;
                _ckEcheance15.Checked = true;
            }
            else
            {
                _pnMultiEcheances.Visible = false;
            }
        }

        public void PageLeave(bool forwardDirection)
        {
            _handler.Parametres.Periode = _dpPeriode.Value;

            if (_pnMultiEcheances.Visible == true)
            {
                // Index 0 is the 5th-of-month deadline, index 1 the 15th; null tells later steps
                // that no deadline split was offered.
                _handler.Parametres.EcheancesDeclaration = new bool[] { _ckEcheance5.Checked, _ckEcheance15.Checked };
            }
            else
            {
                _handler.Parametres.EcheancesDeclaration = null;
            }

            // Cleared first so leaving the page several times does not add the same establishments
            // twice.
            _handler.Parametres.ClearAllEtablissementsDSNMensuelle();

            if (_cbEtablissementsDeclares.CheckedItems != null)
            {
                foreach (EtablissementBindingObject item in _cbEtablissementsDeclares.CheckedItems)
                {
                    // Non-mixed establishments are always declared in full; a mixed one gets flags
                    // built from the checkboxes, so only the agricole box checked gives Agricole
                    // and both give Agricole | General.
                    CreationDSNParametres.ChampDeclarationDSNEnum EtatControle = CreationDSNParametres.ChampDeclarationDSNEnum.Totale;
                    if (DSNPaieHelper.GetEtablissementMixte(item.EtablissementInstance, CurrentPaieMainManager))
                    {
                        EtatControle = CreationDSNParametres.ChampDeclarationDSNEnum.Aucun;
                        if (_ckAgricole.Checked)
                        {
                            EtatControle = EtatControle | CreationDSNParametres.ChampDeclarationDSNEnum.Agricole;
                        }
                        if (_ckGeneral.Checked)
                        {
                            EtatControle = EtatControle | CreationDSNParametres.ChampDeclarationDSNEnum.General;
                        }
                    }
                    _handler.Parametres.AddEtablissementDSNMensuelle(item.EtablissementInstance, EtatControle, CurrentPaieMainManager);
                }
            }
        }

        public void DoReset()
        {
        }

        public bool AllowsPrevious()
        {
            // Going back is allowed only while no nature is fixed yet, or when the settings ask
            // for the DSN version on the previous page.
            return _handler.Parametres.Nature == NatureDSN.Aucun || Main.PaieSettings.DemandeDsnVersion;
        }

        public bool AllowsFinish()
        {
            // Finish is offered when the nature is already monthly or when no other creation type
            // is queued after this page.
            return _handler.Parametres.Nature == NatureDSN.DSNMensuelle ||
              (_handler.Parametres.TypeCreationDSNArretTravail == false && _handler.Parametres.TypeCreationDSNFinContrat == false && _handler.Parametres.TypeCreationDSNAmorcageDonnees == false);
        }

        public bool AllowsNext()
        {
            // Next requires an open nature and at least one other creation type, which matches
            // NextPageName returning a page name.
            return _handler.Parametres.Nature == NatureDSN.Aucun &&
              (_handler.Parametres.TypeCreationDSNArretTravail || _handler.Parametres.TypeCreationDSNFinContrat || _handler.Parametres.TypeCreationDSNAmorcageDonnees);
        }

        public bool AllowsCancel()
        {
            return true;
        }

        public bool IsValid()
        {
            // Checks run in order and stop at the first failure, showing a message and, for most
            // checks, focusing the offending control.
            if (_cbEtablissementsDeclares.CheckedItems == null || _cbEtablissementsDeclares.CheckedItems.Length < 1)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(PaieParentForm, "Vous devez sélectionner au moins " +
                  "un établissement à déclarer.");
                    _cbEtablissementsDeclares.Focus();
                    return false;
            }

            for (int i = 0; i < _cbEtablissementsDeclares.CheckedItems.Length; i++)
            {
                // A null entry in CheckedItems is rejected before PageLeave reads
                // EtablissementInstance from each item.
                if (_cbEtablissementsDeclares.CheckedItems[i] == null)
                {
                    MessageBox.Show("Veuillez choisir des établissements valides.");
                    return false;
                }
            }

            //Cas entreprise mixte et controle sélection partielle sur type déclaration 
            if (_pnEntrepriseMixte.Visible && _pnEntrepriseMixte.Enabled)
            {
                // Enabled is managed by the checked-values handler, so this check only runs when
                // at least one selected establishment is mixed.
                if (_ckAgricole.Checked == false && _ckGeneral.Checked == false)
                {
                    PaieMessageBoxHelper.PaieMessageBoxAttention(PaieParentForm, "Dans le cas d'une entreprise mixte, vous devez sélectionner au moins " +
                            "un type de déclaration partielle.");
                    _ckAgricole.Focus();
                    return false;
                }
            }

            //Cae controle sélection d'au moins une échéance en cas de missions assurance chomage
            if (_pnMultiEcheances.Visible == true && _ckEcheance5.Checked == false && _ckEcheance15.Checked == false)
            {
                // Both deadlines unchecked would give an array of two false values, so at least
                // one is required while the panel is shown.
                PaieMessageBoxHelper.PaieMessageBoxAttention(PaieParentForm, "Vous devez sélectionner une échéance pour les déclarations.");
                _ckEcheance5.Focus();
                return false;
            }


            return true;
        }


        private void _cbEtablissementsDeclares_CheckedValuesChanged(object sender, EventArgs e)
        {
            if (_pnEntrepriseMixte.Visible == true)
            {
                // Disabled first, then re-enabled and left early at the first selected mixed
                // establishment, so the partial-regime options apply only when such an
                // establishment is chosen.
                _pnEntrepriseMixte.Enabled = false;

                if (this._cbEtablissementsDeclares != null && this._cbEtablissementsDeclares.CheckedItems != null)
                {
                    foreach (EtablissementBindingObject item in this._cbEtablissementsDeclares.CheckedItems)
                    {
                        if (DSNPaieHelper.GetEtablissementMixte(item.EtablissementInstance, CurrentPaieMainManager))
                        {
                            _pnEntrepriseMixte.Enabled = true;
                            return;
                        }
                    }
                }
            }
        }

        #endregion IPaieWizardPageWithNavigation Members
    }
}
