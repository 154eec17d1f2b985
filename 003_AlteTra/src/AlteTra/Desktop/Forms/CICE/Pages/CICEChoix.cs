/*
 * Lets the user pick a fiscal year, then either open an existing CICE report for that year or
 * create a new one. The year spinner drives the report combo: the filter method handed to the
 * combo keeps only reports of the selected year and finds the most recently consulted one. That
 * report's index is stored in _indexDernierRapportConsulte and applied once loading ends. The
 * radio buttons and the combo are enabled or disabled depending on whether any report is left.
 * After the management and creation dialogs close, the combo is reloaded so it shows their
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Janus.Windows.GridEX.EditControls;

using AlteTra.Desktop.Main;
using AlteTra.Model.Declarations;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;

using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.CICE.Tools;
using AlteTra.Desktop.COM;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationCICE;



using Valdera.Winforms.Binding;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.CICE.Pages
{
    /// <summary>
    /// Page de choix pour les CICE (soit REPDAC, soit CERFA)
    /// </summary>
    internal class CICEChoix : PaieFiche, IPaieCOMPage
    {
        #region Membres privés
        /// <summary>
        /// Id du dernier rapport consulté
        /// </summary>
        private int _indexDernierRapportConsulte;

        private System.ComponentModel.IContainer components;
        private PaieButton _btGererRapports;
        /// <summary>
        /// Report combo; its data source is cut down to the selected year by
        /// _filtreCBRapportsExercice.
        /// </summary>
        private PaieCBListe _cbRapportCICE;
        private PaieRadioButton _rbOuvrirRapport;
        private PaieRadioButton _rbCreerRapport;
        private PaieButton _btRapport;
        private PaieLabelNew _lbExercice;
        private IntegerUpDown _tbExercice;

        #endregion

        /// <summary>
        /// Méthode d'import de fichier XML envoyé par le site ou via COM
        /// </summary>
        /// <param name="fileName">Nom du fichier</param>
        /// 
        public void SetFluxDeclaration(string fileName, short? natureDeclaration)
        {
            string message;

            // The file is deleted only when the import reports success and the setting to keep
            // imported XML is off; otherwise it stays on disk.
            if (PaieAppelsMainManagerHelper.Imports.ImportFluxPaie(this, this.CurrentPaieMainManager, fileName, TypeDeclarationEnum.CICE, false, natureDeclaration, true, out message, false)
                && !PaieSettings.Force_GarderXmlImport)
                File.Delete(fileName);

            Actualise();
        }

        public string FluxPopulation { get; set; }

        public void Actualise()
        {
        }

        public bool Resizable
        {
            get { return false; }
        }

        #region Constructeurs
        /// <summary>
        /// Constructeur par défaut pour interdire son utilisation
        /// </summary>
        private CICEChoix() : this(null)
        {
        }
        #endregion

        /// <summary>
        /// Stays true until OnLoad, so filter runs during construction store the best index without
        /// pushing it into the combo before the form loads.
        /// </summary>
        private Boolean _loading = true;

        /// <summary>
        /// Used as the spinner minimum.
        /// </summary>
        private readonly int _premierExercice = 2011;

        /// <summary>
        /// Instancie un nouvel écran de choix pour les CICE.
        /// </summary>
        /// <param name="owner">écran appelant.</param>
        public CICEChoix(PaieForm owner) : base(TypeFiche.Fermer, owner)
        {
            // Must run first, because the lines below use the controls it creates.
            InitializeComponent();

            this.Text = "CICE";
            this.Titre = "Rapport CICE";

            // The spinner gets its range and current year before the filter is attached.
            this._filltbExercice();

            // From here on, the combo's data source goes through the year filter.
            this._cbRapportCICE.FiltreDataSourceMethod = _filtreCBRapportsExercice;

            // Default mode; the filter switches to create mode when the year has no report.
            this._rbOuvrirRapport.Checked = true;
        }
        /// <summary>
        /// OnLoad
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Cleared after base.OnLoad, so later filter runs set the combo selection directly.
            this._loading = false;

            //On sélectionne le rapport consulté le plus récemment
            this._cbRapportCICE.SelectedIndex = this._indexDernierRapportConsulte;
        }

        private Int32 _getExerciceSelectionne()
        { 
            return this._tbExercice.Value;
        }

        private void _filltbExercice()
        {
            this._tbExercice.VisualStyle = CstDesign.StylePaieTextBox;
            // The input color replaces the fore color only if it still matches the default control
            // color in R, G and B, so a color set elsewhere is kept.
            if (this._tbExercice.ForeColor.R == Control.DefaultForeColor.R
                && this._tbExercice.ForeColor.G == Control.DefaultForeColor.G
                && this._tbExercice.ForeColor.B == Control.DefaultForeColor.B)
                this._tbExercice.ForeColor = CstColors.ForeColor_Input;
            this._tbExercice.Font = PaieFontHelper.NewPaieFont_Input();

            this._tbExercice.Minimum = this._premierExercice;
            // Overrides the designer maximum of 2999.
            this._tbExercice.Maximum = 2099;
            this._tbExercice.Value = DateTime.Now.Year;
        }

        /// <summary>
        /// Méthode retournant le CICE correspondant à l'option sélectionné
        /// </summary>
        /// <returns>le CICE correspondant à l'option sélectionné</returns>
        private ICICE _getCICESelectionne()
        {
            // Returns null when the list is empty or nothing is selected. The casts expect an
            // UbiBindingSource whose items are CICEBindingObject.
            if ((this._cbRapportCICE.DataSource as UbiBindingSource).Count >= 1 && this._cbRapportCICE.SelectedIndex >= 0)
            {
                return (this._cbRapportCICE.SelectedItem as CICEBindingObject).CICEInstance;
            }

            return null;
        }

        /// <summary>
        /// Méthode de filtrage des combobox dépendant de l'exercice des CICE
        /// </summary>
        /// <param name="dataSource">la source de données du combobox à filtrer</param>
        public static void FiltreRapportsExercice(Object dataSource, Int32 exercice, out Int32 indexDernierRapportConsulte, out Boolean isEmpty)
        {
            CICEBindingObject rapportistrationDernierRapportConsulte = null;
            // The list is changed in place, so the caller's data source loses the reports of other
            // years.
            List<CICEBindingObject> listeRapports = (List<CICEBindingObject>)dataSource;
            List<int> listeIndexRapportsASupprimer = new List<int>();

            //On sépare les listes des CICE et dit s'il y a des CICE de la même année et le rapportistration le plus récemment consulté où leur index
            for (int i = 0; i < listeRapports.Count; i++)
            {
                CICEBindingObject rapport = listeRapports[i];

                // Indices are collected and removed after the loop, which keeps i valid while
                // scanning.
                if (rapport.Exercice != exercice)
                {
                    listeIndexRapportsASupprimer.Add(i);
                    continue;
                }

                if (rapportistrationDernierRapportConsulte == null)
                {
                    rapportistrationDernierRapportConsulte = rapport;
                    continue;
                }

                // A later report replaces the candidate only if its date is strictly newer, or its
                // date is equal and its hour is strictly newer. On a full tie, the report listed
                // first is kept.
                int comparaisonDateDerniereConsultation = PaieOutils.CompareNullableProperty(rapportistrationDernierRapportConsulte.DateDerniereConsultation, rapport.DateDerniereConsultation);

                //Si le CICE est consulté plus récemment
                if (comparaisonDateDerniereConsultation < 0)
                {
                    rapportistrationDernierRapportConsulte = rapport;
                    continue;
                }

                //Sinon, comparaison des heures de consultation
                if (comparaisonDateDerniereConsultation == 0)
                {
                    if (PaieOutils.CompareNullableProperty(rapportistrationDernierRapportConsulte.HeureDerniereConsultation, rapport.HeureDerniereConsultation) < 0)
                    {
                        rapportistrationDernierRapportConsulte = rapport;
                        continue;
                    }
                }
            }

            // Removal runs backwards so the remaining indices stay correct: for indices [0, 2],
            // index 2 is removed first, then index 0.
            for (int i = listeIndexRapportsASupprimer.Count - 1; i >= 0; i--)
            {
                listeRapports.RemoveAt(listeIndexRapportsASupprimer[i]);
            }

            if (rapportistrationDernierRapportConsulte != null)
            {
                // The index is taken after removal, so it refers to the filtered list. For
                // example, with [2023 A, 2024 B, 2024 C], year 2024 and C most recent, the list
                // becomes [B, C] and the index is 1.
                indexDernierRapportConsulte = listeRapports.IndexOf(rapportistrationDernierRapportConsulte);
            }
            else
            {
                // No report for the year, so the combo selection is cleared.
                indexDernierRapportConsulte = -1;
            }

            isEmpty = listeRapports == null || listeRapports.Count == 0;
        }

        private void _filtreCBRapportsExercice(Object dataSource)
        {
            Int32 exerciceSelectionne = this._getExerciceSelectionne();
            Boolean isEmpty;

            FiltreRapportsExercice(dataSource, exerciceSelectionne, out this._indexDernierRapportConsulte, out isEmpty);

            // While loading, only the index is stored; OnLoad applies it.
            if(!this._loading) 
                this._cbRapportCICE.SelectedIndex = this._indexDernierRapportConsulte;

            // With no report, create mode is forced and both the open radio button and the combo
            // are disabled. Otherwise open mode is selected.
            this._rbOuvrirRapport.Checked = !isEmpty;
            this._rbCreerRapport.Checked = isEmpty;
            this._rbOuvrirRapport.Enabled = !isEmpty;
            this._cbRapportCICE.Enabled = !isEmpty;
        }

        private void _synchroniseAffichage()
        {
            // Called by both radio handlers: the combo is usable only in open mode.
            this._cbRapportCICE.Enabled = this._rbOuvrirRapport.Checked;
        }

        private void _rbCreerRapport_CheckedChanged(object sender, System.EventArgs e)
        {
            this._synchroniseAffichage();
        }

        private void _rbOuvrirRapport_CheckedChanged(object sender, System.EventArgs e)
        {
            this._synchroniseAffichage();
        }

        private void _btGererRapports_Click(object sender, System.EventArgs e)
        {
            // Modal, so the reload runs only after the management list is closed.
            CICEListe.AfficheModale(-1, true, this);

            this._cbRapportCICE.ReloadDataSource();
        }
       
        private void _btRapport_Click(object sender, System.EventArgs e)
        {
            if (this._rbOuvrirRapport.Checked)
            {
                //Si on a demandé à ouvrir un rapport, on vérifie qu'un rapport est sélectionné
                if (this._rbOuvrirRapport.Checked && this._cbRapportCICE.SelectedIndex == -1)
                {
                    PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez sélectionner un rapport");
                    return;
                }

                // The viewer receives the year and the selected report. The two other arguments
                // are left null.
                CICERapport.AfficheModale(this._getExerciceSelectionne(), this._getCICESelectionne(), null, null, this);
            }
            else
            {
                CICECreation.AfficheModale(this._getExerciceSelectionne(), this);
                // The reload shows the new report, and the filter then reselects the most recently
                // consulted one.
                this._cbRapportCICE.ReloadDataSource();
            }
        }

        private void _tbExercice_ValueChanged(object sender, EventArgs e)
        {
            // Reloading re-runs the year filter and the choice of default report for the new year.
            this._cbRapportCICE.ReloadDataSource();
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container before the base class does its own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: it wires every event handler and gives the spinner a 2011–2999 range
        /// with value 2011, which _filltbExercice then replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbRapportCICE_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CICEChoix));
            this._rbCreerRapport = new PaieRadioButton();
            this._rbOuvrirRapport = new PaieRadioButton();
            this._cbRapportCICE = new PaieCBListe();
            this._btGererRapports = new PaieButton();
            this._btRapport = new PaieButton();
            this._lbExercice = new PaieLabelNew();
            this._tbExercice = new IntegerUpDown();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbRapportCICE)).BeginInit();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._tbExercice);
            this.PnFicheContainer.Controls.Add(this._lbExercice);
            this.PnFicheContainer.Controls.Add(this._btGererRapports);
            this.PnFicheContainer.Controls.Add(this._cbRapportCICE);
            this.PnFicheContainer.Controls.Add(this._rbOuvrirRapport);
            this.PnFicheContainer.Controls.Add(this._rbCreerRapport);
            this.PnFicheContainer.Size = new System.Drawing.Size(434, 214);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(454, 214);
            // 
            // PnActions
            // 
            this.PnActions.Controls.Add(this._btRapport);
            this.PnActions.Location = new System.Drawing.Point(0, 214);
            this.PnActions.Size = new System.Drawing.Size(454, 50);
            this.PnActions.Controls.SetChildIndex(this._btRapport, 0);
            this.PnActions.Controls.SetChildIndex(this.BtOK, 0);
            // 
            // _rbCreerRapport
            // 
            this._rbCreerRapport.AutoSize = true;
            this._rbCreerRapport.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbCreerRapport.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._rbCreerRapport.Location = new System.Drawing.Point(42, 149);
            this._rbCreerRapport.Name = "_rbCreerRapport";
            this._rbCreerRapport.Size = new System.Drawing.Size(116, 18);
            this._rbCreerRapport.TabIndex = 1;
            this._rbCreerRapport.TabStop = true;
            this._rbCreerRapport.Text = "Créer un rapport";
            this._rbCreerRapport.UseVisualStyleBackColor = true;
            this._rbCreerRapport.CheckedChanged += new System.EventHandler(this._rbCreerRapport_CheckedChanged);
            // 
            // _rbOuvrirRapport
            // 
            this._rbOuvrirRapport.AutoSize = true;
            this._rbOuvrirRapport.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbOuvrirRapport.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._rbOuvrirRapport.Location = new System.Drawing.Point(42, 88);
            this._rbOuvrirRapport.Name = "_rbOuvrirRapport";
            this._rbOuvrirRapport.Size = new System.Drawing.Size(119, 18);
            this._rbOuvrirRapport.TabIndex = 2;
            this._rbOuvrirRapport.TabStop = true;
            this._rbOuvrirRapport.Text = "Ouvrir un rapport";
            this._rbOuvrirRapport.UseVisualStyleBackColor = true;
            this._rbOuvrirRapport.CheckedChanged += new System.EventHandler(this._rbOuvrirRapport_CheckedChanged);
            // 
            // _cbRapportCICE
            // 
            this._cbRapportCICE.Classe = PaieCBListe.ClasseType.CICE;
            this._cbRapportCICE.CustomStyle = PaieCBListe.PaieStyle.None;
            this._cbRapportCICE.DataSourceExterne = null;
            _cbRapportCICE_DesignTimeLayout.LayoutString = resources.GetString("_cbRapportCICE_DesignTimeLayout.LayoutString");
            this._cbRapportCICE.DesignTimeLayout = _cbRapportCICE_DesignTimeLayout;
            this._cbRapportCICE.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbRapportCICE.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._cbRapportCICE.Location = new System.Drawing.Point(61, 111);
            this._cbRapportCICE.Name = "_cbRapportCICE";
            this._cbRapportCICE.ProprieteAffichee = PaieCBListe.ProprieteType.Libelle;
            this._cbRapportCICE.SelectedIndex = -1;
            this._cbRapportCICE.SelectedItem = null;
            this._cbRapportCICE.Size = new System.Drawing.Size(221, 22);
            this._cbRapportCICE.TabIndex = 4;
            this._cbRapportCICE.Text = "paieCBEnum2";
            this._cbRapportCICE.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _btGererRapports
            // 
            this._btGererRapports.ActionBindingSource = this.BindingSource;
            this._btGererRapports.Location = new System.Drawing.Point(290, 111);
            this._btGererRapports.Name = "_btGererRapports";
            this._btGererRapports.Size = new System.Drawing.Size(109, 23);
            this._btGererRapports.TabIndex = 5;
            this._btGererRapports.Text = "Gérer les rapports";
            this._btGererRapports.Click += new System.EventHandler(this._btGererRapports_Click);
            // 
            // _btRapport
            // 
            this._btRapport.ActionBindingSource = this.BindingSource;
            this._btRapport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btRapport.CustomStyle = PaieButton.PaieStyle.Classic;
            this._btRapport.Location = new System.Drawing.Point(280, 14);
            this._btRapport.Name = "_btRapport";
            this._btRapport.Size = new System.Drawing.Size(75, 23);
            this._btRapport.TabIndex = 8;
            this._btRapport.Text = "Rapport";
            this._btRapport.Click += new System.EventHandler(this._btRapport_Click);
            // 
            // _lbExercice
            // 
            this._lbExercice.AutoEllipsis = true;
            this._lbExercice.AutoSize = true;
            this._lbExercice.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbExercice.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbExercice.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbExercice.Location = new System.Drawing.Point(39, 47);
            this._lbExercice.Name = "_lbExercice";
            this._lbExercice.Size = new System.Drawing.Size(138, 14);
            this._lbExercice.TabIndex = 6;
            this._lbExercice.Text = "Sélectionnez l'exercice :";
            // 
            // _tbExercice
            // 
            this._tbExercice.Location = new System.Drawing.Point(182, 45);
            this._tbExercice.Maximum = 2999;
            this._tbExercice.Minimum = 2011;
            this._tbExercice.Name = "_tbExercice";
            this._tbExercice.Size = new System.Drawing.Size(52, 20);
            this._tbExercice.TabIndex = 8;
            this._tbExercice.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._tbExercice.Value = 2011;
            this._tbExercice.ValueChanged += new System.EventHandler(this._tbExercice_ValueChanged);
            // 
            // CICEChoix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 324);
            this.Name = "CICEChoix";
            this.Text = "CICEChoix";
            this.PnFicheContainer.ResumeLayout(false);
            this.PnFicheContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbRapportCICE)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
