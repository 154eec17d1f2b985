/*
 * Acts as the single entry point for a family of declaration records. The nested Factory builds
 * the manager and registers one sub-factory per entity type. Each instance offers lookups by
 * primary key, by secondary key or named index, listing with or without a query context and filter
 * strings, and deletion. The generation and listing operations check Layer: on the Kernel layer
 * they call the matching Implementation method, and on any other layer they forward the same
 * arguments through the PaieRelay sub-relay of ProxyContext. Construction also creates an editions
 * manager, exposed through two properties, before ConstructorUserCode runs.
 */
using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDUCS;
using static AlteTra.Model.DeclarationDUCS.DUCSHelper;
using AlteTra.Model.DeclarationDUCS.Editions;
using AlteTra.Velnefen.DeclarationDUCS.Editions;
using AlteTra.Model.Dossier;
using System;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDUCS
{
	[Serializable]
	public sealed partial class DeclarationDUCSManagerObject : PaieManagerObject, IDeclarationDUCSManager, UbiManager
	{
		/// <summary>
		/// This class exposes the instantiation of the manager (factory class), as the other
		/// declaration managers do, and makes the sub-factory of each DUCS entity.
		/// </summary>
		[Serializable]
		public sealed class Factory : DeclarationDUCSManagerModel
		{
			/// <summary>
			/// Hands the base model the concrete manager type, which NewInstance below also builds,
			/// and passes the same name string for both name parameters; the PaieModel argument
			/// goes through unchanged.
			/// </summary>
			public Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DeclarationDUCSManagerObject), "DeclarationDUCSManager", "DeclarationDUCSManager")
			{
			}

			/// <summary>
			/// Every sub-factory is built with the same WorldObject, so all entity factories share
			/// this factory's world. Each assignment fills the model property that the manager
			/// later reads through Model. For example, DUCSModel is used by GetDUCSByPK and
			/// GetDUCSBySK, and CodeDUCSModel by the CodeDUCS lookups. An entity whose property is
			/// left unassigned here would leave its lookups without a model.
			/// </summary>
			protected override void InitSubFactories()
			{
				ParametrageDUCSRedacteurModel = new ParametrageDUCSRedacteurObject.Factory(WorldObject);
				DUCSModel = new DUCSObject.Factory(WorldObject);
				CodeDUCSModel = new CodeDUCSObject.Factory(WorldObject);
				AssociationOrganismeRubriqueModel = new AssociationOrganismeRubriqueObject.Factory(WorldObject);
				OrganismeDUCSModel = new OrganismeDUCSObject.Factory(WorldObject);
				FormatCodeDUCSModel = new FormatCodeDUCSObject.Factory(WorldObject);
				SuffixeDUCSModel = new SuffixeDUCSObject.Factory(WorldObject);
				SuffixeFormatCodeDUCSModel = new SuffixeFormatCodeDUCSObject.Factory(WorldObject);
				SuffixeRubriqueDUCSModel = new SuffixeRubriqueDUCSObject.Factory(WorldObject);
				SuffixeBulletinRubriqueDUCSModel = new SuffixeBulletinRubriqueDUCSObject.Factory(WorldObject);
				EtablissementDUCSModel = new EtablissementDUCSObject.Factory(WorldObject);
				CodeDUCSChangementValeurModel = new CodeDUCSChangementValeurObject.Factory(WorldObject);
				CodeDUCSRetraiteChangementValeurModel = new CodeDUCSRetraiteChangementValeurObject.Factory(WorldObject);
				GroupeOrganismesDUCSModel = new GroupeOrganismesDUCSObject.Factory(WorldObject);
				GroupeOrganismesDUCSBanqueModel = new GroupeOrganismesDUCSBanqueObject.Factory(WorldObject);
			}

			/// <summary>
			/// Each call builds a new manager with this factory as its model, so managers made from
			/// one factory share its sub-factories but not their editions manager.
			/// </summary>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new DeclarationDUCSManagerObject(this, mainManager);
			}
		}

		/// <summary>
		/// Private, so within this code a manager is only created through Factory.NewInstance. The
		/// base constructor runs first, then CommonInitializations, so the base state is set before
		/// the editions manager is created.
		/// </summary>
		private DeclarationDUCSManagerObject(DeclarationDUCSManagerModel model, UbiMainManager mainManager) : base(model, mainManager)
		{
			CommonInitializations(mainManager);
		}

		/// <summary>
		/// Set once in CommonInitializations and never reassigned here; EditionsManager and
		/// EditionsManagerObject both return this same object.
		/// </summary>
		private EditionsManagerObject _editionsManager;

		/// <summary>
		/// Creates the editions manager before ConstructorUserCode, so that code can already use
		/// EditionsManager. Reordering the two lines would expose a null field to it.
		/// </summary>
		private void CommonInitializations(UbiMainManager mainManager)
		{
			// The editions manager comes from the PaieWorld singleton's model and receives the
			// same mainManager as this manager. The cast throws InvalidCastException if that model
			// produces any other type.
			_editionsManager = (EditionsManagerObject)PaieWorld.Instance.DeclarationDUCSEditionsModel.NewInstance(mainManager);
			ConstructorUserCode();
		}

		private ParametrageDUCSRedacteurObject _parametrageDUCSRedacteur;

		/// <summary>
		/// Interface view of the editions manager for callers that only need the IEditionsManager
		/// contract.
		/// </summary>
		public IEditionsManager EditionsManager
		{
			get
			{
				return _editionsManager;
			}
		}

		/// <summary>
		/// Concrete view of the same object, for callers that need members beyond IEditionsManager.
		/// </summary>
		public EditionsManagerObject EditionsManagerObject
		{
			get
			{
				return _editionsManager;
			}
		}

		/// <summary>
		/// On the Kernel layer the work runs locally; on every other layer the identical argument
		/// list goes to the relay. errors is passed by ref on both paths, so either side may
		/// replace the caller's container instead of only adding entries to it. Adding a parameter
		/// means changing this signature, the Implementation call and the relay call together.
		/// </summary>
		public IDUCS GenereDUCS(Guid? idGroupeOrganisme, Guid? idOrganisme, Guid idEtabDeclarant, List<IEtablissement> listeEtablissementsVLU, Boolean estTR, Boolean salairesDeclEDI, Boolean avecRegroupement, UbiDate dateDebutPeriode, UbiDate dateFinPeriode, UbiDate datePaiement, Boolean modeTest, ref UbiErrorContainer errors)
		{
			// Only LayerEnum.Kernel takes the local branch; any other Layer value falls through to
			// the relay.
			if (Layer == LayerEnum.Kernel)
			{
				return GenereDUCSImplementation(idGroupeOrganisme, idOrganisme, idEtabDeclarant, listeEtablissementsVLU, estTR, salairesDeclEDI, avecRegroupement, dateDebutPeriode, dateFinPeriode, datePaiement, modeTest, ref errors);
			}

			return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDUCSManagerGenereDUCS(idGroupeOrganisme, idOrganisme, idEtabDeclarant, listeEtablissementsVLU, estTR, salairesDeclEDI, avecRegroupement, dateDebutPeriode, dateFinPeriode, datePaiement, modeTest, ref errors);
		}

		/// <summary>
		/// The argument order differs from GenereDUCSsEdi: here estTR comes before the dates and
		/// salairesDeclEDI after modeTest. Each path forwards in its own signature's order, so call
		/// sites must follow the method they call. errorContainer is by ref, as in GenereDUCS.
		/// </summary>
		public UbiList<IDUCS> GenereDUCSs(Boolean estTR, UbiDate dateDebut, UbiDate dateFin, ListeOrganismesEtEtablissements listeOrganismesEtEtablissements, Boolean modeTest, Boolean salairesDeclEDI, ListeEtablissementsRegularisationsTR ListeRegularisationsTR, ref UbiErrorContainer errorContainer)
		{
			if (Layer == LayerEnum.Kernel)
			{
				return GenereDUCSsImplementation(estTR, dateDebut, dateFin, listeOrganismesEtEtablissements, modeTest, salairesDeclEDI, ListeRegularisationsTR, ref errorContainer);
			}

			return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDUCSManagerGenereDUCSs(estTR, dateDebut, dateFin, listeOrganismesEtEtablissements, modeTest, salairesDeclEDI, ListeRegularisationsTR, ref errorContainer);
		}

		/// <summary>
		/// Same dispatch as GenereDUCSs, but the result is a byte array and modeFichier is an extra
		/// flag passed straight through on both paths. The dates come first here.
		/// </summary>
		public Byte[] GenereDUCSsEdi(UbiDate dateDebut, UbiDate dateFin, Boolean estTR, ListeOrganismesEtEtablissements listeOrganismesEtEtablissements, Boolean modeTest, Boolean modeFichier, Boolean salairesDeclEDI, ListeEtablissementsRegularisationsTR listeRegularisationsTR, ref UbiErrorContainer errorContainer)
		{
			if (Layer == LayerEnum.Kernel)
			{
				return GenereDUCSsEdiImplementation(dateDebut, dateFin, estTR, listeOrganismesEtEtablissements, modeTest, modeFichier, salairesDeclEDI, listeRegularisationsTR, ref errorContainer);
			}

			return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDUCSManagerGenereDUCSsEdi(dateDebut, dateFin, estTR, listeOrganismesEtEtablissements, modeTest, modeFichier, salairesDeclEDI, listeRegularisationsTR, ref errorContainer);
		}

		/// <summary>
		/// Query with no error container. The Kernel layer answers locally; other layers get the
		/// result back from the relay.
		/// </summary>
		public ListeOrganismesEtEtablissements GetListeOrganismesDossier(ListeTypesOrganisme typesOrganisme, Boolean enDsn)
		{
			if (Layer == LayerEnum.Kernel)
			{
				return GetListeOrganismesDossierImplementation(typesOrganisme, enDsn);
			}

			return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDUCSManagerGetListeOrganismesDossier(typesOrganisme, enDsn);
		}

		/// <summary>
		/// Builds its result from a period, the salDeclEDI flag and the regularisation list. The
		/// dispatch is the same as the other generation methods, but with no error container.
		/// </summary>
		public ListeEnteteEditionControleTR GetListeGenerationDucsTR(UbiDate dateDebutPeriode, UbiDate dateFinPeriode, Boolean salDeclEDI, ListeEtablissementsRegularisationsTR listeRegularisationsTR)
		{
			if (Layer == LayerEnum.Kernel)
			{
				return GetListeGenerationDucsTRImplementation(dateDebutPeriode, dateFinPeriode, salDeclEDI, listeRegularisationsTR);
			}

			return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDUCSManagerGetListeGenerationDucsTR(dateDebutPeriode, dateFinPeriode, salDeclEDI, listeRegularisationsTR);
		}

		/// <summary>
		/// GetInstanceFromPK returns an untyped object that is cast to IDUCS. A null result passes
		/// through the cast as null, while an object of another type would throw
		/// InvalidCastException.
		/// </summary>
		public IDUCS GetDUCSByPK(Guid instanceId)
		{
			return (IDUCS)GetInstanceFromPK(Model.DUCSModel, instanceId);
		}

		/// <summary>
		/// The collection property, not the element type, selects which set GetAllInstances reads;
		/// the cast to UbiList&lt;IDUCS&gt; must match the elements that property holds.
		/// </summary>
		public UbiList<IDUCS> GetAllDUCSs()
		{
			return (UbiList<IDUCS>)GetAllInstances(Model.ColDUCSProperty);
		}

		/// <summary>
		/// Same as the overload above, but the query context is forwarded first to GetAllInstances.
		/// </summary>
		public UbiList<IDUCS> GetAllDUCSs(SbfQueryContext queryContext)
		{
			return (UbiList<IDUCS>)GetAllInstances(queryContext, Model.ColDUCSProperty);
		}

		/// <summary>
		/// suchThat, distinctOn and sortedBy are forwarded as strings in that order. How they are
		/// parsed is decided by GetAllInstances, not here.
		/// </summary>
		public UbiList<IDUCS> GetDUCSs(String suchThat, String distinctOn, String sortedBy)
		{
			return (UbiList<IDUCS>)GetAllInstances(Model.ColDUCSProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IDUCS> GetDUCSs(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
		{
			return (UbiList<IDUCS>)GetAllInstances(queryContext, Model.ColDUCSProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// The assert runs before the cast, so a null argument is caught there rather than in
		/// Delete. The cast to UbiBaseObject throws if the IDUCS implementation does not derive
		/// from it. Unlike the generation methods, errorContainer is not by ref, so Delete writes
		/// into the caller's own container object.
		/// </summary>
		public Boolean DeleteDUCS(IDUCS dUCS, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(dUCS != null);
			return Delete((UbiBaseObject)dUCS, errorContainer);
		}

		/// <summary>
		/// Key values go to the secondary-key index in parameter order, with dateFin ahead of
		/// dateDebut. Swapping the two dates at a call site searches a different key. The two
		/// leading ids are nullable, so a null is a valid key part.
		/// </summary>
		public IDUCS GetDUCSBySK(Guid? idGroupeOrganisme, Guid? idOrganisme, Guid idEtablissement, UbiDate dateFin, UbiDate dateDebut)
		{
			return (IDUCS)GetInstanceFromIndex(Model.DUCSModel.SecondaryKey, idGroupeOrganisme, idOrganisme, idEtablissement, dateFin, dateDebut);
		}

		public UbiList<ICodeDUCS> GetAllCodeDUCSs()
		{
			return (UbiList<ICodeDUCS>)GetAllInstances(Model.ColCodeDUCSProperty);
		}

		public UbiList<ICodeDUCS> GetAllCodeDUCSs(SbfQueryContext queryContext)
		{
			return (UbiList<ICodeDUCS>)GetAllInstances(queryContext, Model.ColCodeDUCSProperty);
		}

		public ICodeDUCS GetCodeDUCSByPK(Guid instanceId)
		{
			return (ICodeDUCS)GetInstanceFromPK(Model.CodeDUCSModel, instanceId);
		}

		public UbiList<ICodeDUCS> GetCodeDUCSs(String suchThat, String distinctOn, String sortedBy)
		{
			return (UbiList<ICodeDUCS>)GetAllInstances(Model.ColCodeDUCSProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ICodeDUCS> GetCodeDUCSs(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
		{
			return (UbiList<ICodeDUCS>)GetAllInstances(queryContext, Model.ColCodeDUCSProperty, suchThat, distinctOn, sortedBy);
		}

		public Boolean DeleteCodeDUCS(ICodeDUCS codeDUCS, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(codeDUCS != null);
			return Delete((UbiBaseObject)codeDUCS, errorContainer);
		}

		/// <summary>
		/// The secondary key for this entity is the single code string.
		/// </summary>
		public ICodeDUCS GetCodeDUCSBySK(String code)
		{
			return (ICodeDUCS)GetInstanceFromIndex(Model.CodeDUCSModel.SecondaryKey, code);
		}

		/// <summary>
		/// Searches the format index with both the nullable format id and an instance id, so a
		/// match must agree on both values.
		/// </summary>
		public ICodeDUCS GetCodeDUCSByIdxFormatCodeDUCS(Guid? idFormatCodeDUCS, Guid instanceId)
		{
			return (ICodeDUCS)GetInstanceFromIndex(Model.CodeDUCSModel.IdxFormatCodeDUCSIndex, idFormatCodeDUCS, instanceId);
		}

		public IAssociationOrganismeRubrique GetAssociationOrganismeRubriqueByIdxCodeDUCS(Guid? idCodeDUCS, Guid instanceId)
		{
			// Lookup on the index keyed by the nullable code id plus the instance id; same casting
			// behaviour as the other index lookups.
			return (IAssociationOrganismeRubrique)GetInstanceFromIndex(Model.AssociationOrganismeRubriqueModel.IdxCodeDUCSIndex, idCodeDUCS, instanceId);
		}

		public IAssociationOrganismeRubrique GetAssociationOrganismeRubriqueByPK(Guid instanceId)
		{
			return (IAssociationOrganismeRubrique)GetInstanceFromPK(Model.AssociationOrganismeRubriqueModel, instanceId);
		}

		/// <summary>
		/// The secondary key pairs an organisme id with a rubrique id, both required, in that
		/// order.
		/// </summary>
		public IAssociationOrganismeRubrique GetAssociationOrganismeRubriqueBySK(Guid idOrganisme, Guid idRubrique)
		{
			return (IAssociationOrganismeRubrique)GetInstanceFromIndex(Model.AssociationOrganismeRubriqueModel.SecondaryKey, idOrganisme, idRubrique);
		}

		public IOrganismeDUCS GetOrganismeDUCSByPK(Guid instanceId)
		{
			return (IOrganismeDUCS)GetInstanceFromPK(Model.OrganismeDUCSModel, instanceId);
		}

		/// <summary>
		/// The secondary key is only the organisme id.
		/// </summary>
		public IOrganismeDUCS GetOrganismeDUCSBySK(Guid idOrganisme)
		{
			return (IOrganismeDUCS)GetInstanceFromIndex(Model.OrganismeDUCSModel.SecondaryKey, idOrganisme);
		}

		public UbiList<IOrganismeDUCS> GetAllOrganismeDUCSs()
		{
			return (UbiList<IOrganismeDUCS>)GetAllInstances(Model.ColOrganismeDUCSProperty);
		}

		public UbiList<IOrganismeDUCS> GetAllOrganismeDUCSs(SbfQueryContext queryContext)
		{
			return (UbiList<IOrganismeDUCS>)GetAllInstances(queryContext, Model.ColOrganismeDUCSProperty);
		}

		public UbiList<IOrganismeDUCS> GetOrganismeDUCSs(String suchThat, String distinctOn, String sortedBy)
		{
			return (UbiList<IOrganismeDUCS>)GetAllInstances(Model.ColOrganismeDUCSProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IOrganismeDUCS> GetOrganismeDUCSs(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
		{
			return (UbiList<IOrganismeDUCS>)GetAllInstances(queryContext, Model.ColOrganismeDUCSProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Same checks as DeleteDUCS: assert on null, then the cast to UbiBaseObject before Delete.
		/// </summary>
		public Boolean DeleteOrganismeDUCS(IOrganismeDUCS organismeDUCS, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(organismeDUCS != null);
			return Delete((UbiBaseObject)organismeDUCS, errorContainer);
		}

		public IFormatCodeDUCS GetFormatCodeDUCSByPK(Guid instanceId)
		{
			return (IFormatCodeDUCS)GetInstanceFromPK(Model.FormatCodeDUCSModel, instanceId);
		}

		/// <summary>
		/// The secondary key is the code string, as for CodeDUCS.
		/// </summary>
		public IFormatCodeDUCS GetFormatCodeDUCSBySK(String code)
		{
			return (IFormatCodeDUCS)GetInstanceFromIndex(Model.FormatCodeDUCSModel.SecondaryKey, code);
		}

		public UbiList<IFormatCodeDUCS> GetAllFormatCodeDUCSs()
		{
			return (UbiList<IFormatCodeDUCS>)GetAllInstances(Model.ColFormatCodeDUCSProperty);
		}

		public UbiList<IFormatCodeDUCS> GetAllFormatCodeDUCSs(SbfQueryContext queryContext)
		{
			return (UbiList<IFormatCodeDUCS>)GetAllInstances(queryContext, Model.ColFormatCodeDUCSProperty);
		}

		public UbiList<IFormatCodeDUCS> GetFormatCodeDUCSs(String suchThat, String distinctOn, String sortedBy)
		{
			return (UbiList<IFormatCodeDUCS>)GetAllInstances(Model.ColFormatCodeDUCSProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IFormatCodeDUCS> GetFormatCodeDUCSs(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
		{
			return (UbiList<IFormatCodeDUCS>)GetAllInstances(queryContext, Model.ColFormatCodeDUCSProperty, suchThat, distinctOn, sortedBy);
		}

		public Boolean DeleteFormatCodeDUCS(IFormatCodeDUCS formatCodeDUCS, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(formatCodeDUCS != null);
			return Delete((UbiBaseObject)formatCodeDUCS, errorContainer);
		}

		/// <summary>
		/// The same suffix id can be searched in three separate indexes, one per suffix role
		/// (amount, second amount, contribution percentage), so picking the wrong method searches
		/// the wrong role.
		/// </summary>
		public IFormatCodeDUCS GetFormatCodeDUCSByidxSuffixeMontant(Guid idSuffixeMontant)
		{
			return (IFormatCodeDUCS)GetInstanceFromIndex(Model.FormatCodeDUCSModel.IdxSuffixeMontantIndex, idSuffixeMontant);
		}

		/// <summary>
		/// Uses the index for the second amount suffix, distinct from the one used by
		/// GetFormatCodeDUCSByidxSuffixeMontant.
		/// </summary>
		public IFormatCodeDUCS GetFormatCodeDUCSByIdxSuffixeMontant2(Guid idSuffixeMontant2)
		{
			return (IFormatCodeDUCS)GetInstanceFromIndex(Model.FormatCodeDUCSModel.IdxSuffixeMontant2Index, idSuffixeMontant2);
		}

		/// <summary>
		/// Uses the contribution-percentage suffix index.
		/// </summary>
		public IFormatCodeDUCS GetFormatCodeDUCSByIdxSuffixePourcentageCotisation(Guid idSuffixePourcentageCotisation)
		{
			return (IFormatCodeDUCS)GetInstanceFromIndex(Model.FormatCodeDUCSModel.IdxSuffixePourcentageCotisationIndex, idSuffixePourcentageCotisation);
		}

		public ISuffixeFormatCodeDUCS GetSuffixeFormatCodeDUCSByPK(Guid instanceId)
		{
			return (ISuffixeFormatCodeDUCS)GetInstanceFromPK(Model.SuffixeFormatCodeDUCSModel, instanceId);
		}

		/// <summary>
		/// The secondary key combines the format id with the instance id, in that order.
		/// </summary>
		public ISuffixeFormatCodeDUCS GetSuffixeFormatCodeDUCSBySK(Guid idFormatCodeDUCS, Guid instanceId)
		{
			return (ISuffixeFormatCodeDUCS)GetInstanceFromIndex(Model.SuffixeFormatCodeDUCSModel.SecondaryKey, idFormatCodeDUCS, instanceId);
		}

		public UbiList<ISuffixeFormatCodeDUCS> GetAllSuffixeFormatCodeDUCSs()
		{
			return (UbiList<ISuffixeFormatCodeDUCS>)GetAllInstances(Model.ColSuffixeFormatCodeDUCSProperty);
		}

		public UbiList<ISuffixeFormatCodeDUCS> GetAllSuffixeFormatCodeDUCSs(SbfQueryContext queryContext)
		{
			return (UbiList<ISuffixeFormatCodeDUCS>)GetAllInstances(queryContext, Model.ColSuffixeFormatCodeDUCSProperty);
		}

		public UbiList<ISuffixeFormatCodeDUCS> GetSuffixeFormatCodeDUCSs(String suchThat, String distinctOn, String sortedBy)
		{
			return (UbiList<ISuffixeFormatCodeDUCS>)GetAllInstances(Model.ColSuffixeFormatCodeDUCSProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ISuffixeFormatCodeDUCS> GetSuffixeFormatCodeDUCSs(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
		{
			return (UbiList<ISuffixeFormatCodeDUCS>)GetAllInstances(queryContext, Model.ColSuffixeFormatCodeDUCSProperty, suchThat, distinctOn, sortedBy);
		}

		public Boolean DeleteSuffixeFormatCodeDUCS(ISuffixeFormatCodeDUCS suffixeFormatCodeDUCS, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(suffixeFormatCodeDUCS != null);
			return Delete((UbiBaseObject)suffixeFormatCodeDUCS, errorContainer);
		}

		public UbiList<ISuffixeDUCS> GetAllSuffixeDUCSs()
		{
			return (UbiList<ISuffixeDUCS>)GetAllInstances(Model.ColSuffixeDUCSProperty);
		}

		public UbiList<ISuffixeDUCS> GetAllSuffixeDUCSs(SbfQueryContext queryContext)
		{
			return (UbiList<ISuffixeDUCS>)GetAllInstances(queryContext, Model.ColSuffixeDUCSProperty);
		}

		/// <summary>
		/// Despite the name without ByPK, this is a primary-key lookup, like the other ByPK
		/// methods.
		/// </summary>
		public ISuffixeDUCS GetSuffixeDUCS(Guid instanceId)
		{
			return (ISuffixeDUCS)GetInstanceFromPK(Model.SuffixeDUCSModel, instanceId);
		}

		public UbiList<ISuffixeDUCS> GetSuffixeDUCSs(String suchThat, String distinctOn, String sortedBy)
		{
			return (UbiList<ISuffixeDUCS>)GetAllInstances(Model.ColSuffixeDUCSProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ISuffixeDUCS> GetSuffixeDUCSs(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
		{
			return (UbiList<ISuffixeDUCS>)GetAllInstances(queryContext, Model.ColSuffixeDUCSProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Same delete pattern: null assert, cast to UbiBaseObject, result and errors reported
		/// through Delete.
		/// </summary>
		public Boolean DeleteSuffixeDUCS(ISuffixeDUCS suffixeDUCS, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(suffixeDUCS != null);
			return Delete((UbiBaseObject)suffixeDUCS, errorContainer);
		}

		public ISuffixeRubriqueDUCS GetSuffixeRubriqueDUCSByPK(Guid instanceId)
		{
			return (ISuffixeRubriqueDUCS)GetInstanceFromPK(Model.SuffixeRubriqueDUCSModel, instanceId);
		}

		/// <summary>
		/// The secondary key is the rubrique id alone.
		/// </summary>
		public ISuffixeRubriqueDUCS GetSuffixeRubriqueDUCSBySK(Guid idRubrique)
		{
			return (ISuffixeRubriqueDUCS)GetInstanceFromIndex(Model.SuffixeRubriqueDUCSModel.SecondaryKey, idRubrique);
		}

		public UbiList<ISuffixeRubriqueDUCS> GetAllSuffixeRubriqueDUCSs()
		{
			return (UbiList<ISuffixeRubriqueDUCS>)GetAllInstances(Model.ColSuffixeRubriqueDUCSProperty);
		}

		/// <summary>
		/// Forwards the query context ahead of the collection property, like the other context
		/// overloads.
		/// </summary>
		public UbiList<ISuffixeRubriqueDUCS> GetAllSuffixeRubriqueDUCSs(SbfQueryContext queryContext)
		{
			return (UbiList<ISuffixeRubriqueDUCS>)GetAllInstances(queryContext, Model.ColSuffixeRubriqueDUCSProperty);
		}
	}
}
