/*
 * Small window where the user picks a rubrique number from the technical specification list and
 * asks the owning assistant to select that rubrique. The two public constructors differ only in
 * the source of the list, a DADSU or a DSN manager; both pass it to the private constructor. The
 * private constructor binds it to the combo. The owner must implement
 * IAssistantDeclaration_FonctionRecherche; if it does not, _assistant is null and the button and
 * the close notification do nothing.
 */
namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    using AlteTra.CalculsDADSU.Cahier;
    using AlteTra.Desktop.Forms.DADSU.Pages;
    using AlteTra.Desktop.Forms.Tools;
    using AlteTra.Desktop.Forms.Tools.Controls;
    using AlteTra.Desktop.Forms.Tools.Helpers;
    using AlteTra.Desktop.Forms.Tools.Templates;
    using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
    using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class DADSURecherche : PaieFiche
    {
        #region Variables locales

        /// <summary>
        /// Référence sur l'assistant main.
        /// </summary>
        private readonly IAssistantDeclaration_FonctionRecherche _assistant;

        private System.ComponentModel.IContainer components;
        private PaieLabelNew _lbRecherche;
        private PaieCBListe _cbRecherche;
        private PaieButton _btSuivante;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur.
        /// </summary>
        private DADSURecherche()
            : this(null, (List<SxxBase>)null)
        {
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="owner">Référence sur la fiche mère</param>
        /// <param name="dadsuPaieManager">Référence sur le manager</param>
        public DADSURecherche(PaieForm owner, DADSUPaieManager dadsuPaieManager)
            : this(owner, dadsuPaieManager.Dadsu.ListeRubriquesCahierTechnique.FindAllDonnees())
        {
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="owner">Référence sur la fiche mère</param>
        /// <param name="dsnPaieManager">Référence sur le manager</param>
        public DADSURecherche(PaieForm owner, DSNPaieManager dsnPaieManager)
            : this(owner, dsnPaieManager.Dsn.ListeRubriquesCahierTechnique.FindAllDonnees())
        {
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="owner">Référence sur la fiche mère</param>
        /// <param name="rubriques">Liste des rubriques du cahier technique</param>
        private DADSURecherche(PaieForm owner, List<SxxBase> rubriques)
            : base(TypeFiche.Fermer, owner)
        {
            InitializeComponent();
            _assistant = owner as IAssistantDeclaration_FonctionRecherche;
            Title = "Recherche ...";
            ShowHeader = false;
            
            // Préparation des données de la combo
            if (rubriques != null)
            {
                // The combo is bound only when a list is given; the parameterless constructor
                // passes null and leaves the combo empty.
                _cbRecherche.DataSource = rubriques;

                // The number is both the stored value and the displayed text. The drop-down adds
                // the name as a second, wider column to help the choice.
                _cbRecherche.ValueMember = "Numero";
                _cbRecherche.DisplayMember = "Numero";
                
                _cbRecherche.DropDownList.Columns.Add("Numero");
                _cbRecherche.DropDownList.Columns["Numero"].Width = 150;
                _cbRecherche.DropDownList.Columns.Add("Nom");
                _cbRecherche.DropDownList.Columns["Nom"].Width = 300;
                _cbRecherche.AutoComplete = true;
                _cbRecherche.SelectInDataSource = true;
            }
        }
        #endregion

        #region Methodes privées

        /// <summary>
        /// Appel du controle de la rubrique sélectionnée.
        /// </summary>
        private void _btSuivante_Click(object sender, EventArgs e)
        {
            // When SynchroniseRubrique returns false, a message is shown. In the simplified view,
            // the message also suggests trying again in the full view. When the rubrique is found,
            // nothing is shown.
            if (_assistant != null && !_assistant.SynchroniseRubrique((string)_cbRecherche.Value))
            {
                if (_assistant.Recherche_VueSimplifiee)
                {
                    PaieMessageBoxHelper.PaieMessageBox(this, "La rubrique " + (string)_cbRecherche.Value + " n'a pas été trouvée dans cette vue." + "\n Vous pouvez essayer en vue complète.", "Rubrique non trouvée");
                }
                else
                {
                    PaieMessageBoxHelper.PaieMessageBox(this, "La rubrique " + (string)_cbRecherche.Value + " n'a pas été trouvée.", "Rubrique non trouvée");
                }
            }
        }
        #endregion

        #region Methodes de la fenêtre

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // The assistant is told the search window has closed only while it still references a
            // search form.
            if (_assistant != null && _assistant.FormRecherche != null)
            {
                _assistant.OnRechercheClosed();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Designer setup of the label, the combo and the "Suivante" button, whose click runs
        /// _btSuivante_Click.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout cbRechercheLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DADSURecherche));
            _lbRecherche = new PaieLabelNew();
            _cbRecherche = new PaieCBListe();
            _btSuivante = new PaieButton();
            PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)BindingSource).BeginInit();
            PnContenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_cbRecherche).BeginInit();
            SuspendLayout();
            // 
            // PnFicheContainer
            // 
            PnFicheContainer.Controls.Add(_btSuivante);
            PnFicheContainer.Controls.Add(_cbRecherche);
            PnFicheContainer.Controls.Add(_lbRecherche);
            PnFicheContainer.Size = new System.Drawing.Size(458, 113);
            // 
            // PnContenu
            // 
            PnContenu.Size = new System.Drawing.Size(478, 113);
            // 
            // PnActions
            // 
            PnActions.Location = new System.Drawing.Point(0, 113);
            PnActions.Size = new System.Drawing.Size(478, 50);
            // 
            // _lbRecherche
            // 
            _lbRecherche.AutoSize = true;
            _lbRecherche.CustomStyle = PaieLabelNew.PaieStyle.None;
            _lbRecherche.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbRecherche.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbRecherche.Location = new System.Drawing.Point(33, 35);
            _lbRecherche.Name = "_lbRecherche";
            _lbRecherche.Size = new System.Drawing.Size(198, 14);
            _lbRecherche.TabIndex = 0;
            _lbRecherche.Text = "Recherche de la rubrique numéro :";
            // 
            // _cbRecherche
            // 
            _cbRecherche.CustomStyle = PaieCBListe.PaieStyle.None;
            cbRechercheLayout.LayoutString = resources.GetString("_cbRecherche_DesignTimeLayout.LayoutString");
            _cbRecherche.DesignTimeLayout = cbRechercheLayout;
            _cbRecherche.Font = new System.Drawing.Font("Tahoma", 9F);
            _cbRecherche.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _cbRecherche.Location = new System.Drawing.Point(36, 52);
            _cbRecherche.Name = "_cbRecherche";
            _cbRecherche.SelectedIndex = -1;
            _cbRecherche.SelectedItem = null;
            _cbRecherche.Size = new System.Drawing.Size(281, 22);
            _cbRecherche.TabIndex = 1;
            _cbRecherche.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _btSuivante
            // 
            _btSuivante.ActionBindingSource = BindingSource;
            _btSuivante.Location = new System.Drawing.Point(323, 51);
            _btSuivante.Name = "_btSuivante";
            _btSuivante.Size = new System.Drawing.Size(75, 23);
            _btSuivante.TabIndex = 2;
            _btSuivante.Text = "Suivante";
            _btSuivante.Click += new EventHandler(_btSuivante_Click);
            // 
            // DADSURecherche
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(478, 223);
            Name = "DADSURecherche";
            Text = "DADSURecherche";
            PnFicheContainer.ResumeLayout(false);
            PnFicheContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)BindingSource).EndInit();
            PnContenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_cbRecherche).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
