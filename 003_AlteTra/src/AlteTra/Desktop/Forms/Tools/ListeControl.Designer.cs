namespace AlteTra.Desktop.Forms.Tools
{
    partial class ListeControl
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListeControl));
            this.ListeBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this.panelTitre = new System.Windows.Forms.Panel();
            this.panelTitreLabel = new System.Windows.Forms.Panel();
            this.labelTitre = new System.Windows.Forms.Label();
            this.panelTitreActionsConteneur = new System.Windows.Forms.Panel();
            this.panelTitreActions = new System.Windows.Forms.Panel();
            this.butAjouter = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.butModifier = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.butSupprimer = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.panelListe = new System.Windows.Forms.Panel();
            this.Liste = new Janus.Windows.GridEX.GridEX();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ajouterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supprimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.détailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.ListeBindingSource)).BeginInit();
            this.panelTitre.SuspendLayout();
            this.panelTitreLabel.SuspendLayout();
            this.panelTitreActionsConteneur.SuspendLayout();
            this.panelTitreActions.SuspendLayout();
            this.panelListe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListeBindingSource
            // 
            this.ListeBindingSource.AllowNew = true;
            this.ListeBindingSource.DataSourceProfile = Valdera.Winforms.Binding.UbiBindingSource.DataSourceProfileEnum.NotDefined;
            this.ListeBindingSource.ParentContainer = this;
            // 
            // panelTitre
            // 
            this.panelTitre.Controls.Add(this.panelTitreLabel);
            this.panelTitre.Controls.Add(this.panelTitreActionsConteneur);
            this.panelTitre.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitre.Location = new System.Drawing.Point(0, 0);
            this.panelTitre.Name = "panelTitre";
            this.panelTitre.Size = new System.Drawing.Size(312, 59);
            this.panelTitre.TabIndex = 1;
            // 
            // panelTitreLabel
            // 
            this.panelTitreLabel.Controls.Add(this.labelTitre);
            this.panelTitreLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTitreLabel.Location = new System.Drawing.Point(0, 0);
            this.panelTitreLabel.Name = "panelTitreLabel";
            this.panelTitreLabel.Size = new System.Drawing.Size(312, 31);
            this.panelTitreLabel.TabIndex = 6;
            // 
            // labelTitre
            // 
            this.labelTitre.AutoSize = true;
            this.labelTitre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitre.ForeColor = System.Drawing.Color.SteelBlue;
            this.labelTitre.Location = new System.Drawing.Point(0, 0);
            this.labelTitre.Name = "labelTitre";
            this.labelTitre.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.labelTitre.Size = new System.Drawing.Size(82, 22);
            this.labelTitre.TabIndex = 1;
            this.labelTitre.Text = "Titre liste";
            // 
            // panelTitreActionsConteneur
            // 
            this.panelTitreActionsConteneur.Controls.Add(this.panelTitreActions);
            this.panelTitreActionsConteneur.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelTitreActionsConteneur.Location = new System.Drawing.Point(0, 31);
            this.panelTitreActionsConteneur.Name = "panelTitreActionsConteneur";
            this.panelTitreActionsConteneur.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.panelTitreActionsConteneur.Size = new System.Drawing.Size(312, 28);
            this.panelTitreActionsConteneur.TabIndex = 5;
            // 
            // panelTitreActions
            // 
            this.panelTitreActions.Controls.Add(this.butAjouter);
            this.panelTitreActions.Controls.Add(this.butModifier);
            this.panelTitreActions.Controls.Add(this.butSupprimer);
            this.panelTitreActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTitreActions.Location = new System.Drawing.Point(0, 1);
            this.panelTitreActions.Name = "panelTitreActions";
            this.panelTitreActions.Size = new System.Drawing.Size(312, 26);
            this.panelTitreActions.TabIndex = 5;
            // 
            // butAjouter
            // 
            this.butAjouter.AutoSize = true;
            this.butAjouter.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
            this.butAjouter.Dock = System.Windows.Forms.DockStyle.Right;
            this.butAjouter.Image = ((System.Drawing.Image)(resources.GetObject("butAjouter.Image")));
            this.butAjouter.Location = new System.Drawing.Point(72, 0);
            this.butAjouter.Name = "butAjouter";
            this.butAjouter.Size = new System.Drawing.Size(73, 26);
            this.butAjouter.TabIndex = 4;
            this.butAjouter.Text = "Ajouter";
            this.butAjouter.Click += new System.EventHandler(this.butAjouter_Click);
            // 
            // butModifier
            // 
            this.butModifier.AutoSize = true;
            this.butModifier.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
            this.butModifier.Dock = System.Windows.Forms.DockStyle.Right;
            this.butModifier.Image = ((System.Drawing.Image)(resources.GetObject("butModifier.Image")));
            this.butModifier.Location = new System.Drawing.Point(145, 0);
            this.butModifier.Name = "butModifier";
            this.butModifier.Size = new System.Drawing.Size(78, 26);
            this.butModifier.TabIndex = 5;
            this.butModifier.Text = "Modifier";
            this.butModifier.Click += new System.EventHandler(this.butModifier_Click);
            // 
            // butSupprimer
            // 
            this.butSupprimer.AutoSize = true;
            this.butSupprimer.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
            this.butSupprimer.Dock = System.Windows.Forms.DockStyle.Right;
            this.butSupprimer.Image = ((System.Drawing.Image)(resources.GetObject("butSupprimer.Image")));
            this.butSupprimer.Location = new System.Drawing.Point(223, 0);
            this.butSupprimer.Name = "butSupprimer";
            this.butSupprimer.Size = new System.Drawing.Size(89, 26);
            this.butSupprimer.TabIndex = 6;
            this.butSupprimer.Text = "Supprimer";
            this.butSupprimer.Click += new System.EventHandler(this.butSupprimer_Click);
            // 
            // panelListe
            // 
            this.panelListe.Controls.Add(this.Liste);
            this.panelListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelListe.Location = new System.Drawing.Point(0, 59);
            this.panelListe.Name = "panelListe";
            this.panelListe.Padding = new System.Windows.Forms.Padding(3);
            this.panelListe.Size = new System.Drawing.Size(312, 307);
            this.panelListe.TabIndex = 2;
            // 
            // Liste
            // 
            this.Liste.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.Liste.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.Liste.CellToolTip = Janus.Windows.GridEX.CellToolTip.HeaderScreenTip;
            this.Liste.ColumnAutoResize = true;
            this.Liste.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.Liste.ContextMenuStrip = this.contextMenuStrip;
            this.Liste.DataSource = this.ListeBindingSource;
            this.Liste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Liste.FocusCellDisplayMode = Janus.Windows.GridEX.FocusCellDisplayMode.Highlighted;
            this.Liste.FocusStyle = Janus.Windows.GridEX.FocusStyle.Highlighted;
            this.Liste.GridLines = Janus.Windows.GridEX.GridLines.Both;
            this.Liste.GroupByBoxVisible = false;
            this.Liste.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.Liste.Location = new System.Drawing.Point(3, 3);
            this.Liste.Name = "Liste";
            this.Liste.Size = new System.Drawing.Size(306, 301);
            this.Liste.TabIndex = 1;
            this.Liste.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.Liste.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.Liste_RowDoubleClick);
            this.Liste.RowCountChanged += new System.EventHandler(this.Liste_RowCountChanged);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ajouterToolStripMenuItem,
            this.modifierToolStripMenuItem,
            this.supprimerToolStripMenuItem,
            this.détailToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(134, 92);
            // 
            // ajouterToolStripMenuItem
            // 
            this.ajouterToolStripMenuItem.Name = "ajouterToolStripMenuItem";
            this.ajouterToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.ajouterToolStripMenuItem.Text = "Ajouter";
            this.ajouterToolStripMenuItem.Click += new System.EventHandler(this.ajouterToolStripMenuItem_Click);
            // 
            // modifierToolStripMenuItem
            // 
            this.modifierToolStripMenuItem.Name = "modifierToolStripMenuItem";
            this.modifierToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.modifierToolStripMenuItem.Text = "Modifier";
            this.modifierToolStripMenuItem.Click += new System.EventHandler(this.modifierToolStripMenuItem_Click);
            // 
            // supprimerToolStripMenuItem
            // 
            this.supprimerToolStripMenuItem.Name = "supprimerToolStripMenuItem";
            this.supprimerToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.supprimerToolStripMenuItem.Text = "Supprimer";
            this.supprimerToolStripMenuItem.Click += new System.EventHandler(this.supprimerToolStripMenuItem_Click);
            // 
            // détailToolStripMenuItem
            // 
            this.détailToolStripMenuItem.Name = "détailToolStripMenuItem";
            this.détailToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.détailToolStripMenuItem.Text = "Détail";
            this.détailToolStripMenuItem.Click += new System.EventHandler(this.détailToolStripMenuItem_Click);
            // 
            // ListeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelListe);
            this.Controls.Add(this.panelTitre);
            this.Name = "ListeControl";
            this.Size = new System.Drawing.Size(312, 366);
            ((System.ComponentModel.ISupportInitialize)(this.ListeBindingSource)).EndInit();
            this.panelTitre.ResumeLayout(false);
            this.panelTitreLabel.ResumeLayout(false);
            this.panelTitreLabel.PerformLayout();
            this.panelTitreActionsConteneur.ResumeLayout(false);
            this.panelTitreActions.ResumeLayout(false);
            this.panelTitreActions.PerformLayout();
            this.panelListe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected internal Valdera.Winforms.Binding.UbiBindingSource ListeBindingSource;
        private System.Windows.Forms.Panel panelTitre;
        private System.Windows.Forms.Panel panelListe;
        protected internal Janus.Windows.GridEX.GridEX Liste;
        private System.Windows.Forms.ToolStripMenuItem ajouterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modifierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supprimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem détailToolStripMenuItem;
        private System.Windows.Forms.Panel panelTitreActionsConteneur;
        private System.Windows.Forms.Panel panelTitreActions;
        private PaieButton butAjouter;
        private PaieButton butModifier;
        private PaieButton butSupprimer;
        private System.Windows.Forms.Panel panelTitreLabel;
        private System.Windows.Forms.Label labelTitre;
        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip;
    }
}
