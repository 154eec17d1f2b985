/*
 * Writes DSN declaration files for an accounting-firm workflow in one of two ways. A deposit
 * copies the raw flux into a manual folder and a dated backup folder. A send prefixes the flux
 * with a header of numbered fields, writes it to the backup folder and writes a short technical
 * descriptor to a mail-out folder. Settings come from key=value text, either the InfosEnvoiEC.txt
 * file or an option string, and both are parsed by the same constructor. Depot and Envoi first
 * make sure a settings object exists, then delegate to MakeDepot or MakeEnvoi. Those write their
 * files in a fixed order, stop at the first failure and end by appending one line to a per-nature
 * log. Failures are added to the error container and reported as a false result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Tools;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Desktop.Main
{
    public static class PaieExpertComptableHelper
    {
        /// <summary>
        /// Because of ThreadStatic, each thread has its own value, and it starts as null on every
        /// thread. Only Init(string) assigns it. Depot and Envoi do not read it; they use the
        /// instance passed to them.
        /// </summary>
        [ThreadStatic]
        public static PaieExpertComptableEnvoi InfosPaieExpertComptableEnvoi;

        /// <summary>
        /// The parameter is ref so that an instance loaded here replaces the caller's null. The
        /// loaded instance is not stored in the static field, so every call made with null reads
        /// the settings file again.
        /// </summary>
        private static bool _parametreOK(UbiErrorContainer errorContainer,ref PaieExpertComptableEnvoi infosPaieExpertComptableEnvoi)
        {
            // Init() returns null when InfosEnvoiEC.txt does not exist, which the next test turns
            // into an error.
            if (infosPaieExpertComptableEnvoi == null)
                infosPaieExpertComptableEnvoi = PaieExpertComptableEnvoi.Init();

            if (infosPaieExpertComptableEnvoi == null)
            {
                errorContainer.AddError("Impossible de trouver le fichier de paramétrage InfosEnvoiEC.txt");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false with the caller's message when the folder is null or empty, so each call
        /// site can name the missing setting. Any exception from creating the folder or writing the
        /// file is caught, and its message is added to the container. nomFichier may include a
        /// subfolder part, because it is joined with Path.Combine.
        /// </summary>
        internal static bool _writeFile(string repertoire,string nomFichier,string flux,UbiErrorContainer errorContainer,string messageRepertoireNonRenseigne)
        {
            if (string.IsNullOrEmpty(repertoire))
            {
                errorContainer.AddError(messageRepertoireNonRenseigne);
                return false;
            }

            try
            {
                // Directory.CreateDirectory also creates any missing parent folders, so a deep
                // backup path needs no preparation.
                if (!Directory.Exists(repertoire))
                    Directory.CreateDirectory(repertoire);

                using(var writer = new DADSUStreamWriter(Path.Combine(repertoire, nomFichier)))
                {
                    writer.Write(flux);
                    writer.Close();
                }

                return true;
            }
            catch(Exception ex)
            {
                errorContainer.AddError(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Appends one tab-separated line to a log file chosen by nature. The StreamWriter is
        /// opened with append set to true, so the file is created on first use and extended
        /// afterwards. viaPortail is true when called from MakeEnvoi and false when called from
        /// MakeDepot.
        /// </summary>
        internal static  bool _writeEdiLogFile(string repertoire,string nomFichierEnvoye, NatureDSN nature, string infosFlux, string periodeDeclaration, string raisonSocialeDeclarant, string collaborateur, string destinataire, bool test, bool viaPortail, UbiErrorContainer errorContainer,string messageRepertoireNonRenseigne)
        {
            if (string.IsNullOrEmpty(repertoire))
            {
                errorContainer.AddError(messageRepertoireNonRenseigne);
                return false;
            }

            try
            {
                if (!Directory.Exists(repertoire))
                    Directory.CreateDirectory(repertoire);

                string fileName;
                // End-of-contract natures go to DSN_AED.log, work stoppage and forecast end go to
                // DSN_Arret.log, and every other nature, monthly included, goes to DSN_Mens.log.
                switch (nature)
                {
                    case NatureDSN.FinContrat:
                    case NatureDSN.FinContratUnique:
                        fileName = "DSN_AED.log";
                        break;
                    case NatureDSN.ArretTravail:
                    case NatureDSN.FinPrevisionnelleContrat:
                        fileName = "DSN_Arret.log";
                        break;
                    default:
                        fileName = "DSN_Mens.log";
                        break;
                }

                using(var writer = new StreamWriter(Path.Combine(repertoire, fileName), true))
                {
                    // Only codes "01" and "02" get a name. Any other code gives null, which
                    // string.Format writes as an empty string after "pour".
                    var nomDestinataire = destinataire == "01" ? "Net-entreprises" : destinataire == "02" ? "MSA" : null;
                    var now = System.DateTime.Now;
                    // The format \h in "HH\\hmm" is a literal h, so 14:05 prints as 14h05. The
                    // sender's company name follows "du" and the declaration period follows
                    // "Fichier créé au". A line then reads like "X.txt en Réel<TAB>MENSUEL -
                    // Normal - 1/1 le <today> à 14h05<TAB>du Company<TAB>Fichier créé au <period
                    // end> par <key 15> pour MSA<TAB>dépôt manuel".
                    var ligne = string.Format("{0} en {1}\t{2} le {3} à {4}\tdu {5}\tFichier créé au {6} par {7} pour {8}\t{9}",nomFichierEnvoye,test ? "Test" : "Réel",infosFlux,now.ToString("dd/MM/yyyy"),now.ToString("HH\\hmm"),raisonSocialeDeclarant,periodeDeclaration,collaborateur,nomDestinataire,viaPortail ? "via portail" : "dépôt manuel");
                    writer.WriteLine(ligne);
                    writer.Close();
                }

                return true;
            }
            catch(Exception ex)
            {
                errorContainer.AddError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the header data from the flux itself through PaieDirectHelper.GetInfosFromFluxDSN.
        /// Only a subset of that data is used: the reference for the file name, plus the recipient,
        /// nature, type, end dates and fraction for the log line. Every local starts as null, so
        /// any value the helper does not set reaches MakeDepot as null.
        /// </summary>
        public static bool Depot(string flux,bool test,UbiDate dateDeclaration,NatureDSN nature,string raisonSocialeEntreprise,UbiErrorContainer errorContainer,PaieExpertComptableEnvoi infosPaieExpertComptableEnvoi)
        {
            if (!_parametreOK(errorContainer,ref infosPaieExpertComptableEnvoi))
                return false;

            string destinataire = null;
            String sirenEmetteur = null;
            String nicEmetteur = null;
            String raisonSocialeEmetteur = null;
            String natureDSN = null;
            String typeDeclaration = null;
            String sirenDeclarant = null;
            String nicDeclarant = null;
            String nicEtablissement = null;
            String referenceEnvoi = null;
            String debutContrat = null;
            String finContrat = null;
            String dernierJourTravaille = null;
            String finPrevisionnelle = null;
            String dateReprise = null;
            String numeroFraction = null;
            String codeSalarie = null;
            String nom = null;
            String prenom = null;
            String siretNetEntreprise = null;

            // Ref arguments are matched by position. Their order here must follow the helper's
            // parameter list, not the declaration order above, where codeSalarie comes later.
            PaieDirectHelper.GetInfosFromFluxDSN(flux,ref destinataire,ref sirenEmetteur,ref nicEmetteur,ref raisonSocialeEmetteur,ref natureDSN,ref typeDeclaration,ref sirenDeclarant,ref nicDeclarant,ref nicEtablissement,ref referenceEnvoi,ref codeSalarie,ref nom,ref prenom,ref debutContrat,ref finContrat,ref dernierJourTravaille,ref finPrevisionnelle,ref dateReprise,ref numeroFraction,ref siretNetEntreprise);

            return infosPaieExpertComptableEnvoi.MakeDepot(referenceEnvoi,flux,dateDeclaration,nature,test,destinataire,raisonSocialeEntreprise,natureDSN,typeDeclaration,finContrat,finPrevisionnelle,dateReprise,numeroFraction,errorContainer);
        }

        /// <summary>
        /// The caller passes every field already extracted, and the outcome comes back through
        /// transfertOk. If the settings cannot be loaded, the method returns early and leaves
        /// transfertOk unchanged.
        /// </summary>
        public static void Envoi(string flux,bool test,UbiDate dateDeclaration,NatureDSN nature,VersionDSN versionNorme,string destinataire,string sirenEmetteur,string nicEmetteur,string raisonSocialeEmetteur,string natureDSN,string typeDeclaration,string sirenDeclarant,string nicDeclarant,string nicEtablissement,string referenceEnvoi,string codeSalarie,string nomSalarie,string prenomSalarie,string debutContrat,string finContrat,string dernierJourTravaille,string finPrevisionnelle,string dateReprise,string numeroFraction,string siretNetEntreprise,string nomNetEntreprise,string prenomNetEntreprise,string raisonSocialeEntreprise,string numeroOrdreDeclaration,ref bool transfertOk,UbiErrorContainer errorContainer,PaieExpertComptableEnvoi infosPaieExpertComptableEnvoi)
        {
            if (!_parametreOK(errorContainer,ref infosPaieExpertComptableEnvoi))
                return;

            transfertOk = infosPaieExpertComptableEnvoi.MakeEnvoi(referenceEnvoi,flux,dateDeclaration,nature,test,versionNorme,destinataire,sirenEmetteur,nicEmetteur,raisonSocialeEmetteur,natureDSN,typeDeclaration,sirenDeclarant,nicDeclarant,nicEtablissement,codeSalarie,nomSalarie,prenomSalarie,debutContrat,finContrat,dernierJourTravaille,finPrevisionnelle,dateReprise,numeroFraction,siretNetEntreprise,nomNetEntreprise,prenomNetEntreprise,raisonSocialeEntreprise,numeroOrdreDeclaration,errorContainer);
        }

        /// <summary>
        /// Holds the folder paths and numbered header values parsed from the settings text. An
        /// instance is only read after construction, apart from the fields the constructor fills.
        /// </summary>
        public class PaieExpertComptableEnvoi
        {
            private readonly string _repertoireMailOut;
            private readonly string _repertoireManuel;
            private readonly string _repertoireBackupRacine;
            private readonly string _repertoireBackupLogique;
            private readonly string _repertoireEdiLog;

            /// <summary>
            /// Builds root\Historiques, root\Mensuelles or root\Signalements, then adds a subfolder
            /// named by dateDeclaration formatted as MMyy. Every nature other than historical
            /// reload and monthly falls under Signalements. The same method builds the physical
            /// backup path and the logical path written into the portal descriptor, so both always
            /// share this layout.
            /// </summary>
            private string _repertoireBackup(string repertoireBackup,UbiDate dateDeclaration,NatureDSN nature)
            {
                var dateDeclarationFullName = repertoireBackup;
                string nomRepertoire;

                switch (nature)
                {
                    case NatureDSN.RepriseHistorique:
                        nomRepertoire = "Historiques";
                        break;
                    case NatureDSN.Mensuelle:
                        nomRepertoire = "Mensuelles";
                        break;
                    default:
                        nomRepertoire = "Signalements";
                        break;
                }
                return Path.Combine(dateDeclarationFullName,Path.Combine(nomRepertoire,string.Format("{0:MMyy}",dateDeclaration)));
            }

            /// <summary>
            /// Header fields are numbered 1 to this value in _makeFluxEnvoi.
            /// </summary>
            private const short _nbMaxEntete = 35;
            /// <summary>
            /// Header values keyed by field number from the settings. Keys 8, 10 and 15 are read
            /// with the indexer, so they must be present before use. Any other number fills a
            /// header field that _makeFluxEnvoi does not compute itself.
            /// </summary>
            private readonly Dictionary<short,string> _entete = new Dictionary<short,string>();

            public PaieExpertComptableEnvoi()
            {
            }

            /// <summary>
            /// Only CRLF is turned into the '|' separator, so entries may be given on separate
            /// lines or joined by '|'. Each entry must split into exactly two parts on '=': an
            /// entry with no '=' or with a value containing '=' is ignored. If a folder key is
            /// repeated, the last value wins. If a numeric key is repeated, Dictionary.Add throws
            /// ArgumentException.
            /// </summary>
            public PaieExpertComptableEnvoi(string infosEnvoi)
            {
                infosEnvoi = infosEnvoi.Replace("\r\n","|");
                var tabInfos = infosEnvoi.Split('|');

                foreach(string strInfosEnvoi in tabInfos)
                {
                    var tabCouple = strInfosEnvoi.Split('=');
                    if (tabCouple.Length == 2)
                        switch (tabCouple[0])
                        {
                            case "REP_MAILOUT":
                                _repertoireMailOut = tabCouple[1];
                                break;
                            case "REP_MANUEL":
                                _repertoireManuel = tabCouple[1];
                                break;
                            case "REP_BACKUP":
                                _repertoireBackupRacine = tabCouple[1];
                                break;
                            case "REP_EDILOG":
                                _repertoireEdiLog = tabCouple[1];
                                break;
                            case "REP_ORDRE":
                                _repertoireBackupLogique = tabCouple[1];
                                break;
                            default:
                                short cle;
                                // Unknown non-numeric keys, and numbers outside the range of
                                // short, fail TryParse and are dropped.
                                if (short.TryParse(tabCouple[0],out cle))
                                    _entete.Add(cle,tabCouple[1]);
                                break;
                        }
                }
            }

            /// <summary>
            /// Reads the whole settings file at once and returns null when it is absent.
            /// </summary>
            public static PaieExpertComptableEnvoi Init()
            {
                var path = PaieOutils.GetApplicationBinPath();
                var fileName = Path.Combine(path,"InfosEnvoiEC.txt");

                if (File.Exists(fileName))
                    using(var sr = new StreamReader(fileName))
                    {
                        return new PaieExpertComptableEnvoi(sr.ReadToEnd());
                    }
                return null;
            }

            /// <summary>
            /// A null or empty option leaves this thread's current instance in place.
            /// </summary>
            public static void Init(string option)
            {
                if (!string.IsNullOrEmpty(option))
                    InfosPaieExpertComptableEnvoi = new PaieExpertComptableEnvoi(option);
            }

            private string _getNomFichier(UbiDate dateDeclaration,string referenceEnvoi)
            {
                // referenceEnvoi is used as a composite format string, with the declaration date
                // as argument {0}. With key 10 set to "DOS1" and a reference of "R{0:yyyy}", the
                // name is "DOS1_R" plus the year plus ".txt". Unbalanced braces in the reference
                // make string.Format throw FormatException. A missing key 10 throws
                // KeyNotFoundException, which is why both Make methods check for it first.
                return _entete[10] + "_" + string.Format(referenceEnvoi,UbiDate.ToNullableDateTime(dateDeclaration)) + ".txt";
            }

            /// <summary>
            /// Produces four lines: a fixed routing line, the portal target path, the logical
            /// location of the backup copy and the sender taken from key 15. For test sends the
            /// target ends in ".dsntest" instead of ".dsn", for example
            /// "dsn\depot\multi_distribution\&lt;key 8&gt;\DOS1_R2024.dsntest".
            /// </summary>
            private string _makeInfosTechniquesPortail(bool test,string nomFichier,string repertoireLogique)
            {
                var buffer = new StringBuilder();

                buffer.AppendLine("fr/atlas/dgi");
                buffer.AppendLine(string.Format("dsn\\depot\\multi_distribution\\{0}\\{1}.dsn{2}",_entete[8],Path.GetFileNameWithoutExtension(nomFichier),test ? "test" : null));
                buffer.AppendLine(string.Format("{0}\\{1}",repertoireLogique,nomFichier));
                buffer.AppendLine("expédié par " + _entete[15]);

                return buffer.ToString();
            }

            /// <summary>
            /// Formats the number on two digits, so field 3 becomes "+03=value". A null value gives
            /// "+03=".
            /// </summary>
            private static void _addInfoEntete(StringBuilder fluxEnvoi,short numero,string value)
            {
                fluxEnvoi.Append(string.Format("+{0:00}={1}",numero,value));
            }

            /// <summary>
            /// Gives the end of the declared period. For natures 01 and 06 it is the last day of
            /// the declaration month, or null when there is no date. For 02 and 07 it is the
            /// contract end, and for 04 it is the forecast end. Any other code, including 05 and
            /// 08, uses the return-to-work date. MakeEnvoi and MakeDepot use this value for header
            /// field 18 and for the log line.
            /// </summary>
            private static string _makeFluxEnvoiPeriodeDeclaration(UbiDate dateDeclaration,string natureDSN,string finContrat,string finPrevisionnelle,string dateReprise)
            {
                string fluxEnvoiPeriodeDeclaration = null;
                if (natureDSN == "01" || natureDSN == "06")
                {
                    if (dateDeclaration != null)
                        fluxEnvoiPeriodeDeclaration = string.Format("{0:dd/MM/yyyy}",dateDeclaration.EndOfMonth);
                }
                else if (natureDSN == "02" || natureDSN == "07")
                    fluxEnvoiPeriodeDeclaration = DADSUDateHelper.AfficheDate(finContrat);
                else if (natureDSN == "04")
                    fluxEnvoiPeriodeDeclaration = DADSUDateHelper.AfficheDate(finPrevisionnelle);
                else
                    fluxEnvoiPeriodeDeclaration = DADSUDateHelper.AfficheDate(dateReprise);
                return fluxEnvoiPeriodeDeclaration;
            }

            /// <summary>
            /// Translates the nature and type codes into labels, and passes unknown codes through
            /// unchanged. A fraction of exactly two characters is split around a slash. For
            /// example, natures "01", type "01" and fraction "11" give "MENSUEL - Normal - 1/1".
            /// </summary>
            private static string _makeFluxInfosFlux(string natureDSN,string typeDeclaration,string numeroFraction)
            {
                var natureFlux = natureDSN;
                if (natureDSN == "01")
                    natureFlux = "MENSUEL";
                else if (natureDSN == "02" || natureDSN == "07")
                    natureFlux = "EVE FCT";
                else if (natureDSN == "04")
                    natureFlux = "EVE ARRET";
                else if(natureDSN == "05")
                    natureFlux = "EVE REPRISE";
                else if(natureDSN == "06")
                    natureFlux = "HISTORIQUE";
                else if(natureDSN == "08")
                    natureFlux = "EVE SADV";

                var typeDeclarationFlux = typeDeclaration;
                if (typeDeclaration == "01")
                    typeDeclarationFlux = "Normal";
                else if (typeDeclaration == "02")
                    typeDeclarationFlux = "Normal Néant";
                else if (typeDeclaration == "03")
                    typeDeclarationFlux = "A&R Intégral";
                else if (typeDeclaration == "04")
                    typeDeclarationFlux = "Annule";
                else if (typeDeclaration == "05")
                    typeDeclarationFlux = "A&R Néant";

                var fractionFlux = numeroFraction;
                // A fraction that is null, empty or of any other length is printed as given.
                if (!string.IsNullOrEmpty(numeroFraction) && numeroFraction.Length == 2)
                    fractionFlux = numeroFraction[0] + "/" + numeroFraction[1];

                return string.Format("{0} - {1} - {2}",natureFlux,typeDeclarationFlux,fractionFlux);
            }

            /// <summary>
            /// Escapes the three characters that separate header fields ('+') and end the header
            /// ("'"). '?' is doubled first, so the '?' characters added by the later replacements
            /// are not escaped again: "A+B'?" becomes "A?+B?'??". A null input returns null.
            /// </summary>
            private string MajCaractereEchappement(String chaine)
            {
                return chaine?.Replace("?","??").Replace("+","?+").Replace("'","?'");
            }

            /// <summary>
            /// Output is "DOC", then fields 1 to 35 each written as "+NN=value", then "'" and a
            /// newline, then the untouched flux. Only free-text fields pass through
            /// MajCaractereEchappement; dates, codes and identifiers are written as they are.
            /// </summary>
            private string _makeFluxEnvoi(string flux,UbiDate dateDeclaration,VersionDSN versionNorme,string destinataire,string sirenEmetteur,string nicEmetteur,string raisonSocialeEmetteur,string natureDSN,string typeDeclaration,string sirenDeclarant,string nicDeclarant,string nicEtablissement,string codeSalarie,string nomSalarie,string prenomSalarie,string debutContrat,string finContrat,string dernierJourTravaille,string finPrevisionnelle,string dateReprise,string numeroFraction,string siretNetEntreprise,string nomNetEntreprise,string prenomNetEntreprise,string raisonSocialeEntreprise,string numeroOrdreDeclaration)
            {
                var fluxEnvoi = new StringBuilder();

                fluxEnvoi.Append("DOC");

                // Every field number in the range is written exactly once and in order, because
                // the position of each field carries its meaning.
                for (short numeroEntete = 1; numeroEntete <= _nbMaxEntete; numeroEntete++)
                {
                    switch (numeroEntete)
                    {
                        case 3:
                            // Field 3 is the date of the send and field 24 its time, both read
                            // from the local clock when the header is built.
                            _addInfoEntete(fluxEnvoi,numeroEntete,string.Format("{0:dd/MM/yyyy}",System.DateTime.Now));
                            continue;
                        case 4:
                            _addInfoEntete(fluxEnvoi,numeroEntete,string.Format("{0:yyyy}",dateDeclaration));
                            continue;
                        case 5:
                            _addInfoEntete(fluxEnvoi,numeroEntete,versionNorme.ToString());
                            continue;
                        case 6:
                            // Any recipient other than "02", including null, is labelled RG.
                            _addInfoEntete(fluxEnvoi,numeroEntete,destinataire == "02" ? "MSA" : "RG");
                            continue;
                        case 7:
                            _addInfoEntete(fluxEnvoi,numeroEntete,"DSN");
                            continue;
                        case 11:
                            _addInfoEntete(fluxEnvoi,numeroEntete,!string.IsNullOrEmpty(raisonSocialeEntreprise) ? MajCaractereEchappement(raisonSocialeEntreprise) : raisonSocialeEntreprise);
                            continue;
                        case 16:
                            _addInfoEntete(fluxEnvoi,numeroEntete,_makeFluxInfosFlux(natureDSN,typeDeclaration,numeroFraction));
                            continue;
                        case 17:
                            // Start of the period. Monthly and historical declarations use the
                            // first day of the month. Contract-end events use the contract start.
                            // Every other nature, stoppage and return to work included, uses the
                            // last day worked.
                            var fluxEnvoiPeriodeDebut = (string)null;
                            if (natureDSN == "01" || natureDSN == "06")
                            {
                                if (dateDeclaration != null)
                                    fluxEnvoiPeriodeDebut = string.Format("{0:dd/MM/yyyy}",dateDeclaration.BegOfMonth);
                            }
                            else if (natureDSN == "02" || natureDSN == "07")
                                fluxEnvoiPeriodeDebut = DADSUDateHelper.AfficheDate(debutContrat);
                            else
                                fluxEnvoiPeriodeDebut = DADSUDateHelper.AfficheDate(dernierJourTravaille);
                            _addInfoEntete(fluxEnvoi,numeroEntete,fluxEnvoiPeriodeDebut);
                            continue;
                        case 18:
                            _addInfoEntete(fluxEnvoi,numeroEntete,_makeFluxEnvoiPeriodeDeclaration(dateDeclaration,natureDSN,finContrat,finPrevisionnelle,dateReprise));
                            continue;
                        case 24:
                            _addInfoEntete(fluxEnvoi,numeroEntete,string.Format("{0:HHmmss}",System.DateTime.Now));
                            continue;
                        case 28:
                            // Employee identity is only filled for event natures 02, 07, 04 and
                            // 05, in the form "Name First name (code)". For other natures the
                            // field stays empty.
                            var infosSalarie = (string)null;
                            if (natureDSN == "02" || natureDSN == "07" || natureDSN == "04" || natureDSN == "05")
                                infosSalarie = string.Format("{0} {1} ({2})",nomSalarie,prenomSalarie,codeSalarie);
                            _addInfoEntete(fluxEnvoi,numeroEntete,!string.IsNullOrEmpty(infosSalarie) ? MajCaractereEchappement(infosSalarie) : infosSalarie);
                            continue;
                        case 30:
                            _addInfoEntete(fluxEnvoi,numeroEntete,sirenDeclarant + nicDeclarant);
                            continue;
                        case 31:
                        // Fields 12 and 31 both carry the declarant SIREN followed by the
                        // establishment NIC. Field 30 uses the declarant NIC instead.
                        case 12:
                            _addInfoEntete(fluxEnvoi,numeroEntete,sirenDeclarant + nicEtablissement);
                            continue;
                        case 32:
                            _addInfoEntete(fluxEnvoi,numeroEntete,siretNetEntreprise);
                            continue;
                        case 33:
                            _addInfoEntete(fluxEnvoi,numeroEntete,!string.IsNullOrEmpty(nomNetEntreprise) ? MajCaractereEchappement(nomNetEntreprise) : nomNetEntreprise);
                            continue;
                        case 34:
                            _addInfoEntete(fluxEnvoi,numeroEntete,!string.IsNullOrEmpty(prenomNetEntreprise) ? MajCaractereEchappement(prenomNetEntreprise) : prenomNetEntreprise);
                            continue;
                        case 35:
                            // The "B" format gives a GUID in braces, upper-cased here, and a new
                            // value is made on each call, so two sends of the same flux get
                            // different headers.
                            _addInfoEntete(fluxEnvoi,numeroEntete,Guid.NewGuid().ToString("B").ToUpper());
                            continue;
                        default:
                            String valeurSupplementaire;
                            if (_entete.TryGetValue(numeroEntete,out valeurSupplementaire))
                                _addInfoEntete(fluxEnvoi,numeroEntete,valeurSupplementaire);
                            else
                                fluxEnvoi.Append("+");
                            continue;
                    }
                }
                // The flux after the header is not escaped.
                fluxEnvoi.AppendLine("'");
                fluxEnvoi.Append(flux);
                return fluxEnvoi.ToString();
            }

            /// <summary>
            /// Checks keys 8, 10 and 15 first, because the file name, the descriptor and the log
            /// line read them with the indexer. Files are written in this order: the backup copy
            /// with the header, then the descriptor in the mail-out folder, then the log line. A
            /// failure stops the sequence, but files already written stay on disk.
            /// </summary>
            public bool MakeEnvoi(string referenceEnvoi,string flux,UbiDate dateDeclaration,NatureDSN nature,bool test,VersionDSN versionNorme,string destinataire,string sirenEmetteur,string nicEmetteur,string raisonSocialeEmetteur,string natureDSN,string typeDeclaration,string sirenDeclarant,string nicDeclarant,string nicEtablissement,string codeSalarie,string nomSalarie,string prenomSalarie,string debutContrat,string finContrat,string dernierJourTravaille,string finPrevisionnelle,string dateReprise,string numeroFraction,string siretNetEntreprise,string nomNetEntreprise,string prenomNetEntreprise,string raisonSocialeEntreprise,string numeroOrdreDeclaration,UbiErrorContainer errorContainer)
            {
                if (!_entete.ContainsKey(8))
                {
                    errorContainer.AddError("Le coolID du cabinet n'est pas renseigné.");
                    return false;
                }

                if (!_entete.ContainsKey(10))
                {
                    errorContainer.AddError("Le code dossier n'est pas renseigné.");
                    return false;
                }

                if (!_entete.ContainsKey(15))
                {
                    errorContainer.AddError("Le collaborateur n'est pas renseigné.");
                    return false;
                }

                var fluxEnvoi = _makeFluxEnvoi(flux,dateDeclaration,versionNorme,destinataire,sirenEmetteur,nicEmetteur,raisonSocialeEmetteur,natureDSN,typeDeclaration,sirenDeclarant,nicDeclarant,nicEtablissement,codeSalarie,nomSalarie,prenomSalarie,debutContrat,finContrat,dernierJourTravaille,finPrevisionnelle,dateReprise,numeroFraction,siretNetEntreprise,nomNetEntreprise,prenomNetEntreprise,raisonSocialeEntreprise,numeroOrdreDeclaration);
                var nomFichier = _getNomFichier(dateDeclaration,referenceEnvoi);

                // The backup copy holds the full headed flux, not the raw flux.
                if (!_writeFile(_repertoireBackup(_repertoireBackupRacine,dateDeclaration,nature),nomFichier,fluxEnvoi,errorContainer,"Répertoire Backup non renseigné."))
                    return false;

                // The descriptor is named after the data file with "_DSN" added, so
                // "DOS1_R2024.txt" gives "DOS1_R2024_DSN.txt". Its logical path uses REP_ORDRE
                // when set and falls back to the backup root. Either way it gets the same nature
                // and MMyy subfolders as the physical copy.
                if (
                    !_writeFile(_repertoireMailOut,Path.Combine(Path.GetDirectoryName(nomFichier),Path.GetFileNameWithoutExtension(nomFichier) + "_DSN.txt"),_makeInfosTechniquesPortail(test,nomFichier,_repertoireBackup(!string.IsNullOrEmpty(_repertoireBackupLogique) ? _repertoireBackupLogique : _repertoireBackupRacine,dateDeclaration,nature)),errorContainer,"Répertoire MailOut non renseigné.")
                    )
                    return false;

                var infosFlux = _makeFluxInfosFlux(natureDSN,typeDeclaration,numeroFraction);
                var periode = _makeFluxEnvoiPeriodeDeclaration(dateDeclaration,natureDSN,finContrat,finPrevisionnelle,dateReprise);

                // viaPortail is true here, so the log line ends with "via portail".
                if (!_writeEdiLogFile(_repertoireEdiLog,nomFichier,nature,infosFlux,periode,raisonSocialeEntreprise,_entete[15],destinataire,test,true,errorContainer,"Répertoire EdiLog non renseigné."))
                    return false;

                return true;
            }


            /// <summary>
            /// Copies the raw flux, with no header, into the manual folder and then into the dated
            /// backup folder, and logs the deposit as manual. Key 8 is not checked because no
            /// portal descriptor is written. As in MakeEnvoi, files written before a failure are
            /// kept.
            /// </summary>
            public bool MakeDepot(string referenceEnvoi,string flux,UbiDate dateDeclaration,NatureDSN nature,bool test,string destinataire,string raisonSocialeEntreprise,string natureDSN,string typeDeclaration,string finContrat,string finPrevisionnelle,string dateReprise,string numeroFraction,UbiErrorContainer errorContainer)
            {
                // Keys 10 and 15 are read later with the dictionary indexer, so a missing key is
                // reported as an error before any file is written.
                if (!_entete.ContainsKey(10))
                {
                    errorContainer.AddError("Le code dossier n'est pas renseigné.");
                    return false;
                }

                if (!_entete.ContainsKey(15))
                {
                    errorContainer.AddError("Le collaborateur n'est pas renseigné.");
                    return false;
                }

                var nomFichier = _getNomFichier(dateDeclaration,referenceEnvoi);

                // The manual folder is written first. If REP_MANUEL is missing, nothing is written
                // at all.
                if (!_writeFile(_repertoireManuel,nomFichier,flux,errorContainer,"Répertoire Manuel non renseigné."))
                    return false;

                if (!_writeFile(_repertoireBackup(_repertoireBackupRacine,dateDeclaration,nature),nomFichier,flux,errorContainer,"Répertoire Backup non renseigné."))
                    return false;

                var infosFlux = _makeFluxInfosFlux(natureDSN,typeDeclaration,numeroFraction);
                var periode = _makeFluxEnvoiPeriodeDeclaration(dateDeclaration,natureDSN,finContrat,finPrevisionnelle,dateReprise);

                // viaPortail is false here, so the log line ends with "dépôt manuel".
                if (!_writeEdiLogFile(_repertoireEdiLog,nomFichier,nature,infosFlux,periode,raisonSocialeEntreprise,_entete[15],destinataire,test,false,errorContainer,"Répertoire EdiLog non renseigné."))
                    return false;

                return true;
            }
        }
    }
}
