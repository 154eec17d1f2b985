/*
 * Forwards payroll operations on companies, establishments, organisms, contracts, conventions,
 * rubriques and cumuls to a remote IPaieRemoteService, using one fixed call pattern. Each method
 * takes a context from GetContext, allocates a service with AllocService, and calls the matching
 * remote method with that context, the RemoteKey of the instance it was given, and any other
 * arguments. Plain values such as bool, string and long come back unchanged. Single objects are
 * passed through GetProxy and collections through GetCollection, then cast to the declared
 * interface or UbiList type. FreeService runs in a finally block, so each allocated service is
 * released whether the remote call returns or throws.
 */
namespace AlteTra.Velnefen.Main
{
    using System;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Remoting;
    using Valdera.Proxy.Main;
    using AlteTra.Model.Bulletins;
    using AlteTra.Model.Dossier;
    using AlteTra.Model.Declarations;
    using AlteTra.Model.Salaries;
    using AlteTra.Model.Main;
    using AlteTra.Model.PlanPaie;
    using AlteTra.Model.PlanPaie.Editions;
    using AlteTra.Model.DeclarationDUCS;
    using AlteTra.Model.InfosGlobales;
    using AlteTra.Service.ControlDsn;
    /// <summary>
    /// Représente une session Paie pour un Client code Client.
    /// </summary>
    /// <remarks>
    /// Ne créer qu'une relation par Client code client et par processus
    /// </remarks>
    public partial class PaieRelay : SbfRelay
    {
        /// <summary>
        /// Effectue un retour arrière avant de valider le nouvelle lorsque la date est inférieure à la date de début de validité.
        /// Les informations de création et modification sont remplis à partir du context.
        /// </summary>
        /// <param name="paieInstance">Objet Instance.</param>
        /// <param name="nomPropriete">Nom de la propriété à modifier.</param>
        /// <param name="dateFinValidite">Date de fin de validité de la valeur.</param>
        /// <param name="valeur">Nouvelle valeur.</param>
        /// <returns>
        /// Retourne : true si un retour arrière a été fait, false sinon.
        /// </returns>
        public bool PaieSetValeurAtDate(IPaieTransactable paieInstance, string nomPropriete, UbiDate dateFinValidite, object valeur)
        {
            // The context is taken before the service is allocated and outside the try. If
            // GetContext throws, nothing has been allocated yet and FreeService is never reached.
            UbiRemotingContext context = this.GetContext();
            // AllocService also sits outside the try. If it throws, the finally is not entered, so
            // FreeService is only ever handed a service that was actually allocated. Each
            // allocation is paired with exactly one FreeService on the same wsPaie.
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                // The cast to UbiBaseObject happens inside the try. A paieInstance that is not a
                // UbiBaseObject throws InvalidCastException, and a null one throws
                // NullReferenceException when RemoteKey is read; in both cases the finally still
                // frees the service. Only the key is sent, and the boolean from the remote call is
                // returned without change.
                return wsPaie.PaieSetValeurAtDate(context, ((UbiBaseObject)paieInstance).RemoteKey, nomPropriete, dateFinValidite, valeur);
            }
            finally
            {
                // This runs both on a normal return and on an exception, so a failing remote call
                // does not keep the service allocated. The exception still propagates to the
                // caller after FreeService.
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// errors is passed by ref, so the caller's variable must be definitely assigned before the
        /// call. Whatever the remote call leaves in it, including a different container instance,
        /// is what the caller sees afterwards. There is no return value; results come back only
        /// through errors or an exception.
        /// </summary>
        public void SocieteInitialiseRapportMigrationInterne(ISociete societeInstance, ref UbiErrorContainer errors)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                // The method's own ref parameter is forwarded by ref, so the remote call writes
                // into the caller's variable rather than into a local copy.
                wsPaie.SocieteInitialiseRapportMigrationInterne(context, ((UbiBaseObject)societeInstance).RemoteKey, ref errors);
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// Returns the remote boolean as is. Nothing is cached here, so every call allocates a
        /// service and makes a fresh round trip.
        /// </summary>
        public bool SocieteDsnPhase3DejaEnvoyee(ISociete societeInstance)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return wsPaie.SocieteDsnPhase3DejaEnvoyee(context, ((UbiBaseObject)societeInstance).RemoteKey);
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// This is a separate remote method from the phase-3 check above. A caller that needs both
        /// answers pays for two allocations and two calls, and each may reflect a different moment.
        /// </summary>
        public bool SocieteDsnDejaEnvoyee(ISociete societeInstance)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return wsPaie.SocieteDsnDejaEnvoyee(context, ((UbiBaseObject)societeInstance).RemoteKey);
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// The string comes back exactly as the service returned it. No null or empty check happens
        /// here, so the caller has to handle both cases.
        /// </summary>
        public string SocieteGetMessageIncomplet(ISociete societeInstance)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return wsPaie.SocieteGetMessageIncomplet(context, ((UbiBaseObject)societeInstance).RemoteKey);
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// This is a distinct remote call from the plain-text variant above. Fetching both forms
        /// means two round trips, which may observe different states of the company.
        /// </summary>
        public string SocieteGetMessageIncompletHtml(ISociete societeInstance)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return wsPaie.SocieteGetMessageIncompletHtml(context, ((UbiBaseObject)societeInstance).RemoteKey);
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// For collections, the raw remote result is wrapped by GetCollection and then cast through
        /// object to UbiList. The intermediate object cast makes this a run-time check: a result of
        /// another type throws InvalidCastException inside the try, and the service is still freed.
        /// </summary>
        public UbiList<IAssociationOrganismeRubrique> OrganismeGetAssociationsOrganismeRubrique(IOrganisme organismeInstance)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return (UbiList<IAssociationOrganismeRubrique>)(object)this.GetCollection(wsPaie.OrganismeGetAssociationsOrganismeRubrique(context, ((UbiBaseObject)organismeInstance).RemoteKey));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// Only the establishment is turned into a key; idOrganisme is sent as a Guid value.
        /// Guid.Empty is not filtered here and reaches the service as is.
        /// </summary>
        public IAssociationEtablissementOrganisme EtablissementGetAssociationEtablissementOrganismeByOrganisme(IEtablissement etablissementInstance, System.Guid idOrganisme)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                // For single objects, the remote result goes through GetProxy and is then cast to
                // the interface. If GetProxy yields null, the cast keeps it null, so a missing
                // association reaches the caller as null rather than as an exception.
                return (IAssociationEtablissementOrganisme)this.GetProxy(wsPaie.EtablissementGetAssociationEtablissementOrganismeByOrganisme(context, ((UbiBaseObject)etablissementInstance).RemoteKey, idOrganisme));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// typeDeclaration is forwarded without any range check, so an enum value outside the
        /// declared members also reaches the service unchanged.
        /// </summary>
        public IEtablissementContact EtablissementGetContactDeclaration(IEtablissement etablissementInstance, TypeDeclarationEnum typeDeclaration)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return (IEtablissementContact)this.GetProxy(wsPaie.EtablissementGetContactDeclaration(context, ((UbiBaseObject)etablissementInstance).RemoteKey, typeDeclaration));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// This and the next two methods each call their own remote method on the same key. The
        /// three message variants are never derived from one another in this code.
        /// </summary>
        public string EtablissementGetMessageIncomplet(IEtablissement etablissementInstance)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return wsPaie.EtablissementGetMessageIncomplet(context, ((UbiBaseObject)etablissementInstance).RemoteKey);
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        public string EtablissementGetMessageIncompletHtml(IEtablissement etablissementInstance)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return wsPaie.EtablissementGetMessageIncompletHtml(context, ((UbiBaseObject)etablissementInstance).RemoteKey);
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// The result is returned without change, like the other message variants; any difference
        /// between this variant and the others comes from the service.
        /// </summary>
        public string EtablissementGetMessageIncompletSansAvertissement(IEtablissement etablissementInstance)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return wsPaie.EtablissementGetMessageIncompletSansAvertissement(context, ((UbiBaseObject)etablissementInstance).RemoteKey);
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// The flag comes straight from the service. It is not computed from the message methods
        /// above, so the two can be queried independently.
        /// </summary>
        public bool EtablissementIsIncomplet(IEtablissement etablissementInstance)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return wsPaie.EtablissementIsIncomplet(context, ((UbiBaseObject)etablissementInstance).RemoteKey);
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// This is a separate remote method from EtablissementIsIncomplet. Both flags travel back
        /// unchanged, and nothing here combines them.
        /// </summary>
        public bool EtablissementIsIncompletParametrable(IEtablissement etablissementInstance)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return wsPaie.EtablissementIsIncompletParametrable(context, ((UbiBaseObject)etablissementInstance).RemoteKey);
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// Two keys are built in different ways: the contract through the UbiBaseObject cast and
        /// salariePoste through GetRemoteKey.
        /// </summary>
        public bool DossierContratSocialRubriqueDejaAffectee(IDossierContratSocial dossierContratSocialInstance, ISalariePoste salariePoste)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                // Arguments are evaluated left to right. If the contract cast throws,
                // GetRemoteKey(salariePoste) is never called, and the service is freed by the
                // finally.
                return wsPaie.DossierContratSocialRubriqueDejaAffectee(context, ((UbiBaseObject)dossierContratSocialInstance).RemoteKey, GetRemoteKey(salariePoste));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// The string result is returned exactly as received, with no interpretation or null
        /// handling in the relay.
        /// </summary>
        public string DossierContratSocialCheckModePaiementByEtablissement(IDossierContratSocial dossierContratSocialInstance)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return wsPaie.DossierContratSocialCheckModePaiementByEtablissement(context, ((UbiBaseObject)dossierContratSocialInstance).RemoteKey);
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// The bilan comes back as a string computed by the service; the relay only supplies the
        /// key and frees the service afterwards.
        /// </summary>
        public string CompteRenduMetierPasGetBilanAsString(ICompteRenduMetierPas compteRenduMetierPasInstance)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return wsPaie.CompteRenduMetierPasGetBilanAsString(context, ((UbiBaseObject)compteRenduMetierPasInstance).RemoteKey);
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// This lookup mirrors StatutConventionnelGetAssociationConventionStatutByConvention below.
        /// Here the convention is the instance and the statut is given by Guid; both return the
        /// same association type through GetProxy.
        /// </summary>
        public IAssociationConventionStatut ConventionCollectiveGetAssociationConventionStatutByStatut(
            IConventionCollective conventionCollectiveInstance, System.Guid idStatut)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return (IAssociationConventionStatut)this.GetProxy(wsPaie.ConventionCollectiveGetAssociationConventionStatutByStatut(context, ((UbiBaseObject)conventionCollectiveInstance).RemoteKey, idStatut));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// This is the reverse direction of the lookup above: the statut supplies the remote key
        /// and the convention is identified only by idConvention.
        /// </summary>
        public IAssociationConventionStatut StatutConventionnelGetAssociationConventionStatutByConvention(
            IStatutConventionnel statutConventionnelInstance, System.Guid idConvention)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return (IAssociationConventionStatut)this.GetProxy(wsPaie.StatutConventionnelGetAssociationConventionStatutByConvention(context, ((UbiBaseObject)statutConventionnelInstance).RemoteKey, idConvention));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// Both enum filters are passed through unchanged. The resulting list follows the same
        /// GetCollection-then-cast path, so a mismatched result type throws InvalidCastException.
        /// </summary>
        public UbiList<IRubriqueReelleDto> RubriqueChercheRubriquesReellesLiees(IRubrique rubriqueInstance, TypeProfilEnum typeProfil, TousProfilsEnum typeListe)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return (UbiList<IRubriqueReelleDto>)(object)this.GetCollection(wsPaie.RubriqueChercheRubriquesReellesLiees(context, ((UbiBaseObject)rubriqueInstance).RemoteKey, typeProfil, typeListe));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// This is a void command, so success shows only as the absence of an exception. The
        /// instance is identified by its remote key, the other rubrique only by idRubrique, and
        /// totale is forwarded without change.
        /// </summary>
        public void RubriqueRecopie(IRubrique rubriqueInstance, System.Guid idRubrique, bool totale)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                wsPaie.RubriqueRecopie(context, ((UbiBaseObject)rubriqueInstance).RemoteKey, idRubrique, totale);
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        public IAssociationGroupeRubrique RubriqueGetAssociationGroupeRubriqueByGroupe(IRubrique rubriqueInstance, System.Guid idGroupe)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return (IAssociationGroupeRubrique)this.GetProxy(wsPaie.RubriqueGetAssociationGroupeRubriqueByGroupe(context, ((UbiBaseObject)rubriqueInstance).RemoteKey, idGroupe));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// Only rubriqueInstance is reduced to its key. etatRubriques is passed as the object
        /// itself, so it crosses to the service in whatever form the remoting layer gives that
        /// argument.
        /// </summary>
        public void RubriqueInitialiseEdition(IRubrique rubriqueInstance, IListeRubriques etatRubriques)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                wsPaie.RubriqueInitialiseEdition(context, ((UbiBaseObject)rubriqueInstance).RemoteKey, etatRubriques);
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// filtreVersion is forwarded as is. The flag's effect on which associations are returned
        /// is decided by the service, not here.
        /// </summary>
        public UbiList<IAssociationCumulRub> RubriqueGetAssociationsCumulRub(IRubrique rubriqueInstance, bool filtreVersion)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return (UbiList<IAssociationCumulRub>)(object)this.GetCollection(wsPaie.RubriqueGetAssociationsCumulRub(context, ((UbiBaseObject)rubriqueInstance).RemoteKey, filtreVersion));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// This has the same shape as the cumul association query above, but calls a separate
        /// remote method and returns profile associations.
        /// </summary>
        public UbiList<IAssociationProfilRub> RubriqueGetAssociationsProfilRub(IRubrique rubriqueInstance, bool filtreVersion)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return (UbiList<IAssociationProfilRub>)(object)this.GetCollection(wsPaie.RubriqueGetAssociationsProfilRub(context, ((UbiBaseObject)rubriqueInstance).RemoteKey, filtreVersion));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// Elements are fetched by their own remote method, independent of the association list
        /// above, even though both take the same arguments.
        /// </summary>
        public UbiList<IElementProfilRub> RubriqueGetElementsProfilRub(IRubrique rubriqueInstance, bool filtreVersion)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return (UbiList<IElementProfilRub>)(object)this.GetCollection(wsPaie.RubriqueGetElementsProfilRub(context, ((UbiBaseObject)rubriqueInstance).RemoteKey, filtreVersion));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// This returns the cumuls themselves rather than the association objects from
        /// RubriqueGetAssociationsCumulRub.
        /// </summary>
        public UbiList<ICumul> RubriqueGetCumuls(IRubrique rubriqueInstance, bool filtreVersion)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return (UbiList<ICumul>)(object)this.GetCollection(wsPaie.RubriqueGetCumuls(context, ((UbiBaseObject)rubriqueInstance).RemoteKey, filtreVersion));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// This returns IProfil objects; the next method returns the same element type from a
        /// different remote method.
        /// </summary>
        public UbiList<IProfil> RubriqueGetProfils(IRubrique rubriqueInstance, bool filtreVersion)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return (UbiList<IProfil>)(object)this.GetCollection(wsPaie.RubriqueGetProfils(context, ((UbiBaseObject)rubriqueInstance).RemoteKey, filtreVersion));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// Because this and RubriqueGetProfils share a return type, the two lists can only be told
        /// apart by which method produced them.
        /// </summary>
        public UbiList<IProfil> RubriqueGetProfilsModificateurs(IRubrique rubriqueInstance, bool filtreVersion)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return (UbiList<IProfil>)(object)this.GetCollection(wsPaie.RubriqueGetProfilsModificateurs(context, ((UbiBaseObject)rubriqueInstance).RemoteKey, filtreVersion));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// The bulletin is turned into a key with GetRemoteKey, which is evaluated after the
        /// rubrique cast. The code object is then wrapped through GetProxy.
        /// </summary>
        public ICodeDUCS RubriqueGetCodeDUCS(IRubrique rubriqueInstance, IBulletin bulletin)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return (ICodeDUCS)this.GetProxy(wsPaie.RubriqueGetCodeDUCS(context, ((UbiBaseObject)rubriqueInstance).RemoteKey, GetRemoteKey(bulletin)));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// This follows the same argument order as the DUCS code lookup, but calls a separate
        /// remote method and returns an organism proxy.
        /// </summary>
        public IOrganisme RubriqueGetOrganisme(IRubrique rubriqueInstance, IBulletin bulletin)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return (IOrganisme)this.GetProxy(wsPaie.RubriqueGetOrganisme(context, ((UbiBaseObject)rubriqueInstance).RemoteKey, GetRemoteKey(bulletin)));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// Unlike RubriqueGetCodeDUCS, the result here is a plain string that bypasses GetProxy and
        /// is returned as received.
        /// </summary>
        public string RubriqueGetCodeDUCSRetraite(IRubrique rubriqueInstance, IBulletin bulletin)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return wsPaie.RubriqueGetCodeDUCSRetraite(context, ((UbiBaseObject)rubriqueInstance).RemoteKey, GetRemoteKey(bulletin));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// All seven strings are ref parameters, so each must be assigned by the caller before the
        /// call. After it returns, each holds whatever the service left in it; the boolean result
        /// is separate from those values.
        /// </summary>
        public bool RubriqueGetCodesRetraite(IRubrique rubriqueInstance, IBulletin bulletin,
            ref string cpn, ref string cpi,
            ref string qualifiantAssiette, ref string codeAssiette,
            ref string qualifiantCotisation, ref string codeCSC,
            ref string qualifiantAGFFAPEC)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                // The seven ref arguments are forwarded in the same order as they are declared.
                // Since all are strings, reordering either list would still compile but would
                // silently swap codes, for example putting the cpn value into cpi.
                return wsPaie.RubriqueGetCodesRetraite(context, ((UbiBaseObject)rubriqueInstance).RemoteKey, GetRemoteKey(bulletin), ref cpn, ref cpi, ref qualifiantAssiette, ref codeAssiette, ref qualifiantCotisation, ref codeCSC, ref qualifiantAGFFAPEC);
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// The long is returned directly, with no wrapping and no range adjustment in the relay.
        /// </summary>
        public long RubriqueGetOrdreRubriqueCliente(IRubrique rubriqueInstance)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return wsPaie.RubriqueGetOrdreRubriqueCliente(context, ((UbiBaseObject)rubriqueInstance).RemoteKey);
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// idRubrique is sent as a Guid while the cumul travels as a remote key; the single
        /// association comes back through GetProxy and can be null.
        /// </summary>
        public IAssociationCumulRub CumulGetAssociationCumulRubByRubrique(ICumul cumulInstance, System.Guid idRubrique)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return (IAssociationCumulRub)this.GetProxy(wsPaie.CumulGetAssociationCumulRubByRubrique(context, ((UbiBaseObject)cumulInstance).RemoteKey, idRubrique));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// This is the same pattern as the rubrique lookup above, keyed on a sub-cumul Guid
        /// instead, and it returns a different association type.
        /// </summary>
        public IAssociationCumulSousCumul CumulGetAssociationCumulSousCumulBySousCumul(ICumul cumulInstance, System.Guid idSousCumul)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return (IAssociationCumulSousCumul)this.GetProxy(wsPaie.CumulGetAssociationCumulSousCumulBySousCumul(context, ((UbiBaseObject)cumulInstance).RemoteKey, idSousCumul));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// As with RubriqueInitialiseEdition, only the cumul is reduced to a key; cumulEntete is
        /// passed as the object itself. No result is returned.
        /// </summary>
        public void CumulInitialiseEdition(ICumul cumulInstance, IListeCumulsRubriques cumulEntete)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                wsPaie.CumulInitialiseEdition(context, ((UbiBaseObject)cumulInstance).RemoteKey, cumulEntete);
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// This queries the same association type as RubriqueGetAssociationsCumulRub, but from the
        /// cumul side, through its own remote method.
        /// </summary>
        public UbiList<IAssociationCumulRub> CumulGetAssociationsCumulRub(ICumul cumulInstance, bool filtreVersion)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return (UbiList<IAssociationCumulRub>)(object)this.GetCollection(wsPaie.CumulGetAssociationsCumulRub(context, ((UbiBaseObject)cumulInstance).RemoteKey, filtreVersion));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// This and the next method return the same element type from two different remote methods,
        /// one for each direction of the cumul and sub-cumul link.
        /// </summary>
        public UbiList<IAssociationCumulSousCumul> CumulGetAssociationsCumulSousCumul(ICumul cumulInstance, bool filtreVersion)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return (UbiList<IAssociationCumulSousCumul>)(object)this.GetCollection(wsPaie.CumulGetAssociationsCumulSousCumul(context, ((UbiBaseObject)cumulInstance).RemoteKey, filtreVersion));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// The cumul is the same kind of key as above; only the remote method name differs, so the
        /// service decides which side of the association the instance occupies.
        /// </summary>
        public UbiList<IAssociationCumulSousCumul> CumulGetAssociationsSousCumulCumul(ICumul cumulInstance, bool filtreVersion)
        {
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return (UbiList<IAssociationCumulSousCumul>)(object)this.GetCollection(wsPaie.CumulGetAssociationsSousCumulCumul(context, ((UbiBaseObject)cumulInstance).RemoteKey, filtreVersion));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }

        /// <summary>
        /// Cumul rubrique pour depot de 12.2.
        /// </summary>
        public UbiList<IRubrique> CumulGetRubriquesAssociees(ICumul cumulInstance, bool filtreVersion)
        {
            // This follows the same context, allocate, call and free order as every other method.
            // The returned rubriques are cast through object to UbiList, and filtreVersion is
            // forwarded unchanged.
            UbiRemotingContext context = this.GetContext();
            IPaieRemoteService wsPaie = this.AllocService();
            try
            {
                return (UbiList<IRubrique>)(object)this.GetCollection(wsPaie.CumulGetRubriquesAssociees(context, ((UbiBaseObject)cumulInstance).RemoteKey, filtreVersion));
            }
            finally
            {
                this.FreeService(wsPaie);
            }
        }
    }
}
