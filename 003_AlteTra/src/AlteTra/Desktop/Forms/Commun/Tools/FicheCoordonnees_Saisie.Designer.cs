namespace AlteTra.Desktop.Forms.Commun.Tools
{
    using System;
    using System.Windows.Forms;
    using Janus.Windows.GridEX.EditControls;
    internal partial class FicheCoordonnees_Saisie
    {

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbPays_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbEtablissementsDeclares_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheCoordonnees_Saisie));
            Janus.Windows.GridEX.GridEXLayout _cbTypesContactsDeclares_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbDomaineIntervention_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbQualite_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pnCoordonnnees = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSaisiesCoordonnees = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._tbCodeDistributionEtranger = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbCodeDistributionEtranger = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._tbBureauDistributeur = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbBureauDistributeur = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._tbLabelPays = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._cbPays = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._tbSiret = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbRaisonSociale = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbVille = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbCodePostal = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbComplement = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbNumeroVoie = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._pnLabelsCoordonnees = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbSiret = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbPays = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbRaisonSociale = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbAdresse3 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbAdresse2 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbAdresse1 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnResponsable = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSaisiesResponsable = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this.gbRadioGroup2 = new System.Windows.Forms.GroupBox();
            this.rbTypeContactTous = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this.rbTypeContactSelection = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this.gbRadioGroup1 = new System.Windows.Forms.GroupBox();
            this.rbEtablissementTous = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this.rbEtablissementSelection = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._cbContactActif = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._cbTypesContactsDeclares = new AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox();
            this._cbEtablissementsDeclares = new AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox();
            this._tbLabelDomaineIntervention = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._cbDomaineIntervention = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._cbCivilite = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._cbQualite = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._tbFax = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbFax = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._tbTelephone = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbTelephone = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._tbEmail = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbLabelQualite = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbPrenom = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbNom = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._pnLabelsResponsable = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbContactActif = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbTypesContactsDeclares = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEtablissements = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDomaineIntervention = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbCivilite = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbNomPrenom = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbQualite = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEmail = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnCoordonnnees.PnContenu.SuspendLayout();
            this._pnCoordonnnees.SuspendLayout();
            this._pnSaisiesCoordonnees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbPays)).BeginInit();
            this._pnLabelsCoordonnees.SuspendLayout();
            this._pnResponsable.PnContenu.SuspendLayout();
            this._pnResponsable.SuspendLayout();
            this._pnSaisiesResponsable.SuspendLayout();
            this.gbRadioGroup2.SuspendLayout();
            this.gbRadioGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbDomaineIntervention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbQualite)).BeginInit();
            this._pnLabelsResponsable.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnResponsable);
            this.PnFicheContainer.Controls.Add(this._pnCoordonnnees);
            this.PnFicheContainer.Size = new System.Drawing.Size(546, 557);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(566, 557);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 557);
            this.PnActions.Size = new System.Drawing.Size(566, 50);
            // 
            // _pnCoordonnnees
            // 
            this._pnCoordonnnees.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnCoordonnnees.Location = new System.Drawing.Point(1, 1);
            this._pnCoordonnnees.Name = "_pnCoordonnnees";
            // 
            // _pnCoordonnnees.PnContenu
            // 
            this._pnCoordonnnees.PnContenu.Controls.Add(this._pnSaisiesCoordonnees);
            this._pnCoordonnnees.PnContenu.Controls.Add(this._pnLabelsCoordonnees);
            this._pnCoordonnnees.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnCoordonnnees.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnCoordonnnees.PnContenu.Name = "Contenu";
            this._pnCoordonnnees.PnContenu.Size = new System.Drawing.Size(543, 221);
            this._pnCoordonnnees.Size = new System.Drawing.Size(543, 251);
            this._pnCoordonnnees.TabIndex = 0;
            this._pnCoordonnnees.Titre = "Coordonnées";
            // 
            // _pnSaisiesCoordonnees
            // 
            this._pnSaisiesCoordonnees.Controls.Add(this._tbCodeDistributionEtranger);
            this._pnSaisiesCoordonnees.Controls.Add(this._tbBureauDistributeur);
            this._pnSaisiesCoordonnees.Controls.Add(this._tbLabelPays);
            this._pnSaisiesCoordonnees.Controls.Add(this._cbPays);
            this._pnSaisiesCoordonnees.Controls.Add(this._tbSiret);
            this._pnSaisiesCoordonnees.Controls.Add(this._tbRaisonSociale);
            this._pnSaisiesCoordonnees.Controls.Add(this._tbVille);
            this._pnSaisiesCoordonnees.Controls.Add(this._tbCodePostal);
            this._pnSaisiesCoordonnees.Controls.Add(this._tbComplement);
            this._pnSaisiesCoordonnees.Controls.Add(this._tbNumeroVoie);
            this._pnSaisiesCoordonnees.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesCoordonnees.Location = new System.Drawing.Point(150, 0);
            this._pnSaisiesCoordonnees.Name = "_pnSaisiesCoordonnees";
            this._pnSaisiesCoordonnees.Size = new System.Drawing.Size(393, 221);
            this._pnSaisiesCoordonnees.TabIndex = 3;
            // 
            // _tbCodeDistributionEtranger
            // 
            this._tbCodeDistributionEtranger.DecimalKeepZero = false;
            this._tbCodeDistributionEtranger.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbCodeDistributionEtranger.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbCodeDistributionEtranger.Label = this._lbCodeDistributionEtranger;
            this._tbCodeDistributionEtranger.Location = new System.Drawing.Point(8, 165);
            this._tbCodeDistributionEtranger.Name = "_tbCodeDistributionEtranger";
            this._tbCodeDistributionEtranger.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbCodeDistributionEtranger.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbCodeDistributionEtranger.Size = new System.Drawing.Size(350, 22);
            this._tbCodeDistributionEtranger.TabIndex = 8;
            this._tbCodeDistributionEtranger.TbAssocie = null;
            this._tbCodeDistributionEtranger.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbCodeDistributionEtranger
            // 
            this._lbCodeDistributionEtranger.AutoEllipsis = true;
            this._lbCodeDistributionEtranger.AutoSize = true;
            this._lbCodeDistributionEtranger.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbCodeDistributionEtranger.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbCodeDistributionEtranger.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbCodeDistributionEtranger.Location = new System.Drawing.Point(4, 170);
            this._lbCodeDistributionEtranger.Name = "_lbCodeDistributionEtranger";
            this._lbCodeDistributionEtranger.Size = new System.Drawing.Size(134, 14);
            this._lbCodeDistributionEtranger.TabIndex = 7;
            this._lbCodeDistributionEtranger.Text = "Distribution à l\'étranger";
            // 
            // _tbBureauDistributeur
            // 
            this._tbBureauDistributeur.DecimalKeepZero = false;
            this._tbBureauDistributeur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbBureauDistributeur.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbBureauDistributeur.Label = this._lbBureauDistributeur;
            this._tbBureauDistributeur.Location = new System.Drawing.Point(8, 110);
            this._tbBureauDistributeur.Name = "_tbBureauDistributeur";
            this._tbBureauDistributeur.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbBureauDistributeur.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbBureauDistributeur.Size = new System.Drawing.Size(350, 22);
            this._tbBureauDistributeur.TabIndex = 5;
            this._tbBureauDistributeur.TbAssocie = null;
            this._tbBureauDistributeur.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbBureauDistributeur
            // 
            this._lbBureauDistributeur.AutoEllipsis = true;
            this._lbBureauDistributeur.AutoSize = true;
            this._lbBureauDistributeur.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbBureauDistributeur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbBureauDistributeur.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbBureauDistributeur.Location = new System.Drawing.Point(23, 115);
            this._lbBureauDistributeur.Name = "_lbBureauDistributeur";
            this._lbBureauDistributeur.Size = new System.Drawing.Size(111, 14);
            this._lbBureauDistributeur.TabIndex = 4;
            this._lbBureauDistributeur.Text = "Bureau distributeur";
            // 
            // _tbLabelPays
            // 
            this._tbLabelPays.CbAssocie = this._cbPays;
            this._tbLabelPays.DecimalKeepZero = false;
            this._tbLabelPays.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbLabelPays.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbLabelPays.Location = new System.Drawing.Point(93, 137);
            this._tbLabelPays.Name = "_tbLabelPays";
            this._tbLabelPays.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbLabelPays.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbLabelPays.ProprieteAssociee = "Libelle";
            this._tbLabelPays.Size = new System.Drawing.Size(265, 22);
            this._tbLabelPays.TabIndex = 7;
            this._tbLabelPays.TbAssocie = null;
            this._tbLabelPays.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbPays
            // 
            this._cbPays.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Pays;
            this._cbPays.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbPays.DataSourceExterne = null;
            _cbPays_DesignTimeLayout.LayoutString = resources.GetString("_cbPays_DesignTimeLayout.LayoutString");
            this._cbPays.DesignTimeLayout = _cbPays_DesignTimeLayout;
            this._cbPays.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbPays.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbPays.Location = new System.Drawing.Point(8, 137);
            this._cbPays.Name = "_cbPays";
            this._cbPays.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbPays.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbPays.SelectedIndex = -1;
            this._cbPays.SelectedItem = null;
            this._cbPays.Size = new System.Drawing.Size(84, 22);
            this._cbPays.TabIndex = 6;
            this._cbPays.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbSiret
            // 
            this._tbSiret.DecimalKeepZero = false;
            this._tbSiret.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbSiret.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbSiret.Location = new System.Drawing.Point(8, 193);
            this._tbSiret.Name = "_tbSiret";
            this._tbSiret.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbSiret.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbSiret.Size = new System.Drawing.Size(350, 22);
            this._tbSiret.TabIndex = 9;
            this._tbSiret.TbAssocie = null;
            this._tbSiret.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbRaisonSociale
            // 
            this._tbRaisonSociale.DecimalKeepZero = false;
            this._tbRaisonSociale.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbRaisonSociale.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbRaisonSociale.Location = new System.Drawing.Point(8, 5);
            this._tbRaisonSociale.Name = "_tbRaisonSociale";
            this._tbRaisonSociale.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbRaisonSociale.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbRaisonSociale.Size = new System.Drawing.Size(350, 22);
            this._tbRaisonSociale.TabIndex = 0;
            this._tbRaisonSociale.TbAssocie = null;
            this._tbRaisonSociale.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbVille
            // 
            this._tbVille.DecimalKeepZero = false;
            this._tbVille.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbVille.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbVille.Location = new System.Drawing.Point(93, 82);
            this._tbVille.Name = "_tbVille";
            this._tbVille.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbVille.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbVille.ProprieteAssociee = "";
            this._tbVille.Size = new System.Drawing.Size(265, 22);
            this._tbVille.TabIndex = 4;
            this._tbVille.TbAssocie = null;
            this._tbVille.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbCodePostal
            // 
            this._tbCodePostal.DecimalKeepZero = false;
            this._tbCodePostal.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbCodePostal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbCodePostal.Location = new System.Drawing.Point(8, 82);
            this._tbCodePostal.Name = "_tbCodePostal";
            this._tbCodePostal.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbCodePostal.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbCodePostal.Size = new System.Drawing.Size(84, 22);
            this._tbCodePostal.TabIndex = 3;
            this._tbCodePostal.TbAssocie = null;
            this._tbCodePostal.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbComplement
            // 
            this._tbComplement.DecimalKeepZero = false;
            this._tbComplement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbComplement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbComplement.Location = new System.Drawing.Point(8, 56);
            this._tbComplement.Name = "_tbComplement";
            this._tbComplement.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbComplement.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbComplement.Size = new System.Drawing.Size(350, 22);
            this._tbComplement.TabIndex = 2;
            this._tbComplement.TbAssocie = null;
            this._tbComplement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbNumeroVoie
            // 
            this._tbNumeroVoie.DecimalKeepZero = false;
            this._tbNumeroVoie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNumeroVoie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbNumeroVoie.Location = new System.Drawing.Point(8, 30);
            this._tbNumeroVoie.Name = "_tbNumeroVoie";
            this._tbNumeroVoie.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbNumeroVoie.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbNumeroVoie.Size = new System.Drawing.Size(350, 22);
            this._tbNumeroVoie.TabIndex = 1;
            this._tbNumeroVoie.TbAssocie = null;
            this._tbNumeroVoie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _pnLabelsCoordonnees
            // 
            this._pnLabelsCoordonnees.Controls.Add(this._lbCodeDistributionEtranger);
            this._pnLabelsCoordonnees.Controls.Add(this._lbBureauDistributeur);
            this._pnLabelsCoordonnees.Controls.Add(this._lbSiret);
            this._pnLabelsCoordonnees.Controls.Add(this._lbPays);
            this._pnLabelsCoordonnees.Controls.Add(this._lbRaisonSociale);
            this._pnLabelsCoordonnees.Controls.Add(this._lbAdresse3);
            this._pnLabelsCoordonnees.Controls.Add(this._lbAdresse2);
            this._pnLabelsCoordonnees.Controls.Add(this._lbAdresse1);
            this._pnLabelsCoordonnees.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnLabelsCoordonnees.Location = new System.Drawing.Point(0, 0);
            this._pnLabelsCoordonnees.Name = "_pnLabelsCoordonnees";
            this._pnLabelsCoordonnees.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._pnLabelsCoordonnees.Size = new System.Drawing.Size(150, 221);
            this._pnLabelsCoordonnees.TabIndex = 2;
            // 
            // _lbSiret
            // 
            this._lbSiret.AutoEllipsis = true;
            this._lbSiret.AutoSize = true;
            this._lbSiret.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbSiret.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSiret.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSiret.Location = new System.Drawing.Point(28, 198);
            this._lbSiret.Name = "_lbSiret";
            this._lbSiret.Size = new System.Drawing.Size(40, 14);
            this._lbSiret.TabIndex = 6;
            this._lbSiret.Text = "SIRET";
            // 
            // _lbPays
            // 
            this._lbPays.AutoEllipsis = true;
            this._lbPays.AutoSize = true;
            this._lbPays.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPays.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPays.Location = new System.Drawing.Point(109, 142);
            this._lbPays.Name = "_lbPays";
            this._lbPays.Size = new System.Drawing.Size(31, 14);
            this._lbPays.TabIndex = 5;
            this._lbPays.Text = "Pays";
            // 
            // _lbRaisonSociale
            // 
            this._lbRaisonSociale.AutoEllipsis = true;
            this._lbRaisonSociale.AutoSize = true;
            this._lbRaisonSociale.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbRaisonSociale.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbRaisonSociale.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbRaisonSociale.Location = new System.Drawing.Point(60, 10);
            this._lbRaisonSociale.Name = "_lbRaisonSociale";
            this._lbRaisonSociale.Size = new System.Drawing.Size(80, 14);
            this._lbRaisonSociale.TabIndex = 0;
            this._lbRaisonSociale.Text = "Raison sociale";
            // 
            // _lbAdresse3
            // 
            this._lbAdresse3.AutoEllipsis = true;
            this._lbAdresse3.AutoSize = true;
            this._lbAdresse3.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbAdresse3.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbAdresse3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbAdresse3.Location = new System.Drawing.Point(28, 87);
            this._lbAdresse3.Name = "_lbAdresse3";
            this._lbAdresse3.Size = new System.Drawing.Size(112, 14);
            this._lbAdresse3.TabIndex = 3;
            this._lbAdresse3.Text = "Code postal et Ville";
            // 
            // _lbAdresse2
            // 
            this._lbAdresse2.AutoEllipsis = true;
            this._lbAdresse2.AutoSize = true;
            this._lbAdresse2.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbAdresse2.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbAdresse2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbAdresse2.Location = new System.Drawing.Point(64, 61);
            this._lbAdresse2.Name = "_lbAdresse2";
            this._lbAdresse2.Size = new System.Drawing.Size(76, 14);
            this._lbAdresse2.TabIndex = 2;
            this._lbAdresse2.Text = "Complément";
            // 
            // _lbAdresse1
            // 
            this._lbAdresse1.AutoEllipsis = true;
            this._lbAdresse1.AutoSize = true;
            this._lbAdresse1.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbAdresse1.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbAdresse1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbAdresse1.Location = new System.Drawing.Point(77, 35);
            this._lbAdresse1.Name = "_lbAdresse1";
            this._lbAdresse1.Size = new System.Drawing.Size(63, 14);
            this._lbAdresse1.TabIndex = 1;
            this._lbAdresse1.Text = "N° et voie";
            // 
            // _pnResponsable
            // 
            this._pnResponsable.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnResponsable.Location = new System.Drawing.Point(1, 252);
            this._pnResponsable.Name = "_pnResponsable";
            // 
            // _pnResponsable.PnContenu
            // 
            this._pnResponsable.PnContenu.Controls.Add(this._pnSaisiesResponsable);
            this._pnResponsable.PnContenu.Controls.Add(this._pnLabelsResponsable);
            this._pnResponsable.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnResponsable.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnResponsable.PnContenu.Name = "Contenu";
            this._pnResponsable.PnContenu.Size = new System.Drawing.Size(543, 273);
            this._pnResponsable.Size = new System.Drawing.Size(543, 303);
            this._pnResponsable.TabIndex = 1;
            this._pnResponsable.Titre = "Responsable";
            // 
            // _pnSaisiesResponsable
            // 
            this._pnSaisiesResponsable.Controls.Add(this.gbRadioGroup2);
            this._pnSaisiesResponsable.Controls.Add(this.gbRadioGroup1);
            this._pnSaisiesResponsable.Controls.Add(this._cbContactActif);
            this._pnSaisiesResponsable.Controls.Add(this._cbTypesContactsDeclares);
            this._pnSaisiesResponsable.Controls.Add(this._cbEtablissementsDeclares);
            this._pnSaisiesResponsable.Controls.Add(this._tbLabelDomaineIntervention);
            this._pnSaisiesResponsable.Controls.Add(this._cbDomaineIntervention);
            this._pnSaisiesResponsable.Controls.Add(this._cbCivilite);
            this._pnSaisiesResponsable.Controls.Add(this._cbQualite);
            this._pnSaisiesResponsable.Controls.Add(this._tbFax);
            this._pnSaisiesResponsable.Controls.Add(this._tbTelephone);
            this._pnSaisiesResponsable.Controls.Add(this._tbEmail);
            this._pnSaisiesResponsable.Controls.Add(this._tbLabelQualite);
            this._pnSaisiesResponsable.Controls.Add(this._tbPrenom);
            this._pnSaisiesResponsable.Controls.Add(this._tbNom);
            this._pnSaisiesResponsable.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesResponsable.Location = new System.Drawing.Point(150, 0);
            this._pnSaisiesResponsable.Name = "_pnSaisiesResponsable";
            this._pnSaisiesResponsable.Size = new System.Drawing.Size(393, 273);
            this._pnSaisiesResponsable.TabIndex = 1;
            // 
            // gbRadioGroup2
            // 
            this.gbRadioGroup2.Controls.Add(this.rbTypeContactTous);
            this.gbRadioGroup2.Controls.Add(this.rbTypeContactSelection);
            this.gbRadioGroup2.Location = new System.Drawing.Point(6, 208);
            this.gbRadioGroup2.Name = "gbRadioGroup2";
            this.gbRadioGroup2.Size = new System.Drawing.Size(139, 22);
            this.gbRadioGroup2.TabIndex = 20;
            this.gbRadioGroup2.TabStop = false;
            // 
            // rbTypeContactTous
            // 
            this.rbTypeContactTous.AutoSize = true;
            this.rbTypeContactTous.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.rbTypeContactTous.FlatAppearance.BorderSize = 0;
            this.rbTypeContactTous.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rbTypeContactTous.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.rbTypeContactTous.Location = new System.Drawing.Point(4, 4);
            this.rbTypeContactTous.Name = "rbTypeContactTous";
            this.rbTypeContactTous.Size = new System.Drawing.Size(52, 18);
            this.rbTypeContactTous.TabIndex = 15;
            this.rbTypeContactTous.TabStop = true;
            this.rbTypeContactTous.Text = "Tous";
            this.rbTypeContactTous.UseVisualStyleBackColor = true;
            this.rbTypeContactTous.CheckedChanged += new System.EventHandler(this.rbTypeContactTous_CheckedChanged);
            // 
            // rbTypeContactSelection
            // 
            this.rbTypeContactSelection.AutoSize = true;
            this.rbTypeContactSelection.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.rbTypeContactSelection.FlatAppearance.BorderSize = 0;
            this.rbTypeContactSelection.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rbTypeContactSelection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.rbTypeContactSelection.Location = new System.Drawing.Point(63, 4);
            this.rbTypeContactSelection.Name = "rbTypeContactSelection";
            this.rbTypeContactSelection.Size = new System.Drawing.Size(75, 18);
            this.rbTypeContactSelection.TabIndex = 16;
            this.rbTypeContactSelection.TabStop = true;
            this.rbTypeContactSelection.Text = "Sélection";
            this.rbTypeContactSelection.UseVisualStyleBackColor = true;
            this.rbTypeContactSelection.CheckedChanged += new System.EventHandler(this.rbTypeContactSelection_CheckedChanged);
            // 
            // gbRadioGroup1
            // 
            this.gbRadioGroup1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gbRadioGroup1.Controls.Add(this.rbEtablissementTous);
            this.gbRadioGroup1.Controls.Add(this.rbEtablissementSelection);
            this.gbRadioGroup1.Location = new System.Drawing.Point(6, 182);
            this.gbRadioGroup1.Name = "gbRadioGroup1";
            this.gbRadioGroup1.Size = new System.Drawing.Size(139, 22);
            this.gbRadioGroup1.TabIndex = 19;
            this.gbRadioGroup1.TabStop = false;
            // 
            // rbEtablissementTous
            // 
            this.rbEtablissementTous.AutoSize = true;
            this.rbEtablissementTous.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.rbEtablissementTous.FlatAppearance.BorderSize = 0;
            this.rbEtablissementTous.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rbEtablissementTous.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.rbEtablissementTous.Location = new System.Drawing.Point(4, 4);
            this.rbEtablissementTous.Name = "rbEtablissementTous";
            this.rbEtablissementTous.Size = new System.Drawing.Size(52, 18);
            this.rbEtablissementTous.TabIndex = 15;
            this.rbEtablissementTous.TabStop = true;
            this.rbEtablissementTous.Text = "Tous";
            this.rbEtablissementTous.UseVisualStyleBackColor = true;
            this.rbEtablissementTous.CheckedChanged += new System.EventHandler(this.rbEtablissementTous_CheckedChanged);
            // 
            // rbEtablissementSelection
            // 
            this.rbEtablissementSelection.AutoSize = true;
            this.rbEtablissementSelection.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.rbEtablissementSelection.FlatAppearance.BorderSize = 0;
            this.rbEtablissementSelection.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rbEtablissementSelection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.rbEtablissementSelection.Location = new System.Drawing.Point(63, 4);
            this.rbEtablissementSelection.Name = "rbEtablissementSelection";
            this.rbEtablissementSelection.Size = new System.Drawing.Size(75, 18);
            this.rbEtablissementSelection.TabIndex = 16;
            this.rbEtablissementSelection.TabStop = true;
            this.rbEtablissementSelection.Text = "Sélection";
            this.rbEtablissementSelection.UseVisualStyleBackColor = true;
            this.rbEtablissementSelection.CheckedChanged += new System.EventHandler(this.rbEtablissementSelection_CheckedChanged);
            // 
            // _cbContactActif
            // 
            this._cbContactActif.AutoSize = true;
            this._cbContactActif.Checked = true;
            this._cbContactActif.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbContactActif.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbContactActif.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbContactActif.Location = new System.Drawing.Point(10, 236);
            this._cbContactActif.Name = "_cbContactActif";
            this._cbContactActif.Size = new System.Drawing.Size(15, 14);
            this._cbContactActif.TabIndex = 14;
            this._cbContactActif.UseVisualStyleBackColor = true;
            this._cbContactActif.CheckedChanged += new System.EventHandler(this._cbContactDesactive_CheckedChanged);
            // 
            // _cbTypesContactsDeclares
            // 
            this._cbTypesContactsDeclares.ButtonCancelText = "Annuler";
            this._cbTypesContactsDeclares.Confidentialite = null;
            this._cbTypesContactsDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox.PaieStyle.None;
            this._cbTypesContactsDeclares.DataSourceExterne = null;
            _cbTypesContactsDeclares_DesignTimeLayout.LayoutString = resources.GetString("_cbTypesContactsDeclares_DesignTimeLayout.LayoutString");
            this._cbTypesContactsDeclares.DesignTimeLayout = _cbTypesContactsDeclares_DesignTimeLayout;
            this._cbTypesContactsDeclares.EnumDatasource = null;
            this._cbTypesContactsDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbTypesContactsDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbTypesContactsDeclares.Location = new System.Drawing.Point(148, 210);
            this._cbTypesContactsDeclares.Name = "_cbTypesContactsDeclares";
            this._cbTypesContactsDeclares.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbTypesContactsDeclares.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbTypesContactsDeclares.ParentForm = this;
            this._cbTypesContactsDeclares.SaveSettings = false;
            this._cbTypesContactsDeclares.Size = new System.Drawing.Size(210, 22);
            this._cbTypesContactsDeclares.TabIndex = 13;
            this._cbTypesContactsDeclares.ValueAsEnums = null;
            this._cbTypesContactsDeclares.ValuesDataMember = null;
            this._cbTypesContactsDeclares.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._cbTypesContactsDeclares.AfterLoad += new System.EventHandler(this._cbTypesContactsDeclares_AfterLoad);
            this._cbTypesContactsDeclares.CheckedValuesChanged += new System.EventHandler(this._cbTypesContactsDeclares_CheckedValuesChanged);
            // 
            // _cbEtablissementsDeclares
            // 
            this._cbEtablissementsDeclares.ButtonCancelText = "Annuler";
            this._cbEtablissementsDeclares.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            this._cbEtablissementsDeclares.Confidentialite = null;
            this._cbEtablissementsDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox.PaieStyle.None;
            this._cbEtablissementsDeclares.DataSourceExterne = null;
            _cbEtablissementsDeclares_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsDeclares_DesignTimeLayout.LayoutString");
            this._cbEtablissementsDeclares.DesignTimeLayout = _cbEtablissementsDeclares_DesignTimeLayout;
            this._cbEtablissementsDeclares.EnumDatasource = null;
            this._cbEtablissementsDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissementsDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbEtablissementsDeclares.Location = new System.Drawing.Point(148, 184);
            this._cbEtablissementsDeclares.Name = "_cbEtablissementsDeclares";
            this._cbEtablissementsDeclares.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbEtablissementsDeclares.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbEtablissementsDeclares.ParentForm = this;
            this._cbEtablissementsDeclares.SaveSettings = false;
            this._cbEtablissementsDeclares.Size = new System.Drawing.Size(210, 22);
            this._cbEtablissementsDeclares.TabIndex = 11;
            this._cbEtablissementsDeclares.ValueAsEnums = null;
            this._cbEtablissementsDeclares.ValuesDataMember = null;
            this._cbEtablissementsDeclares.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._cbEtablissementsDeclares.AfterLoad += new System.EventHandler(this._cbEtablissementsDeclares_AfterLoad);
            this._cbEtablissementsDeclares.CheckedValuesChanged += new System.EventHandler(this._cbEtablissementsDeclares_CheckedValuesChanged);
            // 
            // _tbLabelDomaineIntervention
            // 
            this._tbLabelDomaineIntervention.DecimalKeepZero = false;
            this._tbLabelDomaineIntervention.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbLabelDomaineIntervention.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbLabelDomaineIntervention.Location = new System.Drawing.Point(93, 58);
            this._tbLabelDomaineIntervention.Name = "_tbLabelDomaineIntervention";
            this._tbLabelDomaineIntervention.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbLabelDomaineIntervention.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbLabelDomaineIntervention.Size = new System.Drawing.Size(265, 22);
            this._tbLabelDomaineIntervention.TabIndex = 4;
            this._tbLabelDomaineIntervention.TbAssocie = null;
            this._tbLabelDomaineIntervention.Visible = false;
            this._tbLabelDomaineIntervention.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbDomaineIntervention
            // 
            this._cbDomaineIntervention.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbDomaineIntervention.DataSourceExterne = null;
            _cbDomaineIntervention_DesignTimeLayout.LayoutString = resources.GetString("_cbDomaineIntervention_DesignTimeLayout.LayoutString");
            this._cbDomaineIntervention.DesignTimeLayout = _cbDomaineIntervention_DesignTimeLayout;
            this._cbDomaineIntervention.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbDomaineIntervention.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbDomaineIntervention.Location = new System.Drawing.Point(8, 58);
            this._cbDomaineIntervention.Name = "_cbDomaineIntervention";
            this._cbDomaineIntervention.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbDomaineIntervention.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbDomaineIntervention.SelectedIndex = -1;
            this._cbDomaineIntervention.SelectedItem = null;
            this._cbDomaineIntervention.Size = new System.Drawing.Size(84, 22);
            this._cbDomaineIntervention.TabIndex = 3;
            this._cbDomaineIntervention.Visible = false;
            this._cbDomaineIntervention.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbCivilite
            // 
            this._cbCivilite.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbCivilite.EnumDatasource = null;
            this._cbCivilite.FilterEnumDataSource = null;
            this._cbCivilite.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbCivilite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbCivilite.Location = new System.Drawing.Point(8, 8);
            this._cbCivilite.Name = "_cbCivilite";
            this._cbCivilite.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this._cbCivilite.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbCivilite.SelectInDataSource = true;
            this._cbCivilite.Size = new System.Drawing.Size(159, 22);
            this._cbCivilite.TabIndex = 0;
            this._cbCivilite.Visible = false;
            this._cbCivilite.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // _cbQualite
            // 
            this._cbQualite.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbQualite.DataSourceExterne = null;
            _cbQualite_DesignTimeLayout.LayoutString = resources.GetString("_cbQualite_DesignTimeLayout.LayoutString");
            this._cbQualite.DesignTimeLayout = _cbQualite_DesignTimeLayout;
            this._cbQualite.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbQualite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbQualite.Location = new System.Drawing.Point(8, 158);
            this._cbQualite.Name = "_cbQualite";
            this._cbQualite.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbQualite.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbQualite.SelectedIndex = -1;
            this._cbQualite.SelectedItem = null;
            this._cbQualite.Size = new System.Drawing.Size(84, 22);
            this._cbQualite.TabIndex = 8;
            this._cbQualite.Visible = false;
            this._cbQualite.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbFax
            // 
            this._tbFax.DecimalKeepZero = false;
            this._tbFax.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbFax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbFax.Label = this._lbFax;
            this._tbFax.Location = new System.Drawing.Point(8, 133);
            this._tbFax.Name = "_tbFax";
            this._tbFax.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbFax.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbFax.Size = new System.Drawing.Size(120, 22);
            this._tbFax.TabIndex = 7;
            this._tbFax.TbAssocie = null;
            this._tbFax.Visible = false;
            this._tbFax.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbFax
            // 
            this._lbFax.AutoEllipsis = true;
            this._lbFax.AutoSize = true;
            this._lbFax.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbFax.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbFax.Location = new System.Drawing.Point(64, 138);
            this._lbFax.Name = "_lbFax";
            this._lbFax.Size = new System.Drawing.Size(25, 14);
            this._lbFax.TabIndex = 5;
            this._lbFax.Text = "Fax";
            this._lbFax.Visible = false;
            // 
            // _tbTelephone
            // 
            this._tbTelephone.DecimalKeepZero = false;
            this._tbTelephone.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbTelephone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbTelephone.Label = this._lbTelephone;
            this._tbTelephone.Location = new System.Drawing.Point(8, 108);
            this._tbTelephone.Name = "_tbTelephone";
            this._tbTelephone.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbTelephone.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbTelephone.Size = new System.Drawing.Size(120, 22);
            this._tbTelephone.TabIndex = 6;
            this._tbTelephone.TbAssocie = null;
            this._tbTelephone.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbTelephone
            // 
            this._lbTelephone.AutoEllipsis = true;
            this._lbTelephone.AutoSize = true;
            this._lbTelephone.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbTelephone.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbTelephone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbTelephone.Location = new System.Drawing.Point(23, 113);
            this._lbTelephone.Name = "_lbTelephone";
            this._lbTelephone.Size = new System.Drawing.Size(66, 14);
            this._lbTelephone.TabIndex = 4;
            this._lbTelephone.Text = "Téléphone";
            // 
            // _tbEmail
            // 
            this._tbEmail.DecimalKeepZero = false;
            this._tbEmail.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbEmail.Location = new System.Drawing.Point(8, 83);
            this._tbEmail.Name = "_tbEmail";
            this._tbEmail.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbEmail.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbEmail.Size = new System.Drawing.Size(350, 22);
            this._tbEmail.TabIndex = 5;
            this._tbEmail.TbAssocie = null;
            this._tbEmail.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbLabelQualite
            // 
            this._tbLabelQualite.DecimalKeepZero = false;
            this._tbLabelQualite.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbLabelQualite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbLabelQualite.Location = new System.Drawing.Point(93, 158);
            this._tbLabelQualite.Name = "_tbLabelQualite";
            this._tbLabelQualite.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbLabelQualite.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbLabelQualite.Size = new System.Drawing.Size(265, 22);
            this._tbLabelQualite.TabIndex = 9;
            this._tbLabelQualite.TbAssocie = null;
            this._tbLabelQualite.Visible = false;
            this._tbLabelQualite.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbPrenom
            // 
            this._tbPrenom.DecimalKeepZero = false;
            this._tbPrenom.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbPrenom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbPrenom.Location = new System.Drawing.Point(189, 33);
            this._tbPrenom.Name = "_tbPrenom";
            this._tbPrenom.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbPrenom.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbPrenom.Size = new System.Drawing.Size(169, 22);
            this._tbPrenom.TabIndex = 2;
            this._tbPrenom.TbAssocie = null;
            this._tbPrenom.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbNom
            // 
            this._tbNom.DecimalKeepZero = false;
            this._tbNom.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbNom.Location = new System.Drawing.Point(8, 33);
            this._tbNom.Name = "_tbNom";
            this._tbNom.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbNom.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbNom.Size = new System.Drawing.Size(159, 22);
            this._tbNom.TabIndex = 1;
            this._tbNom.TbAssocie = null;
            this._tbNom.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _pnLabelsResponsable
            // 
            this._pnLabelsResponsable.Controls.Add(this._lbContactActif);
            this._pnLabelsResponsable.Controls.Add(this._lbTypesContactsDeclares);
            this._pnLabelsResponsable.Controls.Add(this._lbEtablissements);
            this._pnLabelsResponsable.Controls.Add(this._lbDomaineIntervention);
            this._pnLabelsResponsable.Controls.Add(this._lbFax);
            this._pnLabelsResponsable.Controls.Add(this._lbTelephone);
            this._pnLabelsResponsable.Controls.Add(this._lbCivilite);
            this._pnLabelsResponsable.Controls.Add(this._lbNomPrenom);
            this._pnLabelsResponsable.Controls.Add(this._lbQualite);
            this._pnLabelsResponsable.Controls.Add(this._lbEmail);
            this._pnLabelsResponsable.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnLabelsResponsable.Location = new System.Drawing.Point(0, 0);
            this._pnLabelsResponsable.Name = "_pnLabelsResponsable";
            this._pnLabelsResponsable.Size = new System.Drawing.Size(150, 273);
            this._pnLabelsResponsable.TabIndex = 0;
            // 
            // _lbContactActif
            // 
            this._lbContactActif.AutoEllipsis = true;
            this._lbContactActif.AutoSize = true;
            this._lbContactActif.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbContactActif.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbContactActif.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbContactActif.Location = new System.Drawing.Point(60, 235);
            this._lbContactActif.Name = "_lbContactActif";
            this._lbContactActif.Size = new System.Drawing.Size(32, 14);
            this._lbContactActif.TabIndex = 9;
            this._lbContactActif.Text = "Actif";
            this._lbContactActif.Visible = false;
            // 
            // _lbTypesContactsDeclares
            // 
            this._lbTypesContactsDeclares.AutoEllipsis = true;
            this._lbTypesContactsDeclares.AutoSize = true;
            this._lbTypesContactsDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbTypesContactsDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbTypesContactsDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbTypesContactsDeclares.Location = new System.Drawing.Point(4, 213);
            this._lbTypesContactsDeclares.Name = "_lbTypesContactsDeclares";
            this._lbTypesContactsDeclares.Size = new System.Drawing.Size(99, 14);
            this._lbTypesContactsDeclares.TabIndex = 8;
            this._lbTypesContactsDeclares.Text = "Type du contact";
            // 
            // _lbEtablissements
            // 
            this._lbEtablissements.AutoEllipsis = true;
            this._lbEtablissements.AutoSize = true;
            this._lbEtablissements.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbEtablissements.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEtablissements.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEtablissements.Location = new System.Drawing.Point(23, 187);
            this._lbEtablissements.Name = "_lbEtablissements";
            this._lbEtablissements.Size = new System.Drawing.Size(87, 14);
            this._lbEtablissements.TabIndex = 7;
            this._lbEtablissements.Text = "Etablissements";
            // 
            // _lbDomaineIntervention
            // 
            this._lbDomaineIntervention.AutoEllipsis = true;
            this._lbDomaineIntervention.AutoSize = true;
            this._lbDomaineIntervention.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDomaineIntervention.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDomaineIntervention.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDomaineIntervention.Location = new System.Drawing.Point(77, 62);
            this._lbDomaineIntervention.Name = "_lbDomaineIntervention";
            this._lbDomaineIntervention.Size = new System.Drawing.Size(134, 14);
            this._lbDomaineIntervention.TabIndex = 2;
            this._lbDomaineIntervention.Text = "Domaine d\'intervention";
            this._lbDomaineIntervention.Visible = false;
            // 
            // _lbCivilite
            // 
            this._lbCivilite.AutoEllipsis = true;
            this._lbCivilite.AutoSize = true;
            this._lbCivilite.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbCivilite.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbCivilite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbCivilite.Location = new System.Drawing.Point(44, 13);
            this._lbCivilite.Name = "_lbCivilite";
            this._lbCivilite.Size = new System.Drawing.Size(40, 14);
            this._lbCivilite.TabIndex = 0;
            this._lbCivilite.Text = "Civilité";
            this._lbCivilite.Visible = false;
            // 
            // _lbNomPrenom
            // 
            this._lbNomPrenom.AutoEllipsis = true;
            this._lbNomPrenom.AutoSize = true;
            this._lbNomPrenom.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbNomPrenom.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNomPrenom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbNomPrenom.Location = new System.Drawing.Point(28, 37);
            this._lbNomPrenom.Name = "_lbNomPrenom";
            this._lbNomPrenom.Size = new System.Drawing.Size(94, 14);
            this._lbNomPrenom.TabIndex = 1;
            this._lbNomPrenom.Text = "Nom et prénom";
            // 
            // _lbQualite
            // 
            this._lbQualite.AutoEllipsis = true;
            this._lbQualite.AutoSize = true;
            this._lbQualite.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbQualite.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbQualite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbQualite.Location = new System.Drawing.Point(60, 163);
            this._lbQualite.Name = "_lbQualite";
            this._lbQualite.Size = new System.Drawing.Size(45, 14);
            this._lbQualite.TabIndex = 6;
            this._lbQualite.Text = "Qualité";
            this._lbQualite.Visible = false;
            // 
            // _lbEmail
            // 
            this._lbEmail.AutoEllipsis = true;
            this._lbEmail.AutoSize = true;
            this._lbEmail.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbEmail.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEmail.Location = new System.Drawing.Point(55, 88);
            this._lbEmail.Name = "_lbEmail";
            this._lbEmail.Size = new System.Drawing.Size(34, 14);
            this._lbEmail.TabIndex = 3;
            this._lbEmail.Text = "Email";
            // 
            // FicheCoordonnees_Saisie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 667);
            this.Name = "FicheCoordonnees_Saisie";
            this.Text = "DSIJCoordonnees_Saisie";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnCoordonnnees.PnContenu.ResumeLayout(false);
            this._pnCoordonnnees.ResumeLayout(false);
            this._pnSaisiesCoordonnees.ResumeLayout(false);
            this._pnSaisiesCoordonnees.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbPays)).EndInit();
            this._pnLabelsCoordonnees.ResumeLayout(false);
            this._pnLabelsCoordonnees.PerformLayout();
            this._pnResponsable.PnContenu.ResumeLayout(false);
            this._pnResponsable.ResumeLayout(false);
            this._pnSaisiesResponsable.ResumeLayout(false);
            this._pnSaisiesResponsable.PerformLayout();
            this.gbRadioGroup2.ResumeLayout(false);
            this.gbRadioGroup2.PerformLayout();
            this.gbRadioGroup1.ResumeLayout(false);
            this.gbRadioGroup1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbDomaineIntervention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbQualite)).EndInit();
            this._pnLabelsResponsable.ResumeLayout(false);
            this._pnLabelsResponsable.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnCoordonnnees;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesCoordonnees;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbRaisonSociale;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbVille;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbCodePostal;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbComplement;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbNumeroVoie;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsCoordonnees;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbRaisonSociale;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbAdresse3;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbAdresse2;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbAdresse1;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnResponsable;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesResponsable;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbEmail;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbPrenom;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbNom;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsResponsable;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbNomPrenom;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEmail;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbSiret;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSiret;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbTelephone;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbFax;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTelephone;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbFax;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbQualite;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbQualite;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbLabelQualite;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbPays;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbPays;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbLabelPays;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbCivilite;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbCivilite;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDomaineIntervention;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbDomaineIntervention;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbLabelDomaineIntervention;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbBureauDistributeur;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbBureauDistributeur;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbCodeDistributionEtranger;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbCodeDistributionEtranger;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEtablissements;
        private AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox _cbEtablissementsDeclares;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTypesContactsDeclares;
        private AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox _cbTypesContactsDeclares;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbContactActif;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbContactActif;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton rbEtablissementSelection;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton rbEtablissementTous;
        private System.Windows.Forms.GroupBox gbRadioGroup2;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton rbTypeContactTous;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton rbTypeContactSelection;
        private System.Windows.Forms.GroupBox gbRadioGroup1;
    }
}
