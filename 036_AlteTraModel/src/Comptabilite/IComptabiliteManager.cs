using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using System.Xml;

using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.Comptabilite.Editions;


namespace AlteTra.Model.Comptabilite
{
	// DomaineFonctionnelEnum: Comptabilite
	///
	/// <summary>
	/// Ce manager est le prestataire de services pour la manipulation des modèles
	/// C'est le point d'entrée unique pour toutes les opérations en base de données
	/// </summary>
	/// 
	public interface IComptabiliteManager : UbiManager
	{
      // Requêtes personnalisées
      UbiList<IAssociationEcritureCumul>
         GetAllAssociationsEcritureCumuls();

      /// <summary>
      /// Each call reads every link between an entry and a pay item; the cumul variant above does
      /// the same for totals, so neither is scoped to one entry.
      /// </summary>
      UbiList<IAssociationEcritureRub>
   GetAllAssociationsEcritureRubs();

      // Propriétés
      IPaieMainManager MainManager { get; }
      /// <summary>
      /// Manager for the control report models, used when a generation builds its report.
      /// </summary>
      IEditionsManager EditionsManager { get; }
      /// <summary>
      /// Builds the XML export of one generation; passationForcee is passed through to the export,
      /// and formatExport picks the target layout.
      /// </summary>
      XmlDocument GenerationXML(IGenerationEcriture generationEcriture, TypeExportComptable formatExport, bool passationForcee);
      /// <summary>
      /// Generates postings for the period from debutPeriode to finPeriode using only the templates
      /// passed in schemas.
      /// </summary>
      IGenerationEcriture GenereEcriture(UbiDate debutPeriode, UbiDate finPeriode, ISchemaEcritures[] schemas);
      /// <summary>
      /// Text export of the same generation as raw bytes, with the same format and forced-posting
      /// arguments as the XML variant.
      /// </summary>
      byte[] GenerationTXT(IGenerationEcriture generationEcriture, TypeExportComptable formatExport, bool passationForcee);
      /// <summary>
      /// Takes no period or templates, so it works from state the manager already holds.
      /// </summary>
      void GenereEcriturePourChangementPeriode();

      /// <summary>
      /// DAT export; it takes the same arguments as the text export and also returns raw bytes.
      /// </summary>
      byte[] GenerationDAT(IGenerationEcriture generationEcriture, TypeExportComptable formatExport, bool passationForcee);

	// Lecture et requêtes pour la table Journal
	IJournal GetJournalByPK(Guid instanceId);
	/// <summary>
	/// The secondary key of a journal is its code string.
	/// </summary>
	IJournal GetJournalBySK(String code);
	UbiList<IJournal> GetAllJournals();
	UbiList<IJournal> GetAllJournals(SbfQueryContext queryContext);
	UbiList<IJournal> GetJournals(String suchThat, String distinctOn, String sortedBy);
	/// <summary>
	/// suchThat, distinctOn and sortedBy are query fragments passed as strings; the overloads with
	/// a query context run in that context.
	/// </summary>
	UbiList<IJournal> GetJournals(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy);
	// Suppression d'une instance de la classe Journal
	bool DeleteJournal(IJournal journal, UbiErrorContainer errorContainer);
	// Lecture et requêtes pour la table CompteGeneral
	ICompteGeneral GetCompteGeneralByPK(Guid instanceId);
	/// <summary>
	/// The secondary key of a general account is its code string.
	/// </summary>
	ICompteGeneral GetCompteGeneralBySK(String code);
	UbiList<ICompteGeneral> GetAllCompteGenerals();
	UbiList<ICompteGeneral> GetAllCompteGenerals(SbfQueryContext queryContext);
	UbiList<ICompteGeneral> GetCompteGenerals(String suchThat, String distinctOn, String sortedBy);
	UbiList<ICompteGeneral> GetCompteGenerals(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy);
	// Suppression d'une instance de la classe CompteGeneral
	bool DeleteCompteGeneral(ICompteGeneral compteGeneral, UbiErrorContainer errorContainer);
	// Lecture et requêtes pour la table Piece
	IPiece GetPieceByPK(Guid instanceId);
	/// <summary>
	/// Pieces are keyed by a 64-bit number, not by a code.
	/// </summary>
	IPiece GetPieceBySK(Int64 numero);
	UbiList<IPiece> GetAllPieces();
	UbiList<IPiece> GetAllPieces(SbfQueryContext queryContext);
	UbiList<IPiece> GetPieces(String suchThat, String distinctOn, String sortedBy);
	UbiList<IPiece> GetPieces(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy);
	// Suppression d'une instance de la classe Piece
	bool DeletePiece(IPiece piece, UbiErrorContainer errorContainer);
	
	/// <summary>
	/// Looks up a piece using a template id together with a piece id.
	/// </summary>
	IPiece GetByCodeSchema(Guid idSchema, Guid instanceId);
	// Lecture et requêtes pour la table Ecriture
	IEcriture GetEcritureByPK(Guid instanceId);
	/// <summary>
	/// Entries are also keyed by a 64-bit number.
	/// </summary>
	IEcriture GetEcritureBySK(Int64 numero);
	UbiList<IEcriture> GetAllEcritures();
	UbiList<IEcriture> GetAllEcritures(SbfQueryContext queryContext);
	UbiList<IEcriture> GetEcritures(String suchThat, String distinctOn, String sortedBy);
	UbiList<IEcriture> GetEcritures(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy);
	// Suppression d'une instance de la classe Ecriture
	bool DeleteEcriture(IEcriture ecriture, UbiErrorContainer errorContainer);
	// Lecture et requêtes pour la table CompteAuxiliaire
	ICompteAuxiliaire GetCompteAuxiliaireByPK(Guid instanceId);
	/// <summary>
	/// Auxiliary accounts are keyed by their code.
	/// </summary>
	ICompteAuxiliaire GetCompteAuxiliaireBySK(String code);
	UbiList<ICompteAuxiliaire> GetAllCompteAuxiliaires();
	UbiList<ICompteAuxiliaire> GetAllCompteAuxiliaires(SbfQueryContext queryContext);
	UbiList<ICompteAuxiliaire> GetCompteAuxiliaires(String suchThat, String distinctOn, String sortedBy);
	UbiList<ICompteAuxiliaire> GetCompteAuxiliaires(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy);
	// Suppression d'une instance de la classe CompteAuxiliaire
	bool DeleteCompteAuxiliaire(ICompteAuxiliaire compteAuxiliaire, UbiErrorContainer errorContainer);
	
	/// <summary>
	/// The controlling account id is nullable, since an auxiliary account need not have one.
	/// </summary>
	ICompteAuxiliaire GetByCompteCollectif(Guid? idCompteCollectif, Guid instanceId);
	// Lecture et requêtes pour la table SchemaEcritures
	ISchemaEcritures GetSchemaEcrituresByPK(Guid instanceId);
	/// <summary>
	/// Templates are keyed by their code.
	/// </summary>
	ISchemaEcritures GetSchemaEcrituresBySK(String code);
	/// <summary>
	/// The doubled "s" in these names is the type name plus a plural suffix; callers depend on
	/// these exact names.
	/// </summary>
	UbiList<ISchemaEcritures> GetAllSchemaEcrituress();
	UbiList<ISchemaEcritures> GetAllSchemaEcrituress(SbfQueryContext queryContext);
	UbiList<ISchemaEcritures> GetSchemaEcrituress(String suchThat, String distinctOn, String sortedBy);
	UbiList<ISchemaEcritures> GetSchemaEcrituress(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy);
	// Suppression d'une instance de la classe SchemaEcritures
	bool DeleteSchemaEcritures(ISchemaEcritures schemaEcritures, UbiErrorContainer errorContainer);
	
	// Lecture et requêtes pour la table AssociationEcritureRub
	IAssociationEcritureRub GetAssociationEcritureRubByPK(Guid instanceId);
	/// <summary>
	/// The secondary key is the pair of entry id and pay item id, so each pair has one link.
	/// </summary>
	IAssociationEcritureRub GetAssociationEcritureRubBySK(Guid idEcriture,Guid idRubrique);
	
	// Lecture et requêtes pour la table AssociationEcritureCumul
	IAssociationEcritureCumul GetAssociationEcritureCumulByPK(Guid instanceId);
	/// <summary>
	/// The secondary key is the pair of entry id and total id.
	/// </summary>
	IAssociationEcritureCumul GetAssociationEcritureCumulBySK(Guid idEcriture,Guid idCumul);
	// Lecture et requêtes pour la table PassationPieces
	IPassationPiece GetPassationPieceByPK(Guid instanceId);
	/// <summary>
	/// Generated pieces are keyed by number.
	/// </summary>
	IPassationPiece GetPassationPieceBySK(Int64 numero);
	UbiList<IPassationPiece> GetAllPassationPieces();
	UbiList<IPassationPiece> GetAllPassationPieces(SbfQueryContext queryContext);
	UbiList<IPassationPiece> GetPassationPieces(String suchThat, String distinctOn, String sortedBy);
	UbiList<IPassationPiece> GetPassationPieces(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy);
	// Suppression d'une instance de la classe PassationPieces
	bool DeletePassationPiece(IPassationPiece passationPiece, UbiErrorContainer errorContainer);
	
	/// <summary>
	/// Finds a generated piece by its number within one generation.
	/// </summary>
	IPassationPiece GetByGenerationEcriture(Guid idGenerationEcriture, Int64 numero);
	// Lecture et requêtes pour la table PassationEcritures
	IPassationEcriture GetPassationEcritureByPK(Guid instanceId);
	/// <summary>
	/// Generated entries are keyed by number.
	/// </summary>
	IPassationEcriture GetPassationEcritureBySK(Int64 numero);
	UbiList<IPassationEcriture> GetAllPassationEcritures();
	UbiList<IPassationEcriture> GetAllPassationEcritures(SbfQueryContext queryContext);
	UbiList<IPassationEcriture> GetPassationEcritures(String suchThat, String distinctOn, String sortedBy);
	UbiList<IPassationEcriture> GetPassationEcritures(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy);
	// Suppression d'une instance de la classe PassationEcritures
	bool DeletePassationEcriture(IPassationEcriture passationEcriture, UbiErrorContainer errorContainer);
	
	/// <summary>
	/// Finds a generated entry by its number within one generated piece.
	/// </summary>
	IPassationEcriture GetByNumeroPiece(Guid idPassationPiece, Int64 numero);
	// Lecture et requêtes pour la table GenerationEcriture
		UbiList<IGenerationEcriture> GetAllGenerationEcritures();
		UbiList<IGenerationEcriture> GetAllGenerationEcritures(SbfQueryContext queryContext);
		UbiList<IGenerationEcriture> GetGenerationEcritures(String suchThat, String distinctOn, String sortedBy);
		UbiList<IGenerationEcriture> GetGenerationEcritures(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy);
		// Suppression d'une instance de la classe GenerationEcriture
		bool DeleteGenerationEcriture(IGenerationEcriture generationEcriture, UbiErrorContainer errorContainer);
		// Lecture et requêtes pour la table GenerationEcriture
		IGenerationEcriture GetGenerationEcritureByPK(Guid instanceId);
		/// <summary>
		/// The end date comes first and the start date second, the reverse of GenereEcriture.
		/// </summary>
		IGenerationEcriture GetGenerationEcritureByPeriode(UbiDate dateFin, UbiDate dateDebut);
		
		// Lecture et requêtes pour la table SectionAnalytique
		UbiList<ISectionAnalytique> GetAllSectionAnalytiques();
		UbiList<ISectionAnalytique> GetAllSectionAnalytiques(SbfQueryContext queryContext);
		ISectionAnalytique GetSectionAnalytiqueByPK(Guid instanceId);
		UbiList<ISectionAnalytique> GetSectionAnalytiques(string suchThat, string distinctOn, string sortedBy);
		UbiList<ISectionAnalytique> GetSectionAnalytiques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		/// <summary>
		/// Analytic sections are keyed by their code.
		/// </summary>
		ISectionAnalytique GetSectionAnalytiqueBySK(string code);
		// Suppresion d'une instance de la classe SectionAnalytique
		bool DeleteSectionAnalytique(ISectionAnalytique sectionAnalytique, UbiErrorContainer errorContainer); 
		
		//Lecture et requêtes pour la table AssociationSalariePosteSectionAnalytique
		IAssociationSalariePosteSectionAnalytique GetAssociationSalariePosteSectionAnalytique(Guid instanceId);
		/// <summary>
		/// Finds the link for one section and one employee position pair.
		/// </summary>
		IAssociationSalariePosteSectionAnalytique GetAssociationSalariePosteSectionAnalytique(Guid idSectionAnalytique, Guid idSalariePoste);
		
		// Lecture et requêtes pour la table GacJournal
		UbiList<IGacJournal> GetAllGacJournals();
		UbiList<IGacJournal> GetAllGacJournals(SbfQueryContext queryContext);
		IGacJournal GetGacJournal(Guid instanceId);
		UbiList<IGacJournal> GetGacJournals(string suchThat, string distinctOn, string sortedBy);
		/// <summary>
		/// No lookup by secondary key is declared for this table, only by instance id.
		/// </summary>
		UbiList<IGacJournal> GetGacJournals(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

      // Fabrique pour la classe Journal
      IJournal CreateJournal();
      // Fabrique pour la classe CompteGeneral
      ICompteGeneral CreateCompteGeneral();
      // Fabrique pour la classe Piece
      IPiece CreatePiece();
      // Fabrique pour la classe Ecriture
      IEcriture CreateEcriture();
      // Fabrique pour la classe CompteAuxiliaire
      ICompteAuxiliaire CreateCompteAuxiliaire();
      // Fabrique pour la classe SchemaEcritures
      ISchemaEcritures CreateSchemaEcritures();
      // Fabrique pour la classe AssociationEcritureRub
      IAssociationEcritureRub CreateAssociationEcritureRub();
      // Fabrique pour la classe AssociationEcritureCumul
      IAssociationEcritureCumul CreateAssociationEcritureCumul();
      // Fabrique pour la classe PassationPieces
      IPassationPiece CreatePassationPiece();
      // Fabrique pour la classe PassationEcritures
      IPassationEcriture CreatePassationEcriture();
      // Fabrique pour la classe GenerationEcriture
      IGenerationEcriture CreateGenerationEcriture();
      //Fabrique pour la classe SectionAnalytique
      ISectionAnalytique CreateSectionAnalytique();
      //Fabrique pour la classe AssociationSalariePosteSectionAnalytique
      IAssociationSalariePosteSectionAnalytique CreateAssociationSalariePosteSectionAnalytique();
      //Fabrique pour la classe GacJournal
      IGacJournal CreateGacJournal();
	}
}
