namespace ComparaisonFichierDSn
{
    partial class FenetrePrincipale
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenetrePrincipale));
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.btnConfiguration = new System.Windows.Forms.Button();
            this.tvwPrincipal = new System.Windows.Forms.TreeView();
            this.imgDiff = new System.Windows.Forms.ImageList(this.components);
            this.tvwDetail = new System.Windows.Forms.TreeView();
            this.chkErrorOnly = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.BtnExport = new System.Windows.Forms.Button();
            this.PBExport = new System.Windows.Forms.ProgressBar();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(126)))), ((int)(((byte)(69)))));
            this.btnSelectFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectFile.Font = new System.Drawing.Font("Britannic Bold", 12F);
            this.btnSelectFile.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSelectFile.Location = new System.Drawing.Point(12, 12);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(195, 30);
            this.btnSelectFile.TabIndex = 0;
            this.btnSelectFile.Text = "Sélection des fichiers";
            this.btnSelectFile.UseVisualStyleBackColor = false;
            this.btnSelectFile.Click += new System.EventHandler(this.BtnSelectFile_Click);
            // 
            // btnConfiguration
            // 
            this.btnConfiguration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(126)))), ((int)(((byte)(69)))));
            this.btnConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfiguration.Font = new System.Drawing.Font("Britannic Bold", 12F);
            this.btnConfiguration.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnConfiguration.Location = new System.Drawing.Point(213, 12);
            this.btnConfiguration.Name = "btnConfiguration";
            this.btnConfiguration.Size = new System.Drawing.Size(195, 30);
            this.btnConfiguration.TabIndex = 1;
            this.btnConfiguration.Text = "Paramêtres d'affichage";
            this.btnConfiguration.UseVisualStyleBackColor = false;
            this.btnConfiguration.Click += new System.EventHandler(this.BtnConfiguration_Click);
            // 
            // tvwPrincipal
            // 
            this.tvwPrincipal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvwPrincipal.Font = new System.Drawing.Font("Britannic Bold", 10F);
            this.tvwPrincipal.ForeColor = System.Drawing.SystemColors.InfoText;
            this.tvwPrincipal.ImageIndex = 0;
            this.tvwPrincipal.ImageList = this.imgDiff;
            this.tvwPrincipal.Location = new System.Drawing.Point(12, 60);
            this.tvwPrincipal.Name = "tvwPrincipal";
            this.tvwPrincipal.SelectedImageIndex = 0;
            this.tvwPrincipal.Size = new System.Drawing.Size(346, 498);
            this.tvwPrincipal.TabIndex = 4;
            this.tvwPrincipal.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TvwPrincipal_AfterSelect);
            this.tvwPrincipal.Click += new System.EventHandler(this.TvwPrincipal_Click);
            // 
            // imgDiff
            // 
            this.imgDiff.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgDiff.ImageStream")));
            this.imgDiff.TransparentColor = System.Drawing.Color.Transparent;
            this.imgDiff.Images.SetKeyName(0, "vide.jpg");
            this.imgDiff.Images.SetKeyName(1, "vert.jpg");
            this.imgDiff.Images.SetKeyName(2, "rouge.jpg");
            this.imgDiff.Images.SetKeyName(3, "orange.jpg");
            // 
            // tvwDetail
            // 
            this.tvwDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvwDetail.Font = new System.Drawing.Font("Britannic Bold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvwDetail.ForeColor = System.Drawing.SystemColors.MenuText;
            this.tvwDetail.ImageKey = "vide.jpg";
            this.tvwDetail.ImageList = this.imgDiff;
            this.tvwDetail.Location = new System.Drawing.Point(446, 60);
            this.tvwDetail.Name = "tvwDetail";
            this.tvwDetail.SelectedImageIndex = 0;
            this.tvwDetail.ShowNodeToolTips = true;
            this.tvwDetail.Size = new System.Drawing.Size(428, 498);
            this.tvwDetail.TabIndex = 5;
            this.tvwDetail.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwDetail_AfterSelect);
            // 
            // chkErrorOnly
            // 
            this.chkErrorOnly.AutoSize = true;
            this.chkErrorOnly.Font = new System.Drawing.Font("Britannic Bold", 12F);
            this.chkErrorOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(126)))), ((int)(((byte)(69)))));
            this.chkErrorOnly.Location = new System.Drawing.Point(615, 19);
            this.chkErrorOnly.Name = "chkErrorOnly";
            this.chkErrorOnly.Size = new System.Drawing.Size(279, 21);
            this.chkErrorOnly.TabIndex = 6;
            this.chkErrorOnly.Text = "Afficher les différences uniquement";
            this.chkErrorOnly.UseVisualStyleBackColor = true;
            this.chkErrorOnly.CheckedChanged += new System.EventHandler(this.BtnErrorOnly_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(126)))), ((int)(((byte)(69)))));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Britannic Bold", 12F);
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnClose.Location = new System.Drawing.Point(744, 564);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(130, 30);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Fermer";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // BtnExport
            // 
            this.BtnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(126)))), ((int)(((byte)(69)))));
            this.BtnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnExport.Font = new System.Drawing.Font("Britannic Bold", 12F);
            this.BtnExport.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.BtnExport.Location = new System.Drawing.Point(414, 13);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new System.Drawing.Size(195, 30);
            this.BtnExport.TabIndex = 8;
            this.BtnExport.Text = "Export ";
            this.BtnExport.UseVisualStyleBackColor = false;
            this.BtnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // PBExport
            // 
            this.PBExport.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PBExport.Location = new System.Drawing.Point(0, 616);
            this.PBExport.Margin = new System.Windows.Forms.Padding(0);
            this.PBExport.Name = "PBExport";
            this.PBExport.Size = new System.Drawing.Size(890, 23);
            this.PBExport.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.PBExport.TabIndex = 9;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Britannic Bold", 12F);
            this.linkLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(126)))), ((int)(((byte)(69)))));
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(126)))), ((int)(((byte)(69)))));
            this.linkLabel1.Location = new System.Drawing.Point(12, 571);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(241, 17);
            this.linkLabel1.TabIndex = 10;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Documentation \"Cohérence DSN\"";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // FenetrePrincipale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(890, 639);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.PBExport);
            this.Controls.Add(this.BtnExport);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chkErrorOnly);
            this.Controls.Add(this.tvwDetail);
            this.Controls.Add(this.tvwPrincipal);
            this.Controls.Add(this.btnConfiguration);
            this.Controls.Add(this.btnSelectFile);
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FenetrePrincipale";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cohérence DSN";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FenetrePrincipale_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.Button btnConfiguration;
        private System.Windows.Forms.TreeView tvwPrincipal;
        private System.Windows.Forms.TreeView tvwDetail;
        private System.Windows.Forms.ImageList imgDiff;
        private System.Windows.Forms.CheckBox chkErrorOnly;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button BtnExport;
        private System.Windows.Forms.ProgressBar PBExport;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
