using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    /// <summary>
    /// Import d'un fichier plat (texte Sage, CSV, Excel) dans une déclaration : le fichier choisi,
    /// son type, le journal de l'import.
    /// </summary>
    public class MainImportHelper
    {
        /// <summary>
        /// Nature des lignes importées.
        /// </summary>
        public enum ClassToImport
        {
            Unknown, UNKNOWN, None, RIEN, Default, AucuneDefault,
            A1, ActionsPourDSN, ActiviteEtInactivite, ArretDeTravail, ArretsTravail, Behos, Beneficiaire, Beneficiaires,
            BeneficiaryFlatFileImport, BonsDeSouscriptionPourDSN, CompanieDSN, ContractDSN, ContratsEmploi, CotOrgaSanteEtab,
            Cotisation_DSN, Cotisations, Cotisations_Allegements, Cotisations_sans_brut, DSNBlocageSendMessage, DSNEtablissement,
            DSNSalarie, Dadsu, DadsuA1, DadsuHL, DeclarationDADSUEtabliss, DeclarationDADSUSal, Dsn20, Dsn21, Dsn22, DsnContrat,
            DsnCurrentMonth, DsnEtablissement, DsnGridEtablissement, DsnGridSalarie, DsnPreviousMonth, DsnSalarie, DsnsAllEleves,
            DsnsIntermittentsSpectacles, DsnsIntermittentsSpectaclesCdd, DsnsInternsPosAFR, DsnsInternshipAgreement,
            DsnsNonIntermittent, DsnsReelle, DsnsReelleNormale, Entreprises, Etablissement, EtablissementFlatFileImport,
            EtablissementUrssaf, Etablissements, EtablisssementSalarie, FEtablissement, FSalarie, Fonction, FreelanceDSN, HL,
            HONORAIRES_TRANSFERT, HONORAIRES_TRANSFERT_IMPOSITION, HistoriqueBehos, HistoriqueDadsu, Honoraire, Honoraires,
            HonorairesDADSU, HonorairesIndependants, HonorairesTravailDissimule, IBeneficiaireDADSU, ICotisationEtablissementDSN,
            IDSNIndividuNonSalarie, IHonoraireDADSU, INDIVIDU, ISalarieActionsDSN, ISalarieBonsSouscriptionDSN, ISalarieOptionsDSN,
            ImportDadsuVersion89, Liasse, Mensualisation, ObjetsReclamation, OptionsPourDSN, ParamImportPNM, PeriodesMensuelles,
            REVENUS_DIRIGEANTS, Rectification, Remuneration, RubriquesDadsu, RubriquesHistoriqueDadsu, SIRET, SIRETKO, Salarie,
            SalarieCustomizable, SalarieEntree, Salarie_General, Salarie_MvtsApprentis, Salarie_MvtsSalaries, Salaries,
            SalariesActionsDSN, SalariesBonsSouscriptionDSN, SalariesOptionsDSN,
            Associes, Gratification, Preparation, Referentiel
        }

        /// <summary>
        /// Format du fichier importé.
        /// </summary>
        public enum SeparatorFileType
        {
            None, Pnm, Csv, Xls, Xlsx, CSVInGridPreview, CSVTab, ExcelFile, ExcelXls, ExcelSxlx, Excel,
            TEXT, EXCEL, XML,
            // Noms que le choix du fichier et le format du texte donnent au fichier CSV et au fichier texte à largeur fixe (Csv et Pnm pour l'import).
            CSV = Csv, CSVFile = Csv, PNM = Pnm, RawTextFile = Pnm
        }

        public enum ImportFileType
        {
        }

        private FileInfo _importFile;
        private FileSystemWatcher _watcher;

        public MainImportHelper(IPaieMainManager mainManager, IBaseManager paieManager)
        {
            MainManager = mainManager;
            PaieManager = paieManager;
        }

        public IPaieMainManager MainManager { get; private set; }

        public IBaseManager PaieManager { get; private set; }

        public List<string> Logs { get; } = new List<string>();

        /// <summary>
        /// Levé à chaque ligne ajoutée au journal ; la ligne est passée comme émetteur.
        /// </summary>
        public event EventHandler LogAdded;

        /// <summary>
        /// Levé quand le fichier importé change sur le disque.
        /// </summary>
        public event FileSystemEventHandler FileChanged;

        public SeparatorFileType FileTypeToImport { get; set; }

        /// <summary>
        /// Fichier à importer ; son extension fixe le type du fichier (.pnm, .txt : texte Sage).
        /// </summary>
        public FileInfo ImportFile
        {
            get { return _importFile; }
            set
            {
                _importFile = value;
                _watcher?.Dispose();
                _watcher = null;
                if (value == null)
                    return;
                switch (value.Extension.ToLowerInvariant())
                {
                    case ".pnm":
                    case ".txt":
                        FileTypeToImport = SeparatorFileType.Pnm;
                        break;
                    case ".csv":
                        FileTypeToImport = SeparatorFileType.Csv;
                        break;
                    case ".xls":
                        FileTypeToImport = SeparatorFileType.Xls;
                        break;
                    case ".xlsx":
                        FileTypeToImport = SeparatorFileType.Xlsx;
                        break;
                    default:
                        FileTypeToImport = SeparatorFileType.None;
                        break;
                }
                if (value.Exists)
                {
                    _watcher = new FileSystemWatcher(value.DirectoryName, value.Name);
                    _watcher.Changed += (sender, e) => FileChanged?.Invoke(sender, e);
                    _watcher.EnableRaisingEvents = true;
                }
            }
        }

        public void AddLog(string log)
        {
            Logs.Add(log);
            LogAdded?.Invoke(log, EventArgs.Empty);
        }

        public static string GetFriendlyLabel(ClassToImport classToImport)
        {
            return classToImport.ToString().Replace('_', ' ');
        }

        /// <summary>
        /// Importe un fichier texte Sage : chaque ligne (bénéficiaire "BE" ou honoraire "HO") est
        /// insérée avec le modèle donné ; renvoie le nombre de lignes importées.
        /// </summary>
        public int ParseSAGETextFileAndInsertDATA(ImportModel importModel)
        {
            int importees = 0;
            int numeroLigne = 0;
            PNMStreamCommon dernierFlux = null;
            using (StreamReader reader = new StreamReader(ImportFile.FullName, Encoding.Default, true))
            {
                string ligne;
                while ((ligne = reader.ReadLine()) != null)
                {
                    ClassToImport type = PNMStreamCommon.GetSageComptaTextFileLineType(ligne);
                    if (type != ClassToImport.Unknown)
                    {
                        dernierFlux = new PNMStreamCommon(this, type);
                        if (dernierFlux.ParseAndInsertDATA(ligne, numeroLigne, importModel))
                            importees++;
                    }
                    numeroLigne++;
                }
            }
            dernierFlux?.PrintFinalMessage(importees);
            return importees;
        }
    }
}
