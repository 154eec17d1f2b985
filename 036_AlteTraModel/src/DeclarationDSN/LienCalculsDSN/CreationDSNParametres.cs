/*
 * Holds the settings for one DSN generation run: the technical specification version, the
 * declaration nature, the period and which kinds of declaration to create, plus the establishments
 * and event ids to include. The constructor derives the creation kinds from the nature and sets
 * the period to the first day of the previous month. Creation kinds are kept as bits in one flags
 * value, which the boolean properties read and toggle. Establishments are added through overloads
 * that all end in one private method. That method copies the current PASRAU settings and version
 * into each entry. Event lists are exposed directly for callers to fill.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Dossier;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN {
    /// <summary>
    /// Classe servant d'interface avec les calculs DSN
    /// </summary>
    [Serializable]
    public class CreationDSNParametres {
        /// <summary>
        /// Defaults to true, so a new instance is set to generate unless Generer is cleared.
        /// </summary>
        private  bool _generer = true;
        /// <summary>
        /// Public field that also backs SaisieForceeNombreFractions, so writing either one changes
        /// what the other shows.
        /// </summary>
        public bool _saisieForceeNombreFractions;


        public bool SaisieForceeNombreFractions {
            get { return _saisieForceeNombreFractions; }
            set { _saisieForceeNombreFractions = value; }
        }

        #region VERSION
        /// <summary>
        /// The only stored version. VersionDsn and VersionPasrau are both derived from it, so
        /// setting either one replaces it and changes what the other returns.
        /// </summary>
        private VersionDSN_Cahier _versionDsnCahier;
        /// <summary>
        /// version du cahier technique
        /// </summary>
        public VersionDSN_Cahier VersionDsnCahier {
            get { return _versionDsnCahier; }
            set { _versionDsnCahier = value; }
        }
        /// <summary>
        /// Converted through DSNPaieHelper on every read and write; no DSN version is kept apart
        /// from the cahier version.
        /// </summary>
        public VersionDSN VersionDsn {
            get { return DSNPaieHelper.GetVersionDSNFromVersionCahier(_versionDsnCahier); }
            set { _versionDsnCahier = DSNPaieHelper.GetVersionCahierFromVersionDSN(value); }
        }
        public VersionPASRAU VersionPasrau {
            get { return DSNPaieHelper.GetVersionPASRAUFromVersionCahier(_versionDsnCahier); }
            set { _versionDsnCahier = DSNPaieHelper.GetVersionCahierFromVersionPASRAU(value); }
        }
        private NatureDSN _nature;
        public NatureDSN Nature {
            get { return _nature; }
            set { _nature = value; }
        }
        /// <summary>
        /// Indique s'il s'agit d'une déclaration PASRAU
        /// </summary>
        public Boolean EstPASRAU { get; set; }
        /// <summary>
        /// Nature de la déclaration PASRAU
        /// </summary>
        public NaturePASRAU NaturePasrau { get; set; }
        public bool Generer {
            get { return _generer; }
            set { _generer = value; }
        }
        #endregion

        #region ENUMERATEUR TYPE DE CREATION DSN
        /// <summary>
        /// Each value is a separate bit, so several kinds can be requested at once; Aucun (0) means
        /// none.
        /// </summary>
        [Flags]
        public enum TypeCreationDSNEnum {
            Aucun = 0,
            Mensuelle = 1 << 0,
            ArretTravail = 1 << 1,
            FinContrat = 1 << 2,
            Chomage = 1 << 3,
            RepriseHistorique = 1 << 4,
            AmorcageDonneesVariables = 1 << 5
        }
        /// <summary>
        /// Starts at Aucun and changes only through the boolean properties below, which go through
        /// the two helpers.
        /// </summary>
        private TypeCreationDSNEnum _typeCreationDSN;
        public TypeCreationDSNEnum TypeCreationDSN {
            get { return _typeCreationDSN; }
        }
        /// <summary>
        /// Sets the given bits with OR: with Mensuelle (1) already set, adding FinContrat (4) gives
        /// 5.
        /// </summary>
        private void _addTypeCreationDSN(TypeCreationDSNEnum type) {
            _typeCreationDSN |= type;
        }
        /// <summary>
        /// Clears the given bits with AND NOT and leaves the others: removing FinContrat (4) from 5
        /// gives 1, and removing a bit that is not set changes nothing.
        /// </summary>
        private void _removeTypeCreationDSN(TypeCreationDSNEnum type) {
            _typeCreationDSN &= ~type;
        }

        public bool TypeCreationDSNMensuelle {
            // True only when the Mensuelle bit is set, whatever other bits are present; the
            // properties below follow the same pattern for their own bit.
            get { return ((_typeCreationDSN & TypeCreationDSNEnum.Mensuelle) == TypeCreationDSNEnum.Mensuelle); }
            set {
                if (value) {
                    _addTypeCreationDSN(TypeCreationDSNEnum.Mensuelle);
                } else {
                    _removeTypeCreationDSN(TypeCreationDSNEnum.Mensuelle);
                }
            }
        }
        public bool TypeCreationDSNArretTravail {
            get { return ((_typeCreationDSN & TypeCreationDSNEnum.ArretTravail) == TypeCreationDSNEnum.ArretTravail); }
            set {
                if (value) {
                    _addTypeCreationDSN(TypeCreationDSNEnum.ArretTravail);
                } else {
                    _removeTypeCreationDSN(TypeCreationDSNEnum.ArretTravail);
                }
            }
        }
        public bool TypeCreationDSNFinContrat {
            get { return ((_typeCreationDSN & TypeCreationDSNEnum.FinContrat) == TypeCreationDSNEnum.FinContrat); }
            set {
                if (value) {
                    _addTypeCreationDSN(TypeCreationDSNEnum.FinContrat);
                } else {
                    _removeTypeCreationDSN(TypeCreationDSNEnum.FinContrat);
                }
            }
        }
        
        public bool TypeCreationDSNAmorcageDonnees {
            get { return ((_typeCreationDSN & TypeCreationDSNEnum.AmorcageDonneesVariables) == TypeCreationDSNEnum.AmorcageDonneesVariables); }
            set {
                if (value) {
                    _addTypeCreationDSN(TypeCreationDSNEnum.AmorcageDonneesVariables);
                } else {
                    _removeTypeCreationDSN(TypeCreationDSNEnum.AmorcageDonneesVariables);
                }
            }
        }

        public bool TypeCreationDSNRepriseHistorique {
            get { return ((_typeCreationDSN & TypeCreationDSNEnum.RepriseHistorique) == TypeCreationDSNEnum.RepriseHistorique); }
            set {
                if (value) {
                    _addTypeCreationDSN(TypeCreationDSNEnum.RepriseHistorique);
                } else {
                    _removeTypeCreationDSN(TypeCreationDSNEnum.RepriseHistorique);
                }
            }
        }

        /// <summary>
        /// Read-only: true when the arrêt de travail or fin de contrat bit is set; the Chomage bit
        /// is not counted.
        /// </summary>
        public bool TypeCreationDSNEvenementielle {
            get { return TypeCreationDSNArretTravail || TypeCreationDSNFinContrat; }
        }
        #endregion


        #region PERIODE
        /// <summary>
        /// Set by the constructor to the first day of the previous month.
        /// </summary>
        private DateTime _periode;
        public DateTime Periode {
            get { return _periode; }
            set { _periode = value; }
        }
        /// <summary>
        /// Converted from the stored period on each read rather than kept as a separate value.
        /// </summary>
        public UbiDate PeriodeAsUbiDate {
            get { return UbiDate.FromNullableDateTime(this._periode); }
        }
        #endregion

        /// <summary>
        /// Null until assigned; this class neither creates nor sizes the array.
        /// </summary>
        private bool[] _echeancesDeclaration;
        public bool[] EcheancesDeclaration {
            get { return _echeancesDeclaration; }
            set { _echeancesDeclaration = value; }
        }

        #region ETABLISSEMENTS
        /// <summary>
        /// Champs a utiliser pour la déclaration
        /// </summary>
        [Flags]
        public enum ChampDeclarationDSNEnum {
            /// <summary>
            /// Bits 1, 2 and 4 can be combined, e.g. Agricole | General gives 3, which is a
            /// different value from Totale (4).
            /// </summary>
            Aucun = 0,

            Agricole = 1,
            General = 2,
            Totale = 4
        }
        /// <summary>
        /// Structure pour les établissements à déclarer
        /// </summary>
        [Serializable]
        internal struct EtablissementDSNMensuelleADeclarer {
            /// <summary>
            /// All fields are readonly and set once in the constructor, so an entry keeps the
            /// values it had when it was added.
            /// </summary>
            private readonly Guid _idEtablissement;
            internal Guid IdEtablissement { get { return _idEtablissement; } }
            private readonly TypeDeclarationDSNEtablissement _typeDSNMensuelle;
            internal TypeDeclarationDSNEtablissement TypeDSNMensuelle { get { return _typeDSNMensuelle; } }
            private readonly DSNPaieHelper.TypeEcheanceDeclarationEtablissement _typeEcheance;
            internal DSNPaieHelper.TypeEcheanceDeclarationEtablissement TypeEcheance { get { return _typeEcheance; } }
            private readonly int _nbFractions;
            internal int NbFractions { get { return _nbFractions; } }
            private readonly ChampDeclarationDSNEnum _champDeclarationDSN;
            internal ChampDeclarationDSNEnum ChampDeclarationDSN { get { return _champDeclarationDSN; } }
            private readonly bool _estPASRAU;
            internal Boolean EstPASRAU { get { return _estPASRAU; } }
            private readonly NaturePASRAU _naturePASRAU;
            internal NaturePASRAU NaturePasrau { get { return _naturePASRAU; } }
            private readonly VersionDSN_Cahier _versionDsnCahier;
            internal VersionDSN_Cahier VersionDsnCahier { get { return _versionDsnCahier; } }

            /// <summary>
            /// Constructeur pour les établissements à déclarer
            /// </summary>
            /// <param name="idEtablissement"></param>
            /// <param name="typeDSNMensuelle"></param>
            /// <param name="champDeclarationDSN"></param>
            /// <param name="nbFractions"> </param>
            /// <param name="typeEcheance"> </param>
            public EtablissementDSNMensuelleADeclarer(Guid idEtablissement, TypeDeclarationDSNEtablissement typeDSNMensuelle, DSNPaieHelper.TypeEcheanceDeclarationEtablissement typeEcheance, ChampDeclarationDSNEnum champDeclarationDSN, int nbFractions, bool estPASRAU, NaturePASRAU naturePasrau, VersionDSN_Cahier versionDsnCahier) {
                // The PASRAU flag, PASRAU nature and version come from the parameters at the time
                // of adding; changing them later does not alter entries already in the list.
                _idEtablissement = idEtablissement;
                _typeDSNMensuelle = typeDSNMensuelle;
                _nbFractions = nbFractions;
                _typeEcheance = typeEcheance;
                _champDeclarationDSN = champDeclarationDSN;
                _estPASRAU = estPASRAU;
                _naturePASRAU = naturePasrau;
                _versionDsnCahier = versionDsnCahier;
            }
        }

        /// <summary>
        /// The list itself is never replaced, only filled or emptied. Establishment ids are not
        /// checked for duplicates, so adding one twice gives two entries.
        /// </summary>
        private readonly List<EtablissementDSNMensuelleADeclarer> _etablissementsDSNMensuelleADeclarer = new List<EtablissementDSNMensuelleADeclarer>();

        internal List<EtablissementDSNMensuelleADeclarer> EtablissementsDSNMensuelleADeclarer {
            get { return _etablissementsDSNMensuelleADeclarer; }
        }
        /// <summary>
        /// Effacer tous les établissements d'un trait
        /// </summary>
        public void ClearAllEtablissementsDSNMensuelle() {
            _etablissementsDSNMensuelleADeclarer.Clear();
        }
        /// <summary>
        /// Ajouter un établissement a la liste des établissements pour la DSN mensuelle
        /// </summary>
        /// <param name="etablissement"></param>
        /// <param name="champDeclarationDSN"></param>
        public void AddEtablissementDSNMensuelle(IEtablissement etablissement, ChampDeclarationDSNEnum champDeclarationDSN, IPaieMainManager mainManager) {
            // Resolves the declaration type and the échéance type from the establishment. The
            // échéance lookup uses the current VersionDsnCahier, so set the version before adding.
            var typeDSN = DSNPaieHelper.GetEtablissementTypeDSNMensuelle(etablissement, mainManager);
            var typeEcheance = DSNPaieHelper.GetEtablissementTypeEcheanceDeclaration(etablissement, mainManager, VersionDsnCahier);
            // Passes the resolved values on to the overload below, which always sets the number of
            // fractions to 1.
            AddEtablissementDSNMensuelle(etablissement.InstanceId, typeDSN, typeEcheance, champDeclarationDSN, mainManager);
        }
        /// <summary>
        /// Ajouter un établissement à la liste des établissements pour la DSN mensuelle
        /// </summary>
        /// <param name="idEtablissement"></param>
        /// <param name="typeDSNMensuelle"></param>
        /// <param name="typeEcheance"> </param>
        /// <param name="champDeclarationDSN"></param>
        public void AddEtablissementDSNMensuelle(Guid idEtablissement, TypeDeclarationDSNEtablissement typeDSNMensuelle, DSNPaieHelper.TypeEcheanceDeclarationEtablissement typeEcheance, ChampDeclarationDSNEnum champDeclarationDSN, IPaieMainManager mainManager) {
            _addEtablissementDSNMensuelle(idEtablissement, typeDSNMensuelle, typeEcheance, champDeclarationDSN, 1, mainManager);
        }
        public void AddEtablissementDSNMensuelle(Guid idEtablissement, ChampDeclarationDSNEnum champDeclarationDSN, int nbFractions, IPaieMainManager mainManager) {
            // Uses the Normal type and the UneSeule échéance with the given number of fractions,
            // instead of resolving them from the establishment.
            _addEtablissementDSNMensuelle(idEtablissement, TypeDeclarationDSNEtablissement.Normal, DSNPaieHelper.TypeEcheanceDeclarationEtablissement.UneSeule, champDeclarationDSN, nbFractions, mainManager);
        }
        private void _addEtablissementDSNMensuelle(Guid idEtablissement, TypeDeclarationDSNEtablissement typeDSNMensuelle, DSNPaieHelper.TypeEcheanceDeclarationEtablissement typeEcheance, ChampDeclarationDSNEnum champDeclarationDSN, int nbFractions, IPaieMainManager mainManager) {
            // Every public overload ends here, so every entry carries the PASRAU settings and
            // version that are current at this call.
            var versionDsnCahier = VersionDsnCahier;
            _etablissementsDSNMensuelleADeclarer.Add(new EtablissementDSNMensuelleADeclarer(idEtablissement, typeDSNMensuelle, typeEcheance, champDeclarationDSN, nbFractions, EstPASRAU, NaturePasrau, versionDsnCahier));
        }
        #endregion

        #region DSN DE REFERENCE SI COMPLEMENTAIRE

        /// <summary>
        /// Null until SetRepriseHistorique is called; the constructor also sets it to null
        /// explicitly.
        /// </summary>
        private Guid? _idDsnReference;
        public Guid? IdDsnReference {
            get { return _idDsnReference; }
        }

        #endregion

        /// <summary>
        /// Set to 0 by the constructor; only its setter changes it.
        /// </summary>
        private int _nbDeclarationsReprise;
        public int NbDeclarationsReprise {
            get { return _nbDeclarationsReprise; }
            set { _nbDeclarationsReprise = value; }
        }

        /// <summary>
        /// Read-only, like the fraction count below; only SetRepriseHistorique sets these values.
        /// </summary>
        private int _numeroFractionDeclarationsReprise;
        public int NumeroFractionDeclarationsReprise {
            get { return _numeroFractionDeclarationsReprise; }
        }

        private int _nombreFractionsDeclarationsReprise;
        public int NombreFractionsDeclarationsReprise {
            get { return _nombreFractionsDeclarationsReprise; }
        }

        /// <summary>
        /// Turns on the RepriseHistorique bit through its property and leaves the other bits as
        /// they are. It then stores the reference id and both fraction values as given, without
        /// checking that numeroFraction lies within nombreFractions.
        /// </summary>
        public void SetRepriseHistorique(Guid idDsnReference, int numeroFraction, int nombreFractions) {
            TypeCreationDSNRepriseHistorique = true;
            _idDsnReference = idDsnReference;
            _numeroFractionDeclarationsReprise = numeroFraction;
            _nombreFractionsDeclarationsReprise = nombreFractions;
        }

        #region ARRETS DE TRAVAIL
        /// <summary>
        /// Structure pour les arrêts de travail
        /// </summary>
        [Serializable]
        public class EvenementArretTravail {
            /// <summary>
            /// Pairs an event id with the nature it is declared under; both are fixed at
            /// construction.
            /// </summary>
            private readonly NatureDSN _nature;
            public NatureDSN Nature {
                get { return _nature; }
            }
            private readonly Guid _id;
            public Guid Id {
                get { return _id; }
            }
            public EvenementArretTravail(NatureDSN nature, Guid id) {
                _nature = nature;
                _id = id;
            }
        }
        /// <summary>
        /// Created once and returned directly, so callers add and remove events on this list; the
        /// class never clears it.
        /// </summary>
        private readonly List<EvenementArretTravail> _evenementsArretTravail = new List<EvenementArretTravail>();
        public List<EvenementArretTravail> EvenementsArretTravail {
            get { return _evenementsArretTravail; }
        }
        #endregion

        #region FINS DE CONTRAT
        /// <summary>
        /// Same pattern as the arrêt de travail list, but holding bare ids.
        /// </summary>
        private readonly List<Guid> _evenementsFinContrat = new List<Guid>();
        public List<Guid> EvenementsFinContrat {
            get { return _evenementsFinContrat; }
        }
        #endregion

        #region CONTRATS DE CHOMAGE
        /// <summary>
        /// Filled only by callers; no boolean property in this class exposes the Chomage bit.
        /// </summary>
        private readonly List<Guid> _evenementsChomage = new List<Guid>();
        public List<Guid> EvenementsChomage {
            get { return _evenementsChomage; }
        }
        #endregion

        #region AMORCAGE DONNEES VARIABLES
        /// <summary>
        /// Filled only by callers, like the other event lists.
        /// </summary>
        private readonly List<Guid> _evenementsAmorcageDonneesVariables = new List<Guid>();
        public List<Guid> EvenementsAmorcageDonneesVariables {
            get { return _evenementsAmorcageDonneesVariables; }
        }
        #endregion

        public CreationDSNParametres(VersionDSN_Cahier versionDsnCahier, NatureDSN nature, bool estPASRAU) {
            // _nature is assigned before the flag lines below, which read it.
            _versionDsnCahier = versionDsnCahier;
            _nature = nature;
            _idDsnReference = null;
            _nbDeclarationsReprise = 0;
            // NaturePasrau is not set here and keeps its default value.
            EstPASRAU = estPASRAU;

            // The default period is the first day of the month before today. AddMonths rolls the
            // year back, so a day in January gives the first of December of the previous year.
            DateTime dd = DateTime.Today.AddMonths(-1);
            _periode = new DateTime(dd.Year, dd.Month, 1);

            // Flags start at Aucun, so false assignments clear nothing, and only Aucun turns on
            // all four kinds. For example, ArretTravail or RepriseArretTravail sets only bit 2,
            // giving 2. A nature matching none of these leaves the value at 0, and
            // RepriseHistorique and Chomage are never set here.
            TypeCreationDSNMensuelle = (_nature == NatureDSN.DSNMensuelle) || (_nature == NatureDSN.Aucun);
            TypeCreationDSNArretTravail = (_nature == NatureDSN.ArretTravail) || (_nature == NatureDSN.RepriseArretTravail) || (_nature == NatureDSN.Aucun);
            TypeCreationDSNFinContrat = ((_nature == NatureDSN.FinContrat) || (_nature == NatureDSN.FinContratUnique) || (_nature == NatureDSN.Aucun));
            TypeCreationDSNAmorcageDonnees = (_nature == NatureDSN.SignalAmorcage) || (_nature == NatureDSN.Aucun);
        }
    }
}
