namespace CalneLia.Kernel.Gui.Forms.Administration
{
    partial class ExceptionBox
    {
        private System.Windows.Forms.TextBox exceptionTextBox;
        private System.Windows.Forms.CheckBox copyErrorCheckBox;
        private System.Windows.Forms.CheckBox includeSysInfoCheckBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Button continueButton;
        private System.Windows.Forms.Button reportButton;
        private System.Windows.Forms.Button quitButton;
        private System.Windows.Forms.Button copyButton;

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExceptionBox));
            this.reportButton = new System.Windows.Forms.Button();
            this.continueButton = new System.Windows.Forms.Button();
            this.label = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.includeSysInfoCheckBox = new System.Windows.Forms.CheckBox();
            this.copyErrorCheckBox = new System.Windows.Forms.CheckBox();
            this.exceptionTextBox = new System.Windows.Forms.TextBox();
            this.quitButton = new System.Windows.Forms.Button();
            this.copyButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // reportButton
            // 
            this.reportButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.reportButton.Location = new System.Drawing.Point(12, 421);
            this.reportButton.Name = "reportButton";
            this.reportButton.Size = new System.Drawing.Size(242, 21);
            this.reportButton.TabIndex = 4;
            this.reportButton.Text = "Remonter l\'erreur à nos équipes techniques";
            // 
            // continueButton
            // 
            this.continueButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.continueButton.Location = new System.Drawing.Point(429, 394);
            this.continueButton.Name = "continueButton";
            this.continueButton.Size = new System.Drawing.Size(75, 21);
            this.continueButton.TabIndex = 5;
            this.continueButton.Text = "Continuer";
            this.continueButton.Click += new System.EventHandler(this.continueButtonClick);
            // 
            // label
            // 
            this.label.Location = new System.Drawing.Point(9, 7);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(500, 45);
            this.label.TabIndex = 6;
            this.label.Text = "Une exception non gérée s\'est produite. Ceci est inattendu et nous vous demandons" +
    " de nous aider à renforcer notre produit en remontant cette erreur à nos équipes" +
    " techniques.";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(500, 75);
            this.label2.TabIndex = 8;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(9, 141);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(500, 21);
            this.label3.TabIndex = 9;
            this.label3.Text = "Merci de votre participation à l\'évolution de notre produit !";
            // 
            // includeSysInfoCheckBox
            // 
            this.includeSysInfoCheckBox.Checked = true;
            this.includeSysInfoCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.includeSysInfoCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.includeSysInfoCheckBox.Location = new System.Drawing.Point(9, 364);
            this.includeSysInfoCheckBox.Name = "includeSysInfoCheckBox";
            this.includeSysInfoCheckBox.Size = new System.Drawing.Size(492, 22);
            this.includeSysInfoCheckBox.TabIndex = 3;
            this.includeSysInfoCheckBox.Text = "Inclure les informations système (version de Windows, .NET framework)";
            // 
            // copyErrorCheckBox
            // 
            this.copyErrorCheckBox.Checked = true;
            this.copyErrorCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.copyErrorCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.copyErrorCheckBox.Location = new System.Drawing.Point(9, 342);
            this.copyErrorCheckBox.Name = "copyErrorCheckBox";
            this.copyErrorCheckBox.Size = new System.Drawing.Size(492, 22);
            this.copyErrorCheckBox.TabIndex = 2;
            this.copyErrorCheckBox.Text = "Copier le message d\'erreur sur le presse papier";
            // 
            // exceptionTextBox
            // 
            this.exceptionTextBox.Location = new System.Drawing.Point(9, 163);
            this.exceptionTextBox.Multiline = true;
            this.exceptionTextBox.Name = "exceptionTextBox";
            this.exceptionTextBox.ReadOnly = true;
            this.exceptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.exceptionTextBox.Size = new System.Drawing.Size(500, 171);
            this.exceptionTextBox.TabIndex = 1;
            this.exceptionTextBox.Text = "textBoxExceptionText";
            // 
            // quitButton
            // 
            this.quitButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.quitButton.Location = new System.Drawing.Point(430, 421);
            this.quitButton.Name = "quitButton";
            this.quitButton.Size = new System.Drawing.Size(75, 21);
            this.quitButton.TabIndex = 10;
            this.quitButton.Text = "Quitter";
            this.quitButton.Click += new System.EventHandler(this.quitButtonClick);
            // 
            // copyButton
            // 
            this.copyButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.copyButton.Location = new System.Drawing.Point(12, 394);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(242, 21);
            this.copyButton.TabIndex = 11;
            this.copyButton.Text = "Copier sur le presse papier";
            this.copyButton.Click += new System.EventHandler(this.copyButtonClick);
            // 
            // ExceptionBox
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(521, 452);
            this.Controls.Add(this.copyButton);
            this.Controls.Add(this.quitButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label);
            this.Controls.Add(this.continueButton);
            this.Controls.Add(this.reportButton);
            this.Controls.Add(this.includeSysInfoCheckBox);
            this.Controls.Add(this.copyErrorCheckBox);
            this.Controls.Add(this.exceptionTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExceptionBox";
            this.Text = "Exception non gérée";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
