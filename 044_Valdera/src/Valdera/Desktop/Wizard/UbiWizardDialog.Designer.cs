namespace Valdera.Desktop.Wizard {
  using System.ComponentModel;
  using System.Windows.Forms;

  partial class UbiWizardDialog {
    private IContainer components;
    private Button _buttonHelp;
    private Button _buttonCancel;
    private Button _buttonPrevious;
    private Button _buttonNext;
    private Button _buttonFinish;
    private Panel _panelPage;
    private GroupBox _groupBoxBottom;

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      ComponentResourceManager resources =
        new ComponentResourceManager(typeof(UbiWizardDialog));
      this._groupBoxBottom = new GroupBox();
      this._buttonHelp = new Button();
      this._buttonCancel = new Button();
      this._buttonPrevious = new Button();
      this._buttonNext = new Button();
      this._buttonFinish = new Button();
      this._panelPage = new Panel();
      this.SuspendLayout();
      // 
      // _groupBoxBottom
      // 
      resources.ApplyResources(this._groupBoxBottom, "_groupBoxBottom");
      this._groupBoxBottom.Name = "_groupBoxBottom";
      this._groupBoxBottom.TabStop = false;
      // 
      // _buttonHelp
      // 
      resources.ApplyResources(this._buttonHelp, "_buttonHelp");
      this._buttonHelp.Name = "_buttonHelp";
      this._buttonHelp.Click += _buttonHelp_Click;
      // 
      // _buttonCancel
      // 
      resources.ApplyResources(this._buttonCancel, "_buttonCancel");
      this._buttonCancel.DialogResult = DialogResult.Cancel;
      this._buttonCancel.Name = "_buttonCancel";
      this._buttonCancel.Click += _buttonCancel_Click;
      // 
      // _buttonPrevious
      // 
      resources.ApplyResources(this._buttonPrevious, "_buttonPrevious");
      this._buttonPrevious.Name = "_buttonPrevious";
      this._buttonPrevious.Click += _buttonPrevious_Click;
      // 
      // _buttonNext
      // 
      resources.ApplyResources(this._buttonNext, "_buttonNext");
      this._buttonNext.Name = "_buttonNext";
      this._buttonNext.Click += _buttonNext_Click;
      // 
      // _buttonFinish
      // 
      resources.ApplyResources(this._buttonFinish, "_buttonFinish");
      this._buttonFinish.Name = "_buttonFinish";
      this._buttonFinish.Click += _buttonFinish_Click;
      // 
      // _panelPage
      // 
      resources.ApplyResources(this._panelPage, "_panelPage");
      this._panelPage.Name = "_panelPage";
      // 
      // UbiWizardDialog
      // 
      resources.ApplyResources(this, "$this");
      this.CancelButton = this._buttonCancel;
      this.ControlBox = false;
      this.Controls.Add(_panelPage);
      this.Controls.Add(_buttonHelp);
      this.Controls.Add(_buttonCancel);
      this.Controls.Add(_buttonPrevious);
      this.Controls.Add(_buttonNext);
      this.Controls.Add(_buttonFinish);
      this.Controls.Add(this._groupBoxBottom);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "UbiWizardDialog";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = SizeGripStyle.Hide;
      this.ResumeLayout(false);
    }
  }
}
