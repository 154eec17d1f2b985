using AlteTra.Desktop.Forms.Tools;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	partial class BeneficiaireDADSUAdresse
	{
		private System.ComponentModel.IContainer components;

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
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout _CBListePays_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BeneficiaireDADSUAdresse));
			this.BindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
			this._lbPostalCode = new PaieLabel();
			this._tbCodePostal = new PaieTextBox();
			this._tbCommune = new PaieTextBox();
			this._tbAddress = new PaieTextBox();
			this._lbAddress = new PaieLabel();
			this._lbPays = new PaieLabel();
			this._tbAddress2 = new PaieTextBox();
			this._lbBureauDistributeur = new PaieLabel();
			this._tbBureauDistributeur = new PaieTextBox();
			this._lbCodeInsee = new PaieLabel();
			this._tbCodeInsee = new PaieTextBox();
			this._CBListePays = new PaieCBListe();
			this._lbCodeDistributionEtranger = new PaieLabel();
			this._tbCodeDistributionEtranger = new PaieTextBox();
			this._lbComplement = new PaieLabel();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._CBListePays)).BeginInit();
			this.SuspendLayout();
			// 
			// BindingSource
			// 
			this.BindingSource.AllowNew = true;
			this.BindingSource.DataSource = typeof(AdresseBindingObject);
			this.BindingSource.DataSourceProfile = Valdera.Winforms.Binding.UbiBindingSource.DataSourceProfileEnum.SimpleElement;
			this.BindingSource.DataSourceType = typeof(AdresseBindingObject);
			this.BindingSource.ParentContainer = this;
			// 
			// _lbPostalCode
			// 
			this._lbPostalCode.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbPostalCode.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbPostalCode.Location = new System.Drawing.Point(0, 63);
			this._lbPostalCode.Name = "_lbPostalCode";
			this._lbPostalCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this._lbPostalCode.Size = new System.Drawing.Size(130, 22);
			this._lbPostalCode.TabIndex = 4;
			this._lbPostalCode.Text = "Code postal et Ville";
			// 
			// _tbCodePostal
			// 
			this._tbCodePostal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "CodePostal", true));
			this._tbCodePostal.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbCodePostal.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._tbCodePostal.Location = new System.Drawing.Point(136, 58);
			this._tbCodePostal.Name = "_tbCodePostal";
			this._tbCodePostal.Size = new System.Drawing.Size(105, 22);
			this._tbCodePostal.TabIndex = 5;
			this._tbCodePostal.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _tbCommune
			// 
			this._tbCommune.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "Ville", true));
			this._tbCommune.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbCommune.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._tbCommune.Location = new System.Drawing.Point(247, 58);
			this._tbCommune.Name = "_tbCommune";
			this._tbCommune.Size = new System.Drawing.Size(227, 22);
			this._tbCommune.TabIndex = 6;
			this._tbCommune.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _tbAddress
			// 
			this._tbAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "NumeroVoie", true));
			this._tbAddress.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbAddress.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._tbAddress.Location = new System.Drawing.Point(136, 3);
			this._tbAddress.Name = "_tbAddress";
			this._tbAddress.Size = new System.Drawing.Size(338, 22);
			this._tbAddress.TabIndex = 1;
			this._tbAddress.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _lbAddress
			// 
			this._lbAddress.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbAddress.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbAddress.Location = new System.Drawing.Point(0, 8);
			this._lbAddress.Name = "_lbAddress";
			this._lbAddress.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this._lbAddress.Size = new System.Drawing.Size(130, 17);
			this._lbAddress.TabIndex = 0;
			this._lbAddress.Text = "N° et voie";
			// 
			// _lbPays
			// 
			this._lbPays.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbPays.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbPays.Location = new System.Drawing.Point(0, 119);
			this._lbPays.Name = "_lbPays";
			this._lbPays.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this._lbPays.Size = new System.Drawing.Size(130, 17);
			this._lbPays.TabIndex = 11;
			this._lbPays.Text = "Pays";
			// 
			// _tbAddress2
			// 
			this._tbAddress2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "Complement", true));
			this._tbAddress2.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbAddress2.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._tbAddress2.Location = new System.Drawing.Point(136, 31);
			this._tbAddress2.Name = "_tbAddress2";
			this._tbAddress2.Size = new System.Drawing.Size(338, 22);
			this._tbAddress2.TabIndex = 3;
			this._tbAddress2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _lbBureauDistributeur
			// 
			this._lbBureauDistributeur.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbBureauDistributeur.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbBureauDistributeur.Location = new System.Drawing.Point(0, 91);
			this._lbBureauDistributeur.Name = "_lbBureauDistributeur";
			this._lbBureauDistributeur.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this._lbBureauDistributeur.Size = new System.Drawing.Size(130, 22);
			this._lbBureauDistributeur.TabIndex = 7;
			this._lbBureauDistributeur.Text = "Bureau distributeur";
			// 
			// _tbBureauDistributeur
			// 
			this._tbBureauDistributeur.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "BureauDistributeur", true));
			this._tbBureauDistributeur.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbBureauDistributeur.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._tbBureauDistributeur.Location = new System.Drawing.Point(136, 86);
			this._tbBureauDistributeur.Name = "_tbBureauDistributeur";
			this._tbBureauDistributeur.Size = new System.Drawing.Size(105, 22);
			this._tbBureauDistributeur.TabIndex = 8;
			this._tbBureauDistributeur.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _lbCodeInsee
			// 
			this._lbCodeInsee.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbCodeInsee.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbCodeInsee.Location = new System.Drawing.Point(260, 91);
			this._lbCodeInsee.Name = "_lbCodeInsee";
			this._lbCodeInsee.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this._lbCodeInsee.Size = new System.Drawing.Size(87, 22);
			this._lbCodeInsee.TabIndex = 9;
			this._lbCodeInsee.Text = "Code INSEE Commune";
			// 
			// _tbCodeInsee
			// 
			this._tbCodeInsee.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "CodeInseeCommune", true));
			this._tbCodeInsee.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbCodeInsee.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._tbCodeInsee.Location = new System.Drawing.Point(351, 86);
			this._tbCodeInsee.Name = "_tbCodeInsee";
			this._tbCodeInsee.Size = new System.Drawing.Size(123, 22);
			this._tbCodeInsee.TabIndex = 10;
			this._tbCodeInsee.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _CBListePays
			// 
			this._CBListePays.Classe = PaieCBListe.ClasseType.Pays;
			this._CBListePays.CustomStyle = PaieCBListe.PaieStyle.None;
			this._CBListePays.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "IdPays", true));
			this._CBListePays.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "CodePays", true));
			this._CBListePays.DataSourceExterne = null;
			_CBListePays_DesignTimeLayout.LayoutString = resources.GetString("_CBListePays_DesignTimeLayout.LayoutString");
			this._CBListePays.DesignTimeLayout = _CBListePays_DesignTimeLayout;
			this._CBListePays.Font = new System.Drawing.Font("Tahoma", 9F);
			this._CBListePays.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._CBListePays.Location = new System.Drawing.Point(136, 114);
			this._CBListePays.Name = "_CBListePays";
			this._CBListePays.SelectedIndex = -1;
			this._CBListePays.SelectedItem = null;
			this._CBListePays.SelectInDataSource = true;
			this._CBListePays.Size = new System.Drawing.Size(50, 22);
			this._CBListePays.TabIndex = 12;
			this._CBListePays.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _lbCodeDistributionEtranger
			// 
			this._lbCodeDistributionEtranger.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbCodeDistributionEtranger.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbCodeDistributionEtranger.Location = new System.Drawing.Point(0, 147);
			this._lbCodeDistributionEtranger.Name = "_lbCodeDistributionEtranger";
			this._lbCodeDistributionEtranger.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this._lbCodeDistributionEtranger.Size = new System.Drawing.Size(190, 22);
			this._lbCodeDistributionEtranger.TabIndex = 13;
			this._lbCodeDistributionEtranger.Text = "Code de distribution à l'étranger";
			// 
			// _tbCodeDistributionEtranger
			// 
			this._tbCodeDistributionEtranger.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "CodeDistributionEtranger", true));
			this._tbCodeDistributionEtranger.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbCodeDistributionEtranger.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._tbCodeDistributionEtranger.Location = new System.Drawing.Point(200, 142);
			this._tbCodeDistributionEtranger.Name = "_tbCodeDistributionEtranger";
			this._tbCodeDistributionEtranger.Size = new System.Drawing.Size(105, 22);
			this._tbCodeDistributionEtranger.TabIndex = 8;
			this._tbCodeDistributionEtranger.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _lbComplement
			// 
			this._lbComplement.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbComplement.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbComplement.Location = new System.Drawing.Point(0, 36);
			this._lbComplement.Name = "_lbComplement";
			this._lbComplement.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this._lbComplement.Size = new System.Drawing.Size(130, 22);
			this._lbComplement.TabIndex = 2;
			this._lbComplement.Text = "Complément";
			// 
			// BeneficiaireDADSUAdresse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._lbComplement);
			this.Controls.Add(this._CBListePays);
			this.Controls.Add(this._tbCodeInsee);
			this.Controls.Add(this._lbCodeInsee);
			this.Controls.Add(this._lbBureauDistributeur);
			this.Controls.Add(this._tbBureauDistributeur);
			this.Controls.Add(this._tbAddress2);
			this.Controls.Add(this._lbPays);
			this.Controls.Add(this._lbCodeDistributionEtranger);
			this.Controls.Add(this._tbCodeDistributionEtranger);
			this.Controls.Add(this._lbPostalCode);
			this.Controls.Add(this._tbCodePostal);
			this.Controls.Add(this._tbCommune);
			this.Controls.Add(this._tbAddress);
			this.Controls.Add(this._lbAddress);
			this.Name = "BeneficiaireDADSUAdresse";
			this.Size = new System.Drawing.Size(498, 180);
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._CBListePays)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private PaieTextBox _tbCommune;
		private PaieTextBox _tbAddress;
		private PaieLabel _lbAddress;
		private PaieLabel _lbPostalCode;
		private PaieTextBox _tbCodePostal;
		private Valdera.Winforms.Binding.UbiBindingSource BindingSource;
		private PaieLabel _lbPays;
		private PaieLabel _lbCodeDistributionEtranger;
		private PaieTextBox _tbCodeDistributionEtranger;
		private PaieTextBox _tbAddress2;
		private PaieLabel _lbBureauDistributeur;
		private PaieTextBox _tbBureauDistributeur;
		private PaieLabel _lbCodeInsee;
		private PaieTextBox _tbCodeInsee;
		private PaieCBListe _CBListePays;
		private PaieLabel _lbComplement;
	}
}
