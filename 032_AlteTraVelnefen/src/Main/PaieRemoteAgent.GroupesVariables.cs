/*
 * Exposes profile and variable-group operations to remote callers. Each public method turns an
 * incoming remote key back into a model object and calls one method on it. It then returns the
 * answer as a remote key or a remote collection, or passes a Boolean straight back. Every call is
 * wrapped in a RemoteCall scope created with the Invoke operation, which is disposed once the
 * result is produced or the error is rethrown. A failure at any step, including key resolution and
 * the interface cast, is stored on that scope and rethrown as the exception built by
 * RemotingException for the same context.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using AlteTra.Model.PlanPaie.Editions;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Velnefen.Main
{
	public sealed partial class PaieRemoteAgent : Valdera.Kernel.Remoting.SbfRemoteAgent, AlteTra.Model.Main.IPaieRemoteService, Valdera.Kernel.Remoting.UbiRemoteService
	{
		/// <summary>
		/// Looks up, by variable id, the profile element linked to that variable and returns it as
		/// a remote key rather than an object, so the caller gets a handle it can pass into later
		/// calls on this agent. The Guid is forwarded without checks; what happens when nothing
		/// matches is left to the model method and GetRemoteKey.
		/// </summary>
		public UbiRemoteKey ProfilGetElementProfilVariableByVariable(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Guid idVariable)
		{
			// The scope is declared in a using that encloses the try, so its Dispose runs after
			// the catch block has set Exception; when the call fails, disposal therefore sees the
			// recorded error.
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					// This is a direct cast, not an as-conversion. If the key resolves to an
					// object that is not an IProfil, InvalidCastException is raised here and takes
					// the catch path before any model method runs.
					AlteTra.Model.PlanPaie.IProfil profil = (AlteTra.Model.PlanPaie.IProfil) ResolveRemoteKey(profilInstanceKey);
					return GetRemoteKey(profil.GetElementProfilVariableByVariable(idVariable));
				}
				catch (Exception exception)
				{
					// The error is recorded on the scope before rethrowing so the scope knows
					// about the failure when it is disposed. The caller receives the exception
					// returned by RemotingException, not the original one, which stays on
					// remoteCall.
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Returns the profile's rubrique associations as a remote collection; filtreVersion goes
		/// to the model unchanged and the agent applies no filtering of its own. Each profile
		/// collection method below follows this exact shape and differs only in the model method
		/// called.
		/// </summary>
		public UbiRemoteCollection ProfilGetAssociationsProfilRub(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Boolean filtreVersion)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IProfil profil = (AlteTra.Model.PlanPaie.IProfil) ResolveRemoteKey(profilInstanceKey);
					return profil.GetAssociationsProfilRub(filtreVersion).ToRemoteCollection();
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Same shape as the rubrique associations, but asks the model for sub-profile
		/// associations; the flag is forwarded as given.
		/// </summary>
		public UbiRemoteCollection ProfilGetAssociationsProfilSousProfil(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Boolean filtreVersion)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IProfil profil = (AlteTra.Model.PlanPaie.IProfil) ResolveRemoteKey(profilInstanceKey);
					return profil.GetAssociationsProfilSousProfil(filtreVersion).ToRemoteCollection();
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Returns variable associations through GetAssociationsProfilVariable, converted with
		/// ToRemoteCollection like the others.
		/// </summary>
		public UbiRemoteCollection ProfilGetAssociationsProfilVariable(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Boolean filtreVersion)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IProfil profil = (AlteTra.Model.PlanPaie.IProfil) ResolveRemoteKey(profilInstanceKey);
					return profil.GetAssociationsProfilVariable(filtreVersion).ToRemoteCollection();
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Asks for elements rather than associations, here for rubriques, passing the same
		/// filtreVersion flag through.
		/// </summary>
		public UbiRemoteCollection ProfilGetElementsProfilRub(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Boolean filtreVersion)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IProfil profil = (AlteTra.Model.PlanPaie.IProfil) ResolveRemoteKey(profilInstanceKey);
					return profil.GetElementsProfilRub(filtreVersion).ToRemoteCollection();
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Element counterpart for variables; only the model method name differs from the previous
		/// method.
		/// </summary>
		public UbiRemoteCollection ProfilGetElementsProfilVariable(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Boolean filtreVersion)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IProfil profil = (AlteTra.Model.PlanPaie.IProfil) ResolveRemoteKey(profilInstanceKey);
					return profil.GetElementsProfilVariable(filtreVersion).ToRemoteCollection();
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Returns the result of GetRubriquesAssociees as a remote collection; the agent adds
		/// nothing to the list and removes nothing from it.
		/// </summary>
		public UbiRemoteCollection ProfilGetRubriquesAssociees(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Boolean filtreVersion)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IProfil profil = (AlteTra.Model.PlanPaie.IProfil) ResolveRemoteKey(profilInstanceKey);
					return profil.GetRubriquesAssociees(filtreVersion).ToRemoteCollection();
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Same as ProfilGetRubriquesAssociees but calls GetRubriquesModifiees, so the two can be
		/// told apart only by the model's answer.
		/// </summary>
		public UbiRemoteCollection ProfilGetRubriquesModifiees(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Boolean filtreVersion)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IProfil profil = (AlteTra.Model.PlanPaie.IProfil) ResolveRemoteKey(profilInstanceKey);
					return profil.GetRubriquesModifiees(filtreVersion).ToRemoteCollection();
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Returns the sub-profile list from GetSousProfilsAssocies, filtered only as the model
		/// decides from filtreVersion.
		/// </summary>
		public UbiRemoteCollection ProfilGetSousProfilsAssocies(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Boolean filtreVersion)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IProfil profil = (AlteTra.Model.PlanPaie.IProfil) ResolveRemoteKey(profilInstanceKey);
					return profil.GetSousProfilsAssocies(filtreVersion).ToRemoteCollection();
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Variable counterpart of ProfilGetRubriquesAssociees, forwarding the flag unchanged.
		/// </summary>
		public UbiRemoteCollection ProfilGetVariablesAssociees(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Boolean filtreVersion)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IProfil profil = (AlteTra.Model.PlanPaie.IProfil) ResolveRemoteKey(profilInstanceKey);
					return profil.GetVariablesAssociees(filtreVersion).ToRemoteCollection();
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Variable counterpart of ProfilGetRubriquesModifiees; this is the last read-only profile
		/// method before the two write calls.
		/// </summary>
		public UbiRemoteCollection ProfilGetVariablesModifiees(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Boolean filtreVersion)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IProfil profil = (AlteTra.Model.PlanPaie.IProfil) ResolveRemoteKey(profilInstanceKey);
					return profil.GetVariablesModifiees(filtreVersion).ToRemoteCollection();
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Passes aliasUnique, valeur and dateEffet to the profile's EcritElementVariable and
		/// returns its Boolean as is. Neither string is checked for null or empty here, so any
		/// validation rests with the model. Unlike the read methods, nothing is converted on the
		/// way out.
		/// </summary>
		public Boolean ProfilEcritElementVariable(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, String aliasUnique, String valeur, UbiDate dateEffet)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IProfil profil = (AlteTra.Model.PlanPaie.IProfil) ResolveRemoteKey(profilInstanceKey);
					return profil.EcritElementVariable(aliasUnique, valeur, dateEffet);
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Forwards codeRubrique, typeValeur, valeur and codeConvention in that order. The amount
		/// arrives as a Decimal and the kind as an ElementEnum, so no parsing happens in this
		/// layer, unlike ProfilEcritElementVariable, whose valeur stays a String.
		/// </summary>
		public Boolean ProfilEcritElementRubrique(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, String codeRubrique, ElementEnum typeValeur, Decimal valeur, String codeConvention)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IProfil profil = (AlteTra.Model.PlanPaie.IProfil) ResolveRemoteKey(profilInstanceKey);
					return profil.EcritElementRubrique(codeRubrique, typeValeur, valeur, codeConvention);
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// From here on, every method resolves its key to an IGroupeVariable instead of a profile;
		/// a key that resolves to anything else fails at the cast. This method finds the group's
		/// association for one variable id and returns it as a remote key.
		/// </summary>
		public UbiRemoteKey GroupeVariableGetAssociationGroupeVariableByVariable(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey, System.Guid idVariable)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IGroupeVariable groupeVariable = (AlteTra.Model.PlanPaie.IGroupeVariable) ResolveRemoteKey(groupeVariableInstanceKey);
					return GetRemoteKey(groupeVariable.GetAssociationGroupeVariableByVariable(idVariable));
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Looks the association up by its ordre position. The Int32 is not range-checked here, so
		/// a value such as -1 reaches GetAssociationGroupeVariableByOrdre unchanged, and its
		/// handling is the model's.
		/// </summary>
		public UbiRemoteKey GroupeVariableGetAssociationGroupeVariableByOrdre(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey, Int32 ordre)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IGroupeVariable groupeVariable = (AlteTra.Model.PlanPaie.IGroupeVariable) ResolveRemoteKey(groupeVariableInstanceKey);
					return GetRemoteKey(groupeVariable.GetAssociationGroupeVariableByOrdre(ordre));
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Same lookup pattern keyed by theme id, returning the theme association as a remote key.
		/// </summary>
		public UbiRemoteKey GroupeVariableGetAssociationThemeGroupeByTheme(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey, System.Guid idTheme)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IGroupeVariable groupeVariable = (AlteTra.Model.PlanPaie.IGroupeVariable) ResolveRemoteKey(groupeVariableInstanceKey);
					return GetRemoteKey(groupeVariable.GetAssociationThemeGroupeByTheme(idTheme));
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Finds the rubrique association by rubrique id; paired with the lookup by ordre just
		/// below.
		/// </summary>
		public UbiRemoteKey GroupeVariableGetAssociationGroupeRubriqueByRubrique(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey, System.Guid idRubrique)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IGroupeVariable groupeVariable = (AlteTra.Model.PlanPaie.IGroupeVariable) ResolveRemoteKey(groupeVariableInstanceKey);
					return GetRemoteKey(groupeVariable.GetAssociationGroupeRubriqueByRubrique(idRubrique));
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Positional lookup for rubrique associations; as with variables, ordre is passed through
		/// without bounds checks.
		/// </summary>
		public UbiRemoteKey GroupeVariableGetAssociationGroupeRubriqueByOrdre(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey, Int32 ordre)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IGroupeVariable groupeVariable = (AlteTra.Model.PlanPaie.IGroupeVariable) ResolveRemoteKey(groupeVariableInstanceKey);
					return GetRemoteKey(groupeVariable.GetAssociationGroupeRubriqueByOrdre(ordre));
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Finds the compteur association by compteur id and returns it as a remote key.
		/// </summary>
		public UbiRemoteKey GroupeVariableGetAssociationGroupeCompteurByCompteur(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey, System.Guid idCompteur)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IGroupeVariable groupeVariable = (AlteTra.Model.PlanPaie.IGroupeVariable) ResolveRemoteKey(groupeVariableInstanceKey);
					return GetRemoteKey(groupeVariable.GetAssociationGroupeCompteurByCompteur(idCompteur));
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Positional counterpart for compteur associations, forwarding ordre as received.
		/// </summary>
		public UbiRemoteKey GroupeVariableGetAssociationGroupeCompteurByOrdre(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey, Int32 ordre)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IGroupeVariable groupeVariable = (AlteTra.Model.PlanPaie.IGroupeVariable) ResolveRemoteKey(groupeVariableInstanceKey);
					return GetRemoteKey(groupeVariable.GetAssociationGroupeCompteurByOrdre(ordre));
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// The only method here that returns nothing. etatGroupeEntete is passed to
		/// InitialiseEdition as received, without going through ResolveRemoteKey, while the group
		/// itself still arrives as a key. The caller learns of success only from the absence of an
		/// exception.
		/// </summary>
		public void GroupeVariableInitialiseEdition(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey, IListeGroupes etatGroupeEntete)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IGroupeVariable groupeVariable = (AlteTra.Model.PlanPaie.IGroupeVariable) ResolveRemoteKey(groupeVariableInstanceKey);
					groupeVariable.InitialiseEdition(etatGroupeEntete);
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Takes no filter argument, unlike the profile collection methods, and returns the result
		/// of GetAssociationsGroupeVariableByOrdre as a remote collection.
		/// </summary>
		public UbiRemoteCollection GroupeVariableGetAssociationsGroupeVariableByOrdre(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IGroupeVariable groupeVariable = (AlteTra.Model.PlanPaie.IGroupeVariable) ResolveRemoteKey(groupeVariableInstanceKey);
					return groupeVariable.GetAssociationsGroupeVariableByOrdre().ToRemoteCollection();
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Rubrique counterpart of the previous method, with the same parameterless call into the
		/// group.
		/// </summary>
		public UbiRemoteCollection GroupeVariableGetAssociationsGroupeRubriqueByOrdre(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IGroupeVariable groupeVariable = (AlteTra.Model.PlanPaie.IGroupeVariable) ResolveRemoteKey(groupeVariableInstanceKey);
					return groupeVariable.GetAssociationsGroupeRubriqueByOrdre().ToRemoteCollection();
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Compteur counterpart, again with no filter and no ordre argument.
		/// </summary>
		public UbiRemoteCollection GroupeVariableGetAssociationsGroupeCompteurByOrdre(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IGroupeVariable groupeVariable = (AlteTra.Model.PlanPaie.IGroupeVariable) ResolveRemoteKey(groupeVariableInstanceKey);
					return groupeVariable.GetAssociationsGroupeCompteurByOrdre().ToRemoteCollection();
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
		/// <summary>
		/// Finds the cumul association by cumul id. Unlike rubriques and compteurs, cumuls have
		/// only this id-based lookup here, with no ordre-based or collection method.
		/// </summary>
		public UbiRemoteKey GroupeVariableGetAssociationGroupeCumulByCumul(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey, System.Guid idCumul)
		{
			using(SbfRemoteAgent.RemoteCall remoteCall = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.Invoke))
			{
				try
				{
					AlteTra.Model.PlanPaie.IGroupeVariable groupeVariable = (AlteTra.Model.PlanPaie.IGroupeVariable) ResolveRemoteKey(groupeVariableInstanceKey);
					return GetRemoteKey(groupeVariable.GetAssociationGroupeCumulByCumul(idCumul));
				}
				catch (Exception exception)
				{
					remoteCall.Exception = exception;
					throw RemotingException(context, exception);
				}
			}
		}
		
	}
}
