#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Janus.Windows.Common.Layouts;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.EditControls;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;

using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Winforms.Controls;
using AlteTra.Velnefen;
using AlteTra.Model;
using AlteTra.Model.DeclarationDSN;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;
using AlteTra.Desktop.Main;

#endregion Using directives

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    partial class CreationDSNAmorcageDonnees
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreationDSNAmorcageDonnees));
            Janus.Windows.GridEX.GridEXLayout _liste_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pnSaisiesDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnGrille = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._liste = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this.BindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._cbFiltreStatut = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._pnInfos = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbInfos = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.paiePanelNew1 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnDeclaration = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSaisiesDeclaration.SuspendLayout();
            this._pnGrille.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._liste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this._pnInfos.SuspendLayout();
            this._pnDeclaration.PnContenu.SuspendLayout();
            this._pnDeclaration.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnSaisiesDeclaration
            // 
            this._pnSaisiesDeclaration.Controls.Add(this._pnGrille);
            this._pnSaisiesDeclaration.Controls.Add(this._pnInfos);
            this._pnSaisiesDeclaration.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesDeclaration.Location = new System.Drawing.Point(0, 0);
            this._pnSaisiesDeclaration.Name = "_pnSaisiesDeclaration";
            this._pnSaisiesDeclaration.Size = new System.Drawing.Size(600, 345);
            this._pnSaisiesDeclaration.TabIndex = 1;
            // 
            // _pnGrille
            // 
            this._pnGrille.Controls.Add(this._liste);
            this._pnGrille.Controls.Add(this._cbFiltreStatut);
            this._pnGrille.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnGrille.Location = new System.Drawing.Point(0, 33);
            this._pnGrille.Name = "_pnGrille";
            this._pnGrille.Size = new System.Drawing.Size(600, 312);
            this._pnGrille.TabIndex = 4;
            // 
            // _liste
            // 
            this._liste.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._liste.AutoFit = true;
            this._liste.BuiltInTextsData = resources.GetString("_liste.BuiltInTextsData");
            this._liste.CellToolTip = Janus.Windows.GridEX.CellToolTip.ShowField;
            this._liste.ColumnAutoResize = true;
            this._liste.DataSource = this.BindingSource;
            _liste_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._liste.DesignTimeLayout = _liste_DesignTimeLayout;
            this._liste.GroupByBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this._liste.GroupByForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._liste.Location = new System.Drawing.Point(0, 31);
            this._liste.Name = "_liste";
            this._liste.Size = new System.Drawing.Size(600, 281);
            this._liste.TabIndex = 10;
            // 
            // BindingSource
            // 
            this.BindingSource.AllowNew = true;
            this.BindingSource.DataSourceProfile = Valdera.Winforms.Binding.UbiBindingSource.DataSourceProfileEnum.List;
            this.BindingSource.DataSourceType = null;
            this.BindingSource.ParentContainer = this;
            // 
            // _cbFiltreStatut
            // 
            this._cbFiltreStatut.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbFiltreStatut.EnumDatasource = null;
            this._cbFiltreStatut.FilterEnumDataSource = null;
            this._cbFiltreStatut.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbFiltreStatut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbFiltreStatut.Location = new System.Drawing.Point(3, 3);
            this._cbFiltreStatut.Name = "_cbFiltreStatut";
            this._cbFiltreStatut.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this._cbFiltreStatut.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbFiltreStatut.SelectInDataSource = true;
            this._cbFiltreStatut.Size = new System.Drawing.Size(180, 22);
            this._cbFiltreStatut.TabIndex = 2;
            this._cbFiltreStatut.Text = "...";
            this._cbFiltreStatut.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this._cbFiltreStatut.SelectedIndexChanged += new System.EventHandler(this._cbFiltreStatut_SelectedIndexChanged);
            // 
            // _pnInfos
            // 
            this._pnInfos.Controls.Add(this._lbInfos);
            this._pnInfos.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnInfos.Location = new System.Drawing.Point(0, 0);
            this._pnInfos.Name = "_pnInfos";
            this._pnInfos.Size = new System.Drawing.Size(600, 33);
            this._pnInfos.TabIndex = 5;
            // 
            // _lbInfos
            // 
            this._lbInfos.AutoEllipsis = true;
            this._lbInfos.AutoSize = true;
            this._lbInfos.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbInfos.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbInfos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbInfos.Location = new System.Drawing.Point(5, 10);
            this._lbInfos.Name = "_lbInfos";
            this._lbInfos.Size = new System.Drawing.Size(439, 14);
            this._lbInfos.TabIndex = 0;
            this._lbInfos.Text = "Veuillez cocher les amorçages de données variables que vous souhaitez signaler";
            // 
            // paiePanelNew1
            // 
            this.paiePanelNew1.Dock = System.Windows.Forms.DockStyle.Top;
            this.paiePanelNew1.Location = new System.Drawing.Point(0, 375);
            this.paiePanelNew1.Name = "paiePanelNew1";
            this.paiePanelNew1.Size = new System.Drawing.Size(600, 15);
            this.paiePanelNew1.TabIndex = 8;
            // 
            // _pnDeclaration
            // 
            this._pnDeclaration.Collapsable = false;
            this._pnDeclaration.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnDeclaration.Location = new System.Drawing.Point(0, 0);
            this._pnDeclaration.Name = "_pnDeclaration";
            // 
            // Contenu
            // 
            this._pnDeclaration.PnContenu.Controls.Add(this._pnSaisiesDeclaration);
            this._pnDeclaration.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnDeclaration.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnDeclaration.PnContenu.Name = "Contenu";
            this._pnDeclaration.PnContenu.Size = new System.Drawing.Size(600, 345);
            this._pnDeclaration.Size = new System.Drawing.Size(600, 375);
            this._pnDeclaration.TabIndex = 9;
            this._pnDeclaration.Titre = "Amorçages des données variables";
            // 
            // CreationDSNAmorcageDonnees
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.paiePanelNew1);
            this.Controls.Add(this._pnDeclaration);
            this.Name = "CreationDSNAmorcageDonnees";
            this.Size = new System.Drawing.Size(600, 400);
            this._pnSaisiesDeclaration.ResumeLayout(false);
            this._pnGrille.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._liste)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this._pnInfos.ResumeLayout(false);
            this._pnInfos.PerformLayout();
            this._pnDeclaration.PnContenu.ResumeLayout(false);
            this._pnDeclaration.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesDeclaration;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnGrille;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _liste;
        protected internal Valdera.Winforms.Binding.UbiBindingSource BindingSource;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew paiePanelNew1;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnDeclaration;
        private PaieCBEnum _cbFiltreStatut;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnInfos;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbInfos;
    }
}
