/*
 * Asks the user how to reconcile a payroll dossier with its social declarations dossier, then
 * carries out the chosen action. TicketSynchronisation enters _doTicketSynchro. There, either the
 * linked dossier's manager is opened, or this form is shown in one of three setup modes for the
 * two sentinel ids or when no manager is found. The creation, restoration and referencing paths
 * each call _doTicketSynchro again to re-check the result. When a manager is found, its stored
 * last-sync date is compared with the caller's; a mismatch shows the form in a desynchronisation
 * mode, and the flow ends by stamping the call date through _setDateSynchronisation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Orchestra.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Model.LienPaieExterne;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using System.ComponentModel;

namespace AlteTra.Desktop.COM
{
    /// <summary>
    /// Built on PaieFicheModale with an OK/Cancel button set; apart from DialogResult, its only
    /// outcome is the state of the three radio buttons, read through ReponseSynchro.
    /// </summary>
    internal class TicketSynchroFiche_Old
        : PaieFicheModale
    {
        #region Public enum
        public enum ReponseSynchroEnum
        {
            Synchro_Creation,               // Création d'un nouveau dossier de Déclarations Sociales en ligne (GuidInitialisation)
            Synchro_Restauration,           // Restauration du dossier de Déclarations Sociales depuis une sauvegarde
            Synchro_Referencement,          // Référencement d'un dossier de Déclarations Sociales existant
            Synchro_Forcer,                 // Synchronisation malgrès la désynchronisation
            Synchro_RetourPaie              // Retourner en paie pour compléter les données avant synchronisation
        }

        public enum TypeSynchroEnum
        {
            Initialisation,     // Initialisation de la synchro
            Referencement,      // Paramétrage du lien dossier pré-renseigné
            DossierNonTrouve,   // Dossier de Déclaration Sociale non trouvé (modification sur une autre machine sans partage de répertoire)
            PaiePlusRecente,    // Dossier paie plus à jour que le dossier de Déclarations Sociales
            DeclaratifPlusRecent// Dossier de Déclarations Sociales plus à jour que le dossier de paie
        }
        #endregion

        #region Designer
        private IContainer components;
        private PaiePanelNew _pnContenu;
        private PaieLabelNew _lbMessage;
        private PaieRadioButton _rbChoix3;
        private PaieRadioButton _rbChoix2;
        private PaieRadioButton _rbChoix1;
        /// <summary>
        /// Mode chosen at construction; it decides both the texts shown and how ReponseSynchro
        /// reads the radio buttons.
        /// </summary>
        private TypeSynchroEnum _typeSynchro;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The message and the three choices are all docked to the top, giving the order message,
        /// Choix 1, Choix 2, Choix 3 (locations 0, 66, 89, 112). Choix 3 starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            _pnContenu = new PaiePanelNew();
            _rbChoix3 = new PaieRadioButton();
            _rbChoix2 = new PaieRadioButton();
            _rbChoix1 = new PaieRadioButton();
            _lbMessage = new PaieLabelNew();
            PnFicheContainer.SuspendLayout();
            ((ISupportInitialize)BindingSource).BeginInit();
            PnContenu.SuspendLayout();
            _pnContenu.SuspendLayout();
            SuspendLayout();
            // 
            // PnFicheContainer
            // 
            PnFicheContainer.Controls.Add(_pnContenu);
            PnFicheContainer.Size = new Size(341, 177);
            // 
            // PnContenu
            // 
            PnContenu.Size = new Size(361, 177);
            // 
            // PnActions
            // 
            PnActions.Location = new Point(0, 177);
            PnActions.Size = new Size(361, 50);
            // 
            // _pnContenu
            // 
            _pnContenu.Controls.Add(_rbChoix3);
            _pnContenu.Controls.Add(_rbChoix2);
            _pnContenu.Controls.Add(_rbChoix1);
            _pnContenu.Controls.Add(_lbMessage);
            _pnContenu.Location = new Point(17, 6);
            _pnContenu.Name = "_pnContenu";
            _pnContenu.Size = new Size(316, 167);
            _pnContenu.TabIndex = 0;
            // 
            // _rbChoix3
            // 
            _rbChoix3.AutoSize = true;
            _rbChoix3.Checked = true;
            _rbChoix3.Dock = DockStyle.Top;
            _rbChoix3.Font = new Font("Tahoma", 9f);
            _rbChoix3.ForeColor = Color.FromArgb(77, 77, 77);
            _rbChoix3.Location = new Point(0, 112);
            _rbChoix3.Name = "_rbChoix3";
            _rbChoix3.Padding = new Padding(30, 5, 0, 0);
            _rbChoix3.Size = new Size(316, 23);
            _rbChoix3.TabIndex = 7;
            _rbChoix3.TabStop = true;
            _rbChoix3.Text = "Choix 3";
            _rbChoix3.UseVisualStyleBackColor = true;
            // 
            // _rbChoix2
            // 
            _rbChoix2.AutoSize = true;
            _rbChoix2.Dock = DockStyle.Top;
            _rbChoix2.Font = new Font("Tahoma", 9f);
            _rbChoix2.ForeColor = Color.FromArgb(77, 77, 77);
            _rbChoix2.Location = new Point(0, 89);
            _rbChoix2.Name = "_rbChoix2";
            _rbChoix2.Padding = new Padding(30, 5, 0, 0);
            _rbChoix2.Size = new Size(316, 23);
            _rbChoix2.TabIndex = 6;
            _rbChoix2.Text = "Choix 2";
            _rbChoix2.UseVisualStyleBackColor = true;
            // 
            // _rbChoix1
            // 
            _rbChoix1.AutoSize = true;
            _rbChoix1.Dock = DockStyle.Top;
            _rbChoix1.Font = new Font("Tahoma", 9f);
            _rbChoix1.ForeColor = Color.FromArgb(77, 77, 77);
            _rbChoix1.Location = new Point(0, 66);
            _rbChoix1.Name = "_rbChoix1";
            _rbChoix1.Padding = new Padding(30, 5, 0, 0);
            _rbChoix1.Size = new Size(316, 23);
            _rbChoix1.TabIndex = 5;
            _rbChoix1.Text = "Choix 1";
            _rbChoix1.UseVisualStyleBackColor = true;
            // 
            // _lbMessage
            // 
            _lbMessage.CustomStyle = PaieLabelNew.PaieStyle.None;
            _lbMessage.Dock = DockStyle.Top;
            _lbMessage.Font = new Font("Tahoma", 9f);
            _lbMessage.ForeColor = Color.FromArgb(77, 77, 77);
            _lbMessage.Location = new Point(0, 0);
            _lbMessage.Name = "_lbMessage";
            _lbMessage.Size = new Size(316, 66);
            _lbMessage.TabIndex = 8;
            _lbMessage.Text = "Message";
            _lbMessage.TextAlign = ContentAlignment.BottomLeft;
            // 
            // TicketSynchroFiche_Old
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(361, 287);
            Name = "TicketSynchroFiche_Old";
            Text = "TycketSynchro";
            PnFicheContainer.ResumeLayout(false);
            ((ISupportInitialize)BindingSource).EndInit();
            PnContenu.ResumeLayout(false);
            _pnContenu.ResumeLayout(false);
            _pnContenu.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        #region Ctor
        /// <summary>
        /// Chains to the main constructor with no owner and the Initialisation mode.
        /// </summary>
        private TicketSynchroFiche_Old()
            : this(null, TypeSynchroEnum.Initialisation)
        { }
        #endregion

        #region Propriétés publiques
        /// <summary>
        /// Only meaningful after the dialog closes. Anything other than OK, or no matching checked
        /// button in a radio mode, yields Synchro_RetourPaie, which every caller in this class
        /// turns into GuidErreur.
        /// </summary>
        public ReponseSynchroEnum ReponseSynchro
        {
            get
            {
                if (DialogResult == DialogResult.OK)
                {
                    switch (_typeSynchro)
                    {
                        // Initialisation hides all radio buttons, so OK alone means creation.
                        case TypeSynchroEnum.Initialisation:
                            return ReponseSynchroEnum.Synchro_Creation;
                        case TypeSynchroEnum.Referencement:
                        // Both setup modes map the same three choices; Choix 2 may be hidden
                        // outside SQL Server but is still read here.
                        case TypeSynchroEnum.DossierNonTrouve:
                            if (_rbChoix1.Checked)
                                return ReponseSynchroEnum.Synchro_Restauration;
                            else if (_rbChoix2.Checked)
                                return ReponseSynchroEnum.Synchro_Referencement;
                            else if (_rbChoix3.Checked)
                                return ReponseSynchroEnum.Synchro_Creation;
                            break;
                        case TypeSynchroEnum.PaiePlusRecente:
                        // In the desynchronisation modes Choix 2 means continuing anyway;
                        // _doTicketSynchro has no branch for Synchro_Forcer and simply goes on to
                        // stamp the date.
                        case TypeSynchroEnum.DeclaratifPlusRecent:
                            if (_rbChoix1.Checked)
                                return ReponseSynchroEnum.Synchro_Restauration;
                            else if (_rbChoix2.Checked)
                                return ReponseSynchroEnum.Synchro_Forcer;
                            else if (_rbChoix3.Checked)
                                return ReponseSynchroEnum.Synchro_RetourPaie;
                            break;
                    }
                }
                return ReponseSynchroEnum.Synchro_RetourPaie;
            }
        }
        #endregion

        #region TicketSynchro (interface)

        /// <summary>
        /// Sentinel ids: GuidInitialisation asks for setup of a missing dossier and
        /// GuidReferencement for linking one. _setDateSynchronisation never stores either of them,
        /// replacing them with a new Guid.
        /// </summary>
        public static Guid GuidInitialisation = Guid.Empty;
        public static Guid GuidReferencement = new Guid("11111111-1111-1111-1111-111111111111");
        /// <summary>
        /// Returned by every failing path; it holds Guid.Empty, the same value as
        /// GuidInitialisation.
        /// </summary>
        public static Guid GuidErreur = Guid.Empty;

        /// <summary>
        /// Sets the message, texts, visibility and default choice for the given mode; a mode not
        /// listed returns early and leaves the designer placeholders in place.
        /// </summary>
        public TicketSynchroFiche_Old(PaieForm owner, TypeSynchroEnum typeSynchro)
            : base(TypeFiche.OKAnnuler, owner)
        {
            InitializeComponent();
            _typeSynchro = typeSynchro;
            Text = "Synchronisation";
            Titre = ""; // au cas où le titre est défini par défaut dans le designer
            switch (_typeSynchro)
            {
                case TypeSynchroEnum.Initialisation:
                    _lbMessage.Text = "Le dossier des déclarations sociales n'existe pas encore. Voulez-vous le créer ?";
                    _rbChoix1.Visible = false;
                    _rbChoix2.Visible = false;
                    _rbChoix3.Visible = false;
                    break;

                case TypeSynchroEnum.Referencement:
                    _lbMessage.Text = "Pour lier un nouveau dossier des déclarations sociales correspondant à votre dossier de paie, voulez-vous :";
                    _rbChoix1.Visible = true;
                    _rbChoix1.Text = "Restaurer une sauvegarde";
                    // Referencing an existing dossier is offered only on SQL Server.
                    _rbChoix2.Visible = PaieDesktopManager.TypeSGBD == TypeSGBD.SqlServer;
                    _rbChoix2.Text = "Référencer un dossier existant";
                    _rbChoix3.Visible = true;
                    _rbChoix3.Text = "Créer un nouveau dossier";
                    // Creation is the default in this mode.
                    _rbChoix3.Checked = true;
                    break;

                case TypeSynchroEnum.DossierNonTrouve:
                    _lbMessage.Text = "Impossible de trouver le dossier des déclarations sociales correspondant à votre dossier de paie. Voulez-vous :";
                    _rbChoix1.Visible = true;
                    _rbChoix1.Text = "Restaurer une sauvegarde";
                    // Restoring a backup is the default when the dossier cannot be found.
                    _rbChoix1.Checked = true;
                    _rbChoix2.Visible = PaieDesktopManager.TypeSGBD == TypeSGBD.SqlServer;
                    _rbChoix2.Text = "Référencer un dossier existant";
                    _rbChoix3.Visible = true;
                    _rbChoix3.Text = "Créer un nouveau dossier";
                    break;

                case TypeSynchroEnum.DeclaratifPlusRecent:
                case TypeSynchroEnum.PaiePlusRecente:
                    // DeclaratifPlusRecent reads "plus récentes" and PaiePlusRecente reads "plus
                    // anciennes"; both modes share the same three choices, with returning to
                    // payroll as the default.
                    _lbMessage.Text = string.Format("Le dossier des déclarations sociales n'est pas synchrone avec le dossier de paie. "
                                                  + "Les données liées aux déclarations sont {0} que les données de paie. Voulez-vous :",
                                                  (typeSynchro == TypeSynchroEnum.DeclaratifPlusRecent) ? "plus récentes" : "plus anciennes");
                    _rbChoix1.Visible = true;
                    _rbChoix1.Text = "Restaurer une sauvegarde";
                    _rbChoix2.Visible = true;
                    _rbChoix2.Text = "Continuer malgré la désynchronisation";
                    _rbChoix3.Visible = true;
                    _rbChoix3.Text = "Retourner en paie";
                    _rbChoix3.Checked = true;
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Records the call date as the last synchronisation inside a transaction. With no infos
        /// record, it creates one and gives it idDossier, unless that id is one of the two
        /// sentinels, in which case a fresh Guid is used. Returns the stored dossier id when the
        /// commit reports no Error-severity entries, else GuidErreur.
        /// </summary>
        private static Guid _setDateSynchronisation(IPaieMainManager paieMainManager, IInfosSynchronisation infosSynchro, Guid idDossier, DateTime? dateAppel)
        {
            using (UbiTransactionScope transaction = new UbiTransactionScope(paieMainManager))
            {
                if (infosSynchro == null)
                {
                    infosSynchro = paieMainManager.LienPaieExterneManager.CreateInfosSynchronisation();
                    infosSynchro.IdDossierPaie = (idDossier == GuidInitialisation || idDossier == GuidReferencement) ? Guid.NewGuid() : idDossier;
                }
                infosSynchro.DateDerniereSynchro = Valdera.Kernel.DateTime.UbiTimestamp.FromNullableDateTime(dateAppel);
                UbiErrorContainer errorContainer = new UbiErrorContainer();
                transaction.Commit(errorContainer, true);
                if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) == 0)
                    return infosSynchro.IdDossierPaie;
                else
                    return GuidErreur;
            }
        }

        /// <summary>
        /// Runs inside the wait window started by _creationDossier, so args must arrive in the
        /// order idDossier, nomDossier, cheminDossier, dateAppel. It registers a new declarations
        /// base and, when that yields an id, stamps the new base with no prior infos, so a sentinel
        /// idDossier becomes a fresh Guid.
        /// </summary>
        private static object _bwCreationDossier(BackgroundWorker bw, params object[] args)
        {
            Guid idDossier = (Guid)args[0];
            string nomDossier = (string)args[1];
            string cheminDossier = (string)args[2];
            DateTime? dateAppel = (DateTime?)args[3];
            IPaieMainManager paieMainManager = null;
            Guid? synchro = PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.InscriptionDeclarationsSociales(nomDossier, cheminDossier, null, PaieSettings.Marque);
            // A null id from the registration means failure, reported as GuidErreur.
            if (synchro != null)
            {
                IBaseSociete bSociete = PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.GetBaseSociete((Guid)synchro);
                paieMainManager = bSociete.PaieMainManager;
                return _setDateSynchronisation(paieMainManager, null, idDossier, dateAppel);
            }
            return GuidErreur;
        }

        private static Guid _creationDossier(PaieForm owner, Guid idDossier, string nomDossier, string cheminDossier, DateTime? dateAppel, ref IPaieMainManager paieMainManager)
        {
            // The boxed Guid returned by the worker is unboxed here. It is then re-checked through
            // _doTicketSynchro with dateAppel as both dates, so the comparison is made against the
            // date just stored.
            Guid idSynchro = (Guid)owner.AppelFenetreAttente("Création du dossier.", _bwCreationDossier, new object[] { idDossier, nomDossier, cheminDossier, dateAppel });
            return _doTicketSynchro(owner, idSynchro, nomDossier, cheminDossier, dateAppel, dateAppel, ref paieMainManager);
        }

        /// <summary>
        /// Restoration runs here only on SQL Server; elsewhere the user is told to restore by hand
        /// and GuidErreur is returned. After a restore, the same id goes back through
        /// _doTicketSynchro.
        /// </summary>
        private static Guid _doRestauration(PaieForm owner, Guid idDossier, string nomDossier, string cheminDossier, DateTime? dateDerniereSyncro, DateTime? dateAppel, ref IPaieMainManager paieMainManager)
        {
            if (PaieDesktopManager.TypeSGBD == TypeSGBD.SqlServer)
            {
                AdministrationHelper.Restaurer(owner, null, idDossier);
                return _doTicketSynchro(owner, idDossier, nomDossier, cheminDossier, dateDerniereSyncro, dateAppel, ref paieMainManager);
            }
            else
            {
                MessageBox.Show("Restaurez votre dossier puis relancer votre demande.");
                return GuidErreur;
            }
        }

        /// <summary>
        /// Lets the user reference an existing dossier, then re-checks the same id through
        /// _doTicketSynchro.
        /// </summary>
        private static Guid _doReferencement(PaieForm owner, Guid idDossier, string nomDossier, string cheminDossier, DateTime? dateDerniereSyncro, DateTime? dateAppel, ref IPaieMainManager paieMainManager)
        {
            AdministrationHelper.Referencer(owner, idDossier);
            return _doTicketSynchro(owner, idDossier, nomDossier, cheminDossier, dateDerniereSyncro, dateAppel, ref paieMainManager);
        }

        /// <summary>
        /// Returns the dossier id recorded by _setDateSynchronisation, or GuidErreur. When a
        /// manager was opened along the way, paieMainManager is left pointing at it.
        /// </summary>
        private static Guid _doTicketSynchro(PaieForm owner, Guid idSynchro, string nomDossier, string cheminDossier, DateTime? dateDerniereSyncro, DateTime? dateAppel, ref IPaieMainManager paieMainManager)
        {
            // Sentinel ids name no dossier, so no manager is looked up for them and the ref value
            // stays as the caller passed it.
            if (idSynchro != GuidInitialisation && idSynchro != GuidReferencement)
                paieMainManager = AppelsCOMHelper.GetPaieMainManager(idSynchro, nomDossier, cheminDossier, true, out _, out _);

            // With no dossier yet, the caller's last-sync date is replaced by the call date before
            // it is passed on.
            if (idSynchro == GuidInitialisation)
                dateDerniereSyncro = dateAppel;

            // A sentinel id, or a real id whose manager cannot be opened, goes to the setup dialog
            // in the matching mode.
            if (idSynchro == GuidInitialisation || idSynchro == GuidReferencement || paieMainManager == null)
            {
                TicketSynchroFiche_Old dlgSynchro = null;
                if (idSynchro == GuidInitialisation)
                    dlgSynchro = new TicketSynchroFiche_Old(owner, TicketSynchroFiche_Old.TypeSynchroEnum.Initialisation);
                else if (idSynchro == GuidReferencement)
                    dlgSynchro = new TicketSynchroFiche_Old(owner, TicketSynchroFiche_Old.TypeSynchroEnum.Referencement);
                else
                    dlgSynchro = new TicketSynchroFiche_Old(owner, TicketSynchroFiche_Old.TypeSynchroEnum.DossierNonTrouve);

                // Cancel, or any answer other than the three setup actions, ends with GuidErreur.
                if (dlgSynchro.ShowDialog() == DialogResult.OK)
                {
                    if (dlgSynchro.ReponseSynchro == ReponseSynchroEnum.Synchro_Creation)
                        return _creationDossier(owner, idSynchro, nomDossier, cheminDossier, dateAppel, ref paieMainManager);
                    else if (dlgSynchro.ReponseSynchro == ReponseSynchroEnum.Synchro_Restauration)
                        return _doRestauration(owner, idSynchro, nomDossier, cheminDossier, dateDerniereSyncro, dateAppel, ref paieMainManager);
                    else if (dlgSynchro.ReponseSynchro == ReponseSynchroEnum.Synchro_Referencement)
                        return _doReferencement(owner, idSynchro, nomDossier, cheminDossier, dateDerniereSyncro, dateAppel, ref paieMainManager);
                    else
                        return GuidErreur;
                }
                else
                    return GuidErreur;
            }
            else
            {
                // Only a stored date is compared; if the infos record or its date is missing, the
                // dossier is stamped without asking.
                DateTime? dateDerniereSyncro2 = null;
                IInfosSynchronisation infosSync = paieMainManager.LienPaieExterneManager.InfosSynchronisation;
                if (infosSync != null && infosSync.DateDerniereSynchro != null)
                    dateDerniereSyncro2 = infosSync.DateDerniereSynchro.ToDateTime();
                if (dateDerniereSyncro2 != null)
                {
                    // A negative result shows the DeclaratifPlusRecent mode and a positive one
                    // PaiePlusRecente; zero skips the dialog.
                    int comparaisonSynchro = PaieOutils.CompareNullableProperty(dateDerniereSyncro, dateDerniereSyncro2);
                    if (comparaisonSynchro != 0)
                    {
                        TicketSynchroFiche_Old dlgSynchro = new TicketSynchroFiche_Old(owner, (comparaisonSynchro < 0) ? TypeSynchroEnum.DeclaratifPlusRecent : TypeSynchroEnum.PaiePlusRecente);
                        // Cancel or returning to payroll aborts and restoration runs a restore,
                        // while continuing despite the desynchronisation falls through to
                        // stamping.
                        if (dlgSynchro.ShowDialog() == DialogResult.Cancel)
                            return GuidErreur;
                        else if (dlgSynchro.ReponseSynchro == ReponseSynchroEnum.Synchro_RetourPaie)
                            return GuidErreur;
                        else if (dlgSynchro.ReponseSynchro == ReponseSynchroEnum.Synchro_Restauration)
                            return _doRestauration(owner, idSynchro, nomDossier, cheminDossier, dateDerniereSyncro, dateAppel, ref paieMainManager);
                    }
                }
                // The existing infos record, if any, is updated rather than a new one created.
                return _setDateSynchronisation(paieMainManager, infosSync, idSynchro, dateAppel);
            }
        }

        /// <summary>
        /// Public entry point; return values and the ref manager follow _doTicketSynchro.
        /// </summary>
        public static Guid TicketSynchronisation(PaieForm owner, Guid idSynchro, string nomDossier, string cheminDossier, DateTime? dateDerniereSynchro, DateTime? dateAppel, ref IPaieMainManager paieMainManager)
        {
            return _doTicketSynchro(owner, idSynchro, nomDossier, cheminDossier, dateDerniereSynchro, dateAppel, ref paieMainManager);
        }
        #endregion
    }
}
