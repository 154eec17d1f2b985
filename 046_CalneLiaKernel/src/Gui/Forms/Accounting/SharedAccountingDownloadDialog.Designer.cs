using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.ErrorProviderExt;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.Kernel.Gui.Forms.Accounting
{
    partial class SharedAccountingDownloadDialog
    {
        private IContainer components;
        private ErrorProviderEx errorProviderEx1;
        private WGroupContainer wGroupContainer1;
        private WGroupXP sharedAccoutingGroup;
        private WCheck includeArchivesCheck;
        private WCheck includeAttachmentsCheck;
        private WCheck previousPeriodCheck;
        private WCheck currentPeriodCheck;
        private WLabel outputFileLabel;
        private SearchFileTextBox searchFileTextBox;
        private WLabel wLabelComptaColl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SharedAccountingDownloadDialog));
            this.errorProviderEx1 = new ErrorProviderEx(this.components);
            this.wLabelComptaColl = new WLabel();
            this.wGroupContainer1 = new WGroupContainer();
            this.sharedAccoutingGroup = new WGroupXP();
            this.includeArchivesCheck = new WCheck();
            this.includeAttachmentsCheck = new WCheck();
            this.previousPeriodCheck = new WCheck();
            this.currentPeriodCheck = new WCheck();
            this.outputFileLabel = new WLabel();
            this.searchFileTextBox = new SearchFileTextBox();
            ((ISupportInitialize)this.errorProviderEx1).BeginInit();
            this.wGroupContainer1.SuspendLayout();
            this.sharedAccoutingGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProviderEx1
            // 
            this.errorProviderEx1.ContainerControl = this;
            // 
            // wLabelComptaColl
            // 
            this.wLabelComptaColl.Dock = DockStyle.Top;
            this.wLabelComptaColl.IsFooter = false;
            this.wLabelComptaColl.IsHeader = false;
            this.wLabelComptaColl.IsTitle = false;
            this.wLabelComptaColl.Location = new Point(0, 0);
            this.wLabelComptaColl.Margin = new Padding(3);
            this.wLabelComptaColl.Name = "wLabelComptaColl";
            this.wLabelComptaColl.Padding = new Padding(8, 5, 5, 5);
            this.wLabelComptaColl.RoundedCorner = RoundedCorner.None;
            this.wLabelComptaColl.Size = new Size(798, 51);
            this.wLabelComptaColl.TabIndex = 12;
            this.wLabelComptaColl.Tag = resources.GetObject("wLabelComptaColl.Tag");
            this.wLabelComptaColl.Text = "Extraction des informations nécessaires à la maintenance de votre dossier.Le fichier zip généré pourra être envoyé pour analyse.";
            this.wLabelComptaColl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // wGroupContainer1
            // 
            this.wGroupContainer1.AllowToolTip = false;
            this.wGroupContainer1.AutoScroll = true;
            this.wGroupContainer1.Controls.Add(this.sharedAccoutingGroup);
            this.wGroupContainer1.Controls.Add(this.outputFileLabel);
            this.wGroupContainer1.Controls.Add(this.searchFileTextBox);
            this.wGroupContainer1.Dock = DockStyle.Fill;
            this.wGroupContainer1.Location = new Point(0, 51);
            this.wGroupContainer1.Name = "wGroupContainer1";
            this.wGroupContainer1.Padding = new Padding(5);
            this.wGroupContainer1.Size = new Size(798, 220);
            this.wGroupContainer1.TabIndex = 13;
            this.wGroupContainer1.TabStop = true;
            // 
            // sharedAccoutingGroup
            // 
            this.sharedAccoutingGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.sharedAccoutingGroup.BackColor = Color.Transparent;
            this.sharedAccoutingGroup.CanCollapse = true;
            this.sharedAccoutingGroup.CollapsedStateImage = null;
            this.sharedAccoutingGroup.Controls.Add(this.includeArchivesCheck);
            this.sharedAccoutingGroup.Controls.Add(this.includeAttachmentsCheck);
            this.sharedAccoutingGroup.Controls.Add(this.previousPeriodCheck);
            this.sharedAccoutingGroup.Controls.Add(this.currentPeriodCheck);
            this.sharedAccoutingGroup.ExpandedHeight = 102;
            this.sharedAccoutingGroup.ExpandedStateImage = null;
            this.sharedAccoutingGroup.Icon = null;
            this.sharedAccoutingGroup.IntermediateStateImage = null;
            this.sharedAccoutingGroup.Location = new Point(8, 12);
            this.sharedAccoutingGroup.Name = "sharedAccoutingGroup";
            this.sharedAccoutingGroup.Size = new Size(778, 144);
            this.sharedAccoutingGroup.TabIndex = 0;
            this.sharedAccoutingGroup.Tag = resources.GetObject("sharedAccoutingGroup.Tag");
            this.sharedAccoutingGroup.Text = "Compta Collaborative";
            // 
            // includeArchivesCheck
            // 
            this.includeArchivesCheck.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.includeArchivesCheck.AutoCheck = false;
            this.includeArchivesCheck.AutoSize = true;
            this.includeArchivesCheck.CheckOnTextClick = false;
            this.includeArchivesCheck.Location = new Point(7, 61);
            this.includeArchivesCheck.Name = "includeArchivesCheck";
            this.includeArchivesCheck.Size = new Size(117, 17);
            this.includeArchivesCheck.TabIndex = 0;
            this.includeArchivesCheck.Tag = resources.GetObject("includeArchivesCheck.Tag");
            this.includeArchivesCheck.Text = "Inclure les archives";
            this.includeArchivesCheck.UseVisualStyleBackColor = true;
            // 
            // includeAttachmentsCheck
            // 
            this.includeAttachmentsCheck.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.includeAttachmentsCheck.AutoCheck = false;
            this.includeAttachmentsCheck.AutoSize = true;
            this.includeAttachmentsCheck.CheckOnTextClick = false;
            this.includeAttachmentsCheck.Location = new Point(7, 38);
            this.includeAttachmentsCheck.Name = "includeAttachmentsCheck";
            this.includeAttachmentsCheck.Size = new Size(141, 17);
            this.includeAttachmentsCheck.TabIndex = 1;
            this.includeAttachmentsCheck.Tag = resources.GetObject("includeAttachmentsCheck.Tag");
            this.includeAttachmentsCheck.Text = "Inclure les pièces jointes";
            this.includeAttachmentsCheck.UseVisualStyleBackColor = true;
            // 
            // previousPeriodCheck
            // 
            this.previousPeriodCheck.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.previousPeriodCheck.AutoCheck = false;
            this.previousPeriodCheck.AutoSize = true;
            this.previousPeriodCheck.CheckOnTextClick = false;
            this.previousPeriodCheck.Location = new Point(7, 107);
            this.previousPeriodCheck.Name = "previousPeriodCheck";
            this.previousPeriodCheck.Size = new Size(87, 17);
            this.previousPeriodCheck.TabIndex = 2;
            this.previousPeriodCheck.Tag = resources.GetObject("previousPeriodCheck.Tag");
            this.previousPeriodCheck.Text = "Exercice N-1";
            this.previousPeriodCheck.UseVisualStyleBackColor = true;
            this.previousPeriodCheck.Validating += new CancelEventHandler(this.period_Validating);
            // 
            // currentPeriodCheck
            // 
            this.currentPeriodCheck.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.currentPeriodCheck.AutoCheck = false;
            this.currentPeriodCheck.AutoSize = true;
            this.currentPeriodCheck.CheckOnTextClick = false;
            this.currentPeriodCheck.Location = new Point(7, 84);
            this.currentPeriodCheck.Name = "currentPeriodCheck";
            this.currentPeriodCheck.Size = new Size(78, 17);
            this.currentPeriodCheck.TabIndex = 3;
            this.currentPeriodCheck.Tag = resources.GetObject("currentPeriodCheck.Tag");
            this.currentPeriodCheck.Text = "Exercice N";
            this.currentPeriodCheck.UseVisualStyleBackColor = true;
            this.currentPeriodCheck.Validating += new CancelEventHandler(this.period_Validating);
            // 
            // outputFileLabel
            // 
            this.outputFileLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.outputFileLabel.AutoSize = true;
            this.outputFileLabel.IsFooter = false;
            this.outputFileLabel.IsHeader = false;
            this.outputFileLabel.IsTitle = false;
            this.outputFileLabel.Location = new Point(8, 171);
            this.outputFileLabel.Name = "outputFileLabel";
            this.outputFileLabel.RoundedCorner = RoundedCorner.None;
            this.outputFileLabel.Size = new Size(84, 13);
            this.outputFileLabel.TabIndex = 3;
            this.outputFileLabel.Tag = resources.GetObject("outputFileLabel.Tag");
            this.outputFileLabel.Text = "Fichier de sortie:";
            this.outputFileLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // searchFileTextBox
            // 
            this.searchFileTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.searchFileTextBox.DefaultExt = "zip";
            this.searchFileTextBox.Filter = "Fichier zip (*.zip)|*.zip";
            this.searchFileTextBox.InitialDirectory = null;
            this.searchFileTextBox.Location = new Point(8, 187);
            this.searchFileTextBox.Name = "searchFileTextBox";
            this.searchFileTextBox.ReadOnly = true;
            this.searchFileTextBox.Size = new Size(749, 20);
            this.searchFileTextBox.TabIndex = 4;
            this.searchFileTextBox.Validating += new CancelEventHandler(this.outputFile_Validating);
            // 
            // SharedAccountingDownloadDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(798, 321);
            this.Controls.Add(this.wGroupContainer1);
            this.Controls.Add(this.wLabelComptaColl);
            this.Name = "SharedAccountingDownloadDialog";
            this.ShowButton1 = true;
            this.ShowButton2 = true;
            this.ShowButtonsContainer = true;
            this.ShowIcon = false;
            this.ShowNotificationButton = true;
            this.Text = "SharedAccountingDownloadDialog";
            this.Controls.SetChildIndex(this.wLabelComptaColl, 0);
            this.Controls.SetChildIndex(this.wGroupContainer1, 0);
            ((ISupportInitialize)this.errorProviderEx1).EndInit();
            this.wGroupContainer1.ResumeLayout(false);
            this.wGroupContainer1.PerformLayout();
            this.sharedAccoutingGroup.ResumeLayout(false);
            this.sharedAccoutingGroup.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
