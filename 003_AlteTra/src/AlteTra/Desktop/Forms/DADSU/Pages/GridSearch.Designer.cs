namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    partial class GridSearch
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbSearch;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbReplaceWith;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbFind;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbReplace;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btReplace;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btNext;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btReplaceAll;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbSelectedColumn;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Method required for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._tbSearch = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbReplaceWith = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._btReplaceAll = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btNext = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btReplace = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._lbReplace = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbFind = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbSelectedColumn = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this.SuspendLayout();
            // 
            // _tbSearch
            // 
            this._tbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbSearch.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbSearch.Location = new System.Drawing.Point(12, 63);
            this._tbSearch.Name = "_tbSearch";
            this._tbSearch.Size = new System.Drawing.Size(203, 22);
            this._tbSearch.TabIndex = 1;
            this._tbSearch.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._tbSearch.TextChanged += new System.EventHandler(this._tbSearch_TextChanged);
            // 
            // _tbReplaceWith
            // 
            this._tbReplaceWith.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbReplaceWith.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbReplaceWith.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbReplaceWith.Location = new System.Drawing.Point(12, 103);
            this._tbReplaceWith.Name = "_tbReplaceWith";
            this._tbReplaceWith.Size = new System.Drawing.Size(203, 22);
            this._tbReplaceWith.TabIndex = 3;
            this._tbReplaceWith.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._tbReplaceWith.TextChanged += new System.EventHandler(this._tbReplaceWith_TextChanged);
            // 
            // _btReplaceAll
            // 
            this._btReplaceAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btReplaceAll.Location = new System.Drawing.Point(117, 172);
            this._btReplaceAll.Name = "_btReplaceAll";
            this._btReplaceAll.Size = new System.Drawing.Size(98, 23);
            this._btReplaceAll.TabIndex = 6;
            this._btReplaceAll.Tag = "ReplaceAll";
            this._btReplaceAll.Text = "Remplacer &tout";
            this._btReplaceAll.Click += new System.EventHandler(this._btReplaceAll_Click);
            // 
            // _btNext
            // 
            this._btNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btNext.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btNext.Location = new System.Drawing.Point(13, 143);
            this._btNext.Name = "_btNext";
            this._btNext.Size = new System.Drawing.Size(98, 23);
            this._btNext.TabIndex = 4;
            this._btNext.Tag = "FindNext";
            this._btNext.Text = "Trouver &suivant";
            this._btNext.Click += new System.EventHandler(this._btNext_Click);
            // 
            // _btReplace
            // 
            this._btReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btReplace.Location = new System.Drawing.Point(117, 143);
            this._btReplace.Name = "_btReplace";
            this._btReplace.Size = new System.Drawing.Size(98, 23);
            this._btReplace.TabIndex = 5;
            this._btReplace.Tag = "Replace";
            this._btReplace.Text = "&Remplacer";
            this._btReplace.Click += new System.EventHandler(this._btReplace_Click);
            // 
            // _lbReplace
            // 
            this._lbReplace.AutoSize = true;
            this._lbReplace.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbReplace.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbReplace.Location = new System.Drawing.Point(12, 87);
            this._lbReplace.Name = "_lbReplace";
            this._lbReplace.Size = new System.Drawing.Size(100, 14);
            this._lbReplace.TabIndex = 2;
            this._lbReplace.Text = "Remplacer avec :";
            // 
            // _lbFind
            // 
            this._lbFind.AutoSize = true;
            this._lbFind.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFind.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbFind.Location = new System.Drawing.Point(12, 47);
            this._lbFind.Name = "_lbFind";
            this._lbFind.Size = new System.Drawing.Size(64, 14);
            this._lbFind.TabIndex = 0;
            this._lbFind.Text = "Chercher :";
            // 
            // _lbSelectedColumn
            // 
            this._lbSelectedColumn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lbSelectedColumn.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSelectedColumn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSelectedColumn.Location = new System.Drawing.Point(12, 9);
            this._lbSelectedColumn.Name = "_lbSelectedColumn";
            this._lbSelectedColumn.Size = new System.Drawing.Size(203, 35);
            this._lbSelectedColumn.TabIndex = 7;
            this._lbSelectedColumn.Text = "Colonne : {0}";
            // 
            // GridSearch
            // 
            this.AcceptButton = this._btNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 200);
            this.Controls.Add(this._lbSelectedColumn);
            this.Controls.Add(this._btReplaceAll);
            this.Controls.Add(this._btNext);
            this.Controls.Add(this._btReplace);
            this.Controls.Add(this._lbReplace);
            this.Controls.Add(this._lbFind);
            this.Controls.Add(this._tbReplaceWith);
            this.Controls.Add(this._tbSearch);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(240, 238);
            this.Name = "GridSearch";
            this.SaveFormSize = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rechercher/Remplacer";
            this.Load += new System.EventHandler(this.GridSearch_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GridSearch_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
