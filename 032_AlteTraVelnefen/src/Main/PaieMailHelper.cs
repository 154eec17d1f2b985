/*
 * Sends plain-text notification mails to a technician address from configuration when a customer's
 * dossier changes: a switch to an EDI contract, a newly created base, or a DUCS declaration to
 * check. Each public method first checks PaieOrchestraMail.MailToHlActive and returns silently
 * when it is off. It then builds a subject and a French body stamped with the current local time
 * and hands them to SendToIsis. SendToIsis reads the sender and recipient from configuration and
 * turns any send failure into a ref flag. Only SendMailDossierAValider acts on that flag,
 * resending through SendMailToHL.
 */
namespace AlteTra.Velnefen.Main
{
    using System;
    using global::Sage.Common.Tools.Configuration;
    using AlteTra.Orchestra.Model.Administration;
    using AlteTra.Orchestra.Model.IsisCiel;
    using AlteTra.Orchestra.Model.Main;
    using AlteTra.Model.Main;

    /// <summary>
    /// Classe permettant de notifier aux techniciens ISIS les mises à jour effectuées par les clients
    /// </summary>
    public static class PaieMailHelper
    {
        /// <summary>
        /// Envoi de mail à ISIS depuis un poste client
        /// </summary>
        private static void SendToIsis(IIsisProduit isisProduit, string objet, string message, ref bool exceptionCatchee)
        {
            // Both addresses are read from configuration on every call. isisProduit is not used in
            // the sending itself.
            string adresseExpediteur = SctConfiguration.GetStringValue("Paie.Orchestra.AdresseNePasRepondre");
            string adresseDestinataire = SctConfiguration.GetStringValue("Paie.Octave.AdresseMailNotification");
            try
            {
                PaieOrchestraMail.SendMail(adresseDestinataire, adresseExpediteur, objet, message, null, TypeMarque.Ciel);
            }
            catch (Exception)
            {
                // Every exception is swallowed, so the flag is the only failure signal. Callers
                // must initialise it to false before the call.
                exceptionCatchee = true;
            }
        }

        /// <summary>
        /// Envoi d'un mail lors du passage d'un client en contrat EDI
        /// </summary>
        public static void SendMailDossierContratEDI(IIsisProduit isisProduit)
        {
            // The whole notification, including the building of the message, is skipped when
            // MailToHlActive returns false.
            if (!PaieOrchestraMail.MailToHlActive(isisProduit))
            {
                return;
            }
            string libelleContratEDI = "";
            string codeClientSI = "";
            if (isisProduit != null)
            {
                libelleContratEDI = PaieUbiquisHelper.GetLabelFromEnum(isisProduit.TypeContrat);
                codeClientSI = isisProduit.ClientCiel.CodeClient;
            }
            string objet = "EDI à valider, client " + codeClientSI;

            string message = "";

            // When the payroll client has at least one base, the body describes the first entry of
            // BasesSocietes. Otherwise it falls back to the client record and the product ID.
            if (isisProduit.ClientPaie != null && isisProduit.ClientPaie.BasesSocietes.Count > 0)
            {
                IBaseSociete baseSociete = isisProduit.ClientPaie.BasesSocietes[0];
                // The {0:dd/MM/yy HH:mm} format writes two-digit day, month, year, hour and minute
                // of DateTime.Now, which is local time.
                message = string.Format(@"Date {0:dd/MM/yy HH:mm}

Chers techniciens,
Nous vous informons que le dossier {1}, code SI {2}, base {3} est désormais en contrat {4}.
Veuillez faire les vérifications nécessaires concernant le module EDI.

Cordialement,
L'équipe R&D", DateTime.Now, baseSociete.RaisonSociale, baseSociete.CodeClientSI, baseSociete.Code, libelleContratEDI);
            }
            else
            {
                message = string.Format(@"Date {0:dd/MM/yy HH:mm}

Chers techniciens,
Nous vous informons que le dossier {1}, code SI {2}, Id Produit ISIS {3} est désormais en contrat {4}.
Veuillez faire les vérifications nécessaires concernant le module EDI.

Cordialement,
L'équipe R&D", DateTime.Now, isisProduit.ClientCiel.RaisonSociale, isisProduit.ClientCiel.CodeClient, isisProduit.IDProduit.ToString(), libelleContratEDI);
            }

            bool exceptionCatchee = false;
            // The flag is not checked here, so a failed send goes unreported.
            SendToIsis(isisProduit, objet, message, ref exceptionCatchee);
        }

        /// <summary>
        /// Envoyer un mail quand une base est créée (dossier à valider)
        /// </summary>
        public static void SendMailDossierAValider(IBaseSociete baseSociete)
        {
            IIsisProduit isisProduit = baseSociete.GetProduitIsis();
            if (!PaieOrchestraMail.MailToHlActive(isisProduit))
            {
                return;
            }
            string libelleContratEDI = "";
            if (isisProduit != null)
            {
                libelleContratEDI = PaieUbiquisHelper.GetLabelFromEnum(isisProduit.TypeContrat);
            }

            // When isisProduit is null, the contract label stays empty and the subject ends with
            // "en contrat ".
            string objet = "Dossier à valider, client " + baseSociete.CodeClientSI + " en contrat " + libelleContratEDI;

            string message = string.Format(@"Date {0:dd/MM/yy HH:mm}

Chers techniciens,
Nous vous informons de la création du dossier {1}, code SI {2}, base {3}, contrat de type {4}.

Cordialement,
L'équipe R&D", DateTime.Now, baseSociete.RaisonSociale, baseSociete.CodeClientSI, baseSociete.Code, libelleContratEDI);


            bool exceptionCatchee = false;
            SendToIsis(isisProduit, objet, message, ref exceptionCatchee);

            // A failed first send is retried through SendMailToHL with the same subject and body,
            // as plain text.
            if (exceptionCatchee)
            {
                PaieOrchestraMail.SendMailToHL(isisProduit, objet, message, html: false);
            }
        }

        /// <summary>
        /// Envoyer un mail quand une déclaration DUCS est à contrôler
        /// </summary>
        public static void SendMailDossierDUCSAControler(IBaseSociete baseSociete)
        {
            IIsisProduit isisProduit = baseSociete.GetProduitIsis();
            if (!PaieOrchestraMail.MailToHlActive(isisProduit))
            {
                return;
            }

            string codeClientSI = "";
            if (isisProduit != null)
            {
                codeClientSI = isisProduit.ClientCiel.CodeClient;
            }

            string objet = "Déclaration DUCS à contrôler, client " + codeClientSI;

            string message = "";

            message = string.Format(@"Date {0:dd/MM/yy HH:mm}

Chers techniciens,
Nous vous informons qu'une déclaration DUCS est à contrôler pour le dossier {1}, code SI {2}, base {3}.
Veuillez faire les vérifications nécessaires .

Cordialement,
L'équipe R&D", DateTime.Now, baseSociete.RaisonSociale, baseSociete.CodeClientSI, baseSociete.Code);

            bool exceptionCatchee = false;
            // As with the EDI notification, the failure flag is ignored after this call.
            SendToIsis(isisProduit, objet, message, ref exceptionCatchee);
        }
    }
}
