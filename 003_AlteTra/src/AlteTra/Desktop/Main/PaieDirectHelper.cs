/*
 * Sends payroll declaration flows (DSIJ, DADS-U and AED, DSN) to external sending helpers and
 * turns their replies into errors on a UbiErrorContainer. Before a DADS-U or DSN send, it reads
 * emitter and declarant identity straight from the text flow, tag by tag. It then picks a route
 * from the message type, the settings and any lot data. All routes pass one shared static product
 * and credential block, InfosApplicationPourDirect, which is built lazily from the PaieDirectInfos
 * defaults and can be overwritten by SetInfosAppliPaiePourDirect. Each reply string is checked by
 * _resultatEnvoi, and success comes back as a bool.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.SourceTxt;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.LienDirect;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationDSN;
using AlteTra.MutualisationProtocol;
using AlteTra.Velnefen.Dossier;
using Timer = System.Windows.Forms.Timer;
using LienCalculsDADSUPaieManager = AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSUPaieManager;

namespace AlteTra.Desktop.Main
{
    static class PaieDirectHelper
    {
        /// <summary>
        /// Shared product identity and credentials passed to every send. It stays null until
        /// _prepareEnvoiDSIJ, SetInfosAppliPaiePourDirect or GetInfosLogicielPaie initialises it.
        /// EnvoiDADSUDirect and EnvoiDSNDirect read it without initialising it, so they rely on one
        /// of those having run first.
        /// </summary>
        public static InfosProduitDirectDeclaration InfosApplicationPourDirect;

        /// <summary>
        /// Structure de stockage des informations nécessaires à l'envoi d'une ligne dans un lot
        /// </summary>
        public class InfosEnvoiParLotDirect
        {
            /// <summary>
            /// Version used to compute the version code for the lot send, since a lot send has no
            /// single IDADSU to read it from.
            /// </summary>
            public VersionDADSU VersionDadsuParLot;
            /// <summary>
            /// All lot counts and employee numbers are kept as strings and passed through
            /// unchanged. Siret and RaisonSociale are overwritten by EnvoiDADSUDirect with the
            /// SIREN and company name read from the flow.
            /// </summary>
            public string RaisonSociale, Siret, ReferencePaquetLot, NombreSalarieLot, NumeroSalarieDebut, NumeroSalarieFin, NomSalarieDebut, NomSalarieFin;

            /// <summary>
            /// Only stores the arguments. Note that the parameter order differs from the field
            /// order: siretDeclarant comes before raisonSocialeDeclarant.
            /// </summary>
            public InfosEnvoiParLotDirect(VersionDADSU versionDadsu, string siretDeclarant, string raisonSocialeDeclarant, string referencePaquetLot, string nombreSalarieLot, string numeroSalarieDebut, string numeroSalarieFin, string nomSalarieDebut, string nomSalarieFin)
            {
                VersionDadsuParLot = versionDadsu;
                Siret = siretDeclarant;
                RaisonSociale = raisonSocialeDeclarant;
                ReferencePaquetLot = referencePaquetLot;
                NombreSalarieLot = nombreSalarieLot;
                NumeroSalarieDebut = numeroSalarieDebut;
                NumeroSalarieFin = numeroSalarieFin;
                NomSalarieDebut = nomSalarieDebut;
                NomSalarieFin = nomSalarieFin;
            }
        }

        /// <summary>
        /// Treats the reply of a send as an identifier. A null or empty reply adds nothing. A reply
        /// that parses as a GUID also adds nothing. Any other text, such as an error body, is added
        /// verbatim as an error. Callers then read ErrorCount, and some also keep the reply as the
        /// send id.
        /// </summary>
        private static void _resultatEnvoi(string result, UbiErrorContainer errorContainer)
        {
            try
            {
                if (!string.IsNullOrEmpty(result))
                {
                    // The parse is the whole check. The value is discarded, and a format failure
                    // is what routes the reply into the catch.
                    var id = new Guid(result);
                }
            }
            catch
            {
                // The raw reply becomes the error message, so the user sees whatever text the
                // helper returned.
                errorContainer.AddError(result);
            }
        }

        /// <summary>
        /// Makes sure the shared identity block exists, then returns the principal establishment of
        /// the current dossier. If there is none, it returns null and adds an error, and the caller
        /// must then skip the send.
        /// </summary>
        private static IEtablissement _prepareEnvoiDSIJ(UbiErrorContainer errorContainer, DeclarationTypeEnum typeDeclaration)
        {
            // Si on n'a pas les accréditations Direct, on charge les identifiants de AppliInfo
            if (InfosApplicationPourDirect == null)
            {
                _initInfosApplicationPourDirect();
            }
            // The emitter is always the dossier's principal establishment; it is not read from the
            // flow as in the DADS-U and DSN paths.
            IEtablissement maBoite = PaieDesktopManager.CurrentPaieMainManager.DossierManager.EtablissementPrincipal;
            // on doit avoir trouvé un établissement principal
            if (maBoite == null)
            {
                errorContainer.AddError("Il faut définir un émetteur");
                return null;
            }
            return maBoite;
        }

        public static bool EnvoiInscriptionDSIJDirect(PaieForm owner, string flux, bool test)
        {
            return false;
        }

        public static bool EnvoiDSIJDirect(PaieForm owner, string flux, Dictionary<string, byte[]> piecesJointes, UbiDate debutPeriode, UbiDate finPeriode, bool test)
        {
            UbiErrorContainer errorContainer = new UbiErrorContainer();
            // A null establishment means an error is already in the container, so the send is
            // skipped and only the error display runs.
            IEtablissement maBoite = _prepareEnvoiDSIJ(errorContainer, DeclarationTypeEnum.EdiIjss);
            if (maBoite != null)
                _resultatEnvoi(DSIJDirectHelper.EnvoiFluxDirect(flux, piecesJointes, "ISO-8859-1", "DSIJ", maBoite.Siret, maBoite.RaisonSociale, debutPeriode.ToDateTime(), finPeriode.ToDateTime(), InfosApplicationPourDirect, test), errorContainer);
            // The display runs on every path, so the user also sees the outcome when the send
            // succeeded.
            PaieErreursPage.ShowErrorsAndWarnings("Envoi de la DSIJ", errorContainer, owner);
            // Success means no error at all, whether it came from preparation or from a non-GUID
            // reply.
            return errorContainer.ErrorCount <= 0;
        }

        /// <summary>
        /// Fills the values used to describe a DADS-U send. The declaration type code comes from
        /// the IDADSU when sending per declaration, or from the lot arguments when dadsu is null.
        /// SIREN, NIC and company name are scanned from the flow. Any tag not found leaves its ref
        /// argument as the caller passed it.
        /// </summary>
        private static void _getInfosFromDadsu(IDADSU dadsu, bool plusieursTypeDeclarationLot, TypeDeclarationDADSU? typeDeclarationLot, string flux, ref string typePourWelviRix, ref string sirenEmetteur, ref string nicEmetteur, ref string raisonSocialeEmetteur)
        {
            // recherche du type déclaration
            if (dadsu != null)
            {
                // envoi par ligne
                typePourWelviRix = LienCalculsDADSUPaieManager.TypeDeclarationPourWelviRix(dadsu);
            }
            else
            {
                // envoi par lot
                typePourWelviRix = string.Empty;
                // A lot that mixes declaration types is sent as "ALL". Otherwise
                // typeDeclarationLot must have a value, because .Value on an empty nullable throws
                // InvalidOperationException.
                if (plusieursTypeDeclarationLot)
                    typePourWelviRix = "ALL";
                else
                    typePourWelviRix = LienCalculsDADSUPaieManager.TypeDeclarationPourWelviRix(typeDeclarationLot.Value);
            }

            // récupère le SIREN... dans le flux : il est unique dans la dadsu-u
            using (var reader = new StringReader(flux))
            {
                // Starts non-null so the do-while condition is only tested after the first real
                // read.
                string ligne = string.Empty;

                // Reading stops at the end of the flow or as soon as three matches are counted. A
                // tag repeated before the others appear is counted again and its later value wins.
                int compteurValeurTrouvee = 0;
                do
                {
                    ligne = reader.ReadLine();
                    string balise, valeur;

                    // Lines that SplitLigne cannot split into a tag and a value are skipped
                    // without counting.
                    if (ligne != null && DADSUTxt.SplitLigne(ligne, out balise, out valeur))
                    {
                        if (balise == "S10.G01.00.001.001")
                        {
                            sirenEmetteur = valeur;
                            compteurValeurTrouvee++;
                        }
                        else if (balise == "S10.G01.00.001.002")
                        {
                            nicEmetteur = valeur;
                            compteurValeurTrouvee++;
                        }
                        else if (balise == "S10.G01.00.002")
                        {
                            raisonSocialeEmetteur = valeur;
                            compteurValeurTrouvee++;
                        }
                    }
                }
                while (ligne != null && compteurValeurTrouvee < 3);
            }
        }

        /// <summary>
        /// Routes one DADS-U send. Message S90G99 takes the AED path: through PaiePostAzure when
        /// the Azure setting is on, through AEDMultipleHelper when lot info is given, and through
        /// AEDDirectHelper otherwise. Every other message goes through
        /// DADSUDirectHelper.EnvoiFluxDirect_V4. Except for the non-Azure lot path, dadsu is
        /// dereferenced and must not be null.
        /// </summary>
        public static bool EnvoiDADSUDirect(MessageDADSU_Cahier message, string flux, IDADSU dadsu, 
            bool envoiReel, InfosEnvoiParLotDirect infosPourLot, bool plusieursTypeDeclarationLot, TypeDeclarationDADSU? typeDeclarationLot, UbiErrorContainer errorContainer)
        {
            // The message code string is computed for every route, but the Azure route does not
            // use it.
            string messageEnvoi = SxxBase.MessageEnumToString(message);

            string typePourWelviRix = string.Empty; string sirenEmetteur = null; string nicEmetteur = null; string raisonSocialeEmetteur = null;
            // Must run first: every route below uses the type code and emitter identity it fills
            // in.
            _getInfosFromDadsu(dadsu, plusieursTypeDeclarationLot, typeDeclarationLot, flux, ref typePourWelviRix, ref sirenEmetteur, ref nicEmetteur, ref raisonSocialeEmetteur);

            bool envoiOk = false;

            // The AED message is the only one with Azure and lot variants.
            if (message == MessageDADSU_Cahier.S90G99)
            {
                // The Azure route is checked before lot info, so with Azure on a lot send only
                // adds an error.
                if (PaieSettings.PiloteAzure(PaieDesktopManager.CurrentPaieMainManager))
                {//using orchestra
                    if (infosPourLot == null)
                    {
                        string raisonSociale = raisonSocialeEmetteur;
                        // The SIRET is built by concatenation, e.g. SIREN "123456789" + NIC
                        // "00012" gives "12345678900012". A missing part is null and concatenates
                        // as empty.
                        string siret = sirenEmetteur + nicEmetteur;
                        string nom = string.Empty; string nomPrenomFinContratDerSal = string.Empty; string telephoneFax = string.Empty; string moisDSN = string.Empty;

                        // Arguments are positional. The company name goes in both the third and
                        // fifth slots, and !envoiReel is the test flag.
                        var poster = new PaiePostAzure(flux, siret, raisonSociale, nom, raisonSocialeEmetteur,
                            dadsu.DateDebut.ToDateTime(), dadsu.DateFin.ToDateTime(), !envoiReel, typePourWelviRix,
                            dadsu.Version.ToString(), telephoneFax, moisDSN, nomPrenomFinContratDerSal,
                            InfosApplicationPourDirect, errorContainer);

                        string id = poster.PostAED();
                        _resultatEnvoi(id, errorContainer);
                        // ErrorCount also counts errors the caller already put in the shared
                        // container, so any earlier error makes this false and the id is not
                        // stored.
                        envoiOk = errorContainer.ErrorCount <= 0;
                        if (envoiOk)
                        {
                            // The returned id is recorded on the declaration only when the send
                            // counts as successful.
                            dadsu.AjoutIdEnvoi(id);
                        }
                    }
                    else
                    {
                        errorContainer.AddError("Envoie des Aed par lot non implémenté");
                    }
                }
                else if (infosPourLot != null)
                {
                    // Overwrites the lot's emitter data with the values read from the flow. Siret
                    // receives the SIREN alone here.
                    infosPourLot.Siret = sirenEmetteur;
                    infosPourLot.RaisonSociale = raisonSocialeEmetteur;

                    // A lot send has no declaration period, so today's date is passed as both
                    // start and end.
                    var responseBody = AEDMultipleHelper.EnvoiFluxDirect(flux, "ISO-8859-1", messageEnvoi,
                        LienCalculsDADSUPaieManager.VersionPourWelviRix(infosPourLot.VersionDadsuParLot),
                        LienCalculsDADSUPaieManager.ModePourWelviRix(envoiReel), typePourWelviRix, // on veut le type par ligne-déclaration avec types éventuellement différents
                        sirenEmetteur + nicEmetteur, raisonSocialeEmetteur, DateTime.Today, DateTime.Today, // On veut les SIRET et RS de l'entreprise Emetteur
                        infosPourLot.NombreSalarieLot, infosPourLot.ReferencePaquetLot, infosPourLot.NumeroSalarieDebut, infosPourLot.NumeroSalarieFin, // On veut les informations du lot...
                        infosPourLot.NomSalarieDebut, infosPourLot.NomSalarieFin, PaieVersion.CurrentVersionDSCourteAsString, "Déclarations sociales", // on veut tous les infos pour les salariés sélectionnés
                        InfosApplicationPourDirect, !envoiReel, ref envoiOk);
                    // In the helper routes, envoiOk is set only through the ref argument. Errors
                    // that _resultatEnvoi adds do not change it, so the bool and the container can
                    // disagree.
                    _resultatEnvoi(responseBody, errorContainer);
                }
                else
                {
                    // A single AED sent without Azure: the version and the period come from the
                    // IDADSU itself.
                    var responseBody = AEDDirectHelper.EnvoiFluxDirect(flux, "ISO-8859-1", messageEnvoi,
                        LienCalculsDADSUPaieManager.VersionPourWelviRix(dadsu),
                        LienCalculsDADSUPaieManager.ModePourWelviRix(envoiReel), typePourWelviRix,
                        sirenEmetteur + nicEmetteur, raisonSocialeEmetteur,
                        dadsu.DateDebut.ToDateTime(), dadsu.DateFin.ToDateTime(), // On veut la période de la DADSU
                        PaieVersion.CurrentVersionDSCourteAsString, "Déclarations sociales", // on veut tous les infos pour les salariés sélectionnés
                        InfosApplicationPourDirect, !envoiReel, ref envoiOk);
                    _resultatEnvoi(responseBody, errorContainer);
                }
            }
            else
            {
                // All non-AED messages use the V4 helper with the same argument layout as the
                // single AED route.
                var responseBody = DADSUDirectHelper.EnvoiFluxDirect_V4(flux, "ISO-8859-1", messageEnvoi,
                        LienCalculsDADSUPaieManager.VersionPourWelviRix(dadsu),
                        LienCalculsDADSUPaieManager.ModePourWelviRix(envoiReel), typePourWelviRix,
                        sirenEmetteur + nicEmetteur, raisonSocialeEmetteur,
                        dadsu.DateDebut.ToDateTime(), dadsu.DateFin.ToDateTime(), // On veut la période de la DADSU
                        PaieVersion.CurrentVersionDSCourteAsString, "Déclarations sociales", // on veut tous les infos pour les salariés sélectionnés
                        InfosApplicationPourDirect, !envoiReel, ref envoiOk);
                _resultatEnvoi(responseBody, errorContainer);
            }
            // In the Azure route the result comes from the error count; elsewhere it is whatever
            // the helper set.
            return envoiOk;
        }

        /// <summary>
        /// Scans a DSN text flow for the tags it needs and returns each value through its ref
        /// argument. Unfound tags keep the caller's value. Afterwards it always overwrites
        /// referenceEnvoi with a send reference whose layout depends on the DSN nature code.
        /// </summary>
        internal static void GetInfosFromFluxDSN(string flux, ref string destinataire, ref string sirenEmetteur, ref string nicEmetteur, ref string raisonSocialeEmetteur, ref string natureDSN,
            ref string typeDeclaration, ref string sirenDeclarant, ref string nicDeclarant, ref string nicEtablissement, ref string referenceEnvoi, ref string codeSalarie, ref string nomSalarie,
            ref string prenomSalarie, ref string debutContrat, ref string finContrat, ref string dernierJourTravaille, ref string finPrevisionnelle, ref string dateReprise, ref string numeroFraction, ref string numeroOrdreDeclaration)
        {
            // Stops scanning once this many matches are counted, even if more tags are listed
            // below.
            int compteurValeurAttendue = 18;
            // on récupère le SIREN... dans le flux : il est unique dans la dadsu-u
            using (var reader = new StringReader(flux))
            {
                string ligne = string.Empty;

                int compteurValeurTrouvee = 0;
                do
                {
                    ligne = reader.ReadLine();
                    string balise, valeur;

                    // Matching is an exact string comparison on the tag; lines that do not split
                    // are ignored.
                    if (ligne != null && DADSUTxt.SplitLigne(ligne, out balise, out valeur))
                    {
                        if (balise == "S10.G00.00.007")
                        {
                            destinataire = valeur;
                            compteurValeurTrouvee++;
                        }
                        else if (balise == "S10.G00.01.001")
                        {
                            sirenEmetteur = valeur;
                            compteurValeurTrouvee++;
                        }
                        else if (balise == "S10.G00.01.002")
                        {
                            nicEmetteur = valeur;
                            compteurValeurTrouvee++;
                        }
                        else if (balise == "S10.G00.01.003")
                        {
                            raisonSocialeEmetteur = valeur;
                            compteurValeurTrouvee++;
                        }
                        else if (balise == "S20.G00.05.001")
                        {
                            natureDSN = valeur;
                            compteurValeurTrouvee++;
                        }
                        else if (balise == "S20.G00.05.002")
                        {
                            typeDeclaration = valeur;
                            compteurValeurTrouvee++;
                        }
                        else if (balise == "S21.G00.06.001")
                        {
                            sirenDeclarant = valeur;
                            compteurValeurTrouvee++;
                        }
                        else if (balise == "S21.G00.06.002")
                        {
                            nicDeclarant = valeur;
                            compteurValeurTrouvee++;
                        }
                        else if (balise == "S21.G00.11.001")
                        {
                            nicEtablissement = valeur;
                            compteurValeurTrouvee++;
                        }
                        else if (balise == "S20.G00.05.003")
                        {
                            numeroFraction = valeur;
                            compteurValeurTrouvee++;
                        }
                        else if (balise == "S20.G00.05.004")
                        {
                            numeroOrdreDeclaration = valeur;
                            compteurValeurTrouvee++;
                        }
                        else if (balise == "S21.G00.30.019" || balise == "S21.G00.80.003")
                        {
                            codeSalarie = valeur;
                            compteurValeurTrouvee++;
                        }
                        else if (balise == "S21.G00.30.002")
                        {
                            nomSalarie = valeur;
                            compteurValeurTrouvee++;
                        }
                        else if (balise == "S21.G00.30.004")
                        {
                            prenomSalarie = valeur;
                            compteurValeurTrouvee++;
                        }
                        else if (balise == "S21.G00.40.001")
                        {
                            debutContrat = valeur;
                            compteurValeurTrouvee++;
                        }
                        else if (balise == "S21.G00.62.001")
                        {
                            finContrat = valeur;
                            compteurValeurTrouvee++;
                        }
                        else if (balise == "S21.G00.60.002")
                        {
                            dernierJourTravaille = valeur;
                            compteurValeurTrouvee++;
                        }
                        else if (balise == "S21.G00.60.003")
                        {
                            finPrevisionnelle = valeur;
                            compteurValeurTrouvee++;
                        }
                        else if (balise == "S21.G00.60.010")
                        {
                            dateReprise = valeur;
                            compteurValeurTrouvee++;
                        }
                    }
                }
                while (ligne != null && compteurValeurTrouvee < compteurValeurAttendue);
            }

            // The reference layout is picked from the nature code read from the flow, not from the
            // IDSNAncetre. A missing tag leaves natureDSN as passed in, which falls through to the
            // last branch.
            if (natureDSN == "01"/*Normale*/ || natureDSN == "06"/*CRM*/)
            {
                // Yields a composite format string, e.g. SIREN "123456789", NIC "00012", fraction
                // "1", destinataire "02" give "12345678900012_{0:yyMM}_1_MSA". The {0:yyMM}
                // placeholder still has to be filled by a string format call with a date.
                referenceEnvoi = sirenDeclarant + nicEtablissement + "_{0:yyMM}_" + numeroFraction + "_" + (destinataire == "02" ? "MSA" : "RG");// Mois fourni en suffixe
            }
            else if (natureDSN == "02" || natureDSN == "07")
            {
                // e.g. nature "02", code "A1", start "01012020", end "31122020" give
                // "12345678900012_A1_01012020_31122020_02". Missing values concatenate as empty.
                referenceEnvoi = sirenDeclarant + nicEtablissement + "_" + codeSalarie + "_" + debutContrat + "_" + finContrat + "_" + natureDSN;
            }
            else
            {
                // All other natures use the last worked day instead of the contract dates.
                referenceEnvoi = sirenDeclarant + nicEtablissement + "_" + codeSalarie + "_" + dernierJourTravaille + "_" + natureDSN;
            }
        }

        /// <summary>
        /// Sends one DSN. The expert-comptable branding setting wins first, then the Azure setting,
        /// and otherwise the direct helper is used. Identity values all come from the flow, not
        /// from dsn, except the Azure company name and the period.
        /// </summary>
        public static bool EnvoiDSNDirect(string flux, IDSNAncetre dsn, bool envoiReel, string siretNetEntreprise, string nomNetEntreprise, string prenomNetEntreprise, string raisonSocialeEntreprise, IPaieMainManager mainManager, UbiErrorContainer errorContainer,
            PaieExpertComptableHelper.PaieExpertComptableEnvoi infosPaieExpertComptableEnvoi)
        {

            bool envoiOk = false;
            // Normale and CRM cover a whole month: a date in mid-March gives 1 to 31 March. Other
            // natures use the single DSN date for both bounds.
            DateTime? dateDebutDsn = (dsn.Nature == NatureDSN.Normale || dsn.Nature == NatureDSN.CRM) ? dsn.Date.BegOfMonth.ToNullableDateTime() : dsn.Date.ToNullableDateTime();
            DateTime? dateFinDsn = (dsn.Nature == NatureDSN.Normale || dsn.Nature == NatureDSN.CRM) ? dsn.Date.EndOfMonth.ToNullableDateTime() : dsn.Date.ToNullableDateTime();
            // Display label of the nature, passed only to the direct helper alongside the raw code
            // from the flow.
            string nature = PaieUbiquisHelper.GetLabelFromEnum(dsn.Nature);

            string destinataire = null;
            string sirenEmetteur = null;
            string nicEmetteur = null;
            string raisonSocialeEmetteur = null;
            string natureDSN = null;
            string typeDeclaration = null;
            string sirenDeclarant = null;
            string nicDeclarant = null;
            string nicEtablissement = null;
            string referenceEnvoi = null;
            string codeSalarie = null;
            string nomSalarie = null;
            string prenomSalarie = null;
            string debutContrat = null;
            string finContrat = null;
            string dernierJourTravaille = null;
            string finPrevisionnelle = null;
            string dateReprise = null;
            string numeroFraction = null;
            string numeroOrdreDeclaration = null;

            // Must run before any route, since every route uses these values and referenceEnvoi is
            // only built here.
            GetInfosFromFluxDSN(flux, ref destinataire, ref sirenEmetteur, ref nicEmetteur, ref raisonSocialeEmetteur, ref natureDSN, ref typeDeclaration, ref sirenDeclarant, ref nicDeclarant,
                ref nicEtablissement, ref referenceEnvoi, ref codeSalarie, ref nomSalarie, ref prenomSalarie, ref debutContrat, ref finContrat, ref dernierJourTravaille,
                ref finPrevisionnelle, ref dateReprise, ref numeroFraction, ref numeroOrdreDeclaration);

            // The expert-comptable route is tested before Azure, so both settings being on means
            // the Azure route is never taken.
            if (PaieSettings.EstMarqueOptions_ExpertComptable)
            {
                PaieExpertComptableHelper.Envoi(flux, !envoiReel,
                    dsn.Date, dsn.Nature, dsn.Version,
                    destinataire, sirenEmetteur, nicEmetteur, raisonSocialeEmetteur, natureDSN, typeDeclaration, sirenDeclarant, nicDeclarant, nicEtablissement,
                    referenceEnvoi, codeSalarie, nomSalarie, prenomSalarie, debutContrat, finContrat, dernierJourTravaille, finPrevisionnelle, dateReprise, numeroFraction,
                    siretNetEntreprise, nomNetEntreprise, prenomNetEntreprise, raisonSocialeEntreprise, numeroOrdreDeclaration, ref envoiOk, errorContainer, infosPaieExpertComptableEnvoi);
            }
            else if (PaieSettings.PiloteAzure(mainManager))
            {//using orchestra

                var raisonSociale = string.Empty;
                // The company name comes from the first establishment group when present, and is
                // otherwise left empty.
                if (dsn != null && dsn.DSNGroupesEtablissements != null && dsn.DSNGroupesEtablissements.FirstElement != null &&
                    !string.IsNullOrEmpty(dsn.DSNGroupesEtablissements.FirstElement.RaisonSocialeEtablissement))
                {
                    raisonSociale = dsn.DSNGroupesEtablissements.FirstElement.RaisonSocialeEtablissement;
                }
                // The Azure route identifies the declarant with the establishment NIC. The direct
                // route passes both the declarant NIC and the establishment NIC forms.
                var siretDeclarant = sirenDeclarant + nicEtablissement;
                var siretEmetteur = sirenEmetteur + nicEmetteur;
                // .Value throws if the date conversion above returned no value.
                var paiePostAzure = new PaiePostAzure(flux, siretDeclarant,
                                                      raisonSociale, siretEmetteur, raisonSocialeEmetteur,
                                                      dateDebutDsn.Value, dateFinDsn.Value,
                                                      !envoiReel, typeDeclaration, dsn.Version.ToString(),
                                                      nomNetEntreprise, prenomNetEntreprise, siretNetEntreprise,
                                                      InfosApplicationPourDirect, errorContainer);

                var id = paiePostAzure.PostDSN();
                _resultatEnvoi(id, errorContainer);
                // As in the DADS-U Azure route, errors already present in the container also make
                // the send fail here.
                envoiOk = errorContainer.ErrorCount <= 0;
                if (envoiOk)
                {
                    // The id is stored on the DSN only after a send counted as successful.
                    dsn.AjouteIdEnvoi(id);
                }
            }
            else
            {//using direct
                // In the direct route, envoiOk comes only from the helper through ref.
                var responseBody = DSNDirectHelper.EnvoiFluxDirect(flux, PaieVersion.CurrentVersionDSCourteAsString, sirenEmetteur + nicEmetteur, raisonSocialeEmetteur,
                    dateDebutDsn.Value, dateFinDsn.Value, dsn.Version.ToString(), natureDSN,
                    LienCalculsDADSUPaieManager.ModePourWelviRix(envoiReel), typeDeclaration, destinataire, sirenDeclarant + nicDeclarant,
                    sirenDeclarant + nicEtablissement, siretNetEntreprise, nomNetEntreprise, prenomNetEntreprise, InfosApplicationPourDirect,
                    nature, !envoiReel, ref envoiOk);
                // A non-GUID reply is still added as an error, even when the helper reported
                // success.
                _resultatEnvoi(responseBody, errorContainer);
            }
            return envoiOk;
        }

        /// <summary>
        /// Rebuilds the shared block from the current PaieDirectInfos values with brand Autre. The
        /// shown callers call it only while the field is null, so it does not discard values set
        /// later.
        /// </summary>
        private static void _initInfosApplicationPourDirect()
        {
            InfosApplicationPourDirect = new InfosProduitDirectDeclaration(PaieDirectInfos.NomProduit, PaieDirectInfos.VersionProduit,
                PaieDirectInfos.IdProduit, PaieDirectInfos.NumeroSerie, TypeMarqueDirectEnum.Autre,
                PaieDirectInfos.Login, PaieDirectInfos.MotPasse, PaieDirectInfos.EMail);
        }

        /// <summary>
        /// Merges caller data into the shared block, creating it first if needed. Name, version, id
        /// and serial number are replaced only when non-empty. Brand, login, password and email are
        /// always replaced, even with null. The login is also stored as the user setting
        /// "CodeClient".
        /// </summary>
        public static void SetInfosAppliPaiePourDirect(ApplicationInfo infosAppli, PortalInfo infosCnx, DeclarationInfo infosDeclaration)
        {
            if (InfosApplicationPourDirect == null)
            {
                _initInfosApplicationPourDirect();
            }
            if (!string.IsNullOrEmpty(infosAppli.Name))
            {
                InfosApplicationPourDirect.Nom = infosAppli.Name;
            }
            if (!string.IsNullOrEmpty(infosAppli.Version))
            {
                // The version is trimmed; the other product fields are stored as given.
                InfosApplicationPourDirect.Version = infosAppli.Version.Trim();
            }
            if (!string.IsNullOrEmpty(infosAppli.ProductId))
            {
                InfosApplicationPourDirect.Id = infosAppli.ProductId;
            }
            if (!string.IsNullOrEmpty(infosAppli.SerialNumber))
            {
                InfosApplicationPourDirect.NumeroSerie = infosAppli.SerialNumber;
            }
            // Only the SageON code selects the Sage brand; every other code resets it to Autre.
            InfosApplicationPourDirect.Marque = (infosDeclaration.OpCoCode == OpCoCodeEnum.SageON) ? TypeMarqueDirectEnum.Sage : TypeMarqueDirectEnum.Autre;
            InfosApplicationPourDirect.Login = infosCnx.Login;
            InfosApplicationPourDirect.MotPasse = infosCnx.Passwd;
            InfosApplicationPourDirect.EMail = infosCnx.EMail;

            // Writes to user settings every time, independent of the product fields above.
            UbiApplicationData.SetUserStringSetting("CodeClient", infosCnx.Login);
        }

        /// <summary>
        /// Builds a fresh InfosLogicielPaie snapshot from the shared block and the settings. Later
        /// changes to the block do not affect a snapshot already returned.
        /// </summary>
        public static InfosLogicielPaie GetInfosLogicielPaie()
        {
            if (InfosApplicationPourDirect == null)
            {
                _initInfosApplicationPourDirect();
            }
            // The last flag is the negation of GarderBlancGeneration.
            return new InfosLogicielPaie(InfosApplicationPourDirect.Nom, InfosApplicationPourDirect.Marque.ToString(), InfosApplicationPourDirect.Version, PaieSettings.NomMarque, PaieSettings.Autorise_LegalPlus, !PaieSettings.GarderBlancGeneration);
        }

        /// <summary>
        /// Mutable defaults used only by _initInfosApplicationPourDirect. Changing them after the
        /// shared block exists has no effect on it.
        /// </summary>
        public static class PaieDirectInfos
        {
            public static string NomProduit = "DS";
            public static string VersionProduit = "19.50";
            public static string IdProduit = "<PRODUCT_ID>";
            public static string NumeroSerie = null;
            public static string Login = null;
            public static string MotPasse = null;
            public static string EMail = null;
        }
    }
}
