using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    internal class FicheImport : Tools.FicheForm
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Valdera.Winforms.Binding.UbiBindingSource _linkedSocieteBindingSource;
        private Valdera.Winforms.Binding.UbiBindingSource _linkedEtablissementsBindingSource;
        private Valdera.Winforms.Binding.UbiBindingSource _linkedSalariesBindingSource;
        private Valdera.Winforms.Binding.UbiBindingSource _linkedBulletinsBindingSource;
        private System.Windows.Forms.Panel panelListes;
        private System.Windows.Forms.Panel panelTop;
        private Tools.PaieTextBox _tbNbLignes;
        private Tools.PaieLabel _lbNbLignes;
        private Tools.PaieTextBox _tbDateCreation;
        private Tools.PaieLabel _lbDateCreation;
        private System.Windows.Forms.TabControl Pages;
        private System.Windows.Forms.TabPage PageSociete;
        private System.Windows.Forms.TabPage PageEtablissements;
        private System.Windows.Forms.TabPage PageSalaries;
        private System.Windows.Forms.TabPage PageBulletins;
        private Tools.PaieTextBox _tbRaisonSociale;
        private Tools.PaieTextBox _tbSIREN;
        private Valdera.Winforms.Binding.UbiBindingSource _linkedSocieteAdresseBindingSource;
        private Tools.PaieTextBox _tbAdresseNumero;
        private Tools.PaieTextBox _tbAdresseVille;
        private Tools.PaieTextBox _tbAdresseCodePostal;
        private Tools.PaieTextBox _tbAdresseComplement;
        private Tools.PaieTextBox _tbAdresseAdresse;
        private Janus.Windows.ButtonBar.ButtonBar BarEtablissements;
        private Janus.Windows.ButtonBar.ButtonBarContainerControl BarContainerControlEtablissementXxx;
        private Tools.PaieCBEnum _cbAdresseBisTer;
        private Tools.PaiePanel _panelLeftLabelsSociete;
        private Tools.PaieLabel _lbRaisonSociale;
        private Tools.PaieLabel _lbAdresseNumero;
        private Tools.PaieLabel _lbAdresseBisTer;
        private Tools.PaieLabel _lbAdresseAdresse;
        private Tools.PaieLabel _lbSeparateur3;
        private Tools.PaieLabel _lbSeparateur4;
        private Tools.PaieLabel _lbAdresseComplement;
        private Tools.PaieLabel _lbSeparateur1;
        private Tools.PaieLabel _lbCodeAPE;
        private Tools.PaieLabel _lbSIREN;
        private Tools.PaieLabel _lbAdresseCodePostal;
        private Tools.PaieLabel _lbAdresseVille;
        private Tools.PaieLabel _lbSeparateur5;
        private System.Windows.Forms.CheckBox checkBox1;
        private Tools.PaieLabel _lbNIC;
        private Tools.PaieTextBox _tbNIC;
        private Tools.PaieLabel _lbSeparateur2;
        private Tools.PaieCBListe _cbCodeAPE;
        private Janus.Windows.GridEX.GridEX gridEX1;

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

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbCodeAPETag_gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheImport));
            Janus.Windows.ButtonBar.ButtonBarGroup buttonBarGroup1 = new Janus.Windows.ButtonBar.ButtonBarGroup();
            this.BarContainerControlEtablissementXxx = new Janus.Windows.ButtonBar.ButtonBarContainerControl();
            this._tbNIC = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._linkedSocieteBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._lbNIC = new Tools.PaieLabel();
            this._lbSeparateur2 = new Tools.PaieLabel();
            this._linkedEtablissementsBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._linkedSalariesBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._linkedBulletinsBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this.panelTop = new System.Windows.Forms.Panel();
            this._tbNbLignes = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbNbLignes = new Tools.PaieLabel();
            this._tbDateCreation = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbDateCreation = new Tools.PaieLabel();
            this.panelListes = new System.Windows.Forms.Panel();
            this.Pages = new System.Windows.Forms.TabControl();
            this.PageSociete = new System.Windows.Forms.TabPage();
            this._cbCodeAPE = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._lbCodeAPE = new Tools.PaieLabel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this._panelLeftLabelsSociete = new Tools.PaiePanel();
            this._lbAdresseVille = new Tools.PaieLabel();
            this._lbSeparateur5 = new Tools.PaieLabel();
            this._lbAdresseCodePostal = new Tools.PaieLabel();
            this._lbAdresseComplement = new Tools.PaieLabel();
            this._lbSeparateur1 = new Tools.PaieLabel();
            this._lbSIREN = new Tools.PaieLabel();
            this._lbSeparateur4 = new Tools.PaieLabel();
            this._lbAdresseAdresse = new Tools.PaieLabel();
            this._lbSeparateur3 = new Tools.PaieLabel();
            this._lbAdresseBisTer = new Tools.PaieLabel();
            this._lbAdresseNumero = new Tools.PaieLabel();
            this._lbRaisonSociale = new Tools.PaieLabel();
            this._cbAdresseBisTer = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._linkedSocieteAdresseBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._tbAdresseVille = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbAdresseCodePostal = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbAdresseComplement = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbAdresseAdresse = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbAdresseNumero = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbSIREN = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbRaisonSociale = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.PageEtablissements = new System.Windows.Forms.TabPage();
            this.BarEtablissements = new Janus.Windows.ButtonBar.ButtonBar();
            this.PageSalaries = new System.Windows.Forms.TabPage();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.PageBulletins = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.FicheBindingSource)).BeginInit();
            this.panelContenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkedSocieteBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkedEtablissementsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkedSalariesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkedBulletinsBindingSource)).BeginInit();
            this.panelTop.SuspendLayout();
            this.panelListes.SuspendLayout();
            this.Pages.SuspendLayout();
            this.PageSociete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbCodeAPE)).BeginInit();
            this._panelLeftLabelsSociete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkedSocieteAdresseBindingSource)).BeginInit();
            this.PageEtablissements.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BarEtablissements)).BeginInit();
            this.BarEtablissements.SuspendLayout();
            this.PageSalaries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            this.SuspendLayout();
            // 
            // FicheBindingSource
            // 
            this.FicheBindingSource.DataSource = typeof(ImportBindingObject);
            // 
            // panelContenu
            // 
            this.panelContenu.Controls.Add(this.panelListes);
            this.panelContenu.Controls.Add(this.panelTop);
            // 
            // BarContainerControlEtablissementXxx
            // 
            this.BarContainerControlEtablissementXxx.Location = new System.Drawing.Point(1, 23);
            this.BarContainerControlEtablissementXxx.Name = "BarContainerControlEtablissementXxx";
            this.BarContainerControlEtablissementXxx.Size = new System.Drawing.Size(563, 235);
            this.BarContainerControlEtablissementXxx.TabIndex = 2;
            // 
            // _tbNIC
            // 
            this._tbNIC.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSocieteBindingSource, "NIC", true));
            this._tbNIC.IsMandatory = false;
            this._tbNIC.Label = this._lbNIC;
            this._tbNIC.Location = new System.Drawing.Point(383, 61);
            this._tbNIC.Name = "_tbNIC";
            this._tbNIC.Size = new System.Drawing.Size(63, 20);
            this._tbNIC.TabIndex = 6;
            // 
            // _linkedSocieteBindingSource
            // 
            this._linkedSocieteBindingSource.AllowNew = true;
            // 
            // _lbNIC
            // 
            this._lbNIC.AutoSize = true;
            this._lbNIC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lbNIC.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbNIC.IsMandatory = false;
            this._lbNIC.Location = new System.Drawing.Point(75, 61);
            this._lbNIC.Name = "_lbNIC";
            this._lbNIC.Size = new System.Drawing.Size(28, 13);
            this._lbNIC.TabIndex = 18;
            this._lbNIC.Text = "NIC";
            // 
            // _lbSeparateur2
            // 
            this._lbSeparateur2.AutoSize = true;
            this._lbSeparateur2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lbSeparateur2.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbSeparateur2.IsMandatory = false;
            this._lbSeparateur2.Location = new System.Drawing.Point(104, 61);
            this._lbSeparateur2.Name = "_lbSeparateur2";
            this._lbSeparateur2.Size = new System.Drawing.Size(13, 13);
            this._lbSeparateur2.TabIndex = 21;
            this._lbSeparateur2.Text = "/";
            // 
            // _linkedEtablissementsBindingSource
            // 
            this._linkedEtablissementsBindingSource.AllowNew = true;
            this._linkedEtablissementsBindingSource.DataSource = typeof(EtablissementImportBindingObject);
            // 
            // _linkedSalariesBindingSource
            // 
            this._linkedSalariesBindingSource.AllowNew = true;
            this._linkedSalariesBindingSource.DataSource = typeof(AlteTra.Desktop.Forms.Import.SalarieImport.SalarieImportBindingObject);
            // 
            // _linkedBulletinsBindingSource
            // 
            this._linkedBulletinsBindingSource.AllowNew = true;
            this._linkedBulletinsBindingSource.DataSource = typeof(AlteTra.Desktop.Forms.Dossier.Pages.BulletinImportBindingObject);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this._tbNbLignes);
            this.panelTop.Controls.Add(this._lbNbLignes);
            this.panelTop.Controls.Add(this._tbDateCreation);
            this.panelTop.Controls.Add(this._lbDateCreation);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(579, 53);
            this.panelTop.TabIndex = 6;
            // 
            // _tbNbLignes
            // 
            this._tbNbLignes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.FicheBindingSource, "NbLignes", true));
            this._tbNbLignes.IsMandatory = false;
            this._tbNbLignes.Label = this._lbNbLignes;
            this._tbNbLignes.Location = new System.Drawing.Point(343, 17);
            this._tbNbLignes.Name = "_tbNbLignes";
            this._tbNbLignes.Size = new System.Drawing.Size(100, 20);
            this._tbNbLignes.TabIndex = 7;
            // 
            // _lbNbLignes
            // 
            this._lbNbLignes.AutoSize = true;
            this._lbNbLignes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lbNbLignes.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbNbLignes.IsMandatory = false;
            this._lbNbLignes.Location = new System.Drawing.Point(259, 20);
            this._lbNbLignes.Name = "_lbNbLignes";
            this._lbNbLignes.Size = new System.Drawing.Size(78, 13);
            this._lbNbLignes.TabIndex = 6;
            this._lbNbLignes.Text = "Nb de lignes";
            // 
            // _tbDateCreation
            // 
            this._tbDateCreation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.FicheBindingSource, "DateCreation", true));
            this._tbDateCreation.IsMandatory = false;
            this._tbDateCreation.Label = this._lbDateCreation;
            this._tbDateCreation.Location = new System.Drawing.Point(130, 17);
            this._tbDateCreation.Name = "_tbDateCreation";
            this._tbDateCreation.Size = new System.Drawing.Size(100, 20);
            this._tbDateCreation.TabIndex = 5;
            // 
            // _lbDateCreation
            // 
            this._lbDateCreation.AutoSize = true;
            this._lbDateCreation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lbDateCreation.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbDateCreation.IsMandatory = false;
            this._lbDateCreation.Location = new System.Drawing.Point(22, 20);
            this._lbDateCreation.Name = "_lbDateCreation";
            this._lbDateCreation.Size = new System.Drawing.Size(102, 13);
            this._lbDateCreation.TabIndex = 4;
            this._lbDateCreation.Text = "Date de création";
            // 
            // panelListes
            // 
            this.panelListes.BackColor = System.Drawing.Color.Transparent;
            this.panelListes.Controls.Add(this.Pages);
            this.panelListes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelListes.Location = new System.Drawing.Point(0, 53);
            this.panelListes.Name = "panelListes";
            this.panelListes.Size = new System.Drawing.Size(579, 291);
            this.panelListes.TabIndex = 7;
            // 
            // Pages
            // 
            this.Pages.Controls.Add(this.PageSociete);
            this.Pages.Controls.Add(this.PageEtablissements);
            this.Pages.Controls.Add(this.PageSalaries);
            this.Pages.Controls.Add(this.PageBulletins);
            this.Pages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pages.Location = new System.Drawing.Point(0, 0);
            this.Pages.Name = "Pages";
            this.Pages.SelectedIndex = 0;
            this.Pages.Size = new System.Drawing.Size(579, 291);
            this.Pages.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.Pages.TabIndex = 0;
            // 
            // PageSociete
            // 
            this.PageSociete.Controls.Add(this._cbCodeAPE);
            this.PageSociete.Controls.Add(this.checkBox1);
            this.PageSociete.Controls.Add(this._panelLeftLabelsSociete);
            this.PageSociete.Controls.Add(this._cbAdresseBisTer);
            this.PageSociete.Controls.Add(this._tbAdresseVille);
            this.PageSociete.Controls.Add(this._tbAdresseCodePostal);
            this.PageSociete.Controls.Add(this._tbAdresseComplement);
            this.PageSociete.Controls.Add(this._tbAdresseAdresse);
            this.PageSociete.Controls.Add(this._tbAdresseNumero);
            this.PageSociete.Controls.Add(this._tbNIC);
            this.PageSociete.Controls.Add(this._tbSIREN);
            this.PageSociete.Controls.Add(this._tbRaisonSociale);
            this.PageSociete.Location = new System.Drawing.Point(4, 22);
            this.PageSociete.Name = "PageSociete";
            this.PageSociete.Padding = new System.Windows.Forms.Padding(3);
            this.PageSociete.Size = new System.Drawing.Size(571, 265);
            this.PageSociete.TabIndex = 0;
            this.PageSociete.Text = "Société";
            this.PageSociete.UseVisualStyleBackColor = true;
            // 
            // _cbCodeAPE
            // 
            this._cbCodeAPE.Classe = Tools.PaieCBListe.ClasseType.APE;
            this._cbCodeAPE.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._linkedSocieteBindingSource, "CodeAPE", true));
            _cbCodeAPETag_gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this._cbCodeAPE.DesignTimeLayout = _cbCodeAPETag_gridEXLayout1;
            this._cbCodeAPE.IsMandatory = false;
            this._cbCodeAPE.Label = this._lbCodeAPE;
            this._cbCodeAPE.Location = new System.Drawing.Point(452, 61);
            this._cbCodeAPE.Name = "_cbCodeAPE";
            this._cbCodeAPE.ProprieteLiee = Tools.PaieCBListe.ProprieteType.Code;
            this._cbCodeAPE.SelectedIndex = -1;
            this._cbCodeAPE.SelectedItem = null;
            this._cbCodeAPE.Size = new System.Drawing.Size(103, 20);
            this._cbCodeAPE.TabIndex = 17;
            // 
            // _lbCodeAPE
            // 
            this._lbCodeAPE.AutoSize = true;
            this._lbCodeAPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lbCodeAPE.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbCodeAPE.IsMandatory = false;
            this._lbCodeAPE.Location = new System.Drawing.Point(118, 61);
            this._lbCodeAPE.Name = "_lbCodeAPE";
            this._lbCodeAPE.Size = new System.Drawing.Size(31, 13);
            this._lbCodeAPE.TabIndex = 19;
            this._lbCodeAPE.Text = "APE";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._linkedSocieteBindingSource, "Importe", true));
            this.checkBox1.Location = new System.Drawing.Point(194, 12);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(80, 17);
            this.checkBox1.TabIndex = 16;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // _panelLeftLabelsSociete
            // 
            this._panelLeftLabelsSociete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(237)))), ((int)(((byte)(245)))));
            this._panelLeftLabelsSociete.Controls.Add(this._lbAdresseVille);
            this._panelLeftLabelsSociete.Controls.Add(this._lbSeparateur5);
            this._panelLeftLabelsSociete.Controls.Add(this._lbAdresseCodePostal);
            this._panelLeftLabelsSociete.Controls.Add(this._lbAdresseComplement);
            this._panelLeftLabelsSociete.Controls.Add(this._lbSeparateur2);
            this._panelLeftLabelsSociete.Controls.Add(this._lbSeparateur1);
            this._panelLeftLabelsSociete.Controls.Add(this._lbCodeAPE);
            this._panelLeftLabelsSociete.Controls.Add(this._lbSIREN);
            this._panelLeftLabelsSociete.Controls.Add(this._lbNIC);
            this._panelLeftLabelsSociete.Controls.Add(this._lbSeparateur4);
            this._panelLeftLabelsSociete.Controls.Add(this._lbAdresseAdresse);
            this._panelLeftLabelsSociete.Controls.Add(this._lbSeparateur3);
            this._panelLeftLabelsSociete.Controls.Add(this._lbAdresseBisTer);
            this._panelLeftLabelsSociete.Controls.Add(this._lbAdresseNumero);
            this._panelLeftLabelsSociete.Controls.Add(this._lbRaisonSociale);
            this._panelLeftLabelsSociete.CustomStyle = Tools.PaiePanel.PaieStyle.Labels;
            this._panelLeftLabelsSociete.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelLeftLabelsSociete.Location = new System.Drawing.Point(3, 3);
            this._panelLeftLabelsSociete.Name = "_panelLeftLabelsSociete";
            this._panelLeftLabelsSociete.Size = new System.Drawing.Size(184, 259);
            this._panelLeftLabelsSociete.TabIndex = 15;
            this._panelLeftLabelsSociete.Titre = null;
            // 
            // _lbAdresseVille
            // 
            this._lbAdresseVille.AutoSize = true;
            this._lbAdresseVille.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lbAdresseVille.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbAdresseVille.IsMandatory = false;
            this._lbAdresseVille.Location = new System.Drawing.Point(106, 140);
            this._lbAdresseVille.Name = "_lbAdresseVille";
            this._lbAdresseVille.Size = new System.Drawing.Size(31, 13);
            this._lbAdresseVille.TabIndex = 25;
            this._lbAdresseVille.Text = "Ville";
            // 
            // _lbSeparateur5
            // 
            this._lbSeparateur5.AutoSize = true;
            this._lbSeparateur5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lbSeparateur5.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbSeparateur5.IsMandatory = false;
            this._lbSeparateur5.Location = new System.Drawing.Point(91, 140);
            this._lbSeparateur5.Name = "_lbSeparateur5";
            this._lbSeparateur5.Size = new System.Drawing.Size(13, 13);
            this._lbSeparateur5.TabIndex = 24;
            this._lbSeparateur5.Text = "/";
            // 
            // _lbAdresseCodePostal
            // 
            this._lbAdresseCodePostal.AutoSize = true;
            this._lbAdresseCodePostal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lbAdresseCodePostal.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbAdresseCodePostal.IsMandatory = false;
            this._lbAdresseCodePostal.Location = new System.Drawing.Point(15, 140);
            this._lbAdresseCodePostal.Name = "_lbAdresseCodePostal";
            this._lbAdresseCodePostal.Size = new System.Drawing.Size(74, 13);
            this._lbAdresseCodePostal.TabIndex = 23;
            this._lbAdresseCodePostal.Text = "Code postal";
            // 
            // _lbAdresseComplement
            // 
            this._lbAdresseComplement.AutoSize = true;
            this._lbAdresseComplement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lbAdresseComplement.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbAdresseComplement.IsMandatory = false;
            this._lbAdresseComplement.Location = new System.Drawing.Point(15, 113);
            this._lbAdresseComplement.Name = "_lbAdresseComplement";
            this._lbAdresseComplement.Size = new System.Drawing.Size(75, 13);
            this._lbAdresseComplement.TabIndex = 22;
            this._lbAdresseComplement.Text = "Complément";
            // 
            // _lbSeparateur1
            // 
            this._lbSeparateur1.AutoSize = true;
            this._lbSeparateur1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lbSeparateur1.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbSeparateur1.IsMandatory = false;
            this._lbSeparateur1.Location = new System.Drawing.Point(61, 61);
            this._lbSeparateur1.Name = "_lbSeparateur1";
            this._lbSeparateur1.Size = new System.Drawing.Size(13, 13);
            this._lbSeparateur1.TabIndex = 20;
            this._lbSeparateur1.Text = "/";
            // 
            // _lbSIREN
            // 
            this._lbSIREN.AutoSize = true;
            this._lbSIREN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lbSIREN.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbSIREN.IsMandatory = false;
            this._lbSIREN.Label = this._lbSIREN;
            this._lbSIREN.Location = new System.Drawing.Point(15, 61);
            this._lbSIREN.Name = "_lbSIREN";
            this._lbSIREN.Size = new System.Drawing.Size(45, 13);
            this._lbSIREN.TabIndex = 17;
            this._lbSIREN.Text = "SIREN";
            // 
            // _lbSeparateur4
            // 
            this._lbSeparateur4.AutoSize = true;
            this._lbSeparateur4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lbSeparateur4.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbSeparateur4.IsMandatory = false;
            this._lbSeparateur4.Location = new System.Drawing.Point(100, 88);
            this._lbSeparateur4.Name = "_lbSeparateur4";
            this._lbSeparateur4.Size = new System.Drawing.Size(13, 13);
            this._lbSeparateur4.TabIndex = 15;
            this._lbSeparateur4.Text = "/";
            // 
            // _lbAdresseAdresse
            // 
            this._lbAdresseAdresse.AutoSize = true;
            this._lbAdresseAdresse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lbAdresseAdresse.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbAdresseAdresse.IsMandatory = false;
            this._lbAdresseAdresse.Location = new System.Drawing.Point(113, 88);
            this._lbAdresseAdresse.Name = "_lbAdresseAdresse";
            this._lbAdresseAdresse.Size = new System.Drawing.Size(52, 13);
            this._lbAdresseAdresse.TabIndex = 14;
            this._lbAdresseAdresse.Text = "Adresse";
            // 
            // _lbSeparateur3
            // 
            this._lbSeparateur3.AutoSize = true;
            this._lbSeparateur3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lbSeparateur3.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbSeparateur3.IsMandatory = false;
            this._lbSeparateur3.Location = new System.Drawing.Point(36, 88);
            this._lbSeparateur3.Name = "_lbSeparateur3";
            this._lbSeparateur3.Size = new System.Drawing.Size(13, 13);
            this._lbSeparateur3.TabIndex = 13;
            this._lbSeparateur3.Text = "/";
            // 
            // _lbAdresseBisTer
            // 
            this._lbAdresseBisTer.AutoSize = true;
            this._lbAdresseBisTer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lbAdresseBisTer.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbAdresseBisTer.IsMandatory = false;
            this._lbAdresseBisTer.Location = new System.Drawing.Point(49, 88);
            this._lbAdresseBisTer.Name = "_lbAdresseBisTer";
            this._lbAdresseBisTer.Size = new System.Drawing.Size(51, 13);
            this._lbAdresseBisTer.TabIndex = 12;
            this._lbAdresseBisTer.Text = "Bis, Ter";
            // 
            // _lbAdresseNumero
            // 
            this._lbAdresseNumero.AutoSize = true;
            this._lbAdresseNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lbAdresseNumero.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbAdresseNumero.IsMandatory = false;
            this._lbAdresseNumero.Location = new System.Drawing.Point(15, 88);
            this._lbAdresseNumero.Name = "_lbAdresseNumero";
            this._lbAdresseNumero.Size = new System.Drawing.Size(21, 13);
            this._lbAdresseNumero.TabIndex = 10;
            this._lbAdresseNumero.Text = "N°";
            // 
            // _lbRaisonSociale
            // 
            this._lbRaisonSociale.AutoSize = true;
            this._lbRaisonSociale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lbRaisonSociale.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbRaisonSociale.IsMandatory = false;
            this._lbRaisonSociale.Location = new System.Drawing.Point(15, 35);
            this._lbRaisonSociale.Name = "_lbRaisonSociale";
            this._lbRaisonSociale.Size = new System.Drawing.Size(90, 13);
            this._lbRaisonSociale.TabIndex = 5;
            this._lbRaisonSociale.Text = "Raison sociale";
            // 
            // _cbAdresseBisTer
            // 
            this._cbAdresseBisTer.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this._linkedSocieteAdresseBindingSource, "BisTer", true));
            this._cbAdresseBisTer.EnumDatasource = null;
            this._cbAdresseBisTer.IsMandatory = false;
            this._cbAdresseBisTer.Label = this._lbAdresseBisTer;
            this._cbAdresseBisTer.Location = new System.Drawing.Point(248, 87);
            this._cbAdresseBisTer.Name = "_cbAdresseBisTer";
            this._cbAdresseBisTer.Size = new System.Drawing.Size(61, 20);
            this._cbAdresseBisTer.TabIndex = 14;
            this._cbAdresseBisTer.Text = "Bis/Ter";
            // 
            // _linkedSocieteAdresseBindingSource
            // 
            this._linkedSocieteAdresseBindingSource.AllowNew = true;
            // 
            // _tbAdresseVille
            // 
            this._tbAdresseVille.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSocieteAdresseBindingSource, "Ville", true));
            this._tbAdresseVille.IsMandatory = false;
            this._tbAdresseVille.Label = this._lbAdresseVille;
            this._tbAdresseVille.Location = new System.Drawing.Point(273, 139);
            this._tbAdresseVille.Name = "_tbAdresseVille";
            this._tbAdresseVille.Size = new System.Drawing.Size(282, 20);
            this._tbAdresseVille.TabIndex = 13;
            // 
            // _tbAdresseCodePostal
            // 
            this._tbAdresseCodePostal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSocieteAdresseBindingSource, "CodePostal", true));
            this._tbAdresseCodePostal.IsMandatory = false;
            this._tbAdresseCodePostal.Label = this._lbAdresseCodePostal;
            this._tbAdresseCodePostal.Location = new System.Drawing.Point(193, 140);
            this._tbAdresseCodePostal.Name = "_tbAdresseCodePostal";
            this._tbAdresseCodePostal.Size = new System.Drawing.Size(73, 20);
            this._tbAdresseCodePostal.TabIndex = 12;
            // 
            // _tbAdresseComplement
            // 
            this._tbAdresseComplement.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSocieteAdresseBindingSource, "Complement", true));
            this._tbAdresseComplement.IsMandatory = false;
            this._tbAdresseComplement.Label = this._lbAdresseComplement;
            this._tbAdresseComplement.Location = new System.Drawing.Point(193, 113);
            this._tbAdresseComplement.Name = "_tbAdresseComplement";
            this._tbAdresseComplement.Size = new System.Drawing.Size(362, 20);
            this._tbAdresseComplement.TabIndex = 11;
            // 
            // _tbAdresseAdresse
            // 
            this._tbAdresseAdresse.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSocieteAdresseBindingSource, "Adresse", true));
            this._tbAdresseAdresse.IsMandatory = false;
            this._tbAdresseAdresse.Label = this._lbAdresseAdresse;
            this._tbAdresseAdresse.Location = new System.Drawing.Point(315, 87);
            this._tbAdresseAdresse.Name = "_tbAdresseAdresse";
            this._tbAdresseAdresse.Size = new System.Drawing.Size(240, 20);
            this._tbAdresseAdresse.TabIndex = 10;
            // 
            // _tbAdresseNumero
            // 
            this._tbAdresseNumero.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSocieteAdresseBindingSource, "Numero", true));
            this._tbAdresseNumero.IsMandatory = false;
            this._tbAdresseNumero.Label = this._lbAdresseNumero;
            this._tbAdresseNumero.Location = new System.Drawing.Point(193, 87);
            this._tbAdresseNumero.Name = "_tbAdresseNumero";
            this._tbAdresseNumero.Size = new System.Drawing.Size(49, 20);
            this._tbAdresseNumero.TabIndex = 8;
            // 
            // _tbSIREN
            // 
            this._tbSIREN.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSocieteBindingSource, "SIREN", true));
            this._tbSIREN.IsMandatory = false;
            this._tbSIREN.Label = this._lbSIREN;
            this._tbSIREN.Location = new System.Drawing.Point(193, 61);
            this._tbSIREN.Name = "_tbSIREN";
            this._tbSIREN.Size = new System.Drawing.Size(184, 20);
            this._tbSIREN.TabIndex = 5;
            // 
            // _tbRaisonSociale
            // 
            this._tbRaisonSociale.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSocieteBindingSource, "RaisonSociale", true));
            this._tbRaisonSociale.IsMandatory = false;
            this._tbRaisonSociale.Label = this._lbRaisonSociale;
            this._tbRaisonSociale.Location = new System.Drawing.Point(193, 35);
            this._tbRaisonSociale.Name = "_tbRaisonSociale";
            this._tbRaisonSociale.Size = new System.Drawing.Size(362, 20);
            this._tbRaisonSociale.TabIndex = 1;
            // 
            // PageEtablissements
            // 
            this.PageEtablissements.Controls.Add(this.BarEtablissements);
            this.PageEtablissements.Location = new System.Drawing.Point(4, 22);
            this.PageEtablissements.Name = "PageEtablissements";
            this.PageEtablissements.Padding = new System.Windows.Forms.Padding(3);
            this.PageEtablissements.Size = new System.Drawing.Size(571, 265);
            this.PageEtablissements.TabIndex = 1;
            this.PageEtablissements.Text = "Etablissements";
            this.PageEtablissements.UseVisualStyleBackColor = true;
            // 
            // BarEtablissements
            // 
            this.BarEtablissements.Controls.Add(this.BarContainerControlEtablissementXxx);
            this.BarEtablissements.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonBarGroup1.Container = true;
            buttonBarGroup1.ContainerControl = this.BarContainerControlEtablissementXxx;
            buttonBarGroup1.Key = "EtablissementXxx";
            buttonBarGroup1.Text = "Etablissement xxx";
            this.BarEtablissements.Groups.AddRange(new Janus.Windows.ButtonBar.ButtonBarGroup[] {
            buttonBarGroup1});
            this.BarEtablissements.Location = new System.Drawing.Point(3, 3);
            this.BarEtablissements.Name = "BarEtablissements";
            this.BarEtablissements.Size = new System.Drawing.Size(565, 259);
            this.BarEtablissements.TabIndex = 0;
            this.BarEtablissements.Text = "buttonBar1";
            // 
            // PageSalaries
            // 
            this.PageSalaries.Controls.Add(this.gridEX1);
            this.PageSalaries.Location = new System.Drawing.Point(4, 22);
            this.PageSalaries.Name = "PageSalaries";
            this.PageSalaries.Padding = new System.Windows.Forms.Padding(3);
            this.PageSalaries.Size = new System.Drawing.Size(571, 265);
            this.PageSalaries.TabIndex = 2;
            this.PageSalaries.Text = "Salariés";
            this.PageSalaries.UseVisualStyleBackColor = true;
            // 
            // gridEX1
            // 
            this.gridEX1.DataSource = this._linkedSalariesBindingSource;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridEX1.Location = new System.Drawing.Point(3, 3);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(565, 259);
            this.gridEX1.TabIndex = 0;
            // 
            // PageBulletins
            // 
            this.PageBulletins.Location = new System.Drawing.Point(4, 22);
            this.PageBulletins.Name = "PageBulletins";
            this.PageBulletins.Padding = new System.Windows.Forms.Padding(3);
            this.PageBulletins.Size = new System.Drawing.Size(571, 265);
            this.PageBulletins.TabIndex = 3;
            this.PageBulletins.Text = "Bulletins";
            this.PageBulletins.UseVisualStyleBackColor = true;
            // 
            // FicheImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 403);
            this.Name = "FicheImport";
            this.Text = "FicheImport";
            ((System.ComponentModel.ISupportInitialize)(this.FicheBindingSource)).EndInit();
            this.panelContenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._linkedSocieteBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkedEtablissementsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkedSalariesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkedBulletinsBindingSource)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelListes.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.PageSociete.ResumeLayout(false);
            this.PageSociete.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbCodeAPE)).EndInit();
            this._panelLeftLabelsSociete.ResumeLayout(false);
            this._panelLeftLabelsSociete.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkedSocieteAdresseBindingSource)).EndInit();
            this.PageEtablissements.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BarEtablissements)).EndInit();
            this.BarEtablissements.ResumeLayout(false);
            this.PageSalaries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FicheImport() : this(null)
        {
        }

        public FicheImport(PaieForm owner) : base(owner)
        {
            InitializeComponent();
            TitreFiche = "Fiche import";

            // --- Liaison des contrôles

            _linkedSocieteBindingSource.SetDataMember(FicheBindingSource, "Societe");
            _linkedEtablissementsBindingSource.SetDataMember(FicheBindingSource, "Etablissements");
            _linkedSalariesBindingSource.SetDataMember(FicheBindingSource, "Salaries");
            _linkedBulletinsBindingSource.SetDataMember(FicheBindingSource, "Bulletins");
            _linkedSocieteAdresseBindingSource.SetDataMember(_linkedSocieteBindingSource, "Adresse");
        }

        protected override void SetTitreFicheEnCours()
        {
            ImportBindingObject import = (ImportBindingObject)FicheBindingSource.Current;
            if (import != null)
            {
                TitreFicheEnCours = string.Format(Dossier.FicheImport_TitreFenetre, import.DateCreation.Value.ToShortDateString());
            }
        }

    }
}
