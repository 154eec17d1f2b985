/*
 * Declares the payroll declarations service: values computed per establishment and per employee,
 * import of external payroll data, purges, locking and unlocking of treatments, block-wise data
 * transfer, and reads, creation and deletion of the records behind declarations. Long operations
 * come as three entry points: a synchronous call taking an asyncProgress byte, the same call with
 * an isAsyncCall flag, and a Begin/End pair in the .NET IAsyncResult pattern. Record access
 * repeats one shape across entities: Create, unfiltered GetAll, filtered Get with query strings,
 * lookup by key, and Delete reporting into an error container.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.Outils;
namespace AlteTra.Model.Declarations
{
	/// <summary>
	/// MainManager has only a getter, so callers cannot change through this interface which payroll
	/// main manager this declarations manager hangs from.
	/// </summary>
	public interface IDeclarationsManager : UbiManager
	{
		AlteTra.Model.Main.IPaieMainManager MainManager
		{
			get;
		}
		/// <summary>
		/// All three arguments are required to lock, while DebloqueTraitement takes each of them as
		/// nullable, so an unlock call can leave out values a lock call must give. Many names in
		/// TypeTraitementPourBlocageEnum are aliases of one number and cannot be told apart once
		/// passed in.
		/// </summary>
		bool BloqueTraitement(AlteTra.Model.Declarations.TypeTraitementPourBlocageEnum typeTraitement, Guid idDeclaration, Guid idClient);
		bool DebloqueTraitement(Nullable<AlteTra.Model.Declarations.TypeTraitementPourBlocageEnum> typeTraitement, Nullable<Guid> idDeclaration, Nullable<Guid> idClient);		
		/// <summary>
		/// Establishment-level entry point for one calculated datum (idCalculDonnee) within idDadsu
		/// over dateDebut–dateFin, filtered by nature. It returns a ResultatAsync, the
		/// progress-display result type, and asyncProgress is a byte, so it holds 0–255.
		/// </summary>
		AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync GetInfosCalculValeurEtablissement(Guid idCalculDonnee, Guid idDadsu, Guid idEtablissement, UbiDate dateDebut, UbiDate dateFin, string nature, bool bulletinsCouvrentPeriode, byte asyncProgress);
		/// <summary>
		/// The pairing of a plain overload with an isAsyncCall overload recurs for the import and
		/// purge operations below.
		/// </summary>
		AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync GetInfosCalculValeurEtablissement(Guid idCalculDonnee, Guid idDadsu, Guid idEtablissement, UbiDate dateDebut, UbiDate dateFin, string nature, bool bulletinsCouvrentPeriode, byte asyncProgress, bool isAsyncCall);
		/// <summary>
		/// Begin takes the same inputs minus isAsyncCall, plus a callback and a state object, and
		/// its IAsyncResult must be passed to EndGetInfosCalculValeurEtablissement. End returns
		/// void, so the ResultatAsync of the synchronous overloads does not come back through End.
		/// </summary>
		IAsyncResult BeginGetInfosCalculValeurEtablissement(Guid idCalculDonnee, Guid idDadsu, Guid idEtablissement, UbiDate dateDebut, UbiDate dateFin, string nature, bool bulletinsCouvrentPeriode, byte asyncProgress, AsyncCallback callback, object asyncState);
		void EndGetInfosCalculValeurEtablissement(IAsyncResult ar);		
		/// <summary>
		/// Per-employee counterpart. The bulletin lists, periods, valeur and both element lists are
		/// ref parameters, so the implementation can fill or replace the caller's variables, and
		/// passing the same variables to successive calls lets them carry accumulated state from
		/// one call to the next.
		/// </summary>
		void GetInfosCalculValeurSalarie(ICalculDonnee calculDonnee, AlteTra.Model.DeclarationDADSU.IDADSU dadsu, AlteTra.Model.Salaries.ISalarie salarie, AlteTra.Model.Salaries.ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, Nullable<bool> pourFiltreRegularisation, bool appliqueDecalagePaie, string nature, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, string filtres, AlteTra.Model.Dossier.IEtablissement etablissement, ref System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.Periode> periodes, ref decimal valeur, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesRubriques, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesVariables, UbiDate periodeRegularisation);
		/// <summary>
		/// Shares the dadsu, employee, position, dates, regularisation filter, appliqueDecalagePaie
		/// and establishment arguments of GetInfosCalculValeurSalarie, and the same three ref
		/// variables (bulletinsRubriques, bulletinsVariables, periodes). Lists built here can
		/// therefore be handed on to the value calls.
		/// </summary>
		void PrepareInfosCalculValeurSalarie(AlteTra.Model.DeclarationDADSU.IDADSU dadsu, AlteTra.Model.Salaries.ISalarie salarie, AlteTra.Model.Salaries.ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, Nullable<bool> pourFiltreRegularisation, bool appliqueDecalagePaie, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, AlteTra.Model.Dossier.IEtablissement etablissement, ref System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.Periode> periodes);
		/// <summary>
		/// typeDeclaration, dsnPASRAU and natureDeclaration are nullable, so each may be left
		/// unset. nbElements is a caller-supplied int. The file variant below takes a path instead
		/// of a stream and otherwise has the same parameters.
		/// </summary>
		AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync ImportPaieExterneStream(System.IO.Stream buffer, Nullable<AlteTra.Model.Declarations.TypeDeclarationEnum> typeDeclaration, Nullable<bool> dsnPASRAU, Nullable<short> natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress);
		AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync ImportPaieExterneStream(System.IO.Stream buffer, Nullable<AlteTra.Model.Declarations.TypeDeclarationEnum> typeDeclaration, Nullable<bool> dsnPASRAU, Nullable<short> natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress, bool isAsyncCall);
		IAsyncResult BeginImportPaieExterneStream(System.IO.Stream buffer, Nullable<AlteTra.Model.Declarations.TypeDeclarationEnum> typeDeclaration, Nullable<bool> dsnPASRAU, Nullable<short> natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState);
		void EndImportPaieExterneStream(System.IAsyncResult ar);		
		AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync ImportPaieExterneFile(string fileName, Nullable<AlteTra.Model.Declarations.TypeDeclarationEnum> typeDeclaration, Nullable<bool> dsnPASRAU, Nullable<short> natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress);
		AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync ImportPaieExterneFile(string fileName, Nullable<AlteTra.Model.Declarations.TypeDeclarationEnum> typeDeclaration, Nullable<bool> dsnPASRAU, Nullable<short> natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress, bool isAsyncCall);
		IAsyncResult BeginImportPaieExterneFile(string fileName, Nullable<AlteTra.Model.Declarations.TypeDeclarationEnum> typeDeclaration, Nullable<bool> dsnPASRAU, Nullable<short> natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState);
		void EndImportPaieExterneFile(IAsyncResult ar);
		/// <summary>
		/// Purge reports through the returned UbiErrorContainer rather than a ResultatAsync. It
		/// takes one date, where PurgeSurDomaine takes a dateDebut–dateFin range.
		/// </summary>
		UbiErrorContainer Purge(UbiDate date, byte asyncProgress);
		UbiErrorContainer Purge(UbiDate date, byte asyncProgress, bool isAsyncCall);
		IAsyncResult BeginPurge(UbiDate date, byte asyncProgress, AsyncCallback callback, object asyncState);
		/// <summary>
		/// EndPurge returns void, so the UbiErrorContainer of the synchronous Purge is not returned
		/// by End. The same holds for EndPurgeSurDomaine.
		/// </summary>
		void EndPurge(IAsyncResult ar);		
		UbiErrorContainer PurgeSurDomaine(UbiDate dateDebut, UbiDate dateFin, byte asyncProgress);
		UbiErrorContainer PurgeSurDomaine(UbiDate dateDebut, UbiDate dateFin, byte asyncProgress, bool isAsyncCall);
		IAsyncResult BeginPurgeSurDomaine(UbiDate dateDebut, UbiDate dateFin, byte asyncProgress, AsyncCallback callback, object asyncState);
		void EndPurgeSurDomaine(IAsyncResult ar);		
		/// <summary>
		/// Each call carries one byte block with its numeroBloc and the total nombreBlocs under a
		/// shared idTransfert, so a payload can be sent as a sequence of calls. The counters are
		/// long, allowing more blocks than an int could number.
		/// </summary>
		string TransfererDonnees(string idTransfert, byte[] blocDonnees, long numeroBloc, long nombreBlocs);		
		/// <summary>
		/// Same parameters as the earlier overload plus a ParametresLignesCalcul.
		/// GetInfosCalculValeurSalarie gets the same extra argument below, so both steps can
		/// receive one instance.
		/// </summary>
		void PrepareInfosCalculValeurSalarie(AlteTra.Model.DeclarationDADSU.IDADSU dadsu, AlteTra.Model.Salaries.ISalarie salarie, AlteTra.Model.Salaries.ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, Nullable<bool> pourFiltreRegularisation, bool appliqueDecalagePaie, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, AlteTra.Model.Dossier.IEtablissement etablissement, ref System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.Periode> periodes, AlteTra.Model.Declarations.DeclarationsHelper.ParametresLignesCalcul parametresLignesCalcul);
		void GetInfosCalculValeurSalarie(ICalculDonnee calculDonnee, AlteTra.Model.DeclarationDADSU.IDADSU dadsu, AlteTra.Model.Salaries.ISalarie salarie, AlteTra.Model.Salaries.ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, Nullable<bool> pourFiltreRegularisation, bool appliqueDecalagePaie, string nature, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, string filtres, AlteTra.Model.Dossier.IEtablissement etablissement, ref System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.Periode> periodes, ref decimal valeur, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesRubriques, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesVariables, UbiDate periodeRegularisation, AlteTra.Model.Declarations.DeclarationsHelper.ParametresLignesCalcul parametresLignesCalcul);
		ITiersDeclarant TiersDeclarant
		{
			get;
		}
		/// <summary>
		/// The SbfQueryContext overloads run the same read inside a caller-supplied query context.
		/// The suchThat, distinctOn and sortedBy strings pass a filter, a distinct-on key and a
		/// sort order. Delete methods return a bool and take an UbiErrorContainer to collect
		/// errors.
		/// </summary>
		UbiList<IContactDeclaration> GetAllContactDeclarations();
		UbiList<IContactDeclaration> GetAllContactDeclarations(SbfQueryContext queryContext);
		AlteTra.Model.Declarations.IContactDeclaration GetContactDeclaration(Guid instanceId);
		UbiList<IContactDeclaration> GetContactDeclarations(string suchThat, string distinctOn, string sortedBy);
		UbiList<IContactDeclaration> GetContactDeclarations(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		bool DeleteContactDeclaration(AlteTra.Model.Declarations.IContactDeclaration contactDeclaration, UbiErrorContainer errorContainer);		
		UbiList<IEtablissementDeclarations> GetAllEtablissementDeclarations();
		UbiList<IEtablissementDeclarations> GetAllEtablissementDeclarations(SbfQueryContext queryContext);
		AlteTra.Model.Declarations.IEtablissementDeclarations GetEtablissementDeclarations(Guid instanceId);
		UbiList<IEtablissementDeclarations> GetEtablissementDeclarations(string suchThat, string distinctOn, string sortedBy);
		UbiList<IEtablissementDeclarations> GetEtablissementDeclarations(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		bool DeleteEtablissementDeclarations(AlteTra.Model.Declarations.IEtablissementDeclarations etablissementDeclarations, UbiErrorContainer errorContainer);		
		/// <summary>
		/// This lookup is named BySK yet takes the instance Guid, the same argument the ByPK
		/// lookups take.
		/// </summary>
		AlteTra.Model.Declarations.IParametrageDeclarationEtablissement GetParametrageDeclarationEtablissementBySK(Guid instanceId);
		UbiList<IParametrageDeclarationEtablissement> GetParametrageDeclarationEtablissements(string suchThat, string distinctOn, string sortedBy);
		UbiList<IParametrageDeclarationEtablissement> GetParametrageDeclarationEtablissements(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		UbiList<IParametrageDeclarationEtablissement> GetAllParametrageDeclarationEtablissements();
		UbiList<IParametrageDeclarationEtablissement> GetAllParametrageDeclarationEtablissements(SbfQueryContext queryContext);
		bool DeleteParametrageDeclarationEtablissement(AlteTra.Model.Declarations.IParametrageDeclarationEtablissement parametrageDeclarationEtablissement, UbiErrorContainer errorContainer);		
		/// <summary>
		/// CalculDonnee has two lookups: ByPK takes the instance Guid and BySK the string code.
		/// </summary>
		AlteTra.Model.Declarations.ICalculDonnee GetCalculDonneeByPK(Guid instanceId);
		ICalculDonnee GetCalculDonneeBySK(string code);
		UbiList<ICalculDonnee> GetAllCalculDonnees();
		UbiList<ICalculDonnee> GetAllCalculDonnees(SbfQueryContext queryContext);
		UbiList<ICalculDonnee> GetCalculDonnees(string suchThat, string distinctOn, string sortedBy);
		UbiList<ICalculDonnee> GetCalculDonnees(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		bool DeleteCalculDonnee(ICalculDonnee calculDonnee, UbiErrorContainer errorContainer);		
		/// <summary>
		/// For rubrique and variable links, BySK also takes nature and unite, so links to the same
		/// rubrique or variable are told apart by those two strings. Cumul, cumul-variable and
		/// sub-calculation links are looked up by the two ids alone.
		/// </summary>
		IAssociationCalculDonneeRubrique GetAssociationCalculDonneeRubriqueBySK(Guid idCalculDonnee, Guid idRubrique, string nature, string unite);
		IAssociationCalculDonneeRubrique GetAssociationCalculDonneeRubriqueByPK(Guid instanceId);		
		IAssociationCalculDonneeCumul GetAssociationCalculDonneeCumulBySK(Guid idCalculDonnee, Guid idCumul);
		IAssociationCalculDonneeCumul GetAssociationCalculDonneeCumulByPK(Guid instanceId);		
		IAssociationCalculDonneeVariable GetAssociationCalculDonneeVariableBySK(Guid idCalculDonnee, Guid idVariable, string nature, string unite);
		IAssociationCalculDonneeVariable GetAssociationCalculDonneeVariableByPK(Guid instanceId);		
		IAssociationCalculDonneeCumulVariable GetAssociationCalculDonneeCumulVariableBySK(Guid idCalculDonnee, Guid idCumulVariable);
		IAssociationCalculDonneeCumulVariable GetAssociationCalculDonneeCumulVariableByPK(Guid instanceId);		
		IAssociationCalculDonneeSousCalculDonnee GetAssociationCalculDonneeSousCalculDonneeBySK(Guid idCalculDonnee, Guid idSousCalculDonnee);
		IAssociationCalculDonneeSousCalculDonnee GetAssociationCalculDonneeSousCalculDonneeByPK(Guid instanceId);		
		UbiList<ICalculDonneeRegularisation> GetAllCalculDonneeRegularisations();
		UbiList<ICalculDonneeRegularisation> GetAllCalculDonneeRegularisations(SbfQueryContext queryContext);
		ICalculDonneeRegularisation GetCalculDonneeRegularisationByPK(Guid instanceId);
		UbiList<ICalculDonneeRegularisation> GetCalculDonneeRegularisations(string suchThat, string distinctOn, string sortedBy);
		UbiList<ICalculDonneeRegularisation> GetCalculDonneeRegularisations(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);		
		ICalculDonneeRegularisation GetCalculDonneeRegularisationBySK(Guid idCalculDonnee, UbiDate periodeRegularisation);
		/// <summary>
		/// Archives get read methods and a Create, but no Delete in this interface.
		/// </summary>
		UbiList<IDeclarationArchive> GetAllDeclarationArchives();
		UbiList<IDeclarationArchive> GetAllDeclarationArchives(SbfQueryContext queryContext);
		IDeclarationArchive GetDeclarationArchiveByPK(Guid instanceId);
		UbiList<IDeclarationArchive> GetDeclarationArchives(string suchThat, string distinctOn, string sortedBy);
		UbiList<IDeclarationArchive> GetDeclarationArchives(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		/// <summary>
		/// Factories for new instances. The two regularisation association kinds and
		/// IAssociationContactDeclarationEtablissement can be created here but have no Get methods
		/// in this interface.
		/// </summary>
		ITiersDeclarant CreateTiersDeclarant();
		IContactDeclaration CreateContactDeclaration();
		IEtablissementDeclarations CreateEtablissementDeclarations();
		IAssociationCalculDonneeRubrique CreateAssociationCalculDonneeRubrique();
		IAssociationCalculDonneeCumul CreateAssociationCalculDonneeCumul();
		IAssociationCalculDonneeVariable CreateAssociationCalculDonneeVariable();
		IAssociationCalculDonneeCumulVariable CreateAssociationCalculDonneeCumulVariable();
		IAssociationCalculDonneeSousCalculDonnee CreateAssociationCalculDonneeSousCalculDonnee();
		ICalculDonneeRegularisation CreateCalculDonneeRegularisation();
		IAssociationCalculDonneeRubriqueRegularisation CreateAssociationCalculDonneeRubriqueRegularisation();
		IAssociationCalculDonneeVariableRegularisation CreateAssociationCalculDonneeVariableRegularisation();
		IAssociationContactDeclarationEtablissement CreateAssociationContactDeclarationEtablissement();
		IDeclarationArchive CreateDeclarationArchive();
		/// <summary>
		/// Unfiltered lists of the five association kinds, with no query-context or filter
		/// overloads.
		/// </summary>
		UbiList<IAssociationCalculDonneeRubrique> GetAllAssociationCalculDonneeRubriques();
		UbiList<IAssociationCalculDonneeVariable> GetAllAssociationCalculDonneeVariables();
		UbiList<IAssociationCalculDonneeSousCalculDonnee> GetAllAssociationCalculDonneeSousCalculDonnee();
		UbiList<IAssociationCalculDonneeCumul> GetAllAssociationCalculDonneeCumuls();
		UbiList<IAssociationCalculDonneeCumulVariable> GetAllAssociationCalculDonneeCumulVariables();
	}
}
