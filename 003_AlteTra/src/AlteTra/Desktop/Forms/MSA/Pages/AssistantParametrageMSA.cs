/*
 * Settings wizard for MSA declarations, opened in modification mode at a fixed size of 960 by 700.
 * It always has a preferences page and has a declaration page only when the dossier has a main
 * establishment. Closing is refused while SaisieValide reports invalid input. After save-and-quit
 * it moves to the DADSU home page.
 */
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;

namespace AlteTra.Desktop.Forms.MSA.Pages
{
    internal class AssistantParametrageMSA : PaieAssistantNew
    {
        private const string _keyDeclaration = "Déclaration";
        private const string _keyPreferences = "Préférences";

        public bool MSA { get; }
        private AssistantParametrageMSA()
            : this(null)
        {

        }

        public AssistantParametrageMSA(PaieForm owner)
            : base(PaieAssistantHelper.ModeOuvertureEnum.Modification, owner)
        {
            InitializeComponent();
            Width = 960;
            Height = 700;
            Titre = "Paramétrage des déclarations";
            Title = "MSA";
            PageApresEnregistrerQuitter = typeof(AlteTra.Desktop.Forms.DADSU.AccueilDADSU);
            // Without a main establishment the declaration page is never added, so only
            // preferences can be edited.
            if (CurrentPaieMainManager.DossierManager.EtablissementPrincipal != null)
            {
                AddPage(_keyDeclaration, new ParametrageMSA_Declaration());
            }
            AddPage(_keyPreferences, new ParametrageMSA_Preferences());
        }

        protected override bool SpecificAllowClose()
        {
            // Returning false keeps the wizard open so the user can correct the input.
            if (!SaisieValide())
                return false;
            return true;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // The display is finalised before the base load runs, once all pages have been added
            // by the constructor.
            PaieAssistantHelper.FinaliseAffichage(this);
            base.OnLoad(e);
        }
        #region #Windows Form Designer Généré

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Text = "AssistantInscriptionDSIJ";
        }
        private System.ComponentModel.IContainer components;
    }
    #endregion #Windows Form Designer Généré
}
