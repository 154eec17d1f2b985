/*
 * Declares the manager contract for the LienPaieExterne entity types. For each type it offers a
 * fetch by Guid instance id, an unfiltered list, and a filtered list driven by three strings. Some
 * types also get a fetch by business fields, and several get a delete that reports through an
 * error container. Each list method comes in a pair of overloads, one of which also takes an
 * SbfQueryContext. A separate factory region creates instances for a subset of the types, and
 * MainManager is re-exposed with the IPaieMainManager type.
 */
namespace AlteTra.Model.LienPaieExterne
{
	using System;

	using Valdera.Kernel.Core;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Collections;
	
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Salaries;

		/// <summary>
		/// Extends UbiManager, so the manager can be held through that base type. The members below
		/// are reachable only through a reference typed as ILienPaieExterneManager.
		/// </summary>
		public interface ILienPaieExterneManager : UbiManager
		{
			#region Properties Exposed
			/// <summary>
			/// The new modifier hides any MainManager inherited from UbiManager. A caller holding
			/// this interface sees it typed as IPaieMainManager, while a caller holding UbiManager
			/// gets the inherited member.
			/// </summary>
			new AlteTra.Model.Main.IPaieMainManager MainManager {get; }
			/// <summary>
			/// Read-only here. The factory region also declares CreateInfosSynchronisation, which
			/// yields an IInfosSynchronisation too; the contract does not say whether that is the
			/// same instance as this property.
			/// </summary>
			AlteTra.Model.LienPaieExterne.IInfosSynchronisation InfosSynchronisation {get; }
			#endregion Properties

			#region Methods Exposed
			/// <summary>
			/// IDonneeExterne has lookups, lists and a delete but no Create method in the factory
			/// region. Instances of its derived ISalarieDonneeExterne come from
			/// CreateSalarieDonneeExterne instead.
			/// </summary>
			IDonneeExterne				GetDonneeExterneByPK(System.Guid instanceId);
			UbiList<IDonneeExterne>			GetAllDonneeExternes();
			UbiList<IDonneeExterne>			GetAllDonneeExternes(SbfQueryContext queryContext);
			/// <summary>
			/// suchThat, distinctOn and sortedBy are plain strings, so nothing checks their syntax
			/// at compile time. The same three-string shape recurs for every entity type below,
			/// with and without an SbfQueryContext.
			/// </summary>
			UbiList<IDonneeExterne>			GetDonneeExternes(string suchThat, string distinctOn, string sortedBy);
			UbiList<IDonneeExterne>			GetDonneeExternes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
			/// <summary>
			/// The outcome comes back as a bool, alongside a UbiErrorContainer that the caller
			/// supplies. Every Delete method in this interface follows this same signature shape.
			/// </summary>
			bool						DeleteDonneeExterne(AlteTra.Model.LienPaieExterne.IDonneeExterne donneeExterne, UbiErrorContainer errorContainer);
			UbiList<IBulletinDonneeExterne>			GetAllBulletinDonneeExternes();
			UbiList<IBulletinDonneeExterne>			GetAllBulletinDonneeExternes(SbfQueryContext queryContext);
			IBulletinDonneeExterne				GetBulletinDonneeExterneByPK(System.Guid instanceId);
			UbiList<IBulletinDonneeExterne>			GetBulletinDonneeExternes(string suchThat, string distinctOn, string sortedBy);
			UbiList<IBulletinDonneeExterne>			GetBulletinDonneeExternes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
			bool						DeleteBulletinDonneeExterne(AlteTra.Model.LienPaieExterne.IBulletinDonneeExterne bulletinDonneeExterne, UbiErrorContainer errorContainer);
			UbiList<ISalarieDonneeExterne>			GetAllSalarieDonneeExternes();
			UbiList<ISalarieDonneeExterne>			GetAllSalarieDonneeExternes(SbfQueryContext queryContext);
			/// <summary>
			/// Like GetEtablissementDonneeExterne, GetContratExterneBanque and
			/// GetContratExterneValeursTrancheDSN, this lookup takes only the Guid instance id but
			/// has no ByPK suffix.
			/// </summary>
			ISalarieDonneeExterne				GetSalarieDonneeExterne(System.Guid instanceId);
			UbiList<ISalarieDonneeExterne>			GetSalarieDonneeExternes(string suchThat, string distinctOn, string sortedBy);
			UbiList<ISalarieDonneeExterne>			GetSalarieDonneeExternes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
			bool						DeleteSalarieDonneeExterne(AlteTra.Model.LienPaieExterne.ISalarieDonneeExterne salarieDonneeExterne, UbiErrorContainer errorContainer);
			UbiList<IEtablissementDonneeExterne>			GetAllEtablissementDonneeExternes();
			UbiList<IEtablissementDonneeExterne>			GetAllEtablissementDonneeExternes(SbfQueryContext queryContext);
			IEtablissementDonneeExterne				GetEtablissementDonneeExterne(System.Guid instanceId);
			UbiList<IEtablissementDonneeExterne>			GetEtablissementDonneeExternes(string suchThat, string distinctOn, string sortedBy);
			UbiList<IEtablissementDonneeExterne>			GetEtablissementDonneeExternes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
			bool						DeleteEtablissementDonneeExterne(AlteTra.Model.LienPaieExterne.IEtablissementDonneeExterne etablissementDonneeExterne, UbiErrorContainer errorContainer);
			IBulletinCumulDSIJExterne				GetBulletinCumulDSIJExterneByPK(System.Guid instanceId);
			/// <summary>
			/// Returns a single IBulletinCumulDSIJExterne rather than a list. The pair of bulletin
			/// id and code is what selects the row.
			/// </summary>
			IBulletinCumulDSIJExterne				GetBulletinCumulDSIJExterneBySK(System.Guid idBulletin,  string code);
			UbiList<IBulletinCumulDSIJExterne>			GetAllBulletinCumulDSIJExternes();
			UbiList<IBulletinCumulDSIJExterne>			GetAllBulletinCumulDSIJExternes(SbfQueryContext queryContext);
			UbiList<IBulletinCumulDSIJExterne>			GetBulletinCumulDSIJExternes(string suchThat, string distinctOn, string sortedBy);
			UbiList<IBulletinCumulDSIJExterne>			GetBulletinCumulDSIJExternes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
			bool						DeleteBulletinCumulDSIJExterne(AlteTra.Model.LienPaieExterne.IBulletinCumulDSIJExterne bulletinCumulDSIJExterne, UbiErrorContainer errorContainer);
			IBulletinCumulDADSUExterne				GetBulletinCumulDADSUExterneByPK(System.Guid instanceId);
			/// <summary>
			/// The DADSU variant needs a nature string on top of the bulletin id and code. Two rows
			/// with the same code but a different nature are therefore fetched by separate calls.
			/// </summary>
			IBulletinCumulDADSUExterne				GetBulletinCumulDADSUExterneBySK(System.Guid idBulletin,  string code,  string nature);
			UbiList<IBulletinCumulDADSUExterne>			GetAllBulletinCumulDADSUExternes();
			UbiList<IBulletinCumulDADSUExterne>			GetAllBulletinCumulDADSUExternes(SbfQueryContext queryContext);
			UbiList<IBulletinCumulDADSUExterne>			GetBulletinCumulDADSUExternes(string suchThat, string distinctOn, string sortedBy);
			UbiList<IBulletinCumulDADSUExterne>			GetBulletinCumulDADSUExternes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
			bool						DeleteBulletinCumulDADSUExterne(AlteTra.Model.LienPaieExterne.IBulletinCumulDADSUExterne bulletinCumulDADSUExterne, UbiErrorContainer errorContainer);
			ICaisseExterne				GetCaisseExterneByPK(System.Guid instanceId);
			/// <summary>
			/// A CaisseExterne is looked up by a single code string, with no other key part.
			/// </summary>
			ICaisseExterne				GetCaisseExterneBySK(string code);
			UbiList<ICaisseExterne>			GetAllCaisseExternes();
			UbiList<ICaisseExterne>			GetAllCaisseExternes(SbfQueryContext queryContext);
			UbiList<ICaisseExterne>			GetCaisseExternes(string suchThat, string distinctOn, string sortedBy);
			UbiList<ICaisseExterne>			GetCaisseExternes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
			bool						DeleteCaisseExterne(AlteTra.Model.LienPaieExterne.ICaisseExterne caisseExterne, UbiErrorContainer errorContainer);
			/// <summary>
			/// IContratExterne has neither a BySK lookup nor a Create method.
			/// ISalarieContratExterne extends it, so instances of that derived type come from
			/// CreateSalarieContratExterne.
			/// </summary>
			IContratExterne				GetContratExterneByPK(System.Guid instanceId);
			UbiList<IContratExterne>			GetAllContratExternes();
			UbiList<IContratExterne>			GetAllContratExternes(SbfQueryContext queryContext);
			UbiList<IContratExterne>			GetContratExternes(string suchThat, string distinctOn, string sortedBy);
			UbiList<IContratExterne>			GetContratExternes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
			bool						DeleteContratExterne(AlteTra.Model.LienPaieExterne.IContratExterne contratExterne, UbiErrorContainer errorContainer);
			IEtablissementContratExterne				GetEtablissementContratExterneByPK(System.Guid instanceId);
			/// <summary>
			/// The key has three parts: idEtablissement, idCaisseExterne and the iDContrat string.
			/// GetSalarieContratExterneBySK uses the same shape with idSalarie in first place. All
			/// three parts must be passed, and the two Guids can be swapped without a compile
			/// error.
			/// </summary>
			IEtablissementContratExterne				GetEtablissementContratExterneBySK(System.Guid idEtablissement,  System.Guid idCaisseExterne,  string iDContrat);
			UbiList<IEtablissementContratExterne>			GetAllEtablissementContratExternes();
			UbiList<IEtablissementContratExterne>			GetAllEtablissementContratExternes(SbfQueryContext queryContext);
			UbiList<IEtablissementContratExterne>			GetEtablissementContratExternes(string suchThat, string distinctOn, string sortedBy);
			UbiList<IEtablissementContratExterne>			GetEtablissementContratExternes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
			bool						DeleteEtablissementContratExterne(AlteTra.Model.LienPaieExterne.IEtablissementContratExterne etablissementContratExterne, UbiErrorContainer errorContainer);
			ISalarieContratExterne				GetSalarieContratExterneByPK(System.Guid instanceId);
			UbiList<ISalarieContratExterne>			GetAllSalarieContratExternes();
			UbiList<ISalarieContratExterne>			GetAllSalarieContratExternes(SbfQueryContext queryContext);
			UbiList<ISalarieContratExterne>			GetSalarieContratExternes(string suchThat, string distinctOn, string sortedBy);
			UbiList<ISalarieContratExterne>			GetSalarieContratExternes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
			bool						DeleteSalarieContratExterne(AlteTra.Model.LienPaieExterne.ISalarieContratExterne salarieContratExterne, UbiErrorContainer errorContainer);
			/// <summary>
			/// Declared after DeleteSalarieContratExterne, away from the other
			/// SalarieContratExterne lookups. Member order inside an interface has no effect on
			/// callers or implementers.
			/// </summary>
			ISalarieContratExterne				GetSalarieContratExterneBySK(System.Guid idSalarie,  System.Guid idCaisseExterne,  string iDContrat);
			/// <summary>
			/// ContratExterneEvenement, ContratExterneValeurs, MotifContratExterneEvenement,
			/// ContratExterneBanque and ContratExterneValeursTrancheDSN get lookups and lists here
			/// but no Delete method.
			/// </summary>
			IContratExterneEvenement				GetContratExterneEvenementByPK(System.Guid instanceId);
			/// <summary>
			/// The lookup needs all three parts: the contract Guid, a UbiDate and a code string.
			/// </summary>
			IContratExterneEvenement				GetContratExterneEvenementBySK(System.Guid idContratExterne,  UbiDate date,  string code);
			UbiList<IContratExterneEvenement>			GetAllContratExterneEvenements();
			UbiList<IContratExterneEvenement>			GetAllContratExterneEvenements(SbfQueryContext queryContext);
			UbiList<IContratExterneEvenement>			GetContratExterneEvenements(string suchThat, string distinctOn, string sortedBy);
			UbiList<IContratExterneEvenement>			GetContratExterneEvenements(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
			UbiList<IContratExterneValeurs>			GetAllContratExterneValeurs();
			UbiList<IContratExterneValeurs>			GetAllContratExterneValeurs(SbfQueryContext queryContext);
			IContratExterneValeurs				GetContratExterneValeursByPK(System.Guid instanceId);
			/// <summary>
			/// The filtered overloads share the root name of GetAllContratExterneValeurs. The two
			/// are told apart only by the All prefix and by their parameters.
			/// </summary>
			UbiList<IContratExterneValeurs>			GetContratExterneValeurs(string suchThat, string distinctOn, string sortedBy);
			UbiList<IContratExterneValeurs>			GetContratExterneValeurs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
			IMotifContratExterneEvenement				GetMotifContratExterneEvenementByPK(System.Guid instanceId);
			IMotifContratExterneEvenement				GetMotifContratExterneEvenementBySK(string code);
			UbiList<IMotifContratExterneEvenement>			GetAllMotifContratExterneEvenements();
			UbiList<IMotifContratExterneEvenement>			GetAllMotifContratExterneEvenements(SbfQueryContext queryContext);
			UbiList<IMotifContratExterneEvenement>			GetMotifContratExterneEvenements(string suchThat, string distinctOn, string sortedBy);
			UbiList<IMotifContratExterneEvenement>			GetMotifContratExterneEvenements(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
			UbiList<IContratExterneBanque>			GetAllContratExterneBanques();
			UbiList<IContratExterneBanque>			GetAllContratExterneBanques(SbfQueryContext queryContext);
			IContratExterneBanque				GetContratExterneBanque(System.Guid instanceId);
			UbiList<IContratExterneBanque>			GetContratExterneBanques(string suchThat, string distinctOn, string sortedBy);
			UbiList<IContratExterneBanque>			GetContratExterneBanques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
			/// <summary>
			/// Takes a contract id and an instance id, both Guids. Passing them in the wrong order
			/// still compiles.
			/// </summary>
			IContratExterneBanque				GetContratExterneBanqueByIdxContratExterne(System.Guid idContratExterne, System.Guid instanceId);
			UbiList<IContratExterneValeursTrancheDSN>			GetAllContratExterneValeursTrancheDSNs();
			UbiList<IContratExterneValeursTrancheDSN>			GetAllContratExterneValeursTrancheDSNs(SbfQueryContext queryContext);
			IContratExterneValeursTrancheDSN				GetContratExterneValeursTrancheDSN(System.Guid instanceId);
			UbiList<IContratExterneValeursTrancheDSN>			GetContratExterneValeursTrancheDSNs(string suchThat, string distinctOn, string sortedBy);
			UbiList<IContratExterneValeursTrancheDSN>			GetContratExterneValeursTrancheDSNs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
			#endregion Methods Exposed
			
			#region Methods Factory
			/// <summary>
			/// Creation methods are declared here for most of the entity types. IDonneeExterne,
			/// IBulletinDonneeExterne and IContratExterne have no Create method in this region.
			/// </summary>
			IInfosSynchronisation	CreateInfosSynchronisation();
			ISalarieDonneeExterne	CreateSalarieDonneeExterne();
			IEtablissementDonneeExterne	CreateEtablissementDonneeExterne();
			IBulletinCumulDSIJExterne	CreateBulletinCumulDSIJExterne();
			IBulletinCumulDADSUExterne	CreateBulletinCumulDADSUExterne();
			ICaisseExterne			CreateCaisseExterne();
			IEtablissementContratExterne	CreateEtablissementContratExterne();
			ISalarieContratExterne	CreateSalarieContratExterne();
			IContratExterneEvenement	CreateContratExterneEvenement();
			IContratExterneValeurs	CreateContratExterneValeurs();
			IMotifContratExterneEvenement	CreateMotifContratExterneEvenement();
			IContratExterneBanque	CreateContratExterneBanque();
			IContratExterneValeursTrancheDSN	CreateContratExterneValeursTrancheDSN();
			#endregion Methods Factory
		}
}
