/*
 * Wraps a DSN flux in an XML envelope and posts it to Direct. EnvoiFluxDirect opens an AppelDirect
 * for the period and declarant, builds the envelope with Formate, and sends it with
 * PostDeclaration inside one using block. Formate builds an EDIDSNSAGE tree in which each element
 * is appended in turn: the sender, then identification of the liable company and period, then a
 * DSN element whose attributes carry the sending parameters and whose text is the raw flux. Both
 * methods are static and share no state.
 */
using System;

using System.Globalization;
using System.Text;
using System.Xml;

namespace AlteTra.LienDirect
{
    public static class DSNDirectHelper
    {
        /// <summary>
        /// Crée le XML pour Direct à partir de la DSN
        /// </summary>
        /// <param name="flux">Avis de versement complet avec toutes les commandes et -category- d'envoi</param>
        /// <param name="versionDS">Version actuelle de l'application</param>
        /// <param name="codeApplicationPaie">Code de l'application de paie</param>
        /// <param name="nomApplicationPaie">Nom de l'application de paie</param>
        /// <param name="versionApplicationPaie">Version de l'application de paie</param>
        /// <param name="siretEmetteur">Siret</param>
        /// <param name="raisonSocialeEmetteur">Raison sociale</param>
        /// <param name="debutPeriode">Début de la période déclarée</param>
        /// <param name="finPeriode">Fin de la période déclarée</param>
        /// <param name="versionDSN">Version de la DSN</param>
        /// <param name="natureDSN">Nature de la DSN</param>
        /// <param name="modeEnvoi">Mode de la DSN</param>
        /// <param name="typeEnvoi">Type de la DSN</param>
        /// <param name="destinataire">Destinataire de la DSN</param>
        public static string Formate(string flux, string versionDS, string codeApplicationPaie,
            string nomApplicationPaie, string versionApplicationPaie, string siretEmetteur, string raisonSocialeEmetteur,
            DateTime debutPeriode, DateTime finPeriode, string versionDSN, string natureDSN, string modeEnvoi,
            string typeEnvoi, string destinataire, string siretDeclarant, string siretEtablissement,
            string siretNetEntreprise, string nomNetEntreprise, string prenomNetEntreprise)
        {
            // The XML declaration is a sibling of the root element, so it is not part of the
            // DocumentElement.OuterXml string returned at the end.
            var xml = new XmlDocument();
            xml.AppendChild(xml.CreateXmlDeclaration("1.0", Encoding.UTF8.EncodingName, null));

            //Création de la declaration
            var declaration = xml.CreateElement("EDIDSNSAGE");
            xml.AppendChild(declaration);

            //Création des données
            var donnees = declaration.OwnerDocument.CreateElement("DONNEES");
            declaration.AppendChild(donnees);
            donnees.SetAttribute("VERSION", "1");

            //Création de l'emetteur
            var emetteur = declaration.OwnerDocument.CreateElement("EMETTEUR");
            // The sender block sits inside DONNEES, before T_IDENTIF, because children are
            // serialized in the order they are appended.
            donnees.AppendChild(emetteur);
            var codeApplication = declaration.OwnerDocument.CreateElement("CODE_APPLICATION");
            emetteur.AppendChild(codeApplication);
            var codeApplicationXml = declaration.OwnerDocument.CreateTextNode(codeApplicationPaie);
            codeApplication.AppendChild(codeApplicationXml);
            var nomApplication = declaration.OwnerDocument.CreateElement("NOM_APPLICATION");
            emetteur.AppendChild(nomApplication);
            var nomApplicationXml = declaration.OwnerDocument.CreateTextNode(nomApplicationPaie);
            nomApplication.AppendChild(nomApplicationXml);
            var versionApplication = declaration.OwnerDocument.CreateElement("VERSION_APPLICATION");
            emetteur.AppendChild(versionApplication);
            var versionApplicationXml = declaration.OwnerDocument.CreateTextNode(versionApplicationPaie);
            versionApplication.AppendChild(versionApplicationXml);
            var nomGenApplication = declaration.OwnerDocument.CreateElement("NOM_GEN_APPLI");
            emetteur.AppendChild(nomGenApplication);
            // The generator name is fixed text; only its version comes from the caller, through
            // versionDS.
            var nomGenApplicationXml = declaration.OwnerDocument.CreateTextNode(@"Déclarations sociales");
            nomGenApplication.AppendChild(nomGenApplicationXml);
            var versionGenApplication = declaration.OwnerDocument.CreateElement("VERSION_GEN_APPLI");
            emetteur.AppendChild(versionGenApplication);
            var versionGenApplicationXml = declaration.OwnerDocument.CreateTextNode(versionDS);
            versionGenApplication.AppendChild(versionGenApplicationXml);

            //Création de l'élément identification
            var identification = declaration.OwnerDocument.CreateElement("T_IDENTIF");
            donnees.AppendChild(identification);

            //Création de l'identification du redevable
            var rede = declaration.OwnerDocument.CreateElement("T_IDENTIF_REDEVABLE");
            identification.AppendChild(rede);
            var xMLSIRET = declaration.OwnerDocument.CreateElement("SIRET");
            rede.AppendChild(xMLSIRET);
            // The liable company is the emitter: its SIRET and company name come from
            // siretEmetteur and raisonSocialeEmetteur, not from siretDeclarant.
            var siretXml = declaration.OwnerDocument.CreateTextNode(siretEmetteur);
            xMLSIRET.AppendChild(siretXml);
            var xMLNomSociete = declaration.OwnerDocument.CreateElement("NOM_SOCIETE");
            rede.AppendChild(xMLNomSociete);
            var raisonSocialeXml = declaration.OwnerDocument.CreateTextNode(raisonSocialeEmetteur);
            xMLNomSociete.AppendChild(raisonSocialeXml);

            //Création de l'identification de la declaration
            var decla = declaration.OwnerDocument.CreateElement("T_IDENTIF_DECLARATION");
            identification.AppendChild(decla);
            var xMLDebutPeriode = declaration.OwnerDocument.CreateElement("DEBUT_PERIODE");
            decla.AppendChild(xMLDebutPeriode);
            // The custom pattern gives a four-digit year, two-digit month and two-digit day
            // separated by hyphens, using the calendar of the current UI culture.
            var debutXml =
                declaration.OwnerDocument.CreateTextNode(debutPeriode.ToString("yyyy-MM-dd",
                    CultureInfo.CurrentUICulture));
            xMLDebutPeriode.AppendChild(debutXml);

            var xMLFinPeriode = declaration.OwnerDocument.CreateElement("FIN_PERIODE");
            decla.AppendChild(xMLFinPeriode);
            var finXml =
                declaration.OwnerDocument.CreateTextNode(finPeriode.ToString("yyyy-MM-dd", 
                    CultureInfo.CurrentUICulture));

            xMLFinPeriode.AppendChild(finXml);

            // The DSN element holds the sending parameters as attributes; ENT and ETAB carry the
            // declarant and establishment SIRETs, and the Inscr_ attributes the registration
            // identity.
            var dsn = declaration.OwnerDocument.CreateElement("DSN");
            donnees.AppendChild(dsn);
            dsn.SetAttribute("Version", versionDSN);
            dsn.SetAttribute("Nature", natureDSN);
            dsn.SetAttribute("Mode", modeEnvoi);
            dsn.SetAttribute("Type", typeEnvoi);
            dsn.SetAttribute("Recipient", destinataire);
            dsn.SetAttribute("ENT", siretDeclarant);
            dsn.SetAttribute("ETAB", siretEtablissement);
            dsn.SetAttribute("Comment", null);
            dsn.SetAttribute("Inscr_Siret", siretNetEntreprise);
            dsn.SetAttribute("Inscr_Nom", nomNetEntreprise);
            dsn.SetAttribute("Inscr_Prenom", prenomNetEntreprise);

            // The flux is added as a text node, so characters such as < and & in it are escaped on
            // output instead of being parsed as child elements.
            var declarationXml = declaration.OwnerDocument.CreateTextNode(flux);
            dsn.AppendChild(declarationXml);

            return xml.DocumentElement.OuterXml;
        }

        /// <summary>
        /// Sends a DSN flux to Direct and returns either the response from PostDeclaration or an
        /// exception message, so the return value alone does not tell success from failure.
        /// </summary>
        public static string EnvoiFluxDirect(string flux, string versionDS, string siretEmetteur,
            string raisonSocialeEmetteur, DateTime debutPeriode, DateTime finPeriode, string versionDSN,
            string natureDSN, string modeEnvoi, string typeEnvoi, string destinataire, string siretDeclarant,
            string siretEtablissement, string siretNetEntreprise, string nomNetEntreprise, string prenomNetEntreprise,
            InfosProduitDirectDeclaration infosProduit, string libelleDeclaration, bool test, ref bool transfertOK)
        {
            try
            {
                // AppelDirect is created with the EdiDsn declaration type and the emitter
                // identity, and is disposed when the using block ends, including when
                // PostDeclaration throws.
                using (var appelDirect = new AppelDirect(infosProduit, debutPeriode, finPeriode,
                    DeclarationTypeEnum.EdiDsn, test, libelleDeclaration, siretEmetteur, raisonSocialeEmetteur))
                {
                    // The payroll application code, name and version passed to Formate are the
                    // product's Id, Nom and Version, so infosProduit fills both the call and the
                    // envelope.
                    var xml = Formate(flux, versionDS, infosProduit.Id, infosProduit.Nom, infosProduit.Version,
                        siretEmetteur, raisonSocialeEmetteur,
                        debutPeriode, finPeriode, versionDSN, natureDSN, modeEnvoi, typeEnvoi, destinataire,
                        siretDeclarant, siretEtablissement, siretNetEntreprise, nomNetEntreprise, prenomNetEntreprise);

                    // transfertOK is written only here through the out argument; if an exception
                    // is thrown before this call, it keeps the value the caller passed in.
                    return appelDirect.PostDeclaration(infosProduit.Marque, xml, out transfertOK);
                }
            }
            catch (Exception ex)
            {
                // Only the outer exception message is returned; any inner exception text is
                // dropped.
                return ex.Message;
            }
        }
    }
}
