using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    partial class CreationDSNFractionnee
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbEtablissementFractionnement_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreationDSNFractionnee));
            this._pnDeclaration = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSaisiesDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._tbNombreFractions = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbLibelleEtablissementFractionnement = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._cbEtablissementFractionnement = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._dpPeriode = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._pnLabelsDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbPeriode = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbNombreFractions = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEtablissementsDeclares = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.paiePanelNew1 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnEntrepriseMixte = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._rbGeneral = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._rbAgricole = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._pnVersion = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this.paiePanelNew2 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._cbVersion = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._lbInfosVersion = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnDeclaration.PnContenu.SuspendLayout();
            this._pnDeclaration.SuspendLayout();
            this._pnSaisiesDeclaration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissementFractionnement)).BeginInit();
            this._pnLabelsDeclaration.SuspendLayout();
            this._pnEntrepriseMixte.PnContenu.SuspendLayout();
            this._pnEntrepriseMixte.SuspendLayout();
            this._pnVersion.PnContenu.SuspendLayout();
            this._pnVersion.SuspendLayout();
            this.paiePanelNew2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnDeclaration
            // 
            this._pnDeclaration.Collapsable = false;
            this._pnDeclaration.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnDeclaration.Location = new System.Drawing.Point(0, 15);
            this._pnDeclaration.Name = "_pnDeclaration";
            // 
            // _pnDeclaration.PnContenu
            // 
            this._pnDeclaration.PnContenu.Controls.Add(this._pnSaisiesDeclaration);
            this._pnDeclaration.PnContenu.Controls.Add(this._pnLabelsDeclaration);
            this._pnDeclaration.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnDeclaration.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnDeclaration.PnContenu.Name = "Contenu";
            this._pnDeclaration.PnContenu.Size = new System.Drawing.Size(600, 143);
            this._pnDeclaration.Size = new System.Drawing.Size(600, 173);
            this._pnDeclaration.TabIndex = 3;
            this._pnDeclaration.Titre = "Déclaration Mensuelle Fractionnée";
            // 
            // _pnSaisiesDeclaration
            // 
            this._pnSaisiesDeclaration.Controls.Add(this._tbNombreFractions);
            this._pnSaisiesDeclaration.Controls.Add(this._tbLibelleEtablissementFractionnement);
            this._pnSaisiesDeclaration.Controls.Add(this._cbEtablissementFractionnement);
            this._pnSaisiesDeclaration.Controls.Add(this._dpPeriode);
            this._pnSaisiesDeclaration.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesDeclaration.Location = new System.Drawing.Point(200, 0);
            this._pnSaisiesDeclaration.Name = "_pnSaisiesDeclaration";
            this._pnSaisiesDeclaration.Size = new System.Drawing.Size(400, 143);
            this._pnSaisiesDeclaration.TabIndex = 1;
            // 
            // _tbNombreFractions
            // 
            this._tbNombreFractions.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNombreFractions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbNombreFractions.Location = new System.Drawing.Point(10, 91);
            this._tbNombreFractions.Name = "_tbNombreFractions";
            this._tbNombreFractions.Size = new System.Drawing.Size(110, 22);
            this._tbNombreFractions.TabIndex = 3;
            this._tbNombreFractions.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbLibelleEtablissementFractionnement
            // 
            this._tbLibelleEtablissementFractionnement.CbAssocie = this._cbEtablissementFractionnement;
            this._tbLibelleEtablissementFractionnement.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
            this._tbLibelleEtablissementFractionnement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbLibelleEtablissementFractionnement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbLibelleEtablissementFractionnement.Location = new System.Drawing.Point(126, 63);
            this._tbLibelleEtablissementFractionnement.Name = "_tbLibelleEtablissementFractionnement";
            this._tbLibelleEtablissementFractionnement.ProprieteAssociee = "RaisonSociale";
            this._tbLibelleEtablissementFractionnement.Size = new System.Drawing.Size(253, 22);
            this._tbLibelleEtablissementFractionnement.TabIndex = 4;
            this._tbLibelleEtablissementFractionnement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbEtablissementFractionnement
            // 
            this._cbEtablissementFractionnement.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            this._cbEtablissementFractionnement.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbEtablissementFractionnement.DataSourceExterne = null;
            _cbEtablissementFractionnement_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementFractionnement_DesignTimeLayout.LayoutString");
            this._cbEtablissementFractionnement.DesignTimeLayout = _cbEtablissementFractionnement_DesignTimeLayout;
            this._cbEtablissementFractionnement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissementFractionnement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbEtablissementFractionnement.Location = new System.Drawing.Point(10, 63);
            this._cbEtablissementFractionnement.Name = "_cbEtablissementFractionnement";
            this._cbEtablissementFractionnement.SelectedIndex = -1;
            this._cbEtablissementFractionnement.SelectedItem = null;
            this._cbEtablissementFractionnement.Size = new System.Drawing.Size(110, 22);
            this._cbEtablissementFractionnement.TabIndex = 2;
            this._cbEtablissementFractionnement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._cbEtablissementFractionnement.ValueChanged += new System.EventHandler(this._cbEtablissementFractionnement_ValueChanged);
            // 
            // _dpPeriode
            // 
            this._dpPeriode.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpPeriode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpPeriode.Location = new System.Drawing.Point(10, 37);
            this._dpPeriode.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpPeriode.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpPeriode.Name = "_dpPeriode";
            this._dpPeriode.NullButtonText = "Aucune";
            this._dpPeriode.PickerStyle = AlteTra.Desktop.Forms.Tools.PaieCBDate.PaiePickerStyle.MoisAnnee;
            this._dpPeriode.Size = new System.Drawing.Size(143, 20);
            this._dpPeriode.TabIndex = 1;
            this._dpPeriode.TodayButtonText = "Aujourd\'hui";
            this._dpPeriode.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _pnLabelsDeclaration
            // 
            this._pnLabelsDeclaration.Controls.Add(this._lbPeriode);
            this._pnLabelsDeclaration.Controls.Add(this._lbNombreFractions);
            this._pnLabelsDeclaration.Controls.Add(this._lbEtablissementsDeclares);
            this._pnLabelsDeclaration.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnLabelsDeclaration.Location = new System.Drawing.Point(0, 0);
            this._pnLabelsDeclaration.Name = "_pnLabelsDeclaration";
            this._pnLabelsDeclaration.Size = new System.Drawing.Size(200, 143);
            this._pnLabelsDeclaration.TabIndex = 0;
            // 
            // _lbPeriode
            // 
            this._lbPeriode.AutoEllipsis = true;
            this._lbPeriode.AutoSize = true;
            this._lbPeriode.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbPeriode.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbPeriode.Location = new System.Drawing.Point(70, 40);
            this._lbPeriode.Name = "_lbPeriode";
            this._lbPeriode.Size = new System.Drawing.Size(48, 14);
            this._lbPeriode.TabIndex = 3;
            this._lbPeriode.Text = "Période";
            // 
            // _lbNombreFractions
            // 
            this._lbNombreFractions.AutoEllipsis = true;
            this._lbNombreFractions.AutoSize = true;
            this._lbNombreFractions.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbNombreFractions.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNombreFractions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbNombreFractions.Location = new System.Drawing.Point(40, 96);
            this._lbNombreFractions.Name = "_lbNombreFractions";
            this._lbNombreFractions.Size = new System.Drawing.Size(118, 14);
            this._lbNombreFractions.TabIndex = 5;
            this._lbNombreFractions.Text = "Nombre de fractions";
            // 
            // _lbEtablissementsDeclares
            // 
            this._lbEtablissementsDeclares.AutoEllipsis = true;
            this._lbEtablissementsDeclares.AutoSize = true;
            this._lbEtablissementsDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbEtablissementsDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEtablissementsDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEtablissementsDeclares.Location = new System.Drawing.Point(40, 68);
            this._lbEtablissementsDeclares.Name = "_lbEtablissementsDeclares";
            this._lbEtablissementsDeclares.Size = new System.Drawing.Size(139, 14);
            this._lbEtablissementsDeclares.TabIndex = 5;
            this._lbEtablissementsDeclares.Text = "Etablissement à déclarer";
            // 
            // paiePanelNew1
            // 
            this.paiePanelNew1.Dock = System.Windows.Forms.DockStyle.Top;
            this.paiePanelNew1.Location = new System.Drawing.Point(0, 0);
            this.paiePanelNew1.Name = "paiePanelNew1";
            this.paiePanelNew1.Size = new System.Drawing.Size(600, 15);
            this.paiePanelNew1.TabIndex = 4;
            // 
            // _pnEntrepriseMixte
            // 
            this._pnEntrepriseMixte.Collapsable = false;
            this._pnEntrepriseMixte.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnEntrepriseMixte.Location = new System.Drawing.Point(0, 188);
            this._pnEntrepriseMixte.Name = "_pnEntrepriseMixte";
            // 
            // _pnEntrepriseMixte.PnContenu
            // 
            this._pnEntrepriseMixte.PnContenu.Controls.Add(this._rbGeneral);
            this._pnEntrepriseMixte.PnContenu.Controls.Add(this._rbAgricole);
            this._pnEntrepriseMixte.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnEntrepriseMixte.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnEntrepriseMixte.PnContenu.Name = "Contenu";
            this._pnEntrepriseMixte.PnContenu.Size = new System.Drawing.Size(600, 70);
            this._pnEntrepriseMixte.Size = new System.Drawing.Size(600, 100);
            this._pnEntrepriseMixte.TabIndex = 5;
            this._pnEntrepriseMixte.Titre = "Entreprise mixte";
            // 
            // _rbGeneral
            // 
            this._rbGeneral.AutoSize = true;
            this._rbGeneral.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbGeneral.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._rbGeneral.Location = new System.Drawing.Point(90, 39);
            this._rbGeneral.Name = "_rbGeneral";
            this._rbGeneral.Size = new System.Drawing.Size(216, 18);
            this._rbGeneral.TabIndex = 4;
            this._rbGeneral.TabStop = true;
            this._rbGeneral.Text = "Déclaration partielle régime général";
            this._rbGeneral.UseVisualStyleBackColor = true;
            // 
            // _rbAgricole
            // 
            this._rbAgricole.AutoSize = true;
            this._rbAgricole.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbAgricole.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._rbAgricole.Location = new System.Drawing.Point(90, 15);
            this._rbAgricole.Name = "_rbAgricole";
            this._rbAgricole.Size = new System.Drawing.Size(217, 18);
            this._rbAgricole.TabIndex = 3;
            this._rbAgricole.TabStop = true;
            this._rbAgricole.Text = "Déclaration partielle régime agricole";
            this._rbAgricole.UseVisualStyleBackColor = true;
            // 
            // _pnVersion
            // 
            this._pnVersion.Collapsable = false;
            this._pnVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnVersion.Location = new System.Drawing.Point(0, 288);
            this._pnVersion.Name = "_pnVersion";
            // 
            // _pnVersion.PnContenu
            // 
            this._pnVersion.PnContenu.Controls.Add(this.paiePanelNew2);
            this._pnVersion.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnVersion.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnVersion.PnContenu.Name = "Contenu";
            this._pnVersion.PnContenu.Size = new System.Drawing.Size(600, 82);
            this._pnVersion.Size = new System.Drawing.Size(600, 112);
            this._pnVersion.TabIndex = 8;
            this._pnVersion.Titre = "Version";
            // 
            // paiePanelNew2
            // 
            this.paiePanelNew2.Controls.Add(this._cbVersion);
            this.paiePanelNew2.Controls.Add(this._lbInfosVersion);
            this.paiePanelNew2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paiePanelNew2.Location = new System.Drawing.Point(0, 0);
            this.paiePanelNew2.Name = "paiePanelNew2";
            this.paiePanelNew2.Size = new System.Drawing.Size(600, 82);
            this.paiePanelNew2.TabIndex = 1;
            // 
            // _cbVersion
            // 
            this._cbVersion.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbVersion.EnumDatasource = null;
            this._cbVersion.FilterEnumDataSource = null;
            this._cbVersion.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbVersion.Location = new System.Drawing.Point(400, 19);
            this._cbVersion.Name = "_cbVersion";
            this._cbVersion.SelectInDataSource = true;
            this._cbVersion.Size = new System.Drawing.Size(172, 22);
            this._cbVersion.TabIndex = 2;
            this._cbVersion.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // _lbInfosVersion
            // 
            this._lbInfosVersion.AutoEllipsis = true;
            this._lbInfosVersion.AutoSize = true;
            this._lbInfosVersion.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbInfosVersion.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbInfosVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbInfosVersion.Location = new System.Drawing.Point(19, 24);
            this._lbInfosVersion.Name = "_lbInfosVersion";
            this._lbInfosVersion.Size = new System.Drawing.Size(360, 14);
            this._lbInfosVersion.TabIndex = 1;
            this._lbInfosVersion.Text = "Veuillez sélectionner la norme utilisée pour créer les déclarations.";
            // 
            // CreationDSNFractionnee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnVersion);
            this.Controls.Add(this._pnEntrepriseMixte);
            this.Controls.Add(this._pnDeclaration);
            this.Controls.Add(this.paiePanelNew1);
            this.Name = "CreationDSNFractionnee";
            this.Size = new System.Drawing.Size(600, 400);
            this._pnDeclaration.PnContenu.ResumeLayout(false);
            this._pnDeclaration.ResumeLayout(false);
            this._pnSaisiesDeclaration.ResumeLayout(false);
            this._pnSaisiesDeclaration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissementFractionnement)).EndInit();
            this._pnLabelsDeclaration.ResumeLayout(false);
            this._pnLabelsDeclaration.PerformLayout();
            this._pnEntrepriseMixte.PnContenu.ResumeLayout(false);
            this._pnEntrepriseMixte.PnContenu.PerformLayout();
            this._pnEntrepriseMixte.ResumeLayout(false);
            this._pnVersion.PnContenu.ResumeLayout(false);
            this._pnVersion.ResumeLayout(false);
            this.paiePanelNew2.ResumeLayout(false);
            this.paiePanelNew2.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion

        private readonly CreationDSNParametresHandler _handler;

        #region déclarations

        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnDeclaration;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesDeclaration;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpPeriode;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsDeclaration;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPeriode;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEtablissementsDeclares;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew paiePanelNew1;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbEtablissementFractionnement;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbLibelleEtablissementFractionnement;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbNombreFractions;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbNombreFractions;
        #endregion
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnEntrepriseMixte;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbGeneral;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbAgricole;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnVersion;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew paiePanelNew2;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbVersion;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbInfosVersion;
    }
}
