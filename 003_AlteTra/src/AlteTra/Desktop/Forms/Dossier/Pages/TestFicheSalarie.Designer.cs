#pragma warning disable 1591

namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    internal partial class TestFicheSalarie
    {
        private System.ComponentModel.IContainer components = null;
        private AlteTra.Winforms.Controls.UbiTextBox _tbCode;
        private AlteTra.Winforms.Controls.UbiTextBox _tbNom;
        private AlteTra.Winforms.Controls.UbiTextBox _tbPrenom;
        private AlteTra.Winforms.Controls.UbiLabel _lbCode;
        private AlteTra.Winforms.Controls.UbiLabel _lbNom;
        private AlteTra.Winforms.Controls.UbiLabel _lbPrenom;
        private Valdera.Winforms.Binding.UbiBindingSource _linkedSalariePosteBindingSource;
        private Valdera.Winforms.Binding.UbiBindingSource _linkedEtablissementBindingSource;
        private AlteTra.Winforms.Controls.UbiTextBox _tbLibelleEtablissement;
        private Valdera.Winforms.Binding.UbiBindingSource _etablissementsBindingSource;
        private AlteTra.Winforms.Controls.UbiLabel _lbCodeEtablissement;
        private AlteTra.Winforms.Controls.UbiJanusMultiColumnCombo _cbCodeEtablissement;
        private AlteTra.Winforms.Controls.UbiLabel _lbCivilite;
        private AlteTra.Winforms.Controls.UbiJanusUIComboBox _cbCivilite;
        private AlteTra.Winforms.Controls.UbiJanusCalendarCombo _dtDateEmbauche;
        private AlteTra.Winforms.Controls.UbiLabel _lbDateEmbauche;
        private AlteTra.Winforms.Controls.UbiLabel _lbDateNaissance;
        private AlteTra.Winforms.Controls.UbiJanusCalendarCombo _dtDateNaissance;

        /// <summary>
        /// Code du salarie affiche par ce formulaire.
        /// </summary>
        public string CodeSalarie
        {
            get { return _codeSalarie; }
            set
            {
                if (_codeSalarie != value)
                {
                    FicheBindingSource.Select(new[] { "Code" }, new object[] { value });
                }
                _codeSalarie = value;
            }
        }

        private string _codeSalarie;

        public TestFicheSalarie() : base(null)
        {
            InitializeComponent();
            _linkedSalariePosteBindingSource.DataSource = FicheBindingSource;
            _linkedSalariePosteBindingSource.DataMember = "SalariePoste";
            _linkedEtablissementBindingSource.DataSource = _linkedSalariePosteBindingSource;
            _linkedEtablissementBindingSource.DataMember = "Etablissement";
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad( e );
            _etablissementsBindingSource.SelectAll();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"><b>true</b> if managed resources should be disposed; otherwise, <b>false</b>.</param>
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
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestFicheSalarie));
            this._lbCodeEtablissement = new AlteTra.Winforms.Controls.UbiLabel();
            this._tbCode = new AlteTra.Winforms.Controls.UbiTextBox();
            this._tbNom = new AlteTra.Winforms.Controls.UbiTextBox();
            this._tbPrenom = new AlteTra.Winforms.Controls.UbiTextBox();
            this._lbCode = new AlteTra.Winforms.Controls.UbiLabel();
            this._lbNom = new AlteTra.Winforms.Controls.UbiLabel();
            this._lbPrenom = new AlteTra.Winforms.Controls.UbiLabel();
            this._linkedSalariePosteBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._linkedEtablissementBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._tbLibelleEtablissement = new AlteTra.Winforms.Controls.UbiTextBox();
            this._etablissementsBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._cbCodeEtablissement = new AlteTra.Winforms.Controls.UbiJanusMultiColumnCombo();
            this._lbCivilite = new AlteTra.Winforms.Controls.UbiLabel();
            this._cbCivilite = new AlteTra.Winforms.Controls.UbiJanusUIComboBox();
            this._dtDateEmbauche = new AlteTra.Winforms.Controls.UbiJanusCalendarCombo();
            this._lbDateEmbauche = new AlteTra.Winforms.Controls.UbiLabel();
            this._lbDateNaissance = new AlteTra.Winforms.Controls.UbiLabel();
            this._dtDateNaissance = new AlteTra.Winforms.Controls.UbiJanusCalendarCombo();
            ((System.ComponentModel.ISupportInitialize)(this.FicheBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkedSalariePosteBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkedEtablissementBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._etablissementsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbCodeEtablissement)).BeginInit();
            this.SuspendLayout();
            // 
            // FicheBindingSource
            // 
            this.FicheBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.SalarieBindingObject);
            // 
            // _lbCodeEtablissement
            // 
            this._lbCodeEtablissement.AutoSize = true;
            this._lbCodeEtablissement.Location = new System.Drawing.Point(126, 190);
            this._lbCodeEtablissement.Name = "_lbCodeEtablissement";
            this._lbCodeEtablissement.Size = new System.Drawing.Size(103, 13);
            this._lbCodeEtablissement.TabIndex = 7;
            this._lbCodeEtablissement.Text = "Code Etablissement:";
            // 
            // _tbCode
            // 
            this._tbCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.FicheBindingSource, "Code", true));
            this._tbCode.Label = this._lbCode;
            this._tbCode.Location = new System.Drawing.Point(235, 12);
            this._tbCode.Name = "_tbCode";
            this._tbCode.Size = new System.Drawing.Size(100, 20);
            this._tbCode.TabIndex = 1;
            // 
            // _tbNom
            // 
            this._tbNom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.FicheBindingSource, "Nom", true));
            this._tbNom.Label = this._lbNom;
            this._tbNom.Location = new System.Drawing.Point(235, 39);
            this._tbNom.Name = "_tbNom";
            this._tbNom.Size = new System.Drawing.Size(100, 20);
            this._tbNom.TabIndex = 2;
            // 
            // _tbPrenom
            // 
            this._tbPrenom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.FicheBindingSource, "Prenom", true));
            this._tbPrenom.Label = this._lbPrenom;
            this._tbPrenom.Location = new System.Drawing.Point(235, 66);
            this._tbPrenom.Name = "_tbPrenom";
            this._tbPrenom.Size = new System.Drawing.Size(100, 20);
            this._tbPrenom.TabIndex = 3;
            // 
            // _lbCode
            // 
            this._lbCode.AutoSize = true;
            this._lbCode.Location = new System.Drawing.Point(126, 15);
            this._lbCode.Name = "_lbCode";
            this._lbCode.Size = new System.Drawing.Size(32, 13);
            this._lbCode.TabIndex = 4;
            this._lbCode.Text = "Code";
            // 
            // _lbNom
            // 
            this._lbNom.AutoSize = true;
            this._lbNom.Location = new System.Drawing.Point(126, 42);
            this._lbNom.Name = "_lbNom";
            this._lbNom.Size = new System.Drawing.Size(29, 13);
            this._lbNom.TabIndex = 5;
            this._lbNom.Text = "Nom";
            // 
            // _lbPrenom
            // 
            this._lbPrenom.AutoSize = true;
            this._lbPrenom.Location = new System.Drawing.Point(126, 69);
            this._lbPrenom.Name = "_lbPrenom";
            this._lbPrenom.Size = new System.Drawing.Size(43, 13);
            this._lbPrenom.TabIndex = 6;
            this._lbPrenom.Text = "Prénom";
            // 
            // _linkedSalariePosteBindingSource
            // 
            this._linkedSalariePosteBindingSource.AllowNew = true;
            this._linkedSalariePosteBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.SalariePosteBindingObject);
            // 
            // _linkedEtablissementBindingSource
            // 
            this._linkedEtablissementBindingSource.AllowNew = true;
            this._linkedEtablissementBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.EtablissementBindingObject);
            // 
            // _tbLibelleEtablissement
            // 
            this._tbLibelleEtablissement.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedEtablissementBindingSource, "Libelle", true));
            this._tbLibelleEtablissement.Location = new System.Drawing.Point(341, 187);
            this._tbLibelleEtablissement.Name = "_tbLibelleEtablissement";
            this._tbLibelleEtablissement.Size = new System.Drawing.Size(100, 20);
            this._tbLibelleEtablissement.TabIndex = 10;
            // 
            // _etablissementsBindingSource
            // 
            this._etablissementsBindingSource.AllowNew = true;
            this._etablissementsBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.EtablissementBindingObject);
            // 
            // _cbCodeEtablissement
            // 
            this._cbCodeEtablissement.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._linkedSalariePosteBindingSource, "CodeEtablissement", true));
            this._cbCodeEtablissement.DataSource = this._etablissementsBindingSource;
            gridEXLayout1.LayoutString = ((string)(resources.GetObject("gridEXLayout1.LayoutString")));
            this._cbCodeEtablissement.DesignTimeLayout = gridEXLayout1;
            this._cbCodeEtablissement.Label = this._lbCodeEtablissement;
            this._cbCodeEtablissement.Location = new System.Drawing.Point(235, 187);
            this._cbCodeEtablissement.Name = "_cbCodeEtablissement";
            this._cbCodeEtablissement.SelectedIndex = -1;
            this._cbCodeEtablissement.SelectedItem = null;
            this._cbCodeEtablissement.Size = new System.Drawing.Size(100, 20);
            this._cbCodeEtablissement.TabIndex = 11;
            this._cbCodeEtablissement.ValueMember = "Code";
            // 
            // _lbCivilite
            // 
            this._lbCivilite.AutoSize = true;
            this._lbCivilite.Location = new System.Drawing.Point(126, 95);
            this._lbCivilite.Name = "_lbCivilite";
            this._lbCivilite.Size = new System.Drawing.Size(37, 13);
            this._lbCivilite.TabIndex = 13;
            this._lbCivilite.Text = "Civilité";
            // 
            // _cbCivilite
            // 
            this._cbCivilite.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.FicheBindingSource, "Civilite", true));
            this._cbCivilite.Label = this._lbCivilite;
            this._cbCivilite.Location = new System.Drawing.Point(235, 91);
            this._cbCivilite.Name = "_cbCivilite";
            this._cbCivilite.Size = new System.Drawing.Size(103, 20);
            this._cbCivilite.TabIndex = 14;
            // 
            // _dtDateEmbauche
            // 
            this._dtDateEmbauche.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this._linkedSalariePosteBindingSource, "DateEntree", true));
            this._dtDateEmbauche.DropDownCalendar.FirstMonth = new System.DateTime(2007, 8, 1, 0, 0, 0, 0);
            this._dtDateEmbauche.DropDownCalendar.Name = "";
            this._dtDateEmbauche.Label = this._lbDateEmbauche;
            this._dtDateEmbauche.Location = new System.Drawing.Point(235, 114);
            this._dtDateEmbauche.Name = "_dtDateEmbauche";
            this._dtDateEmbauche.Size = new System.Drawing.Size(103, 20);
            this._dtDateEmbauche.TabIndex = 15;
            // 
            // _lbDateEmbauche
            // 
            this._lbDateEmbauche.AutoSize = true;
            this._lbDateEmbauche.Location = new System.Drawing.Point(126, 121);
            this._lbDateEmbauche.Name = "_lbDateEmbauche";
            this._lbDateEmbauche.Size = new System.Drawing.Size(91, 13);
            this._lbDateEmbauche.TabIndex = 16;
            this._lbDateEmbauche.Text = "Date d\'embauche";
            // 
            // _lbDateNaissance
            // 
            this._lbDateNaissance.AutoSize = true;
            this._lbDateNaissance.Location = new System.Drawing.Point(126, 147);
            this._lbDateNaissance.Name = "_lbDateNaissance";
            this._lbDateNaissance.Size = new System.Drawing.Size(96, 13);
            this._lbDateNaissance.TabIndex = 17;
            this._lbDateNaissance.Text = "Date de naissance";
            // 
            // _dtDateNaissance
            // 
            this._dtDateNaissance.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.FicheBindingSource, "DateNaissance", true));
            this._dtDateNaissance.DropDownCalendar.FirstMonth = new System.DateTime(2007, 8, 1, 0, 0, 0, 0);
            this._dtDateNaissance.DropDownCalendar.Name = "";
            this._dtDateNaissance.Label = this._lbDateNaissance;
            this._dtDateNaissance.Location = new System.Drawing.Point(235, 143);
            this._dtDateNaissance.Name = "_dtDateNaissance";
            this._dtDateNaissance.Size = new System.Drawing.Size(103, 20);
            this._dtDateNaissance.TabIndex = 18;
            // 
            // FicheSalarie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(539, 266);
            this.Controls.Add(this._dtDateNaissance);
            this.Controls.Add(this._lbDateNaissance);
            this.Controls.Add(this._lbDateEmbauche);
            this.Controls.Add(this._dtDateEmbauche);
            this.Controls.Add(this._cbCivilite);
            this.Controls.Add(this._lbCivilite);
            this.Controls.Add(this._cbCodeEtablissement);
            this.Controls.Add(this._tbLibelleEtablissement);
            this.Controls.Add(this._lbCodeEtablissement);
            this.Controls.Add(this._lbPrenom);
            this.Controls.Add(this._lbNom);
            this.Controls.Add(this._lbCode);
            this.Controls.Add(this._tbPrenom);
            this.Controls.Add(this._tbNom);
            this.Controls.Add(this._tbCode);
            this.Name = "FicheSalarie";
            this.Text = "FicheSalarie";
            this.Controls.SetChildIndex(this._tbCode, 0);
            this.Controls.SetChildIndex(this._tbNom, 0);
            this.Controls.SetChildIndex(this._tbPrenom, 0);
            this.Controls.SetChildIndex(this._lbCode, 0);
            this.Controls.SetChildIndex(this._lbNom, 0);
            this.Controls.SetChildIndex(this._lbPrenom, 0);
            this.Controls.SetChildIndex(this._lbCodeEtablissement, 0);
            this.Controls.SetChildIndex(this._tbLibelleEtablissement, 0);
            this.Controls.SetChildIndex(this._cbCodeEtablissement, 0);
            this.Controls.SetChildIndex(this._lbCivilite, 0);
            this.Controls.SetChildIndex(this._cbCivilite, 0);
            this.Controls.SetChildIndex(this._dtDateEmbauche, 0);
            this.Controls.SetChildIndex(this._lbDateEmbauche, 0);
            this.Controls.SetChildIndex(this._lbDateNaissance, 0);
            this.Controls.SetChildIndex(this._dtDateNaissance, 0);
            ((System.ComponentModel.ISupportInitialize)(this.FicheBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkedSalariePosteBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkedEtablissementBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._etablissementsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbCodeEtablissement)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

#pragma warning restore 1591
