/*
 * Sends automatic notification mails to technicians when a payroll dossier needs checking: a
 * contract change affecting EDI, a DADSU or DUCS declaration, a newly created dossier or a newly
 * created employee. Each public method first gets the IIsisProduit, either as given or through
 * baseSociete.GetProduitIsis, and returns without sending when PaieOrchestraMail.MailToHlActive
 * rejects it. It then formats a French subject and body stamped with the current time and hands
 * both to SendToIsis, the single path to BaseSocieteHelperObject. The class keeps no state, so the
 * methods can be called in any order.
 */
using System;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Velnefen.Main
{
    /// <summary>
    /// Classe statique regroupant les méthodes d'envoi de mail automatiques
    /// </summary>
    public static class PaieMail
    {
        /// <summary>
        /// Envoie du mail en invocation de l'appli Isis
        /// </summary>
        private static void SendToIsis(IIsisProduit isisProduit, string objet, string message)
        {
            // Subject and message are passed with an empty string between them, 0 and Guid.Empty;
            // what those fixed arguments select is decided by CallAndSendNpeFormulaireRappel.
            BaseSocieteHelperObject.CallAndSendNpeFormulaireRappel(isisProduit, objet, "", message, 0, Guid.Empty);
        }

        /// <summary>
        /// Envoi d'un mail demandant un controle EDI pour le dossier isisProduit
        /// </summary>
        public static void SendMailDossierContratEDI(IIsisProduit isisProduit)
        {
            if (!PaieOrchestraMail.MailToHlActive(isisProduit)) return;

            // Empty strings are the defaults; when isisProduit is not null, the contract type
            // becomes the enum label and the code comes from ClientCiel.
            string typeContrat = "";
            string codeClient = "";
            if (isisProduit != null)
            {
                typeContrat = PaieUbiquisHelper.GetLabelFromEnum(isisProduit.TypeContrat);
                codeClient = isisProduit.ClientCiel.CodeClient;
            }
            string objet = string.Format("EDI à valider, client {0}", codeClient);

            string message = "";
            // The body naming a base is used only when the payroll client has at least one
            // BaseSociete, and then only the first is cited: with two bases, the first one's
            // RaisonSociale, CodeClientSI and Code appear.
            if (isisProduit.ClientPaie != null && isisProduit.ClientPaie.BasesSocietes.Count > 0)
            {
                IBaseSociete baseSociete = isisProduit.ClientPaie.BasesSocietes[0];
                // {0:dd/MM/yy HH:mm} prints DateTime.Now as a two-digit day, month and year
                // followed by 24-hour hours and minutes.
                message = string.Format("Date {0:dd/MM/yy HH:mm}\r\n\r\nChers techniciens,\r\nNous vous informons que le dossier {1}, code ISIS {2}, base {3} est désormais en contrat {4}.\r\nVeuillez faire les vérifications nécessaires concernant le module EDI.\r\n\r\nCordialement,\r\nL'équipe R&D"
                    , DateTime.Now
                    , baseSociete.RaisonSociale
                    , baseSociete.CodeClientSI
                    , baseSociete.Code
                    , typeContrat);
            }
            else
            {
                // Without a base, the body falls back to the ClientCiel name and code and leaves
                // out the base code, so the contract label moves to placeholder {3}.
                message = string.Format("Date {0:dd/MM/yy HH:mm}\r\n\r\nChers techniciens,\r\nNous vous informons que le dossier {1}, code ISIS {2}, est désormais en contrat {3}.\r\nVeuillez faire les vérifications nécessaires concernant le module EDI.\r\n\r\nCordialement,\r\nL'équipe R&D"
                    , DateTime.Now
                    , isisProduit.ClientCiel.RaisonSociale
                    , isisProduit.ClientCiel.CodeClient
                    , typeContrat);
            }
            SendToIsis(isisProduit, objet, message);
        }

        /// <summary>
        /// Envoi d'un mail demandant un controle DADSU pour le dossier isisProduit
        /// </summary>
        public static void SendMailDossierDADSUAControler(IBaseSociete baseSociete)
        {
            // The product is looked up from the base before the activation check, so whether a
            // mail is sent depends on what GetProduitIsis returns.
            IIsisProduit isisProduit = baseSociete.GetProduitIsis();
            if (!PaieOrchestraMail.MailToHlActive(isisProduit)) return;

            string codeClient = "";
            if (isisProduit != null)
            {
                codeClient = isisProduit.ClientCiel.CodeClient;
            }
            // The subject code comes from ClientCiel.CodeClient and stays empty when no product is
            // found, while the body uses baseSociete.CodeClientSI instead.
            string objet = string.Format("Déclaration DADSU à contrôler, client {0}", codeClient);

            string message = "";
                message = string.Format("Date {0:dd/MM/yy HH:mm}\r\n\r\nChers techniciens,\r\nNous vous informons qu'une déclaration DADSU est à contrôler pour le dossier {1}, code ISIS {2}, base {3}.\r\nVeuillez faire les vérifications nécessaires .\r\n\r\nCordialement,\r\nL'équipe R&D"
                    , DateTime.Now
                    , baseSociete.RaisonSociale
                    , baseSociete.CodeClientSI
                    , baseSociete.Code);
            SendToIsis(isisProduit, objet, message);
        }

        /// <summary>
        /// Envoi d'un mail demandant un controle du dossier isisProduit de type vide cree en Axe
        /// </summary>
        public static void SendMailDossierAValider(IBaseSociete baseSociete)
        {
            IIsisProduit isisProduit = baseSociete.GetProduitIsis();
            if (!PaieOrchestraMail.MailToHlActive(isisProduit)) return;

            string typeContrat = "";
            if (isisProduit != null)
            {
                typeContrat = PaieUbiquisHelper.GetLabelFromEnum(isisProduit.TypeContrat);
            }
            // Unlike the declaration mails, the subject takes its code from
            // baseSociete.CodeClientSI and adds the contract label, which is empty when no product
            // is found.
            string objet = string.Format("Dossier à valider, client {0} en contrat {1}", baseSociete.CodeClientSI, typeContrat);

            string message = string.Format("Date {0:dd/MM/yy HH:mm}\r\n\r\nChers techniciens,\r\nNous vous informons de la création du dossier {1}, code ISIS {2}, base {3}, contrat de type {4}.\r\n\r\nCordialement,\r\nL'équipe R&D"
                , DateTime.Now, baseSociete.RaisonSociale, baseSociete.CodeClientSI, baseSociete.Code, typeContrat);
            SendToIsis(isisProduit, objet, message);
        }

        /// <summary>
        /// Envoi d'un mail demandant un controle du salarie salarie pour le dossier isisProduit
        /// </summary>
        public static void SendMailSalarieAValider(IBaseSociete baseSociete, ISalarie salarie)
        {
            IIsisProduit isisProduit = baseSociete.GetProduitIsis();
            if (!PaieOrchestraMail.MailToHlActive(isisProduit)) return;

            string objet = string.Format("Salarié à valider, client {0}", baseSociete.CodeClientSI);
            // The employee appears as Code, Nom and Prenom joined by single spaces, and no
            // contract label is included.
            string message = string.Format("Date {0:dd/MM/yy HH:mm}\r\n\r\nChers techniciens,\r\nNous vous informons de la création du salarié {1}, dossier {2}, code ISIS {3}, base {4}.\r\n\r\nCordialement,\r\nL'équipe R&D"
                , DateTime.Now
                , salarie.Code + " " + salarie.Nom + " " + salarie.Prenom
                , baseSociete.RaisonSociale, baseSociete.CodeClientSI, baseSociete.Code);
            SendToIsis(isisProduit, objet, message);
        }

        /// <summary>
        /// Envoi d'un mail demandant un controle DUCS pour le dossier isisProduit
        /// </summary>
        public static void SendMailDossierDUCSAControler(IBaseSociete baseSociete)
        {
            IIsisProduit isisProduit = baseSociete.GetProduitIsis();
            if (!PaieOrchestraMail.MailToHlActive(isisProduit)) return;

            string codeClient = "";
            if (isisProduit != null)
            {
                codeClient = isisProduit.ClientCiel.CodeClient;
            }
            // Same subject and body structure as the DADSU mail, with DUCS as the declaration
            // named.
            string objet = string.Format("Déclaration DUCS à contrôler, client {0}", codeClient);

            string message = "";
            message = string.Format("Date {0:dd/MM/yy HH:mm}\r\n\r\nChers techniciens,\r\nNous vous informons qu'une déclaration DUCS est à contrôler pour le dossier {1}, code ISIS {2}, base {3}.\r\nVeuillez faire les vérifications nécessaires .\r\n\r\nCordialement,\r\nL'équipe R&D"
                , DateTime.Now
                , baseSociete.RaisonSociale
                , baseSociete.CodeClientSI
                , baseSociete.Code);
            SendToIsis(isisProduit, objet, message);
        }
    }
}
