/*
 * Builds the modification wizard for setting up the DSN declarations, or the PASRAU ones when the
 * constructor flag is set, and passes that same flag to each page it creates. The constructor adds
 * the pages in the order Declaration, Dossier, Preferences. The Declaration page is added only
 * when the dossier has a main establishment. After a save-and-quit, the wizard moves on to the
 * AccueilDADSU page type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Velnefen;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model;
using Sage.Edi.Declarations.Data;
using AlteTra.Winforms.Controls;
using AlteTra.Desktop.Forms.DADSU;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal class AssistantParametrageDSN : PaieAssistantNew
    {
        public bool NeedRefresh { get; set; }
        const string _keyDeclaration = "Déclaration";
        const string _keyPreferences = "Préférences";
        const string _keyDossier = "Dossier";

        private IContainer components;

        /// <summary>
        /// The parameterless constructor builds the DSN variant (flag false) with no owner form.
        /// </summary>
        private AssistantParametrageDSN() : this(false, null) { }
        
        public AssistantParametrageDSN(bool dsnPASRAU, PaieForm owner) : base(PaieAssistantHelper.ModeOuvertureEnum.Modification, owner)
        {
            InitializeComponent();

            Width = 1024;
            Height = 740;
            Titre = "Paramétrage des déclarations";
            Title = "DSN";
            // The title starts as "DSN" and is replaced only for the PASRAU variant, while Titre
            // stays the same for both.
            if (dsnPASRAU)
                Title = "PASRAU";
            PageApresEnregistrerQuitter = typeof (AccueilDADSU);

            // With no main establishment, no Declaration page is added, so the wizard opens on the
            // Dossier page.
            if (CurrentPaieMainManager.DossierManager.EtablissementPrincipal != null)
                AddPage(_keyDeclaration, new ParametrageDSN_Declaration(dsnPASRAU));
            AddPage(_keyDossier, new ParametrageDSN_Dossiers(dsnPASRAU));
            AddPage(_keyPreferences, new ParametrageDSN_Preferences(dsnPASRAU));
        }


        protected override void OnLoad(EventArgs e)
        {
            // The display is finalised before base.OnLoad raises the Load event, so handlers of
            // that event see the finished layout.
            PaieAssistantHelper.FinaliseAffichage(this);
            base.OnLoad(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "AssistantInscriptionDSN";
        }
    }
}
