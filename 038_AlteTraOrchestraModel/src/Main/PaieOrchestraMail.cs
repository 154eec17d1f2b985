/*
 * Sends outgoing mail: notices to a helpline, to the project team, and to technicians on usage or
 * activation events. Every path ends in the eight-argument SendMail. That method replaces the
 * [[NomLogicielPaieExternalisee]] placeholder in subject and body according to the marque, and
 * attaches the FichiersJoints streams. It then sends through UbiMailSender and logs the send with
 * PaieLogMail. Recipients and switches come from PaieOrchestraSettingsHelper or straight from
 * SctConfiguration keys.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Sage.Common.Tools.Configuration;
using AlteTra.Model.Main;
using AlteTra.Model.Parametres;
using AlteTra.Orchestra.Model.IsisCiel;
using Valdera.Kernel.Web.Mail;
using Seg=AlteTra.Orchestra.Model.Administration;

namespace AlteTra.Orchestra.Model.Main
{
    public static class PaieOrchestraMail
    {
        /// <summary>
        /// Sender address used by the helper methods. It is read once from configuration at type
        /// initialisation, with a built-in fallback, and stays assignable because it is a public
        /// static field.
        /// </summary>
        public static string AdresseNePasRepondre = SctConfiguration.GetStringValue("Paie.Orchestra.AdresseNePasRepondre", "AdresseNePasRepondre@editeur.example");

        /// <summary>
        /// Helpline mail goes out only when the product has a ClientCiel, the EnvoiMailsHL switch
        /// is on and the HL address list is non-empty. A null isisProduit yields false through the
        /// null-conditional.
        /// </summary>
        public static bool MailToHlActive(IIsisProduit isisProduit)
        {
            return isisProduit?.ClientCiel != null && PaieOrchestraSettingsHelper.OrchestraEnvoiMailsHL &&
                   !string.IsNullOrEmpty(PaieOrchestraSettingsHelper.OrchestraAdressesMailHL);
        }

        public static void SendMailToHL(IIsisProduit isisProduit, string objet, string message, bool html)
        {
            // Returns silently when helpline mail is off, so callers need not check MailToHlActive
            // first.
            if (!MailToHlActive(isisProduit)) return;
            // Tagged with TypeMarque.Ciel, with the configured HL copy list as Cc and no
            // attachments.
            SendMail(PaieOrchestraSettingsHelper.OrchestraAdressesMailHL, AdresseNePasRepondre,
                PaieOrchestraSettingsHelper.OrchestraAdressesMailCopyHL, objet, message, html, null,
                Seg.TypeMarque.Ciel);
        }

        public static void SendMailTexteFromAppliToProjet(string message, string objet)
        {
            // Skips sending only when no project-team address is configured; an empty string still
            // goes through.
            if (PaieOrchestraSettingsHelper.OrchestraAdressesMailEquipeProjet != null)
                SendMailTexteFromAppli(PaieOrchestraSettingsHelper.OrchestraAdressesMailEquipeProjet,
                    message, objet, Seg.TypeMarque.Interne);
        }

        public static void SendMailHtmlFromAppli(string destinataire, string message, string objet, Seg.TypeMarque marque)
        {
            SendMail(destinataire, AdresseNePasRepondre, null, objet, message, true, null, marque);
        }

        public static void SendMailTexteFromAppli(string destinataire, string message, string objet, Seg.TypeMarque marque)
        {
            SendMail(destinataire, AdresseNePasRepondre, null, objet, message, false, null, marque);
        }

        /// <summary>
        /// Only the [[NomLogicielPaieExternalisee]] token is replaced. The single-argument lookup
        /// passes isSSP false, so the _PME name is inserted. A null texte throws at Replace.
        /// </summary>
        private static string FiltreTexte(string texte, Seg.TypeMarque marque)
        {
            var filtre = texte;
            filtre = filtre.Replace("[[NomLogicielPaieExternalisee]]", CstLogicielPaie.NomLogicielPaieExternalisee(marque));
            return filtre;
        }

        public static void SendMail(string mailTo, string mailFrom, string mailCc, string sujet, string body, bool html,
            List<FichiersJoints> listFichiersJoints, Seg.TypeMarque marque)
        {
            // Sender and From both receive mailFrom; Cc may be null.
            var message = new UbiMailMessage();
            message.Subject = FiltreTexte(sujet, marque);
            message.Sender = mailFrom;
            message.To = mailTo;
            message.Cc = mailCc;
            message.From = mailFrom;
            message.HtmlEncoding = html;
            // The body is filtered as well, so the placeholder works in both subject and body.
            message.Body = FiltreTexte(body, marque);

            // A null list means no attachments. Each entry's StreamFichier gives a fresh stream,
            // or null when its Fichier is null.
            if (listFichiersJoints != null)
            {
                foreach (var file in listFichiersJoints)
                {
                    var mailAttachment = new UbiMailAttachment(file.StreamFichier, file.NomFichier, file.TypeMime);
                    message.AddAttachment(mailAttachment);
                }
            }
            // Logging runs after Send, so a send that throws is never logged; the log gets the
            // unfiltered subject.
            UbiMailSender.Instance.Send(message, true);
            PaieLogMail.Add(mailFrom, mailTo, sujet);
        }

        /// <summary>
        /// Plain-text overload without Cc.
        /// </summary>
        public static void SendMail(string mailTo, string mailFrom, string sujet, string body, List<FichiersJoints> listFichiersJoints, Seg.TypeMarque marque)
        {
            SendMail(mailTo, mailFrom, null, sujet, body, false, listFichiersJoints, marque);
        }

        /// <summary>
        /// Plain-text overload with Cc.
        /// </summary>
        public static void SendMail(string mailTo, string mailFrom, string mailCc, string sujet, string body, List<FichiersJoints> listFichiersJoints, Seg.TypeMarque marque)
        {
            SendMail(mailTo, mailFrom, mailCc, sujet, body, false, listFichiersJoints, marque);
        }

        public static void SendMailDixBulletinsConsommes(int nbBulletins, Seg.IBaseSociete baseSociete)
        {
            // Any count at or above NbBulletinsBoiteEpuisee sends a mail; lower counts do nothing.
            if (nbBulletins >= ValeursDefaut.Instance.Orchestra.NbBulletinsBoiteEpuisee)
            {
               // Both addresses are read fresh from configuration with null defaults, unlike the
               // static AdresseNePasRepondre field.
               string adresseNePasRepondre = SctConfiguration.GetStringValue("Paie.Orchestra.AdresseNePasRepondre", null);
               string adresseMailOffreDecouverte = SctConfiguration.GetStringValue("Paie.Octave.AdresseMailOffreDecouverte", null);
               string sujet = "Dixième bulletin consommé, client " + baseSociete.CodeClientSI;
               // The date is formatted dd/MM/yy HH:mm, and {1} to {3} take the company name, SI
               // code and base code. The mail is sent as plain text under the company's own
               // marque.
               string body = string.Format("Date {0:dd/MM/yy HH:mm}\r\n\r\n"
               + "Chers techniciens,\r\n\r\n"
               + "Nous vous informons que le dossier {1}, code SI {2}, base {3} a réalisé son 10ème bulletin.\r\n\r\n"
               + "Cordialement,\r\n"
               + "L'équipe R&D", DateTime.Now, baseSociete.RaisonSociale, baseSociete.CodeClientSI, baseSociete.Code);
               SendMail(adresseMailOffreDecouverte, adresseNePasRepondre, sujet, body, null, baseSociete.Marque);
            }
        }

        public static void SendMailActivationeBtp(bool isCreation, bool isDesinscription, string objet, string raisonSociale, string typeSociete, 
            string numeroSiret, string adressePrincipale, string telephonePrincipal, 
            string interlocuteurNom, string interlocuteurPrenom, string interlocuteurEmail)
        {
            // Read on every call with a null default, so an unset key yields a null sender.
            string adresseNePasRepondre = SctConfiguration.GetStringValue("Paie.Orchestra.AdresseNePasRepondre", null);

            string adresseMailOffreDecouverte = SctConfiguration.GetStringValue("Paie.Octave.AdresseMailActivationClientEbtp", null);
            string adresseMailCopyOffreDecouverte = SctConfiguration.GetStringValue("Paie.Octave.AdresseMailCopyActivationClientEbtp", null);

            // Builds the plain-text body line by line. isCreation picks the opening sentence, and
            // isDesinscription prints OUI or NON.
            using (var sw = new StringWriter())
            {
                sw.WriteLine("Date {0:dd/MM/yy HH:mm}", DateTime.Now);
                sw.WriteLine("Chers techniciens,");
                sw.WriteLine("");
                if (isCreation)
                {
                    sw.WriteLine("Nous vous informons de l'activation d'un nouveau client e-btp.");
                }
                else
                {
                    sw.WriteLine("Nous vous informons du changement d'informations d’un client e-btp.");
                }
                sw.WriteLine("");
                sw.WriteLine("Tiers :");
                sw.WriteLine("");
                sw.WriteLine(" - Raison sociale : {0}", raisonSociale);
                sw.WriteLine(" - Type de société : {0}", typeSociete);
                sw.WriteLine(" - Numéro de SIRET : {0}", numeroSiret);
                sw.WriteLine(" - Adresse principale : {0}", adressePrincipale);
                sw.WriteLine(" - Téléphone principale : {0}", telephonePrincipal);
                sw.WriteLine(" - Désinscription : {0}", (isDesinscription ? "OUI" : "NON"));
                sw.WriteLine("");
                sw.WriteLine("Interlocuteur principal :");
                sw.WriteLine("");
                sw.WriteLine(" - Nom : {0}", interlocuteurNom);
                sw.WriteLine(" - Prénom : {0}", interlocuteurPrenom);
                sw.WriteLine(" - Email : {0}", interlocuteurEmail);
                sw.WriteLine("");
                sw.WriteLine("Cordialement,");
                sw.WriteLine("L'équipe R&D");

                // Sent inside the using block, so sw is still open for ToString; the marque is
                // fixed to TypeMarque.Sage and the copy address goes in Cc.
                SendMail(adresseMailOffreDecouverte, adresseNePasRepondre, 
                    adresseMailCopyOffreDecouverte, objet, sw.ToString(), null, Seg.TypeMarque.Sage);
            }
        }
    }
}
