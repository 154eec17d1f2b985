/*
 * Handles the DADSU declaration screens: it opens and loads a declaration, adjusts ribbon commands
 * to the declaration's state, and sends one or several declarations, either directly or to a file.
 * OuvreDADSU fetches the stored declaration, regenerates it first when it is not yet initialised,
 * then loads its client manager and enables or disables the send and data commands. A single send
 * goes through EnvoieDADSU's guards and its send-mode dialog, then through _envoieDADSU, which
 * generates the flux, can control it, sends it or writes it, and finally flags the declaration. A
 * multiple send checks the selection in EnvoieDADSUs and then runs MakeEnvoiDADSUs asynchronously;
 * that job locks each declaration in turn. Declarations from earlier reference versions are
 * rebuilt from a text file that the user picks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.Ribbon;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Tools;
using AlteTra.HelperSystem.Desktop;
using AlteTra.HelperSystem.Model;
using AlteTra.Model;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    static class SaisieDADSUHelper
    {
        /// <summary>
        /// Continuer si motif dépôt EX, donc message EX a le statut EXPURGÉ.
        /// </summary>
        public static bool ContinueSiMotifDepotEX(string motif, PaieForm form)
        {
            // Any other motif, null included, passes without a prompt; only "EX" needs the user's
            // confirmation.
            if (motif != "EX")
                return true;
            string libelle = @"{\rtf1\ansi\ansicpg1252\deff0\nouicompat\deflang1036{\fonttbl{\f0\fswiss\fprq2\fcharset0 Calibri;}
{\f1\fnil\fcharset0 Calibri;}}{\colortbl;\red255\green0\blue0;\red0\green0\blue255; }
{\*\generator Riched20 10.0.17134}\viewkind4\uc1 
\widctlpar\li227\ri227\sl240\slmult1\f0\fs22 
\par
Vous souhaitez d\'e9poser une DADSU avec le motif de d\'e9p\'f4t ""Employeur entr\'e9 en DSN ayant des populations exclues du p\'e9rim\'e8tre DSN"".\par
\par
Cette d\'e9claration doit porter uniquement sur les salari\'e9s exclus de la DSN.\b  \cf1 Vous devez donc d\'e9clarer uniquement les salari\'e9s concern\'e9s en utilisant le menu ""Salari\'e9s\\S\'e9lection"" dans la d\'e9claration.\cf0\~\par\b0
\par
Nous vous invitons \'e0 consulter le site {{\field{\*\fldinst{HYPERLINK http://www.dsn-info.fr/dsn-dadsu.htm }}{\fldrslt{http://www.dsn-info.fr/dsn-dadsu.htm\ul0\cf0}}}}\f0\fs22  et \'e0 vous rapprocher de vos organismes pour conna\'eetre les r\'e8gles exactes d\rquote exclusion.\f1\lang12\par
}";
            // Returns true only when the user closes the warning with OK, so Cancel or closing the
            // box stops the caller's send.
            return (PaieMessagePage.Show("Attention", libelle, 360, PaieFiche.TypeFiche.OKAnnuler, form) == DialogResult.OK);
        }

        /// <summary>
        /// Charger la DADSUClient du type Envoi (pour éviter les conversions de base, qui sont inutiles).
        /// </summary>
        static DADSUPaieManager _chargeDADSUClient_PourEnvoi(PaieForm form, IDADSU dadsuStockee, MessageDADSU message, Blocage blocage)
        {
            // Same call as the two wrappers below except for the last boolean, which is true only
            // here; duplicate repair is always off on this path.
            return PaieAppelsMainManagerHelper.DADSU.ChargerDADSUClient(form, dadsuStockee, message, false, true, blocage);
        }

        /// <summary>
        /// Charger la DADSUClient.
        /// </summary>
        static DADSUPaieManager _chargeDADSUClient(PaieForm form, IDADSU dadsuStockee, MessageDADSU message, bool reparationDoublons, Blocage blocage)
        {
            // Unlike ChargeDADSUClient, this lets the caller ask for duplicate repair; OuvreDADSU
            // forces that request off after a regeneration.
            return PaieAppelsMainManagerHelper.DADSU.ChargerDADSUClient(form, dadsuStockee, message, reparationDoublons, false, blocage);
        }

        /// <summary>
        /// charge ou accepte la chargement de la DADSUClient.
        /// </summary>
        internal static DADSUPaieManager ChargeDADSUClient(PaieForm form, IDADSU dadsuStockee, MessageDADSU message, Blocage blocage)
        {
            // Both flags are false: no duplicate repair and not the send variant.
            return PaieAppelsMainManagerHelper.DADSU.ChargerDADSUClient(form, dadsuStockee, message, false, false, blocage);
        }

        /// <summary>
        /// Ouvrir une DADSU (envoi de paramètres de sélecteur).
        /// </summary>
        /// <param name="idDadsu">L'identifiant à ouvrir.</param>
        /// <param name="reparationDoublons">Indique si on souhaite effectuer la réparation des doublons.</param>
        /// <param name="suiteCreation">Indique si on se trouve à la création.</param>
        /// <param name="modeMultiDeclarations">Indique s'il faut optimiser pour charger les déclarations en masse (1 filtrage sur les populations déjà chargées, sans recherche en BD).</param>
        /// <remarks>Avant de déclencher la régénération d'une DADSU, l'utilisateur est questionné par un écran "Compléments d'informations" pour préciser certains paramètres si besoin.
        /// C'est le cas pour les établissements pluriels avec un N4DS, ou pour les DADSU avec typedeclarat.dsn = 55 qui sont par nature des DADSU "fines",
        /// et qui peuvent aussi bénéficié de la sélection d'établissements propre aux DADSU.</remarks>
        internal static bool OuvreDADSU(PaieForm form, IPaieMainManager mainManager, ref IDADSU dadsuStockee, ref DADSUPaieManager dadsuPaieManager, Guid idDadsu, bool reparationDoublons, bool suiteCreation, bool modeMultiDeclarations, Blocage blocage)
        {
            // An empty id means nothing was selected. The method returns false without touching
            // either ref argument.
            if (idDadsu == Guid.Empty)
                return false;
            // dadsuStockee is a ref argument, so the caller sees this fetched object even when a
            // later step returns false.
            dadsuStockee = mainManager.DeclarationDADSUManager.GetDADSUByPK(idDadsu);
            if (dadsuStockee == null)
                return false;
            UbiErrorContainer errors = new UbiErrorContainer();

            // A declaration that has never been generated is regenerated before loading. If the
            // regeneration fails or is refused, the open is abandoned.
            if (!dadsuStockee.Initialisee)
            {
                if (!PaieAppelsMainManagerHelper.DADSU.RegenererDADSU(form, mainManager, dadsuStockee, suiteCreation, modeMultiDeclarations, blocage))
                    return false;
                // At layer O_Layer0 the cached instance is cleared from the proxy context, so the
                // fetch below reads the regenerated declaration instead of the stale in-memory
                // copy.
                if (((Valdera.Kernel.Meta.UbiBaseObject)mainManager).Layer == Valdera.Kernel.Meta.UbiBaseObject.LayerEnum.O_Layer0)
                    ((Valdera.Kernel.Meta.UbiBaseObject)mainManager).ProxyContext.Relay.ClearInstance((Valdera.Kernel.Meta.UbiBaseObject)dadsuStockee);
                // The declaration is fetched again by its own InstanceId so that the rest of the
                // method works on the regenerated data.
                dadsuStockee = mainManager.DeclarationDADSUManager.GetDADSUByPK(dadsuStockee.InstanceId);
                // A freshly regenerated declaration is not put through duplicate repair, even if
                // the caller asked for it.
                reparationDoublons = false;
            }
            dadsuPaieManager = _chargeDADSUClient(form, dadsuStockee, dadsuStockee.Message, reparationDoublons, blocage);
            // The open fails when ShowErrorsModal returns true or when no client manager could be
            // loaded. In both cases dadsuPaieManager may already have been assigned.
            if (PaieErreursPage.ShowErrorsModal("Chargement de la déclaration", errors, form) || dadsuPaieManager == null)
                return false;

            // Only the assistant and the editor forms get their commands adjusted. Any other form
            // returns true with its UI unchanged.
            AssistantDADSU assistantDADSU = form as AssistantDADSU;
            if (assistantDADSU != null)
            {
                // In the assistant, Send is allowed only for a declaration not yet sent. An
                // OAC_CTL message also needs the company setting DADSUForcerEnvoiAED. Example:
                // unsent, OAC_CTL, setting off gives a disabled button.
                assistantDADSU.BtEnvoyer.Enabled =
                    (dadsuStockee.Statut != StatutDADSU.Envoyee
                     &&
                     (dadsuStockee.Message != MessageDADSU.OAC_CTL || mainManager.DossierManager.Societe.DADSUForcerEnvoiAED));

                // Once the declaration is sent, every data and tool command is disabled; until
                // then every one is enabled. This overwrites any earlier per-command state.
                foreach (CommandBase cmdBase in assistantDADSU.GpDonnees.Commands)
                {
                    cmdBase.Enabled = dadsuStockee.Statut != StatutDADSU.Envoyee;
                }

                foreach (CommandBase cmdBase in assistantDADSU.GpOutils.Commands)
                {
                    cmdBase.Enabled = dadsuStockee.Statut != StatutDADSU.Envoyee;
                }
            }
            else
            {
                EditeurDADSU editeurDADSU = form as EditeurDADSU;
                if (editeurDADSU != null)
                {
                    // The editor applies only the "not yet sent" rule to Send, without the OAC_CTL
                    // condition used by the assistant.
                    editeurDADSU.BtEnvoyer.Enabled = dadsuStockee.Statut != StatutDADSU.Envoyee;

                    foreach (CommandBase cmdBase in editeurDADSU.GpDonnees.Commands)
                    {
                        cmdBase.Enabled = dadsuStockee.Statut != StatutDADSU.Envoyee;
                    }

                    foreach (CommandBase cmdBase in editeurDADSU.GpOutils.Commands)
                    {
                        cmdBase.Enabled = dadsuStockee.Statut != StatutDADSU.Envoyee;
                    }
                }
            }
            return true;
        }

        #region Gestion du ruban

        /// <summary>
        /// Masque la liste des messages.
        /// (Beaucoup moins de types de messages en V10).
        /// </summary>
        internal static void AfficheCBMessage(ComboBoxCommand cb, MessageDADSU message)
        {
            // The message parameter is ignored, and the combo box is hidden in every case.
            cb.Visible = false;
        }

        /// <summary>
        /// Filtrage de l'affichage des actions en fonction de l'état de la déclaration.
        /// </summary>
        internal static void FiltreActions(PaieRibbonPage form, IDADSU dadsu, RibbonGroup gpDonnees,
            DropDownCommand btMenuSalaries, DropDownCommand btSelectionEvenements, DropDownCommand btSelectionSalaries,
            ButtonCommand btSelectionEtablissements, ButtonCommand btSelectionHonoraires,
            ButtonCommand btDADSUCtl, DropDownCommand btImporter, DropDownCommand ddcmdsActualiser,
            ButtonCommand btRegenerer, ButtonCommand btEnvoyer,
            DropDownCommand btImprimer, ButtonCommand btImprimerSeul, DropDownCommand ddcmdsRecalculMontants)
        {
            // Ajustements des actions par messages, qui ont évolués au fil des réformes.
            gpDonnees.Enabled = dadsu.TypeDeclaration != TypeDeclarationDADSU.RedressementAvecProvenanceConnue;

            // Redressement declarations with a known origin lose the data group, printing alone
            // and amount recalculation together.
            btImprimerSeul.Enabled = dadsu.TypeDeclaration != TypeDeclarationDADSU.RedressementAvecProvenanceConnue;
            ddcmdsRecalculMontants.Enabled = dadsu.TypeDeclaration != TypeDeclarationDADSU.RedressementAvecProvenanceConnue;

            // For OAC_CTL messages, salary selection is hidden and the control button is
            // relabelled.
            if (dadsu.Message == MessageDADSU.OAC_CTL)
            {
                btSelectionSalaries.Visible = false;
                btDADSUCtl.Text = "Oac-ctl";
            }
            // The honoraires selection is visible only for AED, ERD and EDN messages. The checks
            // below can then only disable it, never enable it, so each extra condition narrows
            // what the user can do.
            btSelectionHonoraires.Visible = dadsu.Message == MessageDADSU.AED || dadsu.Message == MessageDADSU.ERD || dadsu.Message == MessageDADSU.EDN;
            // A "fine" normal declaration keeps its selections fixed, so salary, event and
            // honoraires selection are disabled.
            if (dadsu.TypeDeclaration == TypeDeclarationDADSU.NormalFine)
            {
                btSelectionSalaries.Enabled = false;
                btSelectionEvenements.Enabled = false;
                btSelectionHonoraires.Enabled = false;
            }
            // With more than one fraction, establishment selection is not offered.
            if (dadsu.NombreFractions > 1)
                btSelectionEtablissements.Enabled = false;
            if (!dadsu.AvecHonoraires)
                btSelectionHonoraires.Enabled = false;

            // The control button is hidden online and for OAC_SP. Otherwise it is enabled
            // according to CTLActif for the declaration's version and message.
            if (HelperSystemConfig.IsDsOnline || dadsu.Message == MessageDADSU.OAC_SP)
                btDADSUCtl.Visible = false;
            else
            {
                btDADSUCtl.Enabled = DADSUCTLHelper.CTLActif(dadsu.Version, dadsu.Message);
                // Under the PNM marque, the button is shown only when it is enabled, instead of
                // being shown greyed out.
                if (PaieSettings.Marque == TypeMarque.PNM || HelperSystemConfig.IsDsOnline)
                    btDADSUCtl.Visible = btDADSUCtl.Enabled;
            }

            // Application settings decide whether import, refresh, regenerate and send appear at
            // all, independently of the declaration.
            btImporter.Visible = PaieSettings.Autorise_ImportDADSU;
            ddcmdsActualiser.Visible = PaieSettings.Autorise_Actualiser;
            btRegenerer.Visible = PaieSettings.Autorise_Regenerer;
            btEnvoyer.Visible = PaieSettings.Autorise_Envoyer;

            // A declaration imported from V08R10 cannot be refreshed, regenerated or re-filtered,
            // so every related command is disabled.
            if (dadsu.ImportV08R10)
            {
                ddcmdsActualiser.Enabled = false;
                btRegenerer.Enabled = false;
                btSelectionHonoraires.Enabled = false;
                btSelectionEtablissements.Enabled = false;
                btSelectionSalaries.Enabled = false;
                btSelectionEvenements.Enabled = false;
            }

            if (PaieSettings.Marque == TypeMarque.PNM)
                btImprimer.Text = "Etats";

            // Désactivation de l'action liée à la version selon version du référentiel.
            if (!DADSURubriquesCachedManager.VersionGereExclusionHonoraires(dadsu))
                btSelectionHonoraires.Enabled = false;

            // Runs last, after every visibility change above, so that the ribbon is tidied against
            // the final state.
            form.NettoieRuban();
        }
        #endregion

        /// <summary>
        /// Envoie directement la DADSU.
        /// </summary>
        /// <remarks>NB : la validation doit avoir été portée par l'appelant.</remarks>
        /// <returns>Envoi réussi.</returns>
        private static bool _envoieDADSU(PaieForm form, IPaieMainManager mainManager, IDADSU dadsu, MessageDADSU message, bool envoiReel, bool controler, string fichier, Blocage blocage)
        {
            // The flux is generated for real or test sending according to envoiReel. An empty
            // result stops the send before any control or output.
            string flux = PaieAppelsMainManagerHelper.DADSU.GenererFlux(form, mainManager, dadsu.InstanceId, envoiReel, blocage);
            if (string.IsNullOrEmpty(flux))
            {
                PaieMessageBoxHelper.PaieMessageBoxErreur(form, "Impossible d'envoyer la déclaration, le flux est vide.");
                return false;
            }

            // When control is requested and the flux fails it, the error form decides the outcome.
            // Only OK there lets the send go on despite the errors.
            if (controler)
            {
                DADSUCTLHelper ctlHelper = new DADSUCTLHelper();
                if (!ctlHelper.ControlerFlux(flux, dadsu.Version, dadsu.Message))
                {
                    using (DADSUErreursControle DADSUCTLControleForm = new DADSUErreursControle(form, ctlHelper, dadsu, blocage))
                    {
                        if (DADSUCTLControleForm.ShowDialog() != DialogResult.OK)
                            return false;
                    }
                }
            }

            // With no file name, the flux is sent directly after converting the message to its
            // cahier form. With a file name, it is only written to that file.
            if (string.IsNullOrEmpty(fichier))
            {
                UbiErrorContainer erreurs = new UbiErrorContainer();
                if (!PaieDirectHelper.EnvoiDADSUDirect(DADSUPaieManager.MessageDADSUToMessageDADSU_Cahier(message), flux, dadsu, envoiReel, null, false, null, erreurs))
                {
                    PaieErreursPage.ShowErrors("Envoi de la déclaration", erreurs, form);
                    return false;
                }
            }
            else
            {
                // Close is called explicitly before leaving the using block. The using block still
                // disposes the writer if Write throws.
                using (DADSUStreamWriter sw = new DADSUStreamWriter(fichier))
                {
                    sw.Write(flux);
                    sw.Close();
                }
            }
            // The declaration is flagged as sent or checked only after a successful direct send or
            // file write. The flagging errors go into a fresh container that is not examined here.
            DADSUPaie.FlagueEnvoiDADSU(dadsu, mainManager, envoiReel, new UbiErrorContainer());
            return true;
        }

        /// <summary>
        /// Envoie selon le dadsu passé.
        /// </summary>
        internal static void EnvoieDADSU(PaieForm form, IPaieMainManager mainManager, IDADSU dadsu, MessageDADSU message, bool quit, Blocage blocage)
        {
            // The checks run in order: the form may close, not already sent, generated,
            // message-filter confirmation, EX motif confirmation, then the send-mode dialog. Any
            // failure or refusal returns without sending.
            if (!form.AllowClose())
                return;
            if (dadsu.Statut == StatutDADSU.Envoyee)
            {
                PaieMessageBoxHelper.PaieMessageBox(form, "Cette déclaration est déjà envoyée, elle ne peut pas être envoyée à nouveau.");
                return;
            }
            if (!dadsu.Initialisee)
            {
                PaieMessageBoxHelper.PaieMessageBox(form, "Cette déclaration n'est pas générée, elle ne peut pas être envoyée.");
                return;
            }
            // When the screen is filtered on another message, the user is told which nature the
            // declaration will be sent as and must confirm.
            if (message != dadsu.Message)
            {
                if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(form, "La déclaration est filtrée, mais elle sera envoyée en nature " + UbiCSharpEnum.Domain.GetEnumLabel(dadsu.Message) + ".\r\nConfirmez-vous l'envoi ?") == DialogResult.Cancel)
                    return;
            }

            if (!ContinueSiMotifDepotEX(dadsu.MotifDepot, form))
                return;

            // These defaults are replaced by the dialog's choices. They are used only if the
            // dialog returns OK.
            bool envoiReel = false;
            bool controler = true;
            string fichier = null;
            using (DADSUEnvoi DADSUEnvoiForm = new DADSUEnvoi(form, dadsu))
            {
                if (DADSUEnvoiForm.ShowDialog() != DialogResult.OK)
                    return;

                envoiReel = DADSUEnvoiForm.EnvoiReel;
                controler = DADSUEnvoiForm.Controler;
                fichier = DADSUEnvoiForm.Fichier;
            }

            // The form closes only when quit is requested and the send actually succeeded.
            if (_envoieDADSU(form, mainManager, dadsu, message, envoiReel, controler, fichier, blocage) && quit)
                form.Close();
        }
        /// <summary>
        /// Envoie la DADSU (sélection d'un mode d'envoi type message).
        /// </summary>
        internal static void EnvoieDADSU(PaieForm form, IPaieMainManager mainManager, IDADSU dadsu, Blocage blocage)
        {
            // Passes the declaration's own message, so no filter confirmation is asked, and the
            // form stays open afterwards.
            EnvoieDADSU(form, mainManager, dadsu, dadsu.Message, false, blocage);
        }

        /// <summary>
        /// Envoie des DADSU avec demande de type d'envoi.
        /// </summary>
        internal static string EnvoieDADSUs(PaieForm form, IPaieMainManager mainManager, List<DADSUListeHelper.VueN4DS> vuesN4DS)
        {
            int nombreDeclarationsNonInitialisees = 0;
            int nombreDeclarationsAEnvoyer = 0;
            int nombreDeclarationsDejaEnvoyees = 0;
            string nomFichierEnvoi = string.Empty;

            // Analyser la sélection.
            foreach (DADSUListeHelper.VueN4DS vue in vuesN4DS)
            {
                // Each view is counted once, first as not generated, otherwise as already sent.
                if (!vue.Initialisee)
                    nombreDeclarationsNonInitialisees++;
                else if (vue.EstEnvoyee)
                    nombreDeclarationsDejaEnvoyees++;
                else if (vue.TypeDeclaration == TypeDeclarationDADSU.DSNAvecIndicateurControle)
                    nombreDeclarationsAEnvoyer++;
            }

            // Sending is refused outright only when every item is not generated, or every item is
            // already sent. A mixed selection gets a confirmation that states the counts.
            if (nombreDeclarationsNonInitialisees > 0 || nombreDeclarationsDejaEnvoyees > 0)
            {
                if (nombreDeclarationsNonInitialisees == vuesN4DS.Count)
                {
                    PaieMessageBoxHelper.PaieMessageBox(form, "La sélection ne contient que des déclarations non générées. Elles ne peuvent pas être envoyées.");
                    return null;
                }
                else if (nombreDeclarationsDejaEnvoyees == vuesN4DS.Count)
                {
                    PaieMessageBoxHelper.PaieMessageBox(form, "La sélection ne contient que des déclarations déjà envoyées. Elles ne peuvent pas être envoyées à nouveau.");
                    return null;
                }
                else
                {
                    // Example: with 2 not generated and 1 already sent, the message reads "La
                    // sélection contient 2 déclarations non générées et une déclaration déjà
                    // envoyée, elles ne seront pas envoyées."
                    string msg = null;
                    if (nombreDeclarationsDejaEnvoyees == 0)
                        msg = nombreDeclarationsNonInitialisees == 1 ? "La sélection contient une déclaration non générée, elle ne sera pas envoyée." : "La sélection contient " + nombreDeclarationsNonInitialisees + " déclarations non générées, elles ne seront pas envoyées.";
                    else if (nombreDeclarationsNonInitialisees == 0)
                        msg = nombreDeclarationsDejaEnvoyees == 1 ? "La sélection contient une déclaration déjà envoyée, elle ne sera pas envoyée à nouveau." : "La sélection contient " + nombreDeclarationsDejaEnvoyees + " déclarations déjà envoyées, elles ne seront pas envoyées à nouveau.";
                    else
                    {
                        msg = nombreDeclarationsNonInitialisees == 1 ? "La sélection contient une déclaration non générée" : "La sélection contient " + nombreDeclarationsNonInitialisees + " déclarations non générées";
                        msg += nombreDeclarationsDejaEnvoyees == 1 ? " et une déclaration déjà envoyée, elles ne seront pas envoyées." : (" et " + nombreDeclarationsDejaEnvoyees + " déclarations déjà envoyées, elles ne seront pas envoyées.");
                    }
                    if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(form, msg + "\nConfirmez-vous l'envoi ?") == DialogResult.Cancel)
                        return null;
                }
            }

            // Demander le mode d'envoi.
            bool envoiReel = false;
            // The multi-declaration dialog supplies only the real/test choice and the target file.
            // Control is not offered on this path.
            using (DADSUEnvoi DADSUEnvoiForm = new DADSUEnvoi(form, vuesN4DS, false))
            {
                if (DADSUEnvoiForm.ShowDialog() != DialogResult.OK)
                    return null;

                // Cas d'envoi multiple.
                envoiReel = DADSUEnvoiForm.EnvoiReel;
                nomFichierEnvoi = DADSUEnvoiForm.Fichier;
            }

            // The sends run as an asynchronous job. Any error container it returns is shown here,
            // and the method returns null on every path.
            UbiErrorContainer errors = PaieAppelsAsynchronesHelper.DADSU.EnvoiDeclarations_Local("Envoi des déclarations", form,
                                                                   new MakeEnvoiDADSUs(mainManager, vuesN4DS, envoiReel, nomFichierEnvoi));
            if (errors != null)
                PaieErreursPage.ShowErrors("Envoi des déclarations", errors, form);
            return null;
        }

        /// <summary>
        /// Background job for EnvoieDADSUs. Each declaration is locked, generated and then sent or
        /// written in turn, and the labels of skipped declarations are collected into the error
        /// container it returns.
        /// </summary>
        internal sealed class MakeEnvoiDADSUs : MakeTraitementAsync
        {
            private readonly IPaieMainManager _mainManager;
            private readonly List<DADSUListeHelper.VueN4DS> _vuesN4DS;
            private readonly bool _envoiReel;
            /// <summary>
            /// Holds the file chosen in the dialog; empty or null means direct sending.
            /// </summary>
            private string _fichier;

            protected override Object DoJob()
            {
                // Reads the first view, so the job expects a non-empty selection.
                MessageDADSU message = _vuesN4DS[0].Message;
                
                UbiErrorContainer errors = new UbiErrorContainer();
                StringBuilder sbDADSUEnCoursUtilisation = new StringBuilder();
                StringBuilder sbDADSUNonGenerees = new StringBuilder();

                int indice = 0;
                int decimalCompte = _vuesN4DS.Count;

                // On boucle sur la sélection des déclarations.
                foreach (DADSUListeHelper.VueN4DS vueN4DS in _vuesN4DS)
                {
                    indice++;

                    // Progress is integer-divided before truncation. Example: with 3 declarations,
                    // the steps report 33, 66 and then 100.
                    string etape = string.Format("Envoi, déclaration {0}/{1} ...", indice, decimalCompte);
                    int niveauProgression = (int)System.Math.Truncate((decimal)(indice*100/decimalCompte));
                    PaieOutils.AffichageProgression.Progression_SetInfosAvancement((byte)PaieOutils.AffichageProgression.AsyncProgressEnum.AvecProgression, etape, niveauProgression);
                    // Ungenerated declarations are listed and skipped. Views where EnvoiAutorise
                    // is false are skipped silently.
                    if (!vueN4DS.Initialisee)
                    {
                        sbDADSUNonGenerees.AppendLine(vueN4DS.Label);
                    }
                    else if (vueN4DS.EnvoiAutorise)
                    {
                        // Each declaration is locked for emission on its tracking id. If another
                        // user holds it, it is listed as in use instead of being sent.
                        using (Blocage b = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.G2S_Emettre, vueN4DS.IdDeclarationSuivi, _mainManager))
                        {
                            if (b.OK)
                            {
                                IDADSU dadsu = vueN4DS.GetDADSU();
                                if (dadsu != null)
                                {
                                    // Déclarations avec indicateur de contrôle, exceptionnellement envoyées en fichier réel même sans sélection.
                                    bool envoiReel = dadsu.TypeDeclaration == TypeDeclarationDADSU.DSNAvecIndicateurControle || _envoiReel;

                                    // Génération du flux.
                                    string flux = _mainManager.DeclarationDADSUManager.GenererFlux(dadsu.InstanceId, null, PaieDirectHelper.GetInfosLogicielPaie(), envoiReel, 0);
                                    // An empty flux is reported together with the ungenerated
                                    // declarations.
                                    if (string.IsNullOrEmpty(flux))
                                    {
                                        sbDADSUNonGenerees.AppendLine(vueN4DS.Label);
                                    } 
                                    else
                                    {
                                        // Envoi réel ou en mode CTL par un envoi direct du flux, ou écriture dans le fichier choisi.
                                        if (string.IsNullOrEmpty(_fichier))
                                        {
                                            // The first direct-send failure stops the whole loop,
                                            // so later declarations are neither sent nor listed.
                                            // The failure details are already in errors.
                                            if (!PaieDirectHelper.EnvoiDADSUDirect(DADSUPaieManager.MessageDADSUToMessageDADSU_Cahier(dadsu.Message), flux, dadsu, envoiReel, null, false, null, errors))
                                                break; // Interruption de l'envoi du moment où il y a une erreur on sort de la boucle.
                                        }
                                        else
                                        {
                                            // Avec plusieurs déclarations, chacune a son propre fichier, numéroté selon sa place dans la sélection.
                                            using (DADSUStreamWriter sw = new DADSUStreamWriter(_vuesN4DS.Count == 1 ? _fichier : System.IO.Path.ChangeExtension(_fichier, null) + "_" + indice))
                                            {
                                                sw.Write(flux);
                                                sw.Close();
                                            }
                                        }
                                        // Report du statut visée/envoyée.
                                        DADSUPaie.FlagueEnvoiDADSU(dadsu, _mainManager, envoiReel, new UbiErrorContainer());
                                    }
                                }
                            }
                            else
                            {
                                sbDADSUEnCoursUtilisation.AppendLine(vueN4DS.Label);
                            }
                        }
                    }
                }
                // The skipped labels are joined with line breaks and added as errors after the
                // loop, so they appear together with any send error.
                if (sbDADSUNonGenerees.Length > 0)
                    errors.AddError(string.Format("Les déclarations suivantes n'ont pas été envoyées car elles ne sont pas générées :\r\r{0}", sbDADSUNonGenerees));
                if (sbDADSUEnCoursUtilisation.Length > 0)
                    errors.AddError(string.Format("Les déclarations suivantes n'ont pas été envoyées car elles sont en cours d'utilisation :\r\r{0}", sbDADSUEnCoursUtilisation));
                // Always returns a container. It may hold no errors.
                return errors;
            }

            /// <summary>
            /// The name "EnvoiDADSUs" is passed to the base job; the other fields simply keep what
            /// the dialog collected.
            /// </summary>
            public MakeEnvoiDADSUs(IPaieMainManager mainManager, List<DADSUListeHelper.VueN4DS> vuesN4DS, bool envoiReel, string fichier)
                : base("EnvoiDADSUs")
            {
                _mainManager = mainManager;
                _vuesN4DS = vuesN4DS;
                _envoiReel = envoiReel;
                _fichier = fichier;
            }
        }

        /// <summary>
        /// Effectue un contrôle oac-ctl.
        /// </summary>
        internal static void ControleDADSUCTL(PaieForm form, IPaieMainManager mainManager, IDADSU dadsu, Blocage blocage)
        {
            if (!form.AllowClose())
                return;

            // The flux is generated in real mode for the control. An empty flux stops with an
            // error message.
            string flux = PaieAppelsMainManagerHelper.DADSU.GenererFlux(form, mainManager, dadsu.InstanceId, true, blocage);
            if (string.IsNullOrEmpty(flux))
            {
                PaieMessageBoxHelper.PaieMessageBoxErreur(form, "Impossible de contrôler la déclaration, le flux est vide.");
                return;
            }
            if (!string.IsNullOrEmpty(flux))
            {
                // The control result is not tested, because AfficheErreurs is called in every case
                // to show the outcome to the user.
                DADSUCTLHelper ctlHelper = new DADSUCTLHelper();
                ctlHelper.ControlerFlux(flux, dadsu.Version, dadsu.Message);
                ctlHelper.AfficheErreurs(form, dadsu, blocage);
            }
            else
                PaieMessageBoxHelper.PaieMessageBox(form, "La déclaration est vide et ne peut pas être contrôlée.");
        }

        /// <summary>
        /// Fermer le ControleDADSUCTLForm s'il est ouvert.
        /// </summary>
        internal static void FermeFormControleDADSUCTL()
        {
            // Delegates to DADSUCTLHelper, which owns the error form opened by the controls above.
            DADSUCTLHelper.FermeFormErreurs();
        }

        /// <summary>
        /// Ouverture d'une DADSU d'une version de référence différente de la 2015V01Xxxx.
        /// </summary>
        internal static bool ouvreDADSUVersionPrecedente(bool v08R10, PaieForm form, IPaieMainManager mainManager, out Guid idDadsu)
        {
            bool success = false;
            // idDadsu stays empty unless the regeneration assigns it, so a cancelled dialog
            // returns false with an empty id.
            idDadsu = Guid.Empty;

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Fichier texte (*.txt)|*.txt|Tous les fichiers (*.*)|*.*";
            openFileDialog.RestoreDirectory = true;
            // The chosen file is rebuilt by RegenererDADSUVersionPrecedente. v08R10 selects
            // between the 2008 Rel.10 format and the 2009V01 format.
            if (HelperFileDialog.OpenFileShowDialog(openFileDialog, null) == DialogResult.OK)
                success = PaieAppelsMainManagerHelper.DADSU.RegenererDADSUVersionPrecedente(v08R10, form, mainManager, openFileDialog.FileName, out idDadsu);

            return success;
        }

        /// <summary>
        /// Ouverture d'une DADSU 2008 Rel.10.
        /// </summary>
        internal static bool OuvreDADSU_V08R10(PaieForm form, IPaieMainManager mainManager, out Guid idDadsu)
        {
            // Passes true to select the 2008 Rel.10 import.
            return ouvreDADSUVersionPrecedente(true, form, mainManager, out idDadsu);
        }

        /// <summary>
        /// Ouverture d'une DADSU 2009V01Xxx.
        /// </summary>
        internal static bool OuvreDADSU_V01Xxx(PaieForm form, IPaieMainManager mainManager, out Guid idDadsu)
        {
            // Passes false to select the 2009V01Xxx import.
            return ouvreDADSUVersionPrecedente(false, form, mainManager, out idDadsu);
        }
    }
}
