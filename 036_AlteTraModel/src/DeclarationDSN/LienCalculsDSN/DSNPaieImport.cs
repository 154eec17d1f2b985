/*
 * Imports a DSN declaration text into the payroll dossier. Load parses a StreamReader through
 * DSNTxtManager into a DSNTxt and records the emitter identity. Save then writes the first
 * establishment's identity, address, contact, bank, organisms and AT rates. It creates one
 * employee per declared salarié, each inside its own nested transaction scope whose commit failure
 * is counted instead of aborting the import. Private helpers turn DSN codes into contracts,
 * payroll variables, DADSU rubrics, social contracts and categories.
 * CreateDummyImportFromEtablissement builds an identity-only instance with no DSNTxt, so Save and
 * VersionOrigine need an instance produced by Load.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.IO;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.Dossier;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Bulletins;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main.DSN;

using AlteTra.CalculsDADSU.SourceTxt.DSN;
using AlteTra.CalculsDADSU.Fiches.DSN;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// One parsed DSN file plus the identity taken from it. The constructor is private, so
    /// instances only come from Load or CreateDummyImportFromEtablissement.
    /// </summary>
    [Serializable]
    public class DSNPaieImport
    {
        /// <summary>
        /// Set only by Load. It stays null on an instance built by
        /// CreateDummyImportFromEtablissement, so every member that reads it needs a loaded
        /// instance.
        /// </summary>
        public DSNTxt DSNTxt { get; private set; }

        /// <summary>
        /// Reads straight through DSNTxt, so it throws a NullReferenceException on a dummy
        /// instance.
        /// </summary>
        public VersionDSN_Cahier VersionOrigine 
        {
            get
            {
                return this.DSNTxt.VersionDSN; 
            }
        }
        public IPaieMainManager MainManager { get; private set; }
        /// <summary>
        /// The path passed to Load, kept as given. A dummy instance leaves it null.
        /// </summary>
        public string FileName { get; private set; }

        /// <summary>
        /// Returns an empty string when no path was recorded. Otherwise it returns only the last
        /// path segment, e.g. "C:\in\dsn.txt" gives "dsn.txt".
        /// </summary>
        public string GetShortFileName() 
        {
            if ( string.IsNullOrEmpty( this.FileName ) )
                return String.Empty;

            return Path.GetFileName( this.FileName );
        }

        /// <summary>
        /// Filled from the emitter in Load, or copied from an existing establishment in the dummy
        /// factory.
        /// </summary>
        public string RaisonSociale { get; private set; }

        /// <summary>
        /// Load fills this only when the DSN has exactly one establishment, so it can stay null
        /// after a successful load.
        /// </summary>
        public string Siret { get; private set; }

        public string Nic { get; private set; }

        public string Siren { get; private set; }


        /// <summary>
        /// Keeps construction inside the two static factories, which decide which properties are
        /// filled.
        /// </summary>
        private DSNPaieImport()
        { 
        }
        /// <summary>
        /// Copies the four identity fields only. DSNTxt and FileName stay null, so the result can
        /// be shown or compared but not saved.
        /// </summary>
        public static DSNPaieImport CreateDummyImportFromEtablissement(IEtablissement etablissementPrincipal)
        {
            DSNPaieImport dSNPaieImport = new DSNPaieImport();
            dSNPaieImport.RaisonSociale = etablissementPrincipal.RaisonSociale;
            dSNPaieImport.Siret= etablissementPrincipal.Siret;
            dSNPaieImport.Nic= etablissementPrincipal.Nic;
            dSNPaieImport.Siren = etablissementPrincipal.Siren;
            return dSNPaieImport;
        }

        /// <summary>
        /// Builds an instance by parsing the whole stream. Nothing is written to the dossier here;
        /// that only happens in Save.
        /// </summary>
        public static DSNPaieImport Load( StreamReader reader , string fileName)
        {
            DSNPaieImport doc = new DSNPaieImport();

            DSNTxtManager manager = new DSNTxtManager();
            // The reader is fully consumed here, and the parsed result is read back from
            // manager.Dsn.
            manager.Charger(reader, true);

            doc.DSNTxt = manager.Dsn;
            doc.FileName = fileName;
            doc.RaisonSociale = doc.DSNTxt.RaisonSocialeEmetteur;
            // SIRET is SIREN + NIC: a 9-digit SIREN followed by a 5-digit NIC gives the
            // 14-character number. With zero or several establishments no single NIC applies, so
            // Siret stays null.
            if (manager.Dsn.GetAllEtablissements() != null && manager.Dsn.GetAllEtablissements().Count == 1)
            {
                doc.Siret = doc.DSNTxt.SirenEmetteur + manager.Dsn.GetAllEtablissements()[0].Nic;
            }
            doc.Siren = doc.DSNTxt.SirenEmetteur;
            // Unlike the guarded SIRET above, this requires the establishment list to be non-null
            // and non-empty, or Load throws.
            doc.Nic = manager.Dsn.GetAllEtablissements()[0].Nic;

            return doc;
        }

        /// <summary>
        /// Writes the loaded DSN into the dossier. Problems with the establishment or a country
        /// code throw out of the method. Problems with one employee only add to the returned count.
        /// </summary>
        public int Save( IPaieMainManager mainManager, bool estEtablissementPrincipal)
        {
            // Retour : nombre de salariés non importés
            FDSNEmetteur emetteur = DSNTxt.GetEmetteur();
            // Only the first establishment of the declaration is imported, whatever the count.
            FDSNEtablissement etablissement = DSNTxt.GetAllEtablissements()[0];
            FDSNEntreprise entreprise = DSNTxt.GetEntreprise();

            // Built from the enterprise block's SIREN, whereas Load used the emitter's SIREN for
            // its own Siret.
            string siret = entreprise.Siren + etablissement.Nic;

            int nbError = 0;
            // Outer scope for the whole import. It is committed once, after every employee has
            // been processed. Any exception thrown before then leaves it without reaching
            // tx.Commit.
            using ( UbiTransactionScope tx = new UbiTransactionScope( mainManager ) )
            {
                // When estEtablissementPrincipal is true, the dossier's main establishment is
                // updated in place. When it is false, or no main establishment exists, a new
                // establishment is created.
                IEtablissement eta = estEtablissementPrincipal ? mainManager.DossierManager.EtablissementPrincipal : null;

                if ( eta == null )
                    eta = mainManager.DossierManager.CreateEtablissement();

                eta.RaisonSociale = DSNTxt.RaisonSocialeEmetteur;
                eta.Siret = siret;
                // Validation runs after the value is assigned. An invalid SIRET throws and ends
                // Save before any employee is processed.
                if (!Valdera.Kernel.Core.Helper.UbiString.VerifyFrenchSIRET(siret))
                {
                    throw new Exception("Le numéro de siret de l'établissement " + eta.RaisonSociale + " est incorrect.");
                }
                eta.Nic = etablissement.Nic;
                // The DSN APET code is used as the lookup key into the global APE list.
                eta.Ape = mainManager.InfosGlobalesManager.GetApeBySK( etablissement.CodeApet );
                List<FDSNSalarie> salaries = DSNTxt.GetAllSalaries();
                // The main collective agreement comes from the first contract of the first
                // employee only. With no employee or no code, the establishment's current setting
                // is kept.
                FDSNSalarie salarieConvention = salaries.FirstOrDefault();
                string codeConvention = salarieConvention?.Contrats.FirstOrDefault()?.CodeConventionCollective;
                if (!string.IsNullOrEmpty(codeConvention))
                {
                    eta.EtablissementParametres.IdConventionCollectivePrincipale = mainManager.InfosGlobalesManager.GetConventionCollectiveBySK(codeConvention)?.InstanceId;
                }

                // The establishment address is used as-is and expected to exist, both for a reused
                // and a newly created establishment.
                IEtablissementAdresse adresse = eta.Adresse;
                adresse.NumeroVoie = etablissement.NumeroEtVoie;
                adresse.Complement = etablissement.ComplementAdresse;
                adresse.CodePostal = etablissement.CodePostal;
                adresse.Ville = etablissement.Ville;
                // An empty country code falls back to the ISO2 code "FR".
                adresse.Pays = string.IsNullOrEmpty( etablissement.Pays ) 
                    ? mainManager.InfosGlobalesManager.GetPaysByIdxPaysByCodeISO2( "FR" ) 
                    : mainManager.InfosGlobalesManager.GetPaysByIdxPaysByCodeISO2( etablissement.Pays );

                adresse.Telephone1 = emetteur.ContactTelephone;
                adresse.Email = emetteur.ContactEmail;

                // Expects the establishment to already have at least one contact. Only the first
                // one is updated.
                IEtablissementContact ctt = eta.EtablissementContacts[0];
                ctt.Nom = emetteur.ContactNom;

                // Must run before the employees are created, since it sets the establishment's
                // bank and organisms.
                AffecteOrganismesEtBanque(mainManager, eta);

                // Civility is mapped only when the DSN provides a civility table and that table
                // gives a non-empty payroll code for the contact's value. Otherwise the contact's
                // civility is left unchanged.
                SxxTable sxxTableCivilite = DSNTxt.GetTableCivilite();

                if ( sxxTableCivilite != null )
                { 
                    string codePaieLibCivilite = sxxTableCivilite.CodeToCodePaie( emetteur.ContactCivilite );

                    if ( !string.IsNullOrEmpty ( codePaieLibCivilite ) )
                        ctt.Civilite = ( CiviliteEnum ) PaieUbiquisHelper.StringToEnum(  typeof ( CiviliteEnum ) , codePaieLibCivilite );
                }

                //==================================================
                // Taux ATS
                for ( int i = 0; i < Math.Min ( eta.TauxAT.Count , DSNTxt.TauxAT.Count ); i++ )
                { 
                    // Rates are paired by index up to the shorter list, and extra entries on
                    // either side are ignored. Parsing allows only a '.' decimal point, so "1.50"
                    // gives 1.50, while a sign, a space or a comma makes decimal.Parse throw and
                    // aborts Save.
                    eta.TauxAT[ i ].TauxAT = decimal.Parse( DSNTxt.TauxAT[ i ] , System.Globalization.NumberStyles.AllowDecimalPoint , CultureInfo.InvariantCulture );
                }
                //==================================================

                foreach ( FDSNSalarie sourceSal in salaries )
                {
                    // Employees whose latest contract has already ended are skipped and counted in
                    // the returned total without being created.
                    if (IgnoreSalarie(mainManager, sourceSal))
                    {
                        nbError += 1;
                        continue;
                    }
                    // Per-employee scope. A `continue` inside it leaves the scope without calling
                    // rh.Commit.
                    using ( UbiTransactionScope rh = new UbiTransactionScope( mainManager ) )
                    {
                        ISalarie toSal = mainManager.SalariesManager.CreateSalarie();

                        //Salarie
                        toSal.SalariePoste.Etablissement = eta;

                        // Selon le cahier V01.17, on ajoute une clé au NIR
                        toSal.NoSS = sourceSal.NIR + Valdera.Kernel.Core.Helper.UbiString.GetKeyForFrenchNIR( sourceSal.NIR );

                        // The check runs on the NIR plus its computed key. It therefore only
                        // catches the case where both parts are empty; the employee is then
                        // counted and left uncommitted.
                        if ( string.IsNullOrEmpty( toSal.NoSS ) )
                        {
                            UbiLog.Error( "DSNPaieImport-Save", "Erreur lors de la sauvegarde d'un salarié à partir d'un fichier DSN : Numéro de sécurité sociale manquant." );
                            nbError += 1;
                            continue;
                        }

                        toSal.Nom = ( string.IsNullOrEmpty( sourceSal.NomUsage ) ? sourceSal.NomFamille : sourceSal.NomUsage );
                        toSal.Prenom = sourceSal.Prenom;

                        // A DSN sex code of "02" sets the civility to Mme.
                        string sexeM = "02";

                        if ( sourceSal.Sexe == sexeM )
                            toSal.Civilite = CiviliteEnum.Mme;

                        // Fallback when the sex code did not set a civility: a number starting
                        // with '2' also gives Mme.
                        if ( !string.IsNullOrEmpty( toSal.NoSS ) && toSal.NoSS[ 0 ] == '2' && toSal.Civilite == CiviliteEnum.Aucune )
                            toSal.Civilite = CiviliteEnum.Mme;

                        // The birth name is only stored once a civility has been set by one of the
                        // two rules above.
                        if ( toSal.Civilite != CiviliteEnum.Aucune )
                            toSal.NomNaissance = sourceSal.NomFamille;

                        IPays pays;

                        // An empty birth country defaults to "FR". An unknown code throws outside
                        // the commit's try/catch, so it ends the whole Save rather than counting
                        // one error.
                        if ( string.IsNullOrEmpty( sourceSal.CodePaysNaissance ) )
                        {
                            pays = mainManager.InfosGlobalesManager.GetPaysByIdxPaysByCodeISO2( "FR" );
                        }
                        else
                        {
                            pays = mainManager.InfosGlobalesManager.GetPaysByIdxPaysByCodeISO2( sourceSal.CodePaysNaissance );

                            if ( pays == null )
                                throw new Exception( "Salarié '" + toSal.Nom + "' : code pays de naissance '" + sourceSal.CodePaysNaissance + "' inconnu." );
                        }

                        IPays paysRes;

                        // Same rule for the residence country: empty means "FR", and an unknown
                        // code aborts the import.
                        if ( string.IsNullOrEmpty( sourceSal.CodePays ) )
                        {
                            paysRes = mainManager.InfosGlobalesManager.GetPaysByIdxPaysByCodeISO2( "FR" );
                        }
                        else
                        {
                            paysRes = mainManager.InfosGlobalesManager.GetPaysByIdxPaysByCodeISO2( sourceSal.CodePays );

                            if ( paysRes == null )
                                throw new Exception( "Salarié '" + toSal.Nom + "' : code pays '" + sourceSal.CodePays + "' inconnu." );
                        }

                        // TryGetDate throws for dates beyond the payroll calendar maximum. That
                        // exception also escapes Save.
                        toSal.DateNaissance = TryGetDate(sourceSal.DateNaissance);

                        toSal.CommuneNaissance = sourceSal.LieuNaissance;
                        toSal.PaysNaissance = pays;

                        toSal.Adresse.NumeroVoie = sourceSal.NumeroEtVoie;
                        toSal.Adresse.Complement = sourceSal.AdresseComplement;
                        toSal.Adresse.CodePostal = sourceSal.CodePostal;
                        toSal.Adresse.Ville = sourceSal.Ville;
                        toSal.Adresse.Pays = paysRes;

                        // A blank or whitespace-only matricule is stored as null rather than as
                        // spaces.
                        toSal.IdentifiantDeReprise = string.IsNullOrWhiteSpace( sourceSal.Matricule ) ? null : sourceSal.Matricule;

                        // The contract with the most recent start date is used. If Contrats is
                        // null, contrat is null and every contract-based value below becomes null,
                        // which the helpers treat as "nothing to set".
                        FDSNContrat contrat = sourceSal.Contrats?.OrderByDescending( x => TryGetDate(x.DateDebut)).FirstOrDefault();

                        toSal.SalariePoste.DateEntree = TryGetDate(contrat?.DateDebut);
                        toSal.SalariePoste.Emploi = contrat?.LibelleEmploi;
                        toSal.SalariePoste.NumeroContrat = contrat?.Numero;
                        // The key is the convention code plus a level suffix. If no conventional
                        // status matches, the generic "9999NC" status is tried. If that is missing
                        // too, the employee's status is left unset.
                        string sk = GetProfil(contrat?.CodeConventionCollective , contrat?.Intitule , contrat?.StatutAgircArrco);
                        IStatutConventionnel statutConv = mainManager.InfosGlobalesManager.GetStatutConventionnelBySK(sk);
                        if (statutConv == null)
                        {
                            statutConv = mainManager.InfosGlobalesManager.GetStatutConventionnelBySK("9999NC");
                        }
 
                        if (statutConv != null)
                            toSal.SalariePoste.IdStatutConventionnel = statutConv.InstanceId;
                        // Every imported employee gets the establishment's first AT rate, whatever
                        // its position.
                        toSal.SalariePoste.EtablissementTauxAT = eta.PremierTauxAT;

                        int nbEnfants = 0;
                        // A missing or non-numeric child count is stored as 0.
                        toSal.NbEnfantsACharge = int.TryParse(sourceSal.NombreEnfantsACharge, out nbEnfants) ? nbEnfants : 0;
                        toSal.DepartementNaissance = sourceSal.DepartementDeNaissance;
                        CreateEmailSalarie(mainManager, toSal, sourceSal.Email);
                        CreateCategorieSocioProfessionnelle(mainManager, toSal, contrat?.CodePcsEse);
                        CreateCodeComplementPCS_ESE(mainManager, toSal, contrat?.CodeComplementPcsEse);
                        // Order matters. This call may set IdContrat to CDI or set
                        // IdContratParticulier. The Intitule mapping next can replace
                        // IdContratParticulier, and the MotifRecours mapping after it can replace
                        // IdContrat. A mapped code whose lookup finds nothing writes null over the
                        // earlier value.
                        CreateNatureContratTravailOuContratParticulier(mainManager, toSal, contrat?.NatureContratTravail);
                        CreateContratParticulierFromS21_G00_40_008(mainManager, toSal, contrat?.Intitule);
                        string valeurS21_G00_40_021 = contrat?.MotifRecours;
                        CreateNatureContratFromS21_G00_40_021(mainManager, toSal, contrat?.MotifRecours);
                        toSal.SalariePoste.DateFinContrat = TryGetDate(contrat?.DateFinPrevisionnelle);
                        CreateVariableSalarieMultiEmployeurs(mainManager, toSal, contrat?.CodeEmployeurMultiple);
                        CreateTauxAbattementProfessionnel(mainManager, toSal, contrat?.TauxAbattementProfessionnel);
                        // Si il y a une seule paie, pour l'instant se sont des données communes à toutes les paies du salarié
                        if (sourceSal.Paies?.Count == 1)
                        {
                            FDSNPaie fDSNPaie = sourceSal.Paies[0];
                            // The amount of the first remuneration of type "010" becomes the
                            // monthly base salary.
                            var remunerationValue = fDSNPaie.Remunerations?.Where(x => x.TypeRenumeration == "010").FirstOrDefault()?.MontantRenumeration;
                            CreateSalaireMensuelBase(toSal, remunerationValue);
                            // The salary-tax flag is the presence of any assessable-base component
                            // with code "91". bool.ToString gives "True" or "False".
                            var val = fDSNPaie.BasesAssujetties?.SelectMany(x => x?.ComposantsBaseAssujettie).Where(x => x?.CodeBaseAssujettie == "91").FirstOrDefault();
                            CreateTaxeSurSalaire(mainManager, toSal, (val != null).ToString());
                        }
                        CreateUniteQuotiteTravail(mainManager, toSal, contrat?.UniteMesureQuotiteTravail, contrat?.QuotiteTravail);
                        CreateCodeMetierBtp(mainManager, toSal, contrat?.CodeMetierBtp);
                        CreateSocialContract( mainManager, eta, sourceSal, toSal);
                        CreateCategory( mainManager, sourceSal , toSal );
                        // Only failures raised by the commit are caught here. They are logged and
                        // counted, and the loop moves on to the next employee.
                        try
                        {
                            rh.Commit();
                        }
                        catch (Exception ex)
                        {
                            UbiLog.Error("DSNPaieImport-Save", "Erreur lors de la sauvegarde d'un salarié à partir d'un fichier DSN : " + ex.Message);
                            nbError += 1;
                        }
                    }
                }

                // Reached only when nothing above threw out of the loop. Employees whose own
                // commit failed are still missing after this commit.
                tx.Commit();
            }

            return nbError;
        }

        /// <summary>
        /// Récupère un IBAN ou une partie pour l'adapter à l'IBAN de GA
        /// </summary>
        /// <param name="ibanComplet"></param>
        /// <param name="index"></param>
        /// <param name="longueur"></param>
        /// <returns></returns>
        private static string GetIbanPartiel( string ibanComplet , int index , int longueur )
        {
            // If the index is at or past the end, or the string is null, the result is "". A slice
            // running past the end is cut short: with a 27-character IBAN, index 24 and length 4
            // give the last 3 characters.
            if (ibanComplet != null && ibanComplet.Length > index)
            {
                if (index + longueur > ibanComplet.Length)
                    longueur = ibanComplet.Length - index;

                return (ibanComplet.Substring(index, longueur) ?? "").Trim();
            }
            else
                return "";
        }

        /// <summary>
        /// Remplit un IBAN
        /// </summary>
        /// <param name="banque"></param>
        /// <param name="Iban"></param>
        private static void RemplitIban( IBanque banque , string Iban )
        {
            // Splits the IBAN into the stored full value, the 2 check characters at offset 2,
            // seven 4-character groups from offset 4 to 31, and a last 2-character group at 32.
            // That covers the 34-character maximum. Groups beyond a shorter IBAN become "", and a
            // null IBAN leaves every part "". A null bank is ignored.
            if (banque != null)
            {
                banque.IBANStocke = Iban;
                banque.IBANCle = GetIbanPartiel(Iban, 2, 2);
                banque.IBAN1 = GetIbanPartiel(Iban, 4, 4);
                banque.IBAN2 = GetIbanPartiel(Iban, 8, 4);
                banque.IBAN3 = GetIbanPartiel(Iban, 12, 4);
                banque.IBAN4 = GetIbanPartiel(Iban, 16, 4);
                banque.IBAN5 = GetIbanPartiel(Iban, 20, 4);
                banque.IBAN6 = GetIbanPartiel(Iban, 24, 4);
                banque.IBAN7 = GetIbanPartiel(Iban, 28, 4);
                banque.IBAN8 = GetIbanPartiel(Iban, 32, 2);
            }
        }

        /// <summary>
        /// Convertit la valeur du mode de règlement (string) vers un type adapté à GA
        /// </summary>
        /// <param name="modePaiement"></param>
        /// <returns></returns>
        private ModePaiementDUCSEnum ConvertModePaiementToModePaiementDUCSEnum(string modePaiement)
        {
            // DSN payment-method codes "01" to "05" map to cheque, transfer, direct debit, TIP and
            // online payment. Any other value, null included, gives Aucun.
            switch (modePaiement)
            {
                case "01":
                    return ModePaiementDUCSEnum.Cheque;
                case "02":
                    return ModePaiementDUCSEnum.Virement;
                case "03":
                    return ModePaiementDUCSEnum.Prelevement;
                case "04":
                    return ModePaiementDUCSEnum.TIP;
                case "05":
                    return ModePaiementDUCSEnum.Telereglement;
                default :
                    return ModePaiementDUCSEnum.Aucun;
            }
        }

        /// <summary>
        /// Walks the OPS payments of the DSN. It fills the main bank when it lacks BIC or IBAN,
        /// links the matching organisms to the establishment, and sets each organism's DUCS payment
        /// method and periodicity. Payments of other types are skipped by OfType.
        /// </summary>
        private void AffecteOrganismesEtBanque(IPaieMainManager mainManager, IEtablissement myEtablissement)
        {
            // Récupère la liste des versements
            List<FDSNVersement> versements = DSNTxt.GetVersements();

            // Pour chaque versement on va chercher l'organisme correspondant pour d'une part l'affecter à l'établissement si ce n'est pas déjà le cas et d'autre part extraire l'IBAN pour mettre à jour l'établissement.
            foreach (FDSNVersementOPS versement in versements.OfType<FDSNVersementOPS>())
            {
                // A main bank is created and linked when the establishment has none.
                IBanque banque = myEtablissement.EtablissementBanquePrincipale;
                if (myEtablissement.EtablissementBanquePrincipale == null)
                {
                    // Crée une banque pour l'établissement
                    banque = mainManager.DossierManager.CreateEtablissementBanque();
                    myEtablissement.IdBanquePrincipale = banque.InstanceId;
                }

                // Extrait les informations sur la banque
                if (string.IsNullOrEmpty(banque.CodeBIC) || string.IsNullOrEmpty(banque.IBANStocke))
                {
                    // BIC and IBAN are written only when one of them is missing. A bank that
                    // already has both keeps its values whatever the payments contain.
                    banque.CodeBIC = versement.Bic;
                    RemplitIban(banque, versement.Iban);
                }

                // Recherche l'organisme correspondant au versement
                IOrganisme organisme = mainManager.DossierManager.GetAllOrganismes().FirstOrDefault(x => x.Siret == versement.IdOPS || x.CodeInstitutionDSN == versement.IdOPS);

                // Si on trouve un organisme pour ce versement
                if (organisme != null)
                {
                    // On l'affecte à l'établissement si ce n'était pas déjà le cas
                    if (!myEtablissement.Organismes.Contains(organisme))
                    {
                        // A newly linked organism is marked as default. An organism that was
                        // already linked keeps its existing link settings.
                        IAssociationEtablissementOrganisme liaison = myEtablissement.AddOrganismes(organisme);
                        liaison.Defaut = true;
                    }

                    // Extrait le mode de paiement 
                    IOrganismeDUCS organismeDUCS = organisme.OrganismeDUCS;
                    // The DUCS settings are created on demand and tied to the organism, so the
                    // payment method and periodicity below always have a target.
                    if ( organismeDUCS ==null )
                    {
                        organismeDUCS = mainManager.DeclarationDUCSManager.CreateOrganismeDUCS();
                        organismeDUCS.IdOrganisme = organisme.InstanceId;
                    }

                    // Overwritten on each matching payment, so if several payments hit the same
                    // organism, the last one decides.
                    organismeDUCS.ModePaiement = ConvertModePaiementToModePaiementDUCSEnum(versement.ModePaiement);

                    // Extract periodicity by date
                    DateTime dateDebutRattachement = DateTime.ParseExact(versement.DateDebutRattachement, "ddMMyyyy", CultureInfo.InvariantCulture);
                    DateTime dateFinRattachement = DateTime.ParseExact(versement.DateFinRattachement, "ddMMyyyy", CultureInfo.InvariantCulture);

                    // Only months are compared, not years or days. January to March (1 + 2 = 3)
                    // gives quarterly, January to December (1 + 11 = 12) gives annual, and every
                    // other span, including a single month, gives monthly.
                    if (dateDebutRattachement.Month + 2 == dateFinRattachement.Month) // Periodicité trimestrielle
                    {
                        organismeDUCS.Periodicite = PeriodiciteDUCSEnum.Trimestrielle;
                    }
                    else if (dateDebutRattachement.Month + 11 == dateFinRattachement.Month) // Periodicité annuelle
                    {
                        organismeDUCS.Periodicite = PeriodiciteDUCSEnum.Annuelle;
                    }
                    else  // On considère la périodicité mensuelle par défaut
                    {
                        organismeDUCS.Periodicite = PeriodiciteDUCSEnum.Mensuelle;
                    }
                }
            }
        }

        /// <summary>
        /// vérifie si le salarié est en cours car il arrive que le DSN contienne des salariés sans contrats en cours. 
        /// Ceux si ne doivent pas être importés 
        /// </summary>
        /// <param name="salarie"></param>
        /// <returns></returns>
        private bool IgnoreSalarie(IPaieMainManager mainManager, FDSNSalarie salarie)
        {
            // Returns true when the latest contract (by start date) has an end date strictly after
            // its start. For example, a start on 1 March and an end on 30 June is skipped. A
            // contract with no end date, no start date, or an end equal to its start is imported.
            FDSNContrat dernierContrat = salarie.Contrats?.OrderByDescending(x => TryGetDate(x.DateDebut)).FirstOrDefault();
            UbiDate finContrat = TryGetDate(dernierContrat?.FinContrat?.DateFinContrat);
            UbiDate debutContrat = TryGetDate(dernierContrat?.DateDebut);
            if (finContrat != null && debutContrat != null && debutContrat < finContrat)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Création des variables de paie de temps de travail.
        /// CodeTypeQuotiteTravail = 10
        /// </summary>
        /// <param name="mainManager"></param>
        /// <param name="salarie"></param>
        /// <param name="valeurS21_G00_40_011">UniteMesureQuotiteTravail</param>
        /// <param name="valeurS21_G00_40_013">QuotiteTravail</param>
        private void CreateUniteQuotiteTravail(IPaieMainManager mainManager, ISalarie salarie, string valeurS21_G00_40_011, string valeurS21_G00_40_013)
        {
            // Writes the hourly variable only when the unit code equals the constant
            // (case-insensitive) and a quotité is present.
            if (string.Compare(valeurS21_G00_40_011, DsnPaieImportConstantes.ValeurS21_G00_40_011Egale10, true) == 0
                && !string.IsNullOrWhiteSpace(valeurS21_G00_40_013))
            {
                var variable = mainManager.PlanPaieManager.GetVariableByAliasUnique(DsnPaieImportConstantes.VariableHoraireSalarie);
                if (variable != null)
                {
                    // A quotité that fails to parse leaves horaire at 0, so "0" is written. The
                    // decimal is then formatted with the current culture, e.g. 35.5 becomes "35,5"
                    // under a French culture.
                    decimal.TryParse(valeurS21_G00_40_013, System.Globalization.NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal horaire);
                    CreateVariableSalarie(mainManager, salarie, variable, horaire.ToString());
                }
            }
        }
        /// <summary>
        /// Création variable de paie qui rend le salarié redevable de la taxe sur le salaire
        /// </summary>
        /// <param name="mainManager"></param>
        /// <param name="salarie"></param>
        /// <param name="valeur"></param>
        private void CreateTaxeSurSalaire(IPaieMainManager mainManager, ISalarie salarie, string valeur)
        {
            // Save always passes "True" or "False". A blank value from any other caller is written
            // as "false". Nothing happens if the variable alias does not exist in the pay plan.
            var variable = mainManager.PlanPaieManager.GetVariableByAliasUnique(DsnPaieImportConstantes.VariableTSSCOTISATIONS);
            if (variable != null)
            {
                CreateVariableSalarie(mainManager, salarie, variable, string.IsNullOrWhiteSpace(valeur) ? "false" : valeur);
            }
        }
        /// <summary>
        /// Affectation du salaire mensuel de base
        /// </summary>
        /// <param name="salarie"></param>
        /// <param name="valeur"></param>
        private void CreateSalaireMensuelBase(ISalarie salarie, string valeur)
        {
            // A blank value leaves the salary untouched. An unparseable one sets it to 0, e.g.
            // "2500.00" gives 2500.00 but "2 500,00" gives 0.
            if (!string.IsNullOrWhiteSpace(valeur))
            {
                decimal.TryParse(valeur, System.Globalization.NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal salaireBase);
                salarie.SalariePoste.SalaireMensuel = salaireBase;
            }
        }
        /// <summary>
        /// Création de la variable informative taux_abattement_professionel
        /// </summary>
        /// <param name="mainManager"></param>
        /// <param name="salarie"></param>
        /// <param name="valeur"></param>
        private void CreateTauxAbattementProfessionnel(IPaieMainManager mainManager, ISalarie salarie, string valeur)
        {
            // The DSN text is passed through unconverted, and the variable's own edit parsing
            // decides how it is read.
            if (!string.IsNullOrWhiteSpace(valeur))
            {
                var variable = mainManager.PlanPaieManager.GetVariableByAliasUnique(DsnPaieImportConstantes.VariableTAUXABATTEMENTPROFESSIONNEL);
                if (variable != null)
                {
                    CreateVariableSalarie(mainManager, salarie, variable, valeur);
                }

            }
        }
        /// <summary>
        /// Création de la variable booléenne multiemployeurs
        /// </summary>
        /// <param name="mainManager"></param>
        /// <param name="salarie"></param>
        /// <param name="valeur"></param>
        private void CreateVariableSalarieMultiEmployeurs(IPaieMainManager mainManager, ISalarie salarie, string valeur)
        {
            // Code "02" (case-insensitive compare) gives "True", and any other non-blank code
            // gives "False". A blank code writes nothing.
            if (!string.IsNullOrWhiteSpace(valeur))
            {
                var variable = mainManager.PlanPaieManager.GetVariableByAliasUnique(DsnPaieImportConstantes.VariableMULTIEMPLOYEUR);
                if (variable != null)
                {
                    bool isOui = (string.Compare(valeur, "02", true) == 0);
                    CreateVariableSalarie(mainManager, salarie, variable, isOui.ToString());
                }
            }
        }
        /// <summary>
        /// Méthode pour créer une variable de paie 
        /// </summary>
        /// <param name="mainManager"></param>
        /// <param name="salarie"></param>
        /// <param name="variable"></param>
        /// <param name="valeur"></param>
        private void CreateVariableSalarie(IPaieMainManager mainManager, ISalarie salarie, IVariable variable, string valeur)
        {
            if (variable != null)
            {
                // Collects the real variables visible from the employee's profile at its effective
                // date. Only the entry requested by the employee's own profile is updated; if
                // there is none, the value is silently not written.
                List<IVariableReelleDto> listVariables = new List<IVariableReelleDto>(salarie.SalariePoste.SalariePosteProfil.FrontChercheVariablesReelles(variable.InstanceId, null, null, true, false, salarie.SalariePoste.SalariePosteProfil.RecupereDateEffet(true), false));
                IVariableReelleDto evar = listVariables.Find(var => var.IdProfilDemandeur == salarie.SalariePoste.SalariePosteProfil.InstanceId);
                if (evar != null)
                {
                    IVariableReelleDto dto = (IVariableReelleDto)PaieModel.Instance.PlanPaieModel.VariableReelleDtoModel.CreateObject(evar.Variable, mainManager);
                    // The text is parsed into a new value through the variable's edit rules. The
                    // error container is a fresh one that is not read afterwards.
                    dto.Valeur = dto.Valeur.NewVariantFromEditValue(valeur, new UbiErrorContainer());
                    evar.ProfilDemandeur.EcritVariableReelle(evar, dto);
                }
            }
        }
        /// <summary>
        /// Affectation du champ personnalisé contrat du salarié avec le code du FDSNContrat.NatureContratTravail
        /// </summary>
        /// <param name="mainManager"></param>
        /// <param name="salarie"></param>
        /// <param name="valeur"></param>
        private void CreateNatureContratFromS21_G00_40_021(IPaieMainManager mainManager, ISalarie salarie, string valeur)
        {
            // Maps the recourse reason to a fixed-term contract code. "03" and "05" both give
            // CDDS, and unlisted codes leave IdContrat as it was.
            if (!string.IsNullOrWhiteSpace(valeur))
            {
                Dictionary<string, string> dict = new Dictionary<string, string>()
                {
                    { "01", "CDD" },
                    { "02", "CDDA" },
                    { "03", "CDDS" },
                    { "05", "CDDS" },
                };
                if (dict.ContainsKey(valeur))
                {
                    // A mapped code whose contract is missing from the global list sets IdContrat
                    // to null.
                    salarie.SalariePoste.IdContrat = mainManager.InfosGlobalesManager.GetContratBySK(dict[valeur])?.InstanceId;
                }
            }
        }

        /// <summary>
        /// Affectation du champ personnalisé contrat particulier du salarié avec le code du FDSNContrat.NatureContratTravail
        /// </summary>
        /// <param name="mainManager"></param>
        /// <param name="salarie"></param>
        /// <param name="valeur"></param>
        private void CreateContratParticulierFromS21_G00_40_008(IPaieMainManager mainManager, ISalarie salarie, string valeur)
        {
            if (!string.IsNullOrWhiteSpace(valeur))
            {
                // "41", "50" and "51" all map to CAE. Unlisted codes change nothing, while a
                // mapped code with no global entry writes null.
                Dictionary<string , string> dict = new Dictionary<string, string>()
                {
                    { "21", "CIE" },
                    { "41", "CAE" },
                    { "42", "CUICAEDOM" },
                    { "50", "CAE" },
                    { "51", "CAE" },
                    { "61", "CPF" },
                    { "64", "APP79" },
                    { "65", "APP87" },
                    { "71", "CDDIURSSAF" },
                    { "81", "APP92" },
                    { "82", "STAGE" },
                };

                if (dict.ContainsKey(valeur))
                {
                    salarie.SalariePoste.IdContratParticulier = mainManager.InfosGlobalesManager.GetContratParticulierBySK(dict[valeur])?.InstanceId;
                }
            }
        }

        /// <summary>
        /// Affectation du champ personnalisé contrat ou contrat particulier du salarié
        /// </summary>
        /// <param name="mainManager"></param>
        /// <param name="salarie"></param>
        /// <param name="valeur"></param>
        private void CreateNatureContratTravailOuContratParticulier(IPaieMainManager mainManager, ISalarie salarie, string valeur)
        {
            if (!string.IsNullOrWhiteSpace(valeur))
            {
                // "01" is handled first and returns, so it sets only IdContrat and never reaches
                // the special-contract table.
                if (string.Compare(valeur, "01", true) == 0) // valeur "01" pour CDI
                {
                    salarie.SalariePoste.IdContrat = mainManager.InfosGlobalesManager.GetContratBySK("CDI")?.InstanceId;
                    return;
                }
                // The other nature codes set a special contract instead of a contract. Unlisted
                // codes set neither.
                Dictionary<string, string> dict = new Dictionary<string, string>()
                {
                    { "29", "STAGE" },
                    { "60", "CEE" },
                    { "80", "MS" },
                };
                if (dict.ContainsKey(valeur))
                {
                    salarie.SalariePoste.IdContratParticulier = mainManager.InfosGlobalesManager.GetContratParticulierBySK(dict[valeur])?.InstanceId;
                }
            }
        }

        /// <summary>
        /// Affectation de l'email
        /// </summary>
        /// <param name="mainManager"></param>
        /// <param name="salarie"></param>
        /// <param name="valeur"></param>
        private void CreateEmailSalarie(IPaieMainManager mainManager, ISalarie salarie, string valeur)
        {
            if (!string.IsNullOrWhiteSpace(valeur))
            {
                // Uses the employee's address when there is one. Otherwise it creates a person
                // address and ties it to the employee through IdPersonne.
                var adresse = salarie.Adresse == null ? mainManager.OutilsManager.CreatePersonneAdresse() : salarie.Adresse;
                adresse.Email = valeur; // affectation du mail depuis le dsn
                adresse.IdPersonne = salarie.InstanceId;
            }
        }
        /// <summary>
        /// Création de la variable dadsu categorie socioprofessionnelle
        /// </summary>
        /// <param name="mainManager"></param>
        /// <param name="salarie"></param>
        /// <param name="valeur"></param>
        private void CreateCategorieSocioProfessionnelle(IPaieMainManager mainManager, ISalarie salarie, string valeur)
        {
            // Like the two wrappers below, this only selects the rubric number and leaves
            // blank-value handling to CreateVariableDadsu.
            CreateVariableDadsu(mainManager, salarie, DsnPaieImportConstantes.VariableDadsuCATEGORIE_SOCIOPRO, valeur);
        }
        /// <summary>
        /// Création de la variable dadsu code_complement_pcs_ese
        /// </summary>
        /// <param name="mainManager"></param>
        /// <param name="salarie"></param>
        /// <param name="valeur"></param>
        private void CreateCodeComplementPCS_ESE(IPaieMainManager mainManager, ISalarie salarie, string valeur)
        {
            CreateVariableDadsu(mainManager, salarie, DsnPaieImportConstantes.VariableDadsuCodeComplementPCS_ESE_DS, valeur);
        }
        /// <summary>
        /// Création de la variable dadsu metier BTP
        /// </summary>
        /// <param name="mainManager"></param>
        /// <param name="salarie"></param>
        /// <param name="valeur"></param>
        private void CreateCodeMetierBtp(IPaieMainManager mainManager, ISalarie salarie, string valeur)
        {
            CreateVariableDadsu(mainManager, salarie, DsnPaieImportConstantes.VariableDadsuMETIER_BTP, valeur);
        }
        /// <summary>
        /// Création une variable dadsu sur l'onglet propriétés dadsu
        /// </summary>
        /// <param name="mainManager"></param>
        /// <param name="salarie"></param>
        /// <param name="chaine"></param>
        /// <param name="valeur"></param>
        private void CreateVariableDadsu(IPaieMainManager mainManager, ISalarie salarie, string chaine, string valeur)
        {
            // Each non-blank value adds a new rubric record. No existing rubric with the same
            // number is looked up or replaced.
            if (!string.IsNullOrWhiteSpace(valeur))
            {
                ISalarieDADSU salarieDADSU = null;
                if (salarie.SalarieDADSU == null)
                {
                    salarieDADSU = mainManager.DeclarationDADSUManager.CreateSalarieDADSU();
                    salarieDADSU.IdSalarie = salarie.InstanceId;
                }
                // The rubric is attached through salarie.SalarieDADSU, including right after the
                // DADSU record was created above.
                ISalarieDADSURubrique rubrique = mainManager.DeclarationDADSUManager.CreateSalarieDADSURubrique();
                rubrique.Numero = chaine;
                rubrique.IdSalarieDADSU = salarie.SalarieDADSU.InstanceId;
                rubrique.Valeur = valeur;
            }
        }

        /// <summary>
        /// Links the employee's post to social-protection contracts. For each affiliation of the
        /// last listed contract, it finds or creates the dossier contract matching the adhesion
        /// reference, option and population, then records the beneficiary counts. It runs in its
        /// own scope, whose commit failure is only logged.
        /// </summary>
        private void CreateSocialContract(IPaieMainManager mainManager, IEtablissement etablissement, FDSNSalarie salarieFromDsn, ISalarie salarieCree)
        {
            // Adhesions are read from the first establishment only, matching the establishment
            // Save imports.
            List<FDSNAdhesionPrevoyance> prevoyances = this.DSNTxt.GetAllEtablissements()[0].AdhesionsPrevoyance;
            int debutMois = this.DSNTxt.DebutPeriode.Month;
            int finMois =  DateTime.DaysInMonth(this.DSNTxt.DebutPeriode.Year , this.DSNTxt.DebutPeriode.Month);
            int finMoisf = DateTime.DaysInMonth(this.DSNTxt.DebutPeriode.Year, this.DSNTxt.DebutPeriode.Month%12 +1 );
            using (UbiTransactionScope tx = new UbiTransactionScope(mainManager))
            { 
                //Parcourir chaque AffiliationPrevoyance du salarie
                FDSNContrat contrat = salarieFromDsn.Contrats.LastOrDefault();
                if (contrat != null)
                {
                    // Each affiliation is joined to the establishment adhesions sharing its
                    // technical adhesion ID. An affiliation with no match produces nothing.
                    foreach (FDSNAffiliationPrevoyance affiliationPrevoyance in contrat.AffiliationsPrevoyance)
                    {
                        //Pour chaque AffiliationPrevoyance parcourir les prodocole d'accord (SG G60)
                        foreach (FDSNAdhesionPrevoyance contrat_ in prevoyances.Where(x => x.IDTechniqueAdhesion == affiliationPrevoyance.IDTechniqueAdhesion))
                        {
                            //==================> recuperation du contrat social (Dossier > Contrats sociaux)
                            // rechercher du dossierContratSocial
                            IDossierContratSocial dossierContratSocial = mainManager.DossierManager.GetAllDossierContratSocials()
                                                                                                                            .Where(x => x.ReferenceDSN == contrat_.ReferenceContrat
                                                                                                                                        && x.CodeOptionRetenue == affiliationPrevoyance.CodeOption
                                                                                                                                        && x.CodePopulationRattachement == affiliationPrevoyance.CodePopulation)
                                                                                                                            .FirstOrDefault();
                            // A dossier contract created here is found again by the query above
                            // for later employees with the same reference, option and population,
                            // as long as the new record is visible through
                            // GetAllDossierContratSocials.
                            if (dossierContratSocial == null)
                            {
                                dossierContratSocial = mainManager.DossierManager.CreateDossierContratSocial();
                                dossierContratSocial.Intitule = contrat_.IntituleContrat;
                                dossierContratSocial.Reference = contrat_.ReferenceContrat;
                                dossierContratSocial.ReferenceDSN = contrat_.ReferenceContrat;
                                dossierContratSocial.DateAffiliation = new UbiDate().BegOfYear; // mois d'affiliation janvier

                                IOrganisme organisme = mainManager.DossierManager.GetAllOrganismes().Where(x => x.CodeInstitution == contrat_.CodeOrganisme).FirstOrDefault();
                                // An unknown institution code is logged, and the contract is still
                                // created without an organism.
                                if (organisme == null)
                                {
                                    UbiLog.Error("DSNPaieImport-Save", "Erreur lors de la creation d'un contrat social à partir d'un fichier DSN : le code institution est inconnu.");
                                }
                                else
                                {
                                    // A known organism is also linked to the establishment when it
                                    // is not already linked.
                                    if (!etablissement.Organismes.Contains(organisme))
                                    {
                                        etablissement.AddOrganismes(organisme);
                                    }

                                    dossierContratSocial.IdOrganisme = organisme.InstanceId;
                                }

                                dossierContratSocial.CodeOptionRetenue = affiliationPrevoyance.CodeOption;
                                dossierContratSocial.CodeOptionRetenueDSN = affiliationPrevoyance.CodeOption;
                                dossierContratSocial.CodePopulationRattachement = affiliationPrevoyance.CodePopulation;
                                dossierContratSocial.CodePopulationRattachementDSN = affiliationPrevoyance.CodePopulation;
                                dossierContratSocial.CodeDelegataireDeGestion = contrat_.CodeDelegataireDeGestion;
                            }

                            // Préparer SalariePosteContratSocial
                            ISalariePosteContratSocial toSal = mainManager.SalariesManager.CreateSalariePosteContratSocial();
                            toSal.IdSalariePoste = salarieCree.SalariePoste.InstanceId;
                            toSal.IdDossierContratSocial = dossierContratSocial.InstanceId;
                            int nombreAdultes = 0;
                            // Each beneficiary count that is missing or non-numeric is stored as
                            // 0.
                            int.TryParse(affiliationPrevoyance.NombreAyantsDroitAdultes, out nombreAdultes);
                            toSal.NombreAdultes = nombreAdultes;
                            int nombreAutres = 0;
                            int.TryParse(affiliationPrevoyance.NombreAyantsDroitAutres, out nombreAutres);
                            toSal.NombreAutres = nombreAutres;
                            int nombreAyantsDroits = 0;
                            int.TryParse(affiliationPrevoyance.NombreAyantsDroit, out nombreAyantsDroits);
                            toSal.NombreAyantsDroitCalculCotisation = nombreAyantsDroits;
                            int nombreEnfants = 0;
                            int.TryParse(affiliationPrevoyance.NombreAyantsDroitEnfants, out nombreEnfants);
                            toSal.NombreEnfants = nombreEnfants;
                        }
                    }
                    // Commit errors are logged but not counted, so the employee still counts as
                    // imported in Save.
                    try
                    {
                        tx.Commit();
                    }
                    catch (Exception ex)
                    {
                        UbiLog.Error("DSNPaieImport-Save", "Erreur lors de la creation d'un contrat social à partir d'un fichier DSN : " + ex.Message);
                    }
                }
            }
        }
        private void CreateCategory(IPaieMainManager mainManager, FDSNSalarie salarieFromDsn, ISalarie salarieCree)
        {
            // The monthly working time is parsed with '.' as the decimal separator, e.g. "151.67"
            // gives 151.67. Any failure, including a missing latest contract, leaves it null.
            decimal? dureeMensuelleTravail = null;
            try
            {
                dureeMensuelleTravail = decimal.Parse(salarieFromDsn.DernierContrat.DureeMensuelleTravail, new NumberFormatInfo() { NumberDecimalSeparator = "." });
            }
            catch { }
            // Rules are checked in a fixed order and the first match wins. Public-scheme codes 64,
            // 65 and 81 give apprentices, conventional status "07" gives workers, Agirc-Arrco "04"
            // gives non-managers, and "01" or "02" give managers. A contract with status "07" and
            // Agirc-Arrco "01" is therefore filed as workers.
            if (salarieFromDsn.DernierContrat.DispositifPolitiquePubliqueEtConventionnel == "64"
                || salarieFromDsn.DernierContrat.DispositifPolitiquePubliqueEtConventionnel == "65"
                || salarieFromDsn.DernierContrat.DispositifPolitiquePubliqueEtConventionnel == "81")
            {
                SearchCategories( mainManager , TypeStatutConventionnelEnum.Apprentis , salarieCree , salarieFromDsn , dureeMensuelleTravail);
                return;
            }
            if (salarieFromDsn.DernierContrat.StatutConventionnel == "07")
            {
                SearchCategories(mainManager, TypeStatutConventionnelEnum.Ouvriers, salarieCree, salarieFromDsn, dureeMensuelleTravail);
                return;
            }
            if (salarieFromDsn.DernierContrat.StatutAgircArrco == "04")
            {
                SearchCategories( mainManager , TypeStatutConventionnelEnum.NonCadres , salarieCree , salarieFromDsn , dureeMensuelleTravail );
                return;
            }
            // A contract matching none of the rules gets no category.
            if (salarieFromDsn.DernierContrat.StatutAgircArrco == "01"
                || salarieFromDsn.DernierContrat.StatutAgircArrco == "02")
            {
                SearchCategories( mainManager , TypeStatutConventionnelEnum.Cadres , salarieCree , salarieFromDsn , dureeMensuelleTravail );
            }
        }

        /// <summary>
        /// Creates a category numbered by ordre: prefix APP, OUV or C, and NC for any other type,
        /// so managers with ordre 3 get "C3". The label is the localized type name followed by the
        /// number. The matching fields are copied from the latest contract so later employees can
        /// find it.
        /// </summary>
        private ICategorie CreateCategory(IPaieMainManager mainManager, TypeStatutConventionnelEnum type, FDSNSalarie salarieFromDsn, decimal? dureeMensuelleTravail, int ordre)
        {
            ICategorie categorie = mainManager.InfosGlobalesManager.CreateCategorie();
            switch (type)
            {
                case TypeStatutConventionnelEnum.Apprentis:
                    categorie.Code = $"APP{ ordre }";
                    break;
                case TypeStatutConventionnelEnum.Ouvriers:
                    categorie.Code = $"OUV{ ordre }";
                    break;
                case TypeStatutConventionnelEnum.Cadres:
                    categorie.Code = $"C{ ordre }";
                    break;
                default:
                    categorie.Code = $"NC{ ordre }";
                    break;
            }
            categorie.Type = type;
            categorie.Libelle = $"{ UbiCSharpEnum.GetLocalizedLabel(type) } { ordre }";
            categorie.StatutConventionnel = salarieFromDsn.DernierContrat.StatutConventionnel;
            categorie.StatutCategoriel = salarieFromDsn.DernierContrat.StatutAgircArrco;
            categorie.DureeMensuelleDeTravail = dureeMensuelleTravail;
            categorie.Unite = salarieFromDsn.DernierContrat.UniteMesureQuotiteTravail;
            return categorie;
        }

        private void SearchCategories(IPaieMainManager mainManager, TypeStatutConventionnelEnum type, ISalarie salarieCree, FDSNSalarie salarieFromDsn , decimal? dureeMensuelleTravail)
        {
            // Works on the categories of the requested type only.
            IEnumerable<ICategorie> categories = mainManager.InfosGlobalesManager.GetAllCategories().Where(x => x.Type == type);
            // With none of this type yet, a first category numbered 1 is created and assigned.
            if (categories.Count() == 0)
            {
                ICategorie categorie = CreateCategory( mainManager , type, salarieFromDsn, dureeMensuelleTravail , 1);
                salarieCree.SalariePoste.IdCategorie = categorie.InstanceId;
                return;
            }
            // Reuses a category that matches on all four criteria. Duration equality compares
            // nullable decimals, so null matches only null.
            ICategorie categorieTrouvee = categories.Where(x => x.StatutConventionnel == salarieFromDsn.DernierContrat.StatutConventionnel
                                             && x.StatutCategoriel == salarieFromDsn.DernierContrat.StatutAgircArrco
                                             && x.DureeMensuelleDeTravail == dureeMensuelleTravail
                                             && x.Unite == salarieFromDsn.DernierContrat.UniteMesureQuotiteTravail).FirstOrDefault();
            if (categorieTrouvee != null)
            {
                salarieCree.SalariePoste.IdCategorie = categorieTrouvee.InstanceId;
                return;
            }
            // The second OrderBy re-sorts by unit, and ties keep their duration order because LINQ
            // sorting is stable. Only the first category in that order is examined. If it lacks a
            // duration or unit, it is filled with this employee's values and reused. Otherwise a
            // new one is created numbered count + 1, e.g. "C3" when two manager categories exist.
            foreach (ICategorie categorie in categories.OrderBy(x => x.DureeMensuelleDeTravail).OrderBy(x => x.Unite))
            {
                if (!categorie.DureeMensuelleDeTravail.HasValue || categorie.Unite == null)
                {
                    categorie.StatutConventionnel = salarieFromDsn.DernierContrat.StatutConventionnel;
                    categorie.StatutCategoriel = salarieFromDsn.DernierContrat.StatutAgircArrco;
                    categorie.DureeMensuelleDeTravail = dureeMensuelleTravail;
                    categorie.Unite = salarieFromDsn.DernierContrat.UniteMesureQuotiteTravail;
                    salarieCree.SalariePoste.IdCategorie = categorie.InstanceId;
                    return;
                }
                ICategorie categorieCree = CreateCategory(mainManager, type, salarieFromDsn, dureeMensuelleTravail , categories.Count()+1);
                salarieCree.SalariePoste.IdCategorie = categorieCree.InstanceId;
                return;

            }
        }

        #region Nouvelle méthodes pour controler les TryGetDate provenant du DSN
        /// <summary>
        /// Permet de convertir une chaine de caractére en date avec controle sur la validité.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private UbiDate TryGetDate (string value)
        {
            // Any date beyond the payroll calendar's maximum throws UbiException instead of
            // returning. Callers in Save do not catch it, so one such date stops the import.
            UbiDate date = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(value));
            if (date != null && (date > PaieCalendrierHelper.MaxDate)) // Date au-delà de la date maximale
            {
                throw new UbiException("Erreur format date incorrect") ;
            }
            return date;
        }
        /// <summary>
        /// retourne la clef pour trouver le statut conventionnel (ex : "9313AM" -> code 9313 + niveau AM)
        /// </summary>
        /// <param name="codeConventionCollective"></param>
        /// <param name="intitule"></param>
        /// <param name="statutAgircArrco"></param>
        /// <returns></returns>
        private string GetProfil(string codeConventionCollective, string intitule, string statutAgircArrco)
        {
            // Apprenticeship titles "64" and "65" take precedence and give code + "APP".
            // Agirc-Arrco "01" adds "C" and "02" adds "AM". "98" and "99" drop the convention
            // entirely for "9999NC", the same key Save falls back to. Anything else adds "NC". A
            // null code with "01" gives just "C".
            string result = codeConventionCollective;
            if (intitule == "64" || intitule == "65")
            {
                result += "APP";
            }
            else if ( statutAgircArrco == "01")
            {
                result += "C";
            }
            else if (statutAgircArrco == "02")
            {
                result += "AM";
            }
            else if (statutAgircArrco == "98" || statutAgircArrco == "99")
            {
                result = "9999NC";
            }
            else
            {
                result += "NC";
            }
            return result;
        }
        #endregion
    }
}
