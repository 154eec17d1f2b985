/*
 * User control that frames a record form: a title panel docked at the top and a scrolling content
 * panel filling the rest. It also holds a binding source whose BindingComplete event calls the
 * overridable BindFiche, which is empty here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.Tools
{
    internal class PaieFicheControl : AlteTra.Desktop.Forms.Tools.Controls.PaieUserControl
    {
        #region Properties

        private IContainer components;
        protected internal PaiePanel PanelContenuFiche;
        protected internal Valdera.Winforms.Binding.UbiBindingSource BindingSource;
        protected internal PaiePanel PanelTitreFiche;

        /// <summary>
        /// Le Titre de la Fiche
        /// </summary>
        public string Titre
        {
            // Reads the title panel directly, so it relies on InitializeComponent having created
            // PanelTitreFiche.
            get { return this.PanelTitreFiche.Titre; }
            set { this.PanelTitreFiche.Titre = value; }
        }

        /// <summary>
        ///     Identification de la fiche en cours de chargement/affichage
        /// </summary>
        public Guid Id { get; set; } = Guid.Empty;

        #endregion

        #region Constructor

        public PaieFicheControl()
        {
            InitializeComponent();

            this.BackColor = CstColors.Conteneur_ZonesSaisie_BackColor;
        }

        #endregion

        internal virtual void BindFiche()
        {
            // note: Sert à syncroniser la databinding complete entre tous les champs du binding
            // mais aussi la collection interne comme les Compteurs ect
        }

        /// <summary>
        /// Runs once per completed binding operation, so BindFiche overrides may be called many
        /// times.
        /// </summary>
        private void BindingSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            BindFiche();
        }

        /// <summary>
        /// The content panel is added before the title panel so the title claims its 32-pixel top
        /// strip before Fill takes the remaining 348.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this.PanelContenuFiche = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.PanelTitreFiche = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // BindingSource
            // 
            this.BindingSource.AllowNew = true;
            this.BindingSource.BindingComplete += new System.Windows.Forms.BindingCompleteEventHandler(this.BindingSource_BindingComplete);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.AutoScroll = true;
            this.PanelContenuFiche.BackColor = System.Drawing.Color.Transparent;
            this.PanelContenuFiche.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelContenuFiche.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.PanelContenuFiche.Image = null;
            this.PanelContenuFiche.Location = new System.Drawing.Point(0, 32);
            this.PanelContenuFiche.Name = "PanelContenuFiche";
            this.PanelContenuFiche.PanelAOuvrirFermer = null;
            this.PanelContenuFiche.Selected = false;
            this.PanelContenuFiche.Size = new System.Drawing.Size(470, 348);
            this.PanelContenuFiche.TabIndex = 1;
            this.PanelContenuFiche.Titre = null;
            // 
            // PanelTitreFiche
            // 
            this.PanelTitreFiche.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.PanelTitreFiche.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.TitrePageFiche;
            this.PanelTitreFiche.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTitreFiche.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.PanelTitreFiche.Image = null;
            this.PanelTitreFiche.Location = new System.Drawing.Point(0, 0);
            this.PanelTitreFiche.Name = "PanelTitreFiche";
            this.PanelTitreFiche.PanelAOuvrirFermer = null;
            this.PanelTitreFiche.Selected = false;
            this.PanelTitreFiche.Size = new System.Drawing.Size(470, 32);
            this.PanelTitreFiche.TabIndex = 0;
            this.PanelTitreFiche.Titre = null;
            // 
            // PaieFicheControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanelContenuFiche);
            this.Controls.Add(this.PanelTitreFiche);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PaieFicheControl";
            this.Size = new System.Drawing.Size(470, 380);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // Disposes the binding source, which was registered in this container.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
