using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.Kernel.Gui.Forms.CloudConnector
{
    partial class CloudConnectorApplicationForm
    {
        private System.ComponentModel.IContainer components = null;
        private WPanel wPanelActions;
		private WButton wButtonQuit;
		private WButton wButtonActivate;
        private WButton wButtonDeactivate;
        private WButton wButtonResynchronize;
        private WLabel wLabelResynchronize;

        private CalneLia.Kernel.Gui.Controls.CloudConnector.CloudConnectorApplicationControl applicationControl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public CalneLia.Kernel.Gui.Controls.CloudConnector.CloudConnectorApplicationControl ApplicationControl { get { return applicationControl; } }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloudConnectorApplicationForm));
            this.wButtonQuit = new WButton();
            this.wButtonActivate = new WButton();
            this.wButtonDeactivate = new WButton();
            this.wButtonResynchronize = new WButton();
            this.wLabelResynchronize = new WLabel();
            this.wPanelActions = new WPanel();

            // wPanelActions
            //
            this.wPanelActions.AllowToolTip = false;
            this.wPanelActions.AutoScroll = true;
            this.wPanelActions.Controls.Add(this.wButtonQuit);
            this.wPanelActions.Controls.Add(this.wButtonActivate);
            this.wPanelActions.Controls.Add(this.wButtonDeactivate);
            this.wPanelActions.Controls.Add(this.wButtonResynchronize);
            this.wPanelActions.Controls.Add(this.wLabelResynchronize);
            this.wPanelActions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wPanelActions.Location = new System.Drawing.Point(0, 401);
            this.wPanelActions.Name = "wPanelActions";
            this.wPanelActions.Size = new System.Drawing.Size(804, 50);
            this.wPanelActions.TabIndex = 1;
            this.wPanelActions.TabStop = true;

            // wButtonQuit
            //
            this.wButtonQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wButtonQuit.ButtonType = CalneLia.Kernel.Core.Gui.Forms.ButtonType.Cancel;
            this.wButtonQuit.Location = new System.Drawing.Point(636, 15);
            this.wButtonQuit.Name = "wButtonQuit";
            this.wButtonQuit.Size = new System.Drawing.Size(75, 23);
            this.wButtonQuit.TabIndex = 1;
            this.wButtonQuit.Tag = resources.GetObject("wButtonQuit.Tag");
            this.wButtonQuit.Text = "Quitter";
            this.wButtonQuit.UseVisualStyleBackColor = true;

            // wButtonActivate
            //
            this.wButtonActivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wButtonActivate.ButtonType = CalneLia.Kernel.Core.Gui.Forms.ButtonType.OK;
            this.wButtonActivate.Enabled = false;
            this.wButtonActivate.Location = new System.Drawing.Point(717, 15);
            this.wButtonActivate.Name = "wButtonActivate";
            this.wButtonActivate.Size = new System.Drawing.Size(75, 23);
            this.wButtonActivate.TabIndex = 0;
            this.wButtonActivate.Tag = resources.GetObject("wButtonActivate.Tag");
            this.wButtonActivate.Text = "Activer";
            this.wButtonActivate.UseVisualStyleBackColor = true;

            // wButtonDeactivate
            //
            this.wButtonDeactivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wButtonDeactivate.Enabled = false;
            this.wButtonDeactivate.Location = new System.Drawing.Point(717, 15);
            this.wButtonDeactivate.Name = "wButtonDeactivate";
            this.wButtonDeactivate.Size = new System.Drawing.Size(75, 23);
            this.wButtonDeactivate.TabIndex = 0;
            this.wButtonDeactivate.Tag = resources.GetObject("wButtonActivate.Tag");
            this.wButtonDeactivate.Text = "Désactiver";
            this.wButtonDeactivate.UseVisualStyleBackColor = true;


            // wButtonResynchronize
            //
            this.wButtonResynchronize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wButtonResynchronize.ButtonType = CalneLia.Kernel.Core.Gui.Forms.ButtonType.Cancel;
            this.wButtonResynchronize.Enabled = false;
            this.wButtonResynchronize.Location = new System.Drawing.Point(15, 15);
            this.wButtonResynchronize.Name = "wButtonResynchronize";
            this.wButtonResynchronize.Size = new System.Drawing.Size(160, 23);
            this.wButtonResynchronize.MaximumSize = new System.Drawing.Size(160, 23);
            this.wButtonResynchronize.TabIndex = 0;
            this.wButtonResynchronize.Tag = resources.GetObject("wButtonResynchronize.Tag");
            this.wButtonResynchronize.Text = "Republier les données";
            this.wButtonResynchronize.UseVisualStyleBackColor = true;

            // wLabelResynchronize
            //
            this.wLabelResynchronize.AutoSize = true;
            this.wLabelResynchronize.IsFooter = false;
            this.wLabelResynchronize.IsHeader = false;
            this.wLabelResynchronize.IsTitle = false;
            this.wLabelResynchronize.Location = new System.Drawing.Point(180, 17);
            this.wLabelResynchronize.Name = "wLabelResynchronize";
            this.wLabelResynchronize.RoundedCorner = CalneLia.Kernel.Core.Gui.Forms.RoundedCorner.None;
            this.wLabelResynchronize.Size = new System.Drawing.Size(150, 13);
            this.wLabelResynchronize.TabIndex = 0;
            this.wLabelResynchronize.Tag = resources.GetObject("wLabelResynchronize.Tag");
            this.wLabelResynchronize.Text = "";
            this.wLabelResynchronize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
  

            // form
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 451);
            this.Controls.Add(this.wPanelActions);
            this.MinimumSize = new System.Drawing.Size(820, 490);
            this.Name = "CloudConnectorApplicationForm";
            this.Text = "Activation d'une application - Connecteur GE";
            this.wPanelActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void InitializeApplicationPage(EnumActivationApplication isEntity)
        {
            this.applicationControl = new CalneLia.Kernel.Gui.Controls.CloudConnector.CloudConnectorApplicationControl(isEntity) { Dock = System.Windows.Forms.DockStyle.Fill};
            this.Controls.Add(applicationControl);
        }
    }
}
