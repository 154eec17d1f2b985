/*
 * Manages the accounting entities of the Paie model (journals, general and auxiliary accounts,
 * pieces, entries, entry schemas, their rubrique and cumul links, passation records, generation
 * runs, analytic sections and GacJournal rows) by wrapping the base manager's generic lookup,
 * query, create and delete calls in typed methods that cast to the matching interface. The
 * generation and export processes check Layer: on Velnefen_BOS they build a fresh
 * ComptabiliteHelper around this manager and delegate to it, and on any other layer they forward
 * the same arguments through the PaieRelay sub-relay. Construction runs the base constructor
 * first, then creates the editions sub-manager from PaieWorld, and ReleaseMemory frees both in
 * that same order. The nested Factory builds one sub-factory per entity in InitSubFactories, and
 * the private Model property recovers that factory so every lookup can reach the entity models and
 * their indexes.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using AlteTra.Model.Comptabilite;

namespace AlteTra.Velnefen.Comptabilite {
  /// <summary>
  /// Marked serializable, so under .NET runtime serialization the _editionsManager field is written
  /// out together with the manager, and the editions manager's own type has to be serializable for
  /// that to succeed.
  /// </summary>
  [Serializable]
  public sealed class ComptabiliteManagerObject : AlteTra.Velnefen.Main.PaieManagerObject, IComptabiliteManager, UbiManager {

    /// <summary>
    /// Concrete editions sub-manager, assigned once in CommonInitializations and then exposed both
    /// through the IEditionsManager interface and as the concrete type; ReleaseMemory also frees
    /// it.
    /// </summary>
    private AlteTra.Velnefen.Comptabilite.Editions.EditionsManagerObject _editionsManager;
    /// <summary>
    /// Private, so instances come from Factory.NewInstance; the base constructor runs first with
    /// the model and main manager, and only then does CommonInitializations reuse that same
    /// mainManager to build the editions sub-manager.
    /// </summary>
    private ComptabiliteManagerObject(ComptabiliteManagerModel model, UbiMainManager mainManager) : base(model, mainManager) {
      CommonInitializations(mainManager);
    }
    /// <summary>
    /// Order matters: _editionsManager is assigned before ConstructorUserCode runs, so any code
    /// placed in that hook can already reach the editions sub-manager.
    /// </summary>
    private void CommonInitializations(UbiMainManager mainManager) {
  			// NewInstance returns a UbiBaseObject, and the explicit cast throws
  			// InvalidCastException if the editions model yields any other type; the editions
  			// manager receives the same mainManager that this manager was built with.
  			_editionsManager = (AlteTra.Velnefen.Comptabilite.Editions.EditionsManagerObject)AlteTra.Velnefen.Main.PaieWorld.Instance.ComptabiliteEditionsModel.NewInstance(mainManager);
			// Empty hook, called as the last step of construction.
			ConstructorUserCode();
    }
		/// <summary>
		/// Interface-typed view of the editions sub-manager; it returns the same instance as
		/// EditionsManagerObject, so a change made through either property is seen through the
		/// other.
		/// </summary>
		public AlteTra.Model.Comptabilite.Editions.IEditionsManager EditionsManager {
			get {
				return _editionsManager;
			}
		}
		/// <summary>
		/// Concrete-typed view of the same field, for callers that need members of
		/// EditionsManagerObject beyond what IEditionsManager offers.
		/// </summary>
		public AlteTra.Velnefen.Comptabilite.Editions.EditionsManagerObject EditionsManagerObject {
			get {
				return _editionsManager;
			}
		}
    /// <summary>
    /// Génère le xml contenant tous les journaux.
    /// </summary>
    /// <param name="passationForcee">Indique si l'utilisateur a choisi de forcer la passation.</param>
    /// <returns>Le xml contenant tous les journaux.</returns>
    public System.Xml.XmlDocument GenerationXML(IGenerationEcriture generationEcriture, TypeExportComptable formatExport, bool passationForcee) {
      // Only the Velnefen_BOS layer runs the export itself; every other layer forwards the same
      // three arguments through the PaieRelay sub-relay, so the parameters must stay serializable
      // and the relay method must keep this signature.
      if (Layer == LayerEnum.Velnefen_BOS) {
        // Local path: GenerationXMLImplementation builds a new ComptabiliteHelper around this
        // manager and returns the XmlDocument it produces, with all three arguments passed through
        // unchanged.
        return GenerationXMLImplementation(generationEcriture, formatExport, passationForcee);
      }
      // Remote path: the XmlDocument handed back is the relay's result, and nothing in this
      // manager's own state is read or changed on this branch.
      return ProxyContext.Relay.GetSubRelay<Main.PaieRelay>().ComptabiliteManagerGenerationXML(generationEcriture, formatExport, passationForcee);
    }

    /// <summary>
    /// Génère les écritures
    /// </summary>
    /// <returns>Un générateur d'écriture complet qui recence les erreurs et les alertes.</returns>
    public IGenerationEcriture GenereEcriture(UbiDate debutPeriode, UbiDate finPeriode, ISchemaEcritures[] schemas) {
      // Generation runs locally only on the Velnefen_BOS layer; elsewhere the call goes through the
      // relay and the returned generator is whatever the relay hands back, not an object built in
      // this process.
      if (Layer == LayerEnum.Velnefen_BOS) {
        // Calls the three-argument overload of GenereEcritureImplementation, so no
        // enValidationPeriode value is supplied from this public entry point; the dates and schema
        // array go to the helper exactly as received.
        return GenereEcritureImplementation(debutPeriode, finPeriode, schemas);
      }
      // The period bounds and schema array are forwarded in the same order as the local call, so
      // the relay method must accept debutPeriode before finPeriode.
      return ProxyContext.Relay.GetSubRelay<Main.PaieRelay>().ComptabiliteManagerGenereEcriture(debutPeriode, finPeriode, schemas);
    }

    /// <summary>
    /// Génère le txt contenant tous les journaux.
    /// </summary>
    /// <param name="passationForcee">Indique si l'utilisateur a choisi de forcer la passation.</param>
    /// <returns>Le txt contenant tous les journaux.</returns>
    public byte[] GenerationTXT(IGenerationEcriture generationEcriture, TypeExportComptable formatExport, bool passationForcee) {
      // Same layer split as GenerationXML: on Velnefen_BOS the TXT bytes are built by a fresh
      // ComptabiliteHelper, elsewhere the same generator, format and passationForcee flag go to
      // the PaieRelay and its byte array is returned as is.
      if (Layer == LayerEnum.Velnefen_BOS) {
        return GenerationTXTImplementation(generationEcriture, formatExport, passationForcee);
      }
      return ProxyContext.Relay.GetSubRelay<Main.PaieRelay>().ComptabiliteManagerGenerationTXT(generationEcriture, formatExport, passationForcee);
    }

    /// <summary>
    /// Méthode métier permettant de générer les écritures de changement de période.
    /// </summary>
    public void GenereEcriturePourChangementPeriode() {
      // Nothing is returned on either branch, so a caller has no result here to inspect; the work
      // done is whatever the helper or the relay performs.
      if (Layer == LayerEnum.Velnefen_BOS) {
        GenereEcriturePourChangementPeriodeImplementation();
      } else {
      // Forwarded with no arguments, matching the parameterless local implementation call.
      ProxyContext.Relay.GetSubRelay<Main.PaieRelay>().ComptabiliteManagerGenereEcriturePourChangementPeriode();
      }
    }

    /// <summary>
    /// Génère le dat contenant tous les journaux.
    /// </summary>
    /// <param name="generationEcriture">Le genartor d'écriture contenant les journaux remplis des écritures a exporter.</param>
    /// <param name="formatExport">Le type d'export comptable.</param>
    /// <param name="passationForcee">Indique si l'utilisateur a choisi de forcer la passation.</param>
    /// <returns>Le dat contenant tous les journaux.</returns>
    public byte[] GenerationDAT(IGenerationEcriture generationEcriture, TypeExportComptable formatExport, bool passationForcee) {
      // Same layer split as the XML and TXT exports: the DAT file bytes are produced on the
      // Velnefen_BOS layer and only relayed elsewhere.
      if (Layer == LayerEnum.Velnefen_BOS) {
        // The passationForcee flag reaches the helper untouched; this manager does not look at it
        // before delegating.
        return GenerationDATImplementation(generationEcriture, formatExport, passationForcee);
      }
      return ProxyContext.Relay.GetSubRelay<Main.PaieRelay>().ComptabiliteManagerGenerationDAT(generationEcriture, formatExport, passationForcee);
    }

    /* Public methods referencing table attributes */
    public IJournal GetJournalByPK(Guid instanceId) {
      // Primary-key lookup through the Journal sub-model; a null from the base lookup passes
      // through the cast as null, while a non-null object of another type makes the cast throw
      // InvalidCastException.
      return (IJournal)GetInstanceFromPK(Model.JournalModel, instanceId);
    }
    public IJournal GetJournalBySK(System.String code) {
      // Secondary-key lookup: the code string is matched against the Journal model's SecondaryKey
      // index, and the result is cast the same way as in the primary-key lookup.
      return (IJournal)GetInstanceFromIndex(Model.JournalModel.SecondaryKey, code);
    }
    public UbiList<IJournal> GetAllJournals() {
      // GetAllInstances reads the collection behind ColJournalProperty, and the explicit cast
      // requires the returned list to really be a UbiList<IJournal>, otherwise it throws.
      return (UbiList<IJournal>)GetAllInstances(Model.ColJournalProperty);
    }
    public UbiList<IJournal> GetAllJournals(SbfQueryContext queryContext) {
      // Same as GetAllJournals, with the SbfQueryContext passed first so the base query can run
      // within that context.
      return (UbiList<IJournal>)GetAllInstances(queryContext, Model.ColJournalProperty);
    }
    public UbiList<IJournal> GetJournals(System.String suchThat, System.String distinctOn, System.String sortedBy) {
      // suchThat, distinctOn and sortedBy are forwarded in this order as raw strings; nothing here
      // checks or parses them, so any error in their content surfaces from the base query.
      return (UbiList<IJournal>)GetAllInstances(Model.ColJournalProperty, suchThat, distinctOn, sortedBy);
    }
    public UbiList<IJournal> GetJournals(SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<IJournal>)GetAllInstances(queryContext, Model.ColJournalProperty, suchThat, distinctOn, sortedBy);
    }
    public Boolean DeleteJournal(IJournal journal, UbiErrorContainer errorContainer) {
      // Asserts the argument is non-null before the cast; the cast to UbiBaseObject throws if the
      // IJournal implementation does not derive from UbiBaseObject.
      UbiCore.Assert(journal != null);
      // The Boolean result and anything placed in errorContainer come straight from the base
      // Delete.
      return Delete((UbiBaseObject)journal, errorContainer);
    }
    public ICompteGeneral GetCompteGeneralByPK(Guid instanceId) {
      // Compte general methods follow the journal pattern exactly: primary key, code secondary
      // key, collection queries, and an asserted delete.
      return (ICompteGeneral)GetInstanceFromPK(Model.CompteGeneralModel, instanceId);
    }
    public ICompteGeneral GetCompteGeneralBySK(System.String code) {
      return (ICompteGeneral)GetInstanceFromIndex(Model.CompteGeneralModel.SecondaryKey, code);
    }
    public UbiList<ICompteGeneral> GetAllCompteGenerals() {
      return (UbiList<ICompteGeneral>)GetAllInstances(Model.ColCompteGeneralProperty);
    }
    public UbiList<ICompteGeneral> GetAllCompteGenerals(SbfQueryContext queryContext) {
      return (UbiList<ICompteGeneral>)GetAllInstances(queryContext, Model.ColCompteGeneralProperty);
    }
    public UbiList<ICompteGeneral> GetCompteGenerals(System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<ICompteGeneral>)GetAllInstances(Model.ColCompteGeneralProperty, suchThat, distinctOn, sortedBy);
    }
    public UbiList<ICompteGeneral> GetCompteGenerals(SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<ICompteGeneral>)GetAllInstances(queryContext, Model.ColCompteGeneralProperty, suchThat, distinctOn, sortedBy);
    }
    public Boolean DeleteCompteGeneral(ICompteGeneral compteGeneral, UbiErrorContainer errorContainer) {
      UbiCore.Assert(compteGeneral != null);
      return Delete((UbiBaseObject)compteGeneral, errorContainer);
    }
    public IPiece GetPieceByPK(Guid instanceId) {
      return (IPiece)GetInstanceFromPK(Model.PieceModel, instanceId);
    }
    public IPiece GetPieceBySK(System.Int64 numero) {
      // Pieces are keyed on an Int64 numero, not a string code, so the value given to the
      // SecondaryKey index is a number.
      return (IPiece)GetInstanceFromIndex(Model.PieceModel.SecondaryKey, numero);
    }
    public UbiList<IPiece> GetAllPieces() {
      return (UbiList<IPiece>)GetAllInstances(Model.ColPieceProperty);
    }
    public UbiList<IPiece> GetAllPieces(SbfQueryContext queryContext) {
      return (UbiList<IPiece>)GetAllInstances(queryContext, Model.ColPieceProperty);
    }
    public UbiList<IPiece> GetPieces(System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<IPiece>)GetAllInstances(Model.ColPieceProperty, suchThat, distinctOn, sortedBy);
    }
    public UbiList<IPiece> GetPieces(SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<IPiece>)GetAllInstances(queryContext, Model.ColPieceProperty, suchThat, distinctOn, sortedBy);
    }
    public Boolean DeletePiece(IPiece piece, UbiErrorContainer errorContainer) {
      UbiCore.Assert(piece != null);
      return Delete((UbiBaseObject)piece, errorContainer);
    }
    public IPiece GetByCodeSchema(Guid idSchema, Guid instanceId) {
      // Searches the IdxSchemaIndex with the key (idSchema, instanceId) in that order; instanceId
      // is one part of the index key here, not a primary-key lookup.
      return (IPiece)GetInstanceFromIndex(Model.PieceModel.IdxSchemaIndex, idSchema, instanceId);
    }
    public IEcriture GetEcritureByPK(Guid instanceId) {
      return (IEcriture)GetInstanceFromPK(Model.EcritureModel, instanceId);
    }
    public IEcriture GetEcritureBySK(System.Int64 numero) {
      // Entries, like pieces, use an Int64 numero as their secondary key.
      return (IEcriture)GetInstanceFromIndex(Model.EcritureModel.SecondaryKey, numero);
    }
    public UbiList<IEcriture> GetAllEcritures() {
      return (UbiList<IEcriture>)GetAllInstances(Model.ColEcritureProperty);
    }
    public UbiList<IEcriture> GetAllEcritures(SbfQueryContext queryContext) {
      return (UbiList<IEcriture>)GetAllInstances(queryContext, Model.ColEcritureProperty);
    }
    public UbiList<IEcriture> GetEcritures(System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<IEcriture>)GetAllInstances(Model.ColEcritureProperty, suchThat, distinctOn, sortedBy);
    }
    public UbiList<IEcriture> GetEcritures(SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<IEcriture>)GetAllInstances(queryContext, Model.ColEcritureProperty, suchThat, distinctOn, sortedBy);
    }
    public Boolean DeleteEcriture(IEcriture ecriture, UbiErrorContainer errorContainer) {
      UbiCore.Assert(ecriture != null);
      return Delete((UbiBaseObject)ecriture, errorContainer);
    }
    public ICompteAuxiliaire GetCompteAuxiliaireByPK(Guid instanceId) {
      return (ICompteAuxiliaire)GetInstanceFromPK(Model.CompteAuxiliaireModel, instanceId);
    }
    public ICompteAuxiliaire GetCompteAuxiliaireBySK(System.String code) {
      // Auxiliary accounts use a string code as secondary key, like journals and general accounts.
      return (ICompteAuxiliaire)GetInstanceFromIndex(Model.CompteAuxiliaireModel.SecondaryKey, code);
    }
    public UbiList<ICompteAuxiliaire> GetAllCompteAuxiliaires() {
      return (UbiList<ICompteAuxiliaire>)GetAllInstances(Model.ColCompteAuxiliaireProperty);
    }
    public UbiList<ICompteAuxiliaire> GetAllCompteAuxiliaires(SbfQueryContext queryContext) {
      return (UbiList<ICompteAuxiliaire>)GetAllInstances(queryContext, Model.ColCompteAuxiliaireProperty);
    }
    public UbiList<ICompteAuxiliaire> GetCompteAuxiliaires(System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<ICompteAuxiliaire>)GetAllInstances(Model.ColCompteAuxiliaireProperty, suchThat, distinctOn, sortedBy);
    }
    public UbiList<ICompteAuxiliaire> GetCompteAuxiliaires(SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<ICompteAuxiliaire>)GetAllInstances(queryContext, Model.ColCompteAuxiliaireProperty, suchThat, distinctOn, sortedBy);
    }
    public Boolean DeleteCompteAuxiliaire(ICompteAuxiliaire compteAuxiliaire, UbiErrorContainer errorContainer) {
      UbiCore.Assert(compteAuxiliaire != null);
      return Delete((UbiBaseObject)compteAuxiliaire, errorContainer);
    }
    public ICompteAuxiliaire GetByCompteCollectif(Nullable<Guid> idCompteCollectif, Guid instanceId) {
      // idCompteCollectif is nullable, so a null collectif account id can be given as the first
      // part of the IdxCompteCollectifIndex key, followed by instanceId.
      return (ICompteAuxiliaire)GetInstanceFromIndex(Model.CompteAuxiliaireModel.IdxCompteCollectifIndex, idCompteCollectif, instanceId);
    }
    public ISchemaEcritures GetSchemaEcrituresByPK(Guid instanceId) {
      return (ISchemaEcritures)GetInstanceFromPK(Model.SchemaEcrituresModel, instanceId);
    }
    public ISchemaEcritures GetSchemaEcrituresBySK(System.String code) {
      // Entry schemas are looked up by string code; the same ISchemaEcritures objects are what
      // GenereEcriture takes as its schemas array.
      return (ISchemaEcritures)GetInstanceFromIndex(Model.SchemaEcrituresModel.SecondaryKey, code);
    }
    public UbiList<ISchemaEcritures> GetAllSchemaEcrituress() {
      return (UbiList<ISchemaEcritures>)GetAllInstances(Model.ColSchemaEcrituresProperty);
    }
    public UbiList<ISchemaEcritures> GetAllSchemaEcrituress(SbfQueryContext queryContext) {
      return (UbiList<ISchemaEcritures>)GetAllInstances(queryContext, Model.ColSchemaEcrituresProperty);
    }
    public UbiList<ISchemaEcritures> GetSchemaEcrituress(System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<ISchemaEcritures>)GetAllInstances(Model.ColSchemaEcrituresProperty, suchThat, distinctOn, sortedBy);
    }
    public UbiList<ISchemaEcritures> GetSchemaEcrituress(SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<ISchemaEcritures>)GetAllInstances(queryContext, Model.ColSchemaEcrituresProperty, suchThat, distinctOn, sortedBy);
    }
    public Boolean DeleteSchemaEcritures(ISchemaEcritures schemaEcritures, UbiErrorContainer errorContainer) {
      UbiCore.Assert(schemaEcritures != null);
      return Delete((UbiBaseObject)schemaEcritures, errorContainer);
    }
    public IAssociationEcritureRub GetAssociationEcritureRubByPK(Guid instanceId) {
      return (IAssociationEcritureRub)GetInstanceFromPK(Model.AssociationEcritureRubModel, instanceId);
    }
    public IAssociationEcritureRub GetAssociationEcritureRubBySK(Guid idEcriture, Guid idRubrique) {
      // Composite secondary key: entry id first, rubrique id second; passing them the other way
      // round searches for a different key.
      return (IAssociationEcritureRub)GetInstanceFromIndex(Model.AssociationEcritureRubModel.SecondaryKey, idEcriture, idRubrique);
    }
    public IAssociationEcritureCumul GetAssociationEcritureCumulByPK(Guid instanceId) {
      return (IAssociationEcritureCumul)GetInstanceFromPK(Model.AssociationEcritureCumulModel, instanceId);
    }
    public IAssociationEcritureCumul GetAssociationEcritureCumulBySK(Guid idEcriture, Guid idCumul) {
      // Composite secondary key of entry id then cumul id, built like the rubrique association
      // key.
      return (IAssociationEcritureCumul)GetInstanceFromIndex(Model.AssociationEcritureCumulModel.SecondaryKey, idEcriture, idCumul);
    }
    public IPassationPiece GetPassationPieceByPK(Guid instanceId) {
      return (IPassationPiece)GetInstanceFromPK(Model.PassationPieceModel, instanceId);
    }
    public IPassationPiece GetPassationPieceBySK(System.Int64 numero) {
      // Passation pieces use an Int64 numero as secondary key.
      return (IPassationPiece)GetInstanceFromIndex(Model.PassationPieceModel.SecondaryKey, numero);
    }
    public UbiList<IPassationPiece> GetAllPassationPieces() {
      return (UbiList<IPassationPiece>)GetAllInstances(Model.ColPassationPieceProperty);
    }
    public UbiList<IPassationPiece> GetAllPassationPieces(SbfQueryContext queryContext) {
      return (UbiList<IPassationPiece>)GetAllInstances(queryContext, Model.ColPassationPieceProperty);
    }
    public UbiList<IPassationPiece> GetPassationPieces(System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<IPassationPiece>)GetAllInstances(Model.ColPassationPieceProperty, suchThat, distinctOn, sortedBy);
    }
    public UbiList<IPassationPiece> GetPassationPieces(SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<IPassationPiece>)GetAllInstances(queryContext, Model.ColPassationPieceProperty, suchThat, distinctOn, sortedBy);
    }
    public Boolean DeletePassationPiece(IPassationPiece passationPiece, UbiErrorContainer errorContainer) {
      UbiCore.Assert(passationPiece != null);
      return Delete((UbiBaseObject)passationPiece, errorContainer);
    }
    public IPassationPiece GetByGenerationEcriture(Guid idGenerationEcriture, System.Int64 numero) {
      // IdxGenerationEcritureIndex is searched with (idGenerationEcriture, numero), finding a
      // passation piece by its generation run and number.
      return (IPassationPiece)GetInstanceFromIndex(Model.PassationPieceModel.IdxGenerationEcritureIndex, idGenerationEcriture, numero);
    }
    public IPassationEcriture GetPassationEcritureByPK(Guid instanceId) {
      return (IPassationEcriture)GetInstanceFromPK(Model.PassationEcritureModel, instanceId);
    }
    public IPassationEcriture GetPassationEcritureBySK(System.Int64 numero) {
      return (IPassationEcriture)GetInstanceFromIndex(Model.PassationEcritureModel.SecondaryKey, numero);
    }
    public UbiList<IPassationEcriture> GetAllPassationEcritures() {
      return (UbiList<IPassationEcriture>)GetAllInstances(Model.ColPassationEcritureProperty);
    }
    public UbiList<IPassationEcriture> GetAllPassationEcritures(SbfQueryContext queryContext) {
      return (UbiList<IPassationEcriture>)GetAllInstances(queryContext, Model.ColPassationEcritureProperty);
    }
    public UbiList<IPassationEcriture> GetPassationEcritures(System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<IPassationEcriture>)GetAllInstances(Model.ColPassationEcritureProperty, suchThat, distinctOn, sortedBy);
    }
    public UbiList<IPassationEcriture> GetPassationEcritures(SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<IPassationEcriture>)GetAllInstances(queryContext, Model.ColPassationEcritureProperty, suchThat, distinctOn, sortedBy);
    }
    public Boolean DeletePassationEcriture(IPassationEcriture passationEcriture, UbiErrorContainer errorContainer) {
      UbiCore.Assert(passationEcriture != null);
      return Delete((UbiBaseObject)passationEcriture, errorContainer);
    }
    public IPassationEcriture GetByNumeroPiece(Guid idPassationPiece, System.Int64 numero) {
      // Searches IdxPassationPieceIndex with (idPassationPiece, numero), finding a passation entry
      // by its passation piece and number.
      return (IPassationEcriture)GetInstanceFromIndex(Model.PassationEcritureModel.IdxPassationPieceIndex, idPassationPiece, numero);
    }
    public UbiList<IGenerationEcriture> GetAllGenerationEcritures() {
      // Generation runs have no code lookup here; besides these collection queries they are found
      // by primary key or by period.
      return (UbiList<IGenerationEcriture>)GetAllInstances(Model.ColGenerationEcritureProperty);
    }
    public UbiList<IGenerationEcriture> GetAllGenerationEcritures(SbfQueryContext queryContext) {
      return (UbiList<IGenerationEcriture>)GetAllInstances(queryContext, Model.ColGenerationEcritureProperty);
    }
    public UbiList<IGenerationEcriture> GetGenerationEcritures(System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<IGenerationEcriture>)GetAllInstances(Model.ColGenerationEcritureProperty, suchThat, distinctOn, sortedBy);
    }
    public UbiList<IGenerationEcriture> GetGenerationEcritures(SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<IGenerationEcriture>)GetAllInstances(queryContext, Model.ColGenerationEcritureProperty, suchThat, distinctOn, sortedBy);
    }
    public Boolean DeleteGenerationEcriture(IGenerationEcriture generationEcriture, UbiErrorContainer errorContainer) {
      UbiCore.Assert(generationEcriture != null);
      return Delete((UbiBaseObject)generationEcriture, errorContainer);
    }
    public IGenerationEcriture GetGenerationEcritureByPK(Guid instanceId) {
      return (IGenerationEcriture)GetInstanceFromPK(Model.GenerationEcritureModel, instanceId);
    }
    public IGenerationEcriture GetGenerationEcritureByPeriode(UbiDate dateFin, UbiDate dateDebut) {
      // The index key is given as (dateFin, dateDebut), end date first; a caller who swaps the two
      // arguments searches for a different key and will not get the run for the intended period.
      return (IGenerationEcriture)GetInstanceFromIndex(Model.GenerationEcritureModel.IdxPeriodeIndex, dateFin, dateDebut);
    }
    public UbiList<ISectionAnalytique> GetAllSectionAnalytiques() {
      return (UbiList<ISectionAnalytique>)GetAllInstances(Model.ColSectionAnalytiqueProperty);
    }
    public UbiList<ISectionAnalytique> GetAllSectionAnalytiques(SbfQueryContext queryContext) {
      return (UbiList<ISectionAnalytique>)GetAllInstances(queryContext, Model.ColSectionAnalytiqueProperty);
    }
    public ISectionAnalytique GetSectionAnalytiqueByPK(Guid instanceId) {
      // Analytic sections follow the common pattern: primary key, string code secondary key,
      // collection queries and an asserted delete.
      return (ISectionAnalytique)GetInstanceFromPK(Model.SectionAnalytiqueModel, instanceId);
    }
    public UbiList<ISectionAnalytique> GetSectionAnalytiques(System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<ISectionAnalytique>)GetAllInstances(Model.ColSectionAnalytiqueProperty, suchThat, distinctOn, sortedBy);
    }
    public UbiList<ISectionAnalytique> GetSectionAnalytiques(SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<ISectionAnalytique>)GetAllInstances(queryContext, Model.ColSectionAnalytiqueProperty, suchThat, distinctOn, sortedBy);
    }
    public ISectionAnalytique GetSectionAnalytiqueBySK(System.String code) {
      return (ISectionAnalytique)GetInstanceFromIndex(Model.SectionAnalytiqueModel.SecondaryKey, code);
    }
    public Boolean DeleteSectionAnalytique(ISectionAnalytique sectionAnalytique, UbiErrorContainer errorContainer) {
      UbiCore.Assert(sectionAnalytique != null);
      return Delete((UbiBaseObject)sectionAnalytique, errorContainer);
    }
    public IAssociationSalariePosteSectionAnalytique GetAssociationSalariePosteSectionAnalytique(Guid instanceId) {
      // The one-Guid overload is a primary-key lookup, while the two-Guid overload below searches
      // the secondary key, so the number of arguments decides which kind of search runs.
      return (IAssociationSalariePosteSectionAnalytique)GetInstanceFromPK(Model.AssociationSalariePosteSectionAnalytiqueModel, instanceId);
    }
    public IAssociationSalariePosteSectionAnalytique GetAssociationSalariePosteSectionAnalytique(Guid idSectionAnalytique, Guid idSalariePoste) {
      // Secondary key of the association: section id first, then salarie poste id.
      return (IAssociationSalariePosteSectionAnalytique)GetInstanceFromIndex(Model.AssociationSalariePosteSectionAnalytiqueModel.SecondaryKey, idSectionAnalytique, idSalariePoste);
    }
    public UbiList<IGacJournal> GetAllGacJournals() {
      return (UbiList<IGacJournal>)GetAllInstances(Model.ColGacJournalProperty);
    }
    public UbiList<IGacJournal> GetAllGacJournals(SbfQueryContext queryContext) {
      return (UbiList<IGacJournal>)GetAllInstances(queryContext, Model.ColGacJournalProperty);
    }
    public IGacJournal GetGacJournal(Guid instanceId) {
      // GacJournal rows are fetched by primary key through this differently named method.
      return (IGacJournal)GetInstanceFromPK(Model.GacJournalModel, instanceId);
    }
    public UbiList<IGacJournal> GetGacJournals(System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<IGacJournal>)GetAllInstances(Model.ColGacJournalProperty, suchThat, distinctOn, sortedBy);
    }
    public UbiList<IGacJournal> GetGacJournals(SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy) {
      return (UbiList<IGacJournal>)GetAllInstances(queryContext, Model.ColGacJournalProperty, suchThat, distinctOn, sortedBy);
    }
    public IJournal CreateJournal() {
      // CreateInstance builds the object from the Journal sub-model and the result is cast to
      // IJournal; each Create method below does the same with its own sub-model.
      return (IJournal)CreateInstance(Model.JournalModel);
    }
    public ICompteGeneral CreateCompteGeneral() {
      return (ICompteGeneral)CreateInstance(Model.CompteGeneralModel);
    }
    public IPiece CreatePiece() {
      return (IPiece)CreateInstance(Model.PieceModel);
    }
    public IEcriture CreateEcriture() {
      return (IEcriture)CreateInstance(Model.EcritureModel);
    }
    public ICompteAuxiliaire CreateCompteAuxiliaire() {
      return (ICompteAuxiliaire)CreateInstance(Model.CompteAuxiliaireModel);
    }
    public ISchemaEcritures CreateSchemaEcritures() {
      return (ISchemaEcritures)CreateInstance(Model.SchemaEcrituresModel);
    }
    public IAssociationEcritureRub CreateAssociationEcritureRub() {
      return (IAssociationEcritureRub)CreateInstance(Model.AssociationEcritureRubModel);
    }
    public IAssociationEcritureCumul CreateAssociationEcritureCumul() {
      return (IAssociationEcritureCumul)CreateInstance(Model.AssociationEcritureCumulModel);
    }
    public IPassationPiece CreatePassationPiece() {
      return (IPassationPiece)CreateInstance(Model.PassationPieceModel);
    }
    public IPassationEcriture CreatePassationEcriture() {
      return (IPassationEcriture)CreateInstance(Model.PassationEcritureModel);
    }
    public IGenerationEcriture CreateGenerationEcriture() {
      // Generation runs can also be created directly here, separately from the GenereEcriture
      // process.
      return (IGenerationEcriture)CreateInstance(Model.GenerationEcritureModel);
    }
    public ISectionAnalytique CreateSectionAnalytique() {
      return (ISectionAnalytique)CreateInstance(Model.SectionAnalytiqueModel);
    }
    public IAssociationSalariePosteSectionAnalytique CreateAssociationSalariePosteSectionAnalytique() {
      return (IAssociationSalariePosteSectionAnalytique)CreateInstance(Model.AssociationSalariePosteSectionAnalytiqueModel);
    }
    public IGacJournal CreateGacJournal() {
      // Last of the typed creators; every creator uses the sub-model that Factory.InitSubFactories
      // set up.
      return (IGacJournal)CreateInstance(Model.GacJournalModel);
    }
    public override void ReleaseMemory() {
      // Base memory is released first, then the editions sub-manager's, matching the order in
      // which they were built.
      base.ReleaseMemory();
      _editionsManager.ReleaseMemory();
    }
    private new ComptabiliteManagerModel Model {
      get {
        // Hides the inherited Model with the concrete ComptabiliteManagerModel so the typed
        // lookups can reach each entity sub-model and index; the cast throws if GetFactory returns
        // any other factory type.
        return (ComptabiliteManagerModel)GetFactory();
      }
    }

    #region Vers methods, on the contrary of BOS methods

    /// <summary>
    /// Retourne la liste des Associations objet rubrique.
    /// </summary>
    /// <returns>La liste des Associations objet rubrique.</returns>
    public UbiList<IAssociationEcritureRub> GetAllAssociationsEcritureRubs() {
      // Unlike the process methods above, this has no Layer check and runs on the calling layer;
      // the list comes back ordered by the SecondaryKey index, which is the (entry id, rubrique
      // id) key.
      return (UbiList<IAssociationEcritureRub>)this.GetAllInstancesSortedByIndex(Model.AssociationEcritureRubModel.SecondaryKey);
    }

    /// <summary>
    /// Retourne la liste des Associations cumul.
    /// </summary>
    /// <returns>La liste des Associations cumul.</returns>
    public UbiList<IAssociationEcritureCumul> GetAllAssociationsEcritureCumuls() {
      // Same as above for cumul associations, ordered by their (entry id, cumul id) secondary key.
      return (UbiList<IAssociationEcritureCumul>)this.GetAllInstancesSortedByIndex(Model.AssociationEcritureCumulModel.SecondaryKey);
    }

    #endregion
    /// <summary>
    /// Empty hook, called at the end of CommonInitializations.
    /// </summary>
    private void ConstructorUserCode() {
    }
    #region Processes

    private byte[]  GenerationDATImplementation(IGenerationEcriture generationEcriture, TypeExportComptable formatExport, bool passationForcee) {
      // A new ComptabiliteHelper is made for every call and given this manager, so no helper
      // instance is shared between calls; each method below follows the same pattern.
      var comptaHelper = new ComptabiliteHelper(this);
      return comptaHelper.GenerationDATImplementation(generationEcriture,formatExport,passationForcee);
    }
    private IGenerationEcriture  GenereEcritureImplementation(UbiDate debutPeriode, UbiDate finPeriode, ISchemaEcritures[] schemas, bool enValidationPeriode) {
      var comptaHelper = new ComptabiliteHelper(this);
      return comptaHelper.GenereEcritureImplementation(debutPeriode,finPeriode,schemas,enValidationPeriode);
    }
    private IGenerationEcriture  GenereEcritureImplementation(UbiDate debutPeriode, UbiDate finPeriode, ISchemaEcritures[] schemas) {
      var comptaHelper = new ComptabiliteHelper(this);
      // Reached from GenereEcriture on the Velnefen_BOS layer; the three-argument helper method is
      // called, not the one taking enValidationPeriode.
      return comptaHelper.GenereEcritureImplementation(debutPeriode,finPeriode,schemas);
    }
    private byte[]  GenerationTXTImplementation(IGenerationEcriture generationEcriture, TypeExportComptable formatExport, bool passationForcee) {
      var comptaHelper = new ComptabiliteHelper(this);
      // Returns the helper's TXT bytes unchanged to GenerationTXT.
      return comptaHelper.GenerationTXTImplementation(generationEcriture,formatExport,passationForcee);
    }
    private void  GenereEcriturePourChangementPeriodeImplementation() {
      var comptaHelper = new ComptabiliteHelper(this);
      // Runs the period-change generation in the helper; nothing is returned to
      // GenereEcriturePourChangementPeriode.
      comptaHelper.GenereEcriturePourChangementPeriodeImplementation();
    }
    private System.Xml.XmlDocument  GenerationXMLImplementation(IGenerationEcriture generationEcriture, TypeExportComptable formatExport, bool passationForcee) {
      var comptaHelper = new ComptabiliteHelper(this);
      // Returns the helper's XmlDocument unchanged to GenerationXML.
      return comptaHelper.GenerationXMLImplementation(generationEcriture,formatExport,passationForcee);
    }
    #endregion Processes
    /// <summary>
    /// Serializable like the manager, so the factory and the sub-factories it holds can be
    /// serialized with the objects that refer to it.
    /// </summary>
    [Serializable]
    public sealed new class Factory : ComptabiliteManagerModel {

      /// <summary>
      /// Registers ComptabiliteManagerObject as the type this factory produces, under the name
      /// ComptabiliteManager given twice; ConstructorUserCode here is the factory's own empty hook.
      /// </summary>
      public Factory(PaieModel model) : base(model, typeof(ComptabiliteManagerObject), "ComptabiliteManager", "ComptabiliteManager") {
				ConstructorUserCode();
      }
			
      /// <summary>
      /// Return sub-model for table JOURNAL
      /// </summary>
      public new JournalObject.Factory JournalModel
      {
        // Narrows the inherited property to the concrete sub-factory type; the cast throws if the
        // base property holds a different factory, and each property below works the same way.
        get { return (JournalObject.Factory)base.JournalModel; }
        // The setter is private and used only in InitSubFactories, so outside code cannot replace
        // a sub-model.
        private set { base.JournalModel = value; }
      }
      /// <summary>
      /// Return sub-model for table COMPTE_GENERAL
      /// </summary>
      public new CompteGeneralObject.Factory CompteGeneralModel
      {
        get { return (CompteGeneralObject.Factory)base.CompteGeneralModel; }
        private set { base.CompteGeneralModel = value; }
      }
      /// <summary>
      /// Return sub-model for table PIECE
      /// </summary>
      public new PieceObject.Factory PieceModel
      {
        get { return (PieceObject.Factory)base.PieceModel; }
        private set { base.PieceModel = value; }
      }
      /// <summary>
      /// Return sub-model for table ECRITURE
      /// </summary>
      public new EcritureObject.Factory EcritureModel
      {
        get { return (EcritureObject.Factory)base.EcritureModel; }
        private set { base.EcritureModel = value; }
      }
      /// <summary>
      /// Return sub-model for table COMPTE_AUXILIAIRE
      /// </summary>
      public new CompteAuxiliaireObject.Factory CompteAuxiliaireModel
      {
        get { return (CompteAuxiliaireObject.Factory)base.CompteAuxiliaireModel; }
        private set { base.CompteAuxiliaireModel = value; }
      }
      /// <summary>
      /// Return sub-model for table SCHEMA_ECRITURES
      /// </summary>
      public new SchemaEcrituresObject.Factory SchemaEcrituresModel
      {
        get { return (SchemaEcrituresObject.Factory)base.SchemaEcrituresModel; }
        private set { base.SchemaEcrituresModel = value; }
      }
      /// <summary>
      /// Return sub-model for table ASSOCIATION_ECRITURE_RUB
      /// </summary>
      public new AssociationEcritureRubObject.Factory AssociationEcritureRubModel
      {
        get { return (AssociationEcritureRubObject.Factory)base.AssociationEcritureRubModel; }
        private set { base.AssociationEcritureRubModel = value; }
      }
      /// <summary>
      /// Return sub-model for table ASSOCIATION_ECRITURE_CUMUL
      /// </summary>
      public new AssociationEcritureCumulObject.Factory AssociationEcritureCumulModel
      {
        get { return (AssociationEcritureCumulObject.Factory)base.AssociationEcritureCumulModel; }
        private set { base.AssociationEcritureCumulModel = value; }
      }
      /// <summary>
      /// Return sub-model for table PASSATION_PIECE
      /// </summary>
      public new PassationPieceObject.Factory PassationPieceModel
      {
        get { return (PassationPieceObject.Factory)base.PassationPieceModel; }
        private set { base.PassationPieceModel = value; }
      }
      /// <summary>
      /// Return sub-model for table PASSATION_ECRITURE
      /// </summary>
      public new PassationEcritureObject.Factory PassationEcritureModel
      {
        get { return (PassationEcritureObject.Factory)base.PassationEcritureModel; }
        private set { base.PassationEcritureModel = value; }
      }
      /// <summary>
      /// Return sub-model for table GENERATION_ECRITURE
      /// </summary>
      public new GenerationEcritureObject.Factory GenerationEcritureModel
      {
        get { return (GenerationEcritureObject.Factory)base.GenerationEcritureModel; }
        private set { base.GenerationEcritureModel = value; }
      }
      /// <summary>
      /// Return sub-model for table SECTION_ANALYTIQUE
      /// </summary>
      public new SectionAnalytiqueObject.Factory SectionAnalytiqueModel
      {
        get { return (SectionAnalytiqueObject.Factory)base.SectionAnalytiqueModel; }
        private set { base.SectionAnalytiqueModel = value; }
      }
      /// <summary>
      /// Return sub-model for table ASSOCIATION_SALARIE_POSTE_SECTION_ANALYTIQUE
      /// </summary>
      public new AssociationSalariePosteSectionAnalytiqueObject.Factory AssociationSalariePosteSectionAnalytiqueModel
      {
        get { return (AssociationSalariePosteSectionAnalytiqueObject.Factory)base.AssociationSalariePosteSectionAnalytiqueModel; }
        private set { base.AssociationSalariePosteSectionAnalytiqueModel = value; }
      }
      /// <summary>
      /// Return sub-model for table GAC_JOURNAL
      /// </summary>
      public new GacJournalObject.Factory GacJournalModel
      {
        get { return (GacJournalObject.Factory)base.GacJournalModel; }
        private set { base.GacJournalModel = value; }
      }
      /// <summary>
      /// Creates fourteen sub-factories, one per entity, each bound to the same WorldObject; an
      /// entity added to this manager needs both a typed property above and a line here, or its
      /// Model property stays unset.
      /// </summary>
      protected override void InitSubFactories() {
        
        JournalModel = new JournalObject.Factory(WorldObject);
        CompteGeneralModel = new CompteGeneralObject.Factory(WorldObject);
        PieceModel = new PieceObject.Factory(WorldObject);
        EcritureModel = new EcritureObject.Factory(WorldObject);
        CompteAuxiliaireModel = new CompteAuxiliaireObject.Factory(WorldObject);
        SchemaEcrituresModel = new SchemaEcrituresObject.Factory(WorldObject);
        AssociationEcritureRubModel = new AssociationEcritureRubObject.Factory(WorldObject);
        AssociationEcritureCumulModel = new AssociationEcritureCumulObject.Factory(WorldObject);
        PassationPieceModel = new PassationPieceObject.Factory(WorldObject);
        PassationEcritureModel = new PassationEcritureObject.Factory(WorldObject);
        GenerationEcritureModel = new GenerationEcritureObject.Factory(WorldObject);
        SectionAnalytiqueModel = new SectionAnalytiqueObject.Factory(WorldObject);
        AssociationSalariePosteSectionAnalytiqueModel = new AssociationSalariePosteSectionAnalytiqueObject.Factory(WorldObject);
        GacJournalModel = new GacJournalObject.Factory(WorldObject);
      }
    	
      public override UbiBaseObject NewInstance(UbiMainManager mainManager) {
        // The one place in this file that calls the private constructor; the factory passes itself
        // as the model, and that is the object the manager's Model property later recovers through
        // GetFactory.
        return new ComptabiliteManagerObject(this, mainManager);
      }
    
      /// <summary>
      /// Empty hook, called at the end of the factory constructor.
      /// </summary>
      private void ConstructorUserCode() {
      }
    }
  }
}
