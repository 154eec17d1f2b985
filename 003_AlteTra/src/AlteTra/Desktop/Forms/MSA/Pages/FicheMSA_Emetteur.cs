/*
 * Displays and edits the issuing company's header for an MSA declaration (identifier, company
 * name, currency code and MSA organisation code) through the inherited BindingSource. The company
 * object arrives through the constructor or the Emetteur property. The constructor, the setter and
 * OnLoad each call _initControls, which sets read-only mode from the declaration status and
 * registers the editable fields again. A changed organisation code is pushed on when its combo
 * loses focus, and OnReinitialiser resets the declaration header from whichever field is current.
 */
#define TRACE
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using AlteTra.Desktop.Forms.MSA.Tools;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using Valdera.Kernel.Core;
using Janus.Windows.GridEX;

namespace AlteTra.Desktop.Forms.MSA.Pages
{
    internal class FicheMSA_Emetteur : MSAFicheControl
    {
        private DeclarationDtsMsaEntreprise _emetteur;
        private string _idEntreprise;
        /// <summary>
        /// Last organisation code seen, so the LostFocus handler reacts only to a real change.
        /// </summary>
        private string _codeOrganismeMSA;

        /// <summary>
        /// Données de l'emetteur à afficher
        /// </summary>
        public DeclarationDtsMsaEntreprise Emetteur
        {
            get { return _emetteur; }
            set
            {
                // LigneEnCours is assigned before the null check, so assigning null clears it
                // while the BindingSource keeps the previous company and the controls stay as they
                // were.
                LigneEnCours = value;
                _emetteur = value;
                if (_emetteur != null)
                {
                    BindingSource.DataSource = _emetteur;
                    _initControls();
                }
            }
        }

        public FicheMSA_Emetteur(DeclarationDtsMsaEntreprise donneesEmetteur)
            : base(donneesEmetteur)
        {
            InitializeComponent();
            _emetteur = donneesEmetteur;
            // Only the type is given here; the object is bound in OnLoad or by the setter.
            // _emetteur must be assigned before _initControls, which reads it through the Emetteur
            // getter.
            BindingSource.DataSourceType = typeof(DeclarationDtsMsaEntreprise);
            _initControls();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (_emetteur != null)
            {
                // Binding happens before base.OnLoad raises the Load event, so Load handlers find
                // the fields already filled.
                BindingSource.DataSource = _emetteur;

                _initControls();
            }

            base.OnLoad(e);
        }

        private void _initControls()
        {
            if (Emetteur != null)
            {
                // si le fichier ou tous ses éléments ne doivent pas être modifiables
                LectureSeule = Emetteur.Declaration.Msa.Statut == StatutMSA.Envoyee;

                // récupération du code entreprise et du code msa
                _idEntreprise = Emetteur.IdMSAEntreprise;
                _codeOrganismeMSA = Emetteur.CodeOrganismeMSA;

                // comportements supplémentaires des controles concernant leur modification
                _cbCodeMSAEmission.LostFocus += _cbCodeMSAEmission_LostFocus;

                // et ajout des controles à la liste de ceux que l'on étudie
                ClearListEdit();
                AddMSAEdit(Emetteur.ChampsIdMSAEntreprise.Longueur, Emetteur.ChampsIdMSAEntreprise, _tbIdentifiantEntreprise, _lbIdentifiantEntreprise.Text);
                AddMSAEdit(Emetteur.ChampsCodeDevise.Longueur, Emetteur.ChampsCodeDevise, _tbCodeDevise, _lbCodeDevise.Text);
                AddMSAEdit(Emetteur.ChampsRaisonSociale.Longueur, Emetteur.ChampsRaisonSociale, _tbRaisonsociale, _lbRaisonsociale.Text);
                // The organisation code uses the list variant, which pairs the combo with the text
                // box placed just to its right.
                AddMSAEdit_ChampsListe(Emetteur.ChampsCodeOrganismeMSA.Longueur, Emetteur.ChampsCodeOrganismeMSA, _cbCodeMSAEmission, _tbCodeMSAEmission, _lbCodeMSAEmission.Text);
            }
        }

        private void _cbCodeMSAEmission_LostFocus(object sender, EventArgs e)
        {
            // Example: with a cached code "A", choosing "B" stores "B" and calls the helper once;
            // leaving focus again with "B" does nothing, and an empty code is never propagated.
            if (!string.IsNullOrEmpty(Emetteur.CodeOrganismeMSA) && Emetteur.CodeOrganismeMSA != _codeOrganismeMSA)
            {
                _codeOrganismeMSA = Emetteur.CodeOrganismeMSA;
                MSAPaieHelper.SetCodeOrganismeMSA(Emetteur.CodeOrganismeMSA, CurrentPaieMainManager, new UbiErrorContainer());
            }
        }

        /// <summary>
        /// Permet de réinitialiser les données de pré remplissage de la ligne désignée
        /// <param name="zone">Si oui, on réinitialise le champ sélectionnée uniquement</param>
        /// <param name="salarie">Si oui, on réinitialise le salarié entier</param>
        /// <param name="etablissement">Si oui, on réinitialise l'établissement entier</param>
        /// <param name="declaration">Si oui, on réinitialise le fichier entier</param>
        /// </summary>
        public override void OnReinitialiser(bool zone, bool salarie, bool etablissement, bool declaration)
        {
            if (zone && CurrentZone != null)
            {
                MSA_Edit monDataEdit = CurrentZone as MSA_Edit;
                // Only the identifier and organisation code fields are handled; the identifier
                // case passes a null code, and the combo case passes its value, which is null when
                // that value is not a string.
                if (monDataEdit != null && monDataEdit.CtrlEdit == _tbIdentifiantEntreprise)
                {
                    Emetteur.Declaration.MiseAJourInfosEnteteEntreprise(Emetteur.IdMSAEntreprise, null);
                }
                else if (monDataEdit != null && monDataEdit.CtrlEdit == _cbCodeMSAEmission)
                {
                    Emetteur.Declaration.MiseAJourInfosEnteteEntreprise(Emetteur.IdMSAEntreprise, _cbCodeMSAEmission.Value as string);
                }
            }
        }

        public override string Libelle
        {
            get { return Titre; }
        }

        public override string Titre
        {
            // Example: RaisonSociale "X" gives "Entreprise (PE11) : X " with a trailing space;
            // _emetteur must not be null here.
            get { return string.Format("Entreprise (PE11) : {0} ", _emetteur.RaisonSociale); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: each label sits at x 15, its control at x 199, and the combo's grid
        /// layout is read from the form resources.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            GridEXLayout cbCodeMSAEmission_DesignTimeLayout = new GridEXLayout();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FicheMSA_Emetteur));
            _tbIdentifiantEntreprise = new PaieTextBox();
            _lbIdentifiantEntreprise = new PaieLabel();
            _lbRaisonsociale = new PaieLabel();
            _tbRaisonsociale = new PaieTextBox();
            _lbCodeDevise = new PaieLabel();
            _tbCodeDevise = new PaieTextBox();
            _pcInfosGenerales = new PaieCollapsiblePanel();
            _tbCodeMSAEmission = new PaieTextBox();
            _cbCodeMSAEmission = new PaieCBListe();
            _lbCodeMSAEmission = new PaieLabel();
            ((ISupportInitialize)(BindingSource)).BeginInit();
            PanelContenuFiche.SuspendLayout();
            _pcInfosGenerales.PnContenu.SuspendLayout();
            _pcInfosGenerales.SuspendLayout();
            ((ISupportInitialize)(_cbCodeMSAEmission)).BeginInit();
            SuspendLayout();
            // 
            // BindingSource
            // 
            BindingSource.DataSource = typeof(DeclarationDtsMsaEntreprise);
            BindingSource.DataSourceType = typeof(DeclarationDtsMsaEntreprise);
            // 
            // PnTools
            // 
            PnTools.Size = new Size(786, 29);
            // 
            // PanelContenuFiche
            // 
            PanelContenuFiche.Controls.Add(_pcInfosGenerales);
            PanelContenuFiche.Size = new Size(786, 247);
            // 
            // PnPages
            // 
            PnPages.Location = new Point(0, 29);
            PnPages.Size = new Size(786, 0);
            // 
            // _tbIdentifiantentreprise
            // 
            _tbIdentifiantEntreprise.DataBindings.Add(new Binding("Text", BindingSource, "IdMSAEntreprise", true));
            _tbIdentifiantEntreprise.Font = new Font("Tahoma", 9F);
            _tbIdentifiantEntreprise.ForeColor = Color.FromArgb(0x4d, 0x4d, 0x4d);
            _tbIdentifiantEntreprise.Location = new Point(199, 7);
            _tbIdentifiantEntreprise.Name = "_tbIdentifiantEntreprise";
            _tbIdentifiantEntreprise.Size = new Size(150, 22);
            _tbIdentifiantEntreprise.TabIndex = 0;
            _tbIdentifiantEntreprise.VisualStyle = VisualStyle.Office2010;
            // 
            // _lbIdentifiantEntreprise
            // 
            _lbIdentifiantEntreprise.AutoSize = true;
            _lbIdentifiantEntreprise.Font = new Font("Tahoma", 9F);
            _lbIdentifiantEntreprise.ForeColor = Color.FromArgb(0x4d, 0x4d, 0x4d);
            _lbIdentifiantEntreprise.Location = new Point(15, 13);
            _lbIdentifiantEntreprise.Name = "_lbIdentifiantEntreprise";
            _lbIdentifiantEntreprise.Size = new Size(122, 14);
            _lbIdentifiantEntreprise.TabIndex = 1;
            _lbIdentifiantEntreprise.Text = "Identifiant entreprise";
            // 
            // _lbRaisonsociale
            // 
            _lbRaisonsociale.AutoSize = true;
            _lbRaisonsociale.Font = new Font("Tahoma", 9F);
            _lbRaisonsociale.ForeColor = Color.FromArgb(0x4d, 0x4d, 0x4d);
            _lbRaisonsociale.Location = new Point(15, 36);
            _lbRaisonsociale.Name = "_lbRaisonsociale";
            _lbRaisonsociale.Size = new Size(80, 14);
            _lbRaisonsociale.TabIndex = 3;
            _lbRaisonsociale.Text = "Raison sociale";
            // 
            // _tbRaisonsociale
            // 
            _tbRaisonsociale.DataBindings.Add(new Binding("Text", BindingSource, "RaisonSociale", true));
            _tbRaisonsociale.Font = new Font("Tahoma", 9F);
            _tbRaisonsociale.ForeColor = Color.FromArgb(0x4d, 0x4d, 0x4d);
            _tbRaisonsociale.Location = new Point(199, 31);
            _tbRaisonsociale.Name = "_tbRaisonsociale";
            _tbRaisonsociale.Size = new Size(320, 22);
            _tbRaisonsociale.TabIndex = 1;
            _tbRaisonsociale.VisualStyle = VisualStyle.Office2010;
            // 
            // _lbCodeDevise
            // 
            _lbCodeDevise.AutoSize = true;
            _lbCodeDevise.Font = new Font("Tahoma", 9F);
            _lbCodeDevise.ForeColor = Color.FromArgb(0x4d, 0x4d, 0x4d);
            _lbCodeDevise.Location = new Point(15, 60);
            _lbCodeDevise.Name = "_lbCodeDevise";
            _lbCodeDevise.Size = new Size(73, 14);
            _lbCodeDevise.TabIndex = 5;
            _lbCodeDevise.Text = "Code devise";
            // 
            // _tbCodeDevise
            // 
            _tbCodeDevise.DataBindings.Add(new Binding("Text", BindingSource, "CodeDevise", true));
            _tbCodeDevise.Font = new Font("Tahoma", 9F);
            _tbCodeDevise.ForeColor = Color.FromArgb(0x4d, 0x4d, 0x4d);
            _tbCodeDevise.Location = new Point(199, 55);
            _tbCodeDevise.Name = "_tbCodeDevise";
            _tbCodeDevise.Size = new Size(67, 22);
            _tbCodeDevise.TabIndex = 2;
            _tbCodeDevise.VisualStyle = VisualStyle.Office2010;
            // 
            // _pcInfosGenerales
            // 
            _pcInfosGenerales.Collapsable = false;
            _pcInfosGenerales.Dock = DockStyle.Top;
            _pcInfosGenerales.Location = new Point(0, 0);
            _pcInfosGenerales.Name = "_pcInfosGenerales";
            _pcInfosGenerales.PnContenu.Controls.Add(_tbCodeMSAEmission);
            _pcInfosGenerales.PnContenu.Controls.Add(_cbCodeMSAEmission);
            _pcInfosGenerales.PnContenu.Controls.Add(_lbCodeMSAEmission);
            _pcInfosGenerales.PnContenu.Controls.Add(_lbIdentifiantEntreprise);
            _pcInfosGenerales.PnContenu.Controls.Add(_lbCodeDevise);
            _pcInfosGenerales.PnContenu.Controls.Add(_tbIdentifiantEntreprise);
            _pcInfosGenerales.PnContenu.Controls.Add(_tbCodeDevise);
            _pcInfosGenerales.PnContenu.Controls.Add(_tbRaisonsociale);
            _pcInfosGenerales.PnContenu.Controls.Add(_lbRaisonsociale);
            _pcInfosGenerales.PnContenu.Dock = DockStyle.Fill;
            _pcInfosGenerales.PnContenu.Location = new Point(0, 30);
            _pcInfosGenerales.PnContenu.Name = "Contenu";
            _pcInfosGenerales.PnContenu.Size = new Size(786, 190);
            _pcInfosGenerales.Size = new Size(786, 220);
            _pcInfosGenerales.TabIndex = 6;
            _pcInfosGenerales.Titre = "Informations générales";
            // 
            // _tbCodeMSAEmission
            // 
            _tbCodeMSAEmission.Font = new Font("Tahoma", 9F);
            _tbCodeMSAEmission.ForeColor = Color.FromArgb(0x4d, 0x4d, 0x4d);
            _tbCodeMSAEmission.Location = new Point(245, 79);
            _tbCodeMSAEmission.Name = "_tbCodeMSAEmission";
            _tbCodeMSAEmission.ProprieteAssociee = "RaisonSociale";
            _tbCodeMSAEmission.Size = new Size(518, 22);
            _tbCodeMSAEmission.TabIndex = 20;
            _tbCodeMSAEmission.VisualStyle = VisualStyle.Office2010;
            // 
            // _cbCodeMSAEmission
            // 
            _cbCodeMSAEmission.CustomStyle = PaieCBListe.PaieStyle.None;
            _cbCodeMSAEmission.DataSourceExterne = null;
            cbCodeMSAEmission_DesignTimeLayout.LayoutString = resources.GetString("_cbCodeMSAEmission_DesignTimeLayout.LayoutString");
            _cbCodeMSAEmission.DesignTimeLayout = cbCodeMSAEmission_DesignTimeLayout;
            _cbCodeMSAEmission.Font = new Font("Tahoma", 9F);
            _cbCodeMSAEmission.ForeColor = Color.FromArgb(0x4d, 0x4d, 0x4d);
            _cbCodeMSAEmission.Location = new Point(199, 79);
            _cbCodeMSAEmission.Name = "_cbCodeMSAEmission";
            _cbCodeMSAEmission.SelectedIndex = -1;
            _cbCodeMSAEmission.SelectedItem = null;
            _cbCodeMSAEmission.Size = new Size(40, 22);
            _cbCodeMSAEmission.TabIndex = 3;
            _cbCodeMSAEmission.VisualStyle = VisualStyle.Office2010;
            // 
            // _lbCodeMSAEmission
            // 
            _lbCodeMSAEmission.AutoSize = true;
            _lbCodeMSAEmission.Font = new Font("Tahoma", 9F);
            _lbCodeMSAEmission.ForeColor = Color.FromArgb(0x4d, 0x4d, 0x4d);
            _lbCodeMSAEmission.Location = new Point(15, 84);
            _lbCodeMSAEmission.Name = "_lbCodeMSAEmission";
            _lbCodeMSAEmission.Size = new Size(122, 14);
            _lbCodeMSAEmission.TabIndex = 19;
            _lbCodeMSAEmission.Text = "Code organisme MSA";
            // 
            // FicheMSA_Emetteur
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "FicheMSA_Emetteur";
            Size = new Size(786, 305);
            ((ISupportInitialize)(BindingSource)).EndInit();
            PanelContenuFiche.ResumeLayout(false);
            _pcInfosGenerales.PnContenu.ResumeLayout(false);
            _pcInfosGenerales.PnContenu.PerformLayout();
            _pcInfosGenerales.ResumeLayout(false);
            ((ISupportInitialize)(_cbCodeMSAEmission)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private PaieTextBox _tbIdentifiantEntreprise;
        private PaieLabel _lbIdentifiantEntreprise;
        private PaieLabel _lbCodeDevise;
        private PaieTextBox _tbCodeDevise;
        private PaieLabel _lbRaisonsociale;
        private PaieTextBox _tbRaisonsociale;
        private IContainer components;
        private PaieCollapsiblePanel _pcInfosGenerales;
        private PaieTextBox _tbCodeMSAEmission;
        private PaieCBListe _cbCodeMSAEmission;
        private PaieLabel _lbCodeMSAEmission;
    }
}
