/*
 * Wraps an employer-certificate flux in a JALDEREN XML envelope and posts it through AppelDirect
 * as an EdiAttestationEmployeur declaration. The first EnvoiFluxDirect builds the envelope with
 * _formateAED and returns whatever AppelDirect.PostDeclaration answers, or the message of an
 * exception raised on the way. The second overload builds nothing itself and hands every argument
 * to AEDMultipleHelper, adding null batch values. The first path opens one AppelDirect per call
 * and disposes it once the post returns.
 */
using System;
using System.Text;
using System.Globalization;
using System.Xml;

namespace AlteTra.LienDirect
{
    public static class AEDDirectHelper
    {
        /// <summary>
        /// Written as the Recipient attribute of the DADSU element, whatever the declaration's
        /// nature, mode or type.
        /// </summary>
        private const string DestinataireEnvoi = "PE";

        /// <summary>
        /// Builds JALDEREN/DONNEES holding the declarant identity and period, then the flux as the
        /// text of DADSUN4DS/DADSU.
        /// </summary>
        private static string _formateAED(string dadsu, string siret, string raisonSociale, DateTime debut, DateTime fin, string version, string nature, string mode, string type)
        {
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", Encoding.UTF8.EncodingName, null));

            #region noeuds premier niveau (<DONNEES>, <T_IDENTIF>, <T_IDENTIF_REDEVABLE>)

            XmlElement n0 = doc.CreateElement("JALDEREN");
            doc.AppendChild(n0);
            XmlElement n1 = n0.OwnerDocument.CreateElement("DONNEES");
            n0.AppendChild(n1);
            // The envelope's own VERSION is fixed at "1"; the version argument is written only on
            // DADSUN4DS and DADSU below.
            n1.SetAttribute("VERSION", "1");

            XmlElement n2 = n0.OwnerDocument.CreateElement("T_IDENTIF");
            n1.AppendChild(n2);

            XmlElement nRedev = n0.OwnerDocument.CreateElement("T_IDENTIF_REDEVABLE");
            n2.AppendChild(nRedev);

            #endregion

            #region noeuds second niveau

            XmlElement nSiret = n0.OwnerDocument.CreateElement("SIRET");
            nRedev.AppendChild(nSiret);

            // CreateTextNode stores siret as character data, so characters such as & or < come out
            // escaped when OuterXml is produced.
            XmlText nTextSiret = n0.OwnerDocument.CreateTextNode(siret);
            nSiret.AppendChild(nTextSiret);


            XmlElement nNomSociete = n0.OwnerDocument.CreateElement("NOM_SOCIETE");
            nRedev.AppendChild(nNomSociete);
            XmlText nTextNomSociete = n0.OwnerDocument.CreateTextNode(raisonSociale);
            nNomSociete.AppendChild(nTextNomSociete);

            XmlElement idDecl = n0.OwnerDocument.CreateElement("T_IDENTIF_DECLARATION");
            n2.AppendChild(idDecl);

            #region période

            XmlElement debutPeriode = n0.OwnerDocument.CreateElement("DEBUT_PERIODE");
            idDecl.AppendChild(debutPeriode);

            // Only the calendar date is kept, with two-digit month and day; any time of day in
            // debut is dropped.
            XmlText nTextDebutPeriode = n0.OwnerDocument.CreateTextNode(debut.ToString("yyyy-MM-dd", CultureInfo.CurrentUICulture));
            debutPeriode.AppendChild(nTextDebutPeriode);

            XmlElement finPeriode = n0.OwnerDocument.CreateElement("FIN_PERIODE");
            idDecl.AppendChild(finPeriode);

            XmlText nTextFinPeriode = n0.OwnerDocument.CreateTextNode(fin.ToString("yyyy-MM-dd", CultureInfo.CurrentUICulture));
            finPeriode.AppendChild(nTextFinPeriode);

            #endregion

            #region données application

            XmlElement nDADSUN4DS = n0.OwnerDocument.CreateElement("DADSUN4DS");
            // DADSUN4DS hangs directly under DONNEES, as a sibling of T_IDENTIF rather than inside
            // it.
            n1.AppendChild(nDADSUN4DS);
            nDADSUN4DS.SetAttribute("Version", version);
            // Nature receives the message argument of EnvoiFluxDirect, the same text that appears
            // in the declaration's label.
            nDADSUN4DS.SetAttribute("Nature", nature);
            nDADSUN4DS.SetAttribute("Mode", mode);

            XmlElement nDADSU = n0.OwnerDocument.CreateElement("DADSU");
            nDADSUN4DS.AppendChild(nDADSU);
            nDADSU.SetAttribute("Version", version);
            nDADSU.SetAttribute("Type", type);
            nDADSU.SetAttribute("Recipient", DestinataireEnvoi);  //RECIPIENT = "PE" (défini en dur)  
            // The whole flux becomes one text node, so its markup is escaped into the envelope
            // rather than parsed as child elements; an XML parser reading DADSU gets the original
            // text back.
            XmlText nTextDADSU = n0.OwnerDocument.CreateTextNode(dadsu);
            nDADSU.AppendChild(nTextDADSU);
            #endregion
            #endregion

            // Only the root element's markup is returned, so the XML declaration appended to the
            // document above is not part of the returned string.
            return doc.DocumentElement.OuterXml;
        }

        /// <summary>
        /// Returns either the client's answer or an exception's message, both as plain strings;
        /// this overload gives no transfer flag, so callers can only tell them apart by content.
        /// </summary>
        public static string EnvoiFluxDirect(string dadsu, string encodingName, string message, string version, string mode, string type, string siretDeclarant, string raisonSocialeDeclarant, DateTime debutPeriode, DateTime finPeriode, InfosProduitDirectDeclaration infosProduit, bool test)
        {
            string ret;
            try
            {
                // The label is what the client shows for this declaration; for example, message
                // "01" gives "DADS-U nature : 01".
                using (AppelDirect appelDirect = new AppelDirect(infosProduit, debutPeriode, finPeriode, DeclarationTypeEnum.EdiAttestationEmployeur, test: test, libelleDeclaration: string.Format("DADS-U nature : {0}", message), siretDeclarant: siretDeclarant, raisonSocialeDeclarant: raisonSocialeDeclarant))
                {
                    // Returning from inside the using block disposes the AppelDirect after the
                    // post. Exceptions from _formateAED reach the catch below, while
                    // PostDeclaration already turns its own exceptions into returned text.
                    return appelDirect.PostDeclaration(infosProduit.Marque, _formateAED(dadsu, siretDeclarant, raisonSocialeDeclarant, debutPeriode, finPeriode, version, message, mode, type));
                }

            }
            catch (Exception exc)
            {
                // This also carries the connection message thrown by the AppelDirect constructor
                // when the client cannot be created.
                ret = exc.Message;
            }

            return ret;
        }

        /// <summary>
        /// Sends one employer certificate in the EDIAEDSAGE envelope, which names the sending
        /// application; no batch information is given.
        /// </summary>
        public static string EnvoiFluxDirect(string dadsu, string encodingName, string message, string version, string mode, string type, string siretDeclarant, string raisonSocialeDeclarant, DateTime debutPeriode, DateTime finPeriode, string currentVersionDS, string nomApplication, InfosProduitDirectDeclaration infosProduit, bool test, ref bool transfertOK)
        {
            // The six nulls fill the parameters between finPeriode and currentVersionDS.
            // transfertOK is passed on by ref, so the caller sees whatever value that call leaves
            // in it.
            return AEDMultipleHelper.EnvoiFluxDirect(dadsu, encodingName, message, version, mode, type, siretDeclarant, raisonSocialeDeclarant, debutPeriode, finPeriode, null, null, null, null, null, null, currentVersionDS, nomApplication, infosProduit, test, ref transfertOK);
        }
    }
}
