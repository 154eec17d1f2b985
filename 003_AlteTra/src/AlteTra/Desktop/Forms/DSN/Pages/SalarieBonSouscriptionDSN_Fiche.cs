/*
 * Edits one share-subscription record bound to SalarieBonsSouscriptionDSNBindingObject. The
 * establishment and employee lists keep each other in step: choosing an establishment narrows the
 * employee list to that establishment's staff, and choosing an employee sets the establishment.
 * Before the binding source submits, the entered values are validated, and a record that passes
 * receives the employee's NoSSNumero plus a value read from a DADSU rubric. A close with OK runs
 * the same validation; on failure it clears the flag returned by SpecificAllowClose and changes
 * DialogResult to Ignore.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.Main;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Model.Dossier;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Salaries;
using AlteTra.Report.BindingObjects;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal partial class SalarieBonSouscriptionDSN_Fiche : PaieFicheFromListe
    {
        // Variable utilisée pour gérer la fermeture de la fiche.
        private Boolean AllowCloseWithSaving = true;

        public SalarieBonSouscriptionDSN_Fiche() : this(null) { }

        /// <summary>
        /// The owner list is passed to the base class and also stored in Owner. Both lists receive
        /// their full data before any filtering; CbSalarie is narrowed later by
        /// CbEtablissement_ValueChanged.
        /// </summary>
        public SalarieBonSouscriptionDSN_Fiche(SalarieActionnariatDSN_Liste owner) : 
                base(owner) 
        {
            InitializeComponent();
            Titre = Title;
            Owner = owner;
            BindingSource.DataSourceType = typeof(SalarieBonsSouscriptionDSNBindingObject);

            InitListeEtablissements();
            InitListeSalaries();

            // The three amount fields get two decimals and the "{0:0.00}" format. TbNombreTitres
            // gets only the keep-zero setting, not that format.
            TbNombreTitres.SetDecimalKeepZero(true);
            TbValeurUnitaire.SetDecimalFormat("{0:0.00}");
            TbValeurUnitaire.SetDecimalProperties(2);
            TbValeurUnitaire.SetDecimalKeepZero(true);
            TbFractionGain.SetDecimalFormat("{0:0.00}");
            TbFractionGain.SetDecimalProperties(2);
            TbFractionGain.SetDecimalKeepZero(true);
            TbPrixAcquisition.SetDecimalFormat("{0:0.00}");
            TbPrixAcquisition.SetDecimalProperties(2);
            TbPrixAcquisition.SetDecimalKeepZero(true);
        }

        private void InitListeEtablissements()
        {
            // The main manager is set before ReloadDataSource is called.
            CbEtablissement.SetMainManager(CurrentPaieMainManager);
            CbEtablissement.ReloadDataSource();
        }

        private void InitListeSalaries()
        {
            CbSalarie.SetMainManager(CurrentPaieMainManager);
            CbSalarie.ReloadDataSource();
        }

        
        #region Filtrage sur Salariés
        /// <summary>
        /// Loads every employee and keeps those whose SalariePoste.Etablissement.InstanceId equals
        /// the given id. It returns a new list, which is empty when nothing matches. Example: three
        /// employees, two of them in establishment A, give a list of two.
        /// </summary>
        private UbiList<ISalarie> ChargerEtFiltrerListeSalariesParEtablissement(Guid IDEtablissement)
        {
            UbiList<ISalarie> ListeSalarie = PaieQueriesHelper.GetAllSalaries(CurrentPaieMainManager);
            UbiList<ISalarie> ListeSalarieFiltree = new UbiList<ISalarie>();

            foreach (ISalarie salarie in ListeSalarie)
            {
                if (salarie.SalariePoste.Etablissement.InstanceId == IDEtablissement)
                {
                    ListeSalarieFiltree.Add(salarie);
                }
            }

            return ListeSalarieFiltree;
        }

        /// <summary>
        /// Changer la liste des salariés en fonction de l'établissement
        /// </summary>
        private void CbEtablissement_ValueChanged(object sender, EventArgs e)
        {
            // Only a Guid value leads to filtering. A null or non-Guid value takes the else
            // branch, which reloads the full employee list.
            if (CbEtablissement.Value != null && CbEtablissement.Value is Guid)
            {
                IEtablissement Etablissement = CurrentPaieMainManager.DossierManager.GetEtablissementByPK((Guid) CbEtablissement.Value);
                // If no establishment is found for the key, nothing changes and the current
                // employee list stays as it is.
                if (Etablissement != null)
                {
                    Guid IDEtablissement = Etablissement.InstanceId;
                    UbiList<ISalarie> LstSalDuContrat = ChargerEtFiltrerListeSalariesParEtablissement(IDEtablissement);
                    CbSalarie.DataSource = LstSalDuContrat;

                    // Clears the selection when the typed employee code is not a Code in the
                    // filtered list. Example: employee S01 belongs to establishment B; choosing A
                    // empties the selection, while choosing B keeps it.
                    if (CbSalarie.Text != string.Empty && LstSalDuContrat.FirstElementSuchThat("Code=" + UbiString.Quote(CbSalarie.Text)) == null)
                    {
                        CbSalarie.SelectedIndex = -1;
                    }
                }
            }
            else
            {
                CbSalarie.ReloadDataSource();
            }
        }

        /// <summary>
        /// Changer le libellé établissement en fonction du salarié
        /// </summary>
        private void CbSalarie_ValueChanged(object sender, EventArgs e)
        {
            // An empty text or an unknown matricule leaves the establishment unchanged.
            if (CbSalarie.Text != string.Empty)
            {
                string lMatriculeSalarie = CbSalarie.Text;
                ISalarie lSalarie = CurrentPaieMainManager.SalariesManager.GetSalarieBySK(lMatriculeSalarie);

                if (lSalarie != null)
                {
                    IEtablissement etab = lSalarie.SalariePoste.Etablissement;
                    // Setting this value can fire CbEtablissement_ValueChanged, which refilters
                    // CbSalarie. The employee belongs to that establishment, so the Code check
                    // there keeps the selection.
                    CbEtablissement.Value = etab.InstanceId;
                }
            }
        }
        #endregion

        #region BindingSource
        /// <summary>
        /// Checks the fields in this order, shows one message and returns false at the first
        /// failure. For the unit value, the purchase price and the duration, an empty field, an
        /// unreadable value and zero all count as missing, so the later negative checks only see
        /// non-zero numbers. Example: "-5" passes the zero test and then fails as invalid. Nombre
        /// de titres is only checked for empty text.
        /// </summary>
        private Boolean CheckCoherenceInformationsSaisies()
        {
            if (CbSalarie.Text == string.Empty)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le champ Salarié doit être renseigné.");
                return false;
            }

            if (DtpDateDSN.Text == string.Empty)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le champ Date DSN doit être renseigné.");
                return false;
            }

            if (TbNombreTitres.Text == string.Empty)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le champ Nombre de titres doit être renseigné.");
                return false;
            }

            Double lValeurUnitaireTitres = 0;
            if (TbValeurUnitaire.Text == string.Empty || !Double.TryParse(TbValeurUnitaire.Text, out lValeurUnitaireTitres) || lValeurUnitaireTitres == 0)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le champ Valeur unitaire doit être renseigné.");
                return false;
            }

            if (lValeurUnitaireTitres < 0)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le champ Valeur unitaire est invalide.");
                return false;
            }

            Double lPrixAcquisitionTitres = 0;
            if (TbPrixAcquisition.Text == string.Empty || !Double.TryParse(TbPrixAcquisition.Text, out lPrixAcquisitionTitres) || lPrixAcquisitionTitres == 0)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le champ Prix d'acquisition doit être renseigné.");
                return false;
            }

            if (lPrixAcquisitionTitres < 0)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le champ Prix d'acquisition est invalide.");
                return false;
            }

            // N'est pas obligatoire
            double lFractionGain = 0;
            // TryParse sets the value to 0 when parsing fails, so an empty or unreadable fraction
            // passes. The allowed range is 0 to 100 inclusive, so 150 is rejected.
            Double.TryParse(TbFractionGain.Text, out lFractionGain);

            if (lFractionGain < 0 || lFractionGain > 100)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le champ Fraction du gain est invalide.");
                return false;
            }
            
            int lDureeExerciceActivite = 0;
            if (TbDureeExercice.Text == string.Empty || !Int32.TryParse(TbDureeExercice.Text, out lDureeExerciceActivite) || lDureeExerciceActivite == 0)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le champ Durée d'exercice activité bénéficiaire doit être renseigné.");
                return false;
            }

            if (lDureeExerciceActivite < 0)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le champ Durée d'exercice activité bénéficiaire est invalide.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the flag that the FormClosing handler sets.
        /// </summary>
        protected override bool SpecificAllowClose()
        {
            return AllowCloseWithSaving;
        }
        
        /// <summary>
        /// A null object is skipped. An employee not found by matricule leaves both identifiers as
        /// they were. Otherwise the NTT is reset to empty and then takes the value of the first
        /// rubric found under that number, if there is one.
        /// </summary>
        private void FillBindinObjectWithExtraColumnsValues(SalarieBonsSouscriptionDSNBindingObject CurrentBindingObject)
        {
            if (CurrentBindingObject != null)
            {
                string lMatriculeSalarie = CurrentBindingObject.MatriculeSalarie;
                ISalarie lSalarie = CurrentPaieMainManager.SalariesManager.GetSalarieBySK(lMatriculeSalarie);
                
                if (lSalarie != null)
                {
                    CurrentBindingObject.IdentifiantNIR = lSalarie.NoSSNumero;
                    CurrentBindingObject.IdentifiantNTT = string.Empty;
                 
                    UbiList<ISalarieDADSURubrique> lRubrDADS = PaieQueriesHelper.GetSalarieDADSURubriquesParNumero(lSalarie.SalarieDADSU, "NUMERO_TECHNIQUE_TEMPORAIRE", CurrentPaieMainManager);
                    if (lRubrDADS != null && lRubrDADS.Count > 0)
                    {
                        string lValeur = lRubrDADS[0].Valeur;
                        CurrentBindingObject.IdentifiantNTT = lValeur;
                    }
                }
            }
        } 
       
        private void BindingSource_OnBeforeSubmit(object sender, CancelEventArgs e)
        {
            // Validation runs first, so a cancelled submit does not fill in the extra columns.
            if (!CheckCoherenceInformationsSaisies())
            {
                e.Cancel = true;
                return;
            }
            SalarieBonsSouscriptionDSNBindingObject lCurrentBindingObject = (SalarieBonsSouscriptionDSNBindingObject) BindingSource.Current;
            FillBindinObjectWithExtraColumnsValues(lCurrentBindingObject);
        }
        #endregion

        private void SalarieBonSouscriptionDSN_Fiche_Shown(object sender, EventArgs e)
        {
            // Defaults apply only to new records; existing records keep their bound values.
            if (BindingSource.EditMode == Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.NEW)
            {
                DtpDateDSN.Value = DateTime.Now;
                // The zero duration fails validation, so the user must change it before saving.
                TbDureeExercice.Text = "0";
                TbNombreTitres.Text = "0";
            }
        }

        private void SalarieBonSouscriptionDSN_Fiche_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is reset on each close attempt, so an earlier failed OK does not block a
            // later close.
            AllowCloseWithSaving = true;
            
            // Only a close with OK is validated; every other DialogResult closes without these
            // checks.
            if (DialogResult == DialogResult.OK && !CheckCoherenceInformationsSaisies())
            {
                AllowCloseWithSaving = false;
                DialogResult = DialogResult.Ignore;
            }
        }        
    }
}
