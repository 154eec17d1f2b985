/*
 * Builds the DADS-U amount-control report as a PDF byte array. ImprimeControleMontants starts
 * eight display flags at true and lets SetParametreValue narrow them according to the message
 * stored on the DADS-U. It then hands the flags, the managers, the declaration and the message to
 * an EditionControleMontantsDADSU and prints it. SetParametreValue reads nothing but dadsu.Message
 * and only writes through its ref parameters, so the flags' starting values decide the result
 * whenever it makes no change.
 */
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.Main;
using AlteTra.Model;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;



namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    /// <summary>
    /// Déclaration DADS-U - Edition du contrôle des montants
    /// </summary>
    public class EditionControleMontantsHelper
    {


        #region Public Methods

        /// <summary>
        /// Imprime le contrôle montant dans un fichier
        /// </summary>
        /// <param name="infosLogicielPaie">Les informations sur le logiciel paie</param>
        /// <param name="mainManager">L'objet manager</param>
        /// <param name="dadsuPaieManager">Le manager DADSU</param>
        /// <param name="dadsu">DADSU en cours</param>
        /// <param name="messageDadsu">Message en cours</param>
        /// <returns>Le stream d'impression</returns>
        public static byte[] ImprimeControleMontants(InfosLogicielPaie infosLogicielPaie, IPaieMainManager mainManager, 
                        DADSUPaieManager dadsuPaieManager, IDADSU dadsu, MessageDADSU messageDadsu)
        {
            // Every flag starts as true, so all sections stay enabled whenever SetParametreValue
            // leaves them untouched, as it does for a null dadsu or a message outside its switch.
            bool afficheBaseSecuS = true;
            bool afficheBaseImpots = true;
            bool afficheExonerationURSSAF = true;
            bool afficheExonerationHeuresSup = true;
            bool afficheHeures = true;
            bool afficheInstitutRetraiteAgircArrco = true;
            bool afficheInstitutPrevoyance = true;
            bool afficheMontantAFRPP = true;

            // The flags are passed by ref so the switch overwrites these locals in place; the
            // method returns nothing.
            SetParametreValue(dadsu,
                                    ref afficheBaseSecuS,
                                    ref afficheBaseImpots,
                                    ref afficheExonerationURSSAF,
                                    ref afficheHeures,
                                    ref afficheInstitutRetraiteAgircArrco,
                                    ref afficheInstitutPrevoyance,
                                    ref afficheMontantAFRPP);

            // The net-social switch is computed from the messageDadsu argument, whereas the
            // display flags were chosen from dadsu.Message, so the two can differ when the caller
            // passes a message other than the one stored on the declaration.
            EditionControleMontantsDADSU editionControleMontantsDADSU =
                        new EditionControleMontantsDADSU(0, null, true, "Contrôle des montants",
                                                            mainManager, dadsuPaieManager, dadsu, messageDadsu, infosLogicielPaie,
                                                            afficheBaseSecuS,
                                                            afficheBaseImpots,
                                                            afficheExonerationURSSAF,
                                                            afficheExonerationHeuresSup,
                                                            afficheHeures,
                                                            afficheInstitutRetraiteAgircArrco,
                                                            afficheInstitutPrevoyance,
                                                            afficheMontantAFRPP,
                                                            (messageDadsu == MessageDADSU.PourNetSocial),
                                                            null, null, false, null, null, false, false, true,
                                                            EditionDADSUHelper.TypeExport.Aucun);

            // The bools were copied into the edition by value at construction, so the PDF reflects
            // the flags as they stood then; changing a local afterward would have no effect.
            return editionControleMontantsDADSU.PrintToPdf(mainManager);
        }
        #endregion Public Methods

        #region Private Methods


        /// <summary>
        /// Définition des valeurs de paramètre.
        /// Gestion des totaux de type (UR)SSAF
        /// Gestion des totaux de type Institution de retraite Agirc ARRCO
        /// Gestion des totaux Institution de prévoyance
        /// </summary>
        /// <param name="dadsu">DADSu en cours</param>
        /// <param name="afficheBaseSecuS">Définit si l'on gère la base de sécurité sociale</param>
        /// <param name="afficheBaseImpots">Définit si l'on gère la base de impots</param>
        /// <param name="afficheExonerationURSSAF">Définit si l'on exonération (U)RSSAF</param>
        /// <param name="afficheExonerationHeuresSup">Définit si l'on gère les heures supplémentaires</param>
        /// <param name="afficheHeures">Définit si l'on gère les heures</param>
        /// <param name="afficheInstitutRetraiteAgircArrco">  Définit si l'on gère les institutions de retraite Agirc Arrco</param>
        /// <param name="afficheInstitutPrevoyance">  Définit si l'on gère les  Institutions de prévoyance</param>

        private static void SetParametreValue(IDADSU dadsu,
                                                ref bool afficheBaseSecuS,
                                                ref bool afficheBaseImpots,
                                                ref bool afficheExonerationURSSAF,
                                                ref bool afficheExonerationHeuresSup,
                                                ref bool afficheHeures,
                                                ref bool afficheInstitutRetraiteAgircArrco,
                                                ref bool afficheInstitutPrevoyance)
        {


            // A null declaration leaves every flag at the value the caller supplied, which in
            // ImprimeControleMontants means all true.
            if (dadsu != null)
            {
                // Each listed case assigns all seven flags explicitly, and afficheBaseSecuS is
                // true in every one of them, so the result for a listed message never depends on
                // the incoming values.
                switch (dadsu.Message)
                {
                    // Complete turns every flag on, which equals the caller's initial values, so
                    // it yields the same flags as a null declaration.
                    case MessageDADSU.Complete:
                        afficheBaseSecuS = true;
                        afficheBaseImpots = true;
                        afficheExonerationURSSAF = true;
                        afficheExonerationHeuresSup = true;
                        afficheHeures = true;
                        afficheInstitutRetraiteAgircArrco = true;
                        afficheInstitutPrevoyance = true;
                        break;
                    // TDS keeps the social security base, tax base, exemption and hours flags, but
                    // sets both institution totals (Agirc-Arrco retirement and provident) to
                    // false.
                    case MessageDADSU.TDS:
                        afficheBaseSecuS = true;
                        afficheBaseImpots = true;
                        afficheExonerationURSSAF = true;
                        afficheExonerationHeuresSup = true;
                        afficheHeures = true;
                        afficheInstitutRetraiteAgircArrco = false;
                        afficheInstitutPrevoyance = false;
                        break;
                    // Example: for IRC, only afficheBaseSecuS and
                    // afficheInstitutRetraiteAgircArrco come out true, and the other five
                    // parameters are set to false.
                    case MessageDADSU.IRC:
                        afficheBaseSecuS = true;
                        afficheBaseImpots = false;
                        afficheExonerationURSSAF = false;
                        afficheExonerationHeuresSup = false;
                        afficheHeures = false;
                        afficheInstitutRetraiteAgircArrco = true;
                        afficheInstitutPrevoyance = false;
                        break;
                    // IP mirrors IRC but keeps the provident-institution flag instead of the
                    // Agirc-Arrco one.
                    case MessageDADSU.IP:
                        afficheBaseSecuS = true;
                        afficheBaseImpots = false;
                        afficheExonerationURSSAF = false;
                        afficheExonerationHeuresSup = false;
                        afficheHeures = false;
                        afficheInstitutRetraiteAgircArrco = false;
                        afficheInstitutPrevoyance = true;
                        break;
                    // PourNetSocial keeps only the social security base and hours flags; the
                    // net-social switch itself is passed to the edition separately by
                    // ImprimeControleMontants.
                    case MessageDADSU.PourNetSocial:
                        afficheBaseSecuS = true;
                        afficheBaseImpots = false;
                        afficheExonerationURSSAF = false;
                        afficheExonerationHeuresSup = false;
                        afficheHeures = true;
                        afficheInstitutRetraiteAgircArrco = false;
                        afficheInstitutPrevoyance = false;
                        break;
                    // Any other message value leaves the flags as they arrived.
                    default:
                        break;
                }

            }
        }

        #endregion Private Methods


    }
}
