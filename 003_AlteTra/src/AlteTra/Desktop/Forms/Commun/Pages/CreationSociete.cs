/*
 * Designer-built dialog with one raison sociale text box. The box is internal so the calling code
 * can read the typed name, and OK and Cancel close the dialog through their DialogResult alone,
 * with no click handlers.
 */
using System.ComponentModel;
using System.Windows.Forms;
using AlteTra.Winforms;
using AlteTra.Winforms.Controls;

namespace AlteTra.Desktop.Forms.Commun.Pages
{
    internal class CreationSociete : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbRaisonSociale;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butAnnuler;
        internal System.Windows.Forms.TextBox tbRaisonSociale;

        public CreationSociete()
            : base()
        {
            InitializeComponent();
        }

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
            this.lbRaisonSociale = new System.Windows.Forms.Label();
            this.tbRaisonSociale = new System.Windows.Forms.TextBox();
            this.butOK = new System.Windows.Forms.Button();
            this.butAnnuler = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbRaisonSociale
            // 
            this.lbRaisonSociale.AutoSize = true;
            this.lbRaisonSociale.Location = new System.Drawing.Point(37, 35);
            this.lbRaisonSociale.Name = "lbRaisonSociale";
            this.lbRaisonSociale.Size = new System.Drawing.Size(76, 13);
            this.lbRaisonSociale.TabIndex = 0;
            this.lbRaisonSociale.Text = "Raison sociale";
            // 
            // tbRaisonSociale
            // 
            this.tbRaisonSociale.Location = new System.Drawing.Point(120, 32);
            this.tbRaisonSociale.Name = "tbRaisonSociale";
            this.tbRaisonSociale.Size = new System.Drawing.Size(369, 20);
            this.tbRaisonSociale.TabIndex = 1;
            // 
            // butOK
            // 
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.Location = new System.Drawing.Point(156, 92);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 23);
            this.butOK.TabIndex = 2;
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = true;
            // 
            // butAnnuler
            // 
            this.butAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butAnnuler.Location = new System.Drawing.Point(249, 92);
            this.butAnnuler.Name = "butAnnuler";
            this.butAnnuler.Size = new System.Drawing.Size(75, 23);
            this.butAnnuler.TabIndex = 3;
            this.butAnnuler.Text = "Annuler";
            this.butAnnuler.UseVisualStyleBackColor = true;
            // 
            // CreationSociete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 149);
            this.Controls.Add(this.butAnnuler);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.tbRaisonSociale);
            this.Controls.Add(this.lbRaisonSociale);
            this.Name = "CreationSociete";
            this.Text = "Nouvelle société";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
