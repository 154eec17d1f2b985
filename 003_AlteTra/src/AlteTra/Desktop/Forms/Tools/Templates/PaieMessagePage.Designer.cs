using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
  partial class PaieMessagePage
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
      this.components = new System.ComponentModel.Container();
      this._tbMessage = new PaieTextBox();
      this.rtbMessage = new System.Windows.Forms.RichTextBox();
      this.PnFicheContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
      this.PnContenu.SuspendLayout();
      this.PnActions.SuspendLayout();
      this.SuspendLayout();
      // 
      // PnFicheContainer
      // 
      this.PnFicheContainer.Controls.Add(this.rtbMessage);
      this.PnFicheContainer.Controls.Add(this._tbMessage);
      this.PnFicheContainer.Location = new System.Drawing.Point(15, 0);
      this.PnFicheContainer.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      this.PnFicheContainer.Padding = new System.Windows.Forms.Padding(2, 2, 3, 3);
      this.PnFicheContainer.Size = new System.Drawing.Size(832, 485);
      // 
      // BtOK
      // 
      this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
      // 
      // PnContenu
      // 
      this.PnContenu.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      this.PnContenu.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
      this.PnContenu.Size = new System.Drawing.Size(862, 485);
      // 
      // PnActions
      // 
      this.PnActions.Location = new System.Drawing.Point(0, 485);
      this.PnActions.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
      this.PnActions.Size = new System.Drawing.Size(862, 77);
      // 
      // _tbMessage
      // 
      this._tbMessage.CustomStyle = PaieTextBox.PaieStyle.ReadOnlyMemo;
      this._tbMessage.DecimalKeepZero = false;
      this._tbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
      this._tbMessage.Font = new System.Drawing.Font("Tahoma", 9F);
      this._tbMessage.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
      this._tbMessage.Location = new System.Drawing.Point(2, 2);
      this._tbMessage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this._tbMessage.Name = "_tbMessage";
      this._tbMessage.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
      this._tbMessage.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
      this._tbMessage.Size = new System.Drawing.Size(827, 29);
      this._tbMessage.TabIndex = 0;
      this._tbMessage.TbAssocie = null;
      this._tbMessage.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
      // 
      // rtbMessage
      // 
      this.rtbMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.rtbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rtbMessage.Location = new System.Drawing.Point(2, 2);
      this.rtbMessage.Name = "rtbMessage";
      this.rtbMessage.Size = new System.Drawing.Size(827, 480);
      this.rtbMessage.TabIndex = 1;
      this.rtbMessage.Text = "";
      this.rtbMessage.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtbMessage_LinkClicked);
      // 
      // PaieMessagePage
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(862, 654);
      this.Margin = new System.Windows.Forms.Padding(14, 18, 14, 18);
      this.Name = "PaieMessagePage";
      this.Text = "PaieMessagePage";
      this.PnFicheContainer.ResumeLayout(false);
      this.PnFicheContainer.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
      this.PnContenu.ResumeLayout(false);
      this.PnActions.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private PaieTextBox _tbMessage;
    private System.Windows.Forms.RichTextBox rtbMessage;
  }
}
