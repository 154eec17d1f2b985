/*
 * Declares the contract of a manager that extends UbiManager and exposes lookup, listing, deletion
 * and creation for the dossier's records: Societe with its profile and parameters, Etablissement
 * with its profile, banks, TauxAT entries, addresses, contacts, parameters and historique rows,
 * and also Organisme, LieuTravail, Departement, Service, contrats sociaux and several tracking
 * records. Most record types repeat one pattern: a ByPK lookup taking a Guid, sometimes a BySK
 * lookup whose key differs per type, a parameterless GetAll, a filtered Get taking suchThat,
 * distinctOn and sortedBy strings, overloads of both that put an SbfQueryContext first, a Delete
 * returning bool with a UbiErrorContainer, and a parameterless Create factory in the block at the
 * end. Some single instances come from read-only properties rather than lookups, and two
 * properties lead to other managers.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Dossier.Editions;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Dossier
{
	/// <summary>
	/// An implementation must satisfy this interface and UbiManager together, since everything
	/// UbiManager declares is inherited here.
	/// </summary>
	public interface IDossierManager : UbiManager
	{
		/// <summary>
		/// The principal establishment is a get-only property rather than a keyed lookup, so
		/// callers can read it but cannot replace it through this interface.
		/// </summary>
		IEtablissement EtablissementPrincipal { get; }

		/// <summary>
		/// Despite the BySK suffix, this takes a Guid named societeInstanceId, unlike the
		/// string-coded BySK lookups for Organisme or Etablissement; pass an instance id here, not
		/// a code.
		/// </summary>
		ISocieteProfil GetSocieteProfilBySK(Guid societeInstanceId);

		/// <summary>
		/// Returns every association at once with no filter, no context overload and no paging
		/// parameter.
		/// </summary>
		UbiList<IAssociationDossierContratSocialRubrique> GetAllAssociationDossierContratSocialRubrique();

		/// <summary>
		/// No filtered or query-context overload exists for this association; single entries are
		/// reached by the ByPK and BySK lookups declared further down.
		/// </summary>
		UbiList<IAssociationEtablissementOrganisme> GetAllAssociationEtablissementOrganismes();

		/// <summary>
		/// Has the same parameterless shape and element type as
		/// GetAllAssociationDossierContratSocialRubrique above, so the declarations alone do not
		/// tell the two apart.
		/// </summary>
		UbiList<IAssociationDossierContratSocialRubrique> GetAllDossierContratSocialRubriques();

		/// <summary>
		/// Get-only link to another manager, so code holding only this interface can still reach
		/// main manager members.
		/// </summary>
		IPaieMainManager MainManager { get; }

		IEditionsManager EditionsManager { get; }

		/// <summary>
		/// Returns a standard List&lt;UbiDate&gt; rather than a UbiList, and takes no year
		/// argument, so the year whose periods are listed is chosen by the implementation.
		/// </summary>
		List<UbiDate> ListePeriodesAnnee();

		/// <summary>
		/// The company is read through this get-only property, while CreateSociete near the end
		/// makes new instances; the property offers no way to swap in one of them.
		/// </summary>
		ISociete Societe { get; }

		/// <summary>
		/// ByPK lookups take the Guid instance id, while BySK below takes the string code, so for
		/// example an Organisme can be reached either by its Guid or by its code.
		/// </summary>
		IOrganisme GetOrganismeByPK(Guid instanceId);

		IOrganisme GetOrganismeBySK(string code);

		UbiList<IOrganisme> GetAllOrganismes();

		/// <summary>
		/// The three filter arguments are plain strings, so a misspelt property or bad expression
		/// is not caught by the compiler.
		/// </summary>
		UbiList<IOrganisme> GetOrganismes(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// The outcome is reported through the bool result and the UbiErrorContainer the caller
		/// passes in, so callers should check both instead of assuming the Organisme is gone.
		/// </summary>
		bool DeleteOrganisme(IOrganisme organisme, UbiErrorContainer errorContainer);

		/// <summary>
		/// The name is plural but the return type is a single IOrganisme, chosen by a
		/// TypeOrganismeEnum value together with a Guid.
		/// </summary>
		IOrganisme GetOrganismesByType(TypeOrganismeEnum typeOrganisme, Guid instanceId);

		IEtablissement GetEtablissementByPK(Guid instanceId);

		IEtablissement GetEtablissementBySK(string code);

		UbiList<IEtablissement> GetAllEtablissements();

		/// <summary>
		/// This overload places an SbfQueryContext before everything else; the same pairing of
		/// plain and context overloads recurs for most list methods that follow.
		/// </summary>
		UbiList<IEtablissement> GetAllEtablissements(SbfQueryContext queryContext);

		UbiList<IEtablissement> GetEtablissements(string suchThat, string distinctOn, string sortedBy);

		UbiList<IEtablissement> GetEtablissements(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		bool DeleteEtablissement(IEtablissement etablissement, UbiErrorContainer errorContainer);

		/// <summary>
		/// EtablissementProfil has no BySK lookup; to find the profile of a known establishment use
		/// GetByEtablissement below.
		/// </summary>
		IEtablissementProfil GetEtablissementProfilByPK(Guid instanceId);

		UbiList<IEtablissementProfil> GetAllEtablissementsProfils();

		UbiList<IEtablissementProfil> GetEtablissementsProfils(string suchThat, string distinctOn, string sortedBy);

		bool DeleteEtablissementProfil(IEtablissementProfil etablissementProfil, UbiErrorContainer errorContainer);

		/// <summary>
		/// Takes the establishment's Guid and returns one profile, so the signature expects at most
		/// one profile per establishment.
		/// </summary>
		IEtablissementProfil GetByEtablissement(Guid idEtablissement);

		ISocieteProfil GetSocieteProfilByPK(Guid instanceId);

		UbiList<ISocieteProfil> GetAllSocietesProfils();

		UbiList<ISocieteProfil> GetAllSocietesProfils(SbfQueryContext queryContext);

		UbiList<ISocieteProfil> GetSocietesProfils(string suchThat, string distinctOn, string sortedBy);

		UbiList<ISocieteProfil> GetSocietesProfils(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		bool DeleteSocieteProfil(ISocieteProfil societeProfil, UbiErrorContainer errorContainer);

		/// <summary>
		/// Mirrors GetByEtablissement: takes the company's Guid and returns a single profile.
		/// </summary>
		ISocieteProfil GetBySociete(Guid idSociete);

		IEtablissementBanque GetEtablissementBanqueByPK(Guid instanceId);

		UbiList<IEtablissementBanque> GetAllEtablissementBanques();

		UbiList<IEtablissementBanque> GetAllEtablissementBanques(SbfQueryContext queryContext);

		UbiList<IEtablissementBanque> GetEtablissementBanques(string suchThat, string distinctOn, string sortedBy);

		UbiList<IEtablissementBanque> GetEtablissementBanques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		bool DeleteEtablissementBanque(IEtablissementBanque etablissementBanque, UbiErrorContainer errorContainer);

		/// <summary>
		/// Takes two Guids, the establishment id and an instanceId, and returns one bank entry, so
		/// naming the establishment alone does not pick a bank.
		/// </summary>
		IEtablissementBanque GetBanqueByEtablissement(Guid idEtablissement, Guid instanceId);

		IEtablissementTauxAT GetEtablissementTauxATByPK(Guid instanceId);

		/// <summary>
		/// The key combines the establishment id, two string codes and a decimal tauxAT, so a
		/// lookup needs the same rate value along with the codes.
		/// </summary>
		IEtablissementTauxAT GetEtablissementTauxATBySK(Guid idEtablissement, string codeRisque, string codeBureau, decimal tauxAT);

		UbiList<IEtablissementTauxAT> GetAllEtablissementTauxATs();

		UbiList<IEtablissementTauxAT> GetAllEtablissementTauxATs(SbfQueryContext queryContext);

		UbiList<IEtablissementTauxAT> GetEtablissementTauxATs(string suchThat, string distinctOn, string sortedBy);

		UbiList<IEtablissementTauxAT> GetEtablissementTauxATs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		bool DeleteEtablissementTauxAT(IEtablissementTauxAT etablissementTauxAT, UbiErrorContainer errorContainer);

		IEtablissementAdresse GetEtablissementAdresseByPK(Guid instanceId);

		UbiList<IEtablissementAdresse> GetAllEtablissementAdresses();

		UbiList<IEtablissementAdresse> GetAllEtablissementAdresses(SbfQueryContext queryContext);

		UbiList<IEtablissementAdresse> GetEtablissementAdresses(string suchThat, string distinctOn, string sortedBy);

		UbiList<IEtablissementAdresse> GetEtablissementAdresses(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		bool DeleteEtablissementAdresse(IEtablissementAdresse etablissementAdresse, UbiErrorContainer errorContainer);

		/// <summary>
		/// Returns a single address for an establishment id, so the signature allows one address
		/// result per establishment.
		/// </summary>
		IEtablissementAdresse GetAdresseByEtablissement(Guid idEtablissement);

		IAssociationEtablissementOrganisme GetAssociationEtablissementOrganismeByPK(Guid instanceId);

		/// <summary>
		/// The key is the pair of establishment and organism Guids, so one association is expected
		/// per pair.
		/// </summary>
		IAssociationEtablissementOrganisme GetAssociationEtablissementOrganismeBySK(Guid idEtablissement, Guid idOrganisme);

		IEtablissementContact GetEtablissementContactByPK(Guid instanceId);

		IEtablissementContact GetEtablissementContactBySK(string code);

		UbiList<IEtablissementContact> GetAllEtablissementContacts();

		UbiList<IEtablissementContact> GetAllEtablissementContacts(SbfQueryContext queryContext);

		UbiList<IEtablissementContact> GetEtablissementContacts(string suchThat, string distinctOn, string sortedBy);

		UbiList<IEtablissementContact> GetEtablissementContacts(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		bool DeleteEtablissementContact(IEtablissementContact etablissementContact, UbiErrorContainer errorContainer);

		ILieuTravail GetLieuTravailByPK(Guid instanceId);

		ILieuTravail GetLieuTravailBySK(string code);

		UbiList<ILieuTravail> GetAllLieuTravails();

		UbiList<ILieuTravail> GetAllLieuTravails(SbfQueryContext queryContext);

		UbiList<ILieuTravail> GetLieuTravails(string suchThat, string distinctOn, string sortedBy);

		UbiList<ILieuTravail> GetLieuTravails(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		bool DeleteLieuTravail(ILieuTravail lieuTravail, UbiErrorContainer errorContainer);

		/// <summary>
		/// Company parameters are a single get-only property, while establishment parameters are
		/// looked up per establishment id just below and have no ByPK lookup.
		/// </summary>
		ISocieteParametres SocieteParametres { get; }

		IEtablissementParametres GetEtablissementParametresByEtablissement(Guid idEtablissement);

		UbiList<IEtablissementParametres> GetAllEtablissementParametres();

		UbiList<IEtablissementParametres> GetAllEtablissementParametres(SbfQueryContext queryContext);

		UbiList<IEtablissementParametres> GetEtablissementParametres(string suchThat, string distinctOn, string sortedBy);

		UbiList<IEtablissementParametres> GetEtablissementParametres(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		bool DeleteEtablissementParametres(IEtablissementParametres etablissementParametres, UbiErrorContainer errorContainer);

		UbiList<IOrganismeBanque> GetAllOrganismeBanques();

		UbiList<IOrganismeBanque> GetAllOrganismeBanques(SbfQueryContext queryContext);

		/// <summary>
		/// This single lookup takes a Guid but carries no ByPK suffix, and OrganismeBanque has no
		/// Delete declared in this interface.
		/// </summary>
		IOrganismeBanque GetOrganismeBanque(Guid instanceId);

		UbiList<IOrganismeBanque> GetOrganismeBanques(string suchThat, string distinctOn, string sortedBy);

		UbiList<IOrganismeBanque> GetOrganismeBanques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// Returns one bank record for an organism id, matching the per-parent lookups used for
		/// profiles and addresses.
		/// </summary>
		IOrganismeBanque GetByOrganisme(Guid idOrganisme);

		/// <summary>
		/// None of the historique types in this interface has a Delete method, only lookups, lists
		/// and Create factories.
		/// </summary>
		UbiList<IEtablissementHistorique> GetAllEtablissementHistoriques();

		UbiList<IEtablissementHistorique> GetAllEtablissementHistoriques(SbfQueryContext queryContext);

		IEtablissementHistorique GetEtablissementHistoriqueByPK(Guid instanceId);

		UbiList<IEtablissementHistorique> GetEtablissementHistoriques(string suchThat, string distinctOn, string sortedBy);

		UbiList<IEtablissementHistorique> GetEtablissementHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// A history row is keyed by the paid object's id, the property name and the
		/// end-of-validity date; the TauxAT, Parametres and Adresse history BySK lookups below
		/// share this same three-part key.
		/// </summary>
		IEtablissementHistorique GetEtablissementHistoriqueBySK(Guid idObjetPaie, string nomPropriete, UbiDate dateFinValidite);

		UbiList<IEtablissementTauxATHistorique> GetAllEtablissementTauxATHistoriques();

		UbiList<IEtablissementTauxATHistorique> GetAllEtablissementTauxATHistoriques(SbfQueryContext queryContext);

		IEtablissementTauxATHistorique GetEtablissementTauxATHistoriqueByPK(Guid instanceId);

		UbiList<IEtablissementTauxATHistorique> GetEtablissementTauxATHistoriques(string suchThat, string distinctOn, string sortedBy);

		UbiList<IEtablissementTauxATHistorique> GetEtablissementTauxATHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		IEtablissementTauxATHistorique GetEtablissementTauxATHistoriqueBySK(Guid idObjetPaie, string nomPropriete, UbiDate dateFinValidite);

		UbiList<IEtablissementParametresHistorique> GetAllEtablissementParametresHistoriques();

		UbiList<IEtablissementParametresHistorique> GetAllEtablissementParametresHistoriques(SbfQueryContext queryContext);

		IEtablissementParametresHistorique GetEtablissementParametresHistoriqueByPK(Guid instanceId);

		UbiList<IEtablissementParametresHistorique> GetEtablissementParametresHistoriques(string suchThat, string distinctOn, string sortedBy);

		UbiList<IEtablissementParametresHistorique> GetEtablissementParametresHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		IEtablissementParametresHistorique GetEtablissementParametresHistoriqueBySK(Guid idObjetPaie, string nomPropriete, UbiDate dateFinValidite);

		UbiList<IEtablissementAdresseHistorique> GetAllEtablissementAdresseHistoriques();

		UbiList<IEtablissementAdresseHistorique> GetAllEtablissementAdresseHistoriques(SbfQueryContext queryContext);

		IEtablissementAdresseHistorique GetEtablissementAdresseHistoriqueByPK(Guid instanceId);

		UbiList<IEtablissementAdresseHistorique> GetEtablissementAdresseHistoriques(string suchThat, string distinctOn, string sortedBy);

		UbiList<IEtablissementAdresseHistorique> GetEtablissementAdresseHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		IEtablissementAdresseHistorique GetEtablissementAdresseHistoriqueBySK(Guid idObjetPaie, string nomPropriete, UbiDate dateFinValidite);

		UbiList<IDepartement> GetAllDepartements();

		UbiList<IDepartement> GetAllDepartements(SbfQueryContext queryContext);

		IDepartement GetDepartementByPK(Guid instanceId);

		UbiList<IDepartement> GetDepartements(string suchThat, string distinctOn, string sortedBy);

		UbiList<IDepartement> GetDepartements(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		IDepartement GetDepartementBySK(string code);

		bool DeleteDepartement(IDepartement departement, UbiErrorContainer errorContainer);

		UbiList<IService> GetAllServices();

		UbiList<IService> GetAllServices(SbfQueryContext queryContext);

		IService GetServiceByPK(Guid instanceId);

		UbiList<IService> GetServices(string suchThat, string distinctOn, string sortedBy);

		UbiList<IService> GetServices(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		IService GetServiceBySK(string code);

		bool DeleteService(IService service, UbiErrorContainer errorContainer);

		UbiList<IContratSocial> GetAllContratSocials();

		UbiList<IContratSocial> GetAllContratSocials(SbfQueryContext queryContext);

		/// <summary>
		/// Spelled ByPk with a lower-case k, and ContratSocial has neither a Create nor a Delete in
		/// this interface, so callers can only read it here.
		/// </summary>
		IContratSocial GetContratSocialByPk(Guid instanceId);

		UbiList<IContratSocial> GetContratSocials(string suchThat, string distinctOn, string sortedBy);

		UbiList<IContratSocial> GetContratSocials(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		UbiList<IDossierContratSocial> GetAllDossierContratSocials();

		UbiList<IDossierContratSocial> GetAllDossierContratSocials(SbfQueryContext queryContext);

		IDossierContratSocial GetDossierContratSocialByPK(Guid instanceId);

		UbiList<IDossierContratSocial> GetDossierContratSocials(string suchThat, string distinctOn, string sortedBy);

		UbiList<IDossierContratSocial> GetDossierContratSocials(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		IAssociationDossierContratSocialRubrique GetAssociationDossierContratSocialRubriqueByPK(Guid instanceId);

		/// <summary>
		/// Keyed by the dossier contract id and the rubrique id, so the same rubrique can appear
		/// under different contracts.
		/// </summary>
		IAssociationDossierContratSocialRubrique GetAssociationDossierContratSocialRubriqueBySK(Guid idDossierContratSocial, Guid idRubrique);

		UbiList<IParametrageVersementContratSocial> GetAllParametrageVersementContratSocials();

		UbiList<IParametrageVersementContratSocial> GetAllParametrageVersementContratSocials(SbfQueryContext queryContext);

		IParametrageVersementContratSocial GetParametrageVersementContratSocial(Guid instanceId);

		UbiList<IParametrageVersementContratSocial> GetParametrageVersementContratSocials(string suchThat, string distinctOn, string sortedBy);

		UbiList<IParametrageVersementContratSocial> GetParametrageVersementContratSocials(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		UbiList<IMasterDataResourceFolder> GetAllMasterDataResourceFolders();

		UbiList<IMasterDataResourceFolder> GetAllMasterDataResourceFolders(SbfQueryContext queryContext);

		IMasterDataResourceFolder GetMasterDataResourceFolder(Guid instanceId);

		UbiList<IMasterDataResourceFolder> GetMasterDataResourceFolders(string suchThat, string distinctOn, string sortedBy);

		UbiList<IMasterDataResourceFolder> GetMasterDataResourceFolders(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		UbiList<IAssociationEtablissementOrganismeHistorique> GetAllAssociationEtablissementOrganismeHistoriques();

		UbiList<IAssociationEtablissementOrganismeHistorique> GetAllAssociationEtablissementOrganismeHistoriques(SbfQueryContext queryContext);

		IAssociationEtablissementOrganismeHistorique GetAssociationEtablissementOrganismeHistorique(Guid instanceId);

		UbiList<IAssociationEtablissementOrganismeHistorique> GetAssociationEtablissementOrganismeHistoriques(string suchThat, string distinctOn, string sortedBy);

		UbiList<IAssociationEtablissementOrganismeHistorique> GetAssociationEtablissementOrganismeHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// Unlike the other history keys, this one uses only the establishment id and the
		/// end-of-validity date, with no organism id.
		/// </summary>
		IAssociationEtablissementOrganismeHistorique GetAssociationEtablissementOrganismeHistoriqueBySK(Guid idEtablissement, UbiDate dateFinValidite);

		/// <summary>
		/// GacIntegration is a get-only property with a CreateGacIntegration factory but no keyed
		/// lookups or lists.
		/// </summary>
		IGacIntegration GacIntegration { get; }

		UbiList<IIndicateursDossier> GetAllIndicateursDossiers();

		UbiList<IIndicateursDossier> GetAllIndicateursDossiers(SbfQueryContext queryContext);

		IIndicateursDossier GetIndicateursDossier(Guid instanceId);

		UbiList<IIndicateursDossier> GetIndicateursDossiers(string suchThat, string distinctOn, string sortedBy);

		UbiList<IIndicateursDossier> GetIndicateursDossiers(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		UbiList<ICompteRenduMetierPas> GetAllCompteRenduMetierPas();

		UbiList<ICompteRenduMetierPas> GetAllCompteRenduMetierPas(SbfQueryContext queryContext);

		/// <summary>
		/// The Guid overload returns a single record, while the same name with three strings just
		/// below returns a list, so the argument types decide the result shape.
		/// </summary>
		ICompteRenduMetierPas GetCompteRenduMetierPas(Guid instanceId);

		UbiList<ICompteRenduMetierPas> GetCompteRenduMetierPas(string suchThat, string distinctOn, string sortedBy);

		UbiList<ICompteRenduMetierPas> GetCompteRenduMetierPas(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// Looking up by identifiantCrm returns a list, not one record, so several entries may
		/// share the same identifier.
		/// </summary>
		UbiList<ICompteRenduMetierPas> GetCompteRenduMetierPasByIdentifiantCrm(string identifiantCrm);

		UbiList<ICompteRenduMetierPas> GetCompteRenduMetierPasByIdentifiantCrm(SbfQueryContext queryContext, string identifiantCrm);

		/// <summary>
		/// Lookup by siret also returns a list, with a context overload just below.
		/// </summary>
		UbiList<ICompteRenduMetierPas> GetCompteRenduMetierPasBySiret(string siret);

		UbiList<ICompteRenduMetierPas> GetCompteRenduMetierPasBySiret(SbfQueryContext queryContext, string siret);

		UbiList<IMiseAJourModeleHistorique> GetAllMiseAJourModeleHistoriques();

		UbiList<IMiseAJourModeleHistorique> GetAllMiseAJourModeleHistoriques(SbfQueryContext queryContext);

		IMiseAJourModeleHistorique GetMiseAJourModeleHistorique(Guid instanceId);

		UbiList<IMiseAJourModeleHistorique> GetMiseAJourModeleHistoriques(string suchThat, string distinctOn, string sortedBy);

		UbiList<IMiseAJourModeleHistorique> GetMiseAJourModeleHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// A second single lookup under this name, chosen by a string version instead of the Guid
		/// instance id.
		/// </summary>
		IMiseAJourModeleHistorique GetMiseAJourModeleHistorique(string version);

		/// <summary>
		/// Create factories take no arguments, so any required values are set on the returned
		/// object by the caller; the signatures say nothing about when the new object is saved.
		/// </summary>
		ISociete CreateSociete();

		IOrganisme CreateOrganisme();

		IEtablissement CreateEtablissement();

		IEtablissementProfil CreateEtablissementProfil();

		ISocieteProfil CreateSocieteProfil();

		IEtablissementBanque CreateEtablissementBanque();

		IEtablissementTauxAT CreateEtablissementTauxAT();

		IEtablissementAdresse CreateEtablissementAdresse();

		IAssociationEtablissementOrganisme CreateAssociationEtablissementOrganisme();

		IEtablissementContact CreateEtablissementContact();

		ILieuTravail CreateLieuTravail();

		ISocieteParametres CreateSocieteParametres();

		IEtablissementParametres CreateEtablissementParametres();

		IOrganismeBanque CreateOrganismeBanque();

		IEtablissementHistorique CreateEtablissementHistorique();

		IEtablissementTauxATHistorique CreateEtablissementTauxATHistorique();

		IEtablissementParametresHistorique CreateEtablissementParametresHistorique();

		IEtablissementAdresseHistorique CreateEtablissementAdresseHistorique();

		IDepartement CreateDepartement();

		IService CreateService();

		IDossierContratSocial CreateDossierContratSocial();

		IAssociationDossierContratSocialRubrique CreateAssociationDossierContratSocialRubrique();

		IParametrageVersementContratSocial CreateParametrageVersementContratSocial();

		IMasterDataResourceFolder CreateMasterDataResourceFolder();

		IAssociationEtablissementOrganismeHistorique CreateAssociationEtablissementOrganismeHistorique();

		/// <summary>
		/// The only creation path for GacIntegration, which elsewhere is exposed only through the
		/// get-only property.
		/// </summary>
		IGacIntegration CreateGacIntegration();

		IIndicateursDossier CreateIndicateursDossier();

		ICompteRenduMetierPas CreateCompteRenduMetierPas();

		/// <summary>
		/// Last of the parameterless factories; each returns the interface type matching its name.
		/// </summary>
		IMiseAJourModeleHistorique CreateMiseAJourModeleHistorique();
	}
}
