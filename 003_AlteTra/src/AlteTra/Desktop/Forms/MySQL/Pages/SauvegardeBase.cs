/*
 * Small fixed dialog that runs a backup of the current company database as soon as it appears. The
 * Shown handler appends the main establishment's RaisonSociale to the title and repaints the
 * progress label. It then calls SauvegardeBaseDonnees for PaieOrchestraBaseSociete, closes the
 * dialog and reports any collected errors. Both properties read the current managers from
 * PaieDesktopManager on each access.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Winforms.Controls;
using Valdera.Kernel.Core;
using AlteTra.Velnefen.Main;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Desktop.Main;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Helpers;


namespace AlteTra.Desktop.Forms.MySQL.Pages
{
	class SauvegardeBase : BaseForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelSauvegardeencours;

		#region Constructeurs
		public SauvegardeBase()
		{
			InitializeComponent();
			
		}

        #endregion

        #region Propriétés

        public PaieMainManagerObject PaieMainManager
        {
            // The cast throws InvalidCastException if the current manager is not a
            // PaieMainManagerObject.
            get { return (PaieMainManagerObject)PaieDesktopManager.CurrentPaieMainManager; }
        }
        public IPaieOrchestraMainManager CurrentOrchestraMainManager
        {
            get { return PaieDesktopManager.CurrentOrchestraMainManager; }
        }
        #endregion


        #region Gestion des événements

        private void SauvegardeBase_Shown(object sender, EventArgs e)
        {
            UbiErrorContainer container = new UbiErrorContainer();

            // A null RaisonSociale leaves the title as "Sauvegarde de la société : ".
            if (PaieMainManager.DossierManager.EtablissementPrincipal.RaisonSociale != null)
            {
                Text += PaieMainManager.DossierManager.EtablissementPrincipal.RaisonSociale;
            }
            // The backup call below runs inside this handler; forcing a repaint first makes sure
            // the label is drawn before that call starts.
            labelSauvegardeencours.Refresh();
            // Errors are collected in container, which is checked only after the dialog has
            // closed.
            CurrentOrchestraMainManager.AdministrationManager.SauvegardeBaseDonnees(PaieMainManager.PaieOrchestraBaseSociete, null, ref container);
            Close();

            if (container.ErrorCount > 0)
            {
                // A single error is shown as a plain attention message; two or more open
                // ErrorContainerBox with the whole container.
                if (container.ErrorCount == 1)
                {
                    //si erreur unique
                    PaieMessageBoxHelper.PaieMessageBoxAttention(null, ((UbiError)container.Errors[0]).Message);
                }
                else
                {
                    ErrorContainerBox message = new ErrorContainerBox() { ErrorContainer = container };
                    message.ShowDialog(this);
                }
            }
        }
        #endregion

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
            this.labelSauvegardeencours = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelSauvegardeencours
            // 
            this.labelSauvegardeencours.AutoSize = true;
            this.labelSauvegardeencours.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSauvegardeencours.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSauvegardeencours.Location = new System.Drawing.Point(114, 15);
            this.labelSauvegardeencours.Name = "labelSauvegardeencours";
            this.labelSauvegardeencours.Size = new System.Drawing.Size(118, 13);
            this.labelSauvegardeencours.TabIndex = 0;
            this.labelSauvegardeencours.Text = "Sauvegarde en cours...";
            // 
            // SauvegardeBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 42);
            this.Controls.Add(this.labelSauvegardeencours);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SauvegardeBase";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sauvegarde de la société : ";
            this.Shown += new System.EventHandler(this.SauvegardeBase_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
