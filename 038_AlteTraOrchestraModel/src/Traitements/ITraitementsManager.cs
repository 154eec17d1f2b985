using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Model.Traitements
{
    /// <summary>
    /// Gestionnaire des Orchestra Traitements
    /// </summary>
    public interface ITraitementsManager : UbiManager
    {
        /// <summary>
        /// Obtient le Propriétaire Orchestra
        /// </summary>
        AlteTra.Orchestra.Model.Main.IPaieOrchestraMainManager MainManager { get; }

        #region Traitement

        /// <summary>
        /// Permet d'obtenir tous les Traitements.
        /// </summary>
        /// <returns>Retourne une collection de Traitements</returns>
        UbiList<ITraitement> GetAllTraitements();

        /// <summary>
        /// Permet d'obtenir tous les Traitements.
        /// </summary>
        /// <param name="queryContext">Contexte de requête.</param>
        /// <returns>Retourne une collection de Traitements</returns>
        UbiList<ITraitement> GetAllTraitements(SbfQueryContext queryContext);

        /// <summary>
        /// Permet d'obtenir un Traitement à partir du code.
        /// </summary>
        /// <param name="code">Le code.</param>
        /// <returns>Retourne un Traitement.</returns>
        ITraitement GetTraitementBySK(string code);

        /// <summary>
        /// Permet d'obtenir une collection de Traitements correspondant au filtre passé en paramètre.
        /// </summary>
        /// <param name="suchThat">Un filtre sql sur la requête.</param>
        /// <param name="distinctOn">La projection.</param>
        /// <param name="sortedBy">Le tri.</param>
        /// <returns>Retourne une collection de Traitements.</returns>
        UbiList<ITraitement> GetTraitements(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Permet d'obtenir une collection de Traitements correspondant au filtre passé en paramètre.
        /// </summary>
        /// <param name="queryContext">Contexte de requête.</param>
        /// <param name="suchThat">Un filtre sql sur la requête.</param>
        /// <param name="distinctOn">La projection.</param>
        /// <param name="sortedBy">Le tri.</param>
        /// <returns>Retourne une collection de Traitements.</returns>
        UbiList<ITraitement> GetTraitements(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Permet de supprimer un Traitement.
        /// </summary>
        /// <param name="traitement">Le Traitement à supprimer.</param>
        /// <param name="errorContainer">Le container d'erreurs éventuelles.</param>
        /// <returns>Retourne true si le Traitement a été supprimé.</returns>
        bool DeleteTraitement(ITraitement traitement, UbiErrorContainer errorContainer);

        /// <summary>
        /// Permet d'obtenir un Traitement à partir de son identifiant.
        /// </summary>
        /// <param name="instanceId">L'identifiant de la classinstance du Traitement.</param>
        /// <returns>Retourne le Traitement.</returns>
        ITraitement GetTraitement(System.Guid instanceId);

        #endregion

        #region Action

        /// <summary>
        /// Permet d'obtenir toutes les Actions.
        /// </summary>
        /// <returns>Retourne une collection d'Actions</returns>
        UbiList<IAction> GetAllActions();

        /// <summary>
        /// Permet d'obtenir toutes les Actions.
        /// </summary>
        /// <param name="queryContext">Contexte de requête.</param>
        /// <returns>Retourne une collection d'Actions</returns>
        UbiList<IAction> GetAllActions(SbfQueryContext queryContext);

        /// <summary>
        /// Permet d'obtenir un Action à partir du code.
        /// </summary>
        /// <param name="code">Le code.</param>
        /// <returns>Retourne un Action.</returns>
        IAction GetActionBySK(string code);

        /// <summary>
        /// Permet d'obtenir une collection de Actions correspondant au filtre passé en paramètre.
        /// </summary>
        /// <param name="suchThat">Un filtre sql sur la requête.</param>
        /// <param name="distinctOn">La projection.</param>
        /// <param name="sortedBy">Le tri.</param>
        /// <returns>Retourne une collection de Actions.</returns>
        UbiList<IAction> GetActions(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Permet d'obtenir une collection de Actions correspondant au filtre passé en paramètre.
        /// </summary>
        /// <param name="queryContext">Contexte de requête.</param>
        /// <param name="suchThat">Un filtre sql sur la requête.</param>
        /// <param name="distinctOn">La projection.</param>
        /// <param name="sortedBy">Le tri.</param>
        /// <returns>Retourne une collection de Actions.</returns>
        UbiList<IAction> GetActions(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Permet de supprimer un Action.
        /// </summary>
        /// <param name="action">Le Action à supprimer.</param>
        /// <param name="errorContainer">Le container d'erreurs éventuelles.</param>
        /// <returns>Retourne true si le Action a été supprimé.</returns>
        bool DeleteAction(IAction action, UbiErrorContainer errorContainer);

        /// <summary>
        /// Permet d'obtenir un Action à partir de son identifiant.
        /// </summary>
        /// <param name="instanceId">L'identifiant de la classinstance du Action.</param>
        /// <returns>Retourne le Action.</returns>
        IAction GetAction(System.Guid instanceId);

        #endregion

        #region Travail

        /// <summary>
        /// Permet d'obtenir tous les Travails.
        /// </summary>
        /// <returns>Retourne une collection de Travails</returns>
        UbiList<ITravail> GetAllTravails();

        /// <summary>
        /// Permet d'obtenir tous les Travails.
        /// </summary>
        /// <param name="queryContext">Contexte de requête.</param>
        /// <returns>Retourne une collection de Travails</returns>
        UbiList<ITravail> GetAllTravails(SbfQueryContext queryContext);

        /// <summary>
        /// Permet d'obtenir un Travail à partir du code.
        /// </summary>
        /// <param name="code">Le code.</param>
        /// <returns>Retourne un Travail.</returns>
        ITravail GetTravailBySK(string code);

        /// <summary>
        /// Permet d'obtenir une collection de Travails correspondant au filtre passé en paramètre.
        /// </summary>
        /// <param name="suchThat">Un filtre sql sur la requête.</param>
        /// <param name="distinctOn">La projection.</param>
        /// <param name="sortedBy">Le tri.</param>
        /// <returns>Retourne une collection de Travails.</returns>
        UbiList<ITravail> GetTravails(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Permet d'obtenir une collection de Travails correspondant au filtre passé en paramètre.
        /// </summary>
        /// <param name="queryContext">Contexte de requête.</param>
        /// <param name="suchThat">Un filtre sql sur la requête.</param>
        /// <param name="distinctOn">La projection.</param>
        /// <param name="sortedBy">Le tri.</param>
        /// <returns>Retourne une collection de Travails.</returns>
        UbiList<ITravail> GetTravails(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Permet de supprimer un Travail.
        /// </summary>
        /// <param name="travail">Le Travail à supprimer.</param>
        /// <param name="errorContainer">Le container d'erreurs éventuelles.</param>
        /// <returns>Retourne true si le Travail a été supprimé.</returns>
        bool DeleteTravail(ITravail travail, UbiErrorContainer errorContainer);

        /// <summary>
        /// Permet d'obtenir un Travail à partir de son identifiant.
        /// </summary>
        /// <param name="instanceId">L'identifiant de la classinstance du Travail.</param>
        /// <returns>Retourne le Travail.</returns>
        ITravail GetTravail(System.Guid instanceId);

        #endregion

        #region Etape

        /// <summary>
        /// Permet d'obtenir toutes les Etapes.
        /// </summary>
        /// <returns>Retourne une collection d'Etapes</returns>
        UbiList<IEtape> GetAllEtapes();

        /// <summary>
        /// Permet d'obtenir toutes les Etapes.
        /// </summary>
        /// <param name="queryContext">Contexte de requête.</param>
        /// <returns>Retourne une collection d'Etapes</returns>
        UbiList<IEtape> GetAllEtapes(SbfQueryContext queryContext);

        /// <summary>
        /// Permet d'obtenir un Etape à partir du code.
        /// </summary>
        /// <param name="code">Le code.</param>
        /// <returns>Retourne un Etape.</returns>
        IEtape GetEtapeBySK(string code);

        /// <summary>
        /// Permet d'obtenir une collection de Etapes correspondant au filtre passé en paramètre.
        /// </summary>
        /// <param name="suchThat">Un filtre sql sur la requête.</param>
        /// <param name="distinctOn">La projection.</param>
        /// <param name="sortedBy">Le tri.</param>
        /// <returns>Retourne une collection de Etapes.</returns>
        UbiList<IEtape> GetEtapes(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Permet d'obtenir une collection de Etapes correspondant au filtre passé en paramètre.
        /// </summary>
        /// <param name="queryContext">Contexte de requête.</param>
        /// <param name="suchThat">Un filtre sql sur la requête.</param>
        /// <param name="distinctOn">La projection.</param>
        /// <param name="sortedBy">Le tri.</param>
        /// <returns>Retourne une collection de Etapes.</returns>
        UbiList<IEtape> GetEtapes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Permet de supprimer un Etape.
        /// </summary>
        /// <param name="etape">Le Etape à supprimer.</param>
        /// <param name="errorContainer">Le container d'erreurs éventuelles.</param>
        /// <returns>Retourne true si le Etape a été supprimé.</returns>
        bool DeleteEtape(IEtape etape, UbiErrorContainer errorContainer);

        /// <summary>
        /// Unlike GetEtape, this takes a job id as well as the step id, and the job id is nullable,
        /// so the signature allows a call with no job.
        /// </summary>
        IEtape GetByTravail(System.Guid? idTravail, System.Guid instanceId);

        /// <summary>
        /// Permet d'obtenir un Etape à partir de son identifiant.
        /// </summary>
        /// <param name="instanceId">L'identifiant de la classinstance du Etape.</param>
        /// <returns>Retourne le Etape.</returns>
        IEtape GetEtape(System.Guid instanceId);

        #endregion

        #region Create

        /// <summary>
        /// Permet de créer un Traitement
        /// </summary>
        /// <returns>Retourne le Traitement créé</returns>
        ITraitement CreateTraitement();
        /// <summary>
        /// Permet de créer un Action
        /// </summary>
        /// <returns>Retourne le Action créé</returns>
        IAction CreateAction();
        /// <summary>
        /// Permet de créer un Travail
        /// </summary>
        /// <returns>Retourne le Travail créé</returns>
        ITravail CreateTravail();
        /// <summary>
        /// Permet de créer un Etape
        /// </summary>
        /// <returns>Retourne le Etape créé</returns>
        IEtape CreateEtape();
        #endregion
    }
}
