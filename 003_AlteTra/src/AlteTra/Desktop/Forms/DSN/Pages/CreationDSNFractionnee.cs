/*
 * Wizard page that gathers the settings for a split monthly DSN: one establishment, a month, a
 * number of fractions and, for a mixed establishment, an agricultural or general partial scope.
 * OnLoad filters the establishment combo, fills defaults and shows the mixed and version panels
 * only when they apply, and the establishment ValueChanged handler keeps the mixed panel enabled
 * in step with the selection. IsValid checks the entries, and PageLeave writes them into the
 * parameters shared through the handler. The page offers Finish and Cancel but no Previous or
 * Next.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    /// Création d'une DSN Fractionnée 
    /// </summary>
    internal partial class CreationDSNFractionnee : PaieUserControl, IPaieNamedWizardPage
    {
        public CreationDSNFractionnee()
            : this(null)
        {
        }

        public CreationDSNFractionnee(CreationDSNParametresHandler handler)
        {
            InitializeComponent();
            _handler = handler;
            // Set once at construction, on the parameters shared through the handler, so the
            // handler must be supplied.
            _handler.Parametres.SaisieForceeNombreFractions = true;
        }

        /// <summary>
        /// Filter given to the establishment combo; it edits the list in place, dropping
        /// PhysiqueASocialPas establishments and, in PASRAU mode, any type other than
        /// PhysiqueASocial or Gerant, otherwise any type other than Normal or NePasDeclarer.
        /// </summary>
        private void _filtreEtablissementsNePasDeclarer(object dataSource)
        {
            List<EtablissementBindingObject> etablissements = (List<EtablissementBindingObject>)dataSource;
            if (etablissements != null)
            {
                // Walks from the end so that removing an item never shifts those still to be
                // visited.
                for (int i = etablissements.Count - 1; i >= 0; i--)
                {
                    EtablissementBindingObject etabl = etablissements[i];
                    TypeDeclarationDSNEtablissement DSN = DSNPaieHelper.GetEtablissementTypeDSNMensuelle(etabl.EtablissementInstance, CurrentPaieMainManager);     
                    bool remove = false;

                    bool PasMensuel = DSN == TypeDeclarationDSNEtablissement.PhysiqueASocialPas;

                    bool NiMensuel = (_handler.Parametres.EstPASRAU && DSN != TypeDeclarationDSNEtablissement.PhysiqueASocial && DSN != TypeDeclarationDSNEtablissement.Gerant)
                        || (!_handler.Parametres.EstPASRAU && DSN != TypeDeclarationDSNEtablissement.Normal && DSN != TypeDeclarationDSNEtablissement.NePasDeclarer);
                        
                    if (PasMensuel ||
                        NiMensuel)
                    {
                        remove = true;
                    }

                    if (remove)
                    {
                        etablissements.Remove(etabl);
                    }
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Assigned before ReloadControls so the filter is in place when the controls reload.
            _cbEtablissementFractionnement.FiltreDataSourceMethod = _filtreEtablissementsNePasDeclarer;
            ReloadControls();

            // Defaults to the first day of the previous month: on 15 March it gives 1 February,
            // and in January AddMonths rolls back to December of the prior year.
            DateTime precedent = DateTime.Today.AddMonths(-1);
            _dpPeriode.Value = new DateTime(precedent.Year, precedent.Month, 1);
            // Allows empty text or at most two digits, so the count tops out at 99; IsValid then
            // requires more than 1.
            _tbNombreFractions.RegularExpression = @"^[0-9]{0,2}$";
            _tbNombreFractions.Text = "2";
            // Shown only when DSNPaieHelper reports a normal mixed establishment to declare.
            _pnEntrepriseMixte.Visible = DSNPaieHelper.ExisteEtablissementADeclarerNormalMixte(CurrentPaieMainManager);
            // Enabled only when the selected establishment is mixed. The establishment ValueChanged
            // handler keeps it in step afterwards.
            EtablissementBindingObject etablSelectionne = _cbEtablissementFractionnement.SelectedItem as EtablissementBindingObject;
            _pnEntrepriseMixte.Enabled = etablSelectionne != null && DSNPaieHelper.GetEtablissementMixte(etablSelectionne.EtablissementInstance, CurrentPaieMainManager);
            _initialiseComboVersion();

            ValidateChildren();
        }

        private void _initialiseComboVersion()
        {
            // The version choice appears only when the setting asks for it and the declaration is
            // not PASRAU; otherwise VersionDsn keeps its current value.
            _pnVersion.Visible = AlteTra.Desktop.Main.PaieSettings.DemandeDsnVersion && !_handler.Parametres.EstPASRAU;
            if (_pnVersion.Visible)
            {
                SaisieDSNHelper.RemplitComboBoxVersionDSN(_cbVersion, false);
                // The binding writes the chosen version straight into the handler's parameters, so
                // PageLeave does not copy it.
                _cbVersion.DataBindings.Add(new Binding("SelectedValue", _handler.Parametres, "VersionDsn"));
            }
        }

        #region IPaieNamedWizardPage Members

        public string PageName
        {
            get
            {
                return "CreationDSNFractionnee";
            }
        }

        public string NextPageName
        {
            get
            {
                // No following page; with AllowsNext false, Finish is the only way forward.
                return null;
            }
        }

        public void PageEnter(bool forwardDirection)
        {
        }

        public void PageLeave(bool forwardDirection)
        {
            int tauxFraction = 1;
            // TryParse always overwrites the out value, so the initial 1 never survives: empty or
            // invalid text yields 0.
            int.TryParse(_tbNombreFractions.Text, out tauxFraction);

            // Relies on an establishment being selected, which IsValid requires.
            EtablissementBindingObject etabl = _cbEtablissementFractionnement.SelectedItem as EtablissementBindingObject;

            // A non-mixed establishment is declared in full; a mixed one gets Agricole when that
            // button is checked and General otherwise.
            CreationDSNParametres.ChampDeclarationDSNEnum DsnType = CreationDSNParametres.ChampDeclarationDSNEnum.Totale;

            if (DSNPaieHelper.GetEtablissementMixte(etabl.EtablissementInstance, CurrentPaieMainManager))
            {
                if (_rbAgricole.Checked)
                {
                    DsnType = CreationDSNParametres.ChampDeclarationDSNEnum.Agricole;
                }
                else
                {
                    DsnType = CreationDSNParametres.ChampDeclarationDSNEnum.General;
                }
            }

            // mise a jour des paramètres DSN Fractionnees
            _handler.Parametres.Periode = _dpPeriode.Value;
            // Clearing first leaves the parameters holding only this one establishment, whatever
            // was added before.
            _handler.Parametres.ClearAllEtablissementsDSNMensuelle();
            _handler.Parametres.AddEtablissementDSNMensuelle(etabl.InstanceId, DsnType, tauxFraction, CurrentPaieMainManager);
        }

        public void DoReset()
        {
        }

        public bool AllowsPrevious()
        {
            return false;
        }

        public bool AllowsFinish()
        {
            return true;
        }

        public bool AllowsNext()
        {
            return false;
        }

        public bool AllowsCancel()
        {
            return true;
        }

        public bool IsValid()
        {
            EtablissementBindingObject etabl = _cbEtablissementFractionnement.SelectedItem as EtablissementBindingObject;
            if (etabl == null)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(PaieParentForm, "Vous devez sélectionner l'établissement à déclarer.");
                _cbEtablissementFractionnement.Focus();
                return false;
            }

            int taux;
            // Example: "0" or "1" fails, "2" to "99" passes, and empty text fails the parse.
            if (!int.TryParse(_tbNombreFractions.Text, out taux) || taux <= 1)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(PaieParentForm, "Vous devez renseigner le nombre de fractions supérieur à 1.");
                _tbNombreFractions.Focus();
                return false;
            }

            if (DSNPaieHelper.GetEtablissementMixte(etabl.EtablissementInstance, CurrentPaieMainManager))
            {
                // A mixed establishment needs one of the two partial scopes, the same choice
                // PageLeave maps to Agricole or General.
                if (!_rbAgricole.Checked && !_rbGeneral.Checked)
                {
                    // Spécialité de l'établissement mixte
                    PaieMessageBoxHelper.PaieMessageBoxAttention(PaieParentForm, "Dans le cas d'un établissement mixte, vous devez sélectionner le type de déclaration partielle.");
                    return false;
                }
            }

            return true;
        }

        private void _cbEtablissementFractionnement_ValueChanged(object sender, EventArgs e)
        {
            // While the panel is hidden it keeps the state OnLoad gave it.
            if (_pnEntrepriseMixte.Visible)
            {
                // Disabled first so that clearing the selection or picking a non-mixed
                // establishment leaves it disabled.
                _pnEntrepriseMixte.Enabled = false;
                EtablissementBindingObject etabl = _cbEtablissementFractionnement.SelectedItem as EtablissementBindingObject;
                if (etabl != null)
                {
                    _pnEntrepriseMixte.Enabled = DSNPaieHelper.GetEtablissementMixte(etabl.EtablissementInstance, CurrentPaieMainManager);
                }
            }
        }
  #endregion
    }
}
