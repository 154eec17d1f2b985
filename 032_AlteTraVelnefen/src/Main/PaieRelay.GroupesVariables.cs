/*
 * Forwards operations on payroll plan objects (profiles, variable groups, variable themes, grids
 * and variable cumuls) to a remote service and turns the answers into local objects. Every method
 * follows the same order: take a remoting context from GetContext, obtain a service from
 * AllocService, call the matching remote method with that context, the target object's RemoteKey
 * and the other arguments unchanged, then hand the service back through FreeService in a finally
 * block. Collection answers are passed through GetCollection and cast to a typed UbiList.
 * Single-object answers are passed through GetProxy and cast to the interface type. Bool results
 * and void calls come back as the remote side gives them, and this part of the class declares no
 * fields, so context and service live only as locals of one call.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Remoting;
using Valdera.Proxy.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.PlanPaie.Editions;


namespace AlteTra.Velnefen.Main
{
	/// <summary>
	/// Proxy auto-généré vers le serveur distant AlteTra.
	/// </summary>
	public partial class PaieRelay : SbfRelay
	{
#region Opération(s) du service métier

		/// <summary>
		/// Returns the profile's associations with rubriques, sending only the profile's RemoteKey
		/// and the filtreVersion flag; what the flag filters is decided by the remote side.
		/// </summary>
		public UbiList<IAssociationProfilRub> ProfilGetAssociationsProfilRub(AlteTra.Model.PlanPaie.IProfil profilInstance, bool filtreVersion)
		{
			// The context is taken before the service is allocated and outside the try, so if
			// GetContext throws there is nothing to release yet.
			UbiRemotingContext ctx = GetContext(); 
			// Allocation also sits outside the try: if AllocService throws, no service exists and
			// FreeService is not reached with an unassigned variable.
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				// RemoteKey is read inside the try, so a null profilInstance raises
				// NullReferenceException after allocation and the finally block still frees the
				// service. GetCollection runs before the finally, so the result is wrapped while
				// the service is still held. The explicit cast throws InvalidCastException for an
				// object of another type, while a null passes through as null.
				return (UbiList<IAssociationProfilRub>) GetCollection(remoteService.ProfilGetAssociationsProfilRub(ctx, profilInstance.RemoteKey, filtreVersion));
			}
			finally
			{
				// Runs on success and on every exception from the remote call or the wrapping, so
				// each call releases the service it allocated exactly once.
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Same sequence as the rubrique associations, but asks for the profile's sub-profile
		/// associations, again filtered remotely by filtreVersion.
		/// </summary>
		public UbiList<IAssociationProfilSousProfil> ProfilGetAssociationsProfilSousProfil(AlteTra.Model.PlanPaie.IProfil profilInstance, bool filtreVersion)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (UbiList<IAssociationProfilSousProfil>) GetCollection(remoteService.ProfilGetAssociationsProfilSousProfil(ctx, profilInstance.RemoteKey, filtreVersion));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Returns the profile's variable associations; the local side only wraps the remote
		/// collection and applies no filtering of its own.
		/// </summary>
		public UbiList<IAssociationProfilVariable> ProfilGetAssociationsProfilVariable(AlteTra.Model.PlanPaie.IProfil profilInstance, bool filtreVersion)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (UbiList<IAssociationProfilVariable>) GetCollection(remoteService.ProfilGetAssociationsProfilVariable(ctx, profilInstance.RemoteKey, filtreVersion));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Returns the profile's rubrique elements as a typed list; the flag and the key are the
		/// only data sent besides the context.
		/// </summary>
		public UbiList<IElementProfilRub> ProfilGetElementsProfilRub(AlteTra.Model.PlanPaie.IProfil profilInstance, bool filtreVersion)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (UbiList<IElementProfilRub>) GetCollection(remoteService.ProfilGetElementsProfilRub(ctx, profilInstance.RemoteKey, filtreVersion));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Returns the profile's variable elements, mirroring the rubrique element call with a
		/// different remote method and element type.
		/// </summary>
		public UbiList<IElementProfilVariable> ProfilGetElementsProfilVariable(AlteTra.Model.PlanPaie.IProfil profilInstance, bool filtreVersion)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (UbiList<IElementProfilVariable>) GetCollection(remoteService.ProfilGetElementsProfilVariable(ctx, profilInstance.RemoteKey, filtreVersion));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Returns rubriques linked to the profile as IRubrique items rather than as association
		/// objects.
		/// </summary>
		public UbiList<IRubrique> ProfilGetRubriquesAssociees(AlteTra.Model.PlanPaie.IProfil profilInstance, bool filtreVersion)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (UbiList<IRubrique>) GetCollection(remoteService.ProfilGetRubriquesAssociees(ctx, profilInstance.RemoteKey, filtreVersion));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Returns rubriques of the profile through a separate remote method from the
		/// associated-rubriques call; both yield UbiList&lt;IRubrique&gt;, so callers cannot tell
		/// the two lists apart by type.
		/// </summary>
		public UbiList<IRubrique> ProfilGetRubriquesModifiees(AlteTra.Model.PlanPaie.IProfil profilInstance, bool filtreVersion)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (UbiList<IRubrique>) GetCollection(remoteService.ProfilGetRubriquesModifiees(ctx, profilInstance.RemoteKey, filtreVersion));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Returns the profile's sub-profiles typed as IProfilModele, not as the association
		/// objects returned by the sub-profile association call.
		/// </summary>
		public UbiList<IProfilModele> ProfilGetSousProfilsAssocies(AlteTra.Model.PlanPaie.IProfil profilInstance, bool filtreVersion)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (UbiList<IProfilModele>) GetCollection(remoteService.ProfilGetSousProfilsAssocies(ctx, profilInstance.RemoteKey, filtreVersion));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Returns variables linked to the profile as IVariable items.
		/// </summary>
		public UbiList<IVariable> ProfilGetVariablesAssociees(AlteTra.Model.PlanPaie.IProfil profilInstance, bool filtreVersion)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (UbiList<IVariable>) GetCollection(remoteService.ProfilGetVariablesAssociees(ctx, profilInstance.RemoteKey, filtreVersion));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Returns variables of the profile through its own remote method, sharing the IVariable
		/// list type with the associated-variables call.
		/// </summary>
		public UbiList<IVariable> ProfilGetVariablesModifiees(AlteTra.Model.PlanPaie.IProfil profilInstance, bool filtreVersion)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (UbiList<IVariable>) GetCollection(remoteService.ProfilGetVariablesModifiees(ctx, profilInstance.RemoteKey, filtreVersion));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Sends a write of a value, keyed by aliasUnique, with an effective date; the value
		/// travels as a string and the remote bool is returned without wrapping, so the meaning of
		/// false is set remotely.
		/// </summary>
		public bool ProfilEcritElementVariable(AlteTra.Model.PlanPaie.IProfil profilInstance, string aliasUnique, string valeur, UbiDate dateEffet)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return remoteService.ProfilEcritElementVariable(ctx, profilInstance.RemoteKey, aliasUnique, valeur, dateEffet);
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Sends a rubrique write keyed by codeRubrique, with a decimal value, its ElementEnum kind
		/// and a convention code; the bool comes straight back from the remote call.
		/// </summary>
		public bool ProfilEcritElementRubrique(AlteTra.Model.PlanPaie.IProfil profilInstance, string codeRubrique, AlteTra.Model.PlanPaie.ElementEnum typeValeur, decimal valeur, string codeConvention)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return remoteService.ProfilEcritElementRubrique(ctx, profilInstance.RemoteKey, codeRubrique, typeValeur, valeur, codeConvention);
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Looks up the group's association for one variable by its Guid and wraps the single
		/// result with GetProxy; a null result stays null through the cast.
		/// </summary>
		public IAssociationGroupeVariable GroupeVariableGetAssociationGroupeVariableByVariable(AlteTra.Model.PlanPaie.IGroupeVariable groupeVariableInstance, Guid idVariable)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (IAssociationGroupeVariable) GetProxy(remoteService.GroupeVariableGetAssociationGroupeVariableByVariable(ctx, groupeVariableInstance.RemoteKey, idVariable));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Looks up a variable association of the group by its integer position instead of by
		/// variable id; no range check is made locally, so out-of-range handling is left to the
		/// remote side.
		/// </summary>
		public IAssociationGroupeVariable GroupeVariableGetAssociationGroupeVariableByOrdre(AlteTra.Model.PlanPaie.IGroupeVariable groupeVariableInstance, int ordre)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (IAssociationGroupeVariable) GetProxy(remoteService.GroupeVariableGetAssociationGroupeVariableByOrdre(ctx, groupeVariableInstance.RemoteKey, ordre));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Looks up the group's link to a theme by the theme's Guid. The same association type is
		/// reached from the theme side by ThemeVariableGetAssociationThemeGroupeByGroupe.
		/// </summary>
		public IAssociationThemeGroupe GroupeVariableGetAssociationThemeGroupeByTheme(AlteTra.Model.PlanPaie.IGroupeVariable groupeVariableInstance, Guid idTheme)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (IAssociationThemeGroupe) GetProxy(remoteService.GroupeVariableGetAssociationThemeGroupeByTheme(ctx, groupeVariableInstance.RemoteKey, idTheme));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Looks up the group's association for one rubrique by its Guid.
		/// </summary>
		public IAssociationGroupeRubrique GroupeVariableGetAssociationGroupeRubriqueByRubrique(AlteTra.Model.PlanPaie.IGroupeVariable groupeVariableInstance, Guid idRubrique)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (IAssociationGroupeRubrique) GetProxy(remoteService.GroupeVariableGetAssociationGroupeRubriqueByRubrique(ctx, groupeVariableInstance.RemoteKey, idRubrique));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Looks up a rubrique association of the group by position; as with the other by-position
		/// lookups, the integer is passed through unchecked.
		/// </summary>
		public IAssociationGroupeRubrique GroupeVariableGetAssociationGroupeRubriqueByOrdre(AlteTra.Model.PlanPaie.IGroupeVariable groupeVariableInstance, int ordre)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (IAssociationGroupeRubrique) GetProxy(remoteService.GroupeVariableGetAssociationGroupeRubriqueByOrdre(ctx, groupeVariableInstance.RemoteKey, ordre));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Looks up the group's association for one counter by its Guid.
		/// </summary>
		public IAssociationGroupeCompteur GroupeVariableGetAssociationGroupeCompteurByCompteur(AlteTra.Model.PlanPaie.IGroupeVariable groupeVariableInstance, Guid idCompteur)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (IAssociationGroupeCompteur) GetProxy(remoteService.GroupeVariableGetAssociationGroupeCompteurByCompteur(ctx, groupeVariableInstance.RemoteKey, idCompteur));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Looks up a counter association of the group by position.
		/// </summary>
		public IAssociationGroupeCompteur GroupeVariableGetAssociationGroupeCompteurByOrdre(AlteTra.Model.PlanPaie.IGroupeVariable groupeVariableInstance, int ordre)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (IAssociationGroupeCompteur) GetProxy(remoteService.GroupeVariableGetAssociationGroupeCompteurByOrdre(ctx, groupeVariableInstance.RemoteKey, ordre));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Sends the group's key together with the whole edition header object; unlike the
		/// instance, that header travels as an object rather than as a RemoteKey, and nothing is
		/// returned, so any effect is visible only through that object or remotely.
		/// </summary>
		public void GroupeVariableInitialiseEdition(AlteTra.Model.PlanPaie.IGroupeVariable groupeVariableInstance, AlteTra.Model.PlanPaie.Editions.IListeGroupes etatGroupeEntete)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				remoteService.GroupeVariableInitialiseEdition(ctx, groupeVariableInstance.RemoteKey, etatGroupeEntete);
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Returns all variable associations of the group; the ordering promised by the name is
		/// whatever the remote side applies, since no sorting is done here.
		/// </summary>
		public UbiList<IAssociationGroupeVariable> GroupeVariableGetAssociationsGroupeVariableByOrdre(AlteTra.Model.PlanPaie.IGroupeVariable groupeVariableInstance)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (UbiList<IAssociationGroupeVariable>) GetCollection(remoteService.GroupeVariableGetAssociationsGroupeVariableByOrdre(ctx, groupeVariableInstance.RemoteKey));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Returns all rubrique associations of the group in the order the remote side supplies.
		/// </summary>
		public UbiList<IAssociationGroupeRubrique> GroupeVariableGetAssociationsGroupeRubriqueByOrdre(AlteTra.Model.PlanPaie.IGroupeVariable groupeVariableInstance)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (UbiList<IAssociationGroupeRubrique>) GetCollection(remoteService.GroupeVariableGetAssociationsGroupeRubriqueByOrdre(ctx, groupeVariableInstance.RemoteKey));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Returns all counter associations of the group in the order the remote side supplies.
		/// </summary>
		public UbiList<IAssociationGroupeCompteur> GroupeVariableGetAssociationsGroupeCompteurByOrdre(AlteTra.Model.PlanPaie.IGroupeVariable groupeVariableInstance)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (UbiList<IAssociationGroupeCompteur>) GetCollection(remoteService.GroupeVariableGetAssociationsGroupeCompteurByOrdre(ctx, groupeVariableInstance.RemoteKey));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Looks up the group's association for one cumul by its Guid.
		/// </summary>
		public IAssociationGroupeCumul GroupeVariableGetAssociationGroupeCumulByCumul(AlteTra.Model.PlanPaie.IGroupeVariable groupeVariableInstance, Guid idCumul)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (IAssociationGroupeCumul) GetProxy(remoteService.GroupeVariableGetAssociationGroupeCumulByCumul(ctx, groupeVariableInstance.RemoteKey, idCumul));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Looks up a cumul association of the group by position, passing the integer through
		/// unchecked.
		/// </summary>
		public IAssociationGroupeCumul GroupeVariableGetAssociationGroupeCumulByOrdre(AlteTra.Model.PlanPaie.IGroupeVariable groupeVariableInstance, int ordre)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (IAssociationGroupeCumul) GetProxy(remoteService.GroupeVariableGetAssociationGroupeCumulByOrdre(ctx, groupeVariableInstance.RemoteKey, ordre));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Returns all cumul associations of the group in the order the remote side supplies; takes
		/// no filtreVersion flag, like the other group lists.
		/// </summary>
		public UbiList<IAssociationGroupeCumul> GroupeVariableGetAssociationsGroupeCumulByOrdre(AlteTra.Model.PlanPaie.IGroupeVariable groupeVariableInstance)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (UbiList<IAssociationGroupeCumul>) GetCollection(remoteService.GroupeVariableGetAssociationsGroupeCumulByOrdre(ctx, groupeVariableInstance.RemoteKey));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Starts from a variable theme and looks up its link to one group by the group's Guid,
		/// returning the same association type as the group-side lookup by theme.
		/// </summary>
		public IAssociationThemeGroupe ThemeVariableGetAssociationThemeGroupeByGroupe(AlteTra.Model.PlanPaie.IThemeVariable themeVariableInstance, Guid idGroupe)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (IAssociationThemeGroupe) GetProxy(remoteService.ThemeVariableGetAssociationThemeGroupeByGroupe(ctx, themeVariableInstance.RemoteKey, idGroupe));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Looks up a theme-to-group link by an integer priority rather than by group id; the value
		/// is not validated locally.
		/// </summary>
		public IAssociationThemeGroupe ThemeVariableGetAssociationThemeGroupeByPriorite(AlteTra.Model.PlanPaie.IThemeVariable themeVariableInstance, int priorite)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (IAssociationThemeGroupe) GetProxy(remoteService.ThemeVariableGetAssociationThemeGroupeByPriorite(ctx, themeVariableInstance.RemoteKey, priorite));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Sends a grid's key and a second grid Guid to the remote side; nothing is returned, so
		/// the caller sees no local change to grilleInstance from this call.
		/// </summary>
		public void GrilleRecopie(AlteTra.Model.PlanPaie.IGrille grilleInstance, Guid idGrille)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				remoteService.GrilleRecopie(ctx, grilleInstance.RemoteKey, idGrille);
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Same void pattern as the grid call, applied to a grid band, identified by its key and a
		/// second band Guid.
		/// </summary>
		public void GrilleTrancheRecopie(AlteTra.Model.PlanPaie.IGrilleTranche grilleTrancheInstance, Guid idGrilleTranche)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				remoteService.GrilleTrancheRecopie(ctx, grilleTrancheInstance.RemoteKey, idGrilleTranche);
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Same void pattern applied to a grid band line and a second line Guid.
		/// </summary>
		public void GrilleTrancheLigneRecopie(AlteTra.Model.PlanPaie.IGrilleTrancheLigne grilleTrancheLigneInstance, Guid idGrilleTrancheLigne)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				remoteService.GrilleTrancheLigneRecopie(ctx, grilleTrancheLigneInstance.RemoteKey, idGrilleTrancheLigne);
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Same void pattern applied to a grid result and a second result Guid.
		/// </summary>
		public void GrilleResultatRecopie(AlteTra.Model.PlanPaie.IGrilleResultat grilleResultatInstance, Guid idGrilleResultat)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				remoteService.GrilleResultatRecopie(ctx, grilleResultatInstance.RemoteKey, idGrilleResultat);
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Starts from a variable cumul and looks up its association with one variable by the
		/// variable's Guid.
		/// </summary>
		public IAssociationCumulVariable CumulVariableGetAssociationCumulVariableByVariable(AlteTra.Model.PlanPaie.ICumulVariable cumulVariableInstance, Guid idVariable)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (IAssociationCumulVariable) GetProxy(remoteService.CumulVariableGetAssociationCumulVariableByVariable(ctx, cumulVariableInstance.RemoteKey, idVariable));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Looks up the cumul's link to one sub-cumul by the sub-cumul's Guid, wrapped through
		/// GetProxy like the other single lookups.
		/// </summary>
		public IAssociationCumulVariableSousCumulVariable CumulVariableGetAssociationCumulVariableSousCumulVariableBySousCumulVariable(AlteTra.Model.PlanPaie.ICumulVariable cumulVariableInstance, Guid idSousCumulVariable)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (IAssociationCumulVariableSousCumulVariable) GetProxy(remoteService.CumulVariableGetAssociationCumulVariableSousCumulVariableBySousCumulVariable(ctx, cumulVariableInstance.RemoteKey, idSousCumulVariable));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Sends the cumul's key with the cumul edition header object, which travels as an object;
		/// the call returns nothing.
		/// </summary>
		public void CumulVariableInitialiseEdition(AlteTra.Model.PlanPaie.ICumulVariable cumulVariableInstance, AlteTra.Model.PlanPaie.Editions.IListeCumulsVariables cumulVariableEntete)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				remoteService.CumulVariableInitialiseEdition(ctx, cumulVariableInstance.RemoteKey, cumulVariableEntete);
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Returns all variable associations of the cumul, with filtreVersion forwarded for the
		/// remote side to apply.
		/// </summary>
		public UbiList<IAssociationCumulVariable> CumulVariableGetAssociationsCumulVariable(AlteTra.Model.PlanPaie.ICumulVariable cumulVariableInstance, bool filtreVersion)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (UbiList<IAssociationCumulVariable>) GetCollection(remoteService.CumulVariableGetAssociationsCumulVariable(ctx, cumulVariableInstance.RemoteKey, filtreVersion));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Returns cumul-to-sub-cumul associations of this cumul through one remote method.
		/// </summary>
		public UbiList<IAssociationCumulVariableSousCumulVariable> CumulVariableGetAssociationsCumulVariableSousCumulVariable(AlteTra.Model.PlanPaie.ICumulVariable cumulVariableInstance, bool filtreVersion)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (UbiList<IAssociationCumulVariableSousCumulVariable>) GetCollection(remoteService.CumulVariableGetAssociationsCumulVariableSousCumulVariable(ctx, cumulVariableInstance.RemoteKey, filtreVersion));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
		/// <summary>
		/// Returns associations of the same type as the previous call but through a different
		/// remote method, so the two lists share a type and are distinguished only by which method
		/// produced them.
		/// </summary>
		public UbiList<IAssociationCumulVariableSousCumulVariable> CumulVariableGetAssociationsSousCumulVariableCumulVariable(AlteTra.Model.PlanPaie.ICumulVariable cumulVariableInstance, bool filtreVersion)
		{
			UbiRemotingContext ctx = GetContext(); 
			AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
			try
			{
				return (UbiList<IAssociationCumulVariableSousCumulVariable>) GetCollection(remoteService.CumulVariableGetAssociationsSousCumulVariableCumulVariable(ctx, cumulVariableInstance.RemoteKey, filtreVersion));
			}
			finally
			{
				FreeService(remoteService);
			}
		}
#endregion
	}
}
