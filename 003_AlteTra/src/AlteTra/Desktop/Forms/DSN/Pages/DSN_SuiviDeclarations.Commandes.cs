/*
 * Drives the DSN declaration follow-up page: it switches between its grids, including the
 * retirement and OC payment sub-grids, and runs the commands on the selected declarations. Those
 * commands are cancel, cancel-and-replace, regenerate, send, create, split, history takeover, grid
 * editing and the coherence check. Most commands read the selection through
 * GetListeDeclarationsSelectionnees, cast rows to VueDSN and ask the user to confirm. They then
 * call the DSN helpers between DesactiveRefresh and ActiveRefresh, with ActiveRefresh in a finally
 * block so the list refresh resumes even if the call throws. Commands that open an editor first
 * take a client-station lock (Blocage) on the declaration and show the lock's message when it is
 * refused. Tab switching keeps the shown grid in typeGrilleCourant, which the create and modify
 * commands read later.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Valdera.Kernel.DateTime;
using Sage.Edi.Declarations.Data;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.Desktop.Forms.Declarations.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Orchestra;
using Janus.Windows.UI.Dock;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Tab;
using Valdera.Kernel.Core;
using TriState = Janus.Windows.UI.TriState;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal partial class DSN_SuiviDeclarations : Ancetre_SuiviDeclarations
    {
        #region Methodes

        /// <summary>
        /// The payments tab button stands for two sub-grids. When either the retirement or the OC
        /// payment grid is about to be shown, the button gets the hover background, the checked
        /// foreground and bold text so it looks selected. For any other grid it goes back to the
        /// level-1 tab colours and normal weight.
        /// </summary>
        private void SimulerFormatStylePourActivationOngletVersements(TypeGrille nouveauTypeListe)
        {
            // Si l'onglet est actif alors simuler l'activation de l'onglet
            if(EstGrilleVersementRetraite(nouveauTypeListe) || EstGrilleVersementOC(nouveauTypeListe))
            {
                _btDsnVersements.StateStyles.FormatStyle.BackColor = CstColors.PaieOnglet_HoverBackColor;
                _btDsnVersements.StateStyles.FormatStyle.ForeColor = CstColors.PaieOnglet_CheckedForeColor;
                _btDsnVersements.StateStyles.FormatStyle.FontBold = TriState.True;
            }
            else
            {
                _btDsnVersements.StateStyles.FormatStyle.BackColor = CstColors.PaieOnglet_Niveau1_BackColor;
                _btDsnVersements.StateStyles.FormatStyle.ForeColor = CstColors.PaieOnglet_ForeColor;
                _btDsnVersements.StateStyles.FormatStyle.FontBold = TriState.False;
            }
        }

        /// <summary>
        /// Returns false for the three payment grid types and true for every other grid type at a
        /// valid index. An index outside _listeTypesGrille, such as -1, falls through to the base
        /// class.
        /// </summary>
        protected override bool AvecSelectorColumn(int numeroListe)
        {
            // Pas de colonne de sélection car la liste est un suivi
            if (numeroListe >= 0 && numeroListe < _listeTypesGrille.Count)
            {
                var typeGrille = _listeTypesGrille[numeroListe];
                switch (typeGrille)
                {
                    case TypeGrille.Versement:
                    case TypeGrille.VersementRetraite:
                    case TypeGrille.VersementOC:
                        return false;
                    default:
                        return true;
                }
            }
            // Sinon laisser la liste choisir
            return base.AvecSelectorColumn(numeroListe);
        }

        /// <summary>
        /// Called when the user picks another grid in the menu. The return value tells the caller
        /// whether the list type changed. AccesAfterMenuChanged is set for the duration of the call
        /// and cleared just before the final return.
        /// </summary>
        protected override bool AfterMenuChanged(PaieGrille grille, int numeroListe, bool init)
        {
            AccesAfterMenuChanged = true;
            // changeTypeListe is true when the grid differs or when the current grid is a payment
            // sub-grid. Picking Versement while on DSNMensuelle, or while already on
            // VersementRetraite, both give true. Versement is kept only when it is already the
            // current grid.
            TypeGrille nouveauTypeListe = _listeTypesGrille[numeroListe];

            // Interventions de l'onglet versement cotisations
            bool changeTypeListe = nouveauTypeListe != typeGrilleCourant
                                   || EstGrilleVersementRetraite(typeGrilleCourant)
                                   || EstGrilleVersementOC(typeGrilleCourant);
            // Par défaut, on filtre sur la grille des versements Retraite
            if (changeTypeListe && nouveauTypeListe == TypeGrille.Versement)
            {
                // The generic Versement grid is not shown as such: the retirement sub-grid is
                // selected instead. This call returns false without touching typeGrilleCourant or
                // the columns.
                ChangeListeDSN(TypeGrille.VersementRetraite);
                return false;
            }

            // Repaint the payments tab button before the grid state changes, based on the grid
            // being entered.
            SimulerFormatStylePourActivationOngletVersements(nouveauTypeListe);
            // Soit le type de liste affichée change et il est nécessaire de recontruire la grille
            // Soit la nouvelle liste affichée a les mêmes paramétrages

            // Cas possible alors que le filtre du composant utilisateur courant est déjà sur l'onglet versement cotisation alors
            // Reconstruire la liste en affichage l'onglet "Versement Retraite" avec les éléments spécifiques à la liste versements
            bool reconstruireListeComposants = EstGrilleVersementRetraite(nouveauTypeListe)
                                               || EstGrilleVersementOC(nouveauTypeListe)
                                               || EstGrilleVersementRetraite(nouveauTypeListe) != EstGrilleVersementRetraite(typeGrilleCourant)
                                               || EstGrilleVersementOC(nouveauTypeListe) != EstGrilleVersementOC(typeGrilleCourant);

            // typeGrilleCourant is updated only after the two flags above have compared the new
            // grid with the previous one.
            typeGrilleCourant = nouveauTypeListe;
            // Several periods can be selected only on the retirement and OC payment grids.
            AffichageMultiSelectionPeriodes = EstGrilleVersementRetraite(typeGrilleCourant) || EstGrilleVersementOC(typeGrilleCourant);

            // The specific components are rebuilt when entering, leaving or staying on a payment
            // sub-grid. For example, going from VersementOC to DSNMensuelle makes the OC test
            // differ, so the components are rebuilt for the monthly grid. Going between two
            // non-payment grids skips this step and only rebuilds the columns.
            if ((typeGrilleCourant == TypeGrille.VersementRetraite && !changeTypeListe) // Onglet déjà affiché donc construire les éléments d'affichage
                || reconstruireListeComposants // Repainter la liste avec les nouveaux éléments spécifiques
            )
            {
                InitialiserComposantsSpecifiques(typeGrilleCourant);
                InitialiseCBDomaineValeursPeriode();
            }
            // Et gérer l'activation des colonnes
            ReconstruitEtActiveColonnesGrille(grille, typeGrilleCourant);

            // The period pickers and the period combo are disabled on the history takeover grid
            // and enabled on every other grid.
            bool actif = typeGrilleCourant != TypeGrille.RepriseHistorique;

            DpPeriodeDe.Enabled = actif;
            DpPeriodeA.Enabled = actif;
            CbPeriode.Enabled = actif;

            DefinirActionsSpecifiquesSurBandeauGrille();

            AccesAfterMenuChanged = false;
            // true means the grid type changed or the previous grid was a payment sub-grid.
            return changeTypeListe;
        }

        /// <summary>
        /// Opens the DSN calculation settings dialog modally. The using block disposes the form
        /// once it is closed.
        /// </summary>
        protected override void ParametrageCalculs()
        {
            using (var fiche = new ListeParametragesCalculDSN(this))
            {
                fiche.ShowDialog();
            }
        }

        #region Menu contextuels commandes

        /// <summary>
        /// Cancels the selected declarations after confirmation. For a single VueDSN,
        /// AnnuleAutorisee returns a non-empty text when cancelling is refused; that text is shown
        /// and nothing is sent. Otherwise the missing-event alerts are shown, either for the one
        /// declaration or for the whole selection. Their return value is ignored here, so the
        /// confirmation always follows.
        /// </summary>
        private void _annulerDeclarations()
        {
            var declarations = GetListeDeclarationsSelectionnees();
            // A null or empty selection does nothing and shows no message.
            if (declarations == null || declarations.Count <= 0) return;
            if (declarations.Count == 1)
            {
                var vue = declarations[0] as VueDSN;
                if (vue != null)
                {
                    var test = vue.AnnuleAutorisee;
                    if (!string.IsNullOrEmpty(test))
                    {
                        PaieMessageBoxHelper.PaieMessageBox(this, test);
                        return;
                    }

                    SaisieDSNHelper.AfficheAlerteEvenementInexistant(this, vue.GetDSN(), CurrentPaieMainManager);
                }
            }
            else
                SaisieDSNHelper.AfficheAlertesEvenementsInexistant(this, declarations, CurrentPaieMainManager);

            // The wording is singular for one declaration and includes the count otherwise, e.g.
            // "des 3 déclarations sélectionnées".
            var message = "Confirmez-vous l'annulation de cette déclaration ?";
            if (declarations.Count > 1)
                message = string.Format("Confirmez-vous l'annulation des {0} déclarations sélectionnées ?", declarations.Count);
            if (declarations != null && PaieMessageBoxHelper.PaieMessageBoxYesNo(this, message) == DialogResult.Yes)
            {
                // The wait cursor is shown during the server call. The previous cursor is put back
                // after the finally block has resumed the refresh.
                var oldcursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    DesactiveRefresh();
                    var ids = new List<Guid>();
                    foreach (var declarationSuivi in declarations)
                    {
                        // Only the follow-up ids are sent to the cancel call, in selection order.
                        ids.Add(declarationSuivi.IdDeclarationSuivi);
                    }
                    PaieAppelsMainManagerHelper.DSN.AnnuleDSN(this, CurrentPaieMainManager, ids);
                }
                finally
                {
                    // Runs even if the cancel call throws, so the list is not left with refresh
                    // disabled.
                    ActiveRefresh(true, false);
                }
                Cursor.Current = oldcursor;
            }
        }

        /// <summary>
        /// Creates "cancel and replace" declarations. When forceListeDeclarationSuivi is given, it
        /// is used instead of the grid selection. For a single VueDSN, a non-empty
        /// AnnuleRemplaceAutorisee is shown as an error and stops the command. For several
        /// declarations, only the missing-event alerts are shown.
        /// </summary>
        protected override void AnnuleRemplaceDeclaration(List<IDeclarationSuivi> forceListeDeclarationSuivi = null)
        {
            // Si forceListeDeclarationSuivi non nul, POurquoi recalculer la même chose ?
            var declarations = forceListeDeclarationSuivi != null? forceListeDeclarationSuivi : GetListeDeclarationsSelectionnees();
            
            if (declarations == null || declarations.Count <= 0) return;
            if (declarations.Count == 1)
            {
                var vue = declarations[0] as VueDSN;
                if (vue != null)
                {
                    var test = vue.AnnuleRemplaceAutorisee;
                    if (!string.IsNullOrEmpty(test))
                    {
                        PaieMessageBoxHelper.PaieMessageBoxErreur(this, test);
                        return;
                    }
                }
            }
            else
                SaisieDSNHelper.AfficheAlertesEvenementsInexistant(this, declarations, CurrentPaieMainManager);

            UbiDate selectedFctuDate = null;
            AlteTra.Model.DeclarationDSN.DSNListeHelper.VueDSN selectedFctuDeclaration = null;
            if (declarations != null)
            {
                var ids = new List<Guid>();
                // Test si la norme de la déclaration n'est plus la norme courante
                int lignesEnNormesDifferentes = 0;
                // The foreach casts each element to VueDSN, so every declaration in the list is
                // expected to be a VueDSN; any other type throws InvalidCastException here.
                foreach (VueDSN _ in declarations)
                {
                    ids.Add(_.IdDeclarationSuivi);
                    var versionCahier = DSNPaieHelper.GetVersionCahierFromVersionDSN(_.Version);
                    var versionNorme = DSNCreationHelper.GetVersionCahierDeclarationAnnuleRemplace(_.Version, _.Nature, CurrentPaieMainManager);
                    // A declaration counts as out of norm when the specification version of its
                    // own DSN version differs from the version a cancel-and-replace of its nature
                    // would be generated in.
                    if (versionCahier != versionNorme)
                        lignesEnNormesDifferentes++;
                }
                var message = string.Empty;
                // The warning sentence depends on the counts. With 1 selected, the singular text
                // is used. With 3 selected and all 3 differing, the plural text is used. With 3
                // selected and 1 differing, the "Certaines" text is used. No norm sentence is
                // added when none differ.
                if (lignesEnNormesDifferentes > 0)
                {
                    if (declarations.Count == 1)
                        message = "La déclaration sélectionnée a été générée dans une norme différente de la norme courante. Nous vous invitons à vérifier l’exactitude des informations contenues dans la déclaration annule et remplace.\n";
                    else if (declarations.Count == lignesEnNormesDifferentes)
                        message = "Les déclarations sélectionnées ont été générées dans une norme différente de la norme courante. Nous vous invitons à vérifier l’exactitude des informations contenues dans la déclaration annule et remplace.\n";
                    else
                        message = "Certaines déclarations sélectionnées ont été générées dans une norme différente de la norme courante. Nous vous invitons à vérifier l’exactitude des informations contenues dans la déclaration annule et remplace.\n";
                }
                // The acceptance reminder and the confirmation question are always appended,
                // singular or with the count.
                message += "Attention, vérifier que cette déclaration a été acceptée avant de l'annuler et remplacer.\n";
                message += "Si la déclaration a été rejetée, vous devez la corriger et la renvoyer.\n\n";
                message += declarations.Count == 1 
                    ? "Confirmez-vous la création d'une déclaration \"Annule et remplace\" pour cette déclaration ?" 
                    : string.Format("Confirmez-vous la création de déclarations \"Annule et remplace\" pour chacune des {0} déclarations sélectionnées ?", declarations.Count);
                if (PaieMessageBoxHelper.PaieMessageBoxYesNo(this, message) == DialogResult.Yes)
                {
                    // Vérifier les N4DS FCTU 
                    var iFirstVueFCTU = declarations.FindIndex(vue => ((vue as VueDSN).Nature == NatureDSN.AnnuleEtRemplaceFCTU));
                    if (iFirstVueFCTU >= 0)
                    {
                        // Only this first FCTU declaration gets a principal month dialog, even if
                        // several are selected.
                        selectedFctuDeclaration = declarations[iFirstVueFCTU] as VueDSN;
                        // Traitement appliqué uniquement pour la première déclaration FCTU sélectionnée
                        if (selectedFctuDate == null && selectedFctuDeclaration?.Nature == NatureDSN.AnnuleEtRemplaceFCTU)
                        {
                            using (var dlgMoisPrincipal = new FCTUMoisPrincipal(this, selectedFctuDeclaration.MoisPrincipalFCTU))
                            {
                                // OK takes the month picked in the dialog. Cancel keeps the
                                // declaration's current principal month, so the command still goes
                                // on.
                                if (dlgMoisPrincipal.ShowDialog() == DialogResult.OK)
                                {
                                    selectedFctuDate = dlgMoisPrincipal.MoisPrincipalFCTU;
                                }
                                else
                                {
                                    selectedFctuDate = selectedFctuDeclaration.MoisPrincipalFCTU;
                                }
                            }
                        }
                    }

                    var oldcursor = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        DesactiveRefresh();
                        // The principal month is passed only when an FCTU declaration was found,
                        // and null otherwise. It is given once for the whole list of ids.
                        PaieAppelsMainManagerHelper.DSN.AnnuleRemplaceDSN(this, 
                            CurrentPaieMainManager, 
                            ids, 
                            selectedFctuDeclaration?.Nature == NatureDSN.AnnuleEtRemplaceFCTU ? selectedFctuDate : null);
                    }
                    finally
                    {
                        // Resumes the list refresh even if the cancel-and-replace call throws.
                        ActiveRefresh(true, false);
                    }
                    Cursor.Current = oldcursor;
                }
            }
        }

        /// <summary>
        /// Accepts a selection for grid editing only if all VueDSN rows share the same Version.
        /// Each VueDSN is compared with the first VueDSN met, and rows of another type are skipped.
        /// For example, versions A, A, B fail at the third row with a message and return false. An
        /// empty selection returns true.
        /// </summary>
        private bool _verifieSelectionPourSaisieEnGrille(MainImportHelper.ClassToImport classType, List<IDeclarationSuivi> lignesSelectionnees)
        {
            VueDSN vueDSN1 = null;
            foreach (var vueDeclarationSuivi in lignesSelectionnees)
            {
                VueDSN vueDSN2 = vueDeclarationSuivi as VueDSN;

                if (vueDSN2 == null) continue;
                if (vueDSN1 != null && vueDSN2.Version != vueDSN1.Version)
                {
                    PaieMessageBoxHelper.PaieMessageBox(this, "Les déclarations sélectionnées sont de norme différentes.");
                    return false;
                }
                if (vueDSN1 == null)
                {
                    vueDSN1 = vueDSN2;
                }
            }
            return true;
        }

        /// <summary>
        /// Opens the grid editor on the selected declarations. Each declaration is locked in turn.
        /// At the first refused lock the loop stops and keeps that lock's message, and the editor
        /// is not opened. The message is shown only after the finally block has released the locks
        /// and resumed the refresh.
        /// </summary>
        private void _openGridDeclarations(MainImportHelper.ClassToImport classType)
        {
            var lignesSelectionnees = GetListeDeclarationsSelectionnees();
            if (lignesSelectionnees == null || lignesSelectionnees.Count <= 0)
                return;
            if (!_verifieSelectionPourSaisieEnGrille(classType, lignesSelectionnees))
                return;
            string msg = null;
            try
            {
                DesactiveRefresh();
                // Both lists are sized to the selection and filled in step, so the editor receives
                // each id with its matching lock.
                var declsIds = new List<Guid>(lignesSelectionnees.Count);
                var blocages = new List<Blocage>(lignesSelectionnees.Count);
                foreach (var decl in lignesSelectionnees)
                {
                    var blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.Maintenance_ModificationDSN,
                        decl.IdDeclarationSuivi, CurrentPaieMainManager);
                    if (blocage.OK)
                    {
                        declsIds.Add(decl.IdDeclarationSuivi);
                        blocages.Add(blocage);
                    }
                    else
                    {
                        msg = blocage.Message;
                        break;
                    }
                }
                if (string.IsNullOrEmpty(msg))
                {
                    DSN_GridEdition.AfficheModale(PaieAssistantHelper.ModeOuvertureEnum.Modification, classType, declsIds,
                        blocages, this);
                }
            }
            finally
            {
                // Releases this station's DSN modification locks in every case, including those
                // taken before a refused one.
                DeclarationsHelper.DebloqueToutesDeclarationsPosteClient(TypeTraitementPourBlocageEnum.Maintenance_ModificationDSN, CurrentPaieMainManager);
                ActiveRefresh(true, true);
            }
            if (!string.IsNullOrEmpty(msg))
            {
                PaieMessageBoxHelper.PaieMessageBox(this, msg);
            }
        }

        /// <summary>
        /// Returns true when no tool path is configured, because the tool could be left
        /// uninstalled. Otherwise it returns whether the configured file exists on disk.
        /// </summary>
        private bool OutilCoherenceDSNExiste()
        {
            string pathAndNameOutilCoherenceDSN = SaisieDSNHelper.GetCheminOutilCoherenceDSN();
            if (string.IsNullOrEmpty(pathAndNameOutilCoherenceDSN))
                return true; // Avant d'être installé systématiquement en sus du client il était possible de ne pas installer l'outil

            if(File.Exists(pathAndNameOutilCoherenceDSN))
                return true;

            return false;
        }

        /// <summary>
        /// Launches the DSN coherence tool on one or two flow files without waiting for it. With no
        /// configured path, the tool is looked for under the default name in the directory of the
        /// running assembly. Otherwise the configured file name, when present, and its directory
        /// are used. Any exception, e.g. a missing executable, is caught and ignored, so a failed
        /// launch shows nothing.
        /// </summary>
        private void AppelOutilCoherence(string pathAndNameDsn1, string pathAndNameDsn2)
        {
            //Création de la nouvelle instance du process
            Process prcs = new Process();
            try
            {
                var pathAndNameOutilCoherenceDSN = SaisieDSNHelper.GetCheminOutilCoherenceDSN();
                var outCoherenceDSN = "Cohérence DSN.exe";
                string workingDirectory;
                if (string.IsNullOrEmpty(pathAndNameOutilCoherenceDSN))
                    workingDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                else
                {
                    var nomFichier = Path.GetFileName(pathAndNameOutilCoherenceDSN);
                    if(!string.IsNullOrEmpty(nomFichier))
                        outCoherenceDSN = nomFichier;
                    workingDirectory = Path.GetDirectoryName(pathAndNameOutilCoherenceDSN);
                }
                prcs.StartInfo.FileName = Path.Combine(workingDirectory, outCoherenceDSN);
                prcs.StartInfo.WorkingDirectory = workingDirectory;
                // Both paths are quoted so spaces survive. A null second path turns into an empty
                // quoted argument, since concatenating null yields an empty string.
                prcs.StartInfo.Arguments = "\"" + pathAndNameDsn1 + "\" " + "\"" + pathAndNameDsn2 + "\"" ;
                prcs.StartInfo.CreateNoWindow = false;
                // UseShellExecute is true, so the executable is started through the shell with the
                // working directory set above.
                prcs.StartInfo.UseShellExecute = true;
                prcs.Start();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the coherence flow files for the selected VueDSN rows and opens the tool on them.
        /// Rows of other types are dropped. EnvoieDSNs with TypeFluxDSN.CoherenceDSN fills paths.
        /// Only the first path, and the second when present, are passed to the tool; any further
        /// paths are not used.
        /// </summary>
        private void _coherenceDSN()
        {
            var declarations = GetListeDeclarationsSelectionnees();

            var selectedVueDeclarations = new List<AlteTra.Model.DeclarationDSN.DSNListeHelper.VueDSN>();

            foreach (var _ in declarations)
            {
                var vue = _ as VueDSN;
                if (vue != null)
                {
                    selectedVueDeclarations.Add(vue);
                }
            }
            if (selectedVueDeclarations.Count > 0)
            {
                var paths = new List<string>();
                SaisieDSNHelper.EnvoieDSNs(this, CurrentPaieMainManager, selectedVueDeclarations, false, SaisieDSNHelper.TypeFluxDSN.CoherenceDSN, paths);
                if (paths.Count > 0)
                {
                    AppelOutilCoherence(paths[0], paths.Count > 1 ? paths[1] : null);
                }
            }

        }

        /// <summary>
        /// Creates a split monthly declaration. The creation dialog opens in Fractionnement mode
        /// with the monthly nature. Only the first created id is then locked and goes through
        /// employee selection. The DSN assistant opens only when that selection is confirmed with
        /// OK. If the lock is refused, its message is shown instead.
        /// </summary>
        private void _creerFractionnementDeclaration()
        {
            using (var dlg = new CreationN4DS_DSN(this, GetNatureFromTypeGrille(TypeGrille.DSNMensuelle), DsnPASRAU, null, CreationN4DS_DSN.TypeDialog.Fractionnement))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        DesactiveRefresh();
                        // La création est au dela des aspects UI
                        var declsIds = SaisieDSNHelper.CreationDSNs(this, CurrentPaieMainManager, dlg.ParametresHandler.Parametres);
                        if (declsIds != null && declsIds.Count > 0)
                        {
                            var declId = declsIds[0];
                            // The lock is disposed when the using block ends, after the selection
                            // form and the assistant have closed.
                            using (var blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.Maintenance_ModificationDSN, declId, CurrentPaieMainManager))
                            {
                                if (blocage.OK)
                                {
                                    using (var frm = new FicheDSN_SelectionSalaries(declId, this, blocage))
                                    {
                                        if (frm.ShowDialog() == DialogResult.OK)
                                        {
                                            AssistantDSN.AfficheModale_ApresCreation(PaieAssistantHelper.ModeOuvertureEnum.Modification, declId, this, blocage);
                                        }
                                    }
                                }
                                else
                                {
                                    PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Runs even when creation returns no id or throws.
                        ActiveRefresh(true, null);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a history takeover declaration based on exactly one selected VueDSN. No
        /// selection shows one message, and more than one shows another. A selected row that is not
        /// a VueDSN ends the command silently.
        /// </summary>
        private void _creerRepriseHistoriqueDeclaration()
        {
            var declarations = GetListeDeclarationsSelectionnees();
            if (declarations == null || declarations.Count != 1)
            {
                PaieMessageBoxHelper.PaieMessageBox(this, declarations == null || declarations.Count < 1
                    ? "Vous devez sélectionner une déclaration."
                    : "Vous ne devez sélection qu'une seule déclaration.");
                return;
            }

            var baseDeclaration = declarations[0] as VueDSN;
            if (baseDeclaration == null)
                return;

            using (var dlg = new CreationN4DS_DSN(this, GetNatureFromTypeGrille(TypeGrille.RepriseHistorique), DsnPASRAU, baseDeclaration, CreationN4DS_DSN.TypeDialog.Standard))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        DesactiveRefresh();
                        var declsIds = SaisieDSNHelper.CreationDSNs(this, CurrentPaieMainManager, dlg.ParametresHandler.Parametres);
                        
                        if (declsIds != null && declsIds.Count > 0)
                        {
                            //Changer l'onglet DSN affiché pour afficher la nouvelle déclaration
                            ChangeListeDSN(TypeGrille.RepriseHistorique);
                            var declId = declsIds[0];
                            using (var blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.Maintenance_ModificationDSN, declId, CurrentPaieMainManager))
                            {
                                if (blocage.OK)
                                {
                                    AssistantDSN.AfficheModale_ApresCreation(PaieAssistantHelper.ModeOuvertureEnum.Modification, declId, this, blocage);
                                }
                                else
                                {
                                    PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
                                }
                            }
                        }
                    }
                    finally
                    {
                        ActiveRefresh(true, null);
                    }
                }
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Creates a declaration of the nature matching the grid currently shown. Only the first
        /// created id is locked and opened in the DSN assistant. A refused lock shows its message
        /// instead.
        /// </summary>
        protected override void CreerDeclaration()
        {
            using (var dlg = new CreationN4DS_DSN(this, GetNatureFromTypeGrille(typeGrilleCourant), DsnPASRAU, null, CreationN4DS_DSN.TypeDialog.Standard))
            { 
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        DesactiveRefresh();
                        // La création est au dela des aspects UI
                        var declsIds = SaisieDSNHelper.CreationDSNs(this, CurrentPaieMainManager, dlg.ParametresHandler.Parametres);
                        if (declsIds != null && declsIds.Count > 0)
                        {
                            var declId = declsIds[0];
                            using (var blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.Maintenance_ModificationDSN, declId, CurrentPaieMainManager))
                            {
                                if (blocage.OK)
                                {
                                    AssistantDSN.AfficheModale_ApresCreation(PaieAssistantHelper.ModeOuvertureEnum.Modification, declId, this, blocage);
                                }
                                else
                                {
                                    PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
                                }
                            }
                        }
                    }
                    finally
                    {
                        ActiveRefresh(true, null);
                    }
                }
            }
        }

        /// <summary>
        /// Declarations are not opened for editing from the retirement or OC payment grids; the
        /// base behaviour applies on every other grid.
        /// </summary>
        protected override void ModifierDeclarations()
        {
            if ((EstGrilleVersementRetraite(typeGrilleCourant)) || (EstGrilleVersementOC(typeGrilleCourant))) return;
            base.ModifierDeclarations();
        }

        /// <summary>
        /// Regenerates the given declarations. The alert helpers return true when generation should
        /// stop, for example when a single declaration has a missing event. Otherwise all ids are
        /// regenerated in one call, and the refresh is resumed in a finally block.
        /// </summary>
        protected override void RegenererDeclarations(List<IDeclarationSuivi> declarations)
        {
            // Si un seul élément, et événement inexistant, on ne passe pas directement à la génération par confort
            if (declarations.Count == 1)
            {
                // The single element is cast to VueDSN and its DSN is read directly, so it is
                // expected to be a VueDSN.
                if (SaisieDSNHelper.AfficheAlerteEvenementInexistant(this, (declarations[0] as VueDSN).GetDSN(), CurrentPaieMainManager)) return;
            }
            else if (SaisieDSNHelper.AfficheAlertesEvenementsInexistant(this, declarations, CurrentPaieMainManager)) return;

            try
            {
                DesactiveRefresh();
                List<Guid> declsIds = new List<Guid>();
                foreach (var _ in declarations)
                {
                    declsIds.Add(_.IdDeclarationSuivi);
                }
                PaieAppelsMainManagerHelper.DSN.RegenererDSNs(this, CurrentPaieMainManager, declsIds);
            }
            finally
            {
                ActiveRefresh(true, true);
            }
        }

        /// <summary>
        /// Sends the given declarations after up to two confirmations. Rows that are not VueDSN are
        /// skipped. Any history takeover row triggers a warning, and answering No cancels the whole
        /// send. Rows for which MessageAlerteAnterioriteNecessaire returns a non-empty text are
        /// gathered in vueDSNsSansDsnAnterioriteNecessaire and handled below.
        /// </summary>
        protected override void EnvoyerDeclarations(List<IDeclarationSuivi> declarations, bool envoiEnUnSeulFlux)
        {
            bool resetOc = false;
            if ((declarations == null) || (declarations.Count == 0)) return;

            try
            {
                DesactiveRefresh();
                bool repriseHistoriqueIncluse = false;
                List<VueDSN> vueDSNsToSend = new List<VueDSN>(declarations.Count);
                List<VueDSN> vueDSNsSansDsnAnterioriteNecessaire = new List<VueDSN>(declarations.Count);
                foreach (var declaration in declarations)
                {
                    var vue = declaration as VueDSN;
                    if (vue == null) continue;
                    if (vue.RepriseHistorique) repriseHistoriqueIncluse = true;
                    // Despite the list name, rows land here when an alert text exists, that is
                    // when the required prior history is lacking.
                    if (!string.IsNullOrEmpty(DSNPaieHelper.MessageAlerteAnterioriteNecessaire(vue.GetDSN(), CurrentPaieMainManager)))
                        vueDSNsSansDsnAnterioriteNecessaire.Add(vue);

                    vueDSNsToSend.Add(vue);
                }

                if (repriseHistoriqueIncluse)
                {
                    string message = "Attention, il sera impossible d’effectuer une \"Annule et remplace\" sur les déclarations de reprises d’historique.\nConfirmez-vous l'envoi de ces déclarations ?";
                    if (PaieMessageBoxHelper.PaieMessageBoxYesNo(this, message) != DialogResult.Yes)
                        return;
                }
                if (vueDSNsSansDsnAnterioriteNecessaire.Count > 0)
                {
                    // When only part of the selection lacks history, answering No removes those
                    // rows and sends the rest. With 5 selected and 2 lacking, No sends the other
                    // 3. When all rows lack history, No cancels the send.
                    if (vueDSNsToSend.Count > vueDSNsSansDsnAnterioriteNecessaire.Count)
                    {
                        var message = string.Format("Attention vous avez sélectionné {0}", vueDSNsSansDsnAnterioriteNecessaire.Count);
                        if (vueDSNsSansDsnAnterioriteNecessaire.Count > 1)
                            message += string.Format(" déclarations qui n'ont pas l'historique nécessaire pour effectuer des signalements.\nConfirmez vous l'envoi de ces {0} déclarations ?", vueDSNsSansDsnAnterioriteNecessaire.Count);
                        else
                            message += " déclaration qui n'a pas l'historique nécessaire pour effectuer un signalement.\nConfirmez vous l'envoi de cette déclaration ?";
                        if (PaieMessageBoxHelper.PaieMessageBoxYesNo(this, message) != DialogResult.Yes)
                        {
                            foreach (var _ in vueDSNsSansDsnAnterioriteNecessaire)
                                vueDSNsToSend.Remove(_);
                        }
                    }
                    else
                    {
                        string message = "Attention, vous devez avoir l’historique nécessaire pour effectuer des signalements.\nConfirmez-vous l'envoi de ";
                        message += vueDSNsSansDsnAnterioriteNecessaire.Count > 1 ? "ces déclarations ?" : "cette déclaration ?";
                        if (PaieMessageBoxHelper.PaieMessageBoxYesNo(this, message) != DialogResult.Yes)
                            return;
                    }
                }

                // EnvoieDSNs may set resetOc through the ref parameter; it is read in the finally
                // block.
                SaisieDSNHelper.EnvoieDSNs(this, CurrentPaieMainManager, vueDSNsToSend, false, SaisieDSNHelper.TypeFluxDSN.Envoi, ref resetOc, null);
                // Called only after a send that went through; early returns skip it.
                InitSso();
            }
            finally
            {
                // Returns inside the try still reach this block, with resetOc left false.
                ActiveRefresh(true, true);
                if (resetOc)
                {
                    // The control runs on the full original list, including rows removed from the
                    // send, and only after the refresh is active again.
                    _DsnECtlControle(declarations);
                }
            }
        }

        // Utilitaire
        private IDeclarationSuivi _getDeclarationFromRow(GridEXRow row)
        {
            // Returns the bound declaration only for record rows. Any other row type gives null,
            // as does a record whose data row is not an IDeclarationSuivi, because of the as cast.
            if (row != null && row.RowType == RowType.Record)
                return (row.DataRow as IDeclarationSuivi);
            return null;
        }
    }
}
