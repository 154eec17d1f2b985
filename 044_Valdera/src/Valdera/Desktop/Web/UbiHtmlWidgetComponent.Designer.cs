namespace Valdera.Desktop.Web {
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Windows.Forms;
  using Valdera.Kernel.Core;

  [SuppressMessage("ReSharper", "PartialTypeWithSinglePart")]
  public partial class UbiHtmlWidgetComponent : UserControl {
    private IContainer components = null;

    /// <summary> 
    /// Nettoyage des ressources utilisées.
    /// </summary>
    /// <param name="disposing">true si les ressources managées doivent être supprimées ; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Code généré par le Concepteur de composants

    /// <summary> 
    /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
    /// le contenu de cette méthode avec l'éditeur de code.
    /// </summary>
    private void InitializeComponent() {
      _splitContainer = new System.Windows.Forms.SplitContainer();
      panel1 = new System.Windows.Forms.Panel();
      _btGo = new System.Windows.Forms.Button();
      _tbUri = new System.Windows.Forms.TextBox();
      _lbStatus = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).BeginInit();
      this._splitContainer.Panel2.SuspendLayout();
      this._splitContainer.SuspendLayout();
      panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // _splitContainer
      // 
      this._splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this._splitContainer.Location = new System.Drawing.Point(0, 0);
      this._splitContainer.Name = "_splitContainer";
      this._splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // _splitContainer.Panel2
      // 
      this._splitContainer.Panel2.Controls.Add(panel1);
      this._splitContainer.Size = new System.Drawing.Size(980, 552);
      this._splitContainer.SplitterDistance = 502;
      this._splitContainer.TabIndex = 0;
      // 
      // panel1
      // 
      panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      panel1.Controls.Add(_btGo);
      panel1.Controls.Add(_tbUri);
      panel1.Controls.Add(_lbStatus);
      panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      panel1.Location = new System.Drawing.Point(0, 0);
      panel1.Name = "panel1";
      panel1.Size = new System.Drawing.Size(980, 46);
      panel1.TabIndex = 3;
      // 
      // _btGo
      // 
      _btGo.Location = new System.Drawing.Point(891, 12);
      _btGo.Name = "_btGo";
      _btGo.Size = new System.Drawing.Size(75, 23);
      _btGo.TabIndex = 5;
      _btGo.Text = "Go";
      _btGo.UseVisualStyleBackColor = true;
      _btGo.Click += _btGo_Click;
      // 
      // _tbUri
      // 
      _tbUri.Location = new System.Drawing.Point(331, 12);
      _tbUri.Name = "_tbUri";
      _tbUri.Size = new System.Drawing.Size(553, 20);
      _tbUri.TabIndex = 4;
      _tbUri.KeyPress += _tbUri_KeyPress;
      // 
      // _lbStatus
      // 
      _lbStatus.AutoSize = true;
      _lbStatus.BackColor = System.Drawing.SystemColors.Control;
      _lbStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      _lbStatus.Location = new System.Drawing.Point(15, 12);
      _lbStatus.Margin = new System.Windows.Forms.Padding(0);
      _lbStatus.MinimumSize = new System.Drawing.Size(300, 0);
      _lbStatus.Name = "_lbStatus";
      _lbStatus.Padding = new System.Windows.Forms.Padding(2);
      _lbStatus.Size = new System.Drawing.Size(300, 19);
      _lbStatus.TabIndex = 3;
      _lbStatus.Text = "label1";
      // 
      // UbiHtmlWidgetComponent
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._splitContainer);
      this.Name = "UbiHtmlWidgetComponent";
      this.Size = new System.Drawing.Size(980, 552);
      this._splitContainer.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).EndInit();
      this._splitContainer.ResumeLayout(false);
      panel1.ResumeLayout(false);
      panel1.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.SplitContainer _splitContainer;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button _btGo;
    private System.Windows.Forms.TextBox _tbUri;
    private System.Windows.Forms.Label _lbStatus;
  }
}
