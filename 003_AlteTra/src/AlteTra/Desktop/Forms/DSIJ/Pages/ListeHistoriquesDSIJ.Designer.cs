using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Valdera.Winforms;
using Valdera.Winforms.Binding;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Model;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    internal class ListeHistoriquesDSIJ : ListeControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public ListeHistoriquesDSIJ()
        {
            InitializeComponent();
            this.Titre = DSIJ.ListeHistoriques_Titre;
            Ecran = typeof(FicheHistoriqueDSIJ);
        }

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout Liste_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListeHistoriquesDSIJ));
            ((System.ComponentModel.ISupportInitialize)(this.ListeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).BeginInit();
            this.SuspendLayout();
            // 
            // ListeBindingSource
            // 
            this.ListeBindingSource.DataSource = typeof(DSIJBindingObject);
            this.ListeBindingSource.DataSourceType = typeof(DSIJBindingObject);
            // 
            // Liste
            // 
            Liste_DesignTimeLayout.LayoutString = resources.GetString("Liste_DesignTimeLayout.LayoutString");
            this.Liste.DesignTimeLayout = Liste_DesignTimeLayout;
            this.Liste.RowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(236)))), ((int)(((byte)(234)))));
            // 
            // ListeHistoriquesDSIJ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ListeHistoriquesDSIJ";
            ((System.ComponentModel.ISupportInitialize)(this.ListeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
