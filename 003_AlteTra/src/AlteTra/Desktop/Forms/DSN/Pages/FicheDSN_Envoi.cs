/*
 * Declares the DSN fiche page titled "Envoi", which adds only its title to DSNFicheControl. The
 * public constructor hands the page and the four button handlers straight to the base constructor,
 * and the private one passes null for all five.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DSN.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal class FicheDSN_Envoi : DSNFicheControl
    {
        private System.ComponentModel.IContainer components;

        private FicheDSN_Envoi()
            : this(null, null, null, null, null)
        {
        }

        public FicheDSN_Envoi(PaieRibbonPage page,
            EventHandler btAideClick, EventHandler btReinitialiserClick,
            EventHandler btRemplacerClick, EventHandler btRechercherClick)
            : base(page, btAideClick, btReinitialiserClick, btRemplacerClick, btRechercherClick)
        {
            InitializeComponent();
        }

        public override string Titre
        {
            get
            {
                return "Envoi";
            }
        }

        /// <summary>
        /// The component container is disposed only on an explicit dispose call, while the base
        /// class is disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
