/*
 * Relays payroll and declaration operations from client-side model objects to a remote paie
 * service, with one public method per operation. Every method runs the same sequence: it takes a
 * remoting context from GetContext, obtains an IPaieRemoteService through AllocService, makes
 * exactly one call on that service inside try, and hands the service back to FreeService in
 * finally. The object the operation acts on is cast to UbiBaseObject and sent as its RemoteKey,
 * and other model arguments of some methods go through GetRemoteKey. Model objects coming back
 * pass through GetProxy before being cast to their interface, while plain values, lists,
 * hashtables and ref error containers are passed along as given.
 */
namespace AlteTra.Velnefen.Main
{
    #region PaieRelay
    public partial class PaieRelay : Valdera.Proxy.Main.SbfRelay
    {
        #region Méthodes
        /// <summary>
        /// Forwards nouveauStatut and avecEnvoiFlux together with the key of dADSUInstance. The
        /// method returns nothing and takes no ref argument, so the caller learns of a failed
        /// remote operation only through an exception propagating out of the service call.
        /// </summary>
        public void DADSUFlagueStatut(AlteTra.Model.DeclarationDADSU.IDADSU dADSUInstance, AlteTra.Model.DeclarationDADSU.StatutDADSU nouveauStatut, System.Boolean avecEnvoiFlux)
        {
            // The context is fetched before a service is allocated and outside the try block, so
            // if GetContext throws, no service has been taken and FreeService is not reached.
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            // AllocService also sits outside the try block: if it throws, nothing was allocated,
            // and the finally block that releases the service is never entered.
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                // The cast is evaluated inside the try block. An instance that is not a
                // UbiBaseObject raises InvalidCastException, and a null instance casts to null and
                // then raises NullReferenceException when RemoteKey is read. In both cases the
                // finally block still frees the service.
                remoteService.DADSUFlagueStatut(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)dADSUInstance).RemoteKey, nouveauStatut, avecEnvoiFlux);
            }
            finally
            {
                // Runs after success and after any exception from the cast or the remote call, so
                // each AllocService in this class is matched by one FreeService per call.
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// Uses the same relay shape as DADSUFlagueStatut. idEnvoi is forwarded as given, with no
        /// null or empty check in this method, so such values reach the service unchanged.
        /// </summary>
        public void DADSUAjoutIdEnvoi(AlteTra.Model.DeclarationDADSU.IDADSU dADSUInstance, System.String idEnvoi)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                remoteService.DADSUAjoutIdEnvoi(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)dADSUInstance).RemoteKey, idEnvoi);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// dateDebut, dateFin and enDSN are sent in the order received. This relay does not compare
        /// the two dates, so a reversed range, such as a start after the end, reaches the service
        /// as is.
        /// </summary>
        public void SalarieDADSUGenereDonneesPourDS(AlteTra.Model.DeclarationDADSU.ISalarieDADSU salarieDADSUInstance, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, System.Boolean enDSN)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                // Only the instance is reduced to a key; the UbiDate values and the flag are
                // handed over as objects and values.
                remoteService.SalarieDADSUGenereDonneesPourDS(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)salarieDADSUInstance).RemoteKey, dateDebut, dateFin, enDSN);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// dernierJourTravaille is passed as a separate date next to the range. Nothing in this
        /// method requires it to fall between dateDebut and dateFin.
        /// </summary>
        public void SalarieDADSUGenereContratsTravailPourDSN(AlteTra.Model.DeclarationDADSU.ISalarieDADSU salarieDADSUInstance, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, Valdera.Kernel.DateTime.UbiDate dernierJourTravaille)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                // Argument order on the remote side matches the local parameter order, with the
                // context and the instance key placed first.
                remoteService.SalarieDADSUGenereContratsTravailPourDSN(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)salarieDADSUInstance).RemoteKey, dateDebut, dateFin, dernierJourTravaille);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// Takes two ISalarieDADSU values. The instance has its RemoteKey read through a direct
        /// cast, while salarieDADSU is converted with GetRemoteKey.
        /// </summary>
        public void SalarieDADSUGenerePenibilitePourDS(AlteTra.Model.DeclarationDADSU.ISalarieDADSU salarieDADSUInstance, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, AlteTra.Model.DeclarationDADSU.ISalarieDADSU salarieDADSU)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                // Because the two salarie arguments are keyed by different routes, a null
                // salarieDADSUInstance fails here on the RemoteKey read. What happens to a null
                // salarieDADSU depends on GetRemoteKey.
                remoteService.SalarieDADSUGenerePenibilitePourDS(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)salarieDADSUInstance).RemoteKey, dateDebut, dateFin, GetRemoteKey(salarieDADSU));
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// Sends a single dateValidite with the instance key; no range is involved, unlike the
        /// generation methods above.
        /// </summary>
        public void SalarieDADSUGenereChangementStatutConventionnel(AlteTra.Model.DeclarationDADSU.ISalarieDADSU salarieDADSUInstance, Valdera.Kernel.DateTime.UbiDate dateValidite)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                // The date is forwarded unchecked, so a default or empty UbiDate reaches the
                // service in the same form.
                remoteService.SalarieDADSUGenereChangementStatutConventionnel(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)salarieDADSUInstance).RemoteKey, dateValidite);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// Only the instance key is sent. The method has no other inputs and no return value, so
        /// anything the operation produces is not handed back to this caller.
        /// </summary>
        public void AttestationASSEDICGenererAttestation(AlteTra.Model.DeclarationASSEDIC.IAttestationASSEDIC attestationASSEDICInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                remoteService.AttestationASSEDICGenererAttestation(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)attestationASSEDICInstance).RemoteKey);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// editionLignePaiement is passed as the object itself, not reduced to a key through
        /// GetRemoteKey as salarie or etablissement arguments are elsewhere in this class.
        /// </summary>
        public void PaiementSalarieInitialiseEdition(AlteTra.Model.Paiements.IPaiementSalarie paiementSalarieInstance, AlteTra.Model.Paiements.IEditionLignePaiement editionLignePaiement)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                // Only paiementSalarieInstance goes through the UbiBaseObject cast; a null
                // editionLignePaiement is not caught here.
                remoteService.PaiementSalarieInitialiseEdition(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)paiementSalarieInstance).RemoteKey, editionLignePaiement);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// errors is passed by ref straight into the remote call. Whatever container the service
        /// leaves in that argument, including a replaced instance, is what the caller's variable
        /// holds after a normal return.
        /// </summary>
        public void PaiementEmetteurInitialiseEdition(AlteTra.Model.Paiements.IPaiementEmetteur paiementEmetteurInstance, AlteTra.Model.Paiements.IEditionEntetePaiement editionEntetePaiement, ref Valdera.Kernel.Core.UbiErrorContainer errors)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                // The edition object travels as an object, like editionLignePaiement in
                // PaiementSalarieInitialiseEdition, while the emetteur is sent as its key.
                remoteService.PaiementEmetteurInitialiseEdition(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)paiementEmetteurInstance).RemoteKey, editionEntetePaiement, ref errors);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// Returns the byte array produced by the service directly, with no copy and no length
        /// check, so a null or empty array reaches the caller unchanged. Errors come back through
        /// the ref container rather than through the return value.
        /// </summary>
        public System.Byte[] PaiementEmetteurGetFichierCFONB(AlteTra.Model.Paiements.IPaiementEmetteur paiementEmetteurInstance, ref Valdera.Kernel.Core.UbiErrorContainer errors)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                // The return expression is fully evaluated before finally runs. The array is
                // obtained first, the service is freed next, and only then does the caller receive
                // the result.
                return remoteService.PaiementEmetteurGetFichierCFONB(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)paiementEmetteurInstance).RemoteKey, ref errors);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// Mirrors PaiementEmetteurGetFichierCFONB but targets a different remote method; errors
        /// follows the same ref rules and the array is returned without inspection.
        /// </summary>
        public System.Byte[] PaiementEmetteurGetFichierSEPA(AlteTra.Model.Paiements.IPaiementEmetteur paiementEmetteurInstance, ref Valdera.Kernel.Core.UbiErrorContainer errors)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                // As in the CFONB method, FreeService runs after this value is computed and before
                // it reaches the caller.
                return remoteService.PaiementEmetteurGetFichierSEPA(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)paiementEmetteurInstance).RemoteKey, ref errors);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// listChargeEntete is an untyped Hashtable, so this relay cannot check its key or value
        /// types. filtreUtilisateurActif is forwarded as a plain flag.
        /// </summary>
        public void EtatChargesInitialiseEdition(AlteTra.Model.EtatsDePaie.IEtatCharges etatChargesInstance, System.Collections.Hashtable listChargeEntete, System.Boolean filtreUtilisateurActif)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                remoteService.EtatChargesInitialiseEdition(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)etatChargesInstance).RemoteKey, listChargeEntete, filtreUtilisateurActif);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// Same pattern as EtatChargesInitialiseEdition, but listeOrganismesEtEtablissements takes
        /// the place of the flag. Both the hashtable and that list are forwarded without
        /// conversion.
        /// </summary>
        public void EtatChargesInitialiseEditionDUCS(AlteTra.Model.EtatsDePaie.IEtatCharges etatChargesInstance, System.Collections.Hashtable listChargeEntete, AlteTra.Model.DeclarationDUCS.DUCSHelper.ListeOrganismesEtEtablissements listeOrganismesEtEtablissements)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                remoteService.EtatChargesInitialiseEditionDUCS(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)etatChargesInstance).RemoteKey, listChargeEntete, listeOrganismesEtEtablissements);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// The generic list is handed over as the same reference. This method neither reads nor
        /// rebuilds it, so a null or empty list reaches the service unchanged.
        /// </summary>
        public void LivreDePaieInitialiseEdition(AlteTra.Model.EtatsDePaie.ILivreDePaie livreDePaieInstance, System.Collections.Generic.List<AlteTra.Model.EtatsDePaie.IEtatLivreDePaieEntete> listEtatLivreDePaieEntete)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                remoteService.LivreDePaieInitialiseEdition(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)livreDePaieInstance).RemoteKey, listEtatLivreDePaieEntete);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// Same shape as LivreDePaieInitialiseEdition, with a list of IEtatPrepaDADSUEntete entries
        /// sent as the list itself.
        /// </summary>
        public void EtatPrepaDADSUInitialiseEdition(AlteTra.Model.EtatsDePaie.IEtatPrepaDADSU etatPrepaDADSUInstance, System.Collections.Generic.List<AlteTra.Model.EtatsDePaie.IEtatPrepaDADSUEntete> listEtatPrepaDadsuEntete)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                remoteService.EtatPrepaDADSUInitialiseEdition(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)etatPrepaDADSUInstance).RemoteKey, listEtatPrepaDadsuEntete);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// Same shape again: the IEtatFillonTepaEntete list is forwarded by reference, and only the
        /// instance is converted to a key.
        /// </summary>
        public void EtatFillonTepaInitialiseEdition(AlteTra.Model.EtatsDePaie.IEtatFillonTepa etatFillonTepaInstance, System.Collections.Generic.List<AlteTra.Model.EtatsDePaie.IEtatFillonTepaEntete> listEtatFillonTepaEntete)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                remoteService.EtatFillonTepaInitialiseEdition(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)etatFillonTepaInstance).RemoteKey, listEtatFillonTepaEntete);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// The result is typed Object and returned without inspection. Callers must cast it
        /// themselves; unlike methods that return model interfaces, this result does not pass
        /// through GetProxy.
        /// </summary>
        public System.Object ContratExterneGetInfoContrat(AlteTra.Model.LienPaieExterne.IContratExterne contratExterneInstance, System.String infoDemandee, Valdera.Kernel.DateTime.UbiDate dateDemandee, Valdera.Kernel.Collections.UbiList<AlteTra.Model.Salaries.ISalariePosteHistorique> historiquesSalariePoste, System.Boolean lectureSeule)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                // historiquesSalariePoste is an UbiList of model objects. It is sent as the list
                // itself, and its elements are not converted to keys one by one. infoDemandee,
                // dateDemandee and lectureSeule are forwarded as received.
                return remoteService.ContratExterneGetInfoContrat(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)contratExterneInstance).RemoteKey, infoDemandee, dateDemandee, historiquesSalariePoste, lectureSeule);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// errorContainer is passed by ref, so the caller reads any errors from that variable after
        /// return. Because the method is void, the container and exceptions are the only feedback.
        /// </summary>
        public void DUCSEnvoiEDI(AlteTra.Model.DeclarationDUCS.IDUCS dUCSInstance, ref Valdera.Kernel.Core.UbiErrorContainer errorContainer)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                remoteService.DUCSEnvoiEDI(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)dUCSInstance).RemoteKey, ref errorContainer);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// evaluationContext is passed as an object, and the String the service returns goes to the
        /// caller unchecked, null included.
        /// </summary>
        public System.String CodeDUCSGetCodeDeclaration(AlteTra.Model.DeclarationDUCS.ICodeDUCS codeDUCSInstance, AlteTra.Model.Script.DUCSEvaluationContext evaluationContext)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                return remoteService.CodeDUCSGetCodeDeclaration(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)codeDUCSInstance).RemoteKey, evaluationContext);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// Differs from CodeDUCSGetCodeDeclaration only in the remote method called; the arguments
        /// and the return handling are identical.
        /// </summary>
        public System.String CodeDUCSGetQualifiantSubstitutionMontant(AlteTra.Model.DeclarationDUCS.ICodeDUCS codeDUCSInstance, AlteTra.Model.Script.DUCSEvaluationContext evaluationContext)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                return remoteService.CodeDUCSGetQualifiantSubstitutionMontant(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)codeDUCSInstance).RemoteKey, evaluationContext);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// Same as CodeDUCSGetQualifiantSubstitutionMontant except for the remote method name, so
        /// the three CodeDUCS getters can be changed together.
        /// </summary>
        public System.String CodeDUCSGetQualifiantSubstitutionMontant2(AlteTra.Model.DeclarationDUCS.ICodeDUCS codeDUCSInstance, AlteTra.Model.Script.DUCSEvaluationContext evaluationContext)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                return remoteService.CodeDUCSGetQualifiantSubstitutionMontant2(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)codeDUCSInstance).RemoteKey, evaluationContext);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// typeContactDeclare is forwarded as a raw string with no check here, so an empty or
        /// duplicate value is not filtered out by this relay.
        /// </summary>
        public void ContactDeclarationAddTypeContactDeclare(AlteTra.Model.Declarations.IContactDeclaration contactDeclarationInstance, System.String typeContactDeclare)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                remoteService.ContactDeclarationAddTypeContactDeclare(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)contactDeclarationInstance).RemoteKey, typeContactDeclare);
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// The service result goes through GetProxy and is then cast to IContactDeclaration. That
        /// cast throws InvalidCastException if the proxy does not implement the interface, and
        /// passes null through if GetProxy yields null.
        /// </summary>
        public AlteTra.Model.Declarations.IContactDeclaration EtablissementDeclarationsGetContact(AlteTra.Model.Declarations.IEtablissementDeclarations etablissementDeclarationsInstance, AlteTra.Model.Declarations.TypeDeclarationEnum typeDeclaration)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                // The remote call, GetProxy and the cast all complete before finally, so the proxy
                // is built while the service is still allocated.
                return (AlteTra.Model.Declarations.IContactDeclaration)GetProxy(remoteService.EtablissementDeclarationsGetContact(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)etablissementDeclarationsInstance).RemoteKey, typeDeclaration));
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// etablissement is converted with GetRemoteKey, and the returned value goes through
        /// GetProxy before the cast to IEtablissement. This makes the method a key-in, proxy-out
        /// round trip.
        /// </summary>
        public AlteTra.Model.Dossier.IEtablissement ParametrageDeclarationEtablissementGetDeclarationEtablissement(AlteTra.Model.Declarations.IParametrageDeclarationEtablissement parametrageDeclarationEtablissementInstance, AlteTra.Model.Dossier.IEtablissement etablissement)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                return (AlteTra.Model.Dossier.IEtablissement)GetProxy(remoteService.ParametrageDeclarationEtablissementGetDeclarationEtablissement(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)parametrageDeclarationEtablissementInstance).RemoteKey, GetRemoteKey(etablissement)));
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// Takes only the instance key and returns the result wrapped by GetProxy, then cast to
        /// ITiersDeclarant, with the same null and cast rules as
        /// EtablissementDeclarationsGetContact.
        /// </summary>
        public AlteTra.Model.Declarations.ITiersDeclarant ParametrageDeclarationEtablissementGetTiersDeclarant(AlteTra.Model.Declarations.IParametrageDeclarationEtablissement parametrageDeclarationEtablissementInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                return (AlteTra.Model.Declarations.ITiersDeclarant)GetProxy(remoteService.ParametrageDeclarationEtablissementGetTiersDeclarant(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)parametrageDeclarationEtablissementInstance).RemoteKey));
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// ListeElementsCalculDonnee is returned as the service produces it, without GetProxy,
        /// unlike the methods above that return model interfaces.
        /// </summary>
        public AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElements(AlteTra.Model.Declarations.ICalculDonnee calculDonneeInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                return remoteService.CalculDonneeGetListeElements(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)calculDonneeInstance).RemoteKey);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// Same pattern as CalculDonneeGetListeElements, calling the remote Rubriques variant; the
        /// list type is the same.
        /// </summary>
        public AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsRubriques(AlteTra.Model.Declarations.ICalculDonnee calculDonneeInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                return remoteService.CalculDonneeGetListeElementsRubriques(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)calculDonneeInstance).RemoteKey);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// Calls the remote Variables variant and returns the same list type unchanged.
        /// </summary>
        public AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsVariables(AlteTra.Model.Declarations.ICalculDonnee calculDonneeInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                return remoteService.CalculDonneeGetListeElementsVariables(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)calculDonneeInstance).RemoteKey);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// Calls the remote Cumuls variant. Only the remote method name differs from the getters
        /// before it.
        /// </summary>
        public AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCumuls(AlteTra.Model.Declarations.ICalculDonnee calculDonneeInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                return remoteService.CalculDonneeGetListeElementsCumuls(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)calculDonneeInstance).RemoteKey);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// Calls the remote CumulsVariables variant; it is the last of the five getters sharing
        /// this shape.
        /// </summary>
        public AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCumulsVariables(AlteTra.Model.Declarations.ICalculDonnee calculDonneeInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                return remoteService.CalculDonneeGetListeElementsCumulsVariables(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)calculDonneeInstance).RemoteKey);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// Sends liste, of the same ListeElementsCalculDonnee type the getters above return, with
        /// errorContainer by ref. The list is forwarded as given.
        /// </summary>
        public void CalculDonneeSetListeElements(AlteTra.Model.Declarations.ICalculDonnee calculDonneeInstance, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee liste, ref Valdera.Kernel.Core.UbiErrorContainer errorContainer)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                remoteService.CalculDonneeSetListeElements(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)calculDonneeInstance).RemoteKey, liste, ref errorContainer);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// First of four CalculDonneeCalculeValeur overloads, told apart by parameter count: this
        /// form has 10 parameters and no bulletinsCouvrentPeriode flag. salarie and salariePoste go
        /// through GetRemoteKey, while the bulletin lists are sent as objects.
        /// </summary>
        public System.Decimal CalculDonneeCalculeValeur(AlteTra.Model.Declarations.ICalculDonnee calculDonneeInstance, AlteTra.Model.Salaries.ISalarie salarie, AlteTra.Model.Salaries.ISalariePoste salariePoste, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, System.String codesNatureUnite, System.String idContrat, AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, Valdera.Kernel.DateTime.UbiDate periodeRegularisation)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                // Each overload calls the remote overload with the same arguments in the same
                // order, adding the context and the keys. A new parameter here therefore needs a
                // remote overload with the identical sequence.
                return remoteService.CalculDonneeCalculeValeur(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)calculDonneeInstance).RemoteKey, GetRemoteKey(salarie), GetRemoteKey(salariePoste), dateDebut, dateFin, codesNatureUnite, idContrat, bulletinsRubriques, bulletinsVariables, periodeRegularisation);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// The 11-parameter overload adds bulletinsCouvrentPeriode between idContrat and
        /// bulletinsRubriques. Everything else matches the 10-parameter form.
        /// </summary>
        public System.Decimal CalculDonneeCalculeValeur(AlteTra.Model.Declarations.ICalculDonnee calculDonneeInstance, AlteTra.Model.Salaries.ISalarie salarie, AlteTra.Model.Salaries.ISalariePoste salariePoste, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, System.String codesNatureUnite, System.String idContrat, System.Boolean bulletinsCouvrentPeriode, AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, Valdera.Kernel.DateTime.UbiDate periodeRegularisation)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                return remoteService.CalculDonneeCalculeValeur(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)calculDonneeInstance).RemoteKey, GetRemoteKey(salarie), GetRemoteKey(salariePoste), dateDebut, dateFin, codesNatureUnite, idContrat, bulletinsCouvrentPeriode, bulletinsRubriques, bulletinsVariables, periodeRegularisation);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// The 12-parameter overload inserts codeRubriquePaie after idContrat. Here the sixth,
        /// seventh and eighth parameters are all strings, so a positional caller must know which
        /// overload it binds to.
        /// </summary>
        public System.Decimal CalculDonneeCalculeValeur(AlteTra.Model.Declarations.ICalculDonnee calculDonneeInstance, AlteTra.Model.Salaries.ISalarie salarie, AlteTra.Model.Salaries.ISalariePoste salariePoste, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, System.String codesNatureUnite, System.String idContrat, System.String codeRubriquePaie, System.Boolean bulletinsCouvrentPeriode, AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, Valdera.Kernel.DateTime.UbiDate periodeRegularisation)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                return remoteService.CalculDonneeCalculeValeur(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)calculDonneeInstance).RemoteKey, GetRemoteKey(salarie), GetRemoteKey(salariePoste), dateDebut, dateFin, codesNatureUnite, idContrat, codeRubriquePaie, bulletinsCouvrentPeriode, bulletinsRubriques, bulletinsVariables, periodeRegularisation);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// The 13-parameter overload puts codeNatureParent before idContrat and adds filtres just
        /// before periodeRegularisation. For example, strings "A", "B", "C" in the sixth to eighth
        /// positions give idContrat = "B" in the 12-parameter form but idContrat = "C" here.
        /// </summary>
        public System.Decimal CalculDonneeCalculeValeur(AlteTra.Model.Declarations.ICalculDonnee calculDonneeInstance, AlteTra.Model.Salaries.ISalarie salarie, AlteTra.Model.Salaries.ISalariePoste salariePoste, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, System.String codesNatureUnite, System.String codeNatureParent, System.String idContrat, System.Boolean bulletinsCouvrentPeriode, AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, System.String filtres, Valdera.Kernel.DateTime.UbiDate periodeRegularisation)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                // The argument order mirrors this overload's own parameter order, codeNatureParent
                // before idContrat, so the remote overload must expect the same sequence.
                return remoteService.CalculDonneeCalculeValeur(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)calculDonneeInstance).RemoteKey, GetRemoteKey(salarie), GetRemoteKey(salariePoste), dateDebut, dateFin, codesNatureUnite, codeNatureParent, idContrat, bulletinsCouvrentPeriode, bulletinsRubriques, bulletinsVariables, filtres, periodeRegularisation);
            }
            finally
            {
                // As in every method of the class, the service is released whether the calculation
                // returns a Decimal or throws.
                FreeService(remoteService);
            }
        }
        #endregion
    }
    #endregion
}
