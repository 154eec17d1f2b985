namespace CalneLia.Kernel.Gui.Dialog
{
  partial class CDHarakiriDialog
  {
    /// <summary>
    /// Variable nécessaire au concepteur.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Nettoyage des ressources utilisées.
    /// </summary>
    /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Code généré par le Concepteur Windows Form

    /// <summary>
    /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
    /// le contenu de cette méthode avec l'éditeur de code.
    /// </summary>
    private void InitializeComponent()
    {
      this.validationButton = new System.Windows.Forms.Button();
      this.message = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // validationButton
      // 
      this.validationButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
      this.validationButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.validationButton.Location = new System.Drawing.Point(191, 96);
      this.validationButton.MaximumSize = new System.Drawing.Size(75, 23);
      this.validationButton.MinimumSize = new System.Drawing.Size(75, 23);
      this.validationButton.Name = "validationButton";
      this.validationButton.Size = new System.Drawing.Size(75, 23);
      this.validationButton.TabIndex = 0;
      this.validationButton.Text = "OK";
      this.validationButton.UseVisualStyleBackColor = true;
      this.validationButton.Click += new System.EventHandler(this.validationButton_Click);
      // 
      // message
      // 
      this.message.AutoSize = true;
      this.message.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.message.Location = new System.Drawing.Point(12, 40);
      this.message.Name = "message";
      this.message.Size = new System.Drawing.Size(129, 17);
      this.message.TabIndex = 1;
      this.message.Text = "Veuillez patienter...";
      this.message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // CDHarakiriDialog
      // 
      this.AcceptButton = this.validationButton;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ClientSize = new System.Drawing.Size(453, 131);
      this.Controls.Add(this.message);
      this.Controls.Add(this.validationButton);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CDHarakiriDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.TopMost = true;
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CDHarakiriDialog_FormClosed);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    private System.Windows.Forms.Button validationButton;
    private System.Windows.Forms.Label message;


  }
}
