using CalneLia.Kernel.Core.Gui.Forms;
namespace CalneLia.Kernel.Gui.Forms
{
	partial class AboutForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur de composants

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
			CalneLia.Kernel.Core.Gui.Widgets.WLocation wLocation1 = new CalneLia.Kernel.Core.Gui.Widgets.WLocation();
			this.splitContainer1 = new CalneLia.Kernel.Core.Gui.Widgets.WSplitContainer();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.sysInfosButton = new CalneLia.Kernel.Core.Gui.Widgets.WButton();
			this.richTextBox1 = new CalneLia.Kernel.Core.Gui.Widgets.WRichText();
			this.okButton = new CalneLia.Kernel.Core.Gui.Widgets.WButton();
			this.welcome2Label = new System.Windows.Forms.Label();
			this.welcomeLabel = new System.Windows.Forms.Label();
			this.titleLabel = new System.Windows.Forms.Label();
			this.linkLabel3 = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.splitContainer1.Panel1MinSize = 160;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.linkLabel3);
			this.splitContainer1.Panel2.Controls.Add(this.linkLabel2);
			this.splitContainer1.Panel2.Controls.Add(this.linkLabel1);
			this.splitContainer1.Panel2.Controls.Add(this.sysInfosButton);
			this.splitContainer1.Panel2.Controls.Add(this.richTextBox1);
			this.splitContainer1.Panel2.Controls.Add(this.okButton);
			this.splitContainer1.Panel2.Controls.Add(this.welcome2Label);
			this.splitContainer1.Panel2.Controls.Add(this.welcomeLabel);
			this.splitContainer1.Panel2.Controls.Add(this.titleLabel);
			this.splitContainer1.RaiseSplitterMovedEvent = true;
			this.splitContainer1.Size = new System.Drawing.Size(687, 377);
			this.splitContainer1.SplitterDistance = 160;
			this.splitContainer1.TabIndex = 0;
			this.splitContainer1.Tag = resources.GetObject("splitContainer1.Tag");
			// 
			// linkLabel2
			// 
			this.linkLabel2.AutoSize = true;
			this.linkLabel2.LinkArea = new System.Windows.Forms.LinkArea(32, 43);
			this.linkLabel2.Location = new System.Drawing.Point(7, 351);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(338, 17);
			this.linkLabel2.TabIndex = 20;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "Prise en main support éditeur : https://support.example/assistanceadistance";
			this.linkLabel2.UseCompatibleTextRendering = true;
			this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(5, 317);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(140, 13);
			this.linkLabel1.TabIndex = 3;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Afficher les mentions légales";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// sysInfosButton
			// 
			this.sysInfosButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.sysInfosButton.ButtonType = CalneLia.Kernel.Core.Gui.Forms.ButtonType.Default;
			this.sysInfosButton.Location = new System.Drawing.Point(410, 344);
			this.sysInfosButton.Name = "sysInfosButton";
			this.sysInfosButton.Size = new System.Drawing.Size(101, 23);
			this.sysInfosButton.TabIndex = 1;
			this.sysInfosButton.Tag = resources.GetObject("sysInfosButton.Tag");
			this.sysInfosButton.Text = "Infos système...";
			this.sysInfosButton.UseVisualStyleBackColor = true;
			this.sysInfosButton.Click += new System.EventHandler(this.sysInfosButton_Click);
			// 
			// richTextBox1
			// 
			this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.richTextBox1.Location = new System.Drawing.Point(8, 193);
            this.richTextBox1.Location2 = wLocation1;
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(504, 114);
			this.richTextBox1.TabIndex = 2;
			this.richTextBox1.Tag = resources.GetObject("richTextBox1.Tag");
			this.richTextBox1.Text = "";
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.ButtonType = CalneLia.Kernel.Core.Gui.Forms.ButtonType.Preferred;
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(410, 315);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(101, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Tag = resources.GetObject("okButton.Tag");
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// welcome2Label
			// 
			this.welcome2Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.welcome2Label.BackColor = System.Drawing.Color.Transparent;
			this.welcome2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.welcome2Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.welcome2Label.Location = new System.Drawing.Point(4, 120);
			this.welcome2Label.Name = "welcome2Label";
			this.welcome2Label.Size = new System.Drawing.Size(508, 73);
			this.welcome2Label.TabIndex = 19;
			this.welcome2Label.Text = "Modify \'Message2\' property";
			// 
			// welcomeLabel
			// 
			this.welcomeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.welcomeLabel.BackColor = System.Drawing.Color.Transparent;
			this.welcomeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.welcomeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.welcomeLabel.Location = new System.Drawing.Point(4, 48);
			this.welcomeLabel.Name = "welcomeLabel";
			this.welcomeLabel.Size = new System.Drawing.Size(508, 72);
			this.welcomeLabel.TabIndex = 18;
			this.welcomeLabel.Text = "Modify \'Message1\' property";
			// 
			// titleLabel
			// 
			this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.titleLabel.BackColor = System.Drawing.Color.Transparent;
			this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.titleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(66)))), ((int)(((byte)(125)))));
			this.titleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.titleLabel.Location = new System.Drawing.Point(3, 9);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(508, 52);
			this.titleLabel.TabIndex = 17;
			this.titleLabel.Text = "Modify \'Title\' property";
			// 
			// linkLabel3
			// 
			this.linkLabel3.AutoSize = true;
			this.linkLabel3.Location = new System.Drawing.Point(5, 334);
			this.linkLabel3.Name = "linkLabel3";
			this.linkLabel3.Size = new System.Drawing.Size(87, 13);
			this.linkLabel3.TabIndex = 21;
			this.linkLabel3.TabStop = true;
			this.linkLabel3.Text = "Composants tiers";
			this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
			// 
			// AboutForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(687, 377);
			this.Controls.Add(this.splitContainer1);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(703, 416);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(703, 416);
			this.Name = "AboutForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "A propos de...";
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private CalneLia.Kernel.Core.Gui.Widgets.WSplitContainer splitContainer1;
		private System.Windows.Forms.Label welcome2Label;
		private System.Windows.Forms.Label welcomeLabel;
		private System.Windows.Forms.Label titleLabel;
		private CalneLia.Kernel.Core.Gui.Widgets.WButton okButton;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private CalneLia.Kernel.Core.Gui.Widgets.WRichText richTextBox1;
		private CalneLia.Kernel.Core.Gui.Widgets.WButton sysInfosButton;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private System.Windows.Forms.LinkLabel linkLabel3;
	}
}
