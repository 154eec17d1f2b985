/*
 * Forwards remote calls to model objects that are addressed by remote keys, with one public method
 * per model operation. Each method wraps its work in a RemoteCall and turns the incoming
 * UbiRemoteKey back into a local object with ResolveRemoteKey. It then casts that object to the
 * model interface it expects and calls the matching model method with the remaining arguments
 * unchanged. Results leave in one of three forms: plain values and strings as returned, model
 * collections through ToRemoteCollection, and single model objects through GetRemoteKey, so
 * callers receive keys rather than the objects themselves. Any exception is stored on the
 * RemoteCall and replaced by the exception RemotingException builds from the context.
 */
using Valdera.Kernel.Remoting;

namespace AlteTra.Velnefen.Main {
	/// <summary>
	/// Represents the actual agent which implements the remote interface.
	/// </summary>
	public sealed partial class PaieRemoteAgent {
		/// <summary>
		/// Reads the named property as of dateDemandee, and historiques is forwarded to the model
		/// untouched. The value comes back typed as object and is returned without conversion to a
		/// remote form, unlike the collection and entity results elsewhere in this class.
		/// </summary>
		public object PaieGetValeurAtDate(UbiRemotingContext context, UbiRemoteKey paieInstanceKey, System.String nomPropriete, Valdera.Kernel.DateTime.UbiDate dateDemandee, System.Collections.IEnumerable historiques)
		{
			// Every entry point follows the same shape. It opens a RemoteCall tagged Velnefen,
			// resolves the key, delegates to the model and, on failure, records the error before
			// rethrowing. New operations should keep this order so that every call is tracked the
			// same way.
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				// The try covers both key resolution and the model call. A key that resolves to an
				// incompatible type fails the cast with an InvalidCastException and is reported
				// through the same catch as a model error.
				try
				{
					AlteTra.Model.Main.IPaieTransactable localPaieInstance = (AlteTra.Model.Main.IPaieTransactable)ResolveRemoteKey(paieInstanceKey);
					return localPaieInstance.GetValeurAtDate(nomPropriete, dateDemandee, historiques);
				}
				catch (System.Exception err)
				{
					// The exception is recorded inside the using block, so it is set on remoteCall
					// before remoteCall is disposed as the thrown exception leaves the block.
					remoteCall.Exception = err;
					// The caller sees whatever exception RemotingException returns for this
					// context, not necessarily err itself. err is handed to RemotingException and
					// is also kept on remoteCall.
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// Writes valeur for the named property with dateFinValidite as the given date and passes
		/// back the model's Boolean outcome as is. Value types arrive boxed in valeur and are
		/// forwarded without any conversion here.
		/// </summary>
		public System.Boolean PaieSetValeurAtDate(UbiRemotingContext context, UbiRemoteKey paieInstanceKey, System.String nomPropriete, Valdera.Kernel.DateTime.UbiDate dateFinValidite, System.Object valeur)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.Main.IPaieTransactable localPaieInstance = (AlteTra.Model.Main.IPaieTransactable)ResolveRemoteKey(paieInstanceKey);
					return localPaieInstance.SetValeurAtDate(nomPropriete, dateFinValidite, valeur);
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// errors is passed by ref straight into the model, so whatever the model leaves in it,
		/// including a reassigned container, is what this method's caller sees once the call
		/// returns normally.
		/// </summary>
		public void SocieteInitialiseRapportMigrationInterne(UbiRemotingContext context, UbiRemoteKey societeInstanceKey, ref Valdera.Kernel.Core.UbiErrorContainer errors)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.Dossier.ISociete localSocieteInstance = (AlteTra.Model.Dossier.ISociete)ResolveRemoteKey(societeInstanceKey);
					// No value is returned, so the only results of this call are what ends up in
					// errors.
					localSocieteInstance.InitialiseRapportMigrationInterne(ref errors);
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}

        /// <summary>
        /// The model's answer is returned unchanged. A false result and a failure stay distinct,
        /// because failures surface as the exception thrown from the catch and never as false.
        /// </summary>
        public bool SocieteDsnPhase3DejaEnvoyee(UbiRemotingContext context, UbiRemoteKey societeInstanceKey)
        {
            using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
            {
                try
                {
                    AlteTra.Model.Dossier.ISociete localSocieteInstance = (AlteTra.Model.Dossier.ISociete)ResolveRemoteKey(societeInstanceKey);
                    return localSocieteInstance.DsnPhase3DejaEnvoyee();
                }
                catch (System.Exception err)
                {
                    remoteCall.Exception = err;
                    throw RemotingException(context, err);
                }
            }
        }
        /// <summary>
        /// This is a separate entry point from SocieteDsnPhase3DejaEnvoyee: both resolve the same
        /// interface but call different model checks, so callers choose the check by method rather
        /// than by argument.
        /// </summary>
        public bool SocieteDsnDejaEnvoyee(UbiRemotingContext context, UbiRemoteKey societeInstanceKey)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.Dossier.ISociete localSocieteInstance = (AlteTra.Model.Dossier.ISociete)ResolveRemoteKey(societeInstanceKey);
					return localSocieteInstance.DsnDejaEnvoyee();
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// Returns the model's message string as produced. No formatting or null handling happens
		/// here, so an empty or null message from the model reaches the caller the same way.
		/// </summary>
		public System.String SocieteGetMessageIncomplet(UbiRemotingContext context, UbiRemoteKey societeInstanceKey)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.Dossier.ISociete localSocieteInstance = (AlteTra.Model.Dossier.ISociete)ResolveRemoteKey(societeInstanceKey);
					return localSocieteInstance.GetMessageIncomplet();
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// Uses the same lookup as SocieteGetMessageIncomplet but calls the model's Html variant.
		/// The string is passed through without any escaping added at this layer.
		/// </summary>
		public System.String SocieteGetMessageIncompletHtml(UbiRemotingContext context, UbiRemoteKey societeInstanceKey)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.Dossier.ISociete localSocieteInstance = (AlteTra.Model.Dossier.ISociete)ResolveRemoteKey(societeInstanceKey);
					return localSocieteInstance.GetMessageIncompletHtml();
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// The model's association collection is converted with ToRemoteCollection before it is
		/// returned, so callers receive a UbiRemoteCollection instead of the model's own collection
		/// type.
		/// </summary>
		public Valdera.Kernel.Remoting.UbiRemoteCollection OrganismeGetAssociationsOrganismeRubrique(UbiRemotingContext context, UbiRemoteKey organismeInstanceKey)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.Dossier.IOrganisme localOrganismeInstance = (AlteTra.Model.Dossier.IOrganisme)ResolveRemoteKey(organismeInstanceKey);
					return localOrganismeInstance.GetAssociationsOrganismeRubrique().ToRemoteCollection();
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// Looks up one association by idOrganisme and returns it as a key built by GetRemoteKey.
		/// The caller can pass that key back to any entry point here that takes a UbiRemoteKey.
		/// </summary>
		public Valdera.Kernel.Remoting.UbiRemoteKey EtablissementGetAssociationEtablissementOrganismeByOrganisme(UbiRemotingContext context, UbiRemoteKey etablissementInstanceKey, System.Guid idOrganisme)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.Dossier.IEtablissement localEtablissementInstance = (AlteTra.Model.Dossier.IEtablissement)ResolveRemoteKey(etablissementInstanceKey);
					return GetRemoteKey(localEtablissementInstance.GetAssociationEtablissementOrganismeByOrganisme(idOrganisme));
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// typeDeclaration selects which contact the model returns. The resulting object goes out
		/// as a key, like the other single-object lookups in this class.
		/// </summary>
		public Valdera.Kernel.Remoting.UbiRemoteKey EtablissementGetContactDeclaration(UbiRemotingContext context, UbiRemoteKey etablissementInstanceKey, AlteTra.Model.Declarations.TypeDeclarationEnum typeDeclaration)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.Dossier.IEtablissement localEtablissementInstance = (AlteTra.Model.Dossier.IEtablissement)ResolveRemoteKey(etablissementInstanceKey);
					return GetRemoteKey(localEtablissementInstance.GetContactDeclaration(typeDeclaration));
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// Message text for an Etablissement. It and the two string variants that follow, Html and
		/// SansAvertissement, are each a one-to-one call to the model method of the same name.
		/// </summary>
		public System.String EtablissementGetMessageIncomplet(UbiRemotingContext context, UbiRemoteKey etablissementInstanceKey)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.Dossier.IEtablissement localEtablissementInstance = (AlteTra.Model.Dossier.IEtablissement)ResolveRemoteKey(etablissementInstanceKey);
					return localEtablissementInstance.GetMessageIncomplet();
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// Same resolution as EtablissementGetMessageIncomplet. Only the model method called
		/// differs, and its string is returned untouched.
		/// </summary>
		public System.String EtablissementGetMessageIncompletHtml(UbiRemotingContext context, UbiRemoteKey etablissementInstanceKey)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.Dossier.IEtablissement localEtablissementInstance = (AlteTra.Model.Dossier.IEtablissement)ResolveRemoteKey(etablissementInstanceKey);
					return localEtablissementInstance.GetMessageIncompletHtml();
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// Calls the SansAvertissement variant of the message. No filtering is done here, so any
		/// difference from the plain message comes from the model.
		/// </summary>
		public System.String EtablissementGetMessageIncompletSansAvertissement(UbiRemotingContext context, UbiRemoteKey etablissementInstanceKey)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.Dossier.IEtablissement localEtablissementInstance = (AlteTra.Model.Dossier.IEtablissement)ResolveRemoteKey(etablissementInstanceKey);
					return localEtablissementInstance.GetMessageIncompletSansAvertissement();
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// Boolean counterpart to the message methods. It calls IsIncomplet on its own, so a caller
		/// that needs both the flag and the text makes two remote calls, each with its own
		/// RemoteCall and key resolution.
		/// </summary>
		public System.Boolean EtablissementIsIncomplet(UbiRemotingContext context, UbiRemoteKey etablissementInstanceKey)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.Dossier.IEtablissement localEtablissementInstance = (AlteTra.Model.Dossier.IEtablissement)ResolveRemoteKey(etablissementInstanceKey);
					return localEtablissementInstance.IsIncomplet();
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// Calls IsIncompletParametrable, which is a separate model call from IsIncomplet. Neither
		/// flag is derived from the other here.
		/// </summary>
		public System.Boolean EtablissementIsIncompletParametrable(UbiRemotingContext context, UbiRemoteKey etablissementInstanceKey)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.Dossier.IEtablissement localEtablissementInstance = (AlteTra.Model.Dossier.IEtablissement)ResolveRemoteKey(etablissementInstanceKey);
					return localEtablissementInstance.IsIncompletParametrable();
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// Resolves two keys, the contract instance first and then the salarie poste. If either
		/// fails to resolve or cast, the model is not called and the failure goes through the
		/// catch.
		/// </summary>
		public System.Boolean DossierContratSocialRubriqueDejaAffectee(UbiRemotingContext context, UbiRemoteKey dossierContratSocialInstanceKey, UbiRemoteKey salariePosteKey)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.Dossier.IDossierContratSocial localDossierContratSocialInstance = (AlteTra.Model.Dossier.IDossierContratSocial)ResolveRemoteKey(dossierContratSocialInstanceKey);
					// Casting to ISalariePoste means a key for any other model type fails here,
					// before RubriqueDejaAffectee runs.
					AlteTra.Model.Salaries.ISalariePoste localSalariePoste = (AlteTra.Model.Salaries.ISalariePoste)ResolveRemoteKey(salariePosteKey);
					return localDossierContratSocialInstance.RubriqueDejaAffectee(localSalariePoste);
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// Returns the check's string result unchanged. This entry point takes no arguments beyond
		/// the key, so everything the check uses comes from the resolved instance.
		/// </summary>
		public System.String DossierContratSocialCheckModePaiementByEtablissement(UbiRemotingContext context, UbiRemoteKey dossierContratSocialInstanceKey)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.Dossier.IDossierContratSocial localDossierContratSocialInstance = (AlteTra.Model.Dossier.IDossierContratSocial)ResolveRemoteKey(dossierContratSocialInstanceKey);
					return localDossierContratSocialInstance.CheckModePaiementByEtablissement();
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// Returns the report summary as a string built by the model. No caching happens here, so
		/// each call costs a key resolution and a fresh model call.
		/// </summary>
		public System.String CompteRenduMetierPasGetBilanAsString(UbiRemotingContext context, UbiRemoteKey compteRenduMetierPasInstanceKey)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.Dossier.ICompteRenduMetierPas localCompteRenduMetierPasInstance = (AlteTra.Model.Dossier.ICompteRenduMetierPas)ResolveRemoteKey(compteRenduMetierPasInstanceKey);
					return localCompteRenduMetierPasInstance.GetBilanAsString();
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// Mirror of StatutConventionnelGetAssociationConventionStatutByConvention. This side
		/// starts from the convention and searches by idStatut, and both return the association as
		/// a key.
		/// </summary>
		public Valdera.Kernel.Remoting.UbiRemoteKey ConventionCollectiveGetAssociationConventionStatutByStatut(UbiRemotingContext context, UbiRemoteKey conventionCollectiveInstanceKey, System.Guid idStatut)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.InfosGlobales.IConventionCollective localConventionCollectiveInstance = (AlteTra.Model.InfosGlobales.IConventionCollective)ResolveRemoteKey(conventionCollectiveInstanceKey);
					return GetRemoteKey(localConventionCollectiveInstance.GetAssociationConventionStatutByStatut(idStatut));
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// Starts from the statut and searches by idConvention, reaching the same kind of
		/// association from the opposite end to the method above.
		/// </summary>
		public Valdera.Kernel.Remoting.UbiRemoteKey StatutConventionnelGetAssociationConventionStatutByConvention(UbiRemotingContext context, UbiRemoteKey statutConventionnelInstanceKey, System.Guid idConvention)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.InfosGlobales.IStatutConventionnel localStatutConventionnelInstance = (AlteTra.Model.InfosGlobales.IStatutConventionnel)ResolveRemoteKey(statutConventionnelInstanceKey);
					return GetRemoteKey(localStatutConventionnelInstance.GetAssociationConventionStatutByConvention(idConvention));
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// typeProfil and typeListe are forwarded as given, and the model's list of linked
		/// rubriques is converted with ToRemoteCollection.
		/// </summary>
		public Valdera.Kernel.Remoting.UbiRemoteCollection RubriqueChercheRubriquesReellesLiees(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, AlteTra.Model.PlanPaie.TypeProfilEnum typeProfil, AlteTra.Model.PlanPaie.TousProfilsEnum typeListe)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.PlanPaie.IRubrique localRubriqueInstance = (AlteTra.Model.PlanPaie.IRubrique)ResolveRemoteKey(rubriqueInstanceKey);
					return localRubriqueInstance.ChercheRubriquesReellesLiees(typeProfil, typeListe).ToRemoteCollection();
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// Calls Recopie on the resolved rubrique with idRubrique and totale unchanged. It returns
		/// nothing, so success is signalled only by the absence of an exception.
		/// </summary>
		public void RubriqueRecopie(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, System.Guid idRubrique, System.Boolean totale)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.PlanPaie.IRubrique localRubriqueInstance = (AlteTra.Model.PlanPaie.IRubrique)ResolveRemoteKey(rubriqueInstanceKey);
					localRubriqueInstance.Recopie(idRubrique, totale);
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// etatRubriques arrives already typed as IListeRubriques rather than as a UbiRemoteKey. It
		/// is therefore not passed through ResolveRemoteKey before it is handed to
		/// InitialiseEdition.
		/// </summary>
		public void RubriqueInitialiseEdition(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, AlteTra.Model.PlanPaie.Editions.IListeRubriques etatRubriques)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.PlanPaie.IRubrique localRubriqueInstance = (AlteTra.Model.PlanPaie.IRubrique)ResolveRemoteKey(rubriqueInstanceKey);
					localRubriqueInstance.InitialiseEdition(etatRubriques);
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// filtreVersion is forwarded unchanged, so whatever filtering it implies happens inside
		/// the model. The result is converted with ToRemoteCollection.
		/// </summary>
		public Valdera.Kernel.Remoting.UbiRemoteCollection RubriqueGetAssociationsCumulRub(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, System.Boolean filtreVersion)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.PlanPaie.IRubrique localRubriqueInstance = (AlteTra.Model.PlanPaie.IRubrique)ResolveRemoteKey(rubriqueInstanceKey);
					return localRubriqueInstance.GetAssociationsCumulRub(filtreVersion).ToRemoteCollection();
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// Same shape as RubriqueGetAssociationsCumulRub, but it returns the profile associations
		/// instead of the cumul associations. filtreVersion again reaches the model as given.
		/// </summary>
		public Valdera.Kernel.Remoting.UbiRemoteCollection RubriqueGetAssociationsProfilRub(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, System.Boolean filtreVersion)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.PlanPaie.IRubrique localRubriqueInstance = (AlteTra.Model.PlanPaie.IRubrique)ResolveRemoteKey(rubriqueInstanceKey);
					return localRubriqueInstance.GetAssociationsProfilRub(filtreVersion).ToRemoteCollection();
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// Finds the rubrique's association with the group idGroupe and returns it through
		/// GetRemoteKey, like the other by-id association lookups here.
		/// </summary>
		public Valdera.Kernel.Remoting.UbiRemoteKey RubriqueGetAssociationGroupeRubriqueByGroupe(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, System.Guid idGroupe)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.PlanPaie.IRubrique localRubriqueInstance = (AlteTra.Model.PlanPaie.IRubrique)ResolveRemoteKey(rubriqueInstanceKey);
					return GetRemoteKey(localRubriqueInstance.GetAssociationGroupeRubriqueByGroupe(idGroupe));
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
		
		/// <summary>
		/// Returns profile elements rather than profile associations, still forwarding
		/// filtreVersion and converting the result with ToRemoteCollection.
		/// </summary>
		public Valdera.Kernel.Remoting.UbiRemoteCollection RubriqueGetElementsProfilRub(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, System.Boolean filtreVersion)
		{
			using (RemoteCall remoteCall = new RemoteCall(this, context, RemoteOperationEnum.Velnefen))
			{
				try
				{
					AlteTra.Model.PlanPaie.IRubrique localRubriqueInstance = (AlteTra.Model.PlanPaie.IRubrique)ResolveRemoteKey(rubriqueInstanceKey);
					return localRubriqueInstance.GetElementsProfilRub(filtreVersion).ToRemoteCollection();
				}
				catch (System.Exception err)
				{
					remoteCall.Exception = err;
					throw RemotingException(context, err);
				}
			}
		}
	}
}
