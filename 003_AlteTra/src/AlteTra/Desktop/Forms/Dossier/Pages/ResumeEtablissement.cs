/*
 * Displays an establishment summary in label-styled text boxes: code, company name, SIRET and APE
 * bind to ResumeBindingSource, while the address fields bind through a second source chained to
 * its Adresse member.
 */
using System.ComponentModel;

using Janus.Windows.Common;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using AlteTra.Desktop.Forms;
using AlteTra.Desktop.Forms.Tools;

using Valdera.Winforms.Binding;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    internal class ResumeEtablissement : ResumeControl
    {
        private IContainer components;

        private PaieTextBox _tbRaisonSociale;

        private PaieLabel _lbRaisonSociale;

        private PaieTextBox _tbCode;

        private PaieLabel _lbCode;

        /// <summary>
        /// Address source: InitializeComponent types it to AdresseBindingObject, and the
        /// constructor then chains it to ResumeBindingSource.
        /// </summary>
        private UbiBindingSource _linkedAdresseBindingSource;

        private PaieTextBox _tbAdresseComplement;

        private PaieLabel _lbAdresseComplement;

        private PaieTextBox _tbAdresseNumeroVoie;

        private PaieLabel _lbAdresseNumeroVoie;

        private PaieTextBox _tbAdresseCodePostal;

        private PaieTextBox _tbAdresseVille;

        private PaieLabel _lbAdresseCodePostalVille;

        private PaieLabel _lbSIRET;

        private PaieTextBox _tbSIRET;

        private PaieLabel _lbAPE;

        private PaieTextBox _tbAPE;

        private PaieLabel _lbAdresseBureauDistributeur;

        private PaieTextBox _tbAdresseBureauDistributeur;

        private PaieCBListe _cbPays;

        private PaieLabel _lbPays;

        /// <summary>
        /// Has no data binding of its own; it is linked to _cbPays through CbAssocie, with
        /// ProprieteAssociee set to Libelle.
        /// </summary>
        private PaieTextBox _tbAdressePaysLibelle;

        private PaieTextBox _tbAdresseHexacle;

        private PaieLabel _lbAdresseHexacleInsee;

        private PaieTextBox _tbAdresseInsee;

        public ResumeEtablissement()
        {
            InitializeComponent();
            Ecran = typeof(FicheEtablissement);
            // This must come after InitializeComponent, which sets this source's DataSource to a
            // type, so that the address boxes follow the current establishment record.
            _linkedAdresseBindingSource.DataSource = ResumeBindingSource;
            _linkedAdresseBindingSource.DataMember = "Adresse";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup, so bindings and
        /// layout are applied once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            GridEXLayout e = new GridEXLayout();
            ComponentResourceManager h = new ComponentResourceManager(typeof(ResumeEtablissement));
            _lbCode = new PaieLabel();
            _tbCode = new PaieTextBox();
            _lbRaisonSociale = new PaieLabel();
            _tbRaisonSociale = new PaieTextBox();
            _linkedAdresseBindingSource = new UbiBindingSource(components);
            _lbAdresseNumeroVoie = new PaieLabel();
            _tbAdresseNumeroVoie = new PaieTextBox();
            _lbAdresseComplement = new PaieLabel();
            _tbAdresseComplement = new PaieTextBox();
            _lbAdresseCodePostalVille = new PaieLabel();
            _tbAdresseCodePostal = new PaieTextBox();
            _tbAdresseVille = new PaieTextBox();
            _lbSIRET = new PaieLabel();
            _tbSIRET = new PaieTextBox();
            _lbAPE = new PaieLabel();
            _tbAPE = new PaieTextBox();
            _lbAdresseBureauDistributeur = new PaieLabel();
            _tbAdresseBureauDistributeur = new PaieTextBox();
            _lbPays = new PaieLabel();
            _cbPays = new PaieCBListe();
            _tbAdressePaysLibelle = new PaieTextBox();
            _lbAdresseHexacleInsee = new PaieLabel();
            _tbAdresseHexacle = new PaieTextBox();
            _tbAdresseInsee = new PaieTextBox();
            ((ISupportInitialize)ResumeBindingSource).BeginInit();
            panelContenuBordure.SuspendLayout();
            panelContenu.SuspendLayout();
            ((ISupportInitialize)_linkedAdresseBindingSource).BeginInit();
            ((ISupportInitialize)_cbPays).BeginInit();
            SuspendLayout();
            ResumeBindingSource.DataSource = typeof(EtablissementBindingObject);
            ResumeBindingSource.DataSourceType = typeof(EtablissementBindingObject);
            labelTitre.DataBindings.Add(new Binding("Text", ResumeBindingSource, "Label", true));
            labelTitre.Size = new Size(200, 22);
            labelTitre.Text = "Aucune donnée à afficher";
            panelContenu.Controls.Add(_tbAdresseInsee);
            panelContenu.Controls.Add(_tbAdresseHexacle);
            panelContenu.Controls.Add(_lbAdresseHexacleInsee);
            panelContenu.Controls.Add(_tbAdressePaysLibelle);
            panelContenu.Controls.Add(_cbPays);
            panelContenu.Controls.Add(_lbPays);
            panelContenu.Controls.Add(_tbAdresseBureauDistributeur);
            panelContenu.Controls.Add(_lbAdresseBureauDistributeur);
            panelContenu.Controls.Add(_tbAPE);
            panelContenu.Controls.Add(_lbAPE);
            panelContenu.Controls.Add(_tbAdresseCodePostal);
            panelContenu.Controls.Add(_lbSIRET);
            panelContenu.Controls.Add(_tbSIRET);
            panelContenu.Controls.Add(_tbAdresseVille);
            panelContenu.Controls.Add(_tbAdresseComplement);
            panelContenu.Controls.Add(_lbAdresseCodePostalVille);
            panelContenu.Controls.Add(_lbAdresseComplement);
            panelContenu.Controls.Add(_tbAdresseNumeroVoie);
            panelContenu.Controls.Add(_lbAdresseNumeroVoie);
            panelContenu.Controls.Add(_tbRaisonSociale);
            panelContenu.Controls.Add(_tbCode);
            panelContenu.Controls.Add(_lbRaisonSociale);
            panelContenu.Controls.Add(_lbCode);
            _lbCode.AutoSize = true;
            _lbCode.Font = new Font("Tahoma", 8f);
            _lbCode.ForeColor = Color.SteelBlue;
            _lbCode.IsMandatory = false;
            _lbCode.Location = new Point(43, 36);
            _lbCode.Name = "_lbCode";
            _lbCode.RegularExpression = null;
            _lbCode.Size = new Size(32, 13);
            _lbCode.TabIndex = 3;
            _lbCode.Text = "Code";
            _tbCode.CbAssocie = null;
            _tbCode.CustomStyle = PaieTextBox.PaieStyle.Label;
            _tbCode.DataBindings.Add(new Binding("Text", ResumeBindingSource, "Code", true));
            _tbCode.Font = new Font("Tahoma", 8f);
            _tbCode.ForeColor = Color.FromArgb(103, 92, 83);
            _tbCode.IsMandatory = false;
            _tbCode.Location = new Point(166, 33);
            _tbCode.Name = "_tbCode";
            _tbCode.ProprieteAssociee = null;
            _tbCode.RegularExpression = null;
            _tbCode.Size = new Size(297, 20);
            _tbCode.TabIndex = 4;
            _lbRaisonSociale.AutoSize = true;
            _lbRaisonSociale.Font = new Font("Tahoma", 8f);
            _lbRaisonSociale.ForeColor = Color.SteelBlue;
            _lbRaisonSociale.IsMandatory = false;
            _lbRaisonSociale.Location = new Point(43, 62);
            _lbRaisonSociale.Name = "_lbRaisonSociale";
            _lbRaisonSociale.RegularExpression = null;
            _lbRaisonSociale.Size = new Size(74, 13);
            _lbRaisonSociale.TabIndex = 5;
            _lbRaisonSociale.Text = "Raison sociale";
            _tbRaisonSociale.CbAssocie = null;
            _tbRaisonSociale.CustomStyle = PaieTextBox.PaieStyle.Label;
            _tbRaisonSociale.DataBindings.Add(new Binding("Text", ResumeBindingSource, "RaisonSociale", true));
            _tbRaisonSociale.Font = new Font("Tahoma", 8f);
            _tbRaisonSociale.ForeColor = Color.FromArgb(103, 92, 83);
            _tbRaisonSociale.IsMandatory = false;
            _tbRaisonSociale.Location = new Point(166, 59);
            _tbRaisonSociale.Name = "_tbRaisonSociale";
            _tbRaisonSociale.ProprieteAssociee = null;
            _tbRaisonSociale.RegularExpression = null;
            _tbRaisonSociale.Size = new Size(297, 20);
            _tbRaisonSociale.TabIndex = 6;
            _linkedAdresseBindingSource.AllowNew = true;
            _linkedAdresseBindingSource.DataSource = typeof(AdresseBindingObject);
            _linkedAdresseBindingSource.DataSourceType = typeof(AdresseBindingObject);
            _lbAdresseNumeroVoie.AutoSize = true;
            _lbAdresseNumeroVoie.Font = new Font("Tahoma", 8f);
            _lbAdresseNumeroVoie.ForeColor = Color.SteelBlue;
            _lbAdresseNumeroVoie.IsMandatory = false;
            _lbAdresseNumeroVoie.Location = new Point(43, 158);
            _lbAdresseNumeroVoie.Name = "_lbAdresseNumeroVoie";
            _lbAdresseNumeroVoie.RegularExpression = null;
            _lbAdresseNumeroVoie.Size = new Size(80, 13);
            _lbAdresseNumeroVoie.TabIndex = 7;
            _lbAdresseNumeroVoie.Text = "Numéro et voie";
            _tbAdresseNumeroVoie.CbAssocie = null;
            _tbAdresseNumeroVoie.CustomStyle = PaieTextBox.PaieStyle.Label;
            _tbAdresseNumeroVoie.DataBindings.Add(new Binding("Text", _linkedAdresseBindingSource, "NumeroVoie", true));
            _tbAdresseNumeroVoie.Font = new Font("Tahoma", 8f);
            _tbAdresseNumeroVoie.ForeColor = Color.FromArgb(103, 92, 83);
            _tbAdresseNumeroVoie.IsMandatory = false;
            _tbAdresseNumeroVoie.Location = new Point(166, 155);
            _tbAdresseNumeroVoie.Name = "_tbAdresseNumeroVoie";
            _tbAdresseNumeroVoie.ProprieteAssociee = null;
            _tbAdresseNumeroVoie.RegularExpression = null;
            _tbAdresseNumeroVoie.Size = new Size(297, 20);
            _tbAdresseNumeroVoie.TabIndex = 8;
            _lbAdresseComplement.AutoSize = true;
            _lbAdresseComplement.Font = new Font("Tahoma", 8f);
            _lbAdresseComplement.ForeColor = Color.SteelBlue;
            _lbAdresseComplement.IsMandatory = false;
            _lbAdresseComplement.Location = new Point(43, 184);
            _lbAdresseComplement.Name = "_lbAdresseComplement";
            _lbAdresseComplement.RegularExpression = null;
            _lbAdresseComplement.Size = new Size(66, 13);
            _lbAdresseComplement.TabIndex = 9;
            _lbAdresseComplement.Text = "Complément";
            _tbAdresseComplement.CbAssocie = null;
            _tbAdresseComplement.CustomStyle = PaieTextBox.PaieStyle.Label;
            _tbAdresseComplement.DataBindings.Add(new Binding("Text", _linkedAdresseBindingSource, "Complement", true));
            _tbAdresseComplement.Font = new Font("Tahoma", 8f);
            _tbAdresseComplement.ForeColor = Color.FromArgb(103, 92, 83);
            _tbAdresseComplement.IsMandatory = false;
            _tbAdresseComplement.Location = new Point(166, 181);
            _tbAdresseComplement.Name = "_tbAdresseComplement";
            _tbAdresseComplement.ProprieteAssociee = null;
            _tbAdresseComplement.RegularExpression = null;
            _tbAdresseComplement.Size = new Size(297, 20);
            _tbAdresseComplement.TabIndex = 10;
            _lbAdresseCodePostalVille.AutoSize = true;
            _lbAdresseCodePostalVille.Font = new Font("Tahoma", 8f);
            _lbAdresseCodePostalVille.ForeColor = Color.SteelBlue;
            _lbAdresseCodePostalVille.IsMandatory = false;
            _lbAdresseCodePostalVille.Location = new Point(43, 210);
            _lbAdresseCodePostalVille.Name = "_lbAdresseCodePostalVille";
            _lbAdresseCodePostalVille.RegularExpression = null;
            _lbAdresseCodePostalVille.Size = new Size(92, 13);
            _lbAdresseCodePostalVille.TabIndex = 11;
            _lbAdresseCodePostalVille.Text = "Code postal / Ville";
            _tbAdresseCodePostal.CbAssocie = null;
            _tbAdresseCodePostal.CustomStyle = PaieTextBox.PaieStyle.Label;
            _tbAdresseCodePostal.DataBindings.Add(new Binding("Text", _linkedAdresseBindingSource, "CodePostal", true));
            _tbAdresseCodePostal.Font = new Font("Tahoma", 8f);
            _tbAdresseCodePostal.ForeColor = Color.FromArgb(103, 92, 83);
            _tbAdresseCodePostal.IsMandatory = false;
            _tbAdresseCodePostal.Location = new Point(166, 207);
            _tbAdresseCodePostal.Name = "_tbAdresseCodePostal";
            _tbAdresseCodePostal.ProprieteAssociee = null;
            _tbAdresseCodePostal.RegularExpression = null;
            _tbAdresseCodePostal.Size = new Size(70, 20);
            _tbAdresseCodePostal.TabIndex = 12;
            _tbAdresseVille.CbAssocie = null;
            _tbAdresseVille.CustomStyle = PaieTextBox.PaieStyle.Label;
            _tbAdresseVille.DataBindings.Add(new Binding("Text", _linkedAdresseBindingSource, "Ville", true));
            _tbAdresseVille.Font = new Font("Tahoma", 8f);
            _tbAdresseVille.ForeColor = Color.FromArgb(103, 92, 83);
            _tbAdresseVille.IsMandatory = false;
            _tbAdresseVille.Location = new Point(242, 207);
            _tbAdresseVille.Name = "_tbAdresseVille";
            _tbAdresseVille.ProprieteAssociee = null;
            _tbAdresseVille.RegularExpression = null;
            _tbAdresseVille.Size = new Size(221, 20);
            _tbAdresseVille.TabIndex = 13;
            _lbSIRET.AutoSize = true;
            _lbSIRET.Font = new Font("Tahoma", 8f);
            _lbSIRET.ForeColor = Color.SteelBlue;
            _lbSIRET.IsMandatory = false;
            _lbSIRET.Location = new Point(43, 88);
            _lbSIRET.Name = "_lbSIRET";
            _lbSIRET.RegularExpression = null;
            _lbSIRET.Size = new Size(36, 13);
            _lbSIRET.TabIndex = 14;
            _lbSIRET.Text = "SIRET";
            _tbSIRET.CbAssocie = null;
            _tbSIRET.CustomStyle = PaieTextBox.PaieStyle.Label;
            _tbSIRET.DataBindings.Add(new Binding("Text", ResumeBindingSource, "Siret", true));
            _tbSIRET.Font = new Font("Tahoma", 8f);
            _tbSIRET.ForeColor = Color.FromArgb(103, 92, 83);
            _tbSIRET.IsMandatory = false;
            _tbSIRET.Location = new Point(166, 85);
            _tbSIRET.Name = "_tbSIRET";
            _tbSIRET.ProprieteAssociee = null;
            _tbSIRET.RegularExpression = null;
            _tbSIRET.Size = new Size(297, 20);
            _tbSIRET.TabIndex = 15;
            _lbAPE.AutoSize = true;
            _lbAPE.Font = new Font("Tahoma", 8f);
            _lbAPE.ForeColor = Color.SteelBlue;
            _lbAPE.IsMandatory = false;
            _lbAPE.Location = new Point(43, 114);
            _lbAPE.Name = "_lbAPE";
            _lbAPE.RegularExpression = null;
            _lbAPE.Size = new Size(26, 13);
            _lbAPE.TabIndex = 16;
            _lbAPE.Text = "APE";
            _tbAPE.CbAssocie = null;
            _tbAPE.CustomStyle = PaieTextBox.PaieStyle.Label;
            _tbAPE.DataBindings.Add(new Binding("Text", ResumeBindingSource, "CodeAPE", true));
            _tbAPE.Font = new Font("Tahoma", 8f);
            _tbAPE.ForeColor = Color.FromArgb(103, 92, 83);
            _tbAPE.IsMandatory = false;
            _tbAPE.Location = new Point(166, 111);
            _tbAPE.Name = "_tbAPE";
            _tbAPE.ProprieteAssociee = null;
            _tbAPE.RegularExpression = null;
            _tbAPE.Size = new Size(297, 20);
            _tbAPE.TabIndex = 17;
            _lbAdresseBureauDistributeur.AutoSize = true;
            _lbAdresseBureauDistributeur.Font = new Font("Tahoma", 8f);
            _lbAdresseBureauDistributeur.ForeColor = Color.SteelBlue;
            _lbAdresseBureauDistributeur.IsMandatory = false;
            _lbAdresseBureauDistributeur.Location = new Point(43, 237);
            _lbAdresseBureauDistributeur.Name = "_lbAdresseBureauDistributeur";
            _lbAdresseBureauDistributeur.RegularExpression = null;
            _lbAdresseBureauDistributeur.Size = new Size(99, 13);
            _lbAdresseBureauDistributeur.TabIndex = 18;
            _lbAdresseBureauDistributeur.Text = "Bureau distributeur";
            _tbAdresseBureauDistributeur.CbAssocie = null;
            _tbAdresseBureauDistributeur.CustomStyle = PaieTextBox.PaieStyle.Label;
            _tbAdresseBureauDistributeur.DataBindings.Add(new Binding("Text", _linkedAdresseBindingSource, "BureauDistributeur", true));
            _tbAdresseBureauDistributeur.Font = new Font("Tahoma", 8f);
            _tbAdresseBureauDistributeur.ForeColor = Color.FromArgb(103, 92, 83);
            _tbAdresseBureauDistributeur.IsMandatory = false;
            _tbAdresseBureauDistributeur.Location = new Point(166, 234);
            _tbAdresseBureauDistributeur.Name = "_tbAdresseBureauDistributeur";
            _tbAdresseBureauDistributeur.ProprieteAssociee = null;
            _tbAdresseBureauDistributeur.RegularExpression = null;
            _tbAdresseBureauDistributeur.Size = new Size(297, 20);
            _tbAdresseBureauDistributeur.TabIndex = 19;
            _lbPays.AutoSize = true;
            _lbPays.Font = new Font("Tahoma", 8f);
            _lbPays.ForeColor = Color.SteelBlue;
            _lbPays.IsMandatory = false;
            _lbPays.Location = new Point(43, 265);
            _lbPays.Name = "_lbPays";
            _lbPays.RegularExpression = null;
            _lbPays.Size = new Size(30, 13);
            _lbPays.TabIndex = 20;
            _lbPays.Text = "Pays";
            _cbPays.Classe = PaieCBListe.ClasseType.Pays;
            _cbPays.CustomStyle = PaieCBListe.PaieStyle.Label;
            _cbPays.DataBindings.Add(new Binding("Value", _linkedAdresseBindingSource, "IdPays", true));
            e.LayoutString = h.GetString("_cbPays_DesignTimeLayout.LayoutString");
            _cbPays.DesignTimeLayout = e;
            _cbPays.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            _cbPays.ForeColor = Color.FromArgb(103, 92, 83);
            _cbPays.IsMandatory = false;
            _cbPays.Location = new Point(166, 261);
            _cbPays.Name = "_cbPays";
            _cbPays.RegularExpression = null;
            _cbPays.SelectedIndex = -1;
            _cbPays.SelectedItem = null;
            _cbPays.Size = new Size(70, 20);
            _cbPays.TabIndex = 21;
            _cbPays.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            _tbAdressePaysLibelle.CbAssocie = _cbPays;
            _tbAdressePaysLibelle.CustomStyle = PaieTextBox.PaieStyle.Label;
            _tbAdressePaysLibelle.Font = new Font("Tahoma", 8f);
            _tbAdressePaysLibelle.ForeColor = Color.FromArgb(103, 92, 83);
            _tbAdressePaysLibelle.IsMandatory = false;
            _tbAdressePaysLibelle.Location = new Point(242, 262);
            _tbAdressePaysLibelle.Name = "_tbAdressePaysLibelle";
            _tbAdressePaysLibelle.ProprieteAssociee = "Libelle";
            _tbAdressePaysLibelle.ReadOnly = true;
            _tbAdressePaysLibelle.RegularExpression = null;
            _tbAdressePaysLibelle.Size = new Size(221, 20);
            _tbAdressePaysLibelle.TabIndex = 22;
            _lbAdresseHexacleInsee.AutoSize = true;
            _lbAdresseHexacleInsee.Font = new Font("Tahoma", 8f);
            _lbAdresseHexacleInsee.ForeColor = Color.SteelBlue;
            _lbAdresseHexacleInsee.IsMandatory = false;
            _lbAdresseHexacleInsee.Location = new Point(43, 291);
            _lbAdresseHexacleInsee.Name = "_lbAdresseHexacleInsee";
            _lbAdresseHexacleInsee.RegularExpression = null;
            _lbAdresseHexacleInsee.Size = new Size(84, 13);
            _lbAdresseHexacleInsee.TabIndex = 23;
            _lbAdresseHexacleInsee.Text = "Hexacle / INSEE";
            _tbAdresseHexacle.CbAssocie = null;
            _tbAdresseHexacle.CustomStyle = PaieTextBox.PaieStyle.Label;
            _tbAdresseHexacle.DataBindings.Add(new Binding("Text", _linkedAdresseBindingSource, "CodeHexacle", true));
            _tbAdresseHexacle.Font = new Font("Tahoma", 8f);
            _tbAdresseHexacle.ForeColor = Color.FromArgb(103, 92, 83);
            _tbAdresseHexacle.IsMandatory = false;
            _tbAdresseHexacle.Location = new Point(165, 288);
            _tbAdresseHexacle.Name = "_tbAdresseHexacle";
            _tbAdresseHexacle.ProprieteAssociee = null;
            _tbAdresseHexacle.RegularExpression = null;
            _tbAdresseHexacle.Size = new Size(142, 20);
            _tbAdresseHexacle.TabIndex = 24;
            _tbAdresseInsee.CbAssocie = null;
            _tbAdresseInsee.CustomStyle = PaieTextBox.PaieStyle.Label;
            _tbAdresseInsee.DataBindings.Add(new Binding("Text", _linkedAdresseBindingSource, "CodeInseeCommune", true));
            _tbAdresseInsee.Font = new Font("Tahoma", 8f);
            _tbAdresseInsee.ForeColor = Color.FromArgb(103, 92, 83);
            _tbAdresseInsee.IsMandatory = false;
            _tbAdresseInsee.Location = new Point(313, 288);
            _tbAdresseInsee.Name = "_tbAdresseInsee";
            _tbAdresseInsee.ProprieteAssociee = null;
            _tbAdresseInsee.RegularExpression = null;
            _tbAdresseInsee.Size = new Size(150, 20);
            _tbAdresseInsee.TabIndex = 25;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "ResumeEtablissement";
            ((ISupportInitialize)ResumeBindingSource).EndInit();
            panelContenuBordure.ResumeLayout(false);
            panelContenu.ResumeLayout(false);
            panelContenu.PerformLayout();
            ((ISupportInitialize)_linkedAdresseBindingSource).EndInit();
            ((ISupportInitialize)_cbPays).EndInit();
            ResumeLayout(false);
        }
    }
}
