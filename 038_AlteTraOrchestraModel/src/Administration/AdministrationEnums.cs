namespace AlteTra.Orchestra.Model.Administration
{
  /// <summary>
  /// Database engine of a company file or of the central store. Names that callers spell
  /// differently for one engine share its value.
  /// </summary>
  public enum TypeSGBD
  {
    Unknown = 0,
    SqlServer = 1,
    SqlServerCE = 2,
    MySql = 3,
    BaseExistante = 4,
    SqlServer2000 = 5,
    AzureSQLServer = 6,
    OaOrcl = 7,
    DB2 = 8,
    DSSQLSERVER = 9,
    SBFSQLSERVER = 10,
    SQLEXPRESS = 11,

    SqlServer2005Sage = SqlServer,
    SQLServer = SqlServer,
    MSSQLServer = SqlServer,
    MicrosoftSqlServer = SqlServer,
    SqlServerCompact = SqlServerCE,
    SQLServerCE = SqlServerCE,
    SQLCompact = SqlServerCE,
    Ce = SqlServerCE,
    Sdf = SqlServerCE,
    Mysql = MySql,
    MariaDB = MySql,
    OracleUbiquis = OaOrcl,
  }

  /// <summary>
  /// Brand a client or a company file is sold under.
  /// </summary>
  public enum TypeMarque
  {
    Sage = 0,
    Ciel = 1,
    Interne = 2,
    Partner = 3,
    TypeMarqueGestion = 4,
    CielPaie = 5,
    PRO = 6,
    Bijoub = 7,
    BRIDATO = 8,
    MarqueBlanche = 9,
    StandardPME = 10,
    Classic_Entreprise = 11,
    TEST = 12,
    CFONB = 13,
    DLS = 14,
    PNM = 15,
    PRIVIVAN = 16,
    Reunion = 17,
    Agirh = 18,
    Alliance = 19,
    Baboo = 20,
    EdiPaieSaasu = 21,
    Evolution = 22,
    Gamme1 = 23,
    I7 = 24,
    Ind = 25,
    MONETIQUE = 26,
    NXP = 27,
    Nederland = 28,
    OptionPaie = 29,
    OptionPaieSalarie = 30,
    Paie = 31,
    PRESTO = 32,
    SRM = 33,

    SAGE = Sage,
    CIEL = Ciel,
    CieL = Ciel,
    marqueCiel = Ciel,
    CIELPAIE = CielPaie,
  }

  /// <summary>
  /// Brand filter of the company list.
  /// </summary>
  public enum TypeMarquePourListeSocietesEnum
  {
    Aucune = 0,
  }

  /// <summary>
  /// Program that runs or calls the store.
  /// </summary>
  public enum TypeApplication
  {
    Paie = 0,
    Social = 1,
    Ubitrans = 2,
    Orchestra = 3,
    MUTUALISATION = 4,
    SAGE50 = 5,
    Desktop = 6,
    ServiceOrchestra = 7,

    PAIE = Paie,
  }

  /// <summary>
  /// Kind of a stored user preference.
  /// </summary>
  public enum TypePreference
  {
    Import = 0,
    Comptabilité = 1,
    Reports = 2,
    _Referentiel = 3,
    Commun = 4,
    Constantes = 5,
    Grid = 6,
    GridProfile = 7,
    Grille = 8,
    GrilleFavorite = 9,
    ImportAnalogique = 10,
    ImportModel = 11,
    ModelImport = 12,
    PAIE_Import = 13,
    LectureDonneesDepuisPrecedenteDeclaration = 14,
  }

  /// <summary>
  /// Title of a contact.
  /// </summary>
  public enum TypeCivilite
  {
    Aucune = 0,
    Monsieur = 1,

    Homme = Monsieur,
  }

  /// <summary>
  /// What a Ciel migration carries over.
  /// </summary>
  public enum TypeMigrationCiel
  {
    Migration = 0,
    TransfertPlanPaie = 1,
  }

  /// <summary>
  /// Kind of data transfer between two company files.
  /// </summary>
  public enum TypeTransfert
  {
    Initialisation = 0,
    Extraction = 1,
    ExtractionDonneesCompilees = 2,
    ChargementCalculOrchestra = 3,
    PlanPaie_database = 4,
    PlanTravail = 5,
    TransfertOrchestre = 6,
  }

  /// <summary>
  /// Document a user gave consent to.
  /// </summary>
  public enum TypeConsentement
  {
    CONDITION_UTILISATION = 0,
    CONSENTEMENT_COOKIES = 1,
    GOOGLE_ANALYTICS = 2,
  }

  /// <summary>
  /// Kind of user account.
  /// </summary>
  public enum TypeUtilisateur
  {
    Client = 0,
    ProprietaireClientAD = 1,
    SupportEditeur = 2,
    SupportRevendeur = 3,
    Technique = 4,
    EPayeur = 5,
  }
}

namespace AlteTra.Orchestra.Model.Main
{
  /// <summary>
  /// Outcome of a connection attempt to the central store or to a company database.
  /// </summary>
  public enum StatutConnexion
  {
    NonCharge = 0,
    Connecte = 1,
    Erreur = 2,
    AuthentificationEchouee = 3,
    BaseInexistante = 4,
    ErrorConnexionBase = 5,
    NonTrouve = BaseInexistante,
    PasswordEchu = 7,
    valide = Connecte
  }
}
