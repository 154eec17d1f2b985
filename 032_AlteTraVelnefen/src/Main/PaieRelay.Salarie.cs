namespace AlteTra.Velnefen.Main
{
    public partial class PaieRelay : Valdera.Proxy.Main.SbfRelay
    {
        /// <summary>
        /// Renvoie les cumuls variables associés à un cumul donné au travers de la table de liaison
        /// ou null si la liaison n'a pas été établie
        /// </summary>
        /// <param name="cumulVariableInstance">cumul cumulVariableInstance</param>
        /// <param name="filtreVersion">Filtre sur version (si true)</param>
        /// <returns>liste des cumulvariables associées à un cumul donné ou null si pas de liaison</returns>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.ICumulVariable> CumulVariableGetSousCumulVariablesAssocies(
            AlteTra.Model.PlanPaie.ICumulVariable cumulVariableInstance,
            System.Boolean filtreVersion)
        {
            // The remoting context is taken before a service is allocated. If GetContext throws,
            // no service exists yet and nothing needs freeing, which is why this call stays
            // outside the try block.
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            // The service is allocated outside the try so that the finally block only ever frees a
            // service that was actually obtained. If AllocService throws, the finally block is
            // never entered. Every method in this relay follows this same order: context, then
            // allocation, then try/finally.
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // The instance is sent by its RemoteKey, not as an object. The cast to
                // UbiBaseObject throws InvalidCastException for an implementation that does not
                // derive from it, and a null instance throws NullReferenceException. Both happen
                // inside the try, so the service is still freed. The documented null result for a
                // missing link comes from the remote side. GetCollection's result is cast
                // directly, so a collection of another element type throws here rather than at the
                // caller.
                return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.ICumulVariable>)base.GetCollection(service.CumulVariableGetSousCumulVariablesAssocies(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)cumulVariableInstance).RemoteKey, filtreVersion)));
            }
            finally
            {
                // Runs after the return expression has been fully evaluated, so the remote call
                // and the GetCollection conversion both complete while the service is still
                // allocated. Every exit path, normal or exceptional, reaches this line once, which
                // keeps allocations and frees balanced.
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Renvoie les variables associées à un cumul de la DSN au travers de la table de liaison
        /// </summary>
        /// <param name="cumulVariableInstance">cumul cumulVariableInstance</param>
        /// <param name="filtreVersion">Filtre sur version (si true)</param>
        /// <returns>liste des variables associées à un cumul donné</returns>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IVariable> CumulVariableGetVariablesAssociees(
            AlteTra.Model.PlanPaie.ICumulVariable cumulVariableInstance,
            System.Boolean filtreVersion)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // This uses the same key and filter as the sub-cumul lookup, but the element type
                // is IVariable. The cast must match what this service method returns, or it throws
                // InvalidCastException.
                return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IVariable>)base.GetCollection(service.CumulVariableGetVariablesAssociees(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)cumulVariableInstance).RemoteKey, filtreVersion)));
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Renvoie les cumuls associés à un cumul DSN
        /// </summary>
        /// <param name="cumulVariableInstance">cumul cumulVariableInstance</param>
        /// <param name="filtreVersion">Filtre sur version (si true)</param>
        /// <returns>liste des cumulvariables associées à un cumul donné</returns>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.ICumulVariable> CumulVariableGetCumulVariables(
            AlteTra.Model.PlanPaie.ICumulVariable cumulVariableInstance,
            System.Boolean filtreVersion)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // filtreVersion is forwarded unchanged. Filtering by version is done by the
                // service, not here.
                return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.ICumulVariable>)base.GetCollection(service.CumulVariableGetCumulVariables(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)cumulVariableInstance).RemoteKey, filtreVersion)));
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Liste des sous risques d'un risque
        /// </summary>
        /// <param name="risqueInstance">Objet métier " Risque "./param>
        /// <returns>liste des sous risques d'un risque</returns>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.ISousRisque> RisqueGetSousRisques(
            AlteTra.Model.PlanPaie.IRisque risqueInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // The risque is identified only by its RemoteKey. Local, unsaved changes on the
                // instance are not part of the request.
                return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.ISousRisque>)base.GetCollection(service.RisqueGetSousRisques(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)risqueInstance).RemoteKey)));
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Liste des rubriques du sousrisque
        /// </summary>
        /// <param name="sousRisqueInstance">Objet "SousRisque "</param>
        /// <returns>liste des rubriques du sousrisque</returns>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IRubrique> SousRisqueGetRubriques(
            AlteTra.Model.PlanPaie.ISousRisque sousRisqueInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // The result is cast to a list of IRubrique. A different element type from the
                // service fails here, inside the try, so the service is still freed.
                return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IRubrique>)base.GetCollection(service.SousRisqueGetRubriques(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)sousRisqueInstance).RemoteKey)));
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Calcul le bulletin attaché au salarié.
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <param name="bulletin">Objet métier " Bulletin "./param>
        /// <param name="origine">origine du calcul permet d'identifier l'ihm appelante</param>
        public void SalarieCalculeBulletin(
            AlteTra.Model.Salaries.ISalarie salarieInstance,
            AlteTra.Model.Bulletins.IBulletin bulletin,
            System.String origine)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // The bulletin goes through SbfRelay.GetRemoteKey, while the salarie is cast to
                // UbiBaseObject. The two parameters therefore follow different conversion paths.
                // origine is passed through untouched so the service can tell which screen started
                // the calculation.
                service.SalarieCalculeBulletin(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey, Valdera.Proxy.Main.SbfRelay.GetRemoteKey(bulletin), origine);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Calcul le bulletin attaché au salarié.
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <param name="bulletin">Objet métier " Bulletin "./param>
        public void SalarieCalculeBulletinEnvers(
            AlteTra.Model.Salaries.ISalarie salarieInstance,
            AlteTra.Model.Bulletins.IBulletin bulletin)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // This takes the same salarie and bulletin keys as SalarieCalculeBulletin, but it
                // does not take an origine argument.
                service.SalarieCalculeBulletinEnvers(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey, Valdera.Proxy.Main.SbfRelay.GetRemoteKey(bulletin));
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Cree un bulletin pour le salarie courant.
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        public void SalarieCreeBulletin(
            AlteTra.Model.Salaries.ISalarie salarieInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // Only the salarie key is sent. The created bulletin is not returned, so a caller
                // that needs it has to fetch it separately, for example with
                // SalarieDernierBulletin.
                service.SalarieCreeBulletin(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Dévalider un bulletin pour un salarié donné.
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <param name="bulletin">Objet métier " Bulletin "./param>
        public void SalarieDevalideBulletin(
            AlteTra.Model.Salaries.ISalarie salarieInstance,
            AlteTra.Model.Bulletins.IBulletin bulletin)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // This is void, so success is shown only by the absence of an exception. A remote
                // failure propagates to the caller after the service has been freed.
                service.SalarieDevalideBulletin(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey, Valdera.Proxy.Main.SbfRelay.GetRemoteKey(bulletin));
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Valider un bulletin du salarie donne.
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <param name="bulletin">Objet métier " Bulletin "./param>
        /// <returns>bool</returns>
        public System.Boolean SalarieValideBulletin(
            AlteTra.Model.Salaries.ISalarie salarieInstance,
            AlteTra.Model.Bulletins.IBulletin bulletin)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // Unlike the other bulletin operations, validation reports its outcome as a
                // boolean. Callers must check the result, because false does not raise an
                // exception.
                return service.SalarieValideBulletin(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey, Valdera.Proxy.Main.SbfRelay.GetRemoteKey(bulletin));
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Supprime le bulletin pour le salarie courant.
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <param name="bulletin">Objet métier " Bulletin "./param>
        public void SalarieSupprimeBulletin(
            AlteTra.Model.Salaries.ISalarie salarieInstance,
            AlteTra.Model.Bulletins.IBulletin bulletin)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // The deletion is carried out by the service. This relay keeps no local state, so
                // proxies the caller already holds for this bulletin are not touched here.
                service.SalarieSupprimeBulletin(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey, Valdera.Proxy.Main.SbfRelay.GetRemoteKey(bulletin));
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Générer la DUE du salarie à la periode.
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <returns>AlteTra.Model.DeclarationDUE.IDUE</returns>
        public AlteTra.Model.DeclarationDUE.IDUE SalarieGenererDUE(
            AlteTra.Model.Salaries.ISalarie salarieInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // GetProxy wraps the remote object returned by the service, and the result is cast
                // to IDUE. A proxy of another type throws InvalidCastException inside the try, so
                // the service is still freed.
                return (AlteTra.Model.DeclarationDUE.IDUE)base.GetProxy(service.SalarieGenererDUE(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey));
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Générer l'Attestation ASSEDIC du salarié à la periode.
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <returns>AlteTra.Model.DeclarationASSEDIC.IAttestationASSEDIC</returns>
        public AlteTra.Model.DeclarationASSEDIC.IAttestationASSEDIC SalarieGenererASSEDIC(
            AlteTra.Model.Salaries.ISalarie salarieInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // This follows the same pattern as SalarieGenererDUE. Only the salarie key is
                // sent, and the proxy is cast to IAttestationASSEDIC.
                return (AlteTra.Model.DeclarationASSEDIC.IAttestationASSEDIC)base.GetProxy(service.SalarieGenererASSEDIC(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey));
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Initialiser les données du bulletin du salarié.
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <param name="editionSalarie">Objet métier " Bulletin "./param>
        public void SalarieInitialiseEdition(
            AlteTra.Model.Salaries.ISalarie salarieInstance,
            AlteTra.Model.Salaries.Editions.IListeSalaries editionSalarie)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // editionSalarie is passed as an object, not reduced to a RemoteKey like the
                // salarie. What reaches the service depends on how the remoting layer transports
                // that object.
                service.SalarieInitialiseEdition(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey, editionSalarie);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Renvoie le dernier bulletin valide pour un salarié du dossier.
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <returns>Bulletin paie</returns>
        public AlteTra.Model.Bulletins.IBulletin SalarieDernierBulletin(
            AlteTra.Model.Salaries.ISalarie salarieInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // The result is cast to IBulletin after GetProxy. A proxy of another type fails
                // here with InvalidCastException.
                return (AlteTra.Model.Bulletins.IBulletin)base.GetProxy(service.SalarieDernierBulletin(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey));
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Initialiser les données du bulletin des congés payés du salarié.
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <param name="salarie">Objet métier " Bulletin "./param>
        public void SalarieInitialiseEditionCP(
            AlteTra.Model.Salaries.ISalarie salarieInstance,
            AlteTra.Model.Salaries.Editions.IListeSalariesCP salarie)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // The edition object is passed directly, as in SalarieInitialiseEdition. The only
                // difference from the RTT and RC variants is which service method is called.
                service.SalarieInitialiseEditionCP(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey, salarie);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Initialiser les données du bulletin du RTT du salarié.
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <param name="salarie">Objet métier " Bulletin "./param>
        public void SalarieInitialiseEditionRTT(
            AlteTra.Model.Salaries.ISalarie salarieInstance,
            AlteTra.Model.Salaries.Editions.IListeSalariesCP salarie)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // This shares the IListeSalariesCP parameter type with the CP and RC editions.
                // Only the service method differs.
                service.SalarieInitialiseEditionRTT(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey, salarie);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Initialiser les données d'un historique des rémunérations
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <param name="salarie">Objet métier " Salarié "./param>
        /// <param name="dateFin">date de fin de période calculée antérieurement par le moteur de paie</param>
        /// <param name="dateDebut">date de début de période calculée antérieurement par le moteur de paie</param>
        public void SalarieInitialiseEditionRemuneration(
            AlteTra.Model.Salaries.ISalarie salarieInstance,
            AlteTra.Model.Salaries.Editions.IListeSalariesValeurs salarie,
            Valdera.Kernel.DateTime.UbiDate dateDebut,
            Valdera.Kernel.DateTime.UbiDate dateFin)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // dateDebut comes before dateFin in both this signature and the service call. The
                // parameter documentation lists them in reverse, so argument order must follow the
                // signature.
                service.SalarieInitialiseEditionRemuneration(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey, salarie, dateDebut, dateFin);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Renvoie si le salarié est incomplet
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <returns>Boll</returns>
        public System.Boolean SalarieIsIncomplet(
            AlteTra.Model.Salaries.ISalarie salarieInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // This returns the service's boolean as is. The message explaining why the salarie
                // is incomplete comes from SalarieGetMessageIncomplet and its variants.
                return service.SalarieIsIncomplet(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Renvoie si le salarié est incomplet sans les renseignements obligatoire mais marqué comme incomplet paramétré au niveau de consitution sur les onglet comptabilisation, medecine du travail et informations libres
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <returns>Boll</returns>
        public System.Boolean SalarieIsIncompletParametrable(
            AlteTra.Model.Salaries.ISalarie salarieInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // This is a separate remote call from SalarieIsIncomplet. The two checks are
                // independent, and either may be true without the other.
                return service.SalarieIsIncompletParametrable(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Renvoie le message d'incompétent.
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <returns>System.String</returns>
        public System.String SalarieGetMessageIncomplet(
            AlteTra.Model.Salaries.ISalarie salarieInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // The string is returned exactly as the service sends it. This relay performs no
                // formatting or null substitution.
                return service.SalarieGetMessageIncomplet(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Renvoie le message d'incomplet au format html.
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <returns>System.String</returns>
        public System.String SalarieGetMessageIncompletHtml(
            AlteTra.Model.Salaries.ISalarie salarieInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // The HTML text comes straight from the service. Any escaping needed for display
                // is the caller's responsibility.
                return service.SalarieGetMessageIncompletHtml(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Renvoie le message d'incompétent sans les avertissements.
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <returns>System.String</returns>
        public System.String SalarieGetMessageIncompletSansAvertissement(
            AlteTra.Model.Salaries.ISalarie salarieInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // This is the third variant of the incompleteness message. It differs from the
                // others only in which service method is called.
                return service.SalarieGetMessageIncompletSansAvertissement(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Initialiser les données du bulletin du DIF du salarié.
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <param name="courrierHeuresDIF">Out Courriers d'informations</param>
        /// <param name="certificatHeuresDIF">Out Certificats de heures de DIF</param>
        /// <param name="certificatMontantDIF">Out Certificats de montants de DIF</param>
        public void SalarieInitialiseDIFSalarie(
            AlteTra.Model.Salaries.ISalarie salarieInstance,
            out System.Decimal courrierHeuresDIF,
            out System.Decimal certificatHeuresDIF,
            out System.Decimal certificatMontantDIF)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // The three out values are assigned by the remote call. If it throws, the caller
                // receives the exception and not the values. The service is still freed.
                courrierHeuresDIF = certificatHeuresDIF = certificatMontantDIF = 0m;
                service.SalarieInitialiseDIFSalarie(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey, ref courrierHeuresDIF, ref certificatHeuresDIF, ref certificatMontantDIF);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Calcul et Initialiser les données du bulletin synthétique des congés payés du salarié.
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <param name="CPrestantsNmoins1">Nombre de Congés Prestants en N-1</param>
        /// <param name="CPrestantsN">Nombre de Congés prestants en N</param>
        /// <param name="Provision">Montant Total de Provision en € en N+1 (Y compris la réactualisation)</param>
        /// <param name="ChargesSoc">Montant Total des Charges Sociales en € en N+1</param>
        /// <param name="ChargesFisc">Montant Total des Charges Fiscales en € en N+1</param>
        /// <param name="CoutTotal">Montant Total du coût de l'entreprise en € en N+1</param>
        public void SalarieInitialiseEditionProvisionCP(
            AlteTra.Model.Salaries.ISalarie salarieInstance,
            out System.Decimal CPrestantsNmoins1,
            out System.Decimal CPrestantsN,
            out System.Decimal Provision,
            out System.Decimal ChargesSoc,
            out System.Decimal ChargesFisc,
            out System.Decimal CoutTotal)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // The six out values are forwarded in declaration order. All six are decimals, so
                // reordering them would compile and silently swap results between the provision
                // figures.
                CPrestantsNmoins1 = CPrestantsN = Provision = ChargesSoc = ChargesFisc = CoutTotal = 0m;
                service.SalarieInitialiseEditionProvisionCP(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey, ref CPrestantsNmoins1, ref CPrestantsN, ref Provision, ref ChargesSoc, ref ChargesFisc, ref CoutTotal);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Initialiser les données d'un compte personnel de formation
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <param name="salarie">Objet métier " Salarié "./param>
        /// <param name="dateFin">date de fin de période calculée antérieurement par le moteur de paie</param>
        /// <param name="dateDebut">date de début de période calculée antérieurement par le moteur de paie</param>
        public void SalarieInitialiseEditionComptePersonnelFormation(
            AlteTra.Model.Salaries.ISalarie salarieInstance,
            AlteTra.Model.Salaries.Editions.IListeSalariesValeurs salarie,
            Valdera.Kernel.DateTime.UbiDate dateDebut,
            Valdera.Kernel.DateTime.UbiDate dateFin)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // As in SalarieInitialiseEditionRemuneration, dateDebut precedes dateFin in the
                // call even though the documentation lists dateFin first.
                service.SalarieInitialiseEditionComptePersonnelFormation(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey, salarie, dateDebut, dateFin);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Initialiser les données du bulletin du RC du salarié.
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <param name="salarie">Objet métier " Bulletin "./param>
        public void SalarieInitialiseEditionRC(
            AlteTra.Model.Salaries.ISalarie salarieInstance,
            AlteTra.Model.Salaries.Editions.IListeSalariesCP salarie)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // This uses the same edition object type as the CP and RTT editions, and a
                // different service method.
                service.SalarieInitialiseEditionRC(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey, salarie);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Renvoi la valeur de la variable connue de son alias retournée de type attendu
        /// </summary>
        /// <param name="salarieInstance">Objet métier " Salarie "./param>
        /// <param name="alias">alias unique de la variable</param>
        /// <param name="type">type attendu pour le retour. Doit être un type fondamental(pas de chaine)</param>
        /// <returns>un objet de type type ou une exception</returns>
        public System.Object SalarieGetValeurVariable(
            AlteTra.Model.Salaries.ISalarie salarieInstance,
            System.String alias,
            System.Type type)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // The return is an untyped object that the caller must cast to the requested type.
                // The requested type is only forwarded; it is not checked against the result here.
                return service.SalarieGetValeurVariable(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salarieInstance).RemoteKey, alias, type);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Renvoie la somme de la rubrique sur l'ensemble des bulletins de paie de l'année passée en paramètre ou l'année en cours selon le type de recherche demandé.
        /// </summary>
        /// <param name="salariePosteInstance">Objet métier " SalariePoste "./param>
        /// <param name="typeDate">TypeRechercheDate DU au to TypeRechercheDateELEMENT</param>
        /// <param name="bulletin">Bulletin courant</param>
        /// <param name="avecSigne">bool</param>
        /// <param name="element">Rubrique ou Element proprement dit(ex: nombre unité), enum ELEMENT</param>
        /// <param name="codeRubrique">Code de la rubrique</param>
        /// <param name="uniquementValide">uniquement valide</param>
        /// <param name="numeroAnnee">Année concernée</param>
        /// <returns>Somme de la rubrique sur l'année</returns>
        public System.Decimal SalariePosteSommeAnnuelleRubrique(
            AlteTra.Model.Salaries.ISalariePoste salariePosteInstance,
            AlteTra.Model.PlanPaie.RechercheDate typeDate,
            AlteTra.Model.Bulletins.IBulletin bulletin,
            AlteTra.Model.PlanPaie.ElementEnum element,
            System.Boolean avecSigne,
            System.String codeRubrique,
            System.Boolean uniquementValide,
            System.Int32 numeroAnnee)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // The salarie poste is sent by RemoteKey and the current bulletin through
                // GetRemoteKey. The element argument precedes avecSigne here, which matches the
                // method signature but not the order of the documentation.
                return service.SalariePosteSommeAnnuelleRubrique(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salariePosteInstance).RemoteKey, typeDate, Valdera.Proxy.Main.SbfRelay.GetRemoteKey(bulletin), element, avecSigne, codeRubrique, uniquementValide, numeroAnnee);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Renvoie la somme de la rubrique sur l'ensemble des bulletins de paie du mois  passé en paramètre ou l'année en cours selon le type de recherche demandé.
        /// </summary>
        /// <param name="salariePosteInstance">Objet métier " SalariePoste "./param>
        /// <param name="typeDate">TypeRechercheDate DU au to TypeRechercheDateELEMENT</param>
        /// <param name="element">Rubrique ou Element proprement dit(ex: nombre unité), enum ELEMENT</param>
        /// <param name="bulletin">Bulletin courant</param>
        /// <param name="avecSigne">bool</param>
        /// <param name="codeRubrique">Code de la rubrique</param>
        /// <param name="uniquementValide">uniquement valide</param>
        /// <param name="numeroAnnee">Année concernée</param>
        /// <param name="numeroMois">Mois concernée</param>
        /// <returns>Somme de la rubrique sur le mois</returns>
        public System.Decimal SalariePosteSommeMensuelleRubrique(
            AlteTra.Model.Salaries.ISalariePoste salariePosteInstance,
            AlteTra.Model.PlanPaie.RechercheDate typeDate,
            AlteTra.Model.Bulletins.IBulletin bulletin,
            AlteTra.Model.PlanPaie.ElementEnum element,
            System.Boolean avecSigne,
            System.String codeRubrique,
            System.Boolean uniquementValide,
            System.Int32 numeroMois,
            System.Int32 numeroAnnee)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // numeroMois precedes numeroAnnee. Both are Int32, so swapping them at a call site
                // compiles and silently queries another period. For example, passing 2023 as the
                // month and 3 as the year.
                return service.SalariePosteSommeMensuelleRubrique(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salariePosteInstance).RemoteKey, typeDate, Valdera.Proxy.Main.SbfRelay.GetRemoteKey(bulletin), element, avecSigne, codeRubrique, uniquementValide, numeroMois, numeroAnnee);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Renvoie la somme de la rubrique sur l'ensemble des bulletins de paie du trimestre  passé en paramètre pour l'année en cours selon le type de recherche demandé.
        /// </summary>
        /// <param name="salariePosteInstance">Objet métier " SalariePoste "./param>
        /// <param name="typeDate">TypeRechercheDate DU au to TypeRechercheDateELEMENT</param>
        /// <param name="element">Rubrique ou Element proprement dit(ex: nombre unité), enum ELEMENT</param>
        /// <param name="bulletin">Bulletin courant</param>
        /// <param name="avecSigne">bool</param>
        /// <param name="codeRubrique">Code de la rubrique</param>
        /// <param name="uniquementValide">uniquement valide</param>
        /// <param name="numeroTrimestre">Numéro du trimestre (1, 2, 3 ou 4)</param>
        /// <param name="numeroAnnee">Numéro de l'année</param>
        /// <returns>Somme de la rubrique sur le trimestre</returns>
        public System.Decimal SalariePosteSommeTrimestrielleRubrique(
            AlteTra.Model.Salaries.ISalariePoste salariePosteInstance,
            AlteTra.Model.PlanPaie.RechercheDate typeDate,
            AlteTra.Model.Bulletins.IBulletin bulletin,
            AlteTra.Model.PlanPaie.ElementEnum element,
            System.Boolean avecSigne,
            System.String codeRubrique,
            System.Boolean uniquementValide,
            System.Int32 numeroTrimestre,
            System.Int32 numeroAnnee)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // numeroTrimestre precedes numeroAnnee. Both are Int32, so reversing them compiles
                // without error. The documented range for the quarter is 1 to 4, and no check is
                // made here.
                return service.SalariePosteSommeTrimestrielleRubrique(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salariePosteInstance).RemoteKey, typeDate, Valdera.Proxy.Main.SbfRelay.GetRemoteKey(bulletin), element, avecSigne, codeRubrique, uniquementValide, numeroTrimestre, numeroAnnee);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Renvoie la somme de la rubrique sur l'ensemble des bulletins de paie sur la période comprise entre les deux dates
        /// </summary>
        /// <param name="salariePosteInstance">Objet métier " SalariePoste "./param>
        /// <param name="typeDate">TypeRechercheDate DU au to TypeRechercheDateELEMENT</param>
        /// <param name="element">Rubrique ou Element proprement dit(ex: nombre unité), enum ELEMENT</param>
        /// <param name="avecSigne">bool</param>
        /// <param name="codeRubrique">Code de la rubrique</param>
        /// <param name="uniquementValide">uniquement valide</param>
        /// <param name="dateDebut">date de début de recherche</param>
        /// <param name="dateFin">date de fin de recherche</param>
        /// <param name="moyenne">Type de moyenne à appliquer sur les bulletins du salarié:enum TypeMoyenneEnum</param>
        /// <returns>Somme de la rubrique sur la période comprise entre les deux dates</returns>
        public System.Decimal SalariePosteSommePeriodeRubrique(
            AlteTra.Model.Salaries.ISalariePoste salariePosteInstance,
            AlteTra.Model.PlanPaie.RechercheDate typeDate,
            AlteTra.Model.PlanPaie.ElementEnum element,
            System.Boolean avecSigne,
            System.String codeRubrique,
            System.Boolean uniquementValide,
            Valdera.Kernel.DateTime.UbiDate dateDebut,
            Valdera.Kernel.DateTime.UbiDate dateFin,
            AlteTra.Model.Salaries.TypeMoyenneEnum moyenne)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // The period sums take no bulletin. The range comes only from dateDebut and
                // dateFin, which are forwarded in that order along with the moyenne mode.
                return service.SalariePosteSommePeriodeRubrique(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salariePosteInstance).RemoteKey, typeDate, element, avecSigne, codeRubrique, uniquementValide, dateDebut, dateFin, moyenne);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Renvoie la somme du cumul sur l'ensemble des bulletins de paie de l'année en cours selon le type de recherche demandé.
        /// </summary>
        /// <param name="salariePosteInstance">Objet métier " SalariePoste "./param>
        /// <param name="typeDate">TypeRechercheDate DU au to TypeRechercheDateELEMENT</param>
        /// <param name="bulletin">Bulletin</param>
        /// <param name="selonSens">"si false somme la bas de casse sinon somme avec condition de sens"</param>
        /// <param name="codeCumul">Code cumul</param>
        /// <param name="uniquementValide">Valide</param>
        /// <param name="numeroAnnee">Année currante</param>
        /// <returns>decimal</returns>
        public System.Decimal SalariePosteSommeAnnuelleCumul(
            AlteTra.Model.Salaries.ISalariePoste salariePosteInstance,
            AlteTra.Model.PlanPaie.RechercheDate typeDate,
            AlteTra.Model.Bulletins.IBulletin bulletin,
            System.Boolean selonSens,
            System.String codeCumul,
            System.Boolean uniquementValide,
            System.Int32 numeroAnnee)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // selonSens is forwarded unchanged. How it changes the sum is decided by the
                // service.
                return service.SalariePosteSommeAnnuelleCumul(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salariePosteInstance).RemoteKey, typeDate, Valdera.Proxy.Main.SbfRelay.GetRemoteKey(bulletin), selonSens, codeCumul, uniquementValide, numeroAnnee);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Renvoie la somme du cumul sur l'ensemble des bulletins de paie du mois passé en paramètre ou l'année en cours selon le type de recherche demandé.
        /// </summary>
        /// <param name="salariePosteInstance">Objet métier " SalariePoste "./param>
        /// <param name="typeDate">TypeRechercheDate DU au to TypeRechercheDateELEMENT</param>
        /// <param name="bulletin">Bulletin</param>
        /// <param name="selonSens">"si false somme la bas de casse sinon somme avec condition de sens"</param>
        /// <param name="codeCumul">Code cumul</param>
        /// <param name="uniquementValide">Valide</param>
        /// <param name="numeroAnnee">Année currante</param>
        /// <param name="numeroMois">Mois currant</param>
        /// <returns>decimal</returns>
        public System.Decimal SalariePosteSommeMensuelleCumul(
            AlteTra.Model.Salaries.ISalariePoste salariePosteInstance,
            AlteTra.Model.PlanPaie.RechercheDate typeDate,
            AlteTra.Model.Bulletins.IBulletin bulletin,
            System.Boolean selonSens,
            System.String codeCumul,
            System.Boolean uniquementValide,
            System.Int32 numeroMois,
            System.Int32 numeroAnnee)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // numeroMois precedes numeroAnnee, as in SalariePosteSommeMensuelleRubrique. Both
                // are Int32, so swapped arguments compile silently.
                return service.SalariePosteSommeMensuelleCumul(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salariePosteInstance).RemoteKey, typeDate, Valdera.Proxy.Main.SbfRelay.GetRemoteKey(bulletin), selonSens, codeCumul, uniquementValide, numeroMois, numeroAnnee);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Renvoie la somme du cumul sur l'ensemble des bulletins de paie du trimestre passé en paramètre ou l'année en cours selon le type de recherche demandé.
        /// </summary>
        /// <param name="salariePosteInstance">Objet métier " SalariePoste "./param>
        /// <param name="typeDate">TypeRechercheDate DU au to TypeRechercheDateELEMENT</param>
        /// <param name="bulletin">Bulletin</param>
        /// <param name="selonSens">"si false somme la bas de casse sinon somme avec condition de sens"</param>
        /// <param name="codeCumul">Code du cumul</param>
        /// <param name="uniquementValide">Uniquement valide</param>
        /// <param name="numeroAnnee">Numéro de l'année</param>
        /// <param name="numeroTrimestre">Numéro du trimestre</param>
        /// <returns>decimal</returns>
        public System.Decimal SalariePosteSommeTrimestrielleCumul(
            AlteTra.Model.Salaries.ISalariePoste salariePosteInstance,
            AlteTra.Model.PlanPaie.RechercheDate typeDate,
            AlteTra.Model.Bulletins.IBulletin bulletin,
            System.Boolean selonSens,
            System.String codeCumul,
            System.Boolean uniquementValide,
            System.Int32 numeroTrimestre,
            System.Int32 numeroAnnee)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // numeroTrimestre precedes numeroAnnee. Both are Int32, so reversing them goes
                // unnoticed by the compiler.
                return service.SalariePosteSommeTrimestrielleCumul(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salariePosteInstance).RemoteKey, typeDate, Valdera.Proxy.Main.SbfRelay.GetRemoteKey(bulletin), selonSens, codeCumul, uniquementValide, numeroTrimestre, numeroAnnee);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Renvoie la somme du cumul sur l'ensemble des bulletins de paie sur la période comprise entre les deux dates.
        /// </summary>
        /// <param name="salariePosteInstance">Objet métier " SalariePoste "./param>
        /// <param name="typeDate">TypeRechercheDate DU au to TypeRechercheDateELEMENT</param>
        /// <param name="selonSens">"si false somme la bas de casse sinon somme avec condition de sens"</param>
        /// <param name="codeCumul">Code cumul</param>
        /// <param name="uniquementValide">Valide</param>
        /// <param name="dateDebut">date de début de période à sommé</param>
        /// <param name="dateFin">date de fin de période à sommé</param>
        /// <param name="moyenne">Type de moyenne à appliquer sur les bulletins du salarié:enum TypeMoyenneEnum</param>
        /// <returns>decimal</returns>
        public System.Decimal SalariePosteSommePeriodeCumul(
            AlteTra.Model.Salaries.ISalariePoste salariePosteInstance,
            AlteTra.Model.PlanPaie.RechercheDate typeDate,
            System.Boolean selonSens,
            System.String codeCumul,
            System.Boolean uniquementValide,
            Valdera.Kernel.DateTime.UbiDate dateDebut,
            Valdera.Kernel.DateTime.UbiDate dateFin,
            AlteTra.Model.Salaries.TypeMoyenneEnum moyenne)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // There is no bulletin argument, so the sum depends only on the date range and the
                // other filters. dateDebut must come before dateFin in the call.
                return service.SalariePosteSommePeriodeCumul(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salariePosteInstance).RemoteKey, typeDate, selonSens, codeCumul, uniquementValide, dateDebut, dateFin, moyenne);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Renvoie la somme annuelle de la variable que ce soit sur une rubrique, un élément, un cumul, une variable de tableau
        /// </summary>
        /// <param name="salariePosteInstance">Objet métier " SalariePoste "./param>
        /// <param name="typeDate">TypeRechercheDate DU au to TypeRechercheDateELEMENT</param>
        /// <param name="bulletin">Bulletin courant</param>
        /// <param name="aliasUnique">Variable</param>
        /// <param name="uniquementValide">uniquement valide</param>
        /// <param name="numeroAnnee">Année concernée</param>
        /// <returns>Somme de la variable sur l'année</returns>
        public System.Decimal SalariePosteSommeAnnuelleVariable(
            AlteTra.Model.Salaries.ISalariePoste salariePosteInstance,
            AlteTra.Model.PlanPaie.RechercheDate typeDate,
            AlteTra.Model.Bulletins.IBulletin bulletin,
            System.String aliasUnique,
            System.Boolean uniquementValide,
            System.Int32 numeroAnnee)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // The variable is identified by aliasUnique alone. The service resolves whether it
                // is a rubrique, element, cumul or table variable.
                return service.SalariePosteSommeAnnuelleVariable(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salariePosteInstance).RemoteKey, typeDate, Valdera.Proxy.Main.SbfRelay.GetRemoteKey(bulletin), aliasUnique, uniquementValide, numeroAnnee);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Renvoie la somme de la variable que ce soit sur une rubrique, un élément, un cumul, une variable de tableau
        /// </summary>
        /// <param name="salariePosteInstance">Objet métier " SalariePoste "./param>
        /// <param name="typeDate">TypeRechercheDate DU au to TypeRechercheDateELEMENT</param>
        /// <param name="bulletin">Bulletin courant</param>
        /// <param name="aliasUnique">Variable</param>
        /// <param name="uniquementValide">uniquement valide</param>
        /// <param name="numeroAnnee">Année concernée</param>
        /// <param name="numeroMois">Mois concernée</param>
        /// <returns>Somme de la variable sur le mois</returns>
        public System.Decimal SalariePosteSommeMensuelleVariable(
            AlteTra.Model.Salaries.ISalariePoste salariePosteInstance,
            AlteTra.Model.PlanPaie.RechercheDate typeDate,
            AlteTra.Model.Bulletins.IBulletin bulletin,
            System.String aliasUnique,
            System.Boolean uniquementValide,
            System.Int32 numeroMois,
            System.Int32 numeroAnnee)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // numeroMois precedes numeroAnnee, and both are Int32. The documentation lists the
                // year first, but the signature order is what counts.
                return service.SalariePosteSommeMensuelleVariable(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salariePosteInstance).RemoteKey, typeDate, Valdera.Proxy.Main.SbfRelay.GetRemoteKey(bulletin), aliasUnique, uniquementValide, numeroMois, numeroAnnee);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Renvoie la somme de la variable que ce soit sur une rubrique, un élément, un cumul ou une variable de tableau
        /// </summary>
        /// <param name="salariePosteInstance">Objet métier " SalariePoste "./param>
        /// <param name="typeDate">TypeRechercheDate DU au to TypeRechercheDateELEMENT</param>
        /// <param name="bulletin">Bulletin courant</param>
        /// <param name="aliasUnique">Variable</param>
        /// <param name="uniquementValide">uniquement valide</param>
        /// <param name="numeroAnnee">Année concernée</param>
        /// <param name="numeroTrimestre">Trimestre concernée</param>
        /// <returns>Somme de la variable sur le trimestre</returns>
        public System.Decimal SalariePosteSommeTrimestrielleVariable(
            AlteTra.Model.Salaries.ISalariePoste salariePosteInstance,
            AlteTra.Model.PlanPaie.RechercheDate typeDate,
            AlteTra.Model.Bulletins.IBulletin bulletin,
            System.String aliasUnique,
            System.Boolean uniquementValide,
            System.Int32 numeroTrimestre,
            System.Int32 numeroAnnee)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoting = base.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = (AlteTra.Model.Main.IPaieRemoteService)base.AllocService();
            try
            {
                // numeroTrimestre precedes numeroAnnee. Both are Int32, so a swapped call compiles
                // and queries a different quarter.
                return service.SalariePosteSommeTrimestrielleVariable(remoting, ((Valdera.Kernel.Meta.UbiBaseObject)salariePosteInstance).RemoteKey, typeDate, Valdera.Proxy.Main.SbfRelay.GetRemoteKey(bulletin), aliasUnique, uniquementValide, numeroTrimestre, numeroAnnee);
            }
            finally
            {
                base.FreeService(service);
            }
        }
    }
}
