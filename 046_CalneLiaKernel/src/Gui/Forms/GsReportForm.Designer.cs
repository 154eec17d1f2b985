using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Gui.Forms;
using CalneLia.Core.Log;

// ReSharper disable once CheckNamespace
namespace CalneLia.Kernel.Gui.Forms
{
    public class GsReportForm : WWindow
    {
        #region Composants Windows Form

        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private WMenuBar wMenuBar1;
        private WToolBar wToolBar1;
        private GSViewPanel gsViewPanel1;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GsReportForm));
            this.wMenuBar1 = new WMenuBar();
            this.wToolBar1 = new WToolBar();
            this.gsViewPanel1 = new CalneLia.Kernel.Gui.Widgets.GSViewPanel(this.components);
            this.SuspendLayout();

            // wMenuBar1
            this.wMenuBar1.CanOverflow = true;
            this.wMenuBar1.Location = new System.Drawing.Point(0, 0);
            this.wMenuBar1.Name = "wMenuBar1";
            this.wMenuBar1.Size = new System.Drawing.Size(614, 24);
            this.wMenuBar1.TabIndex = 0;
            this.wMenuBar1.Text = "wMenuBar1";

            // wToolBar1
            this.wToolBar1.Location = new System.Drawing.Point(0, 24);
            this.wToolBar1.Name = "wToolBar1";
            this.wToolBar1.TabIndex = 1;
            this.wToolBar1.Text = "wToolBar1";

            // gsViewPanel1
            this.gsViewPanel1.AutoScroll = true;
            this.gsViewPanel1.Dock = DockStyle.Fill;
            this.gsViewPanel1.Editeur = null;
            this.gsViewPanel1.Location = new System.Drawing.Point(0, 49);
            this.gsViewPanel1.Name = "gsViewPanel1";
            this.gsViewPanel1.Size = new System.Drawing.Size(614, 325);
            this.gsViewPanel1.TabIndex = 2;
            this.gsViewPanel1.ZoomLevel = 0D;

            // GsReportForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 374);
            this.Controls.Add(this.gsViewPanel1);
            this.Controls.Add(this.wToolBar1);
            this.Controls.Add(this.wMenuBar1);
            this.MainMenuStrip = this.wMenuBar1;
            this.Name = "GsReportForm";
            this.Text = "GsReportForm";

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public GsReportForm(ILogger logger)
        {
            InitializeComponent();

            this.SetMenuBar(wMenuBar1);

            this.GsPanel.SetLogger(logger);
        }

        public GSViewPanel GsPanel { get { return gsViewPanel1; } }
        public WToolBar ToolBar { get { return wToolBar1; } }
    }
}
