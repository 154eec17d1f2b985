namespace AlteTra.Desktop.Forms.Tools.Templates
{
  partial class PaieReportViewer
  {
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.ReportViewerEnCours = new Microsoft.Reporting.WinForms.ReportViewer();
      this.PnFicheContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
      this.PnContenu.SuspendLayout();
      this.PnActions.SuspendLayout();
      this.SuspendLayout();
      // 
      // PnFicheContainer
      // 
      this.PnFicheContainer.Controls.Add(this.ReportViewerEnCours);
      // 
      // BtOK
      // 
      this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
      // 
      // ReportViewerEnCours
      // 
      this.ReportViewerEnCours.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ReportViewerEnCours.Location = new System.Drawing.Point(1, 1);
      this.ReportViewerEnCours.Name = "ReportViewerEnCours";
      this.ReportViewerEnCours.Size = new System.Drawing.Size(651, 176);
      this.ReportViewerEnCours.TabIndex = 0;
      // 
      // PaieReportViewer
      // 
      this.AcceptButton = null;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(674, 289);
      this.Name = "PaieReportViewer";
      this.Text = "PaieReportViewer";
      this.PnFicheContainer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
      this.PnContenu.ResumeLayout(false);
      this.PnActions.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
