using AlteTra.Desktop.Forms.DSIJ.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;

namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    /// <summary>
    /// Assistant générique pour la déclaration DSIJ
    /// </summary>
    internal partial class AssistantInscriptionDSIJ : PaieAssistantNew
    {
        #region Constantes et Attributs

        /// <summary>
        /// Noms des pages de l'assistant
        /// </summary>
        private const string _keyEmployeur = "Employeur";
        /// <summary>
        /// Keys under which the two pages are registered with AddPage.
        /// </summary>
        private const string _keySubrogation = "Subrogation";

        #endregion

        #region Constructeurs

        // Empêcher le call du constructeur sans paramètres par le concepteur
        private AssistantInscriptionDSIJ()
            : this(null)
        { }

        /// <summary>
        ///   Constructeur normal utilisé en pratique
        /// </summary>
        /// <param name="owner">Fenêtre Owner</param>
        public AssistantInscriptionDSIJ(PaieForm owner)
            : base(PaieAssistantHelper.ModeOuvertureEnum.Modification, owner)
        {
            InitializeComponent();
            // The fixed size is set after InitializeComponent, so it replaces the designer size.
            Width = 960;
            Height = 700;

            // Titre and Title are both set, each with its own text.
            Titre = "Paramétrage des déclarations";
            Title = "Attestations de salaire";

            // After save and quit, the wizard opens AccueilDSIJ.
            PageApresEnregistrerQuitter = typeof(AccueilDSIJ);

            // The employer page is added before the Subrogation page.
            AddPage(_keyEmployeur, new InscriptionDSIJ_Employeur());
            AddPage(_keySubrogation, new InscriptionDSIJ_Subrogation());
        }

        #endregion

        #region Surcharges de méthodes

        ///  <summary>
        ///  Intervient une seule fois lors du chargement du contrôle
        ///  </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            // Display is finalised before base.OnLoad, once both pages have been added in the
            // constructor.
            PaieAssistantHelper.FinaliseAffichage(this);
            base.OnLoad(e);
        }

        #endregion
    }
}
