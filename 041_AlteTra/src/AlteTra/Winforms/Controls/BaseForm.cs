/*
 * Base window for the application's forms: when HelperSystemConfig.IsDsOnline is true at
 * construction, the window is kept above other windows, and on dispose it also releases its
 * component container when one exists.
 */
using System.ComponentModel;
using System.Windows.Forms;
using AlteTra.HelperSystem.Model;

namespace AlteTra.Winforms.Controls
{
    public class BaseForm : Form
    {
        public BaseForm()
        {
            // Si on est connecté au service en ligne DS, passer la fenêtre en premier plan
            if (HelperSystemConfig.IsDsOnline)
            {
                TopMost = true;
                TopLevel = true;
            }
        }

        // Déclaration d'un composant
        private IContainer components;

        // Dispose
        protected override void Dispose(bool disposing)
        {
            // The null check lets Dispose run when no component container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Initialisation d'un composant
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "BaseForm";
            this.Text = "BaseForm";
            this.ResumeLayout(false);
        }
    }
}
