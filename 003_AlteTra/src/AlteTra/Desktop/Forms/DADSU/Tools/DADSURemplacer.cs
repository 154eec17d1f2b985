/*
 * Shows a modal OK/Cancel dialog for choosing a writable technical-spec rubric, the old value to
 * match (or any value) and the new value to put in. The constructors narrow the DADSU or DSN entry
 * points to one that takes the rubric list. That constructor keeps only the non-read-only rubrics,
 * binds them to the combo and can preselect the rubric being edited. The caller reads the choices
 * back through the four read-only properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;

namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    internal class DADSURemplacer : PaieFicheModale
    {
        private IContainer components;
        private PaieCBListe _cbRubrique;
        private PaieLabelNew _lbRubrique;
        private PaieTextBox _tbNouvelleValeur;
        private PaieTextBox _tbAncienneValeur;
        private PaieLabelNew _lbNouvelleValeur;
        private PaieRadioButton _rbAucuneValeur;
        private PaieRadioButton _rbAncienneValeur;
        private PaieLabelNew _lbFormatDate;

        /// <summary>
        /// The cast to ListeSxxBases picks the list overload among the three-argument constructors.
        /// With a null list the combo stays unbound.
        /// </summary>
        private DADSURemplacer()
            : this(null, (ListeSxxBases)null, null)
        {
        }

        /// <summary>
        /// dadsuPaie is dereferenced before the base constructor runs, so it must not be null.
        /// </summary>
        public DADSURemplacer(PaieForm owner, DADSUPaie dadsuPaie, DADSU_Edit editEnCours)
            : this(owner, dadsuPaie.ListeRubriquesCahierTechnique, editEnCours)
        {
        }

        public DADSURemplacer(PaieForm owner, DSNPaie dsnPaie, DADSU_Edit editEnCours)
            : this(owner, dsnPaie.ListeRubriquesCahierTechnique, editEnCours)
        {
        }

        public DADSURemplacer(PaieForm owner, ListeSxxBases listeRubriquesCahierTechnique, DADSU_Edit editEnCours)
            : base(PaieFiche.TypeFiche.OKAnnuler, owner)
        {
            InitializeComponent();
            base.Title = "Remplacer ...";
            base.ShowHeader = false;

            // Chargement de la liste des lignes du cahier technique
            if (listeRubriquesCahierTechnique != null)
            {
                List<SxxDonnee> listeDonnees = new List<SxxDonnee>();

                // Uniquement les éléments à écriture autorisée pour le calcul
                foreach (SxxDonnee unSxxDonnee in listeRubriquesCahierTechnique.FindAllDonnees())
                {
                    // Read-only rubrics are left out, so only writable ones can be picked.
                    if (!unSxxDonnee.LectureSeule)
                    {
                        listeDonnees.Add(unSxxDonnee);
                    }
                }

                _cbRubrique.DataSource = listeDonnees;
                // Value is the rubric number, which the Rubrique property returns. The text shown
                // comes from NumeroEtLabel.
                _cbRubrique.ValueMember = "Numero";
                _cbRubrique.DisplayMember = "NumeroEtLabel";

                _cbRubrique.DropDownList.Columns.Add("Numero");
                _cbRubrique.DropDownList.Columns["Numero"].Width = 150;
                _cbRubrique.DropDownList.Columns.Add("Nom");
                _cbRubrique.DropDownList.Columns["Nom"].Width = 300;

                _cbRubrique.AutoComplete = true;
                _cbRubrique.SelectInDataSource = true;

                if (editEnCours != null)
                {
                    // Only runs when a list was given. editEnCours.Rubrique must not be null. Its
                    // number is preselected and its current value fills the old-value box.
                    _cbRubrique.Value = editEnCours.Rubrique.Numero;
                    _tbAncienneValeur.Text = editEnCours.Rubrique.Valeur;
                }
            }

            // Makes "match this value" the default mode, which keeps the old-value box visible.
            _rbAncienneValeur.Checked = true;
        }

        /// <summary>
        /// Null when nothing is selected or the value is not a string.
        /// </summary>
        public string Rubrique => _cbRubrique.Value as string;

        /// <summary>
        /// AncienneValeur still returns the box's text when this is true, because the box is only
        /// hidden.
        /// </summary>
        public bool AucuneValeur => _rbAucuneValeur.Checked;

        public string AncienneValeur => _tbAncienneValeur.Text;

        public string NouvelleValeur => _tbNouvelleValeur.Text;

        private void _rbAncienneValeur_CheckedChanged(object sender, EventArgs e)
        {
            // Hides the old-value box once the radio is unchecked, and shows it again when the
            // radio is checked.
            _tbAncienneValeur.Visible = _rbAncienneValeur.Checked;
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
        /// Designer-generated layout. The combo's grid layout is loaded from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout cbRubriqueLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DADSURemplacer));
            this._cbRubrique = new PaieCBListe();
            this._lbRubrique = new PaieLabelNew();
            this._lbNouvelleValeur = new PaieLabelNew();
            this._tbAncienneValeur = new PaieTextBox();
            this._tbNouvelleValeur = new PaieTextBox();
            this._rbAncienneValeur = new PaieRadioButton();
            this._rbAucuneValeur = new PaieRadioButton();
            this._lbFormatDate = new PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbRubrique)).BeginInit();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._lbFormatDate);
            this.PnFicheContainer.Controls.Add(this._rbAucuneValeur);
            this.PnFicheContainer.Controls.Add(this._rbAncienneValeur);
            this.PnFicheContainer.Controls.Add(this._tbNouvelleValeur);
            this.PnFicheContainer.Controls.Add(this._tbAncienneValeur);
            this.PnFicheContainer.Controls.Add(this._lbNouvelleValeur);
            this.PnFicheContainer.Controls.Add(this._cbRubrique);
            this.PnFicheContainer.Controls.Add(this._lbRubrique);
            this.PnFicheContainer.Size = new System.Drawing.Size(348, 216);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(368, 216);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 216);
            this.PnActions.Size = new System.Drawing.Size(368, 50);
            // 
            // _cbRubrique
            // 
            this._cbRubrique.CustomStyle = PaieCBListe.PaieStyle.None;
            this._cbRubrique.DataSourceExterne = null;
            cbRubriqueLayout.LayoutString = resources.GetString("_cbRubrique_DesignTimeLayout.LayoutString");
            this._cbRubrique.DesignTimeLayout = cbRubriqueLayout;
            this._cbRubrique.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbRubrique.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._cbRubrique.Location = new System.Drawing.Point(57, 31);
            this._cbRubrique.Name = "_cbRubrique";
            this._cbRubrique.SelectedIndex = -1;
            this._cbRubrique.SelectedItem = null;
            this._cbRubrique.Size = new System.Drawing.Size(258, 22);
            this._cbRubrique.TabIndex = 3;
            this._cbRubrique.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _lbRubrique
            // 
            this._lbRubrique.AutoSize = true;
            this._lbRubrique.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbRubrique.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbRubrique.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbRubrique.Location = new System.Drawing.Point(34, 14);
            this._lbRubrique.Name = "_lbRubrique";
            this._lbRubrique.Size = new System.Drawing.Size(178, 14);
            this._lbRubrique.TabIndex = 2;
            this._lbRubrique.Text = "Remplacer la rubrique numéro :";
            // 
            // _lbNouvelleValeur
            // 
            this._lbNouvelleValeur.AutoSize = true;
            this._lbNouvelleValeur.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbNouvelleValeur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNouvelleValeur.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbNouvelleValeur.Location = new System.Drawing.Point(34, 152);
            this._lbNouvelleValeur.Name = "_lbNouvelleValeur";
            this._lbNouvelleValeur.Size = new System.Drawing.Size(80, 14);
            this._lbNouvelleValeur.TabIndex = 5;
            this._lbNouvelleValeur.Text = "par la valeur :";
            // 
            // _tbAncienneValeur
            // 
            this._tbAncienneValeur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbAncienneValeur.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._tbAncienneValeur.Location = new System.Drawing.Point(57, 83);
            this._tbAncienneValeur.Name = "_tbAncienneValeur";
            this._tbAncienneValeur.Size = new System.Drawing.Size(258, 22);
            this._tbAncienneValeur.TabIndex = 6;
            this._tbAncienneValeur.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _tbNouvelleValeur
            // 
            this._tbNouvelleValeur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNouvelleValeur.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._tbNouvelleValeur.Location = new System.Drawing.Point(57, 169);
            this._tbNouvelleValeur.Name = "_tbNouvelleValeur";
            this._tbNouvelleValeur.Size = new System.Drawing.Size(258, 22);
            this._tbNouvelleValeur.TabIndex = 7;
            this._tbNouvelleValeur.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _rbAncienneValeur
            // 
            this._rbAncienneValeur.AutoSize = true;
            this._rbAncienneValeur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbAncienneValeur.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._rbAncienneValeur.Location = new System.Drawing.Point(37, 64);
            this._rbAncienneValeur.Name = "_rbAncienneValeur";
            this._rbAncienneValeur.Size = new System.Drawing.Size(147, 18);
            this._rbAncienneValeur.TabIndex = 8;
            this._rbAncienneValeur.TabStop = true;
            this._rbAncienneValeur.Text = "qui contient la valeur :";
            this._rbAncienneValeur.UseVisualStyleBackColor = true;
            this._rbAncienneValeur.CheckedChanged += new System.EventHandler(this._rbAncienneValeur_CheckedChanged);
            // 
            // _rbAucuneValeur
            // 
            this._rbAucuneValeur.AutoSize = true;
            this._rbAucuneValeur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbAucuneValeur.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._rbAucuneValeur.Location = new System.Drawing.Point(37, 112);
            this._rbAucuneValeur.Name = "_rbAucuneValeur";
            this._rbAucuneValeur.Size = new System.Drawing.Size(153, 18);
            this._rbAucuneValeur.TabIndex = 9;
            this._rbAucuneValeur.TabStop = true;
            this._rbAucuneValeur.Text = "quelle que soit la valeur";
            this._rbAucuneValeur.UseVisualStyleBackColor = true;
            // 
            // _lbFormatDate
            // 
            this._lbFormatDate.AutoEllipsis = true;
            this._lbFormatDate.AutoSize = true;
            this._lbFormatDate.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbFormatDate.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFormatDate.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbFormatDate.Location = new System.Drawing.Point(4, 199);
            this._lbFormatDate.Name = "_lbFormatDate";
            this._lbFormatDate.Size = new System.Drawing.Size(180, 14);
            this._lbFormatDate.TabIndex = 11;
            this._lbFormatDate.Text = "Pour les dates, saisir JJMMAAAA";
            // 
            // DADSURemplacer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 326);
            this.Name = "DADSURemplacer";
            this.Text = "DADSURemplacer";
            this.PnFicheContainer.ResumeLayout(false);
            this.PnFicheContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbRubrique)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
