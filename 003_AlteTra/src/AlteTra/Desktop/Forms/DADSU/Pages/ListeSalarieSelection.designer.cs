using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Core;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    partial class ListeSalarieSelection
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListeSalarieSelection));
            Janus.Windows.GridEX.GridEXLayout _listeSalaries_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._listeSalaries = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._listeSalaries)).BeginInit();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._listeSalaries);
            this.PnFicheContainer.Size = new System.Drawing.Size(486, 256);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(506, 256);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 256);
            this.PnActions.Size = new System.Drawing.Size(506, 50);
            // 
            // _listeSalaries
            // 
            this._listeSalaries.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Filtre;
            this._listeSalaries.AutoFit = true;
            this._listeSalaries.BuiltInTextsData = resources.GetString("_listeSalaries.BuiltInTextsData");
            this._listeSalaries.CellToolTip = Janus.Windows.GridEX.CellToolTip.Cell;
            this._listeSalaries.ColumnAutoResize = true;
            this._listeSalaries.DataSource = this.BindingSource;
            _listeSalaries_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._listeSalaries.DesignTimeLayout = _listeSalaries_DesignTimeLayout;
            this._listeSalaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listeSalaries.Location = new System.Drawing.Point(1, 1);
            this._listeSalaries.Name = "_listeSalaries";
            this._listeSalaries.Size = new System.Drawing.Size(483, 253);
            this._listeSalaries.TabIndex = 0;
            // 
            // ListeSalarieSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 366);
            this.Name = "ListeSalarieSelection";
            this.Text = "Salariés";
            this.Load += new System.EventHandler(this.ListeSalarieSelection_Load);
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._listeSalaries)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
