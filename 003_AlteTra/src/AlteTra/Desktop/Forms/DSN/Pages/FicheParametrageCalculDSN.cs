/*
 * A settings window for the DSN calculation, built on ParametrageCalculDonnee. It passes its
 * PaieListe owner and the CalculDSNBindingObject type to the base, and takes its title from a
 * resource string. Once loading has finished, it enables the test button only when pay
 * confidentiality is not active for DSN.
 */
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal class FicheParametrageCalculDSN : ParametrageCalculDonnee
    {
        private IContainer components;

        /// <summary>
        /// Chains to the public constructor with a null owner.
        /// </summary>
        private FicheParametrageCalculDSN() : this(null)
        {
        }


        public FicheParametrageCalculDSN(PaieListe owner)
            : base(owner, typeof(CalculDSNBindingObject))
        {
            InitializeComponent();

            Titre = AlteTra.Desktop.Tools.Metiers.Salaries.DSN.FicheParametrage_TitreFenetre;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad. The button is disabled whenever
            // ConfidentialitePaieActivePourDSNAED(true) returns true.
            BtTester.Enabled =
                !AlteTra.Desktop.Main.PaieConfidentialite.ConfidentialitePaieActivePourDSNAED(true);
        }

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
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
            Text = "FicheParametrageCalculDSN";
        }
    }
}
