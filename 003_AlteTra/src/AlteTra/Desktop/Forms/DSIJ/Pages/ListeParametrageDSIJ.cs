/*
 * List page for DSIJ calculation settings. InitializeComponent binds the grid's source to the
 * CalculDSIJBindingObject type and loads the grid layout from resources. The constructor then sets
 * the localized title and the form type that opens a row.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Janus.Data;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    internal class ListeParametrageDSIJ : AlteTra.Desktop.Forms.Tools.ListeControl
    {
        private IContainer components;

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
            Janus.Windows.GridEX.GridEXLayout gridEXLayout = new Janus.Windows.GridEX.GridEXLayout();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ListeParametrageDSIJ));
            ((ISupportInitialize)ListeBindingSource).BeginInit();
            ((ISupportInitialize)Liste).BeginInit();
            base.SuspendLayout();
            ListeBindingSource.DataSource = typeof(CalculDSIJBindingObject);
            gridEXLayout.LayoutString = componentResourceManager.GetString("Liste_DesignTimeLayout.LayoutString");
            Liste.DesignTimeLayout = gridEXLayout;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "ListeParametrageDSIJ";
            ((ISupportInitialize)ListeBindingSource).EndInit();
            ((ISupportInitialize)Liste).EndInit();
            base.ResumeLayout(false);
        }

        public ListeParametrageDSIJ()
        {
            InitializeComponent();
            Titre = DSIJ.ListeParametrages_Titre;
            // Ecran holds a form type rather than an instance.
            Ecran = typeof(FicheParametrageCalculDSIJ);
        }
    }
}
