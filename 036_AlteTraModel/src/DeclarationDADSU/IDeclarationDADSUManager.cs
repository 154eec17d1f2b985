using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.Salaries;
using System;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.Model.DeclarationDADSU
{
    /// <summary>
    /// Contract for managing payroll social declarations: loading, checking, regenerating,
    /// refreshing, recalculating, cancelling, replacing and deleting them, producing the filing,
    /// and reading the related records. Most long operations come as a synchronous overload, an
    /// overload with an extra isAsyncCall flag, and a Begin/End pair built on IAsyncResult; the
    /// Begin/End pairs return no result themselves.
    /// </summary>
    public interface IDeclarationDADSUManager : UbiManager
    {
        /// <summary>
        /// La main manager des paies
        /// </summary>
        IPaieMainManager MainManager { get; }

        /// <summary>
        /// Manager qui porte l'edition des DADSU (pour fournir des editions à l'utilisateur)
        /// </summary>
        IEditionManager EditionManager { get; }

        /// <summary>
        /// Méthode pour charger les infos DADSU et les enregistrer dans un DADSUPaieManager
        /// </summary>
        /// <param name="idDADSU"></param>
        /// <param name="message">simplifie le code en exigeant que le message entrant soit saisit</param>
        /// <param name="infosLogicielPaie"></param>
        DADSUPaieManager ChargerDADSU(Guid idDADSU, MessageDADSU message, InfosLogicielPaie infosLogicielPaie);

        /// <summary>
        /// Méthode qui charge dans un objet, la DADSURubrique cached
        /// </summary>
        /// <param name="dadsu"></param>
        ListDADSURubriquesCached ChargerDADSURubriquesCached(IDADSU dadsu);

        /// <summary>
        /// Méthode qui, en fonction du mode, met à jour la cache ListDADSURubriquesCached
        /// </summary>
        /// <param name="dadsu"></param>
        /// <param name="dadsuRubriquesCached"></param>
        /// <param name="dadsuGroupesCached"></param>
        /// <param name="rubriquesSupprimees"></param>
        /// <param name="mode"></param>
        /// <param name="errorContainer"></param>
        void SauvegarderDADSURubriquesCached(IDADSU dadsu, ListDADSURubriquesCached dadsuRubriquesCached, ListDADSUGroupesCached dadsuGroupesCached, List<Guid> rubriquesSupprimees, DADSUMode mode, ref UbiErrorContainer errorContainer);

        /// <summary>
        /// Removes the lines of the given declaration, reporting into the container passed by
        /// reference; the flag says whether the cache is invalidated as part of the removal.
        /// </summary>
        void SupprimerLignesDADSU(IDADSU dadsu, ref UbiErrorContainer errorContainer, bool invalideCache = true);

        /// <summary>
        /// Valide une DADSU et retourne le niveau maximum d'erreur trouvé
        /// </summary>
        /// <param name="dadsuManager"></param>
        /// <param name="niveauxGravite"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        int ValiderDADSU(ref DADSUPaieManager dadsuManager, List<int> niveauxGravite, MessageDADSU message);

        /// <summary>
        /// Régénére la déclaration DADSU (DADS en clair)
        /// </summary>
        /// <param name="idDADSU"></param>
        /// <param name="infosLogicielPaie"></param>
        /// <returns></returns>
        UbiErrorContainer RegenererDADSU(Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress);

        /// <summary>
        /// Régénére la déclaration DADSU (DADS en clair)
        /// </summary>
        /// <param name="idDADSU"></param>
        /// <param name="infosLogicielPaie"></param>
        /// <returns></returns>
        UbiErrorContainer RegenererDADSU(Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall);

        /// <summary>
        /// Begin half of the asynchronous pattern for RegenererDADSU; the IAsyncResult it returns
        /// must be passed to EndRegenererDADSU, which gives back nothing, so the error container
        /// from the synchronous overload is not returned on this path.
        /// </summary>
        IAsyncResult BeginRegenererDADSU(Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState);

        /// <summary>
        /// Completes a call started by BeginRegenererDADSU and takes only the IAsyncResult from
        /// that call; it returns void, so callers that need the errors must use the synchronous
        /// overload instead.
        /// </summary>
        void EndRegenererDADSU(IAsyncResult ar);

        /// <summary>
        /// Actualise une déclaration DADSU
        /// </summary>
        /// <param name="idDADSU">Identifiant de la DADSU</param>
        /// <param name="idSalaries">Liste des identifiants des salariés à actualiser</param>
        /// <param name="infosLogicielPaie"></param>
        /// <returns></returns>
        UbiErrorContainer ActualiserDADSU(Guid idDADSU, Guid[] idSalaries, InfosLogicielPaie infosLogicielPaie, byte asyncProgress);

        /// <summary>
        /// Actualise une déclaration DADSU
        /// </summary>
        /// <param name="idDADSU">Identifiant de la DADSU</param>
        /// <param name="idSalaries">Liste des identifiants des salariés à actualiser</param>
        /// <param name="infosLogicielPaie"></param>
        /// <returns></returns>
        UbiErrorContainer ActualiserDADSU(Guid idDADSU, Guid[] idSalaries, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall);

        /// <summary>
        /// Begin half of the asynchronous pattern for ActualiserDADSU, with the same employee
        /// identifier array as the synchronous overload; the returned IAsyncResult is meant for
        /// EndActualiserDADSU.
        /// </summary>
        IAsyncResult BeginActualiserDADSU(Guid idDADSU, Guid[] idSalaries, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState);

        /// <summary>
        /// Completes a call started by BeginActualiserDADSU; being void, it hands back none of the
        /// UbiErrorContainer that the synchronous overload returns.
        /// </summary>
        void EndActualiserDADSU(IAsyncResult ar);

        /// <summary>
        /// Recalcul les montants de la DADSU
        /// </summary>
        /// <param name="idDADSU">id de la DADSU</param>
        /// <param name="infosLogicielPaie"></param>
        /// <returns></returns>
        UbiErrorContainer RecalculMontantsDADSU(Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress);

        /// <summary>
        /// Recalcul les montants de la DADSU
        /// </summary>
        /// <param name="idDADSU">id de la DADSU</param>
        /// <param name="infosLogicielPaie"></param>
        /// <returns></returns>
        UbiErrorContainer RecalculMontantsDADSU(Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall);

        /// <summary>
        /// Begin half of the asynchronous pattern for RecalculMontantsDADSU; the returned
        /// IAsyncResult is meant for EndRecalculMontantsDADSU.
        /// </summary>
        IAsyncResult BeginRecalculMontantsDADSU(Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState);

        /// <summary>
        /// Completes a call started by BeginRecalculMontantsDADSU; being void, it returns no error
        /// container.
        /// </summary>
        void EndRecalculMontantsDADSU(IAsyncResult ar);

        /// <summary>
        /// Méthode permettant de générer le flux de déclaration de la dadsu
        /// </summary>
        /// <param name="idDadsu"></param>
        /// <param name="message"></param>
        /// <param name="infosLogicielPaie"></param>
        /// <param name="reel"></param>
        /// <param name="asyncProgress"></param>
        /// <returns></returns>
        string GenererFlux(Guid idDadsu, MessageDADSU? message, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress);

        /// <summary>
        /// Méthode permettant de générer le flux de déclaration de la dadsu
        /// </summary>
        /// <param name="idDadsu"></param>
        /// <param name="message"></param>
        /// <param name="infosLogicielPaie"></param>
        /// <param name="reel"></param>
        /// <param name="asyncProgress"></param>
        /// <returns></returns>
        string GenererFlux(Guid idDadsu, MessageDADSU? message, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress, bool isAsyncCall);

        /// <summary>
        /// Begin half of the asynchronous pattern for GenererFlux, taking the same optional message
        /// and the reel flag as the synchronous overloads.
        /// </summary>
        IAsyncResult BeginGenererFlux(Guid idDadsu, MessageDADSU? message, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress, AsyncCallback callback, object asyncState);

        /// <summary>
        /// Completes a call started by BeginGenererFlux; it is void, so the string that the
        /// synchronous GenererFlux returns is not handed back through this method.
        /// </summary>
        void EndGenererFlux(IAsyncResult ar);

        /// <summary>
        /// Récupère une valeur paie d'un salarié pour une rubrique donnée sur la période conaissant le motif Paie
        /// </summary>
        /// <param name="objetPaie">Paie transactable qu'il faut interroger pour obtenir les montants Paie nécessaires pour calculer la DADS-U</param>
        /// <param name="numero">Numéro de la rubrique DADS-U</param>
        /// <param name="dateDemandee">Date demandée à laquelle il faut rechercher les périodes fiscales ou sociales à sommer pour obtenir les montants</param>
        /// <param name="valeursDejaLues">Toutes les valeurs obtenues sur la variable durant le cycle courant conservées pour ne pas recalculer la même chose plusieurs fois</param>
        /// <returns></returns>
        DADSUPaieHelper.ValeurDADSU GetObjetPaieDADSURubrique(IPaieTransactable objetPaie, string numero, UbiDate dateDemandee, List<DADSUPaieHelper.ValeurDADSU> valeursDejaLues);

        /// <summary>
        /// Méthode permettant de récupérer l'émetteur.
        /// L'objet éméteur est soit le cabinet, soit le client soit l'entreprise
        /// </summary>
        /// <returns></returns>
        IPaieTransactable GetEmetteur();

        /// <summary>
        /// Méthode permettant de récupérer le déposant de la déclaration
        /// </summary>
        /// <returns></returns>
        IEtablissement GetDeposantDeclaration();

        /// <summary>
        /// Méthode permettant de récupérer le déclarant du résultat
        /// </summary>
        /// <returns></returns>
        IEtablissement GetDeclarantResultat();

        /// <summary>
        /// Méthode qui retournes les périodes d'activités du salarié
        /// </summary>
        /// <param name="dadsuBase"></param>
        /// <param name="salarieDadsu"></param>
        /// <returns></returns>
        List<ISalariePeriodeActivite> GetPeriodesActivitesSalarieDADSU(DADSUBase dadsuBase, ISalarieDADSU salarieDadsu);

        /// <summary>
        /// Méthode qui retournes les périodes d'activités du salarié
        /// </summary>
        /// <param name="dadsuBase"></param>
        /// <param name="salarieDadsu"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="guidEtablissementsInclus"></param>
        /// <returns></returns>
        List<ISalariePeriodeActivite> GetPeriodesActivitesSalarieDADSU(DADSUBase dadsuBase, ISalarieDADSU salarieDadsu, UbiDate dateDebut, UbiDate dateFin, List<Guid> guidEtablissementsInclus);

        /// <summary>
        /// Récupère la liste des salariés de la fraction de la DADSU
        /// </summary>
        /// <param name="guidEtablissementsInclus"></param>
        /// <param name="fraction"></param>
        /// <param name="dadsu"></param>
        /// <returns></returns>
        List<ISalarie> GetSalariesDADSUFraction(List<Guid> guidEtablissementsInclus, int fraction, IDADSU dadsu);

        /// <summary>
        /// Annule une DADSU et lance la récupération des trimestres ouverts
        /// </summary>
        /// <param name="idDADSU">id de la DADSU</param>
        /// <param name="errorContainer">Conteneur d'erreurs</param>
        /// <param name="infosLogicielPaie">Infos sur le logiciel</param>
        /// <returns>Retourne l'id de la DADSU initiale</returns>
        Nullable<Guid> AnnuleEtRemplaceDADSU(Guid idDADSU, ref UbiErrorContainer errorContainer, InfosLogicielPaie infosLogicielPaie);

        /// <summary>
        /// The declaration identifier is passed by reference, so the caller's variable may hold a
        /// different identifier after the call; errors go into the container passed by reference
        /// rather than a return value.
        /// </summary>
        void RegenererDADSUV08R10(ref Guid idDadsu, string fileName, ref UbiErrorContainer errorContainer, InfosLogicielPaie infosLogicielPaie);

        /// <summary>
        /// Méthode qui retournes les périodes d'activités du salarié
        /// </summary>
        /// <param name="dadsuBase"></param>
        /// <param name="salarieDadsu"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFinContrat"></param>
        /// <param name="dateDernierJourTravaille"></param>
        /// <returns></returns>
        List<ISalariePeriodeActivite> GetPeriodesActivitesSalarieAED(DADSUBase dadsuBase, ISalarieDADSU salarieDadsu, UbiDate dateDebut, UbiDate dateFinContrat, UbiDate dateDernierJourTravaille);

        /// <summary>
        /// Annule la déclaration DADSU définit et retourne la déclaration DADSU annulée
        /// </summary>
        /// <param name="idDADSU">Identifiant de la déclaration DADSU</param>
        /// <param name="errorContainer">Conteneur d'erreurs</param>
        /// <param name="infosLogicielPaie"></param>
        /// <returns>Retourne l'id de la DADSU annulée</returns>
        Nullable<Guid> AnnuleDADSU(Guid idDADSU, ref UbiErrorContainer errorContainer, InfosLogicielPaie infosLogicielPaie);

        /// <summary>
        /// Supprime la liste des DADSU qui sont demandées
        /// </summary>
        /// <param name="idsDADSU"></param>
        /// <param name="infosLogicielPaie"></param>
        /// <returns></returns>
        UbiErrorContainer SupprimerDADSUs(List<Guid> idsDADSU, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress);

        /// <summary>
        /// Supprime la liste des DADSU qui sont demandées
        /// </summary>
        /// <param name="idsDADSU"></param>
        /// <param name="infosLogicielPaie"></param>
        /// <returns></returns>
        UbiErrorContainer SupprimerDADSUs(List<Guid> idsDADSU, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress, bool isAsyncCall);

        /// <summary>
        /// Begin half of the asynchronous pattern for SupprimerDADSUs over the whole list of
        /// declaration identifiers, scoped by the client identifier.
        /// </summary>
        IAsyncResult BeginSupprimerDADSUs(List<Guid> idsDADSU, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState);

        /// <summary>
        /// Completes a call started by BeginSupprimerDADSUs; being void, it returns none of the
        /// errors gathered by the synchronous overload.
        /// </summary>
        void EndSupprimerDADSUs(IAsyncResult ar);

        /// <summary>
        /// Like RegenererDADSUV08R10, the identifier is passed by reference and may be replaced,
        /// and errors are added to the caller's container.
        /// </summary>
        void RegenererDADSUVersionPrecedente(ref Guid idDadsu, string fileName, ref UbiErrorContainer errorContainer, InfosLogicielPaie infosLogicielPaie);

        /// <summary>
        /// Création ou archivage d'un SalarieDADSURubrique
        /// </summary>
        /// <param name="salarie"></param>
        /// <param name="sdr"></param>
        /// <param name="val"></param>
        /// <param name="date"></param>
        /// <param name="numero"></param>
        /// <param name="useDateFin"></param>
        /// <returns></returns>
        ISalarieDADSURubrique CreationOuArchivageSalarieDADSURubrique(ISalarie salarie, ISalarieDADSURubrique sdr, string val, UbiDate date, string numero, bool useDateFin = false);

        /// <summary>
        /// Création ou archivage d'un EtablissementDADSURubrique
        /// </summary>
        /// <param name="etablissementDadsu"></param>
        /// <param name="nomVariableDadsu"></param>
        /// <param name="valeur"></param>
        /// <param name="dateFin"></param>
        void CreationOuArchivageEtablissementDasuRubrique(IEtablissementDADSU etablissementDadsu, string nomVariableDadsu, string valeur, UbiDate dateFin);

        #region DADSU DAO Methods

        /// <summary>
        /// Looks up one declaration by its primary key.
        /// </summary>
        IDADSU GetDADSUByPK(Guid instanceId);

        /// <summary>
        /// Looks up one declaration by its secondary key, which combines the message, the period
        /// bounds, the declaration type, the order number, fraction data and an optional employee
        /// and establishment; the end date comes before the start date in the argument list.
        /// </summary>
        IDADSU GetDADSUBySK(MessageDADSU message, UbiDate dateFin, UbiDate dateDebut, TypeDeclarationDADSU typeDeclaration, int numeroOrdre, int numeroFraction, int nombreFractions, Nullable<Guid> idSalarie = null, Nullable<Guid> idEtablissement = null);

        /// <summary>
        /// Returns every declaration, with no filter.
        /// </summary>
        UbiList<IDADSU> GetAllDADSUs();

        /// <summary>
        /// Returns every declaration within the given query context.
        /// </summary>
        UbiList<IDADSU> GetAllDADSUs(SbfQueryContext queryContext);

        /// <summary>
        /// Filtered query; the three strings hold the condition, the distinct clause and the sort
        /// order, in that order.
        /// </summary>
        UbiList<IDADSU> GetDADSUs(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Same filtered query run within the given query context.
        /// </summary>
        UbiList<IDADSU> GetDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Deletes a declaration; the boolean result reports the outcome and details go into the
        /// error container, which here is not passed by reference.
        /// </summary>
        bool DeleteDADSU(IDADSU dADSU, UbiErrorContainer errorContainer);

        /// <summary>
        /// Looks up a declaration from an optional employee identifier together with an instance
        /// identifier.
        /// </summary>
        IDADSU GetDADSUByGetSalarie(Nullable<Guid> idSalarie, Guid instanceId);

        /// <summary>
        /// Looks up a declaration from the optional identifier of the previous declaration.
        /// </summary>
        IDADSU GetDADSUByIdxDADSUPrecedente(Nullable<Guid> idDADSUPrecedente, Guid instanceId);

        /// <summary>
        /// Looks up a declaration from the optional identifier of its first fraction.
        /// </summary>
        IDADSU GetDADSUByIdxDADSUPremiereFraction(Nullable<Guid> idDADSUPremiereFraction, Guid instanceId);

        #endregion DADSU DAO Methods

        #region DADSURubrique DAO Methods

        /// <summary>
        /// Looks up one declaration line by its primary key.
        /// </summary>
        IDADSURubrique GetDADSURubriqueByPK(Guid instanceId);

        /// <summary>
        /// Secondary key of a declaration line: the declaration, the position string and an
        /// instance identifier.
        /// </summary>
        IDADSURubrique GetDADSURubriqueBySK(Guid idDADSU, string position, Guid instanceId);

        /// <summary>
        /// Returns every declaration line, with no filter.
        /// </summary>
        UbiList<IDADSURubrique> GetAllDADSURubriques();

        /// <summary>
        /// Returns every declaration line within the given query context.
        /// </summary>
        UbiList<IDADSURubrique> GetAllDADSURubriques(SbfQueryContext queryContext);

        /// <summary>
        /// Filtered query on declaration lines; the strings are condition, distinct clause and sort
        /// order.
        /// </summary>
        UbiList<IDADSURubrique> GetDADSURubriques(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Same filtered query within the given query context.
        /// </summary>
        UbiList<IDADSURubrique> GetDADSURubriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Deletes a declaration line; the result reports the outcome and details go into the error
        /// container.
        /// </summary>
        bool DeleteDADSURubrique(IDADSURubrique dADSURubrique, UbiErrorContainer errorContainer);

        /// <summary>
        /// Returns the lines of one group inside one declaration.
        /// </summary>
        UbiList<IDADSURubrique> GetDADSURubriqueByIdxGroupe(Guid idGroupe, Guid idDADSU);

        /// <summary>
        /// Same lookup by group within the given query context.
        /// </summary>
        UbiList<IDADSURubrique> GetDADSURubriqueByIdxGroupe(SbfQueryContext queryContext, Guid idGroupe, Guid idDADSU);

        #endregion DADSURubrique DAO Methods

        #region SalarieDADSURubrique DAO Methods

        /// <summary>
        /// Looks up one employee record line by its primary key.
        /// </summary>
        ISalarieDADSURubrique GetSalarieDADSURubriqueByPK(Guid instanceId);

        /// <summary>
        /// Secondary key of an employee record line: the employee record, the number and the end of
        /// validity, so one number can have several lines that differ only by end date.
        /// </summary>
        ISalarieDADSURubrique GetSalarieDADSURubriqueBySK(Guid idSalarieDADSU, string numero, UbiDate dateFinValidite = null);

        /// <summary>
        /// Returns every employee record line, with no filter.
        /// </summary>
        UbiList<ISalarieDADSURubrique> GetAllSalarieDADSURubriques();

        /// <summary>
        /// Returns every employee record line within the given query context.
        /// </summary>
        UbiList<ISalarieDADSURubrique> GetAllSalarieDADSURubriques(SbfQueryContext queryContext);

        /// <summary>
        /// Filtered query on employee record lines; the strings are condition, distinct clause and
        /// sort order.
        /// </summary>
        UbiList<ISalarieDADSURubrique> GetSalarieDADSURubriques(string suchThat, string distinctOn = null, string sortedBy = null);

        /// <summary>
        /// Same filtered query within the given query context.
        /// </summary>
        UbiList<ISalarieDADSURubrique> GetSalarieDADSURubriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Deletes an employee record line; the result reports the outcome and details go into the
        /// error container.
        /// </summary>
        bool DeleteSalarieDADSURubrique(ISalarieDADSURubrique salarieDADSURubrique, UbiErrorContainer errorContainer);

        #endregion SalarieDADSURubrique DAO Methods

        #region EtablissementDADSURubrique DAO Methods

        /// <summary>
        /// Looks up one establishment record line by its primary key.
        /// </summary>
        IEtablissementDADSURubrique GetEtablissementDADSURubriqueByPK(Guid instanceId);

        /// <summary>
        /// Secondary key of an establishment record line: the establishment record, the number and
        /// the end of validity, as for employee lines.
        /// </summary>
        IEtablissementDADSURubrique GetEtablissementDADSURubriqueBySK(Guid idEtablissementDADSU, string numero, UbiDate dateFinValidite);

        /// <summary>
        /// Returns every establishment record line, with no filter.
        /// </summary>
        UbiList<IEtablissementDADSURubrique> GetAllEtablissementDADSURubriques();

        /// <summary>
        /// Returns every establishment record line within the given query context.
        /// </summary>
        UbiList<IEtablissementDADSURubrique> GetAllEtablissementDADSURubriques(SbfQueryContext queryContext);

        /// <summary>
        /// Filtered query on establishment record lines; the strings are condition, distinct clause
        /// and sort order.
        /// </summary>
        UbiList<IEtablissementDADSURubrique> GetEtablissementDADSURubriques(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Same filtered query within the given query context.
        /// </summary>
        UbiList<IEtablissementDADSURubrique> GetEtablissementDADSURubriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Deletes an establishment record line; the result reports the outcome and details go into
        /// the error container.
        /// </summary>
        bool DeleteEtablissementDADSURubrique(IEtablissementDADSURubrique etablissementDADSURubrique, UbiErrorContainer errorContainer);

        #endregion EtablissementDADSURubrique DAO Methods

        #region CalculDADSU DAO Methods

        /// <summary>
        /// Looks up one calculation by its primary key.
        /// </summary>
        ICalculDADSU GetCalculDADSUByPK(Guid instanceId);

        /// <summary>
        /// The code alone is the secondary key of a calculation.
        /// </summary>
        ICalculDADSU GetCalculDADSUBySK(string code);

        UbiList<ICalculDADSU> GetAllCalculDADSUs();

        UbiList<ICalculDADSU> GetAllCalculDADSUs(SbfQueryContext queryContext);

        UbiList<ICalculDADSU> GetCalculDADSUs(string suchThat, string distinctOn, string sortedBy);

        UbiList<ICalculDADSU> GetCalculDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Deletes a calculation; the result reports the outcome and details go into the error
        /// container.
        /// </summary>
        bool DeleteCalculDADSU(ICalculDADSU calculDADSU, UbiErrorContainer errorContainer);

        #endregion CalculDADSU DAO Methods

        #region SalarieDADSU DAO Methods

        ISalarieDADSU GetSalarieDADSUByPK(Guid instanceId);

        /// <summary>
        /// The employee identifier alone is the secondary key, so there is at most one such record
        /// per employee.
        /// </summary>
        ISalarieDADSU GetSalarieDADSUBySK(Guid idSalarie);

        UbiList<ISalarieDADSU> GetAllSalarieDADSUs();

        UbiList<ISalarieDADSU> GetAllSalarieDADSUs(SbfQueryContext queryContext);

        UbiList<ISalarieDADSU> GetSalarieDADSUs(string suchThat, string distinctOn, string sortedBy);

        UbiList<ISalarieDADSU> GetSalarieDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion SalarieDADSU DAO Methods

        #region EtablissementDADSU DAO Methods

        IEtablissementDADSU GetEtablissementDADSUByPK(Guid instanceId);

        /// <summary>
        /// The establishment identifier alone is the secondary key, so there is at most one such
        /// record per establishment.
        /// </summary>
        IEtablissementDADSU GetEtablissementDADSUBySK(Guid idEtablissement);

        UbiList<IEtablissementDADSU> GetAllEtablissementDADSUs();

        UbiList<IEtablissementDADSU> GetAllEtablissementDADSUs(SbfQueryContext queryContext);

        UbiList<IEtablissementDADSU> GetEtablissementDADSUs(string suchThat, string distinctOn, string sortedBy);

        UbiList<IEtablissementDADSU> GetEtablissementDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion EtablissementDADSU DAO Methods

        #region DADSUSalariePeriodeInactivite DAO Methods

        IDADSUSalariePeriodeInactivite GetDADSUSalariePeriodeInactiviteByPK(Guid instanceId);

        /// <summary>
        /// Secondary key of an inactivity period: the declaration employee, the end date, the start
        /// date and the reason; note the end date comes before the start date.
        /// </summary>
        IDADSUSalariePeriodeInactivite GetDADSUSalariePeriodeInactiviteBySK(Guid idDADSUSalarie, UbiDate dateFin, UbiDate dateDebut, string motif);

        UbiList<IDADSUSalariePeriodeInactivite> GetAllDADSUSalariePeriodeInactivites();

        UbiList<IDADSUSalariePeriodeInactivite> GetAllDADSUSalariePeriodeInactivites(SbfQueryContext queryContext);

        UbiList<IDADSUSalariePeriodeInactivite> GetDADSUSalariePeriodeInactivites(string suchThat, string distinctOn, string sortedBy);

        UbiList<IDADSUSalariePeriodeInactivite> GetDADSUSalariePeriodeInactivites(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion DADSUSalariePeriodeInactivite DAO Methods

        #region SalarieChangementSituationDADSU DAO Methods

        ISalarieChangementSituationDADSU GetSalarieChangementSituationDADSUByPK(Guid instanceId);

        /// <summary>
        /// Secondary key of a change of situation: the employee record, the change date and both
        /// reason codes.
        /// </summary>
        ISalarieChangementSituationDADSU GetSalarieChangementSituationDADSUBySK(Guid idSalarieDADSU, UbiDate dateChangement, string motif, string motifMSA = null);

        UbiList<ISalarieChangementSituationDADSU> GetAllSalarieChangementSituationDADSUs();

        UbiList<ISalarieChangementSituationDADSU> GetAllSalarieChangementSituationDADSUs(SbfQueryContext queryContext);

        UbiList<ISalarieChangementSituationDADSU> GetSalarieChangementSituationDADSUs(string suchThat, string distinctOn = null, string sortedBy = null);

        UbiList<ISalarieChangementSituationDADSU> GetSalarieChangementSituationDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion SalarieChangementSituationDADSU DAO Methods

        #region BeneficiaireDADSU DAO Methods

        IBeneficiaireDADSU GetBeneficiaireDADSUByPK(Guid instanceId);

        UbiList<IBeneficiaireDADSU> GetAllBeneficiaireDADSUs();

        UbiList<IBeneficiaireDADSU> GetAllBeneficiaireDADSUs(SbfQueryContext queryContext);

        UbiList<IBeneficiaireDADSU> GetBeneficiaireDADSUs(string suchThat, string distinctOn, string sortedBy);

        UbiList<IBeneficiaireDADSU> GetBeneficiaireDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion BeneficiaireDADSU DAO Methods

        #region DADSUSalarie DAO Methods

        IDADSUSalarie GetDADSUSalarieByPK(Guid instanceId);

        /// <summary>
        /// A declaration employee is keyed by the pair of declaration and employee record.
        /// </summary>
        IDADSUSalarie GetDADSUSalarieBySK(Guid idDADSU, Guid idSalarieDADSU);

        #endregion DADSUSalarie DAO Methods

        #region DADSUSalariePeriodeActivite DAO Methods

        IDADSUSalariePeriodeActivite GetDADSUSalariePeriodeActiviteByPK(Guid instanceId);

        /// <summary>
        /// Secondary key of an activity period: the declaration employee, start and end dates, and
        /// the start and end reasons.
        /// </summary>
        IDADSUSalariePeriodeActivite GetDADSUSalariePeriodeActiviteBySK(Guid idDADSUSalarie, UbiDate dateDebut, UbiDate dateFin, string motifDebut, string motifFin);

        UbiList<IDADSUSalariePeriodeActivite> GetAllDADSUSalariePeriodeActivites();

        UbiList<IDADSUSalariePeriodeActivite> GetAllDADSUSalariePeriodeActivites(SbfQueryContext queryContext);

        UbiList<IDADSUSalariePeriodeActivite> GetDADSUSalariePeriodeActivites(string suchThat, string distinctOn, string sortedBy);

        UbiList<IDADSUSalariePeriodeActivite> GetDADSUSalariePeriodeActivites(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion DADSUSalariePeriodeActivite DAO Methods

        #region DADSUEtablissement DAO Methods

        IDADSUEtablissement GetDADSUEtablissementByPK(Guid instanceId);

        /// <summary>
        /// A declaration establishment is keyed by the pair of declaration and establishment
        /// record.
        /// </summary>
        IDADSUEtablissement GetDADSUEtablissementBySK(Guid idDADSU, Guid idEtablissementDADSU);

        #endregion DADSUEtablissement DAO Methods

        #region SalarieAbsenceDADSU DAO Methods

        ISalarieAbsenceDADSU GetSalarieAbsenceDADSUByPK(Guid instanceId);

        /// <summary>
        /// An absence is keyed by the employee record and its start and end dates.
        /// </summary>
        ISalarieAbsenceDADSU GetSalarieAbsenceDADSUBySK(Guid idSalarieDADSU, UbiDate dateDebut, UbiDate dateFin);

        UbiList<ISalarieAbsenceDADSU> GetAllSalarieAbsenceDADSUs();

        UbiList<ISalarieAbsenceDADSU> GetAllSalarieAbsenceDADSUs(SbfQueryContext queryContext);

        UbiList<ISalarieAbsenceDADSU> GetSalarieAbsenceDADSUs(string suchThat, string distinctOn, string sortedBy);

        UbiList<ISalarieAbsenceDADSU> GetSalarieAbsenceDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion SalarieAbsenceDADSU DAO Methods

        #region ObjetPaieDADSURubrique DAO Methods

        UbiList<IObjetPaieDADSURubrique> GetAllObjetPaieDADSURubriques();

        UbiList<IObjetPaieDADSURubrique> GetAllObjetPaieDADSURubriques(SbfQueryContext queryContext);

        /// <summary>
        /// Unlike the other families, this single lookup has no ByPK suffix but still takes the
        /// instance identifier.
        /// </summary>
        IObjetPaieDADSURubrique GetObjetPaieDADSURubrique(Guid instanceId);

        UbiList<IObjetPaieDADSURubrique> GetObjetPaieDADSURubriques(string suchThat, string distinctOn, string sortedBy);

        UbiList<IObjetPaieDADSURubrique> GetObjetPaieDADSURubriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion ObjetPaieDADSURubrique DAO Methods

        #region DADSUSalarieContratOrganisme DAO Methods

        IDADSUSalarieContratOrganisme GetDADSUSalarieContratOrganismeByPK(Guid instanceId);

        /// <summary>
        /// Secondary key of a contract with an external body: the declaration employee, the
        /// external contract and its start and end dates.
        /// </summary>
        IDADSUSalarieContratOrganisme GetDADSUSalarieContratOrganismeBySK(Guid idDADSUSalarie, Guid idSalarieContratExterne, UbiDate dateDebut, UbiDate dateFin);

        UbiList<IDADSUSalarieContratOrganisme> GetAllDADSUSalarieContratOrganismes();

        UbiList<IDADSUSalarieContratOrganisme> GetAllDADSUSalarieContratOrganismes(SbfQueryContext queryContext);

        UbiList<IDADSUSalarieContratOrganisme> GetDADSUSalarieContratOrganismes(string suchThat, string distinctOn, string sortedBy);

        UbiList<IDADSUSalarieContratOrganisme> GetDADSUSalarieContratOrganismes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion DADSUSalarieContratOrganisme DAO Methods

        #region UbiPersistenceClass

        UbiList<IDADSUSalarieContratOrganismePeriode> GetAllDADSUSalarieContratOrganismePeriodes();

        UbiList<IDADSUSalarieContratOrganismePeriode> GetAllDADSUSalarieContratOrganismePeriodes(SbfQueryContext queryContext);

        IDADSUSalarieContratOrganismePeriode GetDADSUSalarieContratOrganismePeriodeByPK(Guid instanceId);

        UbiList<IDADSUSalarieContratOrganismePeriode> GetDADSUSalarieContratOrganismePeriodes(string suchThat, string distinctOn, string sortedBy);

        UbiList<IDADSUSalarieContratOrganismePeriode> GetDADSUSalarieContratOrganismePeriodes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion UbiPersistenceClass

        #region ParametrageDADSU DAO Methods

        /// <summary>
        /// Settings for the sender, exposed as a property rather than through lookup methods.
        /// </summary>
        IParametrageDADSUEmetteur ParametrageDADSUEmetteur { get; }

        /// <summary>
        /// Settings for the declarant, exposed as a property.
        /// </summary>
        IParametrageDADSUDeclarant ParametrageDADSUDeclarant { get; }

        /// <summary>
        /// Settings for the result, exposed as a property.
        /// </summary>
        IParametrageDADSUResultat ParametrageDADSUResultat { get; }

        #endregion ParametrageDADSU DAO Methods

        #region MotifChangementSituationDADSU DAO Methods

        IMotifChangementSituationDADSU GetMotifChangementSituationDADSUByPK(Guid instanceId);

        /// <summary>
        /// The code alone is the secondary key of a change-of-situation reason.
        /// </summary>
        IMotifChangementSituationDADSU GetMotifChangementSituationDADSUBySK(string code);

        UbiList<IMotifChangementSituationDADSU> GetAllMotifChangementSituationDADSUs();

        UbiList<IMotifChangementSituationDADSU> GetAllMotifChangementSituationDADSUs(SbfQueryContext queryContext);

        UbiList<IMotifChangementSituationDADSU> GetMotifChangementSituationDADSUs(string suchThat, string distinctOn, string sortedBy);

        UbiList<IMotifChangementSituationDADSU> GetMotifChangementSituationDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion MotifChangementSituationDADSU DAO Methods

        #region MotifAbsenceDADSU DAO Methods

        IMotifAbsenceDADSU GetMotifAbsenceDADSUByPK(Guid instanceId);

        /// <summary>
        /// The code alone is the secondary key of an absence reason.
        /// </summary>
        IMotifAbsenceDADSU GetMotifAbsenceDADSUBySK(string code);

        UbiList<IMotifAbsenceDADSU> GetAllMotifAbsenceDADSUs();

        UbiList<IMotifAbsenceDADSU> GetAllMotifAbsenceDADSUs(SbfQueryContext queryContext);

        UbiList<IMotifAbsenceDADSU> GetMotifAbsenceDADSUs(string suchThat, string distinctOn, string sortedBy);

        UbiList<IMotifAbsenceDADSU> GetMotifAbsenceDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion MotifAbsenceDADSU DAO Methods

        #region HonoraireDADSU DAO Methods

        IHonoraireDADSU GetHonoraireDADSUByPK(Guid instanceId);

        UbiList<IHonoraireDADSU> GetAllHonoraireDADSUs();

        UbiList<IHonoraireDADSU> GetAllHonoraireDADSUs(SbfQueryContext queryContext);

        UbiList<IHonoraireDADSU> GetHonoraireDADSUs(string suchThat, string distinctOn, string sortedBy);

        UbiList<IHonoraireDADSU> GetHonoraireDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Returns the fees attached to one beneficiary.
        /// </summary>
        UbiList<IHonoraireDADSU> GetHonoraireDADSUByIdxIdBeneficiaireDADSU(Guid idBeneficiaireDADSU);

        /// <summary>
        /// Same lookup by beneficiary within the given query context.
        /// </summary>
        UbiList<IHonoraireDADSU> GetHonoraireDADSUByIdxIdBeneficiaireDADSU(SbfQueryContext queryContext, Guid idBeneficiaireDADSU);

        #endregion HonoraireDADSU DAO Methods

        #region DADSUHonoraire DAO Methods

        /// <summary>
        /// Lookup by primary key; the suffix is spelled Pk here, unlike the other families.
        /// </summary>
        IDADSUHonoraire GetDADSUHonoraireByPk(Guid instanceId);

        /// <summary>
        /// A declared fee is keyed by the pair of declaration establishment and beneficiary.
        /// </summary>
        IDADSUHonoraire GetDADSUHonoraireBySK(Guid idDADSUEtablissement, Guid idBeneficiaireDADSU);

        UbiList<IDADSUHonoraire> GetAllDADSUHonoraires();

        UbiList<IDADSUHonoraire> GetAllDADSUHonoraires(SbfQueryContext queryContext);

        UbiList<IDADSUHonoraire> GetDADSUHonoraires(string suchThat, string distinctOn, string sortedBy);

        UbiList<IDADSUHonoraire> GetDADSUHonoraires(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion DADSUHonoraire DAO Methods

        #region DADSUGroupe DAO Methods

        IDADSUGroupe GetDADSUGroupeByPK(Guid instanceId);

        UbiList<IDADSUGroupe> GetAllDADSUGroupes();

        UbiList<IDADSUGroupe> GetAllDADSUGroupes(SbfQueryContext queryContext);

        UbiList<IDADSUGroupe> GetDADSUGroupes(string suchThat, string distinctOn, string sortedBy);

        UbiList<IDADSUGroupe> GetDADSUGroupes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// A group is keyed by the declaration, the number and the key string; this lookup sits
        /// after the list queries rather than first.
        /// </summary>
        IDADSUGroupe GetDADSUGroupeBySK(Guid idDADSU, string numero, string cle);

        #endregion DADSUGroupe DAO Methods

        #region IdentifiantEnvoiDADSU DAO Methods

        UbiList<IIdentifiantEnvoiDADSU> GetAllIdentifiantEnvoiDADSUs();

        UbiList<IIdentifiantEnvoiDADSU> GetAllIdentifiantEnvoiDADSUs(SbfQueryContext queryContext);

        /// <summary>
        /// Lookup by instance identifier, without the ByPK suffix.
        /// </summary>
        IIdentifiantEnvoiDADSU GetIdentifiantEnvoiDADSU(Guid instanceId);

        UbiList<IIdentifiantEnvoiDADSU> GetIdentifiantEnvoiDADSUs(string suchThat, string distinctOn, string sortedBy);

        UbiList<IIdentifiantEnvoiDADSU> GetIdentifiantEnvoiDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Looks up the sending identifier linked to a declaration through its instance identifier.
        /// </summary>
        IIdentifiantEnvoiDADSU GetIdentifiantEnvoiDADSUByIdxInstanceIdDADSU(Guid instanceId);

        #endregion IdentifiantEnvoiDADSU DAO Methods


        #region factory methods

        /// <summary>
        /// Create a IDADSU
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IDADSU CreateDADSU();

        /// <summary>
        /// Create a IDADSURubrique
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IDADSURubrique CreateDADSURubrique();

        /// <summary>
        /// Create a ISalarieDADSURubrique
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        ISalarieDADSURubrique CreateSalarieDADSURubrique();

        /// <summary>
        /// Create a IEtablissementDADSURubrique
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IEtablissementDADSURubrique CreateEtablissementDADSURubrique();

        /// <summary>
        /// Create a ICalculDADSU
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        ICalculDADSU CreateCalculDADSU();

        /// <summary>
        /// Create a ISalarieDADSU
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        ISalarieDADSU CreateSalarieDADSU();

        /// <summary>
        /// Create a IEtablissementDADSU
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IEtablissementDADSU CreateEtablissementDADSU();

        /// <summary>
        /// Create a IDADSUSalariePeriodeInactivite
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IDADSUSalariePeriodeInactivite CreateDADSUSalariePeriodeInactivite();

        /// <summary>
        /// Create a ISalarieChangementSituationDADSU
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        ISalarieChangementSituationDADSU CreateSalarieChangementSituationDADSU();

        /// <summary>
        /// Create a IBeneficiaireDADSU
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IBeneficiaireDADSU CreateBeneficiaireDADSU();

        /// <summary>
        /// Create a IDADSUSalarie
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IDADSUSalarie CreateDADSUSalarie();

        /// <summary>
        /// Create a IDADSUSalariePeriodeActivite
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IDADSUSalariePeriodeActivite CreateDADSUSalariePeriodeActivite();

        /// <summary>
        /// Create a IDADSUEtablissement
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IDADSUEtablissement CreateDADSUEtablissement();

        /// <summary>
        /// Create a ISalarieAbsenceDADSU
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        ISalarieAbsenceDADSU CreateSalarieAbsenceDADSU();

        /// <summary>
        /// Create a IDADSUSalarieContratOrganisme
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IDADSUSalarieContratOrganisme CreateDADSUSalarieContratOrganisme();

        /// <summary>
        /// Create a IDADSUSalarieContratOrganismePeriode
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IDADSUSalarieContratOrganismePeriode CreateDADSUSalarieContratOrganismePeriode();

        /// <summary>
        /// Create a IParametrageDADSUEmetteur
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IParametrageDADSUEmetteur CreateParametrageDADSUEmetteur();

        /// <summary>
        /// Create a IParametrageDADSUDeclarant
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IParametrageDADSUDeclarant CreateParametrageDADSUDeclarant();

        /// <summary>
        /// Create a IParametrageDADSUResultat
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IParametrageDADSUResultat CreateParametrageDADSUResultat();

        /// <summary>
        /// Create a IMotifChangementSituationDADSU
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IMotifChangementSituationDADSU CreateMotifChangementSituationDADSU();

        /// <summary>
        /// Create a IMotifAbsenceDADSU
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IMotifAbsenceDADSU CreateMotifAbsenceDADSU();

        /// <summary>
        /// Create a IHonoraireDADSU
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IHonoraireDADSU CreateHonoraireDADSU();

        /// <summary>
        /// Create a IDADSUHonoraire
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IDADSUHonoraire CreateDADSUHonoraire();

        /// <summary>
        /// Create a IDADSUGroupe
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IDADSUGroupe CreateDADSUGroupe();

        /// <summary>
        /// Create a IDADSUHonoraireDeclare
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IDADSUHonoraireDeclare CreateDADSUHonoraireDeclare();

        /// <summary>
        /// Create a IIdentifiantEnvoiDADSU
        /// </summary>
        /// <remarks>Used by Ubiquis</remarks>
        IIdentifiantEnvoiDADSU CreateIdentifiantEnvoiDADSU();

        #endregion factory methods
    }
}
