/*
 * List page for payroll imports. It binds the grid to ImportBindingObject and adds an Importer
 * context-menu item. That item runs the import fill for the selected row and then shows the errors
 * collected along the way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Valdera.Kernel.Core;
using AlteTra.Model.ImportPaie;

namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    internal class ListeImports : AlteTra.Desktop.Forms.Tools.ListeControl
    {
        private IContainer components;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripMenuItem importerToolStripMenuItem;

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
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ListeImports));
            toolStripSeparator1 = new ToolStripSeparator();
            importerToolStripMenuItem = new ToolStripMenuItem();
            ((ISupportInitialize)ListeBindingSource).BeginInit();
            ((ISupportInitialize)Liste).BeginInit();
            base.contextMenuStrip.SuspendLayout();
            base.SuspendLayout();
            ListeBindingSource.DataSource = typeof(ImportBindingObject);
            gridEXLayout.LayoutString = componentResourceManager.GetString("Liste_DesignTimeLayout.LayoutString");
            Liste.DesignTimeLayout = gridEXLayout;
            base.contextMenuStrip.Items.AddRange(new ToolStripItem[2]
            {
                toolStripSeparator1,
                importerToolStripMenuItem
            });
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(149, 6);
            importerToolStripMenuItem.Name = "importerToolStripMenuItem";
            importerToolStripMenuItem.Size = new Size(152, 22);
            importerToolStripMenuItem.Text = "Importer";
            importerToolStripMenuItem.Click += new EventHandler(importerToolStripMenuItem_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "ListeImports";
            ((ISupportInitialize)ListeBindingSource).EndInit();
            ((ISupportInitialize)Liste).EndInit();
            base.contextMenuStrip.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public ListeImports()
        {
            InitializeComponent();
            Titre = Dossier.ListeImports_Titre;
            Ecran = typeof(FicheImport);
        }

        private void importerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UbiErrorContainer ubiErrorContainer = new UbiErrorContainer();
            IImport import = null;
            // When no row is selected, or the row's data is not an IImport, import stays null and
            // is passed on as is.
            if (Liste.CurrentRow != null && Liste.CurrentRow.DataRow != null)
            {
                import = (Liste.CurrentRow.DataRow as IImport);
            }

            // Errors pile up in the container through the ref parameter and are shown afterwards
            // under a fixed caption.
            PaieParentForm.CurrentPaieMainManager.ImportPaieManager.RemplitDonneesImport(import, ref ubiErrorContainer, null);
            Tools.PaieValidationSummaryHelper.ShowErrors(base.ParentForm, ubiErrorContainer, "Import des données de paie.");
        }
    }
}
