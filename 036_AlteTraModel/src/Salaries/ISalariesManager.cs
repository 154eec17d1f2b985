/*
 * Declares the employee service manager: lookups, queries, deletion and creation for employees and
 * the objects attached to them (positions, profiles, children, bank details, attachments, position
 * parameters, several history types, AssociationSalariePosteOrganisme, employee filters and social
 * contracts). Most object types follow one shape: ByPK by instance Guid, BySK by a business key,
 * GetAll with or without an SbfQueryContext, a filtered query taking suchThat, distinctOn and
 * sortedBy strings, and Delete reporting into a UbiErrorContainer. Create methods hand out new
 * instances, and MainManager and EditionsManager give access to sibling managers. Employee
 * deletion comes both synchronously and as a Begin/End asynchronous pair.
 */
using System;
using System.Collections.Generic;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;

using Sage.Shared.Core;
using AlteTra.Model.Salaries.Editions;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.Parametres;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Salaries
{
	/// <summary>
	/// Interface de déclaration du manager pour le service métier Salaries.
    /// </summary>
	public interface ISalariesManager : UbiManager
	{
		#region ========== Méthodes liées à l'objet AssociationSalariePosteOrganisme ==========
		/// <summary>
		/// Returns every association; the single-object lookups for this type sit further down,
		/// beside the creation methods.
		/// </summary>
		UbiList<IAssociationSalariePosteOrganisme> GetAllAssociationSalariePosteOrganismes();

		#endregion

		/// <summary>
		/// Looks the profile up by the position Guid; GetBySalariePoste takes the same argument and
		/// returns the same type.
		/// </summary>
		ISalariePosteProfil GetSalariePosteProfilBySK(Guid idSalariePoste);

		/// <summary>
		/// IEditionsManager exposes a MainManager of this same IPaieMainManager type, so editions
		/// code can reach the main manager without going through this interface.
		/// </summary>
		IPaieMainManager MainManager { get; }
		IEditionsManager EditionsManager { get; }

		/// <summary>
		/// Both bounds are strings, the type of the code GetSalarieBySK takes, and the result is a
		/// list of IEditionBulletin rows.
		/// </summary>
		UbiList<IEditionBulletin> GetEditionBulletin(string premierSalarie, string dernierSalarie);

		/// <summary>
		/// Selects employees for one TraitementsEnum value over the debutPeriode to finPeriode
		/// window; the next overload takes the same arguments plus codeEtab.
		/// </summary>
		UbiList<ISalarie> GetListeSalaries(TraitementsEnum traitement,
											UbiDate debutPeriode, UbiDate finPeriode);

		UbiList<ISalarie> GetListeSalaries(TraitementsEnum traitement,
											UbiDate debutPeriode, UbiDate finPeriode,
											string codeEtab);

		/// <summary>
		/// Takes no argument, so the caller cannot choose which filter comes back; the result is
		/// the same IFiltreSalaries type the filter getters below return.
		/// </summary>
		IFiltreSalaries GetFiltreSalariesActif();

		/// <summary>
		/// Deletes the employees whose Guids are listed and returns problems in a UbiErrorContainer
		/// rather than a bool; asyncProgress is a byte, so it ranges from 0 to 255.
		/// </summary>
		UbiErrorContainer SupprimerSalaries(List<Guid> salaries, byte asyncProgress);
		UbiErrorContainer SupprimerSalaries(List<Guid> salaries, byte asyncProgress, bool isAsyncCall);
		/// <summary>
		/// Starts the deletion in the Begin/End asynchronous pattern: keep the returned
		/// IAsyncResult and hand it to EndSupprimerSalaries; callback and asyncState are the usual
		/// completion delegate and caller state.
		/// </summary>
		IAsyncResult BeginSupprimerSalaries(List<Guid> salaries, byte asyncProgress, AsyncCallback callback, object asyncState);
		/// <summary>
		/// Completes a BeginSupprimerSalaries call; it returns void, so unlike the synchronous
		/// overloads no UbiErrorContainer comes back on this path.
		/// </summary>
		void EndSupprimerSalaries(IAsyncResult ar);
	#region ========== Méthodes liées à l'objet Salarie ==========
		/// <summary>
		/// Primary-key lookup by instance Guid; the BySK lookup below uses the string code instead.
		/// </summary>
		ISalarie GetSalarieByPK(Guid instanceId);
		ISalarie GetSalarieBySK(string code);
		UbiList<ISalarie> GetAllSalaries();
		UbiList<ISalarie> GetAllSalaries(SbfQueryContext queryContext);
		/// <summary>
		/// suchThat, distinctOn and sortedBy are passed as plain strings; the overload after it
		/// puts an SbfQueryContext in front, a shape repeated for most object types here.
		/// </summary>
		UbiList<ISalarie> GetSalaries(string suchThat, string distinctOn, string sortedBy);
		UbiList<ISalarie> GetSalaries(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		/// <summary>
		/// Returns a bool and also writes into the supplied UbiErrorContainer, so callers pass a
		/// container in and should read both.
		/// </summary>
		bool DeleteSalarie(ISalarie salarie, UbiErrorContainer errorContainer);

		#endregion
		
	#region ========== Méthodes liées à l'objet SalariePoste ==========
		ISalariePoste GetSalariePosteByPK(Guid instanceId);
		/// <summary>
		/// The secondary key is the employee Guid, and the result is a single ISalariePoste rather
		/// than a list.
		/// </summary>
		ISalariePoste GetSalariePosteBySK(Guid idSalarie);
		UbiList<ISalariePoste> GetAllSalariePostes();
		UbiList<ISalariePoste> GetAllSalariePostes(SbfQueryContext queryContext);
		UbiList<ISalariePoste> GetSalariePostes(string suchThat, string distinctOn, string sortedBy);
		UbiList<ISalariePoste> GetSalariePostes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		bool DeleteSalariePoste(ISalariePoste salariePoste, UbiErrorContainer errorContainer);

		#endregion
		
	#region ========== Méthodes liées à l'objet SalariePosteProfil ==========
		ISalariePosteProfil GetSalariePosteProfilByPK(Guid instanceId);
		UbiList<ISalariePosteProfil> GetAllSalariePosteProfils();
		UbiList<ISalariePosteProfil> GetAllSalariePosteProfils(SbfQueryContext queryContext);
		UbiList<ISalariePosteProfil> GetSalariePosteProfils(string suchThat, string distinctOn, string sortedBy);
		UbiList<ISalariePosteProfil> GetSalariePosteProfils(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		bool DeleteSalariePosteProfil(ISalariePosteProfil salariePosteProfil, UbiErrorContainer errorContainer);
		ISalariePosteProfil GetBySalariePoste(Guid idSalariePoste);

		#endregion

	#region ========== Méthodes liées à l'objet SalarieEnfant ==========
		ISalarieEnfant GetSalarieEnfantByPK(Guid instanceId);
		/// <summary>
		/// Child records are keyed by the parent employee Guid together with the child's own
		/// instance Guid.
		/// </summary>
		ISalarieEnfant GetSalarieEnfantBySK(Guid idSalarie, Guid instanceId);
		UbiList<ISalarieEnfant> GetAllSalarieEnfants();
		UbiList<ISalarieEnfant> GetAllSalarieEnfants(SbfQueryContext queryContext);
		UbiList<ISalarieEnfant> GetSalarieEnfants(string suchThat, string distinctOn, string sortedBy);
		UbiList<ISalarieEnfant> GetSalarieEnfants(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		bool DeleteSalarieEnfant(ISalarieEnfant salarieEnfant, UbiErrorContainer errorContainer);

		#endregion
		
	#region ========== Méthodes liées à l'objet SalarieBanque ==========
		ISalarieBanque GetSalarieBanqueByPK(Guid instanceId);
		UbiList<ISalarieBanque> GetAllSalarieBanques();
		UbiList<ISalarieBanque> GetAllSalarieBanques(SbfQueryContext queryContext);
		UbiList<ISalarieBanque> GetSalarieBanques(string suchThat, string distinctOn, string sortedBy);
		UbiList<ISalarieBanque> GetSalarieBanques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		bool DeleteSalarieBanque(ISalarieBanque salarieBanque, UbiErrorContainer errorContainer);
		/// <summary>
		/// Takes the employee Guid plus instanceId, the same pair GetSalarieEnfantBySK uses, and
		/// returns one ISalarieBanque.
		/// </summary>
		ISalarieBanque GetBanqueBySalarie(Guid idSalarie, Guid instanceId);

		#endregion
		
	#region ========== Méthodes liées à l'objet SalariePieceJointe ==========
		UbiList<ISalariePieceJointe> GetAllSalariePieceJointes();
		UbiList<ISalariePieceJointe> GetAllSalariePieceJointes(SbfQueryContext queryContext);
		UbiList<ISalariePieceJointe> GetSalariePieceJointes(string suchThat, string distinctOn, string sortedBy);
		UbiList<ISalariePieceJointe> GetSalariePieceJointes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		bool DeleteSalariePieceJointe(ISalariePieceJointe salariePieceJointe, UbiErrorContainer errorContainer);
		ISalariePieceJointe GetSalariePieceJointeByPK(Guid instanceId);
		/// <summary>
		/// The attachment key combines the employee Guid, a TypePieceJointeEnum (ContratDeTravail
		/// or Autre) and a long id.
		/// </summary>
		ISalariePieceJointe GetSalariePieceJointeBySK(Guid idSalarie, TypePieceJointeEnum typePiece, long id);

		#endregion

	#region ========== Méthodes liées à l'objet SalariePosteParametres ==========
		/// <summary>
		/// Fetches the parameters of one position from the position Guid.
		/// </summary>
		ISalariePosteParametres GetSalariePosteParametresBySalariePoste(Guid idSalariePoste);

		UbiList<ISalariePosteParametres> GetAllSalariePosteParametres();
		UbiList<ISalariePosteParametres> GetAllSalariePosteParametres(SbfQueryContext queryContext);
		UbiList<ISalariePosteParametres> GetSalariePosteParametres(string suchThat, string distinctOn, string sortedBy);
		UbiList<ISalariePosteParametres> GetSalariePosteParametres(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		bool DeleteSalariePosteParametres(ISalariePosteParametres salariePosteParametres, UbiErrorContainer errorContainer);

		#endregion
		
	#region ========== Méthodes liées à l'objet SalarieHistorique ==========
		ISalarieHistorique GetSalarieHistoriqueByPK(Guid instanceId);
		/// <summary>
		/// The secondary key is the triple idObjetPaie, nomPropriete, dateFinValidite; the
		/// SalariePosteHistorique, SalarieAdresseHistorique, SalariePosteParametresHistorique and
		/// SalariePosteContratSocialHistorique BySK lookups use the same triple.
		/// </summary>
		ISalarieHistorique GetSalarieHistoriqueBySK(Guid idObjetPaie, String nomPropriete, UbiDate dateFinValidite);

		UbiList<ISalarieHistorique> GetAllSalarieHistoriques();
		UbiList<ISalarieHistorique> GetAllSalarieHistoriques(SbfQueryContext queryContext);
		UbiList<ISalarieHistorique> GetSalarieHistoriques(string suchThat, string distinctOn, string sortedBy);
		UbiList<ISalarieHistorique> GetSalarieHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		bool DeleteSalarieHistorique(ISalarieHistorique salarieHistorique, UbiErrorContainer errorContainer);

		#endregion
		
	#region ========== Méthodes liées à l'objet SalariePosteHistorique ==========
		ISalariePosteHistorique GetSalariePosteHistoriqueByPK(Guid instanceId);
		ISalariePosteHistorique GetSalariePosteHistoriqueBySK(Guid idObjetPaie, String nomPropriete, UbiDate dateFinValidite);

		UbiList<ISalariePosteHistorique> GetAllSalariePosteHistoriques();
		UbiList<ISalariePosteHistorique> GetAllSalariePosteHistoriques(SbfQueryContext queryContext);
		/// <summary>
		/// distinctOn and sortedBy default to null; C# takes defaults from the declared type, so
		/// calling GetSalariePosteHistoriques(filter) through ISalariesManager passes two nulls.
		/// </summary>
		UbiList<ISalariePosteHistorique> GetSalariePosteHistoriques(string suchThat, string distinctOn = null, string sortedBy = null);
		UbiList<ISalariePosteHistorique> GetSalariePosteHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		bool DeleteSalariePosteHistorique(ISalariePosteHistorique salariePosteHistorique, UbiErrorContainer errorContainer);

		#endregion

		UbiList<ISalarieAdresseHistorique> GetAllSalarieAdresseHistoriques();
		UbiList<ISalarieAdresseHistorique> GetAllSalarieAdresseHistoriques(SbfQueryContext queryContext);
		ISalarieAdresseHistorique GetSalarieAdresseHistoriqueByPK(Guid instanceId);
		UbiList<ISalarieAdresseHistorique> GetSalarieAdresseHistoriques(string suchThat, string distinctOn, string sortedBy);
		UbiList<ISalarieAdresseHistorique> GetSalarieAdresseHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		bool DeleteSalarieAdresseHistorique(ISalarieAdresseHistorique salarieAdresseHistorique, UbiErrorContainer errorContainer);
		ISalarieAdresseHistorique GetSalarieAdresseHistoriqueBySK(Guid idObjetPaie, String nomPropriete, UbiDate dateFinValidite);

		#region ========== Méthodes liées à l'objet AssociationSalariePosteOrganisme ==========
		IAssociationSalariePosteOrganisme GetAssociationSalariePosteOrganisme(Guid instanceId);
		/// <summary>
		/// Resolves the association from its two ends; both arguments are Guids, so order matters:
		/// idSalariePoste first, then idOrganisme.
		/// </summary>
		IAssociationSalariePosteOrganisme GetAssociationSalariePosteOrganisme(Guid idSalariePoste, Guid idOrganisme);
		#endregion

		#region ========== Méthodes liées à la classe SalariePosteParametresHistorique ==========
		UbiList<ISalariePosteParametresHistorique> GetAllSalariePosteParametresHistoriques();
		UbiList<ISalariePosteParametresHistorique> GetAllSalariePosteParametresHistoriques(SbfQueryContext queryContext);

		ISalariePosteParametresHistorique GetSalariePosteParametresHistoriqueByPK(Guid instanceId);
		UbiList<ISalariePosteParametresHistorique> GetSalariePosteParametresHistoriques(string suchThat, string distinctOn, string sortedBy);
		UbiList<ISalariePosteParametresHistorique> GetSalariePosteParametresHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		ISalariePosteParametresHistorique GetSalariePosteParametresHistoriqueBySK(Guid idObjetPaie, String nomPropriete, UbiDate dateFinValidite);

		#endregion

		UbiList<IFiltreSalaries> GetAllFiltresSalaries();
		UbiList<IFiltreSalaries> GetAllFiltresSalaries(SbfQueryContext queryContext);

		IFiltreSalaries GetFiltreSalariesByPK(Guid instanceId);

		UbiList<IFiltreSalaries> GetFiltresSalaries(string suchThat, string distinctOn, string sortedBy);
		UbiList<IFiltreSalaries> GetFiltresSalaries(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// Filters are keyed by a string code, as employees are in GetSalarieBySK.
		/// </summary>
		IFiltreSalaries GetFiltreSalariesBySK(string code);

		UbiList<IFiltreSalariesSelection> GetAllFiltreSalariesSelections();
		UbiList<IFiltreSalariesSelection> GetAllFiltreSalariesSelections(SbfQueryContext queryContext);

		IFiltreSalariesSelection GetFiltreSalariesSelectionByPK(Guid instanceId);

		UbiList<IFiltreSalariesSelection> GetFiltreSalariesSelections(string suchThat, string distinctOn, string sortedBy);
		UbiList<IFiltreSalariesSelection> GetFiltreSalariesSelections(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// A selection row is keyed by its filter Guid, the criterion kind and the criterion Guid,
		/// so one filter can hold several criteria of the same kind.
		/// </summary>
		IFiltreSalariesSelection GetFiltreSalariesSelectionBySK(Guid idFiltreSalaries, FiltreSalariesSelectionEnum typeCritere, Guid idCritere);

		UbiList<ISalariePosteContratSocial> GetAllSalariePosteContratSocials();
		UbiList<ISalariePosteContratSocial> GetAllSalariePosteContratSocials(SbfQueryContext queryContext);

		ISalariePosteContratSocial GetSalariePosteContratSocialByPk(Guid instanceId);

		/// <summary>
		/// Same null defaults for distinctOn and sortedBy as GetSalariePosteHistoriques.
		/// </summary>
		UbiList<ISalariePosteContratSocial> GetSalariePosteContratSocials(string suchThat, string distinctOn = null, string sortedBy = null);
		UbiList<ISalariePosteContratSocial> GetSalariePosteContratSocials(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		UbiList<ISalariePosteContratSocialHistorique> GetAllSalariePosteContratSocialHistoriques();
		UbiList<ISalariePosteContratSocialHistorique> GetAllSalariePosteContratSocialHistoriques(SbfQueryContext queryContext);

		ISalariePosteContratSocialHistorique GetSalariePosteContratSocialHistoriqueByPK(Guid instanceId);

		UbiList<ISalariePosteContratSocialHistorique> GetSalariePosteContratSocialHistoriques(string suchThat, string distinctOn, string sortedBy);
		UbiList<ISalariePosteContratSocialHistorique> GetSalariePosteContratSocialHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		ISalariePosteContratSocialHistorique GetSalariePosteContratSocialHistoriqueBySK(Guid idObjetPaie, String nomPropriete, UbiDate dateFinValidite);

		bool DeleteSalariePosteContratSocialHistorique(ISalariePosteContratSocialHistorique salariePosteContratSocialHistorique, UbiErrorContainer errorContainer);
		#region ========== Méthodes de création des objets liés à ce service ==========
		/// <summary>
		/// Factory methods: new instances come from here, since this interface names only the
		/// interface types and never a concrete class.
		/// </summary>
		ISalarie CreateSalarie();

		ISalariePoste CreateSalariePoste();

		ISalariePosteProfil CreateSalariePosteProfil();

		ISalarieEnfant CreateSalarieEnfant();

		ISalarieBanque CreateSalarieBanque();

		ISalariePieceJointe CreateSalariePieceJointe();

		ISalariePosteParametres CreateSalariePosteParametres();

		ISalarieHistorique CreateSalarieHistorique();

		ISalariePosteHistorique CreateSalariePosteHistorique();

		ISalarieAdresseHistorique CreateSalarieAdresseHistorique();

		IAssociationSalariePosteOrganisme CreateAssociationSalariePosteOrganisme();

		ISalariePosteParametresHistorique CreateSalariePosteParametresHistorique();

		IFiltreSalaries CreateFiltreSalaries();

		IFiltreSalariesSelection CreateFiltreSalariesSelection();

			ISalariePosteContratSocial CreateSalariePosteContratSocial();

			ISalariePosteContratSocialHistorique CreateSalariePosteContratSocialHistorique();
		#endregion
	}
}
