using System;

using System.Globalization;
using System.Text;
using System.Xml;

namespace AlteTra.LienDirect
{
    /// <summary>
    /// Builds the envelope for an employer attestation or DADS-U file and posts it to the Direct
    /// gateway, returning the gateway reply or the error text.
    /// </summary>
    public static class AEDMultipleHelper
    {
        /// <summary>
        /// Any value other than AED, meaning DADSU today, maps to "ALL". A new enum member would
        /// also get "ALL" unless handled here.
        /// </summary>
        private static string _getDestinataireEnvoi(TypeN4DSEnum typeN4DS)
        {
            var destinataireEnvoi = "PE";
            if (typeN4DS != TypeN4DSEnum.AED)
            {
                destinataireEnvoi = "ALL";
            }

            return destinataireEnvoi;
        }

        /// <summary>
        /// Root tag depends only on typeN4DS: AED gives EDIAEDSAGE and every other value gives
        /// EDIDADSUSAGE.
        /// </summary>
        private static string _getBaliseTypeDeclaration(TypeN4DSEnum typeN4DS)
        {
            var baliseTypeDeclaration = "EDIAEDSAGE";
            if (typeN4DS != TypeN4DSEnum.AED)
            {
                baliseTypeDeclaration = "EDIDADSUSAGE";
            }

            return baliseTypeDeclaration;
        }

        public enum TypeN4DSEnum
        {
            AED,
            DADSU
        }


        /// <summary>
        /// Crée le XML pour Direct à partir de la DADS-U
        /// </summary>
        /// <param name="dadsu">Avis de versement complet avec toutes les commandes et -category- d'envoi</param>
        /// <param name="siret">Siret de la ou des déclarant</param>
        /// <param name="raisonSociale">Raison sociale de la ou des déclarant</param>
        /// <param name="debut">Date de début de la déclaration</param>
        /// <param name="fin">Date de fin de la déclaration</param>
        /// <param name="version">Version de l'application à destination de Direct</param>
        /// <param name="nature">Nature de l'envoi soit AED, soit EDI</param>
        /// <param name="mode">Mode de l'envoi soit normal, soit test</param>
        /// <param name="type">Type de l'envoi soit sans salarié, soit standard, soit en erreur</param>
        /// <param name="typeN4DS">Type N4DS: AED ou (D)ADS-U</param>
        /// <param name="nombreSalarieLot">Nombre de salariés sur le lot</param>
        /// <param name="referencePaquetLot">Reference du paquet</param>
        /// <param name="numeroSalarieDebut">Numéro du premier salarié</param>
        /// <param name="numeroSalarieFin">Numéro du dernier salarié</param>
        /// <param name="nomSalarieDebut">Nom du premier salarié</param>
        /// <param name="nomSalarieFin">Nom du dernier salarié</param>
        /// <param name="currentVersionDS">Version actuelle de l'application</param>
        /// <param name="nomApplication">Nom de l'application de paie</param>
        /// <returns>Retourne le XML à envoyer à Direct.</returns>
        public static string Formate(string dadsu, string siret, string raisonSociale, DateTime debut,
            DateTime fin, string version, string nature, string mode, string type, TypeN4DSEnum typeN4DS,
            string nombreSalarieLot, string referencePaquetLot, string numeroSalarieDebut, string numeroSalarieFin,
            string nomSalarieDebut, string nomSalarieFin, string currentVersionDS, string nomApplication)
        {
            var xml = new XmlDocument();
            // The declaration is appended before the root element because XmlDocument accepts it
            // only as the first node. It is lost anyway, since only DocumentElement.OuterXml is
            // returned.
            xml.AppendChild(xml.CreateXmlDeclaration("1.0", Encoding.UTF8.EncodingName, null));

            // Création de la declaration
            var declaration = xml.CreateElement(_getBaliseTypeDeclaration(typeN4DS));
            // This becomes the single root. Any second AppendChild of an element on xml would
            // throw.
            xml.AppendChild(declaration);

            // Création de l'emetteur
            var emetteur = declaration.OwnerDocument.CreateElement("EMETTEUR");
            declaration.AppendChild(emetteur);
            var application = declaration.OwnerDocument.CreateElement("NOM_APPLICATION");
            emetteur.AppendChild(application);
            var nomApplicationXml = declaration.OwnerDocument.CreateTextNode(nomApplication);
            application.AppendChild(nomApplicationXml);
            var versionApplication = declaration.OwnerDocument.CreateElement("VERSION_APPLICATION");
            emetteur.AppendChild(versionApplication);
            var versionApplicationXml = declaration.OwnerDocument.CreateTextNode(currentVersionDS);
            versionApplication.AppendChild(versionApplicationXml);

            // Création des données
            var donnees = declaration.OwnerDocument.CreateElement("DONNEES");
            declaration.AppendChild(donnees);
            // DONNEES always carries VERSION="1" and does not follow the version parameter.
            donnees.SetAttribute("VERSION", "1");


            // Création de l'élément identification
            var identification = declaration.OwnerDocument.CreateElement("T_IDENTIF");
            donnees.AppendChild(identification);

            // Création de l'identification du redevable
            var rede = declaration.OwnerDocument.CreateElement("T_IDENTIF_REDEVABLE");
            identification.AppendChild(rede);
            var xMLSIRET = declaration.OwnerDocument.CreateElement("SIRET");
            rede.AppendChild(xMLSIRET);
            var siretXml = declaration.OwnerDocument.CreateTextNode(siret);
            xMLSIRET.AppendChild(siretXml);
            var xMLNomSociete = declaration.OwnerDocument.CreateElement("NOM_SOCIETE");
            rede.AppendChild(xMLNomSociete);
            var raisonSocialeXml = declaration.OwnerDocument.CreateTextNode(raisonSociale);
            xMLNomSociete.AppendChild(raisonSocialeXml);

            // Création de l'identification de la declaration
            var decla = declaration.OwnerDocument.CreateElement("T_IDENTIF_DECLARATION");
            identification.AppendChild(decla);
            var xMLDebutPeriode = declaration.OwnerDocument.CreateElement("DEBUT_PERIODE");
            decla.AppendChild(xMLDebutPeriode);
            // The fixed pattern gives ISO-style dates such as 2023-01-01. The culture matters only
            // for the calendar and digits of the current UI culture.
            var debutXml = declaration.OwnerDocument.CreateTextNode(debut.ToString("yyyy-MM-dd",
                CultureInfo.CurrentUICulture));
            xMLDebutPeriode.AppendChild(debutXml);

            var xMLFinPeriode = declaration.OwnerDocument.CreateElement("FIN_PERIODE");
            decla.AppendChild(xMLFinPeriode);
            var finXml = declaration.OwnerDocument.CreateTextNode(fin.ToString("yyyy-MM-dd",
                CultureInfo.CurrentUICulture));
            xMLFinPeriode.AppendChild(finXml);


            // Création de la (D)ADS-U
            var dadsunds = declaration.OwnerDocument.CreateElement("DADSUN4DS");
            donnees.AppendChild(dadsunds);
            // The same version string is written both here and on the inner DADSU element.
            dadsunds.SetAttribute("Version", version);
            dadsunds.SetAttribute("Nature", nature);
            dadsunds.SetAttribute("Mode", mode);

            var dadsuElement = declaration.OwnerDocument.CreateElement("DADSU");
            dadsunds.AppendChild(dadsuElement);
            dadsuElement.SetAttribute("Version", version);
            dadsuElement.SetAttribute("Type", type);
            // Recipient is derived from typeN4DS, not passed in: "PE" for AED, "ALL" otherwise.
            dadsuElement.SetAttribute("Recipient", _getDestinataireEnvoi(typeN4DS));
            dadsuElement.SetAttribute("Sal", nombreSalarieLot);
            dadsuElement.SetAttribute("RefPaqLot", referencePaquetLot);
            dadsuElement.SetAttribute("SalNumDeb", numeroSalarieDebut);
            dadsuElement.SetAttribute("SalNumFin", numeroSalarieFin);
            dadsuElement.SetAttribute("SalNomDeb", nomSalarieDebut);
            dadsuElement.SetAttribute("SalNomFin", nomSalarieFin);

            // The whole declaration file is embedded as a text node, so XmlDocument escapes
            // characters such as & and < on output. The file is not parsed as XML children.
            var dadsuXml = declaration.OwnerDocument.CreateTextNode(dadsu);
            dadsuElement.AppendChild(dadsuXml);

            // Returns the root element only, without the XML declaration.
            return xml.DocumentElement.OuterXml;
        }

        /// <summary>
        /// Prepare le flux XML et appelle Direct
        /// </summary>
        public static string EnvoiFluxDirect(string dadsu, string encodingName, string message, string version,
            string mode, string type, string siretDeclarant, string raisonSocialeDeclarant, DateTime debutPeriode,
            DateTime finPeriode, string nombreSalarieLot, string referencePaquetLot, string numeroSalarieDebut,
            string numeroSalarieFin, string nomSalarieDebut, string nomSalarieFin, string currentVersionDS,
            string nomApplication, InfosProduitDirectDeclaration infosProduit, bool test, ref bool transfertOK)
        {
            // Every failure, including construction of AppelDirect and the post, is turned into
            // the returned string. In that case transfertOK keeps the value the caller passed in.
            try
            {
                // The message parameter is used both in the label and as the Nature attribute
                // passed to Formate.
                using (var appelDirect = new AppelDirect(infosProduit, debutPeriode, finPeriode,
                    DeclarationTypeEnum.EdiAttestationEmployeur, test, $"DADS-U nature : {message}",
                    siretDeclarant, raisonSocialeDeclarant))
                {
                    // This path always formats as AED, so the root is EDIAEDSAGE and Recipient is
                    // "PE" whatever the caller sends.
                    var xml = Formate(dadsu, siretDeclarant, raisonSocialeDeclarant, debutPeriode, finPeriode, version,
                        message, mode, type, TypeN4DSEnum.AED,
                        nombreSalarieLot, referencePaquetLot, numeroSalarieDebut, numeroSalarieFin, nomSalarieDebut,
                        nomSalarieFin, currentVersionDS, nomApplication);

                    return appelDirect.PostDeclaration(infosProduit.Marque, xml, out transfertOK);
                }
            }
            catch (Exception ex)
            {
                var retour = ex.Message;
                if (ex.InnerException != null && !string.IsNullOrEmpty(ex.InnerException.Message))
                {
                    // Only one level of inner exception is appended, after a "- " separator.
                    retour += "- " + ex.InnerException.Message;
                }

                return retour;
            }
        }
    }
}
