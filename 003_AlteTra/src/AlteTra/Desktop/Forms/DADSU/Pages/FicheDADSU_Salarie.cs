/*
 * Page for one employee, optionally focused on one activity or inactivity period. Assigning
 * Salarie swaps which employee's RubriqueGroupe is partially loaded: the previous group is
 * unloaded before the new one is loaded. GroupeEnCours then gives the base page the new group.
 * Titre builds its text from whichever period is set.
 */
using System.Collections.Generic;

using Janus.Windows.GridEX;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.DADSU.Tools;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    internal partial class FicheDADSU_Salarie : DADSUFicheControl
    {
        private FSalarie _salarie;

        #region Propriétés

        public FSalarie Salarie
        {
            get { return _salarie; }
            set
            {
                // Reassigning the same instance does nothing, so the group is not unloaded and
                // reloaded.
                if (!ReferenceEquals(_salarie, value))
                {
                    if (_salarie != null)
                    {
                        // The first argument is true only when the page has a wizard whose
                        // FormControlesInternes is not null.
                        _salarie.Groupe.UnloadChargementPartiel(
                            AssistantDadsu != null && AssistantDadsu.FormControlesInternes != null, false);
                    }
                    _salarie = value;
                    // Assigning null throws NullReferenceException here, after _salarie has
                    // already become null.
                    _salarie.Groupe.LoadChargementPartiel();
                }
            }
        }

        protected override RubriqueGroupe GroupeEnCours
        {
            get { return Salarie.Groupe; }
        }

        public List<FSalarie> Salaries
        {
            get { return DADSUPaieManager.Dadsu.GetAllSalaries(); }
        }

        public FSalariePeriodeActivite Activite { get; set; }

        public List<FSalariePeriodeActivite> Activites
        {
            // Activites and Inactivites read straight from the current Salarie, so they throw
            // while none is set.
            get { return Salarie.PeriodesActivite; }
        }

        public FSalariePeriodeInactivite Inactivite { get; set; }

        public List<FSalariePeriodeInactivite> Inactivites
        {
            get { return Salarie.PeriodesInactivite; }
        }

        #endregion

        #region Constructeur

        public FicheDADSU_Salarie()
        {
            InitializeComponent();
        }

        #endregion

        #region Gestion de la fiche

        public string LabelSalarie
        {
            // For example, code A1, name X and first name Y give "A1 - X Y".
            get { return Salarie.Code + " - " + Salarie.Nom + " " + Salarie.Prenom; }
        }

        public override string Titre
        {
            get
            {
                // Activity is checked before inactivity, so when both are set the title shows the
                // activity period.
                if (Activite != null)
                {
                    if (Salarie != null)
                    {
                        return LabelSalarie + " - Activité du " + Activite.DateDebutAffichee + 
                            " au " + Activite.DateFinAffichee;
                    }
                    return "Activité";
                }
                if (Inactivite != null)
                {
                    if (Salarie != null)
                    {
                        return LabelSalarie + " - Inactivité du " + Inactivite.DateDebutAffichee +
                               " au " + Inactivite.DateFinAffichee;
                    }
                    return "Inactivité";
                }
                if (Salarie != null)
                {
                    return LabelSalarie;
                }
                return "Salarié";
            }
        }

        protected override DADSUFicheControl CreateVueChoixRubriques()
        {
            // The new view starts with no employee, so its setter unloads nothing and loads the
            // same group again.
            return new FicheDADSU_Salarie {Salarie = Salarie, Activite = Activite, Inactivite = Inactivite};
        }

        #endregion
    }
}
