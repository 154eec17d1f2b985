/*
 * Modal dialog that gathers how one or more DSN declarations are sent: real or test mode, whether
 * a service-side control runs first, and whether the declaration goes online with
 * net-entreprises.fr credentials or is written to a .txt file. The constructor reads either a
 * single IDSNAncetre or a list of VueDSN rows. It builds flags from them (anomalies, never
 * controlled, PASRAU, test phase, early switch to the new norm) and reshapes the layout from those
 * flags and PaieSettings. UpdateFormLayout and InitValeursFormLayout restore and save the
 * credential boxes through the layout dictionary unless the company stores them per dossier.
 * AllowClose validates the choices on OK, and callers read the outcome through the read-only
 * properties afterwards.
 */
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Images.CharteCiel;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.HelperSystem.Desktop;
using AlteTra.HelperSystem.Model;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Winforms.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Valdera.Kernel.Core.Helper;
using Valdera.Kernel.DateTime;
using static AlteTra.Desktop.Forms.DSN.Pages.DSNCTLHelper;
using static AlteTra.Desktop.Forms.DSN.Pages.SaisieDSNHelper;
using static AlteTra.Desktop.Forms.Tools.Helpers.PaieMessageBoxHelper;
using static AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNPaieHelper;
using static AlteTra.Model.Main.PaieOutils;

namespace AlteTra.Desktop.Forms.DSN.Tools
{
    internal class DSNEnvoi : PaieFicheModale
    {
        /// <summary>
        /// Set only by AllowClose, when DSNErreursControle is closed without OK but reports a
        /// control request. AllowClose then lets this form close, so callers must check this flag
        /// as well as DialogResult.
        /// </summary>
        public bool EControleDemande { get; set; }

        /// <summary>
        /// Fixed at construction. True means several declarations share one flow: it turns on the
        /// overwrite prompt in _btFichier_Click, hides the numbered-files note in
        /// _updateInfoFichiers, and, with a cancel-replace declaration in the list, locks the
        /// Réel/Test choice.
        /// </summary>
        private readonly bool _envoiMultipleUnSeulFlux;
        /// <summary>
        /// 1 for a single IDSNAncetre, otherwise listDSNs.Count; it stays 0 if neither source was
        /// given.
        /// </summary>
        private readonly int nbDSNs;

        // Lien Mon Compte
        private const string _urlCielEnLigne = "https://www.editeur.example/redirect.aspx?codet=LOGDS_LienTD_nonabo";
        private const string _urlCielFichier = "https://www.editeur.example/redirect.aspx?codet=LOGDS_LienExportFich_Nonabo";

        #region CoordonneesNetEntreprises

        /// <summary>
        /// Keys under which the net-entreprises.fr name, first name and SIRET are kept in the
        /// layout dictionary. UpdateFormLayout reads them and InitValeursFormLayout writes them.
        /// </summary>
        internal const string CoordonneesNetEntreprises_Nom = "NomNetEntreprises";
        internal const string CoordonneesNetEntreprises_Prenom = "PrenomNetEntreprises";
        internal const string CoordonneesNetEntreprises_Siret = "SiretNetEntreprises";

        /// <summary>
        /// Read from the dossier manager on each access, so the layout methods see whichever
        /// company is currently loaded.
        /// </summary>
        private AlteTra.Model.Dossier.ISociete societe { get { return CurrentPaieMainManager.DossierManager.Societe; } }
        #endregion


        #region Méthode Public Static

        //Retourne le Type Serveur d'affichage pour le passage des ressources de la page.
        internal static string GetTypeFormEnvoi()
        {
            return typeof(DSNEnvoi).FullName;
        }

        #endregion

        private DSNEnvoi() : this(null, null, null, false)
        { }

        public DSNEnvoi(PaieForm owner, IDSNAncetre dsn) : this(owner, dsn, null, false) { }

        public DSNEnvoi(PaieForm owner, System.Collections.Generic.List<AlteTra.Model.DeclarationDSN.DSNListeHelper.VueDSN> listDSNs, bool envoiMultipleUnSeulFlux) : this(owner, null, listDSNs, envoiMultipleUnSeulFlux) { }

        #region Légale 

        /// <summary>
        /// True once any declaration has blocking anomalies, non-blocking anomalies or warnings, so
        /// a single warning is enough. Together with _aucunControle it makes AllowClose show
        /// DSNErreursControle when the control box is unchecked.
        /// </summary>
        bool _erreursOuAvertissements = false;
        /// <summary>
        /// For a single declaration, true when both last-control dates are null. In the list case
        /// it turns true as soon as one row has both date strings empty.
        /// </summary>
        bool _aucunControle = false;
        private bool _dsnPASRAU = false;
        /// <summary>
        /// True as soon as one declaration is a January monthly one switched to the new norm before
        /// its go-live date. AllowClose then asks the user to confirm.
        /// </summary>
        bool afficheMessageMiseEnProdCTBascule = false;
        /// <summary>
        /// Initialised before the constructor body runs. While it is already true, the list loop
        /// updates neither it nor _dsnPASRAU.
        /// </summary>
        bool _declarationUniquementFichier = SaisieDSNHelper.EstFichierNouveauCTTxtTestPresent();

        #endregion Légale 

        /// <param name="listDSNs">Ne peut contenir uniquement des TLE/EFI</param>
        /// <param name="envoiMultipleUnSeulFlux">parametre non pas servi pour le calcul mais juste pour l'interface</param>
        private DSNEnvoi(PaieForm owner, IDSNAncetre dsn, System.Collections.Generic.List<AlteTra.Model.DeclarationDSN.DSNListeHelper.VueDSN> listDSNs,
            bool envoiMultipleUnSeulFlux) : base(PaieFiche.TypeFiche.OKAnnuler, owner)
        {
            // The controls must exist before any of the steps below read or change them.
            InitializeComponent();
            _envoiMultipleUnSeulFlux = envoiMultipleUnSeulFlux;
            // Online sending is the default. Checking it fires _rbWelviRix_CheckedChanged, which
            // clears the path and enables the credential boxes.
            _rbWelviRix.Checked = true;
            bool isCTL;
            if (dsn != null)
            {
                afficheMessageMiseEnProdCTBascule = EstDSNMensuelleJanvierBasculeEnCTBasculeAvantDateMiseEnProd(dsn);
                if (dsn is IDSNMensuelle)
                {
                    IDSNMensuelle dsnm = (IDSNMensuelle)dsn;
                    _dsnPASRAU = dsnm.EstPASRAU;
                }
                // Any count above zero is enough to trigger the pre-send prompt in AllowClose.
                _erreursOuAvertissements = dsn.NbAnomalie > 0 || dsn.NbAnomalieNonBloquante > 0 || dsn.NbAvertissementDS > 0;
                _aucunControle = dsn.DateDernierControl == null && dsn.DateDernierControlAvertissementDS == null;
                nbDSNs = 1;
                base.Title = dsn.Libelle;
                Titre = "Envoi de la déclaration";
                _rbEnvoiReel.Checked = true;
            }
            else if (listDSNs != null && listDSNs.Count > 0)
            {
                nbDSNs = listDSNs.Count;
                if (nbDSNs == 1)
                {
                    base.Title = listDSNs[0].Libelle;
                    Titre = "Envoi de la déclaration";
                }
                else
                {
                    base.Title = "Envoi";
                    Titre = "Envoi de déclarations";
                }
                _rbEnvoiReel.Checked = true;
                int nbDSNAnnulation = 0;
                foreach (var v in listDSNs)
                {
                    // Once one row needs the warning, later rows are not checked. The other flags
                    // in this loop work the same way: they can turn true but never go back to
                    // false.
                    if (!afficheMessageMiseEnProdCTBascule)
                    {
                        afficheMessageMiseEnProdCTBascule = EstDSNMensuelleJanvierBasculeEnCTBasculeAvantDateMiseEnProd(v.GetDSN());
                    }
                    if (!_declarationUniquementFichier)
                    {
                        // Example: rows [PASRAU, test phase, non-PASRAU]. Row 1 sets _dsnPASRAU
                        // true. Row 2 sets this flag true and _dsnPASRAU to row 2's value. Row 3
                        // no longer changes either flag.
                        _declarationUniquementFichier = v.StatutPASDSN == StatutPAS.PhaseTest;
                        _dsnPASRAU = v.EstPASRAU;
                    }
                    // Counts cancel-replace declarations; only a count above zero matters, and
                    // only together with a single flow.
                    if (DSNEstTypeAnnuleRemplace(v.TypeDeclaration))
                        nbDSNAnnulation++;
                    if (!_erreursOuAvertissements)
                        _erreursOuAvertissements = v.NbAnomalieNonBloquante > 0 || v.NombreAnomalie > 0 || v.NombreAvertissement > 0;
                    if (!_aucunControle)
                        _aucunControle = string.IsNullOrEmpty(v.DateDernierControlAnomalie) &&
                            string.IsNullOrEmpty(v.DateDernierControlAvertissement);
                }
                //Pas possible d'envoyer des annulation remplacement en même temps
                if (nbDSNAnnulation > 0 && _envoiMultipleUnSeulFlux)
                {
                    // Both mode buttons are disabled while _rbEnvoiReel stays checked, so such a
                    // batch is fixed to real mode.
                    _rbEnvoiReel.Enabled = false;
                    _rbEnvoiTest.Enabled = false;
                }
            }

            // Replaces the titles set above, using the count only: 0 or 1 gives the singular
            // label, 2 or more the plural.
            Titre = nbDSNs < 2 ? "Envoi de la déclaration" : "Envoi des déclarations";
            // Uses the single declaration's version, otherwise the first list row's version.
            isCTL = CTLActif(dsn != null ? dsn.Version : listDSNs[0].Version);
            //Activer le contrôle côté Service uniquement si le formulaire ne concerne qu'une seule liasse
            if (nbDSNs == 1 & isCTL)
            {
                // Three outcomes. One declaration with CTL: ticked by default. Several
                // declarations with CTL: left unchecked and disabled. No CTL: the whole control
                // panel is hidden.
                _ckControler.Checked = true;
            }
            else if (isCTL)
            {
                _ckControler.Enabled = false;
            }
            // supprimer la partie contrôle si non CTL
            else
            {
                _pnControler.Visible = false;
                _ckControler.Checked = false;
            }
            // PASRAU overrides the three cases above: the control box is hidden and unchecked
            // whatever the CTL result.
            if (_dsnPASRAU)
            {
                _ckControler.Visible = false;
                _ckControler.Checked = false;
            }
            // Under the DLS style the name and first-name pairs move down 5 px and the SIRET pair
            // 10 px.
            if (CstDesign.StyleDLS)
                SetTopTriplet(5);
            #region Cas départ de fin d'année
            //Pour simplifier le message je propose de le masquer 
            if (_dsnPASRAU)
            {
                // PASRAU forces file mode. The online part is hidden and the file radio is checked
                // but hidden too, so the user cannot switch back.
                SetVisibiliteEnvoiWelviRix(false);
                _rbFichier.Checked = true;
                _rbFichier.Visible = false;
                _pnMessageCiel_EnLigne.Visible = false;
                // With designer positions, decalage = 244 - 35 - 60 = 149. The path box moves to
                // 95, the button to 94, the two labels to 20 and 37 (an extra 40 up), and the file
                // message to 119.
                int decalage = _tbFichier.Top - _tbWelviRix.Top - 60;
                _tbFichier.Top = _tbFichier.Top - decalage;
                _btFichier.Top = _btFichier.Top - decalage;
                _lbLibellePASRAU1.Visible = true;
                _lbLibellePASRAU2.Visible = true;
                _lbLibellePASRAU1.Top = _lbLibellePASRAU1.Top - decalage - 40;
                _lbLibellePASRAU2.Top = _lbLibellePASRAU2.Top - decalage - 40;
                _pnMessageCiel_Fichier.Top = _pnMessageCiel_Fichier.Top - decalage;
            }
            else
            {
                // When neither file deposit nor forced disk save is allowed, only the CieL brand
                // keeps the online and file radios and the path box visible. The browse button is
                // hidden for every brand.
                if (!PaieSettings.Autorise_DSNDepot && !PaieSettings.Force_EnregistrerDeclarationSurDisque)
                {
                    _rbWelviRix.Visible = PaieSettings.Marque == TypeMarque.CieL;
                    _rbFichier.Visible = PaieSettings.Marque == TypeMarque.CieL;
                    _tbFichier.Visible = PaieSettings.Marque == TypeMarque.CieL;
                    _btFichier.Visible = false;
                    // Other brands get an extra leading line in the online explanation text.
                    if (PaieSettings.Marque != TypeMarque.CieL)
                        _tbWelviRix.Text = "Je déclare avec directDéclaration\r\n\r\n" + _tbWelviRix.Text;
                }
                if (_declarationUniquementFichier)
                {
                    // In test phase (or with the test file present) file mode is forced and both
                    // radios are disabled.
                    _rbWelviRix.Enabled = false;
                    _rbFichier.Checked = true;
                    _rbFichier.Enabled = false;
                }
                if (Main.PaieSettings.EstMarqueOptions_ExpertComptable)
                {
                    // With the expert-comptable option there is no path box or button, and
                    // AllowClose then accepts an empty path.
                    _tbFichier.Visible = false;
                    _btFichier.Visible = false;
                    _rbFichier.Text = "Dépôt fichier";
                }
            }
            #endregion
            // Runs after the block above. For the CieL brand, its Enabled values for the file
            // radio, path box and button replace the ones set earlier.
            _updateFormParametrageCiel();
        }

        /// <summary>
        /// Shifts the name and first-name boxes and labels down by deltaTop, and the SIRET pair by
        /// 5 px more; called with 5, they move 5 and 10 px.
        /// </summary>
        private void SetTopTriplet(int deltaTop)
        {
            _tbSiretNetEntreprise.Top += deltaTop + 5;
            _tbNomNetEntreprise.Top += deltaTop;
            _tbPrenomNetEntreprise.Top += deltaTop;
            _lbSiretNetEntreprise.Top += deltaTop + 5;
            _lbNomNetEntreprise.Top += deltaTop;
            _lbPrenomNetEntreprise.Top += deltaTop;
        }

        /// <summary>
        /// Shows or hides the online radio, its explanation and every credential label and box
        /// together. The constructor calls it only with false, for PASRAU.
        /// </summary>
        private void SetVisibiliteEnvoiWelviRix(bool visible)
        {
            _rbWelviRix.Visible = visible;
            _tbWelviRix.Visible = visible;
            _lbCoordonneesNetEntreprise.Visible = visible;
            _lbNomNetEntreprise.Visible = visible;
            _lbPrenomNetEntreprise.Visible = visible;
            _tbNomNetEntreprise.Visible = visible;
            _tbPrenomNetEntreprise.Visible = visible;
            _lbSiretNetEntreprise.Visible = visible;
            _tbSiretNetEntreprise.Visible = visible;
        }

        /// <summary>
        /// For CieL, the file option follows Autorise_DSNDepot, the two information links are
        /// wired, and _pnTeledeclaration shrinks by each message panel it hides. Other brands move
        /// the file controls up and shrink the panel and the form by both message heights (32 + 20
        /// = 52 px at designer sizes).
        /// </summary>
        private void _updateFormParametrageCiel()
        {
            if (PaieSettings.Marque == TypeMarque.CieL)
            {
                bool disponibleDsnFichier = PaieSettings.Autorise_DSNDepot;
                _rbFichier.Enabled = disponibleDsnFichier;
                _tbFichier.Enabled = disponibleDsnFichier;
                _btFichier.Enabled = disponibleDsnFichier;

                // Handlers and Link entries are added on every call. The constructor calls this
                // once, so each label gets one handler and one link.
                _lkLabelCielComEnLigne.LinkClicked += _lkLabelCielCom_LinkClicked;
                LinkLabel.Link link = new LinkLabel.Link();
                // LinkData carries the target string that _lkLabelCielCom_LinkClicked reads back.
                link.LinkData = _urlCielEnLigne;
                _lkLabelCielComEnLigne.Links.Add(link);

                _lkLabelCielComFichier.LinkClicked += _lkLabelCielCom_LinkClicked;
                link = new LinkLabel.Link();
                link.LinkData = _urlCielFichier;
                _lkLabelCielComFichier.Links.Add(link);

                _pnImageEnLigne.BackgroundImage = CharteCiel.information;
                _pnImageEnLigne.BackgroundImageLayout = ImageLayout.Center;
                _pnImageFichier.BackgroundImage = CharteCiel.information;
                _pnImageFichier.BackgroundImageLayout = ImageLayout.Center;

                // The file message shows only when file deposit is not allowed; otherwise its
                // height (20 px) is taken off the panel.
                _pnMessageCiel_Fichier.Visible = !disponibleDsnFichier;
                if (disponibleDsnFichier)
                {
                    _pnTeledeclaration.Height -= _pnMessageCiel_Fichier.Height;
                }

                // With unlimited flows the billing notice is hidden and its 32 px are taken off
                // the panel.
                if (PaieSettings.EstDSNFluxIllimite)
                {
                    _pnMessageCiel_EnLigne.Visible = false;
                    _pnTeledeclaration.Height -= _pnMessageCiel_EnLigne.Height;
                }
            }
            else
            {
                _rbFichier.Top -= _pnMessageCiel_EnLigne.Height;
                _tbFichier.Top -= _pnMessageCiel_EnLigne.Height;
                _btFichier.Top -= _pnMessageCiel_EnLigne.Height;
                _pnTeledeclaration.Height -= _pnMessageCiel_EnLigne.Height + _pnMessageCiel_Fichier.Height;
                Height -= _pnMessageCiel_EnLigne.Height + _pnMessageCiel_Fichier.Height;
                _pnMessageCiel_EnLigne.Visible = false;
                _pnMessageCiel_Fichier.Visible = false;
            }
        }

        private void _lkLabelCielCom_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the LinkData string set in _updateFormParametrageCiel to Process.Start to
            // open.
            Process.Start(e.Link.LinkData as string);
        }

        /// <summary>
        /// Per-dossier credentials from the company take precedence. Otherwise the values saved in
        /// the layout are restored, and a null dictionary leaves the boxes as they are.
        /// </summary>
        protected override void UpdateFormLayout(System.Collections.Generic.Dictionary<string, object> dictionaryLayout)
        {
            //On n'initialise pas à partir du layout si on est sur une info dossier.
            if (societe.DSNNetEntrepriseParDossier)
            {
                _tbNomNetEntreprise.Text = societe.DSNNetEntrepriseNom;
                _tbPrenomNetEntreprise.Text = societe.DSNNetEntreprisePrenom;
                _tbSiretNetEntreprise.Text = societe.DSNNetEntrepriseSiret;
            }
            else if (dictionaryLayout != null)
            {
                _tbNomNetEntreprise.Text = Convert.ToString(GetDictionaryLayout(CoordonneesNetEntreprises_Nom));
                _tbPrenomNetEntreprise.Text = Convert.ToString(GetDictionaryLayout(CoordonneesNetEntreprises_Prenom));
                _tbSiretNetEntreprise.Text = Convert.ToString(GetDictionaryLayout(CoordonneesNetEntreprises_Siret));
            }
        }

        /// <summary>
        /// Saves the boxes only when they came from the layout, so per-dossier values from the
        /// company are never copied into it.
        /// </summary>
        protected override void InitValeursFormLayout(System.Collections.Generic.Dictionary<string, object> dictionaryLayout)
        {
            //On n'initialise pas à partir du layout si on est sur une info dossier.
            if (!societe.DSNNetEntrepriseParDossier && dictionaryLayout != null)
            {
                SetDictionaryLayout(CoordonneesNetEntreprises_Nom, _tbNomNetEntreprise.Text);
                SetDictionaryLayout(CoordonneesNetEntreprises_Prenom, _tbPrenomNetEntreprise.Text);
                SetDictionaryLayout(CoordonneesNetEntreprises_Siret, _tbSiretNetEntreprise.Text);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The three credential boxes are flagged mandatory before base.OnLoad runs.
            _tbNomNetEntreprise.IsMandatory = true;
            _tbPrenomNetEntreprise.IsMandatory = true;
            _tbSiretNetEntreprise.IsMandatory = true;
            base.OnLoad(e);
            // Refreshes the numbered-files note for any path already present, then enables the
            // browse button only outside online mode.
            _updateInfoFichiers();
            _btFichier.Enabled = !_rbWelviRix.Checked;
        }

        public bool EnvoiReel
        {
            get { return _rbEnvoiReel.Checked; }
        }

        public bool Controler
        {
            get { return _ckControler.Checked; }
        }

        public string NomFichier
        {
            // Null in online mode; otherwise the path text, which may be empty under the
            // expert-comptable option.
            get { return (_rbWelviRix.Checked) ? null : _tbFichier.Text; }
        }

        public bool DepotFichier
        {
            get { return _rbFichier.Checked; }
        }

        public string NomNetEntreprise
        {
            // The three credential properties return text only in online mode and null otherwise.
            get { return (_rbWelviRix.Checked) ? _tbNomNetEntreprise.Text : null; }
        }

        public string PrenomNetEntreprise
        {
            get { return (_rbWelviRix.Checked) ? _tbPrenomNetEntreprise.Text : null; }
        }

        public string SiretNetEntreprise
        {
            get { return (_rbWelviRix.Checked) ? _tbSiretNetEntreprise.Text : null; }
        }

        private void _btFichier_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.Filter = "Fichier texte (*.txt)|*.txt";
            // Overwrite warning only when a single file is written. For separate files the chosen
            // name is a base, and _updateInfoFichiers tells the user that numbered files will
            // replace existing ones.
            sfd.OverwritePrompt = (_envoiMultipleUnSeulFlux || nbDSNs < 2);
            sfd.RestoreDirectory = true;
            if (HelperFileDialog.SaveFileShowDialog(sfd, this) == DialogResult.OK)
                _tbFichier.Text = sfd.FileName;
        }

        public override bool AllowClose()
        {
            // Validation runs only when confirming; cancel always closes.
            if (DialogResult == DialogResult.OK)
            {
                // Checks run in order and stop at the first failure: path, then name, first name
                // and SIRET, then the norm-date confirmation, then the anomaly prompt.
                if (!_rbWelviRix.Checked && string.IsNullOrEmpty(_tbFichier.Text) && !PaieSettings.EstMarqueOptions_ExpertComptable)
                {
                    PaieMessageBoxAttention(this, "Vous devez sélectionner un fichier.");
                    return false;
                }
                else if (_rbWelviRix.Checked)
                {
                    if (String.IsNullOrEmpty(_tbNomNetEntreprise.Text))
                    {
                        PaieMessageBoxAttention(this, "Vous devez saisir le nom associé à votre compte net-entreprises.fr.");
                        return false;
                    }
                    if (String.IsNullOrEmpty(_tbPrenomNetEntreprise.Text))
                    {
                        PaieMessageBoxAttention(this, "Vous devez saisir le prénom associé à votre compte net-entreprises.fr.");
                        return false;
                    }
                    // The SIRET must pass VerifyFrenchSIRET, whereas name and first name only need
                    // to be non-empty.
                    if (!UbiString.VerifyFrenchSIRET(_tbSiretNetEntreprise.Text))
                    {
                        PaieMessageBoxAttention(this, "Vous devez saisir le SIRET valide associé à votre compte net-entreprises.fr.");
                        return false;
                    }               
                }
                // The displayed date is the day after DSNVersion.DateFinCTEnCours; any answer but
                // Yes keeps the form open.
                if (afficheMessageMiseEnProdCTBascule)
                {
                    if (PaieMessageBoxYesNo(this, String.Format("Le dépôt des DSN en norme CT2026 n'est autorisé qu'à partir du {0}."
                            + "\r\n\r\nConfirmez-vous l'envoi ?\r\n\r\nNB - Si vous ne pouvez pas attendre cette date, il est possible de transformer cette déclaration en CT2025 par un clic droit dans la liste des déclarations."
                            , DateCourte(DSNVersion.DateFinCTEnCours.AddDays(1))), "Attention !") != DialogResult.Yes)
                        return false;
                }
                // The anomaly prompt only applies when the service-side control is not requested.
                if (!_ckControler.Checked)
                {
                    if (_erreursOuAvertissements || _aucunControle)
                    {
                        using (DSNErreursControle frm = new DSNErreursControle(this, null, null, false, _aucunControle))
                        {
                            // OK lets the send go ahead. Any other result blocks closing, unless
                            // the sub-dialog reports a control request; then this form closes with
                            // EControleDemande set.
                            if (frm.ShowDialog() != DialogResult.OK)
                            {
                                if (frm.EControleDemande)
                                {
                                    EControleDemande = true;
                                    return true;
                                }
                                else
                                    return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        private void _tbFichier_TextChanged(object sender, EventArgs e)
        {
            _updateInfoFichiers();
        }

        private void _updateInfoFichiers()
        {
            // Hidden first, so the note disappears when the path is cleared or when only one file
            // or one flow is produced.
            _lbInfoFichiers.Visible = false;
            if (!_envoiMultipleUnSeulFlux && nbDSNs > 1)
            {
                String nomFichier = _tbFichier.Text;
                if (!string.IsNullOrEmpty(nomFichier))
                {
                    // GetFileNameWithoutExtension drops the folder as well. Example:
                    // "D:\out\decl.txt" with 3 DSNs gives "3 fichiers ... decl_1.txt à
                    // decl_3.txt". With 2 DSNs the joining word is "et".
                    String nomAvecChemin = Path.GetFileNameWithoutExtension(nomFichier);
                    String extension = Path.GetExtension(nomFichier);
                    _lbInfoFichiers.Text = String.Format("{0} fichiers vont être générés nommés, {1}_{3}{2} {5} {1}_{4}{2}, ils remplaceront ceux existant."
                       , nbDSNs, nomAvecChemin, extension, 1, nbDSNs, nbDSNs == 2 ? "et" : "à");
                    _lbInfoFichiers.Visible = true;
                }
            }
        }

        private void _rbWelviRix_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing the path fires _tbFichier_TextChanged, which hides the numbered-files note.
            if (_rbWelviRix.Checked)
                _tbFichier.Text = null;
            // The path box also stays disabled when HelperSystemConfig.IsDsOnline, so the path can
            // then only be set through the browse button.
            _tbFichier.Enabled = !_rbWelviRix.Checked && !HelperSystemConfig.IsDsOnline;
            _btFichier.Enabled = !_rbWelviRix.Checked;
            _tbNomNetEntreprise.Enabled = _rbWelviRix.Checked;
            _tbPrenomNetEntreprise.Enabled = _rbWelviRix.Checked;
            _tbSiretNetEntreprise.Enabled = _rbWelviRix.Checked;
        }

#region Code généré par le Concepteur Windows Form

        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container only on an explicit Dispose, then lets
            // the base form release its own resources.
            if (disposing == true)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this._pnEnvoiReel = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._rbEnvoiTest = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._rbEnvoiReel = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._lbEnvoi = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnControler = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._ckControler = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._pnFichier = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbLibellePASRAU2 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbLibellePASRAU1 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnMessageCiel_Fichier = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnImageFichier = new AlteTra.Winforms.Controls.UbiPanel();
            this._lkLabelCielComFichier = new System.Windows.Forms.LinkLabel();
            this._lbMessageCielFichier = new AlteTra.Winforms.Controls.UbiLabel();
            this._pnMessageCiel_EnLigne = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this.ubiLabel1 = new AlteTra.Winforms.Controls.UbiLabel();
            this._pnImageEnLigne = new AlteTra.Winforms.Controls.UbiPanel();
            this._lkLabelCielComEnLigne = new System.Windows.Forms.LinkLabel();
            this._lbMessageCielEnLigne2 = new AlteTra.Winforms.Controls.UbiLabel();
            this._lbMessageCielEnLigne1 = new AlteTra.Winforms.Controls.UbiLabel();
            this._tbSiretNetEntreprise = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbSiretNetEntreprise = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._tbPrenomNetEntreprise = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbNomNetEntreprise = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbPrenomNetEntreprise = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbNomNetEntreprise = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbCoordonneesNetEntreprise = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._tbWelviRix = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._rbFichier = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._rbWelviRix = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._lbInfoFichiers = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._btFichier = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._tbFichier = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._pnNatureEnvoi = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnTeledeclaration = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnFooter = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnEnvoiReel.SuspendLayout();
            this._pnControler.SuspendLayout();
            this._pnFichier.SuspendLayout();
            this._pnMessageCiel_Fichier.SuspendLayout();
            this._pnMessageCiel_EnLigne.SuspendLayout();
            this._pnNatureEnvoi.PnContenu.SuspendLayout();
            this._pnNatureEnvoi.SuspendLayout();
            this._pnTeledeclaration.PnContenu.SuspendLayout();
            this._pnTeledeclaration.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnFooter);
            this.PnFicheContainer.Controls.Add(this._pnNatureEnvoi);
            this.PnFicheContainer.Controls.Add(this._pnTeledeclaration);
            this.PnFicheContainer.Size = new System.Drawing.Size(507, 502);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(527, 502);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 502);
            this.PnActions.Size = new System.Drawing.Size(527, 50);
            // 
            // _pnEnvoiReel
            // 
            this._pnEnvoiReel.Controls.Add(this._rbEnvoiTest);
            this._pnEnvoiReel.Controls.Add(this._rbEnvoiReel);
            this._pnEnvoiReel.Controls.Add(this._lbEnvoi);
            this._pnEnvoiReel.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnEnvoiReel.Location = new System.Drawing.Point(0, 0);
            this._pnEnvoiReel.Name = "_pnEnvoiReel";
            this._pnEnvoiReel.Size = new System.Drawing.Size(199, 82);
            this._pnEnvoiReel.TabIndex = 0;
            // 
            // _rbEnvoiTest
            // 
            this._rbEnvoiTest.AutoSize = true;
            this._rbEnvoiTest.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbEnvoiTest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._rbEnvoiTest.Location = new System.Drawing.Point(116, 51);
            this._rbEnvoiTest.Name = "_rbEnvoiTest";
            this._rbEnvoiTest.Size = new System.Drawing.Size(50, 18);
            this._rbEnvoiTest.TabIndex = 2;
            this._rbEnvoiTest.TabStop = true;
            this._rbEnvoiTest.Text = "Test";
            this._rbEnvoiTest.UseVisualStyleBackColor = true;
            // 
            // _rbEnvoiReel
            // 
            this._rbEnvoiReel.AutoSize = true;
            this._rbEnvoiReel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbEnvoiReel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._rbEnvoiReel.Location = new System.Drawing.Point(116, 30);
            this._rbEnvoiReel.Name = "_rbEnvoiReel";
            this._rbEnvoiReel.Size = new System.Drawing.Size(48, 18);
            this._rbEnvoiReel.TabIndex = 1;
            this._rbEnvoiReel.TabStop = true;
            this._rbEnvoiReel.Text = "Réel";
            this._rbEnvoiReel.UseVisualStyleBackColor = true;
            // 
            // _lbEnvoi
            // 
            this._lbEnvoi.AutoEllipsis = true;
            this._lbEnvoi.AutoSize = true;
            this._lbEnvoi.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEnvoi.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnvoi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEnvoi.Location = new System.Drawing.Point(74, 12);
            this._lbEnvoi.Name = "_lbEnvoi";
            this._lbEnvoi.Size = new System.Drawing.Size(89, 14);
            this._lbEnvoi.TabIndex = 0;
            this._lbEnvoi.Text = "Envoi en mode";
            // 
            // _pnControler
            // 
            this._pnControler.Controls.Add(this._ckControler);
            this._pnControler.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnControler.Location = new System.Drawing.Point(199, 0);
            this._pnControler.Name = "_pnControler";
            this._pnControler.Size = new System.Drawing.Size(305, 82);
            this._pnControler.TabIndex = 1;
            // 
            // _ckControler
            // 
            this._ckControler.AutoSize = true;
            this._ckControler.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckControler.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckControler.Location = new System.Drawing.Point(49, 12);
            this._ckControler.Name = "_ckControler";
            this._ckControler.Size = new System.Drawing.Size(218, 18);
            this._ckControler.TabIndex = 0;
            this._ckControler.Text = "Contrôler la déclaration avant envoi";
            this._ckControler.UseVisualStyleBackColor = true;
            // 
            // _pnFichier
            // 
            this._pnFichier.Controls.Add(this._lbLibellePASRAU2);
            this._pnFichier.Controls.Add(this._lbLibellePASRAU1);
            this._pnFichier.Controls.Add(this._pnMessageCiel_Fichier);
            this._pnFichier.Controls.Add(this._pnMessageCiel_EnLigne);
            this._pnFichier.Controls.Add(this._tbSiretNetEntreprise);
            this._pnFichier.Controls.Add(this._lbSiretNetEntreprise);
            this._pnFichier.Controls.Add(this._tbPrenomNetEntreprise);
            this._pnFichier.Controls.Add(this._tbNomNetEntreprise);
            this._pnFichier.Controls.Add(this._lbPrenomNetEntreprise);
            this._pnFichier.Controls.Add(this._lbNomNetEntreprise);
            this._pnFichier.Controls.Add(this._lbCoordonneesNetEntreprise);
            this._pnFichier.Controls.Add(this._tbWelviRix);
            this._pnFichier.Controls.Add(this._rbFichier);
            this._pnFichier.Controls.Add(this._rbWelviRix);
            this._pnFichier.Controls.Add(this._lbInfoFichiers);
            this._pnFichier.Controls.Add(this._btFichier);
            this._pnFichier.Controls.Add(this._tbFichier);
            this._pnFichier.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnFichier.Location = new System.Drawing.Point(0, 0);
            this._pnFichier.Name = "_pnFichier";
            this._pnFichier.Size = new System.Drawing.Size(504, 330);
            this._pnFichier.TabIndex = 2;
            // 
            // _lbLibellePASRAU2
            // 
            this._lbLibellePASRAU2.AutoEllipsis = true;
            this._lbLibellePASRAU2.AutoSize = true;
            this._lbLibellePASRAU2.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbLibellePASRAU2.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbLibellePASRAU2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbLibellePASRAU2.Location = new System.Drawing.Point(47, 226);
            this._lbLibellePASRAU2.Name = "_lbLibellePASRAU2";
            this._lbLibellePASRAU2.Size = new System.Drawing.Size(299, 14);
            this._lbLibellePASRAU2.TabIndex = 21;
            this._lbLibellePASRAU2.Text = "Sélectionner l\'emplacement pour enregistrer le fichier";
            this._lbLibellePASRAU2.Visible = false;
            // 
            // _lbLibellePASRAU1
            // 
            this._lbLibellePASRAU1.AutoEllipsis = true;
            this._lbLibellePASRAU1.AutoSize = true;
            this._lbLibellePASRAU1.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbLibellePASRAU1.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbLibellePASRAU1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbLibellePASRAU1.Location = new System.Drawing.Point(47, 209);
            this._lbLibellePASRAU1.Name = "_lbLibellePASRAU1";
            this._lbLibellePASRAU1.Size = new System.Drawing.Size(170, 14);
            this._lbLibellePASRAU1.TabIndex = 20;
            this._lbLibellePASRAU1.Text = "Je dépose sur net-entreprises";
            this._lbLibellePASRAU1.Visible = false;
            // 
            // _pnMessageCiel_Fichier
            // 
            this._pnMessageCiel_Fichier.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._pnMessageCiel_Fichier.Controls.Add(this._pnImageFichier);
            this._pnMessageCiel_Fichier.Controls.Add(this._lkLabelCielComFichier);
            this._pnMessageCiel_Fichier.Controls.Add(this._lbMessageCielFichier);
            this._pnMessageCiel_Fichier.Location = new System.Drawing.Point(49, 268);
            this._pnMessageCiel_Fichier.Name = "_pnMessageCiel_Fichier";
            this._pnMessageCiel_Fichier.Size = new System.Drawing.Size(379, 20);
            this._pnMessageCiel_Fichier.TabIndex = 19;
            // 
            // _pnImageFichier
            // 
            this._pnImageFichier.Location = new System.Drawing.Point(6, 2);
            this._pnImageFichier.Name = "_pnImageFichier";
            this._pnImageFichier.Size = new System.Drawing.Size(17, 17);
            this._pnImageFichier.TabIndex = 4;
            // 
            // _lkLabelCielComFichier
            // 
            this._lkLabelCielComFichier.AutoSize = true;
            this._lkLabelCielComFichier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lkLabelCielComFichier.Location = new System.Drawing.Point(253, 3);
            this._lkLabelCielComFichier.Name = "_lkLabelCielComFichier";
            this._lkLabelCielComFichier.Size = new System.Drawing.Size(101, 13);
            this._lkLabelCielComFichier.TabIndex = 2;
            this._lkLabelCielComFichier.TabStop = true;
            this._lkLabelCielComFichier.Text = "notre espace dédié.";
            // 
            // _lbMessageCielFichier
            // 
            this._lbMessageCielFichier.AutoSize = true;
            this._lbMessageCielFichier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbMessageCielFichier.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbMessageCielFichier.Location = new System.Drawing.Point(28, 3);
            this._lbMessageCielFichier.Name = "_lbMessageCielFichier";
            this._lbMessageCielFichier.Size = new System.Drawing.Size(231, 13);
            this._lbMessageCielFichier.TabIndex = 0;
            this._lbMessageCielFichier.Text = "Pour activer l’export du fichier, rendez-vous sur ";
            // 
            // _pnMessageCiel_EnLigne
            // 
            this._pnMessageCiel_EnLigne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._pnMessageCiel_EnLigne.Controls.Add(this.ubiLabel1);
            this._pnMessageCiel_EnLigne.Controls.Add(this._pnImageEnLigne);
            this._pnMessageCiel_EnLigne.Controls.Add(this._lkLabelCielComEnLigne);
            this._pnMessageCiel_EnLigne.Controls.Add(this._lbMessageCielEnLigne2);
            this._pnMessageCiel_EnLigne.Controls.Add(this._lbMessageCielEnLigne1);
            this._pnMessageCiel_EnLigne.Location = new System.Drawing.Point(49, 175);
            this._pnMessageCiel_EnLigne.Name = "_pnMessageCiel_EnLigne";
            this._pnMessageCiel_EnLigne.Size = new System.Drawing.Size(379, 32);
            this._pnMessageCiel_EnLigne.TabIndex = 18;
            // 
            // ubiLabel1
            // 
            this.ubiLabel1.AutoSize = true;
            this.ubiLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ubiLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.ubiLabel1.Location = new System.Drawing.Point(28, 3);
            this.ubiLabel1.Name = "ubiLabel1";
            this.ubiLabel1.Size = new System.Drawing.Size(62, 13);
            this.ubiLabel1.TabIndex = 4;
            this.ubiLabel1.Text = "Attention,";
            // 
            // _pnImageEnLigne
            // 
            this._pnImageEnLigne.Location = new System.Drawing.Point(6, 8);
            this._pnImageEnLigne.Name = "_pnImageEnLigne";
            this._pnImageEnLigne.Size = new System.Drawing.Size(17, 17);
            this._pnImageEnLigne.TabIndex = 3;
            // 
            // _lkLabelCielComEnLigne
            // 
            this._lkLabelCielComEnLigne.AutoSize = true;
            this._lkLabelCielComEnLigne.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lkLabelCielComEnLigne.Location = new System.Drawing.Point(203, 16);
            this._lkLabelCielComEnLigne.Name = "_lkLabelCielComEnLigne";
            this._lkLabelCielComEnLigne.Size = new System.Drawing.Size(101, 13);
            this._lkLabelCielComEnLigne.TabIndex = 2;
            this._lkLabelCielComEnLigne.TabStop = true;
            this._lkLabelCielComEnLigne.Text = "notre espace dédié.";
            // 
            // _lbMessageCielEnLigne2
            // 
            this._lbMessageCielEnLigne2.AutoSize = true;
            this._lbMessageCielEnLigne2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbMessageCielEnLigne2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbMessageCielEnLigne2.Location = new System.Drawing.Point(28, 16);
            this._lbMessageCielEnLigne2.Name = "_lbMessageCielEnLigne2";
            this._lbMessageCielEnLigne2.Size = new System.Drawing.Size(181, 13);
            this._lbMessageCielEnLigne2.TabIndex = 1;
            this._lbMessageCielEnLigne2.Text = "Pour en savoir plus, rendez-vous sur ";
            // 
            // _lbMessageCielEnLigne1
            // 
            this._lbMessageCielEnLigne1.AutoSize = true;
            this._lbMessageCielEnLigne1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbMessageCielEnLigne1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbMessageCielEnLigne1.Location = new System.Drawing.Point(89, 3);
            this._lbMessageCielEnLigne1.Name = "_lbMessageCielEnLigne1";
            this._lbMessageCielEnLigne1.Size = new System.Drawing.Size(237, 13);
            this._lbMessageCielEnLigne1.TabIndex = 0;
            this._lbMessageCielEnLigne1.Text = "chaque envoi de déclaration est facturé à l\'unité,";
            // 
            // _tbSiretNetEntreprise
            // 
            this._tbSiretNetEntreprise.DecimalKeepZero = false;
            this._tbSiretNetEntreprise.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbSiretNetEntreprise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbSiretNetEntreprise.Location = new System.Drawing.Point(49, 151);
            this._tbSiretNetEntreprise.Name = "_tbSiretNetEntreprise";
            this._tbSiretNetEntreprise.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbSiretNetEntreprise.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbSiretNetEntreprise.Size = new System.Drawing.Size(379, 22);
            this._tbSiretNetEntreprise.TabIndex = 17;
            this._tbSiretNetEntreprise.TbAssocie = null;
            this._tbSiretNetEntreprise.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbSiretNetEntreprise
            // 
            this._lbSiretNetEntreprise.AutoEllipsis = true;
            this._lbSiretNetEntreprise.AutoSize = true;
            this._lbSiretNetEntreprise.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSiretNetEntreprise.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSiretNetEntreprise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSiretNetEntreprise.Location = new System.Drawing.Point(46, 137);
            this._lbSiretNetEntreprise.Name = "_lbSiretNetEntreprise";
            this._lbSiretNetEntreprise.Size = new System.Drawing.Size(40, 14);
            this._lbSiretNetEntreprise.TabIndex = 16;
            this._lbSiretNetEntreprise.Text = "SIRET";
            // 
            // _tbPrenomNetEntreprise
            // 
            this._tbPrenomNetEntreprise.DecimalKeepZero = false;
            this._tbPrenomNetEntreprise.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbPrenomNetEntreprise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbPrenomNetEntreprise.Location = new System.Drawing.Point(230, 115);
            this._tbPrenomNetEntreprise.Name = "_tbPrenomNetEntreprise";
            this._tbPrenomNetEntreprise.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbPrenomNetEntreprise.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbPrenomNetEntreprise.Size = new System.Drawing.Size(198, 22);
            this._tbPrenomNetEntreprise.TabIndex = 15;
            this._tbPrenomNetEntreprise.TbAssocie = null;
            this._tbPrenomNetEntreprise.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbNomNetEntreprise
            // 
            this._tbNomNetEntreprise.DecimalKeepZero = false;
            this._tbNomNetEntreprise.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNomNetEntreprise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbNomNetEntreprise.Location = new System.Drawing.Point(49, 115);
            this._tbNomNetEntreprise.Name = "_tbNomNetEntreprise";
            this._tbNomNetEntreprise.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbNomNetEntreprise.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbNomNetEntreprise.Size = new System.Drawing.Size(180, 22);
            this._tbNomNetEntreprise.TabIndex = 14;
            this._tbNomNetEntreprise.TbAssocie = null;
            this._tbNomNetEntreprise.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbPrenomNetEntreprise
            // 
            this._lbPrenomNetEntreprise.AutoEllipsis = true;
            this._lbPrenomNetEntreprise.AutoSize = true;
            this._lbPrenomNetEntreprise.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbPrenomNetEntreprise.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPrenomNetEntreprise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPrenomNetEntreprise.Location = new System.Drawing.Point(227, 98);
            this._lbPrenomNetEntreprise.Name = "_lbPrenomNetEntreprise";
            this._lbPrenomNetEntreprise.Size = new System.Drawing.Size(49, 14);
            this._lbPrenomNetEntreprise.TabIndex = 13;
            this._lbPrenomNetEntreprise.Text = "Prénom";
            // 
            // _lbNomNetEntreprise
            // 
            this._lbNomNetEntreprise.AutoEllipsis = true;
            this._lbNomNetEntreprise.AutoSize = true;
            this._lbNomNetEntreprise.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbNomNetEntreprise.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNomNetEntreprise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbNomNetEntreprise.Location = new System.Drawing.Point(46, 98);
            this._lbNomNetEntreprise.Name = "_lbNomNetEntreprise";
            this._lbNomNetEntreprise.Size = new System.Drawing.Size(32, 14);
            this._lbNomNetEntreprise.TabIndex = 12;
            this._lbNomNetEntreprise.Text = "Nom";
            // 
            // _lbCoordonneesNetEntreprise
            // 
            this._lbCoordonneesNetEntreprise.AutoEllipsis = true;
            this._lbCoordonneesNetEntreprise.AutoSize = true;
            this._lbCoordonneesNetEntreprise.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbCoordonneesNetEntreprise.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbCoordonneesNetEntreprise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbCoordonneesNetEntreprise.Location = new System.Drawing.Point(46, 84);
            this._lbCoordonneesNetEntreprise.Name = "_lbCoordonneesNetEntreprise";
            this._lbCoordonneesNetEntreprise.Size = new System.Drawing.Size(351, 14);
            this._lbCoordonneesNetEntreprise.TabIndex = 11;
            this._lbCoordonneesNetEntreprise.Text = "Coordonnées de votre compte net-entreprises.fr pour la DSN :";
            // 
            // _tbWelviRix
            // 
            this._tbWelviRix.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.MultilineLabel;
            this._tbWelviRix.DecimalKeepZero = false;
            this._tbWelviRix.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbWelviRix.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbWelviRix.Location = new System.Drawing.Point(49, 35);
            this._tbWelviRix.Multiline = true;
            this._tbWelviRix.Name = "_tbWelviRix";
            this._tbWelviRix.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbWelviRix.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbWelviRix.Size = new System.Drawing.Size(379, 46);
            this._tbWelviRix.TabIndex = 10;
            this._tbWelviRix.TbAssocie = null;
            this._tbWelviRix.Text = "Envoyez simplement votre déclaration à vos partenaires sociaux. La transmission de" +
                " vos informations est sécurisée et immédiate. Vous recevrez une confirmation de " +
                "dépôt de votre déclaration.";
            this._tbWelviRix.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _rbFichier
            // 
            this._rbFichier.AutoSize = true;
            this._rbFichier.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbFichier.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._rbFichier.Location = new System.Drawing.Point(29, 224);
            this._rbFichier.Name = "_rbFichier";
            this._rbFichier.Size = new System.Drawing.Size(134, 18);
            this._rbFichier.TabIndex = 9;
            this._rbFichier.TabStop = true;
            this._rbFichier.Text = "Autre emplacement";
            this._rbFichier.UseVisualStyleBackColor = true;
            // 
            // _rbWelviRix
            // 
            this._rbWelviRix.AutoSize = true;
            this._rbWelviRix.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbWelviRix.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._rbWelviRix.Location = new System.Drawing.Point(29, 12);
            this._rbWelviRix.Name = "_rbWelviRix";
            this._rbWelviRix.Size = new System.Drawing.Size(127, 18);
            this._rbWelviRix.TabIndex = 8;
            this._rbWelviRix.TabStop = true;
            this._rbWelviRix.Text = "Je déclare en ligne";
            this._rbWelviRix.UseVisualStyleBackColor = true;
            this._rbWelviRix.CheckedChanged += new System.EventHandler(this._rbWelviRix_CheckedChanged);
            // 
            // _lbInfoFichiers
            // 
            this._lbInfoFichiers.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this._lbInfoFichiers.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.MultilineLabel;
            this._lbInfoFichiers.DecimalKeepZero = false;
            this._lbInfoFichiers.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._lbInfoFichiers.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbInfoFichiers.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbInfoFichiers.Location = new System.Drawing.Point(0, 295);
            this._lbInfoFichiers.Multiline = true;
            this._lbInfoFichiers.Name = "_lbInfoFichiers";
            this._lbInfoFichiers.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._lbInfoFichiers.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._lbInfoFichiers.Size = new System.Drawing.Size(504, 35);
            this._lbInfoFichiers.TabIndex = 7;
            this._lbInfoFichiers.TbAssocie = null;
            this._lbInfoFichiers.Text = "...";
            this._lbInfoFichiers.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _btFichier
            // 
            this._btFichier.ActionBindingSource = this.BindingSource;
            this._btFichier.Location = new System.Drawing.Point(434, 243);
            this._btFichier.Name = "_btFichier";
            this._btFichier.Size = new System.Drawing.Size(23, 23);
            this._btFichier.TabIndex = 4;
            this._btFichier.Text = "...";
            this._btFichier.Click += new System.EventHandler(this._btFichier_Click);
            // 
            // _tbFichier
            // 
            this._tbFichier.DecimalKeepZero = false;
            this._tbFichier.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbFichier.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbFichier.Location = new System.Drawing.Point(49, 244);
            this._tbFichier.Name = "_tbFichier";
            this._tbFichier.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbFichier.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbFichier.Size = new System.Drawing.Size(379, 22);
            this._tbFichier.TabIndex = 3;
            this._tbFichier.TbAssocie = null;
            this._tbFichier.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._tbFichier.TextChanged += new System.EventHandler(this._tbFichier_TextChanged);
            // 
            // _pnNatureEnvoi
            // 
            this._pnNatureEnvoi.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnNatureEnvoi.Location = new System.Drawing.Point(1, 361);
            this._pnNatureEnvoi.Name = "_pnNatureEnvoi";
            // 
            // _pnNatureEnvoi.PnContenu
            // 
            this._pnNatureEnvoi.PnContenu.Controls.Add(this._pnControler);
            this._pnNatureEnvoi.PnContenu.Controls.Add(this._pnEnvoiReel);
            this._pnNatureEnvoi.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnNatureEnvoi.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnNatureEnvoi.PnContenu.Name = "Contenu";
            this._pnNatureEnvoi.PnContenu.Size = new System.Drawing.Size(504, 82);
            this._pnNatureEnvoi.Size = new System.Drawing.Size(504, 112);
            this._pnNatureEnvoi.TabIndex = 3;
            this._pnNatureEnvoi.Titre = "Nature de l\'envoi";
            // 
            // _pnTeledeclaration
            // 
            this._pnTeledeclaration.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnTeledeclaration.Location = new System.Drawing.Point(1, 1);
            this._pnTeledeclaration.Name = "_pnTeledeclaration";
            // 
            // _pnTeledeclaration.PnContenu
            // 
            this._pnTeledeclaration.PnContenu.Controls.Add(this._pnFichier);
            this._pnTeledeclaration.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnTeledeclaration.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnTeledeclaration.PnContenu.Name = "Contenu";
            this._pnTeledeclaration.PnContenu.Size = new System.Drawing.Size(504, 330);
            this._pnTeledeclaration.Size = new System.Drawing.Size(504, 360);
            this._pnTeledeclaration.TabIndex = 4;
            this._pnTeledeclaration.Titre = "Déclaration";
            // 
            // _pnFooter
            // 
            this._pnFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnFooter.Location = new System.Drawing.Point(1, 480);
            this._pnFooter.Name = "_pnFooter";
            this._pnFooter.Size = new System.Drawing.Size(504, 20);
            this._pnFooter.TabIndex = 5;
            // 
            // DSNEnvoi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 612);
            this.Name = "DSNEnvoi";
            this.Text = "DSN_Envoi";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnEnvoiReel.ResumeLayout(false);
            this._pnEnvoiReel.PerformLayout();
            this._pnControler.ResumeLayout(false);
            this._pnControler.PerformLayout();
            this._pnFichier.ResumeLayout(false);
            this._pnFichier.PerformLayout();
            this._pnMessageCiel_Fichier.ResumeLayout(false);
            this._pnMessageCiel_Fichier.PerformLayout();
            this._pnMessageCiel_EnLigne.ResumeLayout(false);
            this._pnMessageCiel_EnLigne.PerformLayout();
            this._pnNatureEnvoi.PnContenu.ResumeLayout(false);
            this._pnNatureEnvoi.ResumeLayout(false);
            this._pnTeledeclaration.PnContenu.ResumeLayout(false);
            this._pnTeledeclaration.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
        private PaiePanelNew _pnEnvoiReel;
        private PaieLabelNew _lbEnvoi;
        private PaieCheckBox _ckControler;
        private PaiePanelNew _pnFichier;
        /// <summary>
        /// Holds the chosen path or base name; its TextChanged handler refreshes the numbered-files
        /// note.
        /// </summary>
        private PaieTextBox _tbFichier;
        private PaieLabelNew _lbNomNetEntreprise;
        private PaieLabelNew _lbCoordonneesNetEntreprise;
        private PaieTextBox _tbNomNetEntreprise;
        private PaiePanelNew _pnControler;
        private PaieRadioButton _rbEnvoiTest;
        /// <summary>
        /// Checked by the constructor in the single and list cases; EnvoiReel reports its state.
        /// </summary>
        private PaieRadioButton _rbEnvoiReel;
        private PaieLabelNew _lbPrenomNetEntreprise;
        private PaieButton _btFichier;
        private PaieCollapsiblePanel _pnTeledeclaration;
        private PaieCollapsiblePanel _pnNatureEnvoi;
        private PaiePanelNew _pnFooter;
        private PaieTextBox _lbInfoFichiers;
        private PaieTextBox _tbWelviRix;
        private PaieRadioButton _rbFichier;
        /// <summary>
        /// Its checked state decides NomFichier, the three credential properties and which
        /// AllowClose checks run.
        /// </summary>
        private PaieRadioButton _rbWelviRix;
        private PaieTextBox _tbSiretNetEntreprise;
        private PaieLabelNew _lbSiretNetEntreprise;
        private PaieTextBox _tbPrenomNetEntreprise;
        private PaiePanelNew _pnMessageCiel_EnLigne;
        private LinkLabel _lkLabelCielComEnLigne;
        private UbiLabel _lbMessageCielEnLigne2;
        private UbiLabel _lbMessageCielEnLigne1;
        private UbiPanel _pnImageEnLigne;
        private PaiePanelNew _pnMessageCiel_Fichier;
        private LinkLabel _lkLabelCielComFichier;
        private UbiLabel _lbMessageCielFichier;
        private UbiPanel _pnImageFichier;
        private UbiLabel ubiLabel1;
        private PaieLabelNew _lbLibellePASRAU2;
        private PaieLabelNew _lbLibellePASRAU1;



    }
}
