/*
 * Builds and shows a modal report viewer for a CICE edition. AfficheModale creates the form and
 * shows it as a dialog. LanceRapport receives the LocalReport to fill and returns the title
 * through an out parameter. It takes a client-station lock on the CICE instance, loads the report
 * data if none was supplied, and then runs the nested maker through Edite_Local. The maker's Edite
 * picks the report helper that matches the report type. The loaded RapportCICE is kept in a field,
 * so a later call to LanceRapport reuses it instead of loading it again.
 */
namespace AlteTra.Desktop.Forms.CICE.Editions
{
    using System;
    using System.Windows.Forms;
    using Microsoft.Reporting.WinForms;
    using AlteTra.Desktop.Forms.Tools.Controls;
    using AlteTra.Desktop.Main;
    using AlteTra.Model.Declarations;
    using static AlteTra.Model.Declarations.DeclarationsHelper;
    using AlteTra.Model.DeclarationCICE.Rapport;
    using AlteTra.Model.Main;
    using AlteTra.Report.ReportHelpers.Main;
    using AlteTra.Report.ReportHelpers.DeclarationCICE;

    /// <summary>Edition du CICE</summary>
    internal class EditionCICE : AlteTra.Desktop.Forms.Tools.Templates.PaieReportViewer
    {
        /// <summary>Sélections faites au moment du lancement d'une édition CICE</summary>
        private readonly EditionCICESelection _formSelection;

        /// <summary>Le rapport de CICE à éditer</summary>
        private RapportCICE _rapportCICE;

        /// <summary>Rapport à éditer</summary>
        private readonly TypeRapport _typeRapport;

        /// <summary>Indique si on ne prend en compte que le réalisé</summary>
        private readonly bool _realiseUniquement;

        /// <summary>Édition CICE courante</summary>
        private readonly Model.DeclarationCICE.ICICE _cice;

        /// <summary>Conteneur des composants de la fiche</summary>
        private System.ComponentModel.IContainer components;

        #region Constructeurs

        /// <summary>Constructeur, lance le rapport</summary>
        private EditionCICE()
            :
                this(null, null, null, TypeRapport.MontantsCICE, false, null)
        {
        }

        /// <summary>Constructeur, lance le rapport</summary>
        private EditionCICE(EditionCICESelection formSelection, RapportCICE rapportCICE, Model.DeclarationCICE.ICICE cice, TypeRapport typeRapport, bool realiseUniquement, PaieForm owner)
            :
                base(owner)
        {
            // Components are created before the fields are assigned, so the container already
            // exists when Dispose runs. The rapportCICE argument may be null; LanceRapport then
            // loads it on demand.
            InitializeComponent();
            _formSelection = formSelection;
            _rapportCICE = rapportCICE;
            _typeRapport = typeRapport;
            _realiseUniquement = realiseUniquement;
            _cice = cice;
            DesactiveExcel();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        #endregion Constructeurs

        #region Méthodes privées

        /// <summary>
        /// Renvoi le titre du rapport en fonction du type et de la sélection saisie dans la fiche
        /// </summary>
        /// <param name="typeRapport">Type du rapport</param>
        /// <param name="realiseUniquement">indique si il seulement prendre en compte les montants réalisés</param>
        /// <returns>Le titre</returns>
        public static string GetTitreRapport(TypeRapport typeRapport, bool realiseUniquement)
        {
            // The title stays null for any TypeRapport value that no case handles, so callers can
            // receive a null title.
            string titre = null;
            switch (typeRapport)
            {
                case TypeRapport.MontantsCICE:
                    // With MontantsCICE and realiseUniquement true, the title names the credit on
                    // pay already paid out. With false, it names the estimate for the whole year.
                    titre = realiseUniquement
                        ? "CICE : Montant du crédit d'impôt sur les rémunérations déjà versées"
                        : "CICE : Montant du crédit d'impôt estimé sur l'année";
                    break;

                case TypeRapport.Cumule:
                case TypeRapport.Mensuel:
                    // Cumule and Mensuel share this branch and differ only in the suffix. For
                    // example, Mensuel with realiseUniquement false gives "CICE : Détail par mois
                    // avec simulation".
                    titre = "CICE : " + (
                        typeRapport == TypeRapport.Cumule ? "Détail par salarié" : "Détail par mois");
                    if (!realiseUniquement)
                    {
                        titre += " avec simulation";
                    }

                    break;
            }

            return titre;
        }

        #endregion Méthodes privées

        /// <summary>Lance l'édition</summary>
        protected override EditionInReportViewer LanceRapport(LocalReport localReport, out string titre)
        {
            // The title is computed before the lock is requested, so the out parameter is set on
            // every return path, including when the lock is refused.
            titre = GetTitreRapport(_typeRapport, _realiseUniquement);

            // The using releases the lock whenever the method leaves, whether it succeeded, was
            // refused, or loading returned nothing.
            using (var blocage = Blocage.NewBlocagePosteClient(
                                TypeTraitementPourBlocageEnum.CICE,
                                _cice.InstanceId,
                                CurrentPaieMainManager))
            {
                if (blocage.OK)
                {
                    // Data is loaded only when the constructor received no report. The result is
                    // stored in _rapportCICE, and the current lock is passed along so the load
                    // runs under it.
                    if (_rapportCICE == null)
                    {
                        _rapportCICE = PaieAppelsMainManagerHelper.CICE.ChargementCICE(
                            this,
                            CurrentPaieMainManager,
                            _cice.InstanceId,
                            true,
                            blocage);
                    }

                    // If loading produced no report, no edition is prepared and null is returned.
                    // Otherwise the maker receives every value it needs, so Edite does not read
                    // from the form.
                    return _rapportCICE == null ? null : PaieAppelsAsynchronesHelper.Editions.Edite_Local(
                        "Préparation de l'édition ...",
                        this,
                        new _makeEditionCICE(
                            _typeRapport,
                            localReport,
                            blocage,
                            titre,
                            _rapportCICE,
                            _cice.InstanceId,
                            CurrentPaieMainManager,
                            _formSelection,
                            _realiseUniquement));
                }

                // When the lock is refused, its message is shown to the user and no edition is
                // produced.
                MessageBox.Show(blocage.Message);
                return null;
            }
        }

        /// <summary>Crée et affiche la fiche</summary>
        public static void AfficheModale(EditionCICESelection formSelection, RapportCICE rapportCICE, Model.DeclarationCICE.ICICE cice, TypeRapport typeRapport, bool realiseUniquement, PaieForm owner)
        {
            // ShowDialog blocks until the form closes. The using then disposes the form and its
            // components.
            using (var fiche = new EditionCICE(formSelection, rapportCICE, cice, typeRapport, realiseUniquement, owner))
            {
                if (fiche != null && !fiche.IsDisposed)
                    fiche.ShowDialog();
            }
        }

        /// <summary>Libère les ressources utilisées</summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not when called from
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>Initialise les composants de la fiche</summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
            Text = "EditionCICE";
        }

        #region Makers

        /// <summary>Fait l'édition CICE</summary>
        private class _makeEditionCICE : PaieAppelsAsynchronesHelper.Editions.MakeEdition
        {
            /// <summary>Type du rapport à éditer</summary>
            private readonly TypeRapport _typeRapport;

            /// <summary>Rapport à éditer</summary>
            private readonly LocalReport _localReport;

            /// <summary>blocage CICE</summary>
            private readonly Blocage _blocage;

            /// <summary>Titre du rapport</summary>
            private readonly string _titre;

            /// <summary>Rapport à éditer</summary>
            private readonly RapportCICE _rapportCICE;

            /// <summary>Id du CICE à contrôler</summary>
            private readonly Guid _idCICE;

            /// <summary>IPaieMainManager en cours</summary>
            private readonly IPaieMainManager _mainManager;

            /// <summary>Sélection de la fiche</summary>
            private readonly EditionCICESelection _formSelection;

            /// <summary>
            /// Whether only realised amounts are counted. It is passed unchanged to every report
            /// helper.
            /// </summary>
            private readonly bool _realiseUniquement;

            /// <summary>Construit un édition de CICE</summary>
            protected override EditionInReportViewer Edite()
            {
                // Each case gives its helper the lock-present flag "_blocage != null". Coming from
                // LanceRapport, this flag is true, because the lock was already dereferenced
                // before the maker was built.
                switch (_typeRapport)
                {
                    case TypeRapport.MontantsCICE:
                        return CICEEditionGlobaleHelper.SetLocalReport(
                            _localReport,
                            _blocage != null,
                            _titre,
                            _rapportCICE,
                            _idCICE,
                            _mainManager,
                            _realiseUniquement,
                            PaieDirectHelper.GetInfosLogicielPaie());

                    // The Cumule and Mensuel helpers also receive the form selection, which the
                    // MontantsCICE helper does not.
                    case TypeRapport.Cumule:
                        return CICERapportCumuleHelper.SetLocalReport(
                            _localReport,
                            _blocage != null,
                            _titre,
                            _rapportCICE,
                            _idCICE,
                            _mainManager,
                            _formSelection,
                            _realiseUniquement,
                            PaieDirectHelper.GetInfosLogicielPaie());

                    case TypeRapport.Mensuel:
                        return CICERapportDetailleHelper.SetLocalReport(
                            _localReport,
                            _blocage != null,
                            _titre,
                            _rapportCICE,
                            _idCICE,
                            _mainManager,
                            _formSelection,
                            _realiseUniquement,
                            PaieDirectHelper.GetInfosLogicielPaie());

                    // A report type without a helper yields no edition.
                    default:
                        return null;
                }
            }

            /// <summary>
            /// All arguments are copied into readonly fields at construction, and Edite only reads
            /// them.
            /// </summary>
            public _makeEditionCICE(TypeRapport typeRapport, LocalReport localReport, Blocage blocage, string titre, RapportCICE rapportCICE, Guid idCICE, IPaieMainManager mainManager, EditionCICESelection formSelection, bool realiseUniquement)
                : base("EditionCICE")
            {
                _typeRapport = typeRapport;
                _localReport = localReport;
                _blocage = blocage;
                _titre = titre;
                _rapportCICE = rapportCICE;
                _idCICE = idCICE;
                _mainManager = mainManager;
                _formSelection = formSelection;
                _realiseUniquement = realiseUniquement;
            }
        }

        #endregion Makers

        /// <summary>
        /// Type de Rapport
        /// </summary>
        internal enum TypeRapport
        {
            /// <summary>
            /// Rapport en % par exercice et avec cumul
            /// </summary>
            MontantsCICE,

            /// <summary>
            /// Rapport en % par exercice et avec cumul détaillé
            /// </summary>
            Cumule,

            /// <summary>
            /// Rapport en % par mois sans cumul
            /// </summary>
            Mensuel,
        }
    }
}
