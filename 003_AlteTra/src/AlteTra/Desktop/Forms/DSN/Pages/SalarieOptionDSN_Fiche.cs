/*
 * Edit form for one employee's stock-option record in the DSN pages, bound to a
 * SalarieOptionsDSNBindingObject through BindingSource. The establishment and employee pickers
 * keep each other in step: choosing an establishment narrows the employee list, and choosing an
 * employee moves the establishment picker to that employee's establishment. Before a submit,
 * CheckCoherenceInformationsSaisies validates the fields and
 * FillBindinObjectWithExtraColumnsValues copies the NIR and NTT identifiers from the employee onto
 * the bound object. FormClosing runs the same validation when the dialog result is OK and records
 * the outcome in AllowCloseWithSaving, which SpecificAllowClose returns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Dock;
using AlteTra.Desktop.Forms.Tools.Templates;
using Valdera.Kernel.DataBinding;
using Valdera.Winforms.Binding;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Desktop.Forms.Tools.Helpers;
using Valdera.Kernel.Collections;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
	internal partial class SalarieOptionDSN_Fiche : PaieFicheFromListe
	{
        private PaieCollapsiblePanel CollapsibleInformationsPanel;
        private PaieListeCotEtabForContrat CbEtablissement;
        private AlteTra.Desktop.Forms.Tools.PaieLabel LbEtablissement;
        private AlteTra.Desktop.Forms.Tools.PaieLabel LbDateDSN;
        private AlteTra.Desktop.Forms.Tools.PaieLabel LbCodeContexte;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate DtpDateDSN;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum CbCodeContexte;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox TbLibelleEtablissement;
        private AlteTra.Desktop.Forms.Tools.PaieLabel LbSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieLabel LbNombreOptions;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate DtpDateLeveeOption;
        private AlteTra.Desktop.Forms.Tools.PaieLabel LbDateLeveeOption;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate DtpDateAttribution;
        private AlteTra.Desktop.Forms.Tools.PaieLabel LbDateAttribution;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox TbFractionGain;
        private AlteTra.Desktop.Forms.Tools.PaieLabel LbFractionGain;
        private AlteTra.Desktop.Forms.Tools.PaieLabel LbValeurUnitaire;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox TbNombreOptions;
        private PaieListeCotEtabForContrat CbSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox TbValeurUnitaire;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox TbPrixSouscription;
        private AlteTra.Desktop.Forms.Tools.PaieLabel LbPrixSouscription;
        /// <summary>
        /// Whether the form may close, set by the FormClosing handler and read back through
        /// SpecificAllowClose.
        /// </summary>
        private bool AllowCloseWithSaving = true;
        /// <summary>
        /// Chains to the owner constructor with a null owner.
        /// </summary>
        public SalarieOptionDSN_Fiche() : this(null)
        {
        }

        public SalarieOptionDSN_Fiche(SalarieActionnariatDSN_Liste owner) : base(owner)
        {
            // Must run first, because every control used below is created inside
            // InitializeComponent.
            this.InitializeComponent();
            this.Titre = this.Title;
            Owner = owner;
            this.BindingSource.DataSourceType = typeof(SalarieOptionsDSNBindingObject);

            // Both pickers start on their full lists; the employee list is narrowed only once an
            // establishment is chosen.
            InitListeEtablissements();
            InitListeSalaries();

            TbNombreOptions.SetDecimalKeepZero(true);

            // The three amount fields get two decimals; the format string renders 3.5 as 3.50.
            TbValeurUnitaire.SetDecimalFormat("{0:0.00}");
            TbValeurUnitaire.SetDecimalProperties(2);
            TbValeurUnitaire.SetDecimalKeepZero(true);

            TbFractionGain.SetDecimalFormat("{0:0.00}");
            TbFractionGain.SetDecimalProperties(2);
            TbFractionGain.SetDecimalKeepZero(true);

            TbPrixSouscription.SetDecimalFormat("{0:0.00}");
            TbPrixSouscription.SetDecimalProperties(2);
            TbPrixSouscription.SetDecimalKeepZero(true);
        }

        private void InitListeEtablissements()
        {
            CbEtablissement.SetMainManager(CurrentPaieMainManager);
            CbEtablissement.ReloadDataSource();
        }

        private void InitListeSalaries()
        {
            CbSalarie.SetMainManager(CurrentPaieMainManager);
            CbSalarie.ReloadDataSource();
        }

        /// <summary>
        /// Keeps each employee whose post's establishment has the given InstanceId; if none match,
        /// the returned list is empty rather than null.
        /// </summary>
        private UbiList<ISalarie> ChargerEtFiltrerListeSalariesParEtablissement(Guid IDEtablissement)
        {
            UbiList<ISalarie> ToutesLesPersonnesMorales = PaieQueriesHelper.GetAllSalaries(CurrentPaieMainManager);
            UbiList<ISalarie> ListeFiltree = new UbiList<ISalarie>();
            foreach (ISalarie pm in ToutesLesPersonnesMorales)
            {
                if (pm.SalariePoste.Etablissement.InstanceId == IDEtablissement)
                {
                    ListeFiltree.Add(pm);
                }
            }
            return ListeFiltree;
        }

        /// <summary>
        /// A Guid value replaces the employee picker's source with that establishment's employees;
        /// a null or non-Guid value reloads the full list instead.
        /// </summary>
        private void CbEtablissement_ValueChanged(object sender, EventArgs e)
        {
            if (CbEtablissement.Value != null && CbEtablissement.Value is Guid)
            {
                IEtablissement etablissement = CurrentPaieMainManager.DossierManager.GetEtablissementByPK((Guid)CbEtablissement.Value);
                if (etablissement != null)
                {
                    Guid IdEtablissement = etablissement.InstanceId;
                    UbiList<ISalarie> ListeFiltree = ChargerEtFiltrerListeSalariesParEtablissement(IdEtablissement);
                    CbSalarie.DataSource = ListeFiltree;

                    // If the employee already typed is not in the narrowed list (looked up by
                    // Code), the selection is cleared so the pair stays consistent.
                    if (CbSalarie.Text != string.Empty && ListeFiltree.FirstElementSuchThat("Code=" + Valdera.Kernel.Core.UbiString.Quote(CbSalarie.Text)) == null)
                    {
                        CbSalarie.SelectedIndex = -1;
                    }
                }


            }
            else
                CbSalarie.ReloadDataSource();
        }

        /// <summary>
        /// Moves the establishment picker to the chosen employee's establishment, which can in turn
        /// raise CbEtablissement_ValueChanged and narrow the list around that employee.
        /// </summary>
        private void CbSalarie_ValueChanged(object sender, EventArgs e)
        {
            if (CbSalarie.Text != string.Empty)
            {
                string codeCE = CbSalarie.Text;
                ISalarie CE = CurrentPaieMainManager.SalariesManager.GetSalarieBySK(codeCE);
                if (CE != null)
                {
                    IEtablissement etablissement = CE.SalariePoste.Etablissement;
                    CbEtablissement.Value = etablissement.InstanceId;
                }
            }
        }

        /// <summary>
        /// Checks fields in a fixed order, shows a warning for the first one that fails and returns
        /// false; true means every check passed.
        /// </summary>
        private bool CheckCoherenceInformationsSaisies()
        {
            if (CbSalarie.Text == string.Empty)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le champ Salarié doit être renseigné.");
                return false;
            }

            if (DtpDateDSN.Text == "")
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le champ Date DSN doit être renseigné.");
                return false;
            }

            // Index 2 is the value the Shown handler sets on a new record, so a record whose code
            // was left at that default is rejected.
            if (this.CbCodeContexte.SelectedIndex == 2)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le champ Code contexte doit être renseigné.");
                return false;
            }

            if (TbNombreOptions.Text == "")
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le champ Nombre d'options doit être renseigné.");
                return false;
            }
            double valeurUnitaire = 0;
            // An empty or unparseable text, or zero, counts as not filled in; parsing follows the
            // current culture, so "-5" passes this test and is caught by the next one.
            if (TbValeurUnitaire.Text == "" || !double.TryParse(TbValeurUnitaire.Text, out valeurUnitaire) || valeurUnitaire == 0)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le champ Valeur unitaire doit être renseigné.");
                return false;
            }
            if (valeurUnitaire < 0)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le champ Valeur unitaire est invalide.");
                return false;
            }

            double prixSouscription = 0;
            if (TbPrixSouscription.Text == "" || !double.TryParse(TbPrixSouscription.Text, out prixSouscription) || prixSouscription == 0)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le champ Prix de souscription doit être renseigné.");
                return false;
            }
            if (prixSouscription < 0)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le champ Prix de souscription est invalide.");
                return false;
            }

            double fractionGain = 0;
            // A failed parse leaves 0, so an empty field passes; "150" is rejected as above 100
            // and "-1" as below 0.
            double.TryParse(TbFractionGain.Text, out fractionGain);
            if (fractionGain < 0 || fractionGain > 100)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le champ Fraction du gain est invalide.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the flag last set by the FormClosing handler.
        /// </summary>
        protected override bool SpecificAllowClose()
        {
            return AllowCloseWithSaving;
        }

        /// <summary>
        /// Does nothing for a null object or an unknown matricule; otherwise NIR comes from the
        /// social security number and NTT is first cleared, so a stale value never survives.
        /// </summary>
        private void FillBindinObjectWithExtraColumnsValues(SalarieOptionsDSNBindingObject CurrentBindingObject)
        {
            if (CurrentBindingObject != null)
            {
                //Identifiant NIR et Identifiant NTT pour le salarié
                string matriculeSalarie = CurrentBindingObject.MatriculeSalarie;
                ISalarie salarie = CurrentPaieMainManager.SalariesManager.GetSalarieBySK(matriculeSalarie);
                if (salarie != null)
                {
                    CurrentBindingObject.IdentifiantNIR = salarie.NoSSNumero;
                    CurrentBindingObject.IdentifiantNTT = string.Empty;

                    // Only the first rubric found under that number supplies the NTT value.
                    UbiList<ISalarieDADSURubrique> ListeSalarieDADSURubriques = PaieQueriesHelper.GetSalarieDADSURubriquesParNumero(salarie.SalarieDADSU, "NUMERO_TECHNIQUE_TEMPORAIRE", CurrentPaieMainManager);
                    if (ListeSalarieDADSURubriques != null && ListeSalarieDADSURubriques.Count > 0)
                    {
                        string identifiantNTT = ListeSalarieDADSURubriques[0].Valeur;
                        CurrentBindingObject.IdentifiantNTT = identifiantNTT;
                    }
                }
            }
        }

        /// <summary>
        /// Validation runs before the extra columns are filled, so a cancelled submit leaves the
        /// bound object untouched.
        /// </summary>
        private void BindingSource_OnBeforeSubmit(object sender, CancelEventArgs e)
        {
            if (!CheckCoherenceInformationsSaisies())
            {
                e.Cancel = true;
                return;
            }

            SalarieOptionsDSNBindingObject CurrentBindingObject = (SalarieOptionsDSNBindingObject)this.BindingSource.Current;
            FillBindinObjectWithExtraColumnsValues(CurrentBindingObject);
        }

        private void SalarieOptionDSN_Fiche_Shown(object sender, EventArgs e)
        {
            // Defaults apply only when creating a record, never when editing an existing one.
            if (this.BindingSource.EditMode == UbiDataBindingManager.EditMode.Creation)
            {                
                //Init valeurs par défaut
                DtpDateDSN.Value = DateTime.Now;
                CbCodeContexte.SelectedIndex = 2;
                TbNombreOptions.Text = "0";
            }
        }

        /// <summary>
        /// The flag is reset to true on every close attempt, so one failed check does not block
        /// later closes.
        /// </summary>
        private void SalarieOptionDSN_Fiche_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.AllowCloseWithSaving = true;
            // Only an OK close is validated; a failure changes the result to Ignore and makes
            // SpecificAllowClose return false.
            if (this.DialogResult == DialogResult.OK && !CheckCoherenceInformationsSaisies())
            {
                this.AllowCloseWithSaving = false;
                this.DialogResult = DialogResult.Ignore;
            }
        }
    }
}
