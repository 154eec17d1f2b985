/*
 * Builds, for one month, two XML files per establishment from the month's monthly DSN
 * declarations: an employee file with one SALARIE row per part-time-activity employee, and an
 * hours file whose header also carries the month and year. DoExport picks the declarations with
 * GetDSNsMensuelles, opens or reuses each establishment's two documents, and calls AddDonneesDSN
 * for each declaration. AddDonneesDSN loads the declaration with EditionCallback, which uses
 * SalarieValidePourExport and InitDonneesSalarie to collect qualifying employees into the shared
 * _salariesTempsPartiel list, and then turns that list into XML rows. Instance fields carry state
 * between these steps, so GetDSNsMensuelles must run before the period fields are read. An
 * establishment with a rejected employee has its files dropped before saving.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using static AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNPaie;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Instance fields carry state across the calls of one export. The establishment prefix cache
    /// is kept between DoExport calls, while the error set is cleared at the start of each.
    /// </summary>
    public class ExportXmlSalariesTempsPartiel
    {
        private  DSNPaieManager _dsnPaieManager;
        /// <summary>
        /// Used by EditionCallback and InitDonneesSalarie, which get no manager argument. It is the
        /// manager given to the constructor, not the one passed to DoExport.
        /// </summary>
        private  IPaieMainManager _paieManager;
        /// <summary>
        /// Filled by EditionCallback while a declaration loads and reset to null before each load.
        /// Null means no qualifying employee was found.
        /// </summary>
        private List<DonneesSalarieTempsPartiel> _salariesTempsPartiel;
        private IDSNMensuelle _dsnMensuelle;
        /// <summary>
        /// Running total of the nature-019 remuneration durations for the employee being read.
        /// EditionCallback resets it to zero, SalarieValidePourExport sums into it, and
        /// InitDonneesSalarie copies it into HeuresChomees.
        /// </summary>
        private decimal _salarieHeuresChomees;
        /// <summary>
        /// Zero-padded month and year of the period, written into the MOIS and ANNEE header of each
        /// hours document. DoExport sets them before GetNewXDoc(false) is first called.
        /// </summary>
        private string _moisDsn, _anneeDsn;
        private string _pathFilePartiel;
        /// <summary>
        /// Payroll heading code whose first bulletin line supplies the hourly rate in
        /// InitDonneesSalarie.
        /// </summary>
        private string _codeRubriquePaie;
        /// <summary>
        /// Set by GetDSNsMensuelles and read by DoExport and InitDonneesSalarie to select the
        /// processed month.
        /// </summary>
        private UbiDate _periodeATraiter;

        /// <summary>
        /// Arrangement-form codes read from the last contract. CorrespondanceFormeAmenagement maps
        /// them to the labels below; 09 has no label of its own and shares the 02 label.
        /// </summary>
        private const string formeAmenagementEnum01 = "01";
        private const string formeAmenagementEnum02 = "02";
        private const string formeAmenagementEnum03 = "03";
        private const string formeAmenagementEnum04 = "04";
        private const string formeAmenagementEnum05 = "05";
        private const string formeAmenagementEnum06 = "06";
        private const string formeAmenagementEnum07 = "07";
        private const string formeAmenagementEnum08 = "08";
        private const string formeAmenagementEnum09 = "09";
        private const string formeAmenagementEnum10 = "10";
        private const string formeAmenagementEnum01Correspondance = "FHEBD";
        private const string formeAmenagementEnum02Correspondance = "HORSAM";
        private const string formeAmenagementEnum03Correspondance = "DEQ";
        private const string formeAmenagementEnum04Correspondance = "FMENS";
        private const string formeAmenagementEnum05Correspondance = "FHJOURS";
        private const string formeAmenagementEnum06Correspondance = "FHANNUEL";
        private const string formeAmenagementEnum07Correspondance = "CYCL";
        private const string formeAmenagementEnum08Correspondance = "MODULATION";
        private const string formeAmenagementEnum10Correspondance = "PN";

        /// <summary>
        /// Category codes from the contract, which CorrespondanceCsp folds into five output codes.
        /// For example, 05 and 06 both give 02, and 64, 65 and 81 all give 04.
        /// </summary>
        private const string cspEnum07 = "07";
        private const string cspEnum05 = "05";
        private const string cspEnum06 = "06";
        private const string cspEnum04 = "04";
        private const string cspEnum03 = "03";
        private const string cspEnum64 = "64";
        private const string cspEnum65 = "65";
        private const string cspEnum81 = "81";
        private const string cspEnum61 = "61";
        private const string cspEnum07Correspondance = "01";
        private const string cspEnum05Correspondance = "02";
        private const string cspEnum06Correspondance = "02";
        private const string cspEnum03Correspondance = "03";
        private const string cspEnum04Correspondance = "03";
        private const string cspEnum64Correspondance = "04";
        private const string cspEnum65Correspondance = "04";
        private const string cspEnum81Correspondance = "04";
        private const string cspEnum61Correspondance = "05";

        /// <summary>
        /// Caches the file-name prefix per establishment so each establishment is looked up once.
        /// Only establishments that were found get cached, so a missing one is looked up again on
        /// each call.
        /// </summary>
        private Dictionary<Guid, string> _prefixeEtablissement = new Dictionary<Guid, string>();
        /// <summary>
        /// Establishments where at least one declaration had a rejected employee. Membership stops
        /// a later valid declaration of the same establishment from marking it for generation.
        /// </summary>
        private HashSet<Guid> _etablissementsEnErreur = new HashSet<Guid>();

        public ExportXmlSalariesTempsPartiel(IPaieMainManager currentManager)
        {
            _paieManager = currentManager;
        }

        /// <summary>
        /// Returns the month's declarations to export, sorted by establishment, or null when the
        /// query finds none.
        /// </summary>
        private List<IDSNMensuelle> GetDSNsMensuelles(IPaieMainManager paieMainManager, UbiDate periodeATraiter)
        {
            List<IDSNMensuelle> finaleDSNMensuelles = null;
            List <IDSNMensuelle> listDSNMensuelleAEditer= new List<IDSNMensuelle>();
            _periodeATraiter = periodeATraiter;
            // The helper keeps the last declaration of cancel-and-replace chains among all
            // declarations from the start to the end of the month. _periodeATraiter is stored
            // first because later steps read it.
            var filtreInitialisee = DSNPaieHelper.GetDSNsMensuellesLastAnnuleEtRemplace(paieMainManager.DeclarationDSNManager.GetDSNMensuelles(CstDSNAncetre.ScriptEgalFiltreSuivi(DeclarationsHelper.FiltreEnum.Toutes, periodeATraiter.BegOfMonth, periodeATraiter.EndOfMonth), null, null)).ToList();
            if (filtreInitialisee == null || filtreInitialisee?.Count == 0)
            {
                return null;
            }

            // Sent declarations that are initialised, not PASRAU and not of the cancelling type
            // are always kept.
            finaleDSNMensuelles = filtreInitialisee.FindAll(dsn => dsn.Initialisee && !dsn.EstPASRAU && dsn.Statut == StatutDSN.Envoyee && dsn.TypeDeclaration != TypeDeclarationDSN.Annule); 
            listDSNMensuelleAEditer.AddRange(finaleDSNMensuelles);

            // In-progress declarations pass the same filters. They then compete with already kept
            // declarations that share establishment, date, regime and fraction number.
            foreach (IDSNMensuelle dsn in filtreInitialisee.FindAll(dsn => dsn.Initialisee && !dsn.EstPASRAU && dsn.Statut == StatutDSN.EnCours && dsn.TypeDeclaration != TypeDeclarationDSN.Annule))
            {
                IDSNMensuelle find = null;
                if (listDSNMensuelleAEditer.Count > 0)   // Onpeut enlever mais le count le met avant et il évite de refaire la requete.
                {
                    // Looks for another kept declaration with the same key. The InstanceId test
                    // stops a declaration from matching itself.
                    IDSNMensuelle dsnV = listDSNMensuelleAEditer.Find(dsnRef => dsnRef.InstanceId != dsn.InstanceId 
                                                                                && dsnRef.IdEtablissement == dsn.IdEtablissement 
                                                                                && dsnRef.Date == dsn.Date 
                                                                                && dsnRef.Regime == dsn.Regime 
                                                                                && dsnRef.NumeroFraction == dsn.NumeroFraction);		// On recherche si lié à liste

                    if (dsnV != null)
                    {
                        // A kept in-progress declaration is replaced in place by this one when
                        // this one was created later, comparing creation date first and then
                        // creation time. A kept sent declaration is never replaced, so a sent and
                        // an in-progress declaration for the same fraction leave only the sent
                        // one.
                        if (dsnV.Statut != StatutDSN.Envoyee && (dsnV.DateCreation < dsn.DateCreation || (dsnV.DateCreation == dsn.DateCreation && dsnV.HeureCreation < dsn.HeureCreation)))
                        {
                            // Succède à la DSNValid sur le même index
                            int index = listDSNMensuelleAEditer.IndexOf(dsnV);
                            listDSNMensuelleAEditer.Remove(dsnV);
                            listDSNMensuelleAEditer.Insert(index, dsn);
                        }
                        // When a match exists, this declaration has either taken its slot above or
                        // is dropped, so it is not appended below.
                        find = null;
                    }
                    else
                    {
                        find = dsn;
                    }
                }
                else
                {
                    find = dsn;
                }

                // A declaration with no match is appended; Contains guards against adding it
                // twice.
                if (find != null && !listDSNMensuelleAEditer.Contains(find))
                { 
                    listDSNMensuelleAEditer.Add(dsn); 
                }
            }

            // Sorting by establishment puts all declarations of an establishment next to each
            // other, and DoExport walks them in this order.
            listDSNMensuelleAEditer.Sort(delegate (IDSNMensuelle dsn1, IDSNMensuelle dsn2) { return dsn1.IdEtablissement.CompareTo(dsn2.IdEtablissement); });

            return listDSNMensuelleAEditer;
        }

        /// <summary>
        /// Builds the full output path: path + SIRET + "_ " + company name + "_SALARIE_" or
        /// "_HEURES_" + month + "-" + year + ".xml", with the month not zero-padded. Declarations
        /// of one establishment and month therefore get the same name and share one document.
        /// </summary>
        private string GetNomFichier(IPaieMainManager paieMainManager, IDSNMensuelle dsn, bool fichierSalarie)
        {
            string prefixe = null;
            if (_prefixeEtablissement.ContainsKey(dsn.IdEtablissement))
            {
                prefixe = _prefixeEtablissement[dsn.IdEtablissement];
            }
            else
            {
                // When the establishment is not found, the prefix stays null and string.Format
                // writes it as empty, leaving only the suffix after the path.
                IEtablissement etab = paieMainManager.DossierManager.GetEtablissementByPK(dsn.IdEtablissement);
                if (etab !=null)
                {
                    prefixe = etab.Siret + "_ " + etab.RaisonSociale;
                    _prefixeEtablissement.Add(etab.InstanceId, prefixe);
                }
            }

            if (fichierSalarie)
            {
                prefixe = string.Format("{0}{1}_SALARIE_{2}-{3}.xml", _pathFilePartiel, prefixe, dsn.Date.Month, dsn.Date.Year);
            }
            else
            {
                prefixe = string.Format("{0}{1}_HEURES_{2}-{3}.xml", _pathFilePartiel, prefixe, dsn.Date.Month, dsn.Date.Year);
            }

            return prefixe;
        }

        /// <summary>
        /// Exports one declaration: it loads it, appends a row per qualifying employee to the given
        /// documents, sets the establishment's generation flag and registers both documents in
        /// donneesDSN under their file names. Any exception is caught and reported as an error
        /// instead of propagating.
        /// </summary>
        public void AddDonneesDSN(IPaieMainManager paieMainManager, PaieOutils.InfosLogicielPaie infosLogicielPaie, IDSNMensuelle dsn, Dictionary<Guid, Dictionary<string, XDocument>> donneesDSN, Dictionary<Guid, bool> etablissementsAGenerer, XDocument xDocSalarie, XDocument xDocHeures, UbiErrorContainer errorsContainer)
        {
            try
            {
                // A new DSNPaieManager is created per declaration. InitDonneesSalarie reads
                // _dsnMensuelle during the load, so it is set before loading.
                _dsnPaieManager = new DSNPaieManager(dsn, infosLogicielPaie);

                _dsnMensuelle = dsn;
                _salariesTempsPartiel = null;

                // _salariesTempsPartiel is reset just before this load and read just after it, so
                // it holds exactly the employees EditionCallback accepted for this declaration.
                bool calculer = _dsnPaieManager.ChargementClient_PourEdition<LectureCallBackArgs>(infosLogicielPaie.MarqueLogicielPaie, EditionCallback, 0);

                XElement xElemSalarie;
                XElement xElemHeures;
                // Reuses the existing LISTESALARIE element when the document already holds rows
                // from another declaration of the same establishment and month. Rows from several
                // fractions thus accumulate in one list.
                if (!xDocSalarie.Root.Elements("LISTESALARIE").Any())
                {
                    xElemSalarie = new XElement("LISTESALARIE");
                    xDocSalarie.Root.Add(xElemSalarie);
                }
                else
                {
                    // Single throws if two LISTESALARIE elements exist; only this method adds
                    // them, and it adds at most one per document.
                    xElemSalarie = xDocSalarie.Root.Elements("LISTESALARIE").Single();
                }

                if (!xDocHeures.Root.Elements("LISTESALARIE").Any())
                {
                    xElemHeures = new XElement("LISTESALARIE");
                    xDocHeures.Root.Add(xElemHeures);
                }
                else
                {
                    xElemHeures = xDocHeures.Root.Elements("LISTESALARIE").Single();
                }

                bool aExporter = true;
                bool etablissementSansSalarieAExporter=false;
                IEtablissement etab = paieMainManager.DossierManager.GetEtablissementByPK(dsn.IdEtablissement);
                StringBuilder sb = new StringBuilder();
                // A null or empty list goes to the else branch as an establishment with nothing to
                // export.
                if (_salariesTempsPartiel?.Count > 0)
                {
                    if (etab != null) errorsContainer.AddInformation(string.Format("Traitement établissement {0} - {1} - Fraction {2} - {3}...\r\n", etab.Nic, etab.Code, _dsnMensuelle.NumeroFraction, etab.RaisonSociale));
                    foreach (DonneesSalarieTempsPartiel donneesTempsPartiel in _salariesTempsPartiel)
                    {
                        // An employee with no mapped category or no arrangement form is reported
                        // and makes the whole declaration unexportable. The loop continues so
                        // every such employee is listed, while rows of earlier valid employees are
                        // already in the documents.
                        if (donneesTempsPartiel.Csp==null)
                        {
                            errorsContainer.AddInformation("Le salarié " + donneesTempsPartiel.Prenom + " " + donneesTempsPartiel.Nom +" ("+ donneesTempsPartiel.Matricule +") n'a pas de Catégorie socio professionnelle de renseignée (S21.G00.40.002 ou S21.G00.40.008)");
                            aExporter = false;
                        }
                        else if (donneesTempsPartiel.SansFormeAmenagement)
                        {
                            errorsContainer.AddInformation("Le salarié " + donneesTempsPartiel.Prenom + " " + donneesTempsPartiel.Nom + " (" + donneesTempsPartiel.Matricule + ") n'a pas de Forme d'Aménagement de renseignée (S21.G00.40.078)");
                            aExporter = false;
                        }
                        else
                        {
                            // Accepted names are buffered and reported only if the whole
                            // declaration passes.
                            sb.AppendLine("Prise en compte du salarié " + donneesTempsPartiel.Prenom + " " + donneesTempsPartiel.Nom + " (" + donneesTempsPartiel.Matricule + ")");
                            XElement xElemSalarieRoot;
                            // The two shapes differ only by the QUOTITE element, which is written
                            // when InitDonneesSalarie computed a quota (forms 07 and 08).
                            if (donneesTempsPartiel.SansQuotite)
                            {
                                // Decimals use two places with a comma: ToString follows the
                                // current culture and Replace turns any dot into a comma, so 11.5
                                // becomes "11,50". Elements built without a value, such as
                                // DISNBHEURESAVANTMES, are written empty.
                                xElemSalarieRoot =
                                    new XElement("SALARIE",
                                                 new XElement("SALCODENIR", donneesTempsPartiel.Nir),
                                                 new XElement("SALNOM", donneesTempsPartiel.Nom),
                                                 new XElement("SALPRENOM", donneesTempsPartiel.Prenom),
                                                 new XElement("SALCSP", donneesTempsPartiel.Csp),
                                                 new XElement("DISTXHORAIRE", donneesTempsPartiel.TauxSalarial.ToString("0.00").Replace('.', ',')),
                                                 new XElement("DISNBHEURESAVANTMES"),
                                                 new XElement("DISDUREECONTRACT", donneesTempsPartiel.DisDureeContract),
                                                 new XElement("DISFORMEAMENAGEMENT", donneesTempsPartiel.DisFormAmenagement)
                                        );
                                xElemSalarie.Add(xElemSalarieRoot);
                            }
                            else
                            {
                                xElemSalarieRoot =
                                    new XElement("SALARIE",
                                                 new XElement("SALCODENIR", donneesTempsPartiel.Nir),
                                                 new XElement("SALNOM", donneesTempsPartiel.Nom),
                                                 new XElement("SALPRENOM", donneesTempsPartiel.Prenom),
                                                 new XElement("SALCSP", donneesTempsPartiel.Csp),
                                                 new XElement("DISTXHORAIRE", donneesTempsPartiel.TauxSalarial.ToString("0.00").Replace('.', ',')),
                                                 new XElement("DISNBHEURESAVANTMES"),
                                                 new XElement("DISDUREECONTRACT", donneesTempsPartiel.DisDureeContract),
                                                 new XElement("QUOTITE", donneesTempsPartiel.Quotite.ToString("0.00").Replace('.', ',')),
                                                 new XElement("DISFORMEAMENAGEMENT", donneesTempsPartiel.DisFormAmenagement)
                                        );
                                xElemSalarie.Add(xElemSalarieRoot);
                            }


                            // The hours row leaves the weekly worked and planned hours empty and
                            // fixes the counter at "0,00" and the calculation mode at "0". It
                            // carries the chômé hours total only for forms where
                            // InitDonneesSalarie set it; a null value gives an empty element.
                            XElement xElemSalHeuresRoot =
                                new XElement("SALARIE",
                                            new XElement("SALCODENIR", donneesTempsPartiel.Nir),
                                            new XElement("DUREECONTRACTUELLE", donneesTempsPartiel.DisDureeContract),
                                            new XElement("FORMEAMENAGEMENT", donneesTempsPartiel.DisFormAmenagement),
                                            new XElement("ETAT_COMPTEUR", "0,00"),

                                            new XElement("HEURESTRAVAILLEESSEMAINE1"),
                                            new XElement("HEURESTRAVAILLEESSEMAINE2"),
                                            new XElement("HEURESTRAVAILLEESSEMAINE3"),
                                            new XElement("HEURESTRAVAILLEESSEMAINE4"),
                                            new XElement("HEURESTRAVAILLEESSEMAINE5"),
                                            new XElement("DUREEPREVUEAUPLANNINGSEMAINE1"),
                                            new XElement("DUREEPREVUEAUPLANNINGSEMAINE2"),
                                            new XElement("DUREEPREVUEAUPLANNINGSEMAINE3"),
                                            new XElement("DUREEPREVUEAUPLANNINGSEMAINE4"),
                                            new XElement("DUREEPREVUEAUPLANNINGSEMAINE5"),
                                            new XElement("TOTALDESHEURESAINDEMNISERDANSLEMOIS", donneesTempsPartiel.HeuresChomees),
                                            new XElement("MODEDECALCULDESHEURESCHOMEES", "0"),
                                            new XElement("MOYENNEHEBDOMADAIREDESHEURESTRAVAILLEES")
                                );
                            xElemHeures.Add(xElemSalHeuresRoot);
                        }
                    }
                }
                else
                {
                    // No employee qualified: the declaration is skipped without marking the
                    // establishment in error, so its flag keeps any value set by another
                    // declaration.
                    aExporter = false;
                    etablissementSansSalarieAExporter = true;
                }

                if (!aExporter)
                {
                    // Only a rejected employee marks the establishment as failed. The set entry
                    // makes the failure stick for the rest of this export, and the false flag
                    // makes DoExport drop its files when it saves them itself.
                    if (!etablissementSansSalarieAExporter)
                    {
                        _etablissementsEnErreur.Add(dsn.IdEtablissement);
                        etablissementsAGenerer[dsn.IdEtablissement] = false;
                    }
                    if (etab != null)
                    {
                        if (etablissementSansSalarieAExporter)
                        { 
                            errorsContainer.AddInformation(string.Format("L'établissement {0} - {1} - Fraction {2} - {3} n'a pas de salariés à exporter...\r\n", etab.Nic, etab.Code, _dsnMensuelle.NumeroFraction, etab.RaisonSociale));
                        }
                        else
                        {
                            errorsContainer.AddInformation(string.Format("\r\nL'établissement {0} - Fraction {1} - {2} présente des erreurs et ne peut être généré", etab.Code, _dsnMensuelle.NumeroFraction, etab.RaisonSociale));
                        }
                    }
                }
                else
                {
                    // It is reached only when every employee passed. Marking the establishment
                    // here, unless another of its declarations was rejected, is what keeps its
                    // files from being removed in DoExport. etab comes from a lookup and is used
                    // without a null check.
                    etablissementsAGenerer[etab.InstanceId] = !_etablissementsEnErreur.Contains(etab.InstanceId);

                    // Accepted-employee messages are emitted only now that the whole declaration
                    // has passed.
                    if (sb.Length > 0) errorsContainer.AddInformation(sb.ToString());

                    // Registering here covers the first establishment's documents, which DoExport
                    // uses without adding them to donneesDSN. For other establishments the names
                    // are already registered and nothing changes.
                    string nomFichierSalarie = GetNomFichier(paieMainManager, dsn, true);
                    string nomFichierHeures = GetNomFichier(paieMainManager, dsn, false);

                    // Ajout dans le dico s'il n'existe pas déja
                    if (!donneesDSN.ContainsKey(dsn.IdEtablissement))
                    {
                        donneesDSN.Add(dsn.IdEtablissement, new Dictionary<string, XDocument>());
                    }


                    // Ajout du document
                    if (!donneesDSN[dsn.IdEtablissement].ContainsKey(nomFichierSalarie))
                    {
                        donneesDSN[dsn.IdEtablissement].Add(nomFichierSalarie, xDocSalarie);
                    }

                    if (!donneesDSN[dsn.IdEtablissement].ContainsKey(nomFichierHeures))
                    {
                        donneesDSN[dsn.IdEtablissement].Add(nomFichierHeures, xDocHeures);
                    }
                }
            }
            catch (Exception e)
            {
                // The failure is only recorded; the flag and any rows appended before the
                // exception stay as they were.
                errorsContainer.AddError("Erreur lors de la génération : " + e.Message);
            }

        }

        /// <summary>
        /// Creates an empty document rooted at FICHIER. The hours variant also carries MOIS and
        /// ANNEE, so _moisDsn and _anneeDsn must be set first.
        /// </summary>
        private XDocument GetNewXDoc(bool salarie)
        {
            if (salarie)
            {
                return new XDocument(
                    new XDeclaration("1.0", "utf-8", "yes"),
                    new XElement("FICHIER")
                    );
            }
            else
            {
                return new XDocument(
                    new XDeclaration("1.0", "utf-8", "yes"),
                    new XElement("FICHIER",
                                new XElement("MOIS", _moisDsn),
                                new XElement("ANNEE", _anneeDsn)
                    )
                );
            }

        }

        /// <summary>
        /// Standalone entry point: passing no dictionary makes the main overload both collect and
        /// save the files.
        /// </summary>
        public UbiErrorContainer DoExport(IPaieMainManager paieMainManager, PaieOutils.InfosLogicielPaie infosLogicielPaie, string pathFilePartiel, string codeRubriquePaie, UbiDate periodeATraiter)
        {
            return DoExport(paieMainManager, infosLogicielPaie, pathFilePartiel, periodeATraiter, codeRubriquePaie, null);
        }

        /// <summary>
        /// When donneesDSN is supplied, the method only fills it and leaves removal and saving to
        /// the caller. Otherwise it creates the dictionary, drops failed establishments and writes
        /// every remaining document to disk. The returned container holds the progress and error
        /// messages.
        /// </summary>
        public UbiErrorContainer DoExport(IPaieMainManager paieMainManager, PaieOutils.InfosLogicielPaie infosLogicielPaie, string pathFilePartiel, UbiDate periodeATraiter, string codeRubriquePaie, Dictionary<Guid, Dictionary<string, XDocument>> donneesDSN)
        {
            UbiErrorContainer errorsContainer = new UbiErrorContainer();
            bool genererFichiers = false;

            _codeRubriquePaie = codeRubriquePaie;
            // The error set is per run; the prefix cache is not cleared.
            _etablissementsEnErreur.Clear();

            #region Gestion Path de Sortie
            _pathFilePartiel = pathFilePartiel;
            // Appends a trailing backslash so GetNomFichier can join the path and the name
            // directly; for example, C:\out becomes C:\out\. An empty or null path leaves the file
            // names relative.
            if (!string.IsNullOrEmpty(pathFilePartiel) && pathFilePartiel[pathFilePartiel.Length - 1] != '\\')
            {
                _pathFilePartiel = pathFilePartiel + "\\";
            }

            else if (string.IsNullOrEmpty(pathFilePartiel))
            {
                pathFilePartiel = string.Empty;
            }
            #endregion

            if (donneesDSN == null)
            {
                genererFichiers = true;
                donneesDSN = new Dictionary<Guid, Dictionary<string, XDocument>>();
            }

            // GetDSNsMensuelles also sets _periodeATraiter, which the following lines read.
            List<IDSNMensuelle> dsnsMensuelles = GetDSNsMensuelles(paieMainManager, periodeATraiter);
            if (dsnsMensuelles?.Count > 0)
            {
                DateTime maintenant = DateTime.Now;

                // Hour and minute are zero-padded, so 9:05 shows as 09h05.
                errorsContainer.AddInformation(string.Format("\r\nGénération le {0} {1} {2} à {3}h{4} des fichiers XML pour l'activité partielle sur la période {5} {6}"
                                                            , maintenant.Day
                                                            , DADSUDateHelper.GetMoisEnLettre(maintenant.Month)
                                                            , maintenant.Year
                                                            , maintenant.Hour.ToString().PadLeft(2,'0')
                                                            , maintenant.Minute.ToString().PadLeft(2, '0')
                                                            , DADSUDateHelper.GetMoisEnLettre(periodeATraiter.Month)
                                                            , periodeATraiter.Year));

                errorsContainer.AddInformation(string.Format("{0} déclaration(s) pour cette génération. \r\n", dsnsMensuelles?.Count));


                // The initial pair of documents serves the first establishment, whose declarations
                // come first after sorting.
                Guid oldGuidDSN = dsnsMensuelles[0].IdEtablissement;
                // Month 3 gives "03". These values must be ready before GetNewXDoc(false) is
                // called just below.
                _moisDsn = _periodeATraiter.Month.ToString().PadLeft(2, '0');
                _anneeDsn = _periodeATraiter.Year + "";

                XDocument xDocSalarie = GetNewXDoc(true);
                XDocument xDocHeures = GetNewXDoc(false);
                // Each establishment starts at false, and only an AddDonneesDSN call that exported
                // employees can set it true. An establishment whose declarations had no employees
                // stays false and is dropped.
                Dictionary<Guid, bool> etablissementsAGenerer = new Dictionary<Guid, bool>();

                foreach (IDSNMensuelle dsn in dsnsMensuelles)
                {
                    if (!etablissementsAGenerer.ContainsKey(dsn.IdEtablissement))
                    { etablissementsAGenerer.Add(dsn.IdEtablissement, false); }
                    

                    // oldGuidDSN keeps the first establishment and is not reassigned, so this
                    // branch runs for every declaration of any other establishment. The
                    // ContainsKey checks make repeated runs for one establishment fetch the
                    // already registered documents instead of creating new ones.
                    if (oldGuidDSN != dsn.IdEtablissement)
                    {
                        // Cleared here before the next load; AddDonneesDSN also resets it.
                        _salariesTempsPartiel = null;

                        string nomFichierSalarie = GetNomFichier(paieMainManager, dsn,true);
                        string nomFichierHeures = GetNomFichier(paieMainManager, dsn, false);

                        // Ajout dans le dico s'il n'existe pas déja
                        if (!donneesDSN.ContainsKey(dsn.IdEtablissement))
                        {
                            donneesDSN.Add(dsn.IdEtablissement, new Dictionary<string, XDocument>());
                        }


                        // Ajout du document
                        if (!donneesDSN[dsn.IdEtablissement].ContainsKey(nomFichierSalarie))
                        {
                            // A fresh document is created only the first time a file name is seen;
                            // later declarations for the same establishment and month append to
                            // the registered one.
                            xDocSalarie = GetNewXDoc(true);
                            donneesDSN[dsn.IdEtablissement].Add(nomFichierSalarie, xDocSalarie);
                        }
                        else
                        {
                            xDocSalarie = donneesDSN[dsn.IdEtablissement][nomFichierSalarie];
                        }

                        if (!donneesDSN[dsn.IdEtablissement].ContainsKey(nomFichierHeures))
                        {
                            xDocHeures = GetNewXDoc(false);
                            donneesDSN[dsn.IdEtablissement].Add(nomFichierHeures, xDocHeures);
                        }
                        else
                        {
                            xDocHeures = donneesDSN[dsn.IdEtablissement][nomFichierHeures];
                        }
                    }

                    //Pour chaque DSN Mensuelle, je recupère les salariés...
                    AddDonneesDSN(paieMainManager, infosLogicielPaie, dsn, donneesDSN, etablissementsAGenerer, xDocSalarie, xDocHeures, errorsContainer);
                }

                // Pruning and saving happen only when this method created the dictionary.
                if (genererFichiers)
                {
                    bool aExporter = false;

                    // on enleve les fichiers non générés
                    foreach (Guid etabId in etablissementsAGenerer.Keys)
                    {
                        // Removes every establishment still flagged false, covering both those
                        // with a rejected employee and those with nothing to export.
                        if (!etablissementsAGenerer[etabId] && donneesDSN.ContainsKey(etabId)) donneesDSN.Remove(etabId);
                    }


                    errorsContainer.AddInformation("\r\nGénérations des fichiers :");
                    foreach (Guid etabId in donneesDSN.Keys)
                    {
                        foreach (string nomFichier in donneesDSN[etabId].Keys)
                        {
                            aExporter = true;
                            errorsContainer.AddInformation(nomFichier);
                            // Each key is the full path built by GetNomFichier, so Save writes the
                            // document there and overwrites any file already at that path.
                            donneesDSN[etabId][nomFichier].Save(nomFichier);
                        }
                    }

                    // aExporter stays false when no establishment kept any document.
                    if (!aExporter) errorsContainer.AddInformation("\r\nAucun fichier généré.");
                }
            }
            else
            {
                errorsContainer.AddInformation(string.Format("\r\nAucune déclaration valide sur la période {0}-{1} : Aucun fichier généré."
                                                            , DADSUDateHelper.GetMoisEnLettre(periodeATraiter.Month)
                                                            , periodeATraiter.Year));
            }
            
            return errorsContainer;
        }

        /// <summary>
        /// Returns true when any remuneration, across all the employee's pays, belongs to the last
        /// contract, has nature code "019" and has a non-empty duration. It also sums those
        /// durations into _salarieHeuresChomees, so durations 10.5 and 4 give 14.5. The field is
        /// updated only while the sum is non-zero, so a zero total leaves the zero set by
        /// EditionCallback.
        /// </summary>
        private bool SalarieValidePourExport(FDSNSalarie salarie)
        {
            decimal sommeHeuresChomees = new decimal();
            bool salarieTempsPartiel = false;
            foreach (FDSNPaie paie in salarie.Paies)
            {
                foreach (FDSNRemuneration remuneration in paie.Remunerations)
                {
                    // An employee can qualify with a zero total, because the flag depends only on
                    // a duration being present.
                    if (salarie.DernierContrat.Numero == remuneration.NumeroContrat && remuneration.Groupe.CodeNature=="019" && !string.IsNullOrEmpty(remuneration.DureeRenumeration))
                    {
                        salarieTempsPartiel = true;
                        //Addition des heures de Remunération
                        sommeHeuresChomees += remuneration.DureeRenumeration.StringToDecimal();
                        if (sommeHeuresChomees != 0)
                        {
                            _salarieHeuresChomees = sommeHeuresChomees;
                        }
                    }
                }
            }
            return salarieTempsPartiel;
        }

        /// <summary>
        /// Passed to the declaration loading in AddDonneesDSN and acts only on S21.G00.30 groups.
        /// It resolves the payroll employee by code and, when that employee exists and qualifies,
        /// adds their export data to _salariesTempsPartiel.
        /// </summary>
        private void EditionCallback(DSNGroupeCached groupeCached, RubriqueGroupe groupeLu, ListDSNGroupesCached groupesCached, ListDSNRubriquesCached rubriquesCached, UbiErrorContainer errorContainer, ref LectureCallBackArgs args)
        {
            if (groupeLu.Numero == "S21.G00.30")
            {
                // Reset per employee so one employee's hours cannot carry into the next before
                // SalarieValidePourExport recomputes them.
                _salarieHeuresChomees = 0;
                ISalarie salarie = _paieManager.SalariesManager.GetSalarieBySK(groupeLu.CodeSalarie);
                if (salarie != null)
                {
                    // The declaration's own employee record drives the qualification test and most
                    // fields. The payroll employee supplies the social security number, code,
                    // bulletins and contractual hours.
                    FDSNSalarie salVersement = groupeLu.Dsn.FindSalarie(groupeLu);
                    if (SalarieValidePourExport(salVersement))
                    {
                        // The list is created lazily, so it stays null for a declaration with no
                        // qualifying employee.
                        if (_salariesTempsPartiel == null)
                        {
                            _salariesTempsPartiel = new List<DonneesSalarieTempsPartiel>();
                        }

                        _salariesTempsPartiel.Add(InitDonneesSalarie(salVersement,salarie));
                    }
                }
            }
        }
        #region format de sortie
        /// <summary>
        /// Maps an arrangement-form code to its export label. 09 and 02 both give HORSAM, and any
        /// other value, including null, gives null.
        /// </summary>
        private string CorrespondanceFormeAmenagement(string resultRub)
        {
            if (resultRub == formeAmenagementEnum01) { return formeAmenagementEnum01Correspondance; }
            if (resultRub == formeAmenagementEnum03) { return formeAmenagementEnum03Correspondance; }
            if (resultRub == formeAmenagementEnum04) { return formeAmenagementEnum04Correspondance; }
            if (resultRub == formeAmenagementEnum05) { return formeAmenagementEnum05Correspondance; }
            if (resultRub == formeAmenagementEnum06) { return formeAmenagementEnum06Correspondance; }
            if (resultRub == formeAmenagementEnum07) { return formeAmenagementEnum07Correspondance; }
            if (resultRub == formeAmenagementEnum08) { return formeAmenagementEnum08Correspondance; }
            if (resultRub == formeAmenagementEnum09 || resultRub == formeAmenagementEnum02) { return formeAmenagementEnum02Correspondance; }
            if (resultRub == formeAmenagementEnum10) { return formeAmenagementEnum10Correspondance; }

            return null;
        }

        /// <summary>
        /// Maps a category code to its export code: 04 or 03 gives 03, and 61 gives 05. An unknown
        /// code gives null, which lets InitDonneesSalarie try the second contract field.
        /// </summary>
        private string CorrespondanceCsp(string resultRub)
        {
            if (resultRub == cspEnum07) { return cspEnum07Correspondance; }
            if (resultRub == cspEnum05 || resultRub == cspEnum06) { return cspEnum05Correspondance; }
            if (resultRub == cspEnum04 || resultRub == cspEnum03) { return cspEnum03Correspondance; }
            if (resultRub == cspEnum64 || resultRub == cspEnum65 || resultRub == cspEnum81) { return cspEnum64Correspondance; }
            if (resultRub == cspEnum61) { return cspEnum61Correspondance; }

            return null;
        }
        // Init DonnéesSalarié
        private DonneesSalarieTempsPartiel InitDonneesSalarie(FDSNSalarie ficheSalarie, ISalarie salarie)
        {
            // Gathers one employee's export values: identity from the declaration's S21.G00.30
            // data, the hourly rate from the month's bulletin, and duration, category, arrangement
            // form, chômé hours and quota from the last contract.
            DonneesSalarieTempsPartiel donneesTempsPartiel = new DonneesSalarieTempsPartiel();
            #region Récupération Dans Fiche Salarié XML
            // Each data item is matched by its number; a repeated number keeps the last value.
            foreach (RubriqueDonnee donnee in ficheSalarie.Groupe.DonneesEnfantsMessageEnCoursEvaluation)
            {
                if (donnee.Numero == "S21.G00.30.003")//nom
                {
                    donneesTempsPartiel.Nom = donnee.Valeur;
                }

                if (donnee.Numero == "S21.G00.30.004")//Prénom
                {
                    donneesTempsPartiel.Prenom = donnee.Valeur;
                }

                if (donnee.Numero == "S21.G00.30.001")//NIR
                {
                    donneesTempsPartiel.Nir = donnee.Valeur;
                }

                if (donnee.Numero == "S21.G00.30.020")//NTT
                {
                    donneesTempsPartiel.Ntt = donnee.Valeur;
                }
            }

            // When the declaration has no NIR, the NTT value is used. Otherwise the value written
            // is the payroll employee's NoSS, not the declaration's NIR.
            if (string.IsNullOrEmpty(donneesTempsPartiel.Nir))
            {
                donneesTempsPartiel.Nir = donneesTempsPartiel.Ntt;
            }
            else
            {
                donneesTempsPartiel.Nir = salarie.NoSS;
            }

            donneesTempsPartiel.Matricule = salarie.Code;
            #endregion
            #region récupération dans le bulletin
            // Keeps bulletins whose end date falls in the processed month and picks the one ending
            // last. With no such bulletin, the rate is left unset.
            List<IBulletin> listeBull = salarie.SalariePoste.Bulletins.ToList().FindAll(bulletin => bulletin.DateFin >= _periodeATraiter.BegOfMonth && bulletin.DateFin <= _periodeATraiter.EndOfMonth);
            IBulletin bulCourant = null;
            if (listeBull.Count > 1)
            {
                listeBull.Sort(delegate (IBulletin bull1, IBulletin bull2) { return bull2.DateFin.CompareTo(bull1.DateFin); });
                bulCourant = listeBull[0];
            }
            else if (listeBull.Count == 1)
            {
                bulCourant = listeBull[0];
            }
            if (bulCourant != null)
            {
                // Only the first line of the configured heading is used when several exist.
                UbiList<IBulletinRubrique> bulletinRubriques = bulCourant.GetBulletinRubriquesByCodeRubrique(_codeRubriquePaie);
                if (bulletinRubriques?.Count > 0)
                {
                    donneesTempsPartiel.TauxSalarial = bulletinRubriques[0].TauxSalarial;
                }
            }
            #endregion

            FDSNContrat dernierContrat = ficheSalarie.DernierContrat;

            #region Form Amenagement
            // A null form leaves DisFormAmenagement unset, and an unknown code maps to null.
            if (dernierContrat.FormeAmenagementTempsTravail != null)
            {
                donneesTempsPartiel.DisFormAmenagement = CorrespondanceFormeAmenagement(dernierContrat.FormeAmenagementTempsTravail);
            }
            #endregion

            #region CSP
            // Récupération du Statut Conventionnel 
            donneesTempsPartiel.Csp = CorrespondanceCsp(dernierContrat.StatutConventionnel);
            // Falls back to the second contract field only when the first maps to nothing. If both
            // fail, Csp stays null and AddDonneesDSN rejects the employee.
            if (string.IsNullOrEmpty(donneesTempsPartiel.Csp))
            {
                donneesTempsPartiel.Csp = CorrespondanceCsp(dernierContrat.DispositifPolitiquePubliqueEtConventionnel);
            }
            #endregion

            #region Durée Contractuelle
            // Forms 01, 02 and 03 get a fixed "35,00". Form 04 reads the contractual hours at the
            // end of the declaration month, so "120.5" becomes "120,50". Other forms leave the
            // duration unset.
            if (dernierContrat.FormeAmenagementTempsTravail == "02" || dernierContrat.FormeAmenagementTempsTravail == "03" || dernierContrat.FormeAmenagementTempsTravail == "01")
            {
                donneesTempsPartiel.DisDureeContract = decimal.Parse("35").ToString("0.00").Replace('.', ',');
            }
            if (dernierContrat.FormeAmenagementTempsTravail == "04")
            {
                // The value is parsed with a dot as the decimal separator. A value that does not
                // parse throws, and AddDonneesDSN reports it as a generation error.
                DADSUPaieHelper.ValeurDADSU result = _paieManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(salarie.SalarieDADSU, "SAL_HORAIRE_CONTRACTUEL", _dsnMensuelle.Date.EndOfMonth, null);
                if (result != null)
                {
                    donneesTempsPartiel.DisDureeContract = decimal.Parse(result.Valeur, new NumberFormatInfo { NumberDecimalSeparator = "." }).ToString("0.00").Replace('.', ',');
                }
            }
            #endregion

            #region Heures chomées
            // Forms 04, 05, 06 and 10 carry the total summed by SalarieValidePourExport, so 14.5
            // becomes "14,50". Other forms leave HeuresChomees unset.
            if (dernierContrat.FormeAmenagementTempsTravail == "04" || dernierContrat.FormeAmenagementTempsTravail == "06" || dernierContrat.FormeAmenagementTempsTravail == "05" || dernierContrat.FormeAmenagementTempsTravail == "10")
            {
                donneesTempsPartiel.HeuresChomees = _salarieHeuresChomees.ToString("0.00").Replace('.', ',');
            }
            #endregion

            #region Quotité
            // Forms 07 and 08 get a quota from the monthly working duration: it is parsed with a
            // dot separator, multiplied by the fixed factor, rounded to two places and capped at
            // 100, so 120 gives 79.12. Every other form sets SansQuotite, so no QUOTITE element is
            // written. Forms 07 and 08 with no monthly duration leave the quota unset and
            // SansQuotite false.
            if (dernierContrat.FormeAmenagementTempsTravail == "08" || dernierContrat.FormeAmenagementTempsTravail == "07")
            {
                if (dernierContrat.DureeMensuelleTravail != null)
                {
                    donneesTempsPartiel.Quotite = decimal.Parse(dernierContrat.DureeMensuelleTravail, new NumberFormatInfo { NumberDecimalSeparator = "." });
                    donneesTempsPartiel.Quotite = Convert.ToDecimal(Convert.ToDouble(donneesTempsPartiel.Quotite) * 0.659326168655634);
                    donneesTempsPartiel.Quotite = PaieOutils.ArrondiDecimales(donneesTempsPartiel.Quotite, 2);
                    if (donneesTempsPartiel.Quotite > 100)
                    {
                        donneesTempsPartiel.Quotite = 100;
                    }
                }
            }
            else
            {
                donneesTempsPartiel.SansQuotite = true;
            }
            #endregion

            return donneesTempsPartiel;
        }
        #endregion
    }
}
