using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.Main;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static AlteTra.Desktop.Forms.Tools.Templates.PaieFiche;

namespace AlteTra.Desktop.Forms.CICE.Editions
{
	class EditionCICESelection : PaieFicheModale, AlteTra.Report.ReportHelpers.DeclarationCICE.ICICEParametresEdition
	{
        private readonly ICICE _cice;
        private readonly RapportCICE _rapport;
        private readonly EditionCICE.TypeRapport _typeRapport;
        private bool _realiseUniquement;

        #region "constructeurs"

        private EditionCICESelection() : this(null, null, EditionCICE.TypeRapport.MontantsCICE, true, null)
        {
        }


        private EditionCICESelection(RapportCICE rapport, ICICE cice, EditionCICE.TypeRapport typeRapport, bool realiseUniquement, PaieForm owner)
            : base(TypeFiche.OKAnnuler, owner)
        {
            InitializeComponent();

            _cice = cice;
            _rapport = rapport;
            _typeRapport = typeRapport;
            _realiseUniquement = realiseUniquement;

			this.Text = "CICE";

            this.Titre = EditionCICE.GetTitreRapport(typeRapport, realiseUniquement);

            _ckEligibles.Checked = true;

            _design();

            _loadCBSalaries(_cbSalariesDe, _cbSalariesA);
            _loadCBEtablissements(_cbEtablissementsDe, _cbEtablissementsA);
        }

        private bool _firstLoad = true;

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (_firstLoad == true)
				_loadGrilleElements();
			_firstLoad = false;
		}
		#endregion

		#region "gestion des données"

		private void _loadCBSalaries(PaieCBListe cbDe, PaieCBListe cbA)
        {
            if (_rapport != null)
            {
                cbDe.DataSourceExterne = _rapport.SalariesInclusRapport;
            }
            else
            {
                cbDe.DataSourceExterne = PaieQueriesHelper.GetCICESalaries(_cice.InstanceId, this.CurrentPaieMainManager);
            }

            cbA.DataSourceExterne = cbDe.DataSourceExterne;
        }

        private void _loadCBEtablissements(PaieCBListe cbDe, PaieCBListe cbA)
        {
            if (_rapport != null)
            {
                cbDe.DataSourceExterne = _rapport.Etablissements;
            }
            else
            {
                cbDe.DataSourceExterne = PaieQueriesHelper.GetCICEEtablissements(_cice.InstanceId, this.CurrentPaieMainManager);
            }

            cbA.DataSourceExterne = cbDe.DataSourceExterne;
        }

        private void _checkRows(Janus.Windows.GridEX.GridEXRow[] rows)
        {
            foreach (var row in rows)
            {
                if (row.DataRow != null)
                {
                    var element = (row.DataRow as RapportCICEHelper.ElementCICEListe_Item).Element;
                    if (RapportCICEHelper.InfosElementsCICE.EstDansVue(element, RapportCICEHelper.InfosElementsCICE.TypeVue.Synthese))
                    {
                        row.IsChecked = true;
                    }
                }
                _checkRows(row.GetChildRows());
            }
        }

        private void _loadGrilleElements()
        {
            if (_typeRapport == EditionCICE.TypeRapport.Mensuel)
            {
                _grilleElements.DataSource = RapportCICEHelper.InfosElementsCICE.GetElementsArbre(this.CurrentPaieMainManager, _cice.Exercice);
                _grilleElements.ExpandAllGroups();
                _checkRows(_grilleElements.GetRows());
            }
		}
		#endregion

		#region "design"

		private void _design()
        {
            if (_typeRapport == EditionCICE.TypeRapport.Mensuel)
            {
                _initialiseGrilleElements();
            }
            else
            {
                _pnRapport.Visible = false;
                this.Height = this.Height - _pnRapport.Height;
            }

            this._initialiseCBSalaries(_cbSalariesDe);
            this._initialiseCBSalaries(_cbSalariesA);
            this._initialiseCBEtablissements(_cbEtablissementsDe);
            this._initialiseCBEtablissements(_cbEtablissementsA);
        }

        private void _initialiseGrilleElements()
        {
            _grilleElements.RootTable = new Janus.Windows.GridEX.GridEXTable();

            _grilleElements.AddSelectorColumn();
            _grilleElements.SetSelectorForChildTables();
            var colLibelle = PaieGrille.AjouteColonne(_grilleElements, new object[2] {"Libelle", "Elément" }, new PaieGrille.ColProperty[2] { PaieGrille.ColProperty.Nom, PaieGrille.ColProperty.Caption });

            _grilleElements.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            _grilleElements.GroupByBoxVisible = false;
            _grilleElements.Hierarchical = true;
            _grilleElements.RootTable.HierarchicalMode = Janus.Windows.GridEX.HierarchicalMode.SingleDataMember;
            _grilleElements.RootTable.SelfReferencingSettings.ChildListMember = "Enfants";
            _grilleElements.RootTable.SelfReferencingSettings.ExpandColumn = colLibelle;
            _grilleElements.SelectOnExpand = false;
        }

        private void _initialiseCBSalaries(PaieCBListe cb)
        {
            cb.Classe = _rapport != null ? AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.CICESalarie : AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Salarie;
            cb.ProprieteAffichee = PaieCBListe.ProprieteType.Code;
            cb.ProprieteLiee = PaieCBListe.ProprieteType.Code;
        }

        private void _initialiseCBEtablissements(PaieCBListe cb)
        {
            cb.Classe = _rapport != null ? AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.CICEEtablissement : AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            cb.ProprieteAffichee = PaieCBListe.ProprieteType.Code;
            cb.ProprieteLiee = PaieCBListe.ProprieteType.Code;
        }
        #endregion

        #region "accesseurs"

        public string CodeSalarieInf
        {
            get
            {
                return (string)_cbSalariesDe.Value;
            }
        }

        public string CodeSalarieSup
        {
            get
            {
                return (string)_cbSalariesA.Value;
            }
        }

        public string CodeEtablissementInf
        {
            get
            {
                return (string)_cbEtablissementsDe.Value;
            }
        }

        public string CodeEtablissementSup
        {
            get
            {
                return (string)_cbEtablissementsA.Value;
            }
        }

        public bool SalariesEligibles
        {
            get
            {
                return _ckEligibles.Checked;
            }
        }

        public bool SalariesNonEligibles
        {
            get
            {
                return _ckNonEligibles.Checked;
            }
        }

        public List<ElementCICE> Elements
        {
            get
            {
                List<ElementCICE> result = new List<ElementCICE>();
                foreach (var row in _grilleElements.GetCheckedRows())
                {
                    if (row.DataRow != null)
                    {
                        result.Add((row.DataRow as RapportCICEHelper.ElementCICEListe_Item).Element);
                    }
                }

                return result;
            }
        }

        public bool AvecLignesVides
        {
            get
            {
                return _ckLignesVides.Checked;
            }
        }

        public bool AvecCumulsEtablissement
        {
            get
            {
                return _ckCumulsEtablissement.Checked;
            }
        }
        #endregion

        #region "affichage modal"

        public static void AfficheModale(RapportCICE rapportCICE, ICICE cice, EditionCICE.TypeRapport typeRapport, bool realiseUniquement, PaieForm owner)
        {
            using (EditionCICESelection form = new EditionCICESelection(rapportCICE, cice, typeRapport, realiseUniquement, owner))
            {
                if (form == null || form.IsDisposed)
                    return;

                bool loop = false;

                while (!loop)
                {
                    DialogResult res = form.ShowDialog();

                    if (res == DialogResult.OK)
                    {
                        EditionCICE.AfficheModale(form, rapportCICE, cice, typeRapport, realiseUniquement, owner);
                    }
                    else
                    {
                        loop = true;
                    }
                }
            }
        }

        public static void AfficheModaleSansSelection(RapportCICE rapportCICE, ICICE cice, EditionCICE.TypeRapport typeRapport, bool realiseUniquement, PaieForm owner)
        {
            EditionCICE.AfficheModale(null, rapportCICE, cice, typeRapport, realiseUniquement, owner);
        }
        #endregion
        private void BtOK_Click(object sender, EventArgs e)
        {
            bool salariesPasSelectionnes = !_ckEligibles.Checked && !_ckNonEligibles.Checked;
            bool elementsPasSelectionnes = salariesPasSelectionnes;
            
            if (_typeRapport == EditionCICE.TypeRapport.Mensuel)
            {
                elementsPasSelectionnes = !(Elements != null && Elements.Count > 0);
            }

            if (salariesPasSelectionnes || elementsPasSelectionnes)
            {
                PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Veuillez sélectionner au moins une valeur à imprimer.");
                DialogResult = DialogResult.None;
            }
        }

        #region "Windows Form Designer generated code"

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbEtablissementsA_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbEtablissementsDe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbSalariesA_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbSalariesDe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditionCICESelection));
            Janus.Windows.GridEX.GridEXLayout _grilleElements_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pnSalaries = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._ckEligibles = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckNonEligibles = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._cbEtablissementsA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._cbEtablissementsDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._cbSalariesA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._cbSalariesDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._lbEtablissementsA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEtablissementsDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEtablissements = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSalariesA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSalariesDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbCodes = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnRapport = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnElements = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnGrilleElements = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._grilleElements = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._pnLignesAffichees = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._ckCumulsEtablissement = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckLignesVides = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._pnLabelElement = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbChoixElements = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnSalaries.PnContenu.SuspendLayout();
            this._pnSalaries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsDe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).BeginInit();
            this._pnRapport.PnContenu.SuspendLayout();
            this._pnRapport.SuspendLayout();
            this._pnElements.SuspendLayout();
            this._pnGrilleElements.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grilleElements)).BeginInit();
            this._pnLignesAffichees.SuspendLayout();
            this._pnLabelElement.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnRapport);
            this.PnFicheContainer.Controls.Add(this._pnSalaries);
            this.PnFicheContainer.Size = new System.Drawing.Size(472, 399);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            this.BtOK.Click += new System.EventHandler(this.BtOK_Click);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(492, 399);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 399);
            this.PnActions.Size = new System.Drawing.Size(492, 50);
            // 
            // _pnSalaries
            // 
            this._pnSalaries.Collapsable = false;
            this._pnSalaries.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnSalaries.Location = new System.Drawing.Point(1, 1);
            this._pnSalaries.Name = "_pnSalaries";
            // 
            // _pnSalaries.Contenu
            // 
            this._pnSalaries.PnContenu.Controls.Add(this._ckEligibles);
            this._pnSalaries.PnContenu.Controls.Add(this._ckNonEligibles);
            this._pnSalaries.PnContenu.Controls.Add(this._cbEtablissementsA);
            this._pnSalaries.PnContenu.Controls.Add(this._cbEtablissementsDe);
            this._pnSalaries.PnContenu.Controls.Add(this._cbSalariesA);
            this._pnSalaries.PnContenu.Controls.Add(this._cbSalariesDe);
            this._pnSalaries.PnContenu.Controls.Add(this._lbEtablissementsA);
            this._pnSalaries.PnContenu.Controls.Add(this._lbEtablissementsDe);
            this._pnSalaries.PnContenu.Controls.Add(this._lbEtablissements);
            this._pnSalaries.PnContenu.Controls.Add(this._lbSalariesA);
            this._pnSalaries.PnContenu.Controls.Add(this._lbSalariesDe);
            this._pnSalaries.PnContenu.Controls.Add(this._lbCodes);
            this._pnSalaries.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSalaries.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnSalaries.PnContenu.Name = "Contenu";
            this._pnSalaries.PnContenu.Size = new System.Drawing.Size(469, 97);
            this._pnSalaries.Size = new System.Drawing.Size(469, 127);
            this._pnSalaries.TabIndex = 0;
            this._pnSalaries.Titre = "Salariés imprimés";
            // 
            // _ckEligibles
            // 
            this._ckEligibles.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckEligibles.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._ckEligibles.Location = new System.Drawing.Point(165, 67);
            this._ckEligibles.Name = "_ckEligibles";
            this._ckEligibles.Size = new System.Drawing.Size(67, 27);
            this._ckEligibles.TabIndex = 11;
            this._ckEligibles.Text = "Eligibles";
            this._ckEligibles.UseVisualStyleBackColor = true;
            // 
            // _ckNonEligibles
            // 
            this._ckNonEligibles.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckNonEligibles.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._ckNonEligibles.Location = new System.Drawing.Point(232, 67);
            this._ckNonEligibles.Name = "_ckNonEligibles";
            this._ckNonEligibles.Size = new System.Drawing.Size(93, 27);
            this._ckNonEligibles.TabIndex = 12;
            this._ckNonEligibles.Text = "Non éligibles";
            this._ckNonEligibles.UseVisualStyleBackColor = true;
            // 
            // _cbEtablissementsA
            // 
            this._cbEtablissementsA.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            this._cbEtablissementsA.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbEtablissementsA.DataSourceExterne = null;
            _cbEtablissementsA_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsA_DesignTimeLayout.LayoutString");
            this._cbEtablissementsA.DesignTimeLayout = _cbEtablissementsA_DesignTimeLayout;
            this._cbEtablissementsA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissementsA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._cbEtablissementsA.Location = new System.Drawing.Point(278, 38);
            this._cbEtablissementsA.Name = "_cbEtablissementsA";
            this._cbEtablissementsA.ProprieteLiee = AlteTra.Desktop.Forms.Tools.PaieCBListe.ProprieteType.Code;
            this._cbEtablissementsA.SelectedIndex = -1;
            this._cbEtablissementsA.SelectedItem = null;
            this._cbEtablissementsA.Size = new System.Drawing.Size(84, 22);
            this._cbEtablissementsA.TabIndex = 9;
            this._cbEtablissementsA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbEtablissementsDe
            // 
            this._cbEtablissementsDe.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            this._cbEtablissementsDe.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbEtablissementsDe.DataSourceExterne = null;
            _cbEtablissementsDe_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsDe_DesignTimeLayout.LayoutString");
            this._cbEtablissementsDe.DesignTimeLayout = _cbEtablissementsDe_DesignTimeLayout;
            this._cbEtablissementsDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissementsDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._cbEtablissementsDe.Location = new System.Drawing.Point(165, 38);
            this._cbEtablissementsDe.Name = "_cbEtablissementsDe";
            this._cbEtablissementsDe.ProprieteLiee = AlteTra.Desktop.Forms.Tools.PaieCBListe.ProprieteType.Code;
            this._cbEtablissementsDe.SelectedIndex = -1;
            this._cbEtablissementsDe.SelectedItem = null;
            this._cbEtablissementsDe.Size = new System.Drawing.Size(84, 22);
            this._cbEtablissementsDe.TabIndex = 8;
            this._cbEtablissementsDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbSalariesA
            // 
            this._cbSalariesA.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Salarie;
            this._cbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalariesA.DataSourceExterne = null;
            _cbSalariesA_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesA_DesignTimeLayout.LayoutString");
            this._cbSalariesA.DesignTimeLayout = _cbSalariesA_DesignTimeLayout;
            this._cbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalariesA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._cbSalariesA.Location = new System.Drawing.Point(278, 8);
            this._cbSalariesA.Name = "_cbSalariesA";
            this._cbSalariesA.ProprieteLiee = AlteTra.Desktop.Forms.Tools.PaieCBListe.ProprieteType.Code;
            this._cbSalariesA.SelectedIndex = -1;
            this._cbSalariesA.SelectedItem = null;
            this._cbSalariesA.Size = new System.Drawing.Size(84, 22);
            this._cbSalariesA.TabIndex = 7;
            this._cbSalariesA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbSalariesDe
            // 
            this._cbSalariesDe.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Salarie;
            this._cbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalariesDe.DataSourceExterne = null;
            _cbSalariesDe_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesDe_DesignTimeLayout.LayoutString");
            this._cbSalariesDe.DesignTimeLayout = _cbSalariesDe_DesignTimeLayout;
            this._cbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._cbSalariesDe.Location = new System.Drawing.Point(165, 8);
            this._cbSalariesDe.Name = "_cbSalariesDe";
            this._cbSalariesDe.ProprieteLiee = AlteTra.Desktop.Forms.Tools.PaieCBListe.ProprieteType.Code;
            this._cbSalariesDe.SelectedIndex = -1;
            this._cbSalariesDe.SelectedItem = null;
            this._cbSalariesDe.Size = new System.Drawing.Size(84, 22);
            this._cbSalariesDe.TabIndex = 6;
            this._cbSalariesDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbEtablissementsA
            // 
            this._lbEtablissementsA.AutoEllipsis = true;
            this._lbEtablissementsA.AutoSize = true;
            this._lbEtablissementsA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEtablissementsA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEtablissementsA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbEtablissementsA.Location = new System.Drawing.Point(259, 43);
            this._lbEtablissementsA.Name = "_lbEtablissementsA";
            this._lbEtablissementsA.Size = new System.Drawing.Size(13, 14);
            this._lbEtablissementsA.TabIndex = 5;
            this._lbEtablissementsA.Text = "à";
            // 
            // _lbEtablissementsDe
            // 
            this._lbEtablissementsDe.AutoEllipsis = true;
            this._lbEtablissementsDe.AutoSize = true;
            this._lbEtablissementsDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEtablissementsDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEtablissementsDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbEtablissementsDe.Location = new System.Drawing.Point(138, 43);
            this._lbEtablissementsDe.Name = "_lbEtablissementsDe";
            this._lbEtablissementsDe.Size = new System.Drawing.Size(21, 14);
            this._lbEtablissementsDe.TabIndex = 4;
            this._lbEtablissementsDe.Text = "de";
            // 
            // _lbEtablissements
            // 
            this._lbEtablissements.AutoEllipsis = true;
            this._lbEtablissements.AutoSize = true;
            this._lbEtablissements.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEtablissements.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEtablissements.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbEtablissements.Location = new System.Drawing.Point(41, 43);
            this._lbEtablissements.Name = "_lbEtablissements";
            this._lbEtablissements.Size = new System.Drawing.Size(91, 14);
            this._lbEtablissements.TabIndex = 3;
            this._lbEtablissements.Text = "Etablissements,";
            // 
            // _lbSalariesA
            // 
            this._lbSalariesA.AutoEllipsis = true;
            this._lbSalariesA.AutoSize = true;
            this._lbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalariesA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbSalariesA.Location = new System.Drawing.Point(259, 13);
            this._lbSalariesA.Name = "_lbSalariesA";
            this._lbSalariesA.Size = new System.Drawing.Size(13, 14);
            this._lbSalariesA.TabIndex = 2;
            this._lbSalariesA.Text = "à";
            // 
            // _lbSalariesDe
            // 
            this._lbSalariesDe.AutoEllipsis = true;
            this._lbSalariesDe.AutoSize = true;
            this._lbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbSalariesDe.Location = new System.Drawing.Point(138, 13);
            this._lbSalariesDe.Name = "_lbSalariesDe";
            this._lbSalariesDe.Size = new System.Drawing.Size(21, 14);
            this._lbSalariesDe.TabIndex = 1;
            this._lbSalariesDe.Text = "de";
            // 
            // _lbCodes
            // 
            this._lbCodes.AutoEllipsis = true;
            this._lbCodes.AutoSize = true;
            this._lbCodes.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbCodes.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbCodes.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbCodes.Location = new System.Drawing.Point(41, 13);
            this._lbCodes.Name = "_lbCodes";
            this._lbCodes.Size = new System.Drawing.Size(50, 14);
            this._lbCodes.TabIndex = 0;
            this._lbCodes.Text = "Salariés,";
            // 
            // _pnRapport
            // 
            this._pnRapport.Collapsable = false;
            this._pnRapport.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnRapport.Location = new System.Drawing.Point(1, 128);
            this._pnRapport.Name = "_pnRapport";
            // 
            // _pnRapport.Contenu
            // 
            this._pnRapport.PnContenu.Controls.Add(this._pnElements);
            this._pnRapport.PnContenu.Controls.Add(this._pnLignesAffichees);
            this._pnRapport.PnContenu.Controls.Add(this._pnLabelElement);
            this._pnRapport.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnRapport.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnRapport.PnContenu.Name = "Contenu";
            this._pnRapport.PnContenu.Size = new System.Drawing.Size(469, 239);
            this._pnRapport.Size = new System.Drawing.Size(469, 269);
            this._pnRapport.TabIndex = 1;
            this._pnRapport.Titre = "Choix des données";
            // 
            // _pnElements
            // 
            this._pnElements.Controls.Add(this._pnGrilleElements);
            this._pnElements.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnElements.Location = new System.Drawing.Point(0, 30);
            this._pnElements.Name = "_pnElements";
            this._pnElements.Padding = new System.Windows.Forms.Padding(40, 0, 40, 0);
            this._pnElements.Size = new System.Drawing.Size(469, 156);
            this._pnElements.TabIndex = 0;
            // 
            // _pnGrilleElements
            // 
            this._pnGrilleElements.Controls.Add(this._grilleElements);
            this._pnGrilleElements.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnGrilleElements.Location = new System.Drawing.Point(40, 0);
            this._pnGrilleElements.Name = "_pnGrilleElements";
            this._pnGrilleElements.Size = new System.Drawing.Size(389, 156);
            this._pnGrilleElements.TabIndex = 0;
            // 
            // _grilleElements
            // 
            this._grilleElements.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Aucune;
            this._grilleElements.AutoFit = true;
            this._grilleElements.BuiltInTextsData = resources.GetString("_grilleElements.BuiltInTextsData");
            this._grilleElements.CellToolTip = (Janus.Windows.GridEX.CellToolTip)4;
            this._grilleElements.ColumnAutoResize = true;
            _grilleElements_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><DataMember /><GroupCondition /></RootTable></GridEXLayoutData>";
            this._grilleElements.DesignTimeLayout = _grilleElements_DesignTimeLayout;
            this._grilleElements.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grilleElements.Location = new System.Drawing.Point(0, 0);
            this._grilleElements.Name = "_grilleElements";
            this._grilleElements.Size = new System.Drawing.Size(389, 156);
            this._grilleElements.TabIndex = 0;
            // 
            // _pnLignesAffichees
            // 
            this._pnLignesAffichees.Controls.Add(this._ckCumulsEtablissement);
            this._pnLignesAffichees.Controls.Add(this._ckLignesVides);
            this._pnLignesAffichees.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnLignesAffichees.Location = new System.Drawing.Point(0, 186);
            this._pnLignesAffichees.Name = "_pnLignesAffichees";
            this._pnLignesAffichees.Size = new System.Drawing.Size(469, 53);
            this._pnLignesAffichees.TabIndex = 2;
            // 
            // _ckCumulsEtablissement
            // 
            this._ckCumulsEtablissement.AutoSize = true;
            this._ckCumulsEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckCumulsEtablissement.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._ckCumulsEtablissement.Location = new System.Drawing.Point(40, 31);
            this._ckCumulsEtablissement.Name = "_ckCumulsEtablissement";
            this._ckCumulsEtablissement.Size = new System.Drawing.Size(191, 18);
            this._ckCumulsEtablissement.TabIndex = 1;
            this._ckCumulsEtablissement.Text = "Avec les cumuls établissement";
            this._ckCumulsEtablissement.UseVisualStyleBackColor = true;
            // 
            // _ckLignesVides
            // 
            this._ckLignesVides.AutoSize = true;
            this._ckLignesVides.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckLignesVides.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._ckLignesVides.Location = new System.Drawing.Point(40, 11);
            this._ckLignesVides.Name = "_ckLignesVides";
            this._ckLignesVides.Size = new System.Drawing.Size(147, 18);
            this._ckLignesVides.TabIndex = 0;
            this._ckLignesVides.Text = "Imprimer les lignes à 0";
            this._ckLignesVides.UseVisualStyleBackColor = true;
            // 
            // _pnLabelElement
            // 
            this._pnLabelElement.Controls.Add(this._lbChoixElements);
            this._pnLabelElement.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnLabelElement.Location = new System.Drawing.Point(0, 0);
            this._pnLabelElement.Name = "_pnLabelElement";
            this._pnLabelElement.Padding = new System.Windows.Forms.Padding(40, 0, 0, 5);
            this._pnLabelElement.Size = new System.Drawing.Size(469, 30);
            this._pnLabelElement.TabIndex = 1;
            // 
            // _lbChoixElements
            // 
            this._lbChoixElements.AutoEllipsis = true;
            this._lbChoixElements.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbChoixElements.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbChoixElements.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbChoixElements.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbChoixElements.Location = new System.Drawing.Point(40, 0);
            this._lbChoixElements.Name = "_lbChoixElements";
            this._lbChoixElements.Size = new System.Drawing.Size(429, 25);
            this._lbChoixElements.TabIndex = 0;
            this._lbChoixElements.Text = "Sélectionner les éléments à imprimer.";
            this._lbChoixElements.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // EditionCICESelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 509);
            this.Name = "EditionCICESelection";
            this.Text = "EditionCICE";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnSalaries.PnContenu.ResumeLayout(false);
            this._pnSalaries.PnContenu.PerformLayout();
            this._pnSalaries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsDe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).EndInit();
            this._pnRapport.PnContenu.ResumeLayout(false);
            this._pnRapport.ResumeLayout(false);
            this._pnElements.ResumeLayout(false);
            this._pnGrilleElements.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grilleElements)).EndInit();
            this._pnLignesAffichees.ResumeLayout(false);
            this._pnLignesAffichees.PerformLayout();
            this._pnLabelElement.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnRapport;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnSalaries;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbEtablissementsA;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbEtablissementsDe;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalariesA;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalariesDe;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEtablissementsA;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEtablissementsDe;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEtablissements;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesA;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesDe;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbCodes;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckEligibles;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckNonEligibles;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLignesAffichees;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelElement;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnElements;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnGrilleElements;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleElements;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckCumulsEtablissement;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckLignesVides;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbChoixElements;
    }
}
