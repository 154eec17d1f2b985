/*
 * Builds a read-only modal salary detail form for one employee, or for all employees when none is
 * given, over a start/end period. The constructor stores the employee, its position and the
 * period, sets size and titles, then calls _initialiseGrille to lay out the grid. The grid is
 * bound to the inherited BindingSource. Its columns depend on whether an employee was given and on
 * the requested data type, and rows are grouped by calculation variable.
 */
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.Salaries;
using System;
using System.Windows.Forms;
using Valdera.Kernel.DateTime;
using PersoDateTime = Valdera.Kernel.DateTime;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Outils;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    internal partial class DetailSalaires : PaieFicheModale
    {
        #region Constructeur(s)
        /// <summary>
        /// Chains with all nulls, so the null-employee branches below apply and SalariePoste stays
        /// null.
        /// </summary>
        private DetailSalaires()
            : this(null, null, null, null, null)
        {
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="salarie">Salarie</param>
        /// <param name="debut">debut</param>
        /// <param name="fin">fin</param>
        /// <param name="owner">owner</param>
        /// <param name="typeDonnees">type de données à afficher</param>
        public DetailSalaires(ISalarie salarie, UbiDate debut, UbiDate fin, PaieForm owner, Type typeDonnees)
            : base(Desktop.Forms.Tools.Templates.PaieFiche.TypeFiche.Fermer, owner)
        {
            // Must run first: it creates _grilleSalaires, which _initialiseGrille fills with
            // columns.
            InitializeComponent();
            Salarie = salarie;
            // The null-conditional returns null for a missing employee instead of throwing.
            SalariePoste = salarie?.SalariePoste;
            Debut = debut;
            Fin = fin;
            Width = CstDesign.InnerFormWidth;
            Height = CstDesign.InnerFormHeight;

            Title = "Détail des salaires";

            // For example, an employee with code 12, surname Martin and first name Paul gives "12
            // - Martin Paul".
            if (Salarie == null)
            {
                Titre = "Liste des éléments de salaire";
            }
            else
            {
                Titre = string.Format("{0} - {1} {2}", salarie.Code, salarie.Nom, salarie.Prenom);
            }

            // Must follow the Salarie assignment, because the column layout tests Salarie.
            _initialiseGrille(typeDonnees);
        }

        #endregion

        #region Propriétés
        /// <summary>
        /// Accède au salarié
        /// </summary>
        protected ISalarie Salarie { get; }

        /// <summary>
        /// Accéde à la fiche de poste courante
        /// </summary>
        protected ISalariePoste SalariePoste { get; }

        /// <summary>
        /// Date de début de la période à afficher
        /// </summary>
        protected UbiDate Debut { get; }

        /// <summary>
        /// Date de fin de la période à afficher
        /// </summary>
        protected UbiDate Fin { get; }
        #endregion

        #region Méthodes
        private void _initialiseGrille(Type typeDonnees)
        {
            // Without a single employee the grid can mix employees, so identity columns come
            // first.
            if (Salarie == null)
            {
                _grilleSalaires.ColumnAdd("CodeSalarie", "Code salarié", null, true);
                _grilleSalaires.ColumnAdd("NomSalarie", "Nom salarié", null, true);
                _grilleSalaires.ColumnAdd("PrenomSalarie", "Prénom salarié", null, true);
            }

            // These two column references are kept for the composite group built below.
            GridEXColumn colCodeCalcul = _grilleSalaires.ColumnAdd("CodeCalcul", "Variable", 60, false);
            GridEXColumn colLibelleCalcul = _grilleSalaires.ColumnAdd("LibelleCalcul", "Libellé variable", 200, false);
            _grilleSalaires.ColumnAdd("DateDebut", "Début", 80, true);
            _grilleSalaires.ColumnAdd("DateFin", "Fin", 80, true);
            _grilleSalaires.ColumnAdd("SensLabel", "Sens", 60, true);
            _grilleSalaires.ColumnAdd("Code", null, 60, true);
            _grilleSalaires.ColumnAdd("Libelle", "Libellé", 200, true);
            _grilleSalaires.ColumnAdd("ValeurCalculee", "Valeur", 80, true, typeof(decimal), true);
            _grilleSalaires.ColumnAdd("ElementRubriqueLabel", "Elément", 100, true);

            // Exact type equality: a type that only implements or derives from this interface does
            // not add the Nature column.
            if (typeDonnees == typeof(IBulletinCumulDADSUExterne))
            {
                _grilleSalaires.ColumnAdd("Nature", null, null, true);
            }

            // Groups rows on the combined values of the variable code and label columns, so each
            // variable gets one group header.
            GridEXGroup grpColCustomGroup = new GridEXGroup();

            grpColCustomGroup.AllowRemove = true;
            grpColCustomGroup.CustomGroup = new GridEXCustomGroup();
            grpColCustomGroup.CustomGroup.CustomGroupType = CustomGroupType.CompositeColumns;
            grpColCustomGroup.CustomGroup.CompositeColumns = new GridEXColumn[] { colCodeCalcul, colLibelleCalcul };
            grpColCustomGroup.GroupPrefix = "";

            // The header reads "Constantes" only for brand Gamme1 when PourNPE is off; every other
            // case reads "Variables".
            if (PaieSettings.Marque == TypeMarque.Gamme1 && !PaieSettings.PourNPE)
            {
                grpColCustomGroup.HeaderCaption = "Constantes";
            }
            else
            {
                grpColCustomGroup.HeaderCaption = "Variables";
            }

            _grilleSalaires.RootTable.Groups.Add(grpColCustomGroup);
        }

        #endregion

        #region Evenements
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        #endregion
    }
}
