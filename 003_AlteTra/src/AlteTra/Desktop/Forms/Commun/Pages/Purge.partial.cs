/*
 * A modal dialog that deletes payroll data older than a chosen period and, when the box is ticked,
 * also deletes the DSN, DADSU, MSA and CICE declarations in that period. On the MariaDB dialect,
 * it first writes each declaration's flow to a folder. The constructor sets the default dates and
 * shows or hides the archive controls, based on the archiving permission and the database dialect.
 * On OK, AllowClose checks the inputs, gathers candidates through the four GetDeclarations…APurger
 * lookups, and asks for confirmation. It then purges the data, archives and deletes declarations
 * type by type, and reports any messages. AfficheModale opens the dialog and afterwards reads the
 * four …Deleted flags set by AllowClose to refresh the owner's list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.CICE.Pages;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.MSA.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using System.IO;
using AlteTra.Velnefen.Main;
using AlteTra.CalculsDADSU.Tools;
using AlteTra.Desktop.Forms.Commun.Pages;

namespace AlteTra.Desktop.Forms.Commun.Pages
{
    internal partial class Purge : PaieFicheModale
    {
        public const string UserSettingsCheminArchivageDeclaration = "CheminArchivageDeclaration";

        #region CONSTRUCTOR
        /// <summary>
        /// Chains to the owner constructor with a null owner.
        /// </summary>
        private Purge()
            : this(null)
        { }



        /// <summary>
        /// Builds an OK/Cancel sheet and then overrides the designer texts and defaults, so the
        /// designer strings for the explanation and warning never show.
        /// </summary>
        private Purge(AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner)
            : base(AlteTra.Desktop.Forms.Tools.Templates.PaieFiche.TypeFiche.OKAnnuler, owner)
        {
            this.InitializeComponent();
            this.Text = "Déclarations Sociales";
            this.Titre = "Purge des données";

            // Tabs and CRLF lay the four purged data kinds out as an indented list inside the
            // multiline label.
            this._tbExplication.Text =
                "Ce traitement va supprimer tous les éléments, antérieurs à la date sélectionnée, ayant servi à établir vos déclarations précédentes :" +
                "\r\n\t\t- Bulletins de paie" +
                "\r\n\t\t- Historiques salariés" +
                "\r\n\t\t- Absences" +
                "\r\n\t\t- Honoraires";

            this._tbRecommandations.Text = "Attention, les déclarations antérieures à cette date ne devront plus être modifiées.\r\n" +
                "Nous vous recommandons de sauvegarder votre dossier avant de lancer le traitement.";


            // The end date is two years back from today's EndOfYear value and the start date four
            // years back, so the default range covers two years.
            this._dpDateFin.ValueAsUbiDate = new UbiDate(DateTime.Today).EndOfYear.AddYears(-2);
            this._dpDateDebut.ValueAsUbiDate = new UbiDate(DateTime.Today).EndOfYear.AddYears(-4);

            this.BtOK.CustomText = "Démarrer la purge";


            // Three layouts. Without archiving permission, the checkbox and path row are hidden
            // and the panel shrinks by 40. With permission but not MariaDB, only the path row is
            // hidden and the panel shrinks by 20. On MariaDB, everything is shown.
            if (PaieDesktopManager.AutoriserArchivage)
            {
                if (PaieCacheContainer.GetTypeSGBD(UbiCache.DatabaseDialect) == TypeSGBD.MariaDB)
                {
                    // Path controls start disabled; _ckSuppressionDeclarations_CheckedChanged
                    // enables them only while the box is ticked.
                    btCheminArchivageDeclaration.Enabled = tbCheminArchivageDeclaration.Enabled = false;

                    // The saved archive folder is used first; if none is stored, the global
                    // archive folder becomes the default and is created on disk so that the
                    // existence check in AllowClose passes.
                    this.tbCheminArchivageDeclaration.Text = SaisieDSNHelper.GetCheminArchivageDeclaration();
                    if (string.IsNullOrEmpty(this.tbCheminArchivageDeclaration.Text))
                    {
                        this.tbCheminArchivageDeclaration.Text = PaieOutils.DSGlobalArchiveFolderPath;

                        if (!Directory.Exists(PaieOutils.DSGlobalArchiveFolderPath))
                            Directory.CreateDirectory(PaieOutils.DSGlobalArchiveFolderPath);
                    }
                }
                else
                {
                    this.btCheminArchivageDeclaration.Visible = tbCheminArchivageDeclaration.Visible =
                        this.lbCheminArchivageDeclaration.Visible = false;
                    // Removes the height of the hidden path row so the date panel below moves up.
                    this._pnExplication.Height -= 20;
                }
            }
            else
            {
                this._ckSuppressionDeclarations.Visible =
                    this.btCheminArchivageDeclaration.Visible = tbCheminArchivageDeclaration.Visible =
                        this.lbCheminArchivageDeclaration.Visible = false;
                this._pnExplication.Height -= 40;
            }
        }

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Set to true in AllowClose once that declaration type has been deleted; AfficheModale
        /// reads these flags after the dialog closes to decide which owner list to refresh.
        /// </summary>
        private bool DadsuDeleted { get; set; }
        private bool DsnDeleted { get; set; }
        private bool MsaDeleted { get; set; }
        private bool CiceDeleted { get; set; }

        #endregion

        #region OVERRIDE

        /// <summary>
        /// Runs all validation and the purge itself when the dialog closes with OK. With any other
        /// DialogResult it returns true without checks, and after a Cancel in the confirmation box
        /// it returns false with nothing changed.
        /// </summary>
        public override bool AllowClose()
        {
            if (this.DialogResult == DialogResult.OK)
            {
                // Only the end date is required; the start picker may be left without a value and
                // is passed on as it is.
                if (_dpDateFin.ValueAsUbiDate == null)
                {
                    PaieMessageBoxHelper.PaieMessageBoxErreur(this,
                    "Vous devez au moins saisir une date de Fin.");
                    return false;
                }

                // The archive folder must exist before any lookup or deletion starts, but only
                // when declarations are to be deleted on MariaDB; other dialects never archive.
                if (_ckSuppressionDeclarations.Checked && PaieCacheContainer.GetTypeSGBD(UbiCache.DatabaseDialect) == TypeSGBD.MariaDB)
                {
                    if (!Directory.Exists(this.tbCheminArchivageDeclaration.Text))
                    {
                        PaieMessageBoxHelper.PaieMessageBoxErreur(this, string.Format("Le dossier {0} n'est pas accessible.", tbCheminArchivageDeclaration.Text));
                        return false;
                    }
                }

                // Stays true when the box is unticked, where it is not used. When ticked, the
                // start date must be strictly before the archiving limit date for declarations to
                // be looked up.
                bool dateValide = true;
                if (_ckSuppressionDeclarations.Checked)
                {
                    dateValide = _dpDateDebut.ValueAsUbiDate < DeclarationsHelper.GetDateLimiteDeclarationAArchiver();
                }

                // These lists stay null unless the lookups below run, and a null list skips both
                // archiving and deletion for its type.
                List<Guid> declarationsDSN = null;
                List<IDeclarationSuivi> vuesDSN = null;

                List<Guid> declarationsDADSU = null;
                List<IDeclarationSuivi> vuesDADSU = null;

                List<Guid> declarationsMSA = null;
                List<IDeclarationSuivi> vuesMSA = null;

                List<Guid> declarationsCICE = null;

                string msgOkPurge = "Confirmez-vous le traitement de purge ?";

                if (_ckSuppressionDeclarations.Checked)
                {
                    if (dateValide)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        try
                        {
                            // Caps the declaration search at the archiving limit. If the chosen
                            // end is later than the limit, the limit is used; otherwise the chosen
                            // end is used. The data purge further down still uses the uncapped end
                            // date.
                            UbiDate dateFinDecl = _dpDateFin.ValueAsUbiDate > DeclarationsHelper.GetDateLimiteDeclarationAArchiver() ?
                                                        DeclarationsHelper.GetDateLimiteDeclarationAArchiver() :
                                                        _dpDateFin.ValueAsUbiDate;

                            // Each lookup returns the ids to delete together with the matching
                            // views, which ArchiveDeclarations needs later. CICE returns ids only
                            // because it is never archived.
                            var declDSN = GetDeclarationsDSNAPurger(CurrentPaieMainManager, _dpDateDebut.ValueAsUbiDate, dateFinDecl);
                            declarationsDSN = declDSN.Item1;
                            vuesDSN = declDSN.Item2;

                            var declDADSU = GetDeclarationsDADSUAPurger(CurrentPaieMainManager, _dpDateDebut.ValueAsUbiDate, dateFinDecl);
                            declarationsDADSU = declDADSU.Item1;
                            vuesDADSU = declDADSU.Item2;

                            var declMSA = GetDeclarationsMSAAPurger(CurrentPaieMainManager, _dpDateDebut.ValueAsUbiDate, dateFinDecl);
                            declarationsMSA = declMSA.Item1;
                            vuesMSA = declMSA.Item2;

                            declarationsCICE = GetDeclarationsCICEAPurger(CurrentPaieMainManager, _dpDateDebut.ValueAsUbiDate, dateFinDecl);
                        }
                        catch (Exception ex)
                        {
                            // The cursor is reset before the error box so the message is not shown
                            // under a wait cursor; the finally block resets it again on the normal
                            // path.
                            this.Cursor = Cursors.Default;
                            PaieMessageBoxHelper.PaieMessageBoxErreur(this,
                                string.Format("Erreur lors de la recherche des déclarations à purger :\n{0}", ex.Message));
                            return false;
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                        }

                        // Each list is filled by its lookup inside the try. Null
                        // counts as zero, so the confirmation message only shows a number when
                        // something is found.
                        int nbDeclarationsAPurger = (declarationsDSN?.Count ?? 0) +
                                                    (declarationsDADSU?.Count ?? 0) +
                                                    (declarationsMSA?.Count ?? 0) +
                                                    ((declarationsCICE != null) ? declarationsCICE.Count : 0);
                        if (nbDeclarationsAPurger > 0)
                        {
                            // Picks the plural text for two or more declarations and the singular
                            // text for exactly one, for example "3 déclarations vont être
                            // supprimées."
                            msgOkPurge += string.Format(nbDeclarationsAPurger > 1 ?
                                            "\n\n{0} déclarations vont être supprimées." :
                                            "\n\n{0} déclaration va être supprimée.", nbDeclarationsAPurger);
                        }
                    }
                    else
                    {
                        // In this branch no lookup runs, so every declaration list stays null:
                        // confirming still purges the payroll data but deletes no declaration.
                        msgOkPurge += "\n\nLa période de purge est incompatible avec la suppression des déclarations :" +
                                    "\nSeules les déclarations de plus de 5 ans peuvent être purgées.";
                    }
                }

                if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(this, msgOkPurge) == DialogResult.OK)
                {
                    // On MariaDB, the path in the text box is saved whenever the purge is
                    // confirmed, even if the deletion box is unticked.
                    if (PaieCacheContainer.GetTypeSGBD(UbiCache.DatabaseDialect) == TypeSGBD.MariaDB)
                    {
                        SaisieDSNHelper.SetCheminArchivageDeclaration(tbCheminArchivageDeclaration.Text);
                    }


                    // The data purge comes first and covers the whole chosen period, independent
                    // of the declaration cap; its messages are kept apart from the declaration
                    // messages until the report.
                    UbiErrorContainer errors =
                        PaieAppelsMainManagerHelper.Dossier.PurgerSurDomaine(this, CurrentPaieMainManager,
                            _dpDateDebut.ValueAsUbiDate, _dpDateFin.ValueAsUbiDate);

                    var declErrors = new UbiErrorContainer();

                    // For each type, archiving runs before deletion because ArchiveDeclarations
                    // rebuilds each flow through the main manager from the declaration views. The
                    // DSN result replaces the empty container, and the later types are merged into
                    // it with AddToErrors.
                    if (declarationsDSN?.Count > 0)
                    {
                        ArchiveDeclarations(CurrentPaieMainManager, _dpDateDebut.ValueAsUbiDate, _dpDateFin.ValueAsUbiDate, vuesDSN);
                        declErrors = PaieAppelsMainManagerHelper.DSN.SupprimerDSNs(this, CurrentPaieMainManager, declarationsDSN);
                        DsnDeleted = true;
                    }

                    if (declarationsDADSU?.Count > 0)
                    {
                        ArchiveDeclarations(CurrentPaieMainManager, _dpDateDebut.ValueAsUbiDate, _dpDateFin.ValueAsUbiDate, vuesDADSU);
                        var dadsuErrors = PaieAppelsMainManagerHelper.DADSU.SupprimerDADSUs(this, CurrentPaieMainManager, declarationsDADSU);
                        AddToErrors(declErrors, dadsuErrors);
                        DadsuDeleted = true;
                    }

                    if (declarationsMSA?.Count > 0)
                    {
                        ArchiveDeclarations(CurrentPaieMainManager, _dpDateDebut.ValueAsUbiDate, _dpDateFin.ValueAsUbiDate, vuesMSA);
                        var msaErrors = PaieAppelsMainManagerHelper.MSA.SupprimerMSAs(this, CurrentPaieMainManager, declarationsMSA);
                        AddToErrors(declErrors, msaErrors);
                        MsaDeleted = true;
                    }

                    // CICE declarations are deleted without any archiving step.
                    if (declarationsCICE?.Count > 0)
                    {
                        var ciceErrors = PaieAppelsMainManagerHelper.CICE.SupprimerCICEs(this, CurrentPaieMainManager, declarationsCICE);
                        AddToErrors(declErrors, ciceErrors);
                        CiceDeleted = true;
                    }

                    // The report is only shown when at least one message was collected; the dialog
                    // then reports success whatever the messages say.
                    AfficheRapport(errors, declErrors);

                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies each entry of errorsToAdd into errors by its message only, re-added as
        /// information whatever the original kind was.
        /// </summary>
        private void AddToErrors(UbiErrorContainer errors, UbiErrorContainer errorsToAdd)
        {
            foreach (UbiError error in errorsToAdd.Errors)
            {
                errors.AddInformation(error.Message);
            }
        }

        /// <summary>
        /// Merges the purge messages and the declaration messages into a new container, shows them
        /// in a single information page, and returns true only when that page was shown.
        /// </summary>
        public bool AfficheRapport(UbiErrorContainer errors, UbiErrorContainer declErrors)
        {
            var allErrors = new UbiErrorContainer();
            this.AddToErrors(allErrors, errors);
            this.AddToErrors(allErrors, declErrors);
            if (allErrors.ErrorCount > 0)
            {
                PaieErreursPage.ShowInformations("Purge des données", true, allErrors, this, "Traitement terminé...");
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Méthode d'affichage de la fenêtre modale
        /// </summary>
        public static void AfficheModale(PaieForm owner)
        {
            // The using block disposes the form after ShowDialog returns, so the …Deleted flags
            // are read before disposal.
            using (Purge purge = new Purge(owner))
            {
                if (purge == null || purge.IsDisposed)
                    return;

                purge.ShowDialog();

                // The owner's list is refreshed only when the owner is the tracking page for a
                // type that was actually deleted; other owners are left as they are.
                if (owner is DSN_SuiviDeclarations && purge.DsnDeleted)
                {
                    (owner as DSN_SuiviDeclarations).RefreshListe();
                }

                if (owner is N4DS_SuiviDeclarations && purge.DadsuDeleted)
                {
                    (owner as N4DS_SuiviDeclarations).RefreshListe();
                }

                if (owner is MSA_SuiviDeclarations && purge.MsaDeleted)
                {
                    (owner as MSA_SuiviDeclarations).RefreshListe();
                }

                if (owner is CICESuiviDeclarations && purge.CiceDeleted)
                {
                    (owner as CICESuiviDeclarations).RefreshListe();
                }
            }
        }

        #endregion

        /// <summary>
        /// Opens a folder picker rooted at the common application data folder and preselects the
        /// current path when the box is not empty. The text box changes only when the picker closes
        /// with OK.
        /// </summary>
        private void btCheminArchivageDeclaration_Click(object sender, EventArgs e)
        {
            using (var fbd = new FolderBrowserDialog())
            {
                fbd.Description = "Sélection d'un dossier de sauvegarde des déclarations archivées";
                if (!string.IsNullOrEmpty(tbCheminArchivageDeclaration.Text))
                    fbd.SelectedPath = tbCheminArchivageDeclaration.Text;

                fbd.RootFolder = Environment.SpecialFolder.CommonApplicationData;

                if (fbd.ShowDialog(this) == DialogResult.OK)
                {
                    tbCheminArchivageDeclaration.Text = fbd.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Keeps the path box and its browse button usable only while declaration deletion is
        /// ticked.
        /// </summary>
        private void _ckSuppressionDeclarations_CheckedChanged(object sender, EventArgs e)
        {
            tbCheminArchivageDeclaration.Enabled = _ckSuppressionDeclarations.Checked;
            btCheminArchivageDeclaration.Enabled = _ckSuppressionDeclarations.Checked;
        }

        /// <summary>
        /// Each read calls GetTypeDeclarationConfidentialite again; the lookups below read these
        /// properties several times per call.
        /// </summary>
        private TypeDeclarationConfidentialite _confidentialiteDSNMensuelle
        {
            get
            {
                return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNMensuelle);
            }
        }

        private TypeDeclarationConfidentialite _confidentialiteDSNEvenementielle
        {
            get
            {
                return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNEvenementielle);
            }
        }

        private TypeDeclarationConfidentialite _confidentialiteN4DS
        {
            get
            {
                return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.AED);
            }
        }

        /// <summary>
        /// Archives only on the MariaDB dialect and only when there are views. Otherwise it returns
        /// an empty list, and the caller goes on to delete without writing any flow.
        /// </summary>
        private List<Guid> ArchiveDeclarations(IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin, List<IDeclarationSuivi> vuesAArchiver)
        {
            var declarationsArchivees = new List<Guid>();
            if (PaieCacheContainer.GetTypeSGBD(UbiCache.DatabaseDialect) == TypeSGBD.MariaDB)
            {
                if (vuesAArchiver?.Count > 0)
                {   
                    declarationsArchivees = ArchiverDeclarations(this, mainManager, vuesAArchiver, this.tbCheminArchivageDeclaration.Text, dateDebut, dateFin);
                }
            }
            return declarationsArchivees;
        }

        /// <summary>
        /// Gathers DSN views from two RemplitListe calls, a monthly one and an event one, both
        /// filtered by the confidentiality rules and the given dates, and merges them. It then
        /// keeps a view when its deletion is allowed and either its status is Historique or its
        /// date is on or before the archiving limit. For example, a non-historical view dated after
        /// the limit is dropped even when its deletion is allowed.
        /// </summary>
        public Tuple<List<Guid>, List<IDeclarationSuivi>> GetDeclarationsDSNAPurger(IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin)
        {
            var listID = new List<Guid>();
            var listeVuesDSN = DSNListeHelper.ListeVuesDSN.RemplitListe(NatureDSN.Mensuelle, false,
                AlteTra.Desktop.Forms.Tools.CstDesign.StyleDLS,
                PaieDesktopManager.AutoriserArchivage, DeclarationsHelper.FiltreEnum.Toutes,
                _confidentialiteDSNMensuelle.Autorise, _confidentialiteDSNEvenementielle.Autorise,
                _confidentialiteDSNMensuelle.FiltreEtablissementsActive, _confidentialiteDSNMensuelle.EstEtablissementAutorise,
                _confidentialiteDSNEvenementielle.FiltreSalariesActive, _confidentialiteDSNEvenementielle.EstSalarieAutorise,
                dateDebut, dateFin, mainManager);

            var listeVuesEvenementielles =
                DSNListeHelper.ListeVuesDSN.RemplitListe(NatureDSN.Undefined, true,
                                                         AlteTra.Desktop.Forms.Tools.CstDesign.StyleDLS,
                                                         PaieDesktopManager.AutoriserArchivage,
                                                         DeclarationsHelper.FiltreEnum.Toutes,
                                                         _confidentialiteDSNMensuelle.Autorise,
                                                         _confidentialiteDSNEvenementielle.Autorise,
                                                         _confidentialiteDSNMensuelle.FiltreEtablissementsActive,
                                                         _confidentialiteDSNMensuelle.EstEtablissementAutorise,
                                                         _confidentialiteDSNEvenementielle.FiltreSalariesActive,
                                                         _confidentialiteDSNEvenementielle.EstSalarieAutorise,
                                                         dateDebut, dateFin, mainManager);

            // The event views are appended to the monthly list, so one loop filters both kinds.
            listeVuesDSN.AddRange(listeVuesEvenementielles);

            var dateLimiteArchivage = DeclarationsHelper.GetDateLimiteDeclarationAArchiver();
            var vuesDSN = new List<IDeclarationSuivi>();
            foreach (var vue in listeVuesDSN)
            {
                if (DSNListeHelper.VueDSN.GetSuppressionAutorisee(vue.StatutDsn, PaieDesktopManager.AutoriserArchivage, vue.Date))
                {
                    if (vue.StatutDsn == StatutDSN.Historique || !(vue.Date > dateLimiteArchivage))
                    {
                        vuesDSN.Add(vue);
                        listID.Add(vue.IdDeclarationSuivi);
                    }
                }
            }
            return new Tuple<List<Guid>, List<IDeclarationSuivi>>(listID, vuesDSN);
        }

        /// <summary>
        /// Builds the DADSU candidates from two list fills and the same status/limit test as DSN.
        /// The list calls use CurrentPaieMainManager rather than the mainManager argument, and take
        /// no date range, so the date filtering happens in the loop.
        /// </summary>
        public Tuple<List<Guid>, List<IDeclarationSuivi>> GetDeclarationsDADSUAPurger(IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin)
        {
            var listID = new List<Guid>();

            // Récupération des déclarations
            DADSUListeHelper.ListeVuesN4DS listeVuesN4DS = null;
            DADSUListeHelper.ListeVuesN4DS autresVuesN4DS = null;
            // When the employee filter is active, the per-employee check is passed to both fills;
            // otherwise null is passed.
            if (_confidentialiteN4DS.FiltreSalariesActive)
            {
                autresVuesN4DS = DADSUListeHelper.ListeVuesN4DS.RemplitListe( true,
                                                                    DeclarationsHelper.FiltreEnum.Toutes,
                                                                    PaieDesktopManager.AutoriserArchivage,
                                                                    _confidentialiteN4DS.EstSalarieAutorise,
                                                                    CurrentPaieMainManager);
                listeVuesN4DS = DADSUListeHelper.ListeVuesN4DS.RemplitListe( false,
                                                                            DeclarationsHelper.FiltreEnum.Toutes,
                                                                            PaieDesktopManager.AutoriserArchivage,
                                                                            _confidentialiteN4DS.EstSalarieAutorise,
                                                                            CurrentPaieMainManager);
            }
            else
            {
                autresVuesN4DS = DADSUListeHelper.ListeVuesN4DS.RemplitListe( true,
                                                                    DeclarationsHelper.FiltreEnum.Toutes,
                                                                    PaieDesktopManager.AutoriserArchivage,
                                                                    null,
                                                                    CurrentPaieMainManager);
                listeVuesN4DS = DADSUListeHelper.ListeVuesN4DS.RemplitListe(false,
                                                                            DeclarationsHelper.FiltreEnum.Toutes,
                                                                            PaieDesktopManager.AutoriserArchivage,
                                                                            null,
                                                                            CurrentPaieMainManager);
            }
            listeVuesN4DS.AddRange(autresVuesN4DS);

            var dateLimiteArchivage = DeclarationsHelper.GetDateLimiteDeclarationAArchiver();
            var vuesDADSU = new List<IDeclarationSuivi>();
            foreach (DADSUListeHelper.VueN4DS vue in listeVuesN4DS)
            {
                // Skips a declaration whose period does not overlap the pickers' range. The test
                // reads the dialog's own start and end pickers, not the capped dateFin parameter;
                // the limit is applied by the test two steps down.
                if (vue.DateDebut > _dpDateFin.ValueAsUbiDate || vue.DateFin < _dpDateDebut.ValueAsUbiDate)
                {
                    continue;
                }
                if (DADSUListeHelper.VueN4DS.GetSuppressionAutorisee(vue.StatutDadsu, PaieDesktopManager.AutoriserArchivage, vue.DateFin))
                {
                    // The limit is compared with the declaration's end date, so a period ending
                    // exactly on the limit is kept.
                    if (vue.StatutDadsu == StatutDADSU.Historique || !(vue.DateFin > dateLimiteArchivage))
                    {
                        vuesDADSU.Add(vue);
                        listID.Add(vue.IdDeclarationSuivi);
                    }
                }
            }
            return new Tuple<List<Guid>, List<IDeclarationSuivi>>(listID, vuesDADSU);
        }

        /// <summary>
        /// Fetches the MSA views for the given range, applies the same overlap test on the pickers,
        /// then the same permission, status and limit test as DADSU.
        /// </summary>
        public Tuple<List<Guid>, List<IDeclarationSuivi>> GetDeclarationsMSAAPurger(IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin)
        {
            var listID = new List<Guid>();
            var listeVuesMSA = MSAListeHelper.ListeVuesMSA.RemplitListe( DeclarationsHelper.FiltreEnum.Toutes, 
                                                                        PaieDesktopManager.AutoriserArchivage, 
                                                                        dateDebut, 
                                                                        dateFin, mainManager);

            var dateLimiteArchivage = DeclarationsHelper.GetDateLimiteDeclarationAArchiver();
            var vuesMSA = new List<IDeclarationSuivi>();
            foreach (MSAListeHelper.VueMSA vue in listeVuesMSA)
            {
                if (vue.DateDebut > _dpDateFin.ValueAsUbiDate || vue.DateFin < _dpDateDebut.ValueAsUbiDate)
                {
                    continue;
                }
                if (MSAListeHelper.VueMSA.GetSuppressionAutorisee(vue.StatutMsa, PaieDesktopManager.AutoriserArchivage, vue.DateFin))
                {
                    if (vue.StatutMsa == StatutMSA.Historique || !(vue.DateFin > dateLimiteArchivage))
                    {
                        vuesMSA.Add(vue);
                        listID.Add(vue.IdDeclarationSuivi);
                    }
                }
            }

            return new Tuple<List<Guid>, List<IDeclarationSuivi>>(listID, vuesMSA);
        }

        /// <summary>
        /// Selects CICE declarations by exercise year, with both ends inclusive: a start in year N
        /// and an end in year N+2 selects exercises N, N+1 and N+2. Status and the archiving limit
        /// are not checked here.
        /// </summary>
        public List<Guid> GetDeclarationsCICEAPurger(IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin)
        {
            var listID = new List<Guid>();
            UbiList<ICICE> listCICE = mainManager.DeclarationCICEManager.GetAllCICEs();

            int anneeDebut = dateDebut.Year;
            int anneeFin = dateFin.Year;

            foreach (ICICE cice in listCICE)
            {
                if (cice.Exercice >= anneeDebut && cice.Exercice <= anneeFin)
                {
                    listID.Add(cice.InstanceId);
                }
            }

            return listID;
        }

        /// <summary>
        /// Writes one text file per declaration returned by GetDeclarationsAArchiver, holding the
        /// computed flow, and returns the ids that were written. A declaration with an empty flow
        /// or no file name is skipped without a message. Any exception is rethrown to the caller,
        /// and AllowClose does not catch it around this call.
        /// </summary>
        public List<Guid> ArchiverDeclarations(PaieForm form,
                                                            IPaieMainManager mainManager,
                                                            List<IDeclarationSuivi> declarations,
                                                            string pathToSaveFiles,
                                                            UbiDate dateDebut, UbiDate dateFin)
        {
            var declarationsArchivees = new List<Guid>();
            try
            {
                foreach (var d in DeclarationsHelper.GetDeclarationsAArchiver(declarations, true))
                {
                    string fluxCalcule = DeclarationsHelper.GetFluxDeclaration(mainManager, d, PaieDirectHelper.GetInfosLogicielPaie());
                    if (!string.IsNullOrEmpty(fluxCalcule))
                    {
                        string fileName = null;
                        fileName = DeclarationsHelper.GetNomFichierFluxDeclaration(DeclarationsHelper.GetInfosDeclaration(mainManager, d).Item1);

                        if (fileName != null)
                        {
                            // Définition du nom du fichier en cours de travail. 
                            fileName = pathToSaveFiles + "\\" + fileName + ".txt";
                            // An existing file is never overwritten; a free name is chosen
                            // instead.
                            if (File.Exists(fileName))
                            {
                                fileName = this.GetDuplicateFileName(fileName);
                            }

                            using (var dadsuStreamWriter = new DADSUStreamWriter(fileName))
                            {
                                dadsuStreamWriter.Write(fluxCalcule);
                                dadsuStreamWriter.Close();
                                // The id is recorded only after the write and close have returned
                                // without an exception.
                                declarationsArchivees.Add(d.IdDeclarationSuivi);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return declarationsArchivees;
        }

        /// <summary>
        /// Tries suffixes counting up from 1 until no file with that name exists. The suffix and a
        /// further ".txt" are appended to the full name, which already ends in ".txt". For example,
        /// if "D.txt" exists, "D.txt_1.txt" is tried, then "D.txt_2.txt", and so on.
        /// </summary>
        private string GetDuplicateFileName(string nomFichier)
        {
            string newFile = nomFichier;
            int i = 1;
            newFile = nomFichier + string.Format("_{0}", i) + ".txt";

            while (File.Exists(newFile))
            {
                i++;
                newFile = nomFichier + string.Format("_{0}", i) + ".txt";
            }

            return newFile;
        }
    }
}
