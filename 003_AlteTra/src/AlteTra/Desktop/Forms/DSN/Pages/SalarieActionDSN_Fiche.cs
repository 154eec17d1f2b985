/*
 * Edit form for one employee share-action record, bound to a SalarieActionsDSNBindingObject. The
 * constructor fills the establishment and employee lists and sets the decimal display of the
 * numeric fields. The two lists stay in step: picking an establishment narrows the employee list
 * to its staff, and typing an employee's matricule selects that employee's establishment. Before
 * the binding source submits, CheckCoherenceInformationsSaisies validates the entry and, on
 * success, the NIR and NTT are copied from the employee. Closing with OK runs the same check
 * again, and its result is stored in AllowCloseWithSaving, which SpecificAllowClose returns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Report.BindingObjects;
using Valdera.Kernel.Collections;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    /// Fiche Action (SalarieActionnariatDSN)
    /// </summary>
    internal partial class SalarieActionDSN_Fiche : PaieFicheFromListe
    {
        #region Constructeur
        /// <summary>
        /// Chains to the owner constructor with a null owner.
        /// </summary>
        public SalarieActionDSN_Fiche() : this(null)
        {
        }

        /// <summary>
        /// Set by the FormClosing handler and returned by SpecificAllowClose; true until a closing
        /// check fails.
        /// </summary>
        private bool AllowCloseWithSaving = true;

        public SalarieActionDSN_Fiche(SalarieActionnariatDSN_Liste owner) : base(owner)
        {
            // Must run first, because the controls used below are created here.
            InitializeComponent();
            Titre = this.Title;
            this.Owner = owner;
            BindingSource.DataSourceType = typeof(SalarieActionsDSNBindingObject);

            InitListeEtablissements();
            InitListeSalaries();

            // Two decimals with kept zeros, so a value of 12.5 shows as 12.50 in both amount
            // fields.
            TbNombreActions.SetDecimalKeepZero(true);
            TbValeurUnitaire.SetDecimalFormat("{0:0.00}");
            TbValeurUnitaire.SetDecimalProperties(2);
            TbValeurUnitaire.SetDecimalKeepZero(true);
            TbFractionGain.SetDecimalFormat("{0:0.00}");
            TbFractionGain.SetDecimalProperties(2);
            TbFractionGain.SetDecimalKeepZero(true);
        }

        #endregion constructeur

        #region Initialisation des combobox
        /// <summary>
        /// Gives the establishment list the current main manager before loading it, since the
        /// reload reads through that manager.
        /// </summary>
        private void InitListeEtablissements()
        {
            CbEtablissement.SetMainManager(CurrentPaieMainManager);
            CbEtablissement.ReloadDataSource();
        }

        /// <summary>
        /// Loads the full employee list; CbEtablissement_ValueChanged later replaces it with one
        /// establishment's employees.
        /// </summary>
        private void InitListeSalaries()
        {
            CbSalarie.SetMainManager(CurrentPaieMainManager);
            CbSalarie.ReloadDataSource();
        }

        #endregion Initialisation des combobox

        #region Chargement des listes déroulantes

        /// <summary>
        /// Charge la liste des salariés de l'établissement choisi
        /// </summary>
        /// <param name="IDEtablissement">UID de l'établissement</param>
        /// <returns>Liste des salariés</returns>
        private UbiList<ISalarie> ChargerEtFiltrerListeSalariesParEtablissement(Guid IDEtablissement)
        {
            // Reads every employee and keeps, in their original order, those whose post belongs to
            // the given establishment; the result is empty when none match.
            UbiList<ISalarie> ListSalaries = PaieQueriesHelper.GetAllSalaries(this.CurrentPaieMainManager);
            UbiList<ISalarie> ListSalaries2 = new UbiList<ISalarie>();
            foreach (ISalarie Salarie in ListSalaries)
            {
                if (Salarie.SalariePoste.Etablissement.InstanceId == IDEtablissement)
                    ListSalaries2.Add(Salarie);
            }
            return ListSalaries2;
        }

        /// <summary>
        /// Lors du changement de la sélection de l etablissement, charge la liste des salariés de l'établissement
        /// </summary>
        /// <param name="sender">CbEtablissement</param>
        /// <param name="e">Inutile</param>
        private void CbEtablissement_ValueChanged(object sender, System.EventArgs e)
        {
            // Any value that is not a Guid, such as a cleared selection, takes the else branch and
            // restores the full employee list.
            if (CbEtablissement.Value != null && CbEtablissement.Value is Guid)
            {
                IEtablissement currentEtablissement = CurrentPaieMainManager.DossierManager.GetEtablissementByPK((Guid)CbEtablissement.Value);
                if (currentEtablissement != null)
                {
                    Guid IDEtablissement = currentEtablissement.InstanceId;
                    UbiList<ISalarie> listSalaries = ChargerEtFiltrerListeSalariesParEtablissement(IDEtablissement);
                    // Replaces the employee list; the typed matricule is then checked against the
                    // new list.
                    CbSalarie.DataSource = listSalaries;

                    if (CbSalarie.Text != string.Empty)
                    {
                        // Le salarié saisi n'appartient pas à l'établissement sélectionné
                        ISalarie currentSalarie = listSalaries.FirstElementSuchThat("Code=" + Valdera.Kernel.Core.UbiString.Quote(CbSalarie.Text));
                        // The matricule matches no code in the new list, so the employee selection
                        // is cleared rather than left pointing at another establishment's
                        // employee.
                        if (currentSalarie == null)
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
        /// Quand le mtricule du salarié est rempli de manière manuelle,
        /// init de l'établissement 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbSalarie_ValueChanged(object sender, EventArgs e)
        {
            // An empty matricule leaves the establishment unchanged.
            if (CbSalarie.Text != string.Empty)
            {
                string currentMatriculeSalarie = this.CbSalarie.Text; ;
                ISalarie currentSalarie = CurrentPaieMainManager.SalariesManager.GetSalarieBySK(currentMatriculeSalarie);
                if (currentSalarie != null)
                {
                    IEtablissement currentEtablissement = currentSalarie.SalariePoste.Etablissement;
                    // Setting this value can raise CbEtablissement_ValueChanged, which refilters
                    // the employee list to this establishment; the employee then stays selected
                    // because it belongs to it.
                    CbEtablissement.Value = currentEtablissement.InstanceId;
                }
            }
        }

        /// <summary>
        /// Vérifie la cohérence des informations saisies dans le DSN
        /// </summary>
        /// <returns> True si les données sont cohérentes</returns>
        private bool CheckCoherenceInformationsSaisies()
        {
            // --- > Test du salarié en champ obligatoire
            if (CbSalarie.Text == string.Empty)
            {
                // Each failed check shows one message and returns false, so only the first problem
                // found is reported.
                PaieMessageBoxHelper.PaieMessageBoxAttention(this,
                    $"Le champ {LbSalarie.Text} doit être renseigné."
                    );

                return false;
            }
            // --- > Test de la date DSN : champ obligatoire
            if (DtpDateDSN.Text == string.Empty)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this,
                    "Le champ Date doit être renseigné."
                    );

                return false;
            }
            // --- > Test du code contexte : champ obligatoire
            if (CbCodeContexte.SelectedIndex == 2)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this,
                    $"Le champ {LbCodeContexte.Text} doit être renseigné."
                    );

                return false;
            }
            // --> Test du nombre d'actions : champ obligatoire
            if (TbNombreActions.Text == string.Empty )
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this,
                    $"Le champ {LbNombreActions.Text} doit être renseigné."
                    );

                return false;
            }
            // --> Test de la valeur unitaire de l'action : champ obligatoire
            double valeurUnitaire = 0; 
            // Empty, unparseable and zero values all give the same message. Parsing follows the
            // current culture. A negative value such as -3.00 passes this test and is rejected by
            // the next one.
            if (TbValeurUnitaire.Text == string.Empty || !double.TryParse(TbValeurUnitaire.Text, out valeurUnitaire) || valeurUnitaire == 0)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this,
                    "Le champ Valeur unitaire d'actions doit être renseigné."
                    );

                return false;
            }
            // --> Test de valeur unitaire négative
            if (valeurUnitaire < 0)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this,
                    "Le champ Valeur unitaire d'actions est invalide."
                    );

                return false;
            }
            // --> Test fraction gain acquisition : pourcentage compris entre 0 et 100
            double fractionGain = 0; 
            // The parse result is ignored; unparseable or empty text leaves 0, which is inside the
            // range, so the field is in effect optional.
            double.TryParse(TbFractionGain.Text, out fractionGain);
            // Both bounds are inclusive: 100 is accepted, 100.01 is rejected.
            if (fractionGain < 0 || fractionGain > 100)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this,
                    "Le champ Fraction du gain acquisition est invalide."
                    );

                return false;
            }
           
            return true;
        }
        #endregion fins aspect specifique à la DSN

        /// <summary>
        /// Autorise la fermeture uniquement si les informations saisies sont cohérentes.
        /// </summary>
        protected override bool SpecificAllowClose()
        {
            // Reflects only the latest closing attempt, because the FormClosing handler resets the
            // flag on each attempt.
            return AllowCloseWithSaving;
        }      

        /// <summary>
        /// Renseigne les données du bindingObject par rapport aux données de type extracolonnes 
        /// </summary>
        private void FillBindinObjectWithExtraColumnsValues(SalarieActionsDSNBindingObject CurrentBindingObject)
        {
            // A null object, or a matricule that matches no employee, leaves both identifiers
            // untouched.
            if (CurrentBindingObject != null)
            {
                string salarieMatricule = CurrentBindingObject.MatriculeSalarie;
                ISalarie refSalarie = CurrentPaieMainManager.SalariesManager.GetSalarieBySK(salarieMatricule);
                if (refSalarie != null)
                {
                    /////////////////// Alimentation des variables calculées 
                    // NIR
                    CurrentBindingObject.IdentifiantNIR = refSalarie.NoSSNumero;
                    // Identifiant NTT
                    CurrentBindingObject.IdentifiantNTT = string.Empty;
                    // The NTT is reset to empty before the lookup, so an employee without this
                    // rubric never keeps an earlier value; when there are several entries, the
                    // first is used.
                    UbiList<ISalarieDADSURubrique> listSalarieDadsuCurrent = PaieQueriesHelper.GetSalarieDADSURubriquesParNumero(refSalarie.SalarieDADSU, "NUMERO_TECHNIQUE_TEMPORAIRE", CurrentPaieMainManager);
                    if (listSalarieDadsuCurrent != null && listSalarieDadsuCurrent.Count > 0)
                    { 
                        string NumeroTechnique =listSalarieDadsuCurrent[0].Valeur;                              // Le NTT du salarié
                        CurrentBindingObject.IdentifiantNTT = NumeroTechnique;
                    }
                }
            }
        }

        #region Gestion de l'enregistrement

        private void BindingSource_OnBeforeSubmit(object sender, CancelEventArgs e)
        {
            // Validation runs before the object is read, so a cancelled submit never fills in the
            // extra columns.
            if (!CheckCoherenceInformationsSaisies())
            {
                e.Cancel = true;
                return;
            }
            SalarieActionsDSNBindingObject currentAction = (((SalarieActionsDSNBindingObject)BindingSource.Current));

            FillBindinObjectWithExtraColumnsValues(currentAction);
            
        }

        #endregion Gestion de l'enregistrement


        #region Gestion de l'affichage des données à la creation
        private void SalarieActionDSN_Fiche_Shown(object sender, EventArgs e)
        {
            // Defaults apply only when a record is being added; editing an existing record keeps
            // its bound values.
            if (BindingSource.EditMode == Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.Add)
            {
                // The date control uses a month-year picker, so in practice only the current month
                // and year matter.
                this.DtpDateDSN.Value = System.DateTime.Now;
                this.CbCodeContexte.SelectedIndex = 2;
                this.TbNombreActions.Text = "0";
            }    
        }

        #endregion Gestion de l'affichage des données à la creation

        private void SalarieActionDSN_Fiche_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reset on every attempt, so a failed check does not block a later close.
            AllowCloseWithSaving = true;

            // Only an OK close is checked; cancelling closes without validation.
            if (DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // Verification des informations saisies
                if (!CheckCoherenceInformationsSaisies())
                {
                    AllowCloseWithSaving = false;
                    // Replaces OK so the close is not treated as a confirmed save; the false flag
                    // is returned by SpecificAllowClose.
                    this.DialogResult = System.Windows.Forms.DialogResult.Ignore;
                    return;
                }
            }
        }
    }
}
