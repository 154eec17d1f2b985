/*
 * Central access point for bulletins and the line types attached to them. Period-level operations
 * cover listing, validation, calculation, cumul recalculation, and bulk deletion and
 * declaration-date updates in synchronous and Begin/End forms. Per-entity methods cover lookups by
 * primary key, by business key or by filter strings, plus deletes and Create factories. Errors
 * travel through UbiErrorContainer, which is passed by ref, passed by value or returned, depending
 * on the method.
 */
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using System;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Bulletins
{
	public interface IBulletinsManager : UbiManager
	{
        /// <summary>
        /// Returns an IList, not the UbiList of GetBulletinsPeriodeEnCours. The sort option is not
        /// a parameter, so the implementation chooses it.
        /// </summary>
        IList<IBulletin> GetBulletinsPeriodeEnCoursAvecOptionTri();

        /// <summary>
        /// The same sorted listing, but the caller gives DebutPeriode and FinPeriode instead of
        /// using the period in progress.
        /// </summary>
        IList<IBulletin> GetBulletinsSurUnePeriodeAvecOptionTri(UbiDate DebutPeriode, UbiDate FinPeriode);

        /// <summary>
        /// An existence check only: it returns a bool and not the matching bulletins.
        /// </summary>
        bool IsThereAnyPayslipWithGivenStatusOnAPeriod(StatutBulletinEnum status, UbiDate DebutPeriode, UbiDate FinPeriode);
        
        /// <summary>
        /// Takes no dates, unlike the variant below that receives startDate and endDate.
        /// </summary>
        bool IsThereAnyPayslipWithMailOptionOnCurrentPeriod();

        bool IsThereAnyPayslipWithMailOptionOnGivenPeriod(UbiDate startDate, UbiDate endDate);

        IPaieMainManager MainManager
		{
			get;
		}

        /// <summary>
        /// Takes no filter, so the implementation alone decides which bulletin counts as the last
        /// one.
        /// </summary>
        IBulletin GetLastBulletinByDate();

		#region Fonctions manuelles

		UbiList<IBulletin> GetBulletinsPeriodeEnCours();

        /// <summary>
        /// Returns the period as text, not as UbiDate bounds.
        /// </summary>
        string PeriodeTravailEnCours();

		/// <summary>
		/// errorContainer is passed by ref, so the method may replace the caller's container.
		/// </summary>
		void ValidePeriode(ref UbiErrorContainer errorContainer, bool archivage);

		UbiList<IBulletin> GetBulletinsAValiderPeriode();

        /// <summary>
        /// The selection is narrowed three ways at once: by the natures list, by the dateDebut to
        /// dateFin range and by the codeCumulDebut to codeCumulFin range. The three boolean
        /// switches adjust that selection, and problems return through the ref errorContainer.
        /// </summary>
        void RecalculCumuls(List<NatureCumul> naturesCumul, bool tousBulletins, bool tousCumulsAutorises, bool forceAutorisation, UbiDate dateDebut, UbiDate dateFin, string codeCumulDebut, string codeCumulFin, ref UbiErrorContainer errorContainer);

        /// <summary>
        /// Takes exactly the same parameter list as RecalculCumuls, so one set of arguments can
        /// drive both calls.
        /// </summary>
        void RecalculCumulsVariables(List<NatureCumul> naturesCumul, bool tousBulletins, bool tousCumulsAutorises, bool forceAutorisation, UbiDate dateDebut, UbiDate dateFin, string codeCumulDebut, string codeCumulFin, ref UbiErrorContainer errorContainer);

        /// <summary>
        /// Takes no dates, so it works on the period in progress; only the ref error container is
        /// passed.
        /// </summary>
        void CalculeBulletinsPeriode(ref UbiErrorContainer errorContainer);

        /// <summary>
        /// Returns the UbiErrorContainer instead of taking one by ref.
        /// </summary>
        UbiErrorContainer SupprimerBulletins(List<Guid> bulletins, byte asyncProgress);
        /// <summary>
        /// Differs from the overload above only by the isAsyncCall flag.
        /// </summary>
        UbiErrorContainer SupprimerBulletins(List<Guid> bulletins, byte asyncProgress, bool isAsyncCall);

        /// <summary>
        /// Uses the .NET Begin/End asynchronous pattern. The IAsyncResult returned here must be
        /// handed to EndSupprimerBulletins.
        /// </summary>
        IAsyncResult BeginSupprimerBulletins(List<Guid> bulletins, byte asyncProgress, AsyncCallback callback, object asyncState);

        /// <summary>
        /// Returns void, so unlike the synchronous overloads it gives back no UbiErrorContainer.
        /// </summary>
        void EndSupprimerBulletins(IAsyncResult ar);

        /// <summary>
        /// Bulk update of the declaration date for the listed bulletin Guids. It has the same
        /// synchronous, isAsyncCall and Begin/End shapes as SupprimerBulletins.
        /// </summary>
        UbiErrorContainer UpdateBulletinDateDeclaration(List<Guid> bulletins, UbiDate dateDeclaration, byte asyncProgress);
        UbiErrorContainer UpdateBulletinDateDeclaration(List<Guid> bulletins, UbiDate dateDeclaration, byte asyncProgress, bool isAsyncCall);

        IAsyncResult BeginUpdateBulletinDateDeclaration(List<Guid> bulletins, UbiDate dateDeclaration, byte asyncProgress, AsyncCallback callback, object asyncState);

        void EndUpdateBulletinDateDeclaration(IAsyncResult ar);

        #endregion

		#region Méthode Bulletins

		/// <summary>
		/// PK lookups take the single instance Guid and SK lookups take business-key fields. Most
		/// groups below repeat the pattern PK, SK, GetAll, filtered Get and Delete.
		/// </summary>
		IBulletin GetBulletinByPK(Guid instanceId);

        /// <summary>
        /// dateFin comes before dateDebut in this argument list, so positional calls must follow
        /// that order.
        /// </summary>
        IBulletin GetBulletinBySK(Guid idSalariePoste, UbiDate dateFin, UbiDate dateDebut, UbiDate dS_DateValidite, int numero);

		UbiList<IBulletin> GetAllBulletins();

		/// <summary>
		/// Each SbfQueryContext overload puts the caller's query context in front of the same
		/// arguments as its plain twin.
		/// </summary>
		UbiList<IBulletin> GetAllBulletins(SbfQueryContext queryContext);

		/// <summary>
		/// suchThat, distinctOn and sortedBy are raw strings, so the compiler does not check their
		/// syntax.
		/// </summary>
		UbiList<IBulletin> GetBulletins(string suchThat, string distinctOn, string sortedBy);

		UbiList<IBulletin> GetBulletins(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// Unlike ValidePeriode, the error container here is not passed by ref, and success comes
		/// back as a bool.
		/// </summary>
		bool DeleteBulletin(IBulletin bulletin, UbiErrorContainer errorContainer);

		#endregion

		#region Méthode BulletinRubriques

		IBulletinRubrique GetBulletinRubriqueByPK(Guid instanceId);

		/// <summary>
		/// A rubrique line's business key has four parts: bulletin, rubrique, end of rattachement
		/// and Indice.
		/// </summary>
		IBulletinRubrique GetBulletinRubriqueBySK(Guid idBulletin, Guid idRubrique, UbiDate dateFinRattachement, short indice);

		UbiList<IBulletinRubrique> GetAllBulletinRubriques();

		UbiList<IBulletinRubrique> GetAllBulletinRubriques(SbfQueryContext queryContext);

		UbiList<IBulletinRubrique> GetBulletinRubriques(string suchThat, string distinctOn, string sortedBy);

		UbiList<IBulletinRubrique> GetBulletinRubriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		bool DeleteBulletinRubrique(IBulletinRubrique bulletinRubrique, UbiErrorContainer errorContainer);

		/// <summary>
		/// Returns a list even with bulletin and rubrique fixed, because the SK above needs
		/// DateFinRattachement and Indice as well.
		/// </summary>
		UbiList<IBulletinRubrique> GetBulletinRubriquesByIdBulletinAndIdRubrique(Guid idBulletin, Guid idRubrique);

		UbiList<IBulletinRubrique> GetBulletinRubriquesByIdBulletinAndIdRubrique(SbfQueryContext queryContext, Guid idBulletin, Guid idRubrique);
		#endregion

		#region Méthode BulletinCumuls

		IBulletinCumul GetBulletinCumulByPK(Guid instanceId);

		/// <summary>
		/// For cumul lines the bulletin and cumul pair is the whole lookup key, unlike the
		/// four-part rubrique key.
		/// </summary>
		IBulletinCumul GetBulletinCumulBySK(Guid idBulletin, Guid idCumul);

		UbiList<IBulletinCumul> GetAllBulletinCumuls();

		UbiList<IBulletinCumul> GetAllBulletinCumuls(SbfQueryContext queryContext);

		UbiList<IBulletinCumul> GetBulletinCumuls(string suchThat, string distinctOn, string sortedBy);

		UbiList<IBulletinCumul> GetBulletinCumuls(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		bool DeleteBulletinCumul(IBulletinCumul bulletinCumul, UbiErrorContainer errorContainer);

		#endregion

		#region Méthode BulletinVariables

		IBulletinVariable GetBulletinVariableByPK(Guid instanceId);

		IBulletinVariable GetBulletinVariableBySK(Guid idBulletin, Guid idVariable);

		UbiList<IBulletinVariable> GetAllBulletinVariables();

		UbiList<IBulletinVariable> GetAllBulletinVariables(SbfQueryContext queryContext);

		UbiList<IBulletinVariable> GetBulletinVariables(string suchThat, string distinctOn, string sortedBy);

		UbiList<IBulletinVariable> GetBulletinVariables(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		bool DeleteBulletinVariable(IBulletinVariable bulletinVariable, UbiErrorContainer errorContainer);

		#endregion

		#region Méthode BulletinCompteurs

		IBulletinCompteur GetBulletinCompteurByPK(Guid instanceId);

		IBulletinCompteur GetBulletinCompteurBySK(Guid idBulletin, Guid idCompteur);

		UbiList<IBulletinCompteur> GetAllBulletinCompteurs();

		UbiList<IBulletinCompteur> GetAllBulletinCompteurs(SbfQueryContext queryContext);

		UbiList<IBulletinCompteur> GetBulletinCompteurs(string suchThat, string distinctOn, string sortedBy);

		UbiList<IBulletinCompteur> GetBulletinCompteurs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		bool DeleteBulletinCompteur(IBulletinCompteur bulletinCompteur, UbiErrorContainer errorContainer);

		#endregion

		#region Méthode BulletinProfils

		/// <summary>
		/// Profils have no SK lookup. GetByBulletin below returns a single IBulletinProfil for a
		/// bulletin Guid, not a list.
		/// </summary>
		IBulletinProfil GetBulletinProfilByPK(Guid instanceId);

		UbiList<IBulletinProfil> GetAllBulletinProfils();

		UbiList<IBulletinProfil> GetAllBulletinProfils(SbfQueryContext queryContext);

		UbiList<IBulletinProfil> GetBulletinProfils(string suchThat, string distinctOn, string sortedBy);

		UbiList<IBulletinProfil> GetBulletinProfils(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		bool DeleteBulletinProfil(IBulletinProfil bulletinProfil, UbiErrorContainer errorContainer);

		IBulletinProfil GetByBulletin(Guid idBulletin);

		#endregion

		#region Méthode BulletinTranches

		IBulletinTranche GetBulletinTrancheByPK(Guid instanceId);

		IBulletinTranche GetBulletinTrancheBySK(Guid idBulletin, Guid idTranche);

		UbiList<IBulletinTranche> GetAllBulletinTranches();

		UbiList<IBulletinTranche> GetAllBulletinTranches(SbfQueryContext queryContext);

		UbiList<IBulletinTranche> GetBulletinTranches(string suchThat, string distinctOn, string sortedBy);

		UbiList<IBulletinTranche> GetBulletinTranches(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		bool DeleteBulletinTranche(IBulletinTranche bulletinTranche, UbiErrorContainer errorContainer);

		#endregion

		#region Méthode BulletinCumulVariables

		IBulletinCumulVariable GetBulletinCumulVariableByPK(Guid instanceId);

		IBulletinCumulVariable GetBulletinCumulVariableBySK(Guid idBulletin, Guid idCumulVariable);

		UbiList<IBulletinCumulVariable> GetAllBulletinCumulVariables();

		UbiList<IBulletinCumulVariable> GetAllBulletinCumulVariables(SbfQueryContext queryContext);

		UbiList<IBulletinCumulVariable> GetBulletinCumulVariables(string suchThat, string distinctOn, string sortedBy);

		UbiList<IBulletinCumulVariable> GetBulletinCumulVariables(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		bool DeleteBulletinCumulVariable(IBulletinCumulVariable bulletinCumulVariable, UbiErrorContainer errorContainer);

		#endregion

		#region Méthode BulletinParametres

		/// <summary>
		/// Parametres have no PK or SK lookup; the bulletin Guid is the only single-item access
		/// path.
		/// </summary>
		IBulletinParametres GetBulletinParametresByBulletin(Guid idBulletin);

		UbiList<IBulletinParametres> GetAllBulletinParametres();

		UbiList<IBulletinParametres> GetAllBulletinParametres(SbfQueryContext queryContext);

		UbiList<IBulletinParametres> GetBulletinParametres(string suchThat, string distinctOn, string sortedBy);

		UbiList<IBulletinParametres> GetBulletinParametres(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		bool DeleteBulletinParametres(IBulletinParametres bulletinParametres, UbiErrorContainer errorContainer);

		#endregion

		#region Méthode D.M.M.T.O.

		/// <summary>
		/// This group has getters and a factory but no Delete method.
		/// </summary>
		UbiList<IBulletinRubriquePourDeclaration> GetAllBulletinRubriquePourDeclarations();

		UbiList<IBulletinRubriquePourDeclaration> GetAllBulletinRubriquePourDeclarations(SbfQueryContext queryContext);

		IBulletinRubriquePourDeclaration GetBulletinRubriquePourDeclaration(Guid instanceId);

		/// <summary>
		/// Only this overload gives distinctOn and sortedBy null defaults, so suchThat can be
		/// passed alone.
		/// </summary>
		UbiList<IBulletinRubriquePourDeclaration> GetBulletinRubriquePourDeclarations(string suchThat, string distinctOn = null, string sortedBy = null);

		UbiList<IBulletinRubriquePourDeclaration> GetBulletinRubriquePourDeclarations(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region Méthode Régularisation salarié

		/// <summary>
		/// Regularisations have lookups but no Delete methods. The filtered bulletin-regularisation
		/// overloads keep the GetAll name, which gives GetAllBulletinRegularisations four
		/// overloads.
		/// </summary>
		UbiList<IBulletinRegularisation> GetAllBulletinRegularisations();

        UbiList<IBulletinRegularisation> GetAllBulletinRegularisations(SbfQueryContext queryContext);
        
        IBulletinRegularisation GetBulletinRegularisation(Guid instanceId);

        UbiList<IBulletinRegularisation> GetAllBulletinRegularisations(string suchThat, string distinctOn, string sortedBy);

		UbiList<IBulletinRegularisation> GetAllBulletinRegularisations(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		UbiList<IRegularisation> GetAllRegularisations();

		UbiList<IRegularisation> GetAllRegularisations(SbfQueryContext queryContext);

        IRegularisation GetRegularisation(Guid instanceId);

        UbiList<IRegularisation> GetRegularisations(string suchThat, string distinctOn, string sortedBy);

		UbiList<IRegularisation> GetRegularisations(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region Constructeurs

		/// <summary>
		/// There is one factory for each of the twelve entity types handled above, including
		/// IRegularisation.
		/// </summary>
		IBulletin CreateBulletin();

		IBulletinRubrique CreateBulletinRubrique();

		IBulletinCumul CreateBulletinCumul();

		IBulletinVariable CreateBulletinVariable();

		IBulletinCompteur CreateBulletinCompteur();

		IBulletinProfil CreateBulletinProfil();

		IBulletinTranche CreateBulletinTranche();

		IBulletinCumulVariable CreateBulletinCumulVariable();

		IBulletinParametres CreateBulletinParametres();

		IBulletinRubriquePourDeclaration CreateBulletinRubriquePourDeclaration();

		IBulletinRegularisation CreateBulletinRegularisation();

		IRegularisation CreateRegularisation();

		#endregion
	}
}
