using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml.XPath;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using InfosLogicielPaie = AlteTra.Model.Main.PaieOutils.InfosLogicielPaie;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using iTextSharp.text;
using iTextSharp.text.pdf;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Edition de la synthese DSn mensuelle
    /// </summary>
    public class EditionFicheSyntheseDsnMensuelle : EditionInReportViewer
    {
        #region Proprietes
        private readonly IDSNAncetre _declarationDSNEnCoursDeChargement;
        private readonly DSNPaieManager _dsnPaieManager;
        private readonly IPaieMainManager _paieMainManager;

        private List<EditionSyntheseDSNMensuelle> _listePrincipale = new List<EditionSyntheseDSNMensuelle>();
        private EditionSyntheseDSNMensuelle _entete;
        private List<ValTab> _listeDonnees = new List<ValTab>();
        private readonly List<string> _listeChoix = new List<string>();
        private List<ValTab> _listeValTab = new List<ValTab>();
        private readonly InfosLogicielPaie _infosLogicielPaie;
        private readonly EditionDADSUHelper.TypeExport _typeExport;
        private readonly string _codeSalarieDebut;
        private readonly string _codeSalarieFin;
        private readonly string _titre;
        private List<string> _listcodeEtablissement;
        private readonly SyntheseDsnMensuelleParametreFiltre _param;
        private readonly List<RubriqueGroupeEdition> _listeGroupes = new List<RubriqueGroupeEdition>();
        private readonly Dictionary<RubriqueGroupeEdition, List<RubriqueGroupeNatureEdition>> _listeGroupesNatures = new Dictionary<RubriqueGroupeEdition, List<RubriqueGroupeNatureEdition>>();
        private readonly Dictionary<RubriqueGroupeEdition, List<RubriqueDonneeEdition>> _listeRubriques = new Dictionary<RubriqueGroupeEdition, List<RubriqueDonneeEdition>>();
        private bool _nouvelleDeclaration = true;
        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur de l'edition FicheDSn
        /// </summary>
        /// <param name="localReport">Le report</param>
        /// <param name="titre">Le titre pour les fichiers d'export</param>
        /// <param name="param">L'objet de paraàtre des rapports</param>
        /// <param name="dsnPaieManager">Le paieManager pour les calculs de DSn</param>
        /// <param name="paieMainManager"></param>
        /// <param name="listeDSN">Les declarations dsn prise en compte pour lEdition</param>
        /// <param name="listeSynthese"></param>
        /// <param name="typeExport">Le type d'export (PDF, CSV)</param>
        /// <param name="infosLogicielPaie">Les informations sur le logiciel les paie</param>
        /// <param name="dejaBloque">True s'il faut prendre en compte le paramàtre bloquertoutesleslignes</param>
        internal EditionFicheSyntheseDsnMensuelle(byte asyncProgress, LocalReport localReport, string titre, SyntheseDsnMensuelleParametreFiltre param, DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager, List<Guid> listeDSN, List<EditionSyntheseDSNMensuelle> listeSynthese, EditionDADSUHelper.TypeExport typeExport, InfosLogicielPaie infosLogicielPaie, bool dejaBloque)
            : base(localReport, ListeRapports.EditionRapportSyntheseDsnMensuelle, infosLogicielPaie, dejaBloque)
        {
            _typeExport = typeExport;
            _param = param;
            _dsnPaieManager = dsnPaieManager;
            _infosLogicielPaie = infosLogicielPaie;
            _paieMainManager = paieMainManager;
            _listcodeEtablissement = param.ListeCodeEtablissements;
            _listePrincipale = listeSynthese;
            _titre = titre;
            PrepareListe(_listePrincipale);
            AjouteSource();
            RemplissageParametreFiltre(_entete);
        }

        #endregion
        #region Methodes

        /// <summary>
        /// Only the end of the month of the given date is kept, so any day within the same month
        /// gives the same text.
        /// </summary>
        private string FormatDate(UbiDate date)
        {
            string r = "";
            r = date.EndOfMonth.ToString();
            return r;
        }
        /// <summary>
        /// The main data set is the same list instance that PrepareListe has filled, so each entry
        /// already carries its ListeDonnees when the report reads it.
        /// </summary>
        private void AjouteSource()
        {
            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionRapportSyntheseDsnMensuelle_DataSet, _listePrincipale));


        }

        /// <summary>
        /// Renvoi la fusion de plusieurs dictionnaires
        /// </summary>
        /// <param name="dictio1">premier dictionnaire a fusionner</param>
        /// <param name="dictio2">deuxieme dictionnaire a fusionner</param>
        /// <returns></returns>
        private Dictionary<string, decimal> NewDictio(Dictionary<string, decimal> dictio1, Dictionary<string, decimal> dictio2)
        {
            // The result holds only the keys of dictio1; where dictio2 has the same key, its value
            // replaces the one from dictio1. For example, dictio1 {A:100, B:50} and dictio2 {B:70,
            // C:10} give {A:100, B:70}. C is not kept because it is missing from dictio1.
            Dictionary<string, decimal> DictioFusion = new Dictionary<string, decimal>(dictio1);

            foreach (KeyValuePair<string, decimal> item2 in dictio2)
            {
                foreach (KeyValuePair<string, decimal> item1 in dictio1)
                {
                    if (item2.Key == item1.Key)
                    {
                        // An indexer assignment is used here so that a key already copied from
                        // dictio1 on an earlier pass is overwritten instead of throwing on a
                        // duplicate Add.
                        DictioFusion[item2.Key] = item2.Value;
                    }
                    // Each key of dictio1 is added once only; the ContainsKey check keeps the
                    // repeated passes of the outer loop from adding it again.
                    if (!DictioFusion.ContainsKey(item1.Key))
                    {
                        DictioFusion.Add(item1.Key, item1.Value);
                    }
                }
            }
            return DictioFusion;
        }
        /// <summary>
        /// Renvoi le Total du SS Brut
        /// </summary>
        /// <param name="entete">les informations venant du rapport</param>
        /// <returns></returns>
        private decimal CalculBrutSS(EditionSyntheseDSNMensuelle entete)
        {
            // The SS gross total is the sum of the merged values, with the 7800103 amounts
            // replaced by the 7800111 amounts for matching keys. For example, 7800103 {X:2000,
            // Y:1500} and 7800111 {Y:1600} give 2000 + 1600 = 3600.
            decimal BrutSS = new decimal();
            Dictionary<string, decimal> dictio3 = new Dictionary<string, decimal>();
            dictio3 = NewDictio(entete.Dictio7800103, entete.Dictio7800111);
            foreach (decimal item in dictio3.Values)
            {
                BrutSS = BrutSS + item;
            }
            return BrutSS;
        }
        /// <summary>
        ///Renvoi le Total du SS Brut Plafonnée
        /// </summary>
        /// <param name="entete">les informations venant du rapport</param>
        /// <returns></returns>
        private decimal CalculBrutSSPlafonnee(EditionSyntheseDSNMensuelle entete)
        {
            // Same merge as CalculBrutSS, but based on the 7800102 amounts, with 7800111 values
            // overriding them on shared keys.
            decimal BrutSSPlafonnee = new decimal();
            Dictionary<string, decimal> dictio4 = new Dictionary<string, decimal>();
            dictio4 = NewDictio(entete.Dictio7800102, entete.Dictio7800111);
            foreach (decimal item in dictio4.Values)
            {
                BrutSSPlafonnee = BrutSSPlafonnee + item;
            }
            return BrutSSPlafonnee;
        }
        /// <summary>
        /// Renvoi le Total des Nets fiscaux
        /// </summary>
        /// <param name="entete">les informations venant du rapport</param>
        /// <returns></returns>
        private decimal CumulNetsFiscaux(EditionSyntheseDSNMensuelle entete)
        {
            // This is a plain sum of the 50002 values, with no merge. An empty dictionary gives 0.
            decimal NetsFiscaux = new decimal();
            Dictionary<string, decimal> dictio5 = new Dictionary<string, decimal>();
            dictio5 = entete.Dictio50002;
            foreach (decimal item in dictio5.Values)
            {
                NetsFiscaux = NetsFiscaux + item;
            }
            return NetsFiscaux;
        }
        /// <summary>
        /// Renvoi le Total Net en Virement
        /// </summary>
        /// <param name="entete">Les informations venant du rapports</param>
        /// <returns></returns>
        private decimal CumulNetsVerses(EditionSyntheseDSNMensuelle entete)
        {
            // This is a plain sum of the 50004 values. An empty dictionary gives 0.
            decimal NetsVerses = new decimal();
            Dictionary<string, decimal> dictio7 = new Dictionary<string, decimal>();
            dictio7 = entete.Dictio50004;
            foreach (decimal item in dictio7.Values)
            {
                NetsVerses = NetsVerses + item;
            }
            return NetsVerses;
        }
        /// <summary>
        /// Renvoi la Reduction Fillon
        /// </summary>
        /// <param name="entete">Les informations venant du rapport</param>
        /// <returns></returns>
        private string GetMontantReductionFillon(EditionSyntheseDSNMensuelle entete)
        {
            // A null amount counts as 0, so a missing CTP still lets the difference be computed.
            // For example, 671 = "1200.50" and 801 = null give "1200.50"; 671 = "1200.50" and 801
            // = "100" give "1100.50".
            decimal decimalCtp671 = entete.MontantCtp671 != null ? DADSUDecimalHelper.StringToDecimal(entete.MontantCtp671) : 0;
            decimal decimalCtp801 = entete.MontantCtp801 != null ? DADSUDecimalHelper.StringToDecimal(entete.MontantCtp801) : 0;

            // The result is formatted with the current culture, in the same way as the other
            // totals placed in ValTab.
            return (decimalCtp671 - decimalCtp801).ToString();
        }

        /// <summary>
        /// Prepare la liste des informations à envoyer au rapport
        /// </summary>
        /// <param name="listeSynthese">Les entetes des rapports DSn</param>
        private void PrepareListe(List<EditionSyntheseDSNMensuelle> listeSynthese)
        {
            // Each header gets a fresh list holding exactly one ValTab. Resetting the list on
            // every pass keeps one establishment's line out of another's sub-report.
            foreach (EditionSyntheseDSNMensuelle entete in listeSynthese)
            {
                // This must stay inside the loop. If it were moved out, every header would share
                // one growing list through ListeDonnees.
                _listeValTab = new List<ValTab>();
                PrepareListeValTab(entete);

            }
        }
        /// <summary>
        /// Creation des info de chaque etablissement
        /// </summary>
        /// <param name="entete">Les entetes des rapports DSn</param>
        private void PrepareListeValTab(EditionSyntheseDSNMensuelle entete)
        {
            // This builds the single row shown in the establishment sub-report. The amounts are
            // converted to text here, and the counts are copied as they are.
            ValTab listeValTab = new ValTab();


            listeValTab.EtabLissementPrincipal = entete.EtabLissementPrincipal;
            listeValTab.RaisonSociale = entete.RaisonSociale;
            // The month date is turned into a month-and-year label. Parsing follows the current
            // culture, through Convert.ToDateTime.
            listeValTab.DateMoisEnCours = DateMoisAnnee(entete.DateMoisEnCours);
            listeValTab.CodeEtablissement = entete.CodeEtablissement;
            listeValTab.CodeApet = entete.CodeApet;
            listeValTab.Siret = entete.Siret;
            listeValTab.EnvoiVersionNorme = entete.EnvoiVersionNorme;
            listeValTab.EnvoiDepot = entete.EnvoiDepot;
            listeValTab.TypeDeclaration = entete.TypeDeclaration;
            listeValTab.NumeroFraction = entete.NumeroFraction;
            listeValTab.BrutSS = CalculBrutSS(entete).ToString();
            listeValTab.BrutSSPlafonnee = CalculBrutSSPlafonnee(entete).ToString();
            listeValTab.CumulNetsFiscaux = CumulNetsFiscaux(entete).ToString();
            listeValTab.CumulNetsVersés = CumulNetsVerses(entete).ToString();
            listeValTab.ReducFillion = GetMontantReductionFillon(entete);
            listeValTab.EffectifFinDePeriode = entete.EffectifFinDePeriode;
            listeValTab.NbSalaries = entete.NbSalaries;
            listeValTab.NbContrats = entete.NbContrats;
            listeValTab.NbFinDeContrats = entete.NbFinDeContrats;
            listeValTab.NbArretTravail = entete.NbArretTravail;
            listeValTab.NbSuspensions = entete.NbSuspensions;
            listeValTab.NbEntree = entete.NbEntrees;
            listeValTab.NbCdi = entete.NbCdi;
            listeValTab.NbCdd = entete.NbCdd;
            listeValTab.NbContratDeMission = entete.NbContratDeMission;
            listeValTab.NbContratApprentissage = entete.NbContratApprentissage;
            listeValTab.NbCdi_DroitPublic = entete.NbCdi_DroitPublic;
            listeValTab.NbCdd_DroitPublic = entete.NbCdd_DroitPublic;
            listeValTab.NbCdi_Intermittent = entete.NbCdi_Intermittent;
            listeValTab.NbCdi_Interimaire = entete.NbCdi_Interimaire;
            listeValTab.NbConventionDeStage = entete.NbConventionDeStage;
            listeValTab.NbContratAppuiAuProjetEntreprise = entete.NbContratAppuiAuProjetEntreprise;
            listeValTab.NbNominatioFonctionPublique = entete.NbNominatioFonctionPublique;
            listeValTab.NbContratEngagementEducatif = entete.NbContratEngagementEducatif;
            listeValTab.NbContratDeSoutienAideParLeTravail = entete.NbContratDeSoutienAideParLeTravail;
            listeValTab.NbMandatSocial = entete.NbMandatSocial;
            listeValTab.NbMandatElu = entete.NbMandatElu;
            listeValTab.NbVolontariatServiceCivique = entete.NbVolontariatServiceCivique;
            listeValTab.NbAutreNatureDeContrat = entete.NbAutreNatureDeContrat;

            listeValTab.NbSansContratConventionMandat = entete.NbSansContratConventionMandat;
            listeValTab.NbTotalContratParNature = entete.NbTotalContratParNature;

            listeValTab.NbContratInitiativeEmploi = entete.NbContratInitiativeEmploi;
            listeValTab.NbContratAccompagnementDansEmploi = entete.NbContratAccompagnementDansEmploi;
            listeValTab.NbContratAccesEmploi = entete.NbContratAccesEmploi;
            listeValTab.NbEmploiAvenirSecteurMarchand = entete.NbEmploiAvenirSecteurMarchand;
            listeValTab.NbEmploiAvenirSecteurNonMarchand = entete.NbEmploiAvenirSecteurNonMarchand;
            listeValTab.NbContratDeProfessionnalisation = entete.NbContratDeProfessionnalisation;
            listeValTab.NbContratApEntMoins11Salaries = entete.NbContratApEntMoins11Salaries;
            listeValTab.NbContratApEntNonInscriteAuRepertoire = entete.NbContratApEntNonInscriteAuRepertoire;
            listeValTab.NbCddSenior = entete.NbCddSenior;
            listeValTab.NbCddInsertion = entete.NbCddInsertion;
            listeValTab.NbContratDeGeneration = entete.NbContratDeGeneration;
            listeValTab.NbContratApprentissageSecteurPublic = entete.NbContratApprentissageSecteurPublic;
            listeValTab.NbCdiInterimaire = entete.NbCdiInterimaire;
            listeValTab.NbNonConcernes = entete.NbNonConcernes;
            listeValTab.NbTotalDispositifs = entete.NbTotalDispositifs;
            _listeValTab.Add(listeValTab);
            // This list is the one SubReportProcessing later hands to the main sub-report for this
            // header.
            entete.ListeDonnees = _listeValTab;
            // After PrepareListe has run, _entete holds the last header in the list.
            // RemplissageParametreFiltre takes the company name from that header.
            _entete = entete;
        }
        /// <summary>
        /// Rempli les parametres du filtre
        /// </summary>
        /// <param name="entete"></param>
        private void RemplissageParametreFiltre(EditionSyntheseDSNMensuelle entete)
        {
            // The parameter names must match those declared in the report definition.
            AddParametre("Titre", _titre);
            AddParametre("TitreVue", "Etablissement");
            AddParametre("Societe", entete != null ? entete.EtabLissementPrincipal : NomSociete());
            AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(_infosLogicielPaie));
        }

        private string NomSociete()
        {
            string nomsociete = "";
            return nomsociete;
        }

        private string DateMoisAnnee(string date)
        {
            string dateMoisAnnee = "";
            // Convert.ToDateTime throws on text it cannot parse, and it reads day/month order from
            // the current culture.
            DateTime dateCurr = Convert.ToDateTime(date);
            dateMoisAnnee = GetNomMois(dateCurr.Month, dateCurr.Year);
            return dateMoisAnnee;
        }

        private string GetNomMois(int i, int annee)
        {
            // The first day of the month is used, since only the month and the year matter for the
            // label.
            return PaieOutils.LibelleMoisAnnee(new DateTime(annee, i, 1));
        }


        private List<RubriqueDonneeEdition> AjouteListeRubriques(DSNRubriqueGroupePaie groupeLu)
        {
            List<RubriqueDonneeEdition> retour = new List<RubriqueDonneeEdition>();
            // Only data that has an instance and a non-empty value is kept, so empty rubriques are
            // left out of the export.
            foreach (DSNRubriqueDonneePaie donnee in groupeLu.DonneesEnfantsMessageEnCoursEvaluation)
            {
                if (donnee.InstanceId.HasValue && !string.IsNullOrEmpty(donnee.Valeur))
                    retour.Add(new RubriqueDonneeEdition(donnee));
            }
            return retour;
        }

        /// <summary>
        /// Both bounds are inclusive, and an empty or null bound leaves that side open. For
        /// example, with bounds "100" and "200", the values "100" and "200" are selected and "201"
        /// is not.
        /// </summary>
        private bool ValeurSelectionnee(string valeur, string borneInf, string borneSup)
        {
            if (!string.IsNullOrEmpty(borneInf) && PaieOutils.CompareNullableProperty(borneInf, valeur) > 0)
                return false;
            if (!string.IsNullOrEmpty(borneSup) && PaieOutils.CompareNullableProperty(valeur, borneSup) > 0)
                return false;
            return true;
        }

        private string GetLibelleDeclaration()
        {
            string libelle = string.Empty;
            // The label is returned once only. After the first declaration is found the flag is
            // cleared, and later calls return an empty string, so the label appears at the start
            // of the first group only.
            if (_nouvelleDeclaration)
            {
                // The declaration being loaded is preferred over the stored one. If both are null,
                // the flag stays set and the next call tries again.
                IDSNAncetre declaration = _declarationDSNEnCoursDeChargement ?? _dsnPaieManager.Dsn.DSNStockee;
                if (declaration != null)
                {
                    libelle = declaration.Libelle;
                    _nouvelleDeclaration = false;
                }
            }
            return libelle;
        }

        private void AjouteListeGroupes(RubriqueGroupe groupeLu,
            ref DSNRubriqueGroupeNaturePaie groupeNatureEnCours, ref List<RubriqueGroupeNatureEdition> listeGroupesNatureEdition)
        {
            //test individu
            if (groupeLu.Numero == "S21.G00.30")
            {
                FDSNSalarie salarie = _dsnPaieManager.Dsn.FindSalarie(groupeLu);
                if (salarie != null)
                    ValeurSelectionnee(salarie.Code, _codeSalarieDebut, _codeSalarieFin);
                return;
            }
        }
        private void EditionCallback(DSNGroupeCached groupeCached, RubriqueGroupe groupe, ListDSNGroupesCached groupesCached,
            ListDSNRubriquesCached rubriquesCached, UbiErrorContainer errorContainer, ref DSNPaie.LectureCallBackArgs args)
        {
            DSNRubriqueGroupeNaturePaie groupeNatureEnCours = null;
            List<RubriqueGroupeNatureEdition> listeGroupesNatureEdition = null;

            AjouteListeGroupes(groupe, ref groupeNatureEnCours, ref listeGroupesNatureEdition);


        }

        /// <summary>
        /// The base definitions must load first. The two sub-report definitions must be loaded
        /// before rendering, because the report viewer resolves sub-reports by name when processing
        /// starts.
        /// </summary>
        protected override void ChargeSousRapports()
        {
            base.ChargeSousRapports();
            Report.LoadSubreportDefinition(ListeRapports.EditionRapportSyntheseDsnMensuelle_Sous_Rapport, ListeRapports.GetReportDefinition(ListeRapports.EditionRapportSyntheseDsnMensuelle_Sous_Rapport_Fichier));
            Report.LoadSubreportDefinition(ListeRapports.EditionRapportSyntheseDsnMensuelle_Sous_Rapport_ArretTravail, ListeRapports.GetReportDefinition(ListeRapports.EditionRapportSyntheseDsnMensuelle_Sous_Rapport_ArretTravail_Fichier));
            // Data for each sub-report instance is supplied on demand by this handler, not through
            // the main data sources.
            Report.SubreportProcessing += SubReportProcessing;
        }

        protected override void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // One call can ask for several data sets, so each name is checked separately and both
            // sub-reports can be fed in the same pass.
            foreach (string grpName in e.DataSourceNames)
            {
                if (grpName == ListeRapports.EditionRapportSyntheseDsnMensuelle_Sous_Rapport_DataSet)

                {
                    // The first report parameter is a 1-based row number in _listePrincipale;
                    // index counter - 1 is used. For example, counter 3 reads the third header. A
                    // counter beyond the list size supplies no data.
                    int counter = Convert.ToInt16(e.Parameters[0].Values[0]);
                    if (_listePrincipale.Count >= counter)
                    {
                        AddDataSource(e, grpName, _listePrincipale[counter - 1].ListeDonnees);
                    }
                }
                if (grpName == ListeRapports.EditionRapportSyntheseDsnMensuelle_Sous_Rapport_ArretTravail_DataSet)

                {
                    // Same 1-based lookup as above, this time for the work-stoppage list of the
                    // same header.
                    int counter = Convert.ToInt16(e.Parameters[0].Values[0]);
                    if (_listePrincipale.Count >= counter)
                    {
                        AddDataSource(e, grpName, _listePrincipale[counter - 1].ListeDonneesArret);
                    }
                }

            }
        }

        protected override void DisposeLocalData()
        {
            // Releasing the list here means no sub-report data can be supplied after disposal.
            _listePrincipale = null;
        }

        /// <summary>
        /// Format un montant pour Csv
        /// </summary>
        /// <param name="value">Valeur à formater</param>
        /// <param name="nature">Nature de la valeur à formater</param>
        /// <returns></returns>
        private string FormatCsv(string value, TypeNature nature)
        {

            switch (nature)
            {
                // Non-empty text is wrapped in double quotes so that a ";" inside a label does not
                // split the CSV column. Null or empty text is returned unchanged, which leaves an
                // empty field.
                case TypeNature.Chaine:
                    if (!string.IsNullOrEmpty(value))
                        return "\"" + value + "\"";
                    return value;
                case TypeNature.Date:
                    // Slashes are removed first, so both "31/01/2024" and "31012024" style inputs
                    // reach the date conversion in the same compact form.
                    if (value != null && value.Contains("/"))
                    {
                        value = value.Replace("/", "");
                    }
                    return DADSUDateHelper.ConvertDADSUFormatToLocalFormat(value);
                case TypeNature.Decimal:
                    return DADSUDecimalHelper.ConvertDADSUFormatToLocalFormat(value);
                default:
                    return value;
            }
        }
        /// <summary>
        /// Composition de ligne de nature pour Csv
        /// </summary>
        /// <param name="nb">nombre des valeurs</param>
        /// <param name="codeNature">Code de nature</param>
        /// <param name="libelle">Libellé</param>
        /// <param name="montant1">Valeur 1</param>
        /// <param name="montant2">Valeur 2</param>
        /// <param name="montant3">Valeur 3</param>
        /// <param name="montant4">Valeur 4</param>
        /// <param name="montant5">Valeur 5</param>
        /// <param name="nature1">Nature de la valeur 1</param>
        /// <param name="nature2">Nature de la valeur 2</param>
        /// <param name="nature3">Nature de la valeur 3</param>
        /// <param name="nature4">Nature de la valeur 4</param>
        /// <param name="nature5">Nature de la valeur 5</param>
        /// <returns></returns>
        private string GetLigneNature(int nb, string codeNature, string libelle, string montant1, string montant2, string montant3, string montant4, string montant5, TypeNature nature1, TypeNature nature2, TypeNature nature3, TypeNature nature4, TypeNature nature5)
        {
            // nb selects how many amount columns follow the code and the label. Any value other
            // than 1 to 4 writes all five, so the column count here must match the count used for
            // the PDF header.
            if (nb == 1)
                return FormatCsv(codeNature, TypeNature.Chaine) + ";" + FormatCsv(libelle, TypeNature.Chaine) + ";" + FormatCsv(montant1, nature1);
            if (nb == 2)
                return FormatCsv(codeNature, TypeNature.Chaine) + ";" + FormatCsv(libelle, TypeNature.Chaine) + ";" + FormatCsv(montant1, nature1) + ";" + FormatCsv(montant2, nature2);
            if (nb == 3)
                return FormatCsv(codeNature, TypeNature.Chaine) + ";" + FormatCsv(libelle, TypeNature.Chaine) + ";" + FormatCsv(montant1, nature1) + ";" + FormatCsv(montant2, nature2) + ";" + FormatCsv(montant3, nature3);
            if (nb == 4)
                return FormatCsv(codeNature, TypeNature.Chaine) + ";" + FormatCsv(libelle, TypeNature.Chaine) + ";" + FormatCsv(montant1, nature1) + ";" + FormatCsv(montant2, nature2) + ";" + FormatCsv(montant3, nature3) + ";" + FormatCsv(montant4, nature4);
            return FormatCsv(codeNature, TypeNature.Chaine) + ";" + FormatCsv(libelle, TypeNature.Chaine) + ";" + FormatCsv(montant1, nature1) + ";" + FormatCsv(montant2, nature2) + ";" + FormatCsv(montant3, nature3) + ";" + FormatCsv(montant4, nature4) + ";" + FormatCsv(montant5, nature5);

        }

        /// <summary>
        /// Renvoi la font blanche pour Pdf
        /// </summary>
        /// <returns></returns>
        private iTextSharp.text.Font GetFontBlanc()
        {
            //Font Blanc
            return iTextSharp.text.FontFactory.GetFont("Helvetica", 8f, new BaseColor(255, 255, 255));
        }

        private iTextSharp.text.Font GetFontNoir()
        {
            //Font noir
            return iTextSharp.text.FontFactory.GetFont("Helvetica", 8f, new BaseColor(0, 0, 0));
        }

        /// <summary>
        /// Créé une cellule dans une table pour Pdf
        /// </summary>
        /// <param name="table">Tableau</param>
        /// <param name="texte">Texte de la cellule</param>
        /// <param name="titre">True s'il s'agit d'un titre</param>
        /// <param name="derniereLigne">True s'il s'agit de la derniére ligne du groupe</param>
        /// <param name="derniereColonne">True s'il sagit de la derniére colonne du groupe</param>
        private void AddCell(iTextSharp.text.pdf.PdfPTable table, string texte, bool titre, bool derniereLigne, bool derniereColonne, bool montant)
        {
            iTextSharp.text.pdf.PdfPCell cell;
            if (titre)
            {
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(texte, GetFontBlanc()));
                cell.BackgroundColor = new BaseColor(GetCouleurTheme);
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                cell.MinimumHeight = 14f;
            }
            else
            {
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(texte, GetFontNoir()));
                if (montant)
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                else
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_TOP;
            }
            // The extra bottom padding on the last row leaves room above the closing border line.
            if (!derniereLigne)
                cell.PaddingBottom = 1f;
            else
                cell.PaddingBottom = 3f;

            cell.PaddingTop = 1f;
            cell.PaddingLeft = 2f;
            // Each cell draws only its left border. The last row adds a bottom border and the last
            // column adds a right border, so together the cells form one box around the group
            // without doubled inner lines.
            cell.PaddingRight = 2f;
            cell.UseVariableBorders = true;
            cell.Border = iTextSharp.text.Rectangle.LEFT_BORDER;
            cell.BorderColor = new BaseColor(GetCouleurTheme);
            cell.BorderWidth = 0.75f;
            if (derniereLigne)
            {
                cell.Border |= iTextSharp.text.Rectangle.BOTTOM_BORDER;
            }
            if (derniereColonne)
            {
                cell.Border |= iTextSharp.text.Rectangle.RIGHT_BORDER;
            }
            table.AddCell(cell);
        }

        /// <summary>
        /// Ajoute une cellule de type titre pour Pdf
        /// </summary>
        /// <param name="table">Tableau</param>
        /// <param name="texte">Texte de la cellule</param>
        /// <param name="derniereColonne">True s'il sagit de la derniére colonne du groupe</param>
        private void AddCellTitre(iTextSharp.text.pdf.PdfPTable table, string texte, bool derniereColonne)
        {
            AddCell(table, texte, true, false, derniereColonne, false);
        }

        /// <summary>
        /// Ajoute une cellule de type donnée pour Pdf
        /// </summary>
        /// <param name="table">Tableau</param>
        /// <param name="texte">Texte de la cellule</param>
        /// <param name="derniereLigne">True s'il s'agit de la derniére ligne du groupe, false sinon</param>
        /// <param name="derniereColonne">True s'il s'agit de la derniére colonne du groupe, false sinon</param>
        private void AddCellLigne(iTextSharp.text.pdf.PdfPTable table, string texte, bool derniereLigne, bool derniereColonne)
        {
            AddCell(table, texte, false, derniereLigne, derniereColonne, false);
        }

        /// <summary>
        /// Ecrit une ligne nature pour Pdf
        /// </summary>
        /// <param name="table">Tableau</param>
        /// <param name="titre">True s'il s'agit d'une cellule avec titre, false sinon</param>
        /// <param name="derniereLigne">True s'il s'agit de la derniére ligne du groupe, false sinon</param>
        /// <param name="nbMontants">Le nombre de montants</param>
        /// <param name="nature">Code de nature</param>
        /// <param name="libelle">Libellé</param>
        /// <param name="montant1">Valeur 1</param>
        /// <param name="montant2">Valeur 2</param>
        /// <param name="montant3">Valeur 3</param>
        /// <param name="montant4">Valeur 4</param>
        /// <param name="montant5">Valeur 5</param>
        private void SetRowNature(iTextSharp.text.pdf.PdfPTable table, bool titre, bool derniereLigne, int nbMontants, string nature, string libelle, string montant1, string montant2, string montant3, string montant4, string montant5)
        {
            AddCell(table, nature, titre, derniereLigne, false, false);

            AddCell(table, libelle, titre, derniereLigne, false, false);

            // The amount cells are written in order, and the one whose position equals nbMontants
            // gets the right border. The number of cells added must equal 2 + nbMontants, the
            // column count the PdfPTable was created with; otherwise the rows shift.
            if (nbMontants > 0)
                AddCell(table, montant1, titre, derniereLigne, (nbMontants == 1), !titre);
            if (nbMontants > 1)
                AddCell(table, montant2, titre, derniereLigne, (nbMontants == 2), !titre);
            if (nbMontants > 2)
                AddCell(table, montant3, titre, derniereLigne, (nbMontants == 3), !titre);
            if (nbMontants > 3)
                AddCell(table, montant4, titre, derniereLigne, (nbMontants == 4), !titre);
            if (nbMontants > 4)
                AddCell(table, montant5, titre, derniereLigne, (nbMontants == 5), !titre);
        }

        /// <summary>
        /// Calcul des tailles des colonnes pour Pdf
        /// </summary>
        /// <param name="table">Tableau</param>
        /// <param name="nbMontants">Le nombre de montants</param>
        private void SetWithsNature(iTextSharp.text.pdf.PdfPTable table, int nbMontants)
        {
            // The widths are 42 for the code, 198 for the label and 70 for each amount. For
            // example, 4 amounts give 42 + 198 + 4 × 70 = 520 points. The array length must equal
            // the table's column count, or SetWidths rejects it.
            float[] widths = new float[2 + nbMontants];
            widths[0] = 42f;
            widths[1] = 198f;
            for (int i = 0; i < nbMontants; i++)
                widths[i + 2] = 70f;
            float total = 0f;
            for (int grp = 0; grp < widths.Length; grp++)
                total += widths[grp];
            table.TotalWidth = Math.Min(total, 538f);
            // Locking the width makes the table use the computed total instead of a percentage of
            // the page.
            table.LockedWidth = true;
            table.SetWidths(widths);
        }

        /// <summary>
        /// Créé un document Pdf 
        /// </summary>
        /// <param name="fs">Flux du fichier</param>
        /// <param name="titre">Titre du fichier pour le header</param>
        /// <param name="logiciel">Nom du logiciel pour le footer</param>
        /// <returns></returns>
        private object InitialiseDocumentPdf(FileStream fs, string titre, string logiciel)
        {
            Document doc = new Document(PageSize.A4);
            // A4 is 595 points wide. With 28-point side margins, 539 points remain for content,
            // which is why the fixed-width tables use 538.
            doc.SetMargins(28f, 28f, 40f, 28f);
            iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
            //Create header
            Phrase phrase = new Phrase(titre, FontFactory.GetFont("Helvetica", 10f, new BaseColor(255, 255, 255)));
            // false means the header carries no page number.
            HeaderFooter header = new HeaderFooter(phrase, false);
            header.BackgroundColor = new BaseColor(GetCouleurTheme);
            header.Border = 0;
            header.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
            doc.Header = header;
            //Create footer
            string baseFooter = string.Format("Imprimé le {0}{2}{1}{2}page ", System.DateTime.Now, logiciel, "".PadRight(60, ' '));
            // true makes iTextSharp append the current page number after "page ".
            HeaderFooter footer = new HeaderFooter(new Phrase(baseFooter, GetFontNoir()), true);
            footer.UseVariableBorders = true;
            footer.BorderWidth = 0.75f;
            footer.Border = iTextSharp.text.Rectangle.TOP_BORDER;
            footer.BorderColor = new BaseColor(GetCouleurTheme);
            doc.Footer = footer;
            // The header and footer are set before the document is opened, so they are already in
            // place on the first page.
            return doc;
        }

        /// <summary>
        /// Créé un document selon le format (Pdf, Csv, Xml)
        /// </summary>
        /// <param name="typeExport">Format du fichier</param>
        /// <param name="fs">Flux du fichier</param>
        /// <param name="titre">Titre pour le header si le format est Pdf</param>
        /// <param name="logiciel">Logiciel pour le footer si le format est Pdf</param>
        /// <returns></returns>
        private object InitialiseDocument(EditionDADSUHelper.TypeExport typeExport, FileStream fs, string titre, string logiciel)
        {
            // For CSV there is no document object. Each group's text builder is created by
            // EcritTitreGroupeCsv and written straight to the stream.
            if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
                return InitialiseDocumentPdf(fs, titre, logiciel);
            return null;
        }

        /// <summary>
        /// Ecrit le titre du groupe dans le Pdf
        /// </summary>
        /// <param name="doc">Le document Pdf</param>
        /// <param name="groupe">Le groupe qui contient le titre du groupe</param>
        /// <returns></returns>
        private object EcritTitreGroupePdf(iTextSharp.text.Document doc, RubriqueGroupeEdition groupe)
        {
            Paragraph paragraph = new Paragraph();
            paragraph.SpacingAfter = 5.0f;
            Chunk chunk = new Chunk(groupe.Label);
            chunk.Font = GetFontNoir();
            paragraph.Add(chunk);
            doc.Add(paragraph);
            return null;
        }

        /// <summary>
        /// Ecrit la déclaration dans le fichier Pdf
        /// </summary>
        /// <param name="doc">Le document pdf</param>
        /// <param name="groupe">Le groupe qui contient le libellé de la déclaration</param>
        /// <param name="wantNewPage">True s'il sagit d'une nouvelle feuille</param>
        /// <returns></returns>
        private object EcritTitreDeclarationPdf(iTextSharp.text.Document doc, RubriqueGroupeEdition groupe, bool wantNewPage)
        {
            // A new page is requested only between declarations, so the first declaration starts
            // on the page that is already open.
            if (wantNewPage)
                doc.NewPage();
            PdfPTable declarationTableau = new PdfPTable(1);
            PdfPCell declarationCell = new PdfPCell(new iTextSharp.text.Phrase(groupe.LibelleDeclaration));
            declarationCell.HorizontalAlignment = Element.ALIGN_LEFT;
            // The width 538 matches the simple group table, so the declaration title lines up with
            // it.
            declarationTableau.TotalWidth = 538f;
            declarationTableau.LockedWidth = true;
            declarationTableau.AddCell(declarationCell);
            doc.Add(declarationTableau);
            return null;
        }

        /// <summary>
        /// Ecrit le titre du groupe dans le Csv
        /// </summary>
        /// <param name="groupe">Le groupe qui contient le libellé du groupe</param>
        /// <param name="avecTitreDeclaration">True s'il sagit d'une nouvelle page</param>
        /// <returns></returns>
        private object EcritTitreGroupeCsv(RubriqueGroupeEdition groupe, bool avecTitreDeclaration)
        {
            StringBuilder sb = new StringBuilder();
            // In CSV the declaration label is written as a line just before the first group of
            // that declaration, because no separate title step exists for CSV.
            if (avecTitreDeclaration)
                sb.AppendLine(FormatCsv(groupe.LibelleDeclaration, TypeNature.Chaine));
            sb.AppendLine(FormatCsv(groupe.Label, TypeNature.Chaine));
            // The builder returned here becomes the group container that the CSV header and row
            // writers append to.
            return sb;
        }

        /// <summary>
        /// Ecrit le titre du groupe
        /// </summary>
        /// <param name="typeExport">Le type du fichier (Pdf ou Csv)</param>
        /// <param name="doc">Le document</param>
        /// <param name="groupe">Le groupe qui contient le titre du groupe</param>
        /// <param name="avecTitreDeclaration">True s'il sagit d'une nouvelle page</param>
        /// <returns></returns>
        private object EcritTitreGroupe(EditionDADSUHelper.TypeExport typeExport, object doc, RubriqueGroupeEdition groupe, bool avecTitreDeclaration)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
                return EcritTitreGroupePdf(doc as iTextSharp.text.Document, groupe);
            // For PDF the return value is null; the table container is created later, by the group
            // header writer.
            return EcritTitreGroupeCsv(groupe, avecTitreDeclaration);
        }

        /// <summary>
        /// Ecrit le titre de la déclaration
        /// </summary>
        /// <param name="typeExport">Le type du fichier (Pdf ou Csv)</param>
        /// <param name="doc">Le document</param>
        /// <param name="groupe">Le groupe qui contient le titre de la déclaration</param>
        /// <param name="wantNewPage">True s'il sagit d'une nouvelle page</param>
        /// <returns></returns>
        private object EcritTitreDeclaration(EditionDADSUHelper.TypeExport typeExport, object doc, RubriqueGroupeEdition groupe, bool wantNewPage)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
                return EcritTitreDeclarationPdf(doc as iTextSharp.text.Document, groupe, wantNewPage);
            // pas de titre pour Csv
            return null;
        }

        /// <summary>
        /// Ecrit l'entete d'un groupe Contenant des natures dans le fichier Pdf
        /// </summary>
        /// <param name="conteneurGroupe">Tableau contenant les informations du groupe rempli</param>
        /// <param name="natureTitre">Le groupe de natures contenant les informations du groupe</param>
        private void EcritEnteteGroupeNaturePdf(ref object conteneurGroupe, RubriqueGroupeNatureEdition natureTitre)
        {
            // The column count comes from the first nature of the group. Every row of the group is
            // then written with its own NbMontants, so these counts must agree.
            PdfPTable grpNatureeBal = new PdfPTable(2 + natureTitre.NbMontants);
            SetWithsNature(grpNatureeBal, natureTitre.NbMontants);
            SetRowNature(grpNatureeBal, true, false, natureTitre.NbMontants, "Nature", "Libellé",
                    natureTitre.LibelleMontant1, natureTitre.LibelleMontant2, natureTitre.LibelleMontant3, natureTitre.LibelleMontant4, natureTitre.LibelleMontant5);
            conteneurGroupe = grpNatureeBal;
        }

        /// <summary>
        /// Ecrit l'entete d'un groupe Contenant des natures dans le fichier Csv
        /// </summary>
        /// <param name="conteneurGroupe">Tableau contenant les informations du groupe rempli</param>
        /// <param name="natureTitre">Le groupe de natures contenant les informations du groupe</param>
        private void EcritEnteteGroupeNatureCsv(ref object conteneurGroupe, RubriqueGroupeNatureEdition natureTitre)
        {
            StringBuilder sb = conteneurGroupe as StringBuilder;
            // All header cells are treated as text, so every column title is quoted.
            sb.AppendLine(GetLigneNature(natureTitre.NbMontants, "Nature", "Libellé", natureTitre.LibelleMontant1, natureTitre.LibelleMontant2, natureTitre.LibelleMontant3, natureTitre.LibelleMontant4, natureTitre.LibelleMontant5, TypeNature.Chaine, TypeNature.Chaine, TypeNature.Chaine, TypeNature.Chaine, TypeNature.Chaine));
        }

        /// <summary>
        /// Ecrit l'entete d'un groupe Contenant des natures
        /// </summary>
        /// <param name="typeExport">Le type du fichier (Pdf ou Csv)</param>
        /// <param name="conteneurGroupe">Tableau contenant les informations du groupe rempli</param>
        /// <param name="natureTitre">Le groupe de natures contenant les informations du groupe</param>
        private void EcritEnteteGroupeNature(EditionDADSUHelper.TypeExport typeExport, ref object conteneurGroupe, RubriqueGroupeNatureEdition natureTitre)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
                EcritEnteteGroupeNaturePdf(ref conteneurGroupe, natureTitre);
            else
                EcritEnteteGroupeNatureCsv(ref conteneurGroupe, natureTitre);
        }

        /// <summary>
        /// Ecrit une ligne d'un groupe Contenant des natures dans le fichier Pdf
        /// </summary>
        /// <param name="conteneurGroupe">Tableau contenant les informations du groupe rempli</param>
        /// <param name="groupeNature">Le groupe de natures actif contenant les informations du groupe</param>
        /// <param name="row">Le numero de la ligne a ecrire</param>
        /// <param name="totalRows">Le nombre total de lignes du groupe</param>
        private void EcritLigneGroupeNaturePdf(ref object conteneurGroupe, RubriqueGroupeNatureEdition groupeNature, int row, int totalRows)
        {
            PdfPTable grpNatureeBal = conteneurGroupe as PdfPTable;
            // The row whose number equals totalRows is drawn with the closing bottom border.
            SetRowNature(grpNatureeBal, false, row == totalRows, groupeNature.NbMontants, groupeNature.CodeNature, groupeNature.LibelleNature,
                 groupeNature.Montant1, groupeNature.Montant2, groupeNature.Montant3, groupeNature.Montant4, groupeNature.Montant5);
        }

        /// <summary>
        /// Ecrit une ligne d'un groupe Contenant des natures dans le fichier Csv
        /// </summary>
        /// <param name="conteneurGroupe">Tableau contenant les informations du groupe rempli</param>
        /// <param name="groupeNature">Le groupe de natures actif contenant les informations du groupe</param>
        private void EcritLigneGroupeNatureCsv(ref object conteneurGroupe, RubriqueGroupeNatureEdition groupeNature)
        {
            StringBuilder sb = conteneurGroupe as StringBuilder;
            sb.AppendLine(GetLigneNature(groupeNature.NbMontants, groupeNature.CodeNature, groupeNature.LibelleNature,
                 groupeNature.Montant1, groupeNature.Montant2, groupeNature.Montant3, groupeNature.Montant4, groupeNature.Montant5,
                 groupeNature.Nature1, groupeNature.Nature2, groupeNature.Nature3, groupeNature.Nature4, groupeNature.Nature5));
        }

        /// <summary>
        /// Ecrit une ligne d'un groupe Contenant des natures
        /// </summary>
        /// <param name="typeExport">Le type du fichier (Pdf ou Csv)</param>
        /// <param name="conteneurGroupe">Tableau contenant les informations du groupe rempli</param>
        /// <param name="nature">Le groupe de natures actif contenant les informations du groupe</param>
        /// <param name="row">Le numero de la ligne a ecrire</param>
        /// <param name="totalRows">Le nombre total de lignes du groupe</param>
        private void EcritLigneGroupeNature(EditionDADSUHelper.TypeExport typeExport, ref object conteneurGroupe, RubriqueGroupeNatureEdition nature, int row, int totalRows)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
                EcritLigneGroupeNaturePdf(ref conteneurGroupe, nature, row, totalRows);
            else
                EcritLigneGroupeNatureCsv(ref conteneurGroupe, nature);
        }

        /// <summary>
        /// Ecrit l'entete d'un groupe Contenant des rubriques dans le fichier Pdf
        /// </summary>
        /// <param name="conteneurGroupe">Tableau contenant les informations du groupe rempli</param>
        private void EcritEnteteGroupeSimplePdf(ref object conteneurGroupe)
        {
            PdfPTable grpTableau = new PdfPTable(3);
            grpTableau.TotalWidth = 538f;
            grpTableau.LockedWidth = true;
            // 100 + 198 + 240 = 538, the same locked width as the declaration title table.
            grpTableau.SetWidths(new float[] { 100f, 198f, 240f });
            AddCellTitre(grpTableau, "Numéro", false);
            AddCellTitre(grpTableau, "Libellé", false);
            AddCellTitre(grpTableau, "Valeur", true);
            conteneurGroupe = grpTableau;
        }

        /// <summary>
        /// Ecrit l'entete d'un groupe Contenant des rubriques dans le fichier Csv
        /// </summary>
        /// <param name="conteneurGroupe">Tableau contenant les informations du groupe rempli</param>
        private void EcritEnteteGroupeSimpleCsv(ref object conteneurGroupe)
        {
            StringBuilder sb = conteneurGroupe as StringBuilder;
            // This header line is written raw, not through FormatCsv, so it is not quoted, unlike
            // the nature header.
            sb.AppendLine("Numéro;Libellé;Valeur");
        }

        /// <summary>
        /// Ecrit l'entete d'un groupe Contenant des rubriques
        /// </summary>
        /// <param name="typeExport">Le type du fichier (Pdf ou Csv)</param>
        /// <param name="conteneurGroupe">Tableau contenant les informations du groupe rempli</param>
        private void EcritEnteteGroupeSimple(EditionDADSUHelper.TypeExport typeExport, ref object conteneurGroupe)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
                EcritEnteteGroupeSimplePdf(ref conteneurGroupe);
            else
                EcritEnteteGroupeSimpleCsv(ref conteneurGroupe);
        }

        /// <summary>
        /// Ecrit une ligne d'un groupe Contenant des rubriques dans le fichier Pdf
        /// </summary>
        /// <param name="conteneurGroupe">Tableau contenant les informations du groupe rempli</param>
        /// <param name="donnee">La rubrique active contenant les informations de la ligne à écrire</param>
        /// <param name="row">Le numero de la ligne a ecrire</param>
        /// <param name="totalRows">Le nombre total de lignes du groupe</param>
        private void EcritLigneGroupeSimplePdf(ref object conteneurGroupe, RubriqueDonneeEdition donnee, int row, int totalRows)
        {
            PdfPTable grpTableau = conteneurGroupe as PdfPTable;
            // row == totalRows marks the last line, which closes the box with a bottom border.
            AddCellLigne(grpTableau, donnee.Numero, row == totalRows, false);
            AddCellLigne(grpTableau, donnee.LibelleCourt, row == totalRows, false);
            AddCellLigne(grpTableau, donnee.ValeurEtLibelle, row == totalRows, true);
        }

        /// <summary>
        /// Ecrit une ligne d'un groupe Contenant des rubriques dans le fichier Csv
        /// </summary>
        /// <param name="conteneurGroupe">Tableau contenant les informations du groupe rempli</param>
        /// <param name="donnee">La rubrique active contenant les informations de la ligne à écrire</param>
        private void EcritLigneGroupeSimpleCsv(ref object conteneurGroupe, RubriqueDonneeEdition donnee)
        {
            StringBuilder sb = conteneurGroupe as StringBuilder;
            sb.AppendLine(FormatCsv(donnee.Numero, TypeNature.Chaine) + ";" +
                          FormatCsv(donnee.LibelleCourt, TypeNature.Chaine) + ";" +
                          FormatCsv(donnee.ValeurEtLibelle, donnee.Nature));
        }

        /// <summary>
        /// Ecrit une ligne d'un groupe Contenant des rubriques
        /// </summary>
        /// <param name="typeExport">Le type du fichier (Pdf ou Csv)</param>
        /// <param name="conteneurGroupe">Tableau contenant les informations du groupe rempli</param>
        /// <param name="donnee">La rubrique active contenant les informations de la ligne à écrire</param>
        /// <param name="row">Le numero de la ligne a ecrire</param>
        /// <param name="totalRows">Le nombre total de lignes du groupe</param>
        private void EcritLigneGroupeSimple(EditionDADSUHelper.TypeExport typeExport, ref object conteneurGroupe, RubriqueDonneeEdition donnee, int row, int totalRows)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
                EcritLigneGroupeSimplePdf(ref conteneurGroupe, donnee, row, totalRows);
            else
                EcritLigneGroupeSimpleCsv(ref conteneurGroupe, donnee);
        }

        /// <summary>
        /// Termine l'ecriture du groupe dans le fichier Pdf
        /// </summary>
        /// <param name="fs">Flux de fichier actif</param>
        /// <param name="conteneurGroupe">Tableau contenant les informations du groupe rempli</param>
        /// <param name="doc">Pdf document actif</param>
        private void TermineGroupePdf(FileStream fs, ref object conteneurGroupe, iTextSharp.text.Document doc)
        {
            //Fin de groupe pour PDF : on ajoute le table dans le document
            PdfPTable grpTableau = conteneurGroupe as PdfPTable;
            grpTableau.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
            // The first row is the title row; marking it as a header repeats it when the table
            // spills onto the next page.
            grpTableau.HeaderRows = 1;
            grpTableau.SpacingAfter = 10f;
            doc.Add(grpTableau);
        }

        /// <summary>
        /// Termine l'ecriture du groupe dans le fichier Csv
        /// </summary>
        /// <param name="fs">Flux de fichier actif</param>
        /// <param name="conteneurGroupe">Tableau contenant les informations du groupe rempli</param>
        private void TermineGroupeCsv(FileStream fs, ref object conteneurGroupe)
        {
            StringBuilder sb = conteneurGroupe as StringBuilder;
            // on encode le document en Iso-8859-1 (Europe de l'ouest)
            string strCsv = sb.ToString();
            // Each group is encoded in ISO-8859-1 and written as soon as it is finished, so the
            // file grows group by group. Characters outside Latin-1 are replaced during encoding.
            byte[] bytesCsv = System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(strCsv);
            fs.Write(bytesCsv, 0, bytesCsv.Length);
        }

        /// <summary>
        /// Termine l'ecriture du groupe
        /// </summary>
        /// <param name="typeExport">Le type du fichier (Pdf ou Csv)</param>
        /// <param name="fs">Flux de fichier actif</param>
        /// <param name="conteneurGroupe">Tableau contenant les informations du groupe rempli</param>
        /// <param name="doc">Document actif</param>
        private void TermineGroupe(EditionDADSUHelper.TypeExport typeExport, FileStream fs, ref object conteneurGroupe, object doc)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
                TermineGroupePdf(fs, ref conteneurGroupe, doc as iTextSharp.text.Document);
            else
                TermineGroupeCsv(fs, ref conteneurGroupe);
        }

        /// <summary>
        /// Ferme un document Pdf
        /// </summary>
        /// <param name="doc">Le document a fermer</param>
        private void FermeDocumentPdf(iTextSharp.text.Document doc)
        {
            // The IsOpen check makes closing a no-op when no group was written and the document
            // was never opened. Closing the document is what completes the PDF in the stream.
            if (doc.IsOpen())
                doc.Close();
        }

        /// <summary>
        /// Ferme un fichier suivant l'extension (Pdf, Csv)
        /// </summary>
        /// <param name="typeExport">Le type du fichier (Pdf ou Csv)</param>
        /// <param name="doc">Le document a fermer</param>
        private void FermeDocument(EditionDADSUHelper.TypeExport typeExport, object doc)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
                FermeDocumentPdf(doc as iTextSharp.text.Document);
        }

        /// <summary>
        /// Ouvre un document Pdf
        /// </summary>
        /// <param name="doc">Le document a ouvrir</param>
        private void OuvreDocumentPdf(iTextSharp.text.Document doc)
        {
            // This is called once per group, but the IsOpen check means the document is opened
            // only on the first call.
            if (!doc.IsOpen())
                doc.Open();
        }

        /// <summary>
        /// Ouvre un fichier suivant l'extension (Pdf, Csv)
        /// </summary>
        /// <param name="typeExport">Le type du fichier (Pdf ou Csv)</param>
        /// <param name="doc">Le document a ouvrir</param>
        private void OuvreDocument(EditionDADSUHelper.TypeExport typeExport, object doc)
        {
            if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
                OuvreDocumentPdf(doc as iTextSharp.text.Document);
        }

        /// <summary>
        /// Export sous forme de fichier suivant le format choisi et les filtres utilisés
        /// </summary>
        /// <param name="fs">Flux du fichier</param>
        /// <param name="typeExport">Format du fichier (Pdf, Csv, Xml)</param>
        /// <param name="param">Filtre d'edition</param>
        public void WriteExport(FileStream fs, EditionDADSUHelper.TypeExport typeExport, byte asyncProgress, string titre, SyntheseDsnMensuelleParametreFiltre param, string logiciel)
        {
            object doc = InitialiseDocument(typeExport, fs, titre, logiciel);
            bool fistPage = true;
            int totalGrps = _listeGroupes.Count;
            int grpCount = 0;

            //Ecriture des informations groupe par groupe
            foreach (RubriqueGroupeEdition groupeClef in _listeGroupes)
            {
                // The document is opened here rather than once before the loop; the IsOpen check
                // makes later calls do nothing.
                OuvreDocument(typeExport, doc);

                grpCount++;
                if (asyncProgress == 1)
                {
                    string message = string.Format("Groupe {0}/{1} ...", grpCount, totalGrps);
                    // This uses integer division before the cast. For example, group 3 of 8 gives
                    // 300 / 8 = 37.
                    int progression = (int)Math.Truncate((decimal)((grpCount * 100) / totalGrps));
                    // If the user cancels, Cancelled is set and the method returns at once, before
                    // the remaining groups and before FermeDocument.
                    if (PaieOutils.AffichageProgression.Progression_SetInfosAvancementAndStop(asyncProgress, message, progression))
                    {
                        Cancelled = true;
                        return;
                    }
                }

                // Titre de la déclaration
                bool avecTitreDeclaration = !string.IsNullOrEmpty(groupeClef.LibelleDeclaration);
                if (avecTitreDeclaration)
                {
                    // Only a group carrying a declaration label opens a declaration. Every such
                    // group except the first starts a new PDF page.
                    EcritTitreDeclaration(typeExport, doc, groupeClef, !fistPage);
                    fistPage = false;
                }

                // Libellé du bloc
                object conteneurGroupe = EcritTitreGroupe(typeExport, doc, groupeClef, avecTitreDeclaration);

                // Le libellé du groupe est seul suivi ou non des rubriques à imprimer séparées en sous-natures
                bool gereNatures = false;
                List<RubriqueDonneeEdition> listeRubriquesEdition = null;
                List<RubriqueGroupeNatureEdition> listeGroupesNatureEdition;
                // A group listed in _listeGroupesNatures is written as a nature table; any other
                // group is written from _listeRubriques as a number/label/value table.
                if (_listeGroupesNatures.TryGetValue(groupeClef, out listeGroupesNatureEdition))
                {
                    gereNatures = true;
                }
                else
                {
                    _listeRubriques.TryGetValue(groupeClef, out listeRubriquesEdition);
                }

                if (gereNatures)
                {
                    // The first nature supplies the column titles and the column count, so the
                    // nature list must hold at least one entry.
                    RubriqueGroupeNatureEdition natureTitre = listeGroupesNatureEdition[0];
                    EcritEnteteGroupeNature(typeExport, ref conteneurGroupe, natureTitre);
                    int rowCount = 0;
                    foreach (RubriqueGroupeNatureEdition auteGroupeNature in listeGroupesNatureEdition)
                    {
                        // Row numbers start at 1, so the last row has rowCount equal to Count and
                        // gets the closing border.
                        EcritLigneGroupeNature(typeExport, ref conteneurGroupe, auteGroupeNature, ++rowCount, listeGroupesNatureEdition.Count);
                    }
                }
                else
                {
                    EcritEnteteGroupeSimple(typeExport, ref conteneurGroupe);
                    int rowCount = 0;
                    foreach (RubriqueDonneeEdition auteRubrique in listeRubriquesEdition)
                    {
                        EcritLigneGroupeSimple(typeExport, ref conteneurGroupe, auteRubrique, ++rowCount, listeRubriquesEdition.Count);
                    }
                }

                // In PDF the table is added to the document here. In CSV the group's text is
                // encoded and written to the stream here.
                TermineGroupe(typeExport, fs, ref conteneurGroupe, doc);

            }
            // The document is closed only after every group has been written.
            FermeDocument(typeExport, doc);
        }
        #endregion
        public class EditionSyntheseDsnMensuelleHelper
        {
            /// <summary>
            /// Classe metier, masque l'utilisation des classes techniques
            /// </summary>
            /// <param name="param"></param>
            /// <returns></returns>
            public static EditionFicheSyntheseDsnMensuelle SetLocalReport(byte asyncProgress, LocalReport localReport, string titre, SyntheseDsnMensuelleParametreFiltre param, DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager, List<Guid> listeDSNs, List<EditionSyntheseDSNMensuelle> entete, EditionDADSUHelper.TypeExport typeExport, InfosLogicielPaie infosLogicielPaie, bool dejaBloque)
            {
                return new EditionFicheSyntheseDsnMensuelle(asyncProgress, localReport, titre, param, dsnPaieManager, paieMainManager, listeDSNs, entete, typeExport, infosLogicielPaie, dejaBloque);
            }

            public static bool WriteFile(FileStream fs, EditionDADSUHelper.TypeExport typeExport, byte asyncProgress, LocalReport localReport, string titre, SyntheseDsnMensuelleParametreFiltre param, DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager, List<Guid> listeDSN, List<EditionSyntheseDSNMensuelle> entete, InfosLogicielPaie infosLogicielPaie, bool dejaBloque)
            {
                // The using block disposes the edition once it has been exported. false is
                // returned when the edition is already marked as cancelled after construction.
                using (EditionFicheSyntheseDsnMensuelle edition = new EditionFicheSyntheseDsnMensuelle(asyncProgress, localReport, titre, param, dsnPaieManager, paieMainManager, listeDSN, entete, typeExport, infosLogicielPaie, dejaBloque))
                {
                    if (!edition.Cancelled)
                    {
                        edition.WriteExport(fs, typeExport, asyncProgress, titre, param, EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// Imprime la fiche DSN correspondant à l'id DSN passé en paramètre dans un tableau d'octets (PDF)
            /// </summary>
            /// <param name="dsnPaieManager"></param>
            /// <param name="idDSN"></param>
            /// <returns></returns>
            public static byte[] ImprimeEditionFicheDSN(string titre, DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager, Guid idDSN, InfosLogicielPaie infosLogicielPaie)
            {

                List<Guid> listeDSN = new List<Guid> { idDSN };
                // This builds a different edition, the DSN form for a single declaration, and
                // returns it as PDF bytes.
                EditionFicheDSN fiche = new EditionFicheDSN(0,null, false, titre, dsnPaieManager, paieMainManager, listeDSN, infosLogicielPaie, true, true, true, null, null, true);
                return fiche.PrintToPdf(paieMainManager);
            }
        }
    }
}
