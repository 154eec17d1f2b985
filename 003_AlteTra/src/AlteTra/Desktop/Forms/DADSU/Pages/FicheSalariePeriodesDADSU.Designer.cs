using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    internal partial class FicheSalariePeriodesDADSU
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheSalariePeriodesDADSU));
            Janus.Windows.GridEX.GridEXLayout listePeriodesLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pnListePeriodes = new PaieCollapsiblePanel();
            this._listePeriodes = new FicheSalariePeriodesDADSU.PeriodesPaieGrille();
            this._pnPeriodesManuelles = new PaiePanelNew();
            this._pnPeriodesManuellesTexte = new PaiePanelNew();
            this._tbPeriodesManuellesTexte = new PaieTextBox();
            this._pnPeriodesManuellesTitre = new PaiePanelNew();
            this._imgPeriodesManuelles = new System.Windows.Forms.PictureBox();
            this._lbPeriodesManuellesTitre = new PaieLabelNew();
            this._pnModificationPeriodes = new PaieCollapsiblePanel();
            this._pnPeriodeAutomatique = new PaiePanelNew();
            this._imgPeriodesAutomatiques = new System.Windows.Forms.PictureBox();
            this._btAnnuleSaisieManuelle = new PaieButton();
            this._lbPeriodesAutomatiquesTitre = new PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnListePeriodes.PnContenu.SuspendLayout();
            this._pnListePeriodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._listePeriodes)).BeginInit();
            this._pnPeriodesManuelles.SuspendLayout();
            this._pnPeriodesManuellesTexte.SuspendLayout();
            this._pnPeriodesManuellesTitre.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._imgPeriodesManuelles)).BeginInit();
            this._pnModificationPeriodes.PnContenu.SuspendLayout();
            this._pnModificationPeriodes.SuspendLayout();
            this._pnPeriodeAutomatique.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._imgPeriodesAutomatiques)).BeginInit();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnListePeriodes);
            this.PnFicheContainer.Controls.Add(this._pnModificationPeriodes);
            this.PnFicheContainer.Size = new System.Drawing.Size(714, 364);
            // 
            // BindingSource
            // 
            this.BindingSource.DataSourceType = typeof(SalarieDADSUBindingObject);
            this.BindingSource.OnEditModeChanged += new Valdera.Kernel.DataBinding.UbiDataBindingManager.EditModeChangedEventHandler(this.BindingSource_OnEditModeChanged);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(734, 364);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 364);
            this.PnActions.Size = new System.Drawing.Size(734, 50);
            // 
            // _pnListePeriodes
            // 
            this._pnListePeriodes.Collapsable = false;
            this._pnListePeriodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnListePeriodes.Location = new System.Drawing.Point(1, 215);
            this._pnListePeriodes.Name = "_pnListePeriodes";
            // 
            // _pnListePeriodes.Contenu
            // 
            this._pnListePeriodes.PnContenu.Controls.Add(this._listePeriodes);
            this._pnListePeriodes.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnListePeriodes.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnListePeriodes.PnContenu.Name = "Contenu";
            this._pnListePeriodes.PnContenu.Size = new System.Drawing.Size(711, 117);
            this._pnListePeriodes.Size = new System.Drawing.Size(711, 147);
            this._pnListePeriodes.TabIndex = 16;
            this._pnListePeriodes.Titre = "";
            // 
            // _listePeriodes
            // 
            this._listePeriodes.Actions = PaieGrille.PaieAction.Aucune;
            this._listePeriodes.AutoFit = true;
            this._listePeriodes.BuiltInTextsData = resources.GetString("_listePeriodes.BuiltInTextsData");
            this._listePeriodes.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
            this._listePeriodes.ColumnAutoResize = true;
            this._listePeriodes.DataSource = this.BindingSource;
            listePeriodesLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._listePeriodes.DesignTimeLayout = listePeriodesLayout;
            this._listePeriodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listePeriodes.GroupByBoxVisible = false;
            this._listePeriodes.Location = new System.Drawing.Point(0, 0);
            this._listePeriodes.Name = "_listePeriodes";
            this._listePeriodes.SaisieManuelle = false;
            this._listePeriodes.Size = new System.Drawing.Size(711, 117);
            this._listePeriodes.TabIndex = 13;
            // 
            // _pnPeriodesManuelles
            // 
            this._pnPeriodesManuelles.Controls.Add(this._pnPeriodesManuellesTexte);
            this._pnPeriodesManuelles.Controls.Add(this._pnPeriodesManuellesTitre);
            this._pnPeriodesManuelles.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnPeriodesManuelles.Location = new System.Drawing.Point(0, 89);
            this._pnPeriodesManuelles.Margin = new System.Windows.Forms.Padding(10);
            this._pnPeriodesManuelles.Name = "_pnPeriodesManuelles";
            this._pnPeriodesManuelles.Size = new System.Drawing.Size(711, 95);
            this._pnPeriodesManuelles.TabIndex = 14;
            // 
            // _pnPeriodesManuellesTexte
            // 
            this._pnPeriodesManuellesTexte.Controls.Add(this._tbPeriodesManuellesTexte);
            this._pnPeriodesManuellesTexte.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnPeriodesManuellesTexte.Location = new System.Drawing.Point(0, 40);
            this._pnPeriodesManuellesTexte.Name = "_pnPeriodesManuellesTexte";
            this._pnPeriodesManuellesTexte.Padding = new System.Windows.Forms.Padding(70, 0, 70, 0);
            this._pnPeriodesManuellesTexte.Size = new System.Drawing.Size(711, 55);
            this._pnPeriodesManuellesTexte.TabIndex = 15;
            // 
            // _tbPeriodesManuellesTexte
            // 
            this._tbPeriodesManuellesTexte.CustomStyle = PaieTextBox.PaieStyle.MultilineLabel;
            this._tbPeriodesManuellesTexte.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tbPeriodesManuellesTexte.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbPeriodesManuellesTexte.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._tbPeriodesManuellesTexte.Location = new System.Drawing.Point(70, 0);
            this._tbPeriodesManuellesTexte.Name = "_tbPeriodesManuellesTexte";
            this._tbPeriodesManuellesTexte.Size = new System.Drawing.Size(571, 22);
            this._tbPeriodesManuellesTexte.TabIndex = 3;
            this._tbPeriodesManuellesTexte.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _pnPeriodesManuellesTitre
            // 
            this._pnPeriodesManuellesTitre.Controls.Add(this._imgPeriodesManuelles);
            this._pnPeriodesManuellesTitre.Controls.Add(this._lbPeriodesManuellesTitre);
            this._pnPeriodesManuellesTitre.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnPeriodesManuellesTitre.Location = new System.Drawing.Point(0, 0);
            this._pnPeriodesManuellesTitre.Name = "_pnPeriodesManuellesTitre";
            this._pnPeriodesManuellesTitre.Size = new System.Drawing.Size(711, 40);
            this._pnPeriodesManuellesTitre.TabIndex = 3;
            // 
            // _imgPeriodesManuelles
            // 
            this._imgPeriodesManuelles.Location = new System.Drawing.Point(52, 11);
            this._imgPeriodesManuelles.Name = "_imgPeriodesManuelles";
            this._imgPeriodesManuelles.Size = new System.Drawing.Size(16, 16);
            this._imgPeriodesManuelles.TabIndex = 5;
            this._imgPeriodesManuelles.TabStop = false;
            // 
            // _lbPeriodesManuellesTitre
            // 
            this._lbPeriodesManuellesTitre.AutoSize = true;
            this._lbPeriodesManuellesTitre.CustomStyle = PaieLabelNew.PaieStyle.LikeCollapsiblePanelTitle;
            this._lbPeriodesManuellesTitre.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriodesManuellesTitre.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbPeriodesManuellesTitre.Location = new System.Drawing.Point(70, 11);
            this._lbPeriodesManuellesTitre.Name = "_lbPeriodesManuellesTitre";
            this._lbPeriodesManuellesTitre.Size = new System.Drawing.Size(161, 14);
            this._lbPeriodesManuellesTitre.TabIndex = 0;
            this._lbPeriodesManuellesTitre.Text = "Saisie manuelle des périodes";
            // 
            // _pnModificationPeriodes
            // 
            this._pnModificationPeriodes.Collapsable = false;
            this._pnModificationPeriodes.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnModificationPeriodes.Location = new System.Drawing.Point(1, 1);
            this._pnModificationPeriodes.Name = "_pnModificationPeriodes";
            // 
            // _pnModificationPeriodes.Contenu
            // 
            this._pnModificationPeriodes.PnContenu.Controls.Add(this._pnPeriodesManuelles);
            this._pnModificationPeriodes.PnContenu.Controls.Add(this._pnPeriodeAutomatique);
            this._pnModificationPeriodes.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnModificationPeriodes.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnModificationPeriodes.PnContenu.Name = "Contenu";
            this._pnModificationPeriodes.PnContenu.Size = new System.Drawing.Size(711, 184);
            this._pnModificationPeriodes.Size = new System.Drawing.Size(711, 214);
            this._pnModificationPeriodes.TabIndex = 14;
            this._pnModificationPeriodes.Titre = "Modification des périodes";
            // 
            // _pnPeriodeAutomatique
            // 
            this._pnPeriodeAutomatique.Controls.Add(this._imgPeriodesAutomatiques);
            this._pnPeriodeAutomatique.Controls.Add(this._btAnnuleSaisieManuelle);
            this._pnPeriodeAutomatique.Controls.Add(this._lbPeriodesAutomatiquesTitre);
            this._pnPeriodeAutomatique.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnPeriodeAutomatique.Location = new System.Drawing.Point(0, 0);
            this._pnPeriodeAutomatique.Name = "_pnPeriodeAutomatique";
            this._pnPeriodeAutomatique.Size = new System.Drawing.Size(711, 89);
            this._pnPeriodeAutomatique.TabIndex = 14;
            // 
            // _imgPeriodesAutomatiques
            // 
            this._imgPeriodesAutomatiques.Location = new System.Drawing.Point(52, 13);
            this._imgPeriodesAutomatiques.Name = "_imgPeriodesAutomatiques";
            this._imgPeriodesAutomatiques.Size = new System.Drawing.Size(16, 16);
            this._imgPeriodesAutomatiques.TabIndex = 4;
            this._imgPeriodesAutomatiques.TabStop = false;
            // 
            // _btAnnuleSaisieManuelle
            // 
            this._btAnnuleSaisieManuelle.ActionBindingSource = this.BindingSource;
            this._btAnnuleSaisieManuelle.Location = new System.Drawing.Point(70, 39);
            this._btAnnuleSaisieManuelle.Name = "_btAnnuleSaisieManuelle";
            this._btAnnuleSaisieManuelle.Size = new System.Drawing.Size(363, 35);
            this._btAnnuleSaisieManuelle.TabIndex = 3;
            this._btAnnuleSaisieManuelle.Text = "Annulation des modifications manuelles";
            this._btAnnuleSaisieManuelle.Click += new System.EventHandler(this._btAnnuleSaisieManuelle_Click);
            // 
            // _lbPeriodesAutomatiquesTitre
            // 
            this._lbPeriodesAutomatiquesTitre.AutoSize = true;
            this._lbPeriodesAutomatiquesTitre.CustomStyle = PaieLabelNew.PaieStyle.LikeCollapsiblePanelTitle;
            this._lbPeriodesAutomatiquesTitre.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriodesAutomatiquesTitre.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbPeriodesAutomatiquesTitre.Location = new System.Drawing.Point(70, 13);
            this._lbPeriodesAutomatiquesTitre.Name = "_lbPeriodesAutomatiquesTitre";
            this._lbPeriodesAutomatiquesTitre.Size = new System.Drawing.Size(213, 14);
            this._lbPeriodesAutomatiquesTitre.TabIndex = 0;
            this._lbPeriodesAutomatiquesTitre.Text = "Génération automatique des périodes";
            // 
            // FicheSalariePeriodesDADSU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 474);
            this.Name = "FicheSalariePeriodesDADSU";
            this.Text = "Périodes";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnListePeriodes.PnContenu.ResumeLayout(false);
            this._pnListePeriodes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._listePeriodes)).EndInit();
            this._pnPeriodesManuelles.ResumeLayout(false);
            this._pnPeriodesManuellesTexte.ResumeLayout(false);
            this._pnPeriodesManuellesTexte.PerformLayout();
            this._pnPeriodesManuellesTitre.ResumeLayout(false);
            this._pnPeriodesManuellesTitre.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._imgPeriodesManuelles)).EndInit();
            this._pnModificationPeriodes.PnContenu.ResumeLayout(false);
            this._pnModificationPeriodes.ResumeLayout(false);
            this._pnPeriodeAutomatique.ResumeLayout(false);
            this._pnPeriodeAutomatique.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._imgPeriodesAutomatiques)).EndInit();
            this.ResumeLayout(false);
        }

        private PaiePanelNew _pnPeriodesManuelles;
        private PaieLabelNew _lbPeriodesManuellesTitre;
        private PaiePanelNew _pnPeriodesManuellesTitre;
        private System.Windows.Forms.PictureBox _imgPeriodesManuelles;
        private PaieCollapsiblePanel _pnListePeriodes;
        private FicheSalariePeriodesDADSU.PeriodesPaieGrille _listePeriodes;
        private PaieCollapsiblePanel _pnModificationPeriodes;
        private PaiePanelNew _pnPeriodesManuellesTexte;
        private PaieTextBox _tbPeriodesManuellesTexte;
        private PaiePanelNew _pnPeriodeAutomatique;
        private System.Windows.Forms.PictureBox _imgPeriodesAutomatiques;
        private PaieButton _btAnnuleSaisieManuelle;
        private PaieLabelNew _lbPeriodesAutomatiquesTitre;
    }
}
