/*
 * Builds a wizard window in modification mode, sized 960 by 700, that holds a single page of
 * report preferences registered under the key in _keyPreferences. Display is finalised on load,
 * before the base form raises its Load event.
 */
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;

namespace AlteTra.Desktop.Forms.CICE.Pages
{
    internal class AssistantParametrageCICE : PaieAssistantNew
    {
        private System.ComponentModel.IContainer components;

        private AssistantParametrageCICE()
            : this(null)
        {
        }

        public AssistantParametrageCICE(PaieForm owner)
            : base(PaieAssistantHelper.ModeOuvertureEnum.Modification, owner)
        {
            InitializeComponent();

            Width = 960;
            Height = 700;

            Titre = "Paramétrage des rapports";
            Title = "CICE";

            AddPage(_keyPreferences, new ParametrageCICE_Preferences());
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // FinaliseAffichage runs ahead of base.OnLoad so the display is complete before any
            // Load event handler sees the form.
            PaieAssistantHelper.FinaliseAffichage(this);
            base.OnLoad(e);
        }

        private const string _keyPreferences = "Préférences";

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Text = "AssistantInscriptionDSIJ";
        }
    }
}
