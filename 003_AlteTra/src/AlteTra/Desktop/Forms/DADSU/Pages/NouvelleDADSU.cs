/*
 * Runs a wizard that prepares a new DADS-U declaration. The constructor registers five content
 * pages under string keys and gives the wizard two callbacks. The wizard calls _setAvancement with
 * a page key, and that method rebuilds the progress panel for it, listing establishments or
 * employees under their step only while that step is active. When the user finishes,
 * _traitementFin creates the declaration inside a transaction and copies the start and end dates
 * from the declaration-type page. It reports success only if committing recorded no error, and
 * EditeurDADSU is the page type set to follow completion.
 */
using System;
using System.Windows.Forms;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Dossier;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    /// <summary>
    /// Description résumée de NouvelleDADSU.
    /// </summary>
    class NouvelleDADSU : PaieForm
    {
        #region Attributs

        /// <summary>
        /// These keys are shared by the wizard pages and the progress image list. The first five
        /// name pages, while _keyEtablissement and _keySalarie only name icons for the sub-items
        /// listed under the establishments and employees steps.
        /// </summary>
        private const string _keyChoixDeclaration = "ChoixDeclaration";
        private const string _keyTypeDeclaration = "TypeDeclaration";
        private const string _keyEmetteur = "Emetteur";
        private const string _keyEtablissements = "Etablissements";
        private const string _keyEtablissement = "Etablissement";
        private const string _keySalaries = "Salaries";
        private const string _keySalarie = "Salarie";

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The wizard control is built in InitializeComponent and holds the pages; _traitementFin
        /// reads a page back from it through ListePagesContenu.
        /// </summary>
        private PaieWizard assistant;

        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur privé.
        /// </summary>
        private NouvelleDADSU()
            : this(null)
        {
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        public NouvelleDADSU(PaieForm owner)
            : base(owner)
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            InitializeComponent();

            assistant.Titre = "Préparation d'une nouvelle DADS-U.";
            assistant.PageApresTerminer = typeof(EditeurDADSU);

            // The key given here is how _traitementFin finds the page again. That method casts the
            // result to NouvelleDADSU_TypeDeclaration, so _keyTypeDeclaration must stay paired
            // with that page type or the cast fails.
            assistant.AddPage(_keyChoixDeclaration, new NouvelleDADSU_ChoixDeclaration());
            assistant.AddPage(_keyTypeDeclaration, new NouvelleDADSU_TypeDeclaration());
            assistant.AddPage(_keyEmetteur, new NouvelleDADSU_Emetteur());
            assistant.AddPage(_keyEtablissements, new NouvelleDADSU_Etablissement());
            assistant.AddPage(_keySalaries, new NouvelleDADSU_Salarie());

            // _setAvancement receives a page key, an image list and the progress panel.
            // _traitementFin's bool result is what the wizard gets back when the user finishes.
            assistant.SetAvancement = _setAvancement;
            assistant.TraitementFin = _traitementFin;
            assistant.FinaliseAffichage();
        }

        private int _nextPage()
        {
            return 0;
        }
        #endregion

        #region Méthodes privées
        /// <summary>
        /// Traitement de fin de l'assistant.
        /// </summary>
        private bool _traitementFin()
        {
            // Errors from committing are gathered here, and the method returns true only when none
            // were recorded.
            UbiErrorContainer container = new UbiErrorContainer();
            using (UbiTransactionScope ts = new UbiTransactionScope(CurrentPaieMainManager))
            {
                // The declaration is created and dated inside the scope, so the single Commit
                // below covers both the creation and the dates.
                IDADSU mDADSU = CurrentPaieMainManager.DeclarationDADSUManager.CreateDADSU();

                NouvelleDADSU_TypeDeclaration staDateDebutFin = (NouvelleDADSU_TypeDeclaration)assistant.ListePagesContenu[_keyTypeDeclaration];

                // Only the period is taken from the wizard pages; no other page is read here.
                mDADSU.DateDebut = new UbiDate(staDateDebutFin.DateDebut);
                mDADSU.DateFin = new UbiDate(staDateDebutFin.DateFin);

                ts.Commit(container, true);
            }

            return container.ErrorCount == 0;
        }

        /// <summary>
        /// Construit le contenu du panel avancement en fonction de l'étape en cours.
        /// </summary>
        private void _setAvancement(string key, ImageList imgListe, PaiePanel panelAvancement)
        {
            // Each icon is added only when its key is missing, so repeated calls do not add
            // duplicate entries to the shared image list.
            if (imgListe.Images[_keyChoixDeclaration] == null)
                imgListe.Images.Add(_keyChoixDeclaration, DADSU.NouvelleDADSU_Declaration);
            if (imgListe.Images[_keyTypeDeclaration] == null)
                imgListe.Images.Add(_keyTypeDeclaration, DADSU.NouvelleDADSU_Type);
            if (imgListe.Images[_keyEmetteur] == null)
                imgListe.Images.Add(_keyEmetteur, DADSU.NouvelleDADSU_Emetteur);
            if (imgListe.Images[_keyEtablissements] == null)
                imgListe.Images.Add(_keyEtablissements, DADSU.NouvelleDADSU_Etablissements);
            if (imgListe.Images[_keyEtablissement] == null)
                imgListe.Images.Add(_keyEtablissement, DADSU.NouvelleDADSU_Etablissement);
            if (imgListe.Images[_keySalaries] == null)
                imgListe.Images.Add(_keySalaries, DADSU.NouvelleDADSU_Salaries);
            if (imgListe.Images[_keySalarie] == null)
                imgListe.Images.Add(_keySalarie, DADSU.NouvelleDADSU_Salarie);

            // The panel is emptied and fully rebuilt on each call; the step panels below are
            // recreated rather than updated.
            panelAvancement.Controls.Clear();

            PaiePanel pChoixDeclaration = new PaiePanel();
            pChoixDeclaration.CustomStyle = PaiePanel.PaieStyle.AvancementNiveauUn;
            pChoixDeclaration.Titre = "Choix de la déclaration";
            pChoixDeclaration.Image = imgListe.Images[_keyChoixDeclaration];
            // The active step swaps its icon for the "Selected" entry, which this method never
            // adds. imgListe must already contain it, or the active step shows no icon, since
            // ImageList returns null for an unknown key.
            if (key == _keyChoixDeclaration)
            {
                pChoixDeclaration.Image = imgListe.Images["Selected"];
                pChoixDeclaration.Selected = true;
            }

            PaiePanel pTypeDeclaration = new PaiePanel();
            pTypeDeclaration.CustomStyle = PaiePanel.PaieStyle.AvancementNiveauUn;
            pTypeDeclaration.Titre = "Type de déclaration";
            pTypeDeclaration.Image = imgListe.Images[_keyTypeDeclaration];
            if (key == _keyTypeDeclaration)
            {
                pTypeDeclaration.Image = imgListe.Images["Selected"];
                pTypeDeclaration.Selected = true;
            }

            PaiePanel pEmetteur = new PaiePanel();
            pEmetteur.CustomStyle = PaiePanel.PaieStyle.AvancementNiveauUn;
            pEmetteur.Titre = "Emetteur / Entreprise";
            pEmetteur.Image = imgListe.Images[_keyEmetteur];
            if (key == _keyEmetteur)
            {
                pEmetteur.Image = imgListe.Images["Selected"];
                pEmetteur.Selected = true;
            }

            PaiePanel pEtablissements = new PaiePanel();
            pEtablissements.CustomStyle = PaiePanel.PaieStyle.AvancementNiveauUn;
            // Unlike the other steps, this title is the key string itself.
            pEtablissements.Titre = _keyEtablissements;
            pEtablissements.Image = imgListe.Images[_keyEtablissements];
            PaiePanel pEtablissementsContenu = null;
            if (key == _keyEtablissements)
            {
                pEtablissements.Image = imgListe.Images["Selected"];
                pEtablissements.Selected = true;

                // Establishment sub-items are loaded and built only while the establishments step
                // is active, so on other steps no sub-list appears.
                UbiList<IEtablissement> etablissements = CurrentPaieMainManager.DossierManager.GetAllEtablissements();

                pEtablissementsContenu = new PaiePanel(PaiePanel.PaieStyle.AvancementNiveauDeuxConteneur);
                // The list is walked from the last item to the first, the same reverse order used
                // when the step panels are added to panelAvancement below.
                for (int i = etablissements.Count - 1; i >= 0; i--)
                {
                    IEtablissement mEtablissement = etablissements[i];

                    PaiePanel p = new PaiePanel();
                    p.CustomStyle = PaiePanel.PaieStyle.AvancementNiveauDeux;
                    p.Titre = mEtablissement.RaisonSociale;
                    p.Image = imgListe.Images[_keyEtablissement];
                    if (key == _keyEtablissement)
                    {
                        p.Image = imgListe.Images["Selected"];
                        p.Selected = true;
                    }
                    pEtablissementsContenu.Controls.Add(p);
                }
            }

            PaiePanel pSalaries = new PaiePanel();
            pSalaries.CustomStyle = PaiePanel.PaieStyle.AvancementNiveauUn;
            pSalaries.Titre = "Salariés";
            pSalaries.Image = imgListe.Images[_keySalaries];
            PaiePanel pSalariesContenu = null;
            if (key == _keySalaries)
            {
                pSalaries.Image = imgListe.Images["Selected"];
                pSalaries.Selected = true;

                // Employees follow the same pattern; each sub-item title joins the code, Nom and
                // Prenom as "Code - Nom Prenom".
                UbiList<ISalarie> salaries = CurrentPaieMainManager.SalariesManager.GetAllSalaries();

                pSalariesContenu = new PaiePanel(PaiePanel.PaieStyle.AvancementNiveauDeuxConteneur);
                for (int i = salaries.Count - 1; i >= 0; i--)
                {
                    ISalarie mSalarie = salaries[i];

                    PaiePanel p = new PaiePanel();
                    p.CustomStyle = PaiePanel.PaieStyle.AvancementNiveauDeux;
                    p.Titre = mSalarie.Code + " - " + mSalarie.Nom + " " + mSalarie.Prenom;
                    p.Image = imgListe.Images[_keySalarie];
                    if (key == _keySalarie)
                    {
                        p.Image = imgListe.Images["Selected"];
                        pSalaries.Selected = true;
                    }
                    pSalariesContenu.Controls.Add(p);
                }
            }

            // Steps are added in reverse of the wizard order, last step first, each followed by a
            // spacer panel. A step's sub-item container is added just before its own header panel,
            // so keep this order when inserting a step.
            if (pSalariesContenu != null)
                panelAvancement.Controls.Add(pSalariesContenu);
            panelAvancement.Controls.Add(pSalaries);
            panelAvancement.Controls.Add(new PaiePanel(PaiePanel.PaieStyle.AvancementNiveauUnInterligne));

            if (pEtablissementsContenu != null)
                panelAvancement.Controls.Add(pEtablissementsContenu);
            panelAvancement.Controls.Add(pEtablissements);
            panelAvancement.Controls.Add(new PaiePanel(PaiePanel.PaieStyle.AvancementNiveauUnInterligne));

            panelAvancement.Controls.Add(pEmetteur);
            panelAvancement.Controls.Add(new PaiePanel(PaiePanel.PaieStyle.AvancementNiveauUnInterligne));

            panelAvancement.Controls.Add(pTypeDeclaration);
            panelAvancement.Controls.Add(new PaiePanel(PaiePanel.PaieStyle.AvancementNiveauUnInterligne));

            panelAvancement.Controls.Add(pChoixDeclaration);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never created in InitializeComponent, so it can be null here;
            // base.Dispose runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Code généré par le Concepteur Windows Forms
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.assistant = new AlteTra.Desktop.Forms.Tools.PaieWizard();
            this.SuspendLayout();
            // 
            // assistant
            // 
            this.assistant.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.assistant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.assistant.ItemSize = new System.Drawing.Size(0, 1);
            this.assistant.Location = new System.Drawing.Point(0, 0);
            this.assistant.Margin = new System.Windows.Forms.Padding(0);
            this.assistant.Name = "assistant";
            this.assistant.Padding = new System.Drawing.Point(0, 0);
            this.assistant.SelectedIndex = 0;
            this.assistant.Size = new System.Drawing.Size(714, 566);
            this.assistant.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.assistant.TabIndex = 0;
            // 
            // NouvelleDADSU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 566);
            this.Controls.Add(this.assistant);
            this.Name = "NouvelleDADSU";
            this.Text = "NouvelleDADSU";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
