namespace CalneLia.Core.Model.Injector
{
    /// <summary>
    /// The execution context of an injector. It exposes the root object on which events act.
    /// </summary>
    public interface IInjectorContext<T>
    {
        /// <summary>
        /// Racine de l'injecteur
        /// </summary>
        T Root { get; }
    }

    /// <summary>
    /// An update event processed in two phases. PreProcess runs for every event of a batch before
    /// any Process call. Its result reports that step for the integration report.
    /// </summary>
    public interface IProcessableUpdateEvent<TContext, TRoot>
        where TContext : IInjectorContext<TRoot>
    {
        /// <summary>
        /// Pré traitement de l'évenement.
        /// Appelé avant l'application d'un batch sur tous les évènements du batch.
        /// </summary>
        /// <param name="context">Context d'exécution de l'evénement</param>
        /// <returns>Resultat du pré traitement</returns>
        Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event.AbstractEventExecuteResult PreProcess(TContext context);

        /// <summary>
        /// Traitement de l'évenement.
        /// </summary>
        /// <param name="context">Context d'exécution de l'evénement</param>
        /// <returns>Traitement</returns>
        void Process(TContext context);
    }
}
