using System;
using System.Collections.Generic;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Security;
using Valdera.Proxy.Main;

namespace AlteTra.Velnefen.Main
{
   /// <summary>
   /// Relais de type SbfRelay (ou PaieRelay ici) 
   /// </summary>
   public partial class PaieRelay : SbfRelay
   {
      /// <summary>
      /// Récupère la collection de sous-cumuls qui sont associés au cumul passé en paramètre.
      /// </summary>
      /// <param name="cumulInstance">instance du cumul</param>
      /// <param name="filtreVersion">filtre version</param>
      /// <returns>Retourne la collection de sous-cumuls associés au cumul</returns>
      public UbiList<AlteTra.Model.PlanPaie.ICumul> CumulGetSousCumulsAssocies(AlteTra.Model.PlanPaie.ICumul cumulInstance, Boolean filtreVersion)
      {
         // The context is read before a service is borrowed. If GetContext throws, nothing has
         // been allocated yet and there is nothing to free.
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         // AllocService is called outside the try. If it throws, the finally block never runs,
         // which is correct because no service was obtained.
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // Only the RemoteKey of the cumul crosses the wire, so the instance must derive from
            // UbiBaseObject; otherwise the cast throws an InvalidCastException. That happens
            // inside the try, so the borrowed service is still handed back.
            return ((UbiList<AlteTra.Model.PlanPaie.ICumul>)(GetCollection(theService.CumulGetSousCumulsAssocies(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)cumulInstance).RemoteKey, filtreVersion))));
         }
         finally
         {
            // Runs on success and on any exception thrown by the remote call or the casts. Every
            // path that got a service from AllocService returns it here.
            FreeService(theService);
         }
      }
      /// <summary>
      /// Récupère la collection de cumuls associés au cumul passé en paramètre.
      /// </summary>
      /// <param name="cumulInstance">instance du cumul</param>
      /// <param name="filtreVersion">filtre version</param>
      /// <returns>Retourne la collection de cumuls associés au cumul</returns>
      public UbiList<AlteTra.Model.PlanPaie.ICumul> CumulGetCumuls(AlteTra.Model.PlanPaie.ICumul cumulInstance, Boolean filtreVersion)
      {
         // This has the same shape as CumulGetSousCumulsAssocies. Only the remote operation
         // differs.
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // A null cumulInstance makes the RemoteKey read throw a NullReferenceException inside
            // the try. The service is still released.
            return ((UbiList<AlteTra.Model.PlanPaie.ICumul>)(GetCollection(theService.CumulGetCumuls(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)cumulInstance).RemoteKey, filtreVersion))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Methode CHERCHE des variables réelles pour l'interface de visualisation des liens.
      /// </summary>
      /// <param name="variableInstance">Instance Business Logic de Variable.</param>
      /// <param name="typeProfil">Rend disponible le paramètre typeProfil de la méthode Model de même nom</param>
      /// <param name="typeListe">Rend disponible le paramètre typeListe de la méthode Model de même nom</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.IVariableReelleDto</returns>
      public UbiList<AlteTra.Model.PlanPaie.IVariableReelleDto> VariableChercheVariablesReellesLiees(AlteTra.Model.PlanPaie.IVariable variableInstance, AlteTra.Model.PlanPaie.TypeProfilEnum typeProfil, AlteTra.Model.PlanPaie.TousProfilsEnum typeListe)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // typeProfil and typeListe are passed through unchanged. Any filtering on profile
            // level or list type is done by the remote service, not here.
            return ((UbiList<AlteTra.Model.PlanPaie.IVariableReelleDto>)(GetCollection(theService.VariableChercheVariablesReellesLiees(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)variableInstance).RemoteKey, typeProfil, typeListe))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Method: Recherche de l'association Variable/Groupe de Variable par id du groupe
      /// </summary>
      /// <param name="variableInstance">Instance Business Logic de Variable.</param>
      /// <param name="idGroupe">id de groupe de variables à récupérer</param>
      /// <returns>Retourne un objet business AlteTra.Model.PlanPaie.IAssociationGroupeVariable</returns>
      public AlteTra.Model.PlanPaie.IAssociationGroupeVariable VariableGetAssociationGroupeVariableByGroupe(AlteTra.Model.PlanPaie.IVariable variableInstance, System.Guid idGroupe)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // This returns a single object through GetProxy instead of a collection. Its result is
            // cast to IAssociationGroupeVariable, so the remote side must return something
            // GetProxy can wrap as that type.
            return ((AlteTra.Model.PlanPaie.IAssociationGroupeVariable)(GetProxy(theService.VariableGetAssociationGroupeVariableByGroupe(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)variableInstance).RemoteKey, idGroupe))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Method: Copie une instance de variable dans l'instance courante: les liens ne sont pas dupliqués (association, profil, cumul) et le code devient: variable_NomCourtCalcul
      /// </summary>
      /// <param name="variableInstance">Instance Business Logic de Variable.</param>
      /// <param name="idVariable">id de la variable source</param>
      public void VariableRecopie(AlteTra.Model.PlanPaie.IVariable variableInstance, System.Guid idVariable)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // This is a void call with no result to convert. Its only effect is on the remote
            // side, and the local variableInstance is not refreshed here.
            theService.VariableRecopie(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)variableInstance).RemoteKey, idVariable);
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Method: Lancement de l'édition des variables.
      /// </summary>
      /// <param name="variableInstance">Instance Business Logic de Variable.</param>
      /// <param name="etatVariable">Structure des données de l'édition</param>
      public void VariableInitialiseEdition(AlteTra.Model.PlanPaie.IVariable variableInstance, AlteTra.Model.PlanPaie.Editions.IListeVariables etatVariable)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // etatVariable is handed to the service as it is. Whatever the service fills in or
            // expects of it is decided remotely.
            theService.VariableInitialiseEdition(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)variableInstance).RemoteKey, etatVariable);
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Retourne la liste des associations Cumul/Variable dont la variable est celle en paramètre
      /// </summary>
      /// <param name="variableInstance">Instance Business Logic de Variable.</param>
      /// <param name="filtreVersion">Filtre sur les versions</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.IAssociationCumulVariable</returns>
      public UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariable> VariableGetAssociationsCumulVariable(AlteTra.Model.PlanPaie.IVariable variableInstance, Boolean filtreVersion)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // filtreVersion is forwarded as a plain Boolean. The relay applies no version
            // filtering of its own.
            return ((UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariable>)(GetCollection(theService.VariableGetAssociationsCumulVariable(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)variableInstance).RemoteKey, filtreVersion))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Retourne la liste des associations Profil/Variable dont la variable est celle en paramètre
      /// </summary>
      /// <param name="variableInstance">Instance Business Logic de Variable.</param>
      /// <param name="filtreVersion">Ne prend que les liaisons à la version courante</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.IAssociationProfilVariable</returns>
      public UbiList<AlteTra.Model.PlanPaie.IAssociationProfilVariable> VariableGetAssociationsProfilVariable(AlteTra.Model.PlanPaie.IVariable variableInstance, Boolean filtreVersion)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // The result is cast to UbiList of IAssociationProfilVariable. A mismatch between the
            // remote result and this type surfaces here as an InvalidCastException, after which
            // the finally block still releases the service.
            return ((UbiList<AlteTra.Model.PlanPaie.IAssociationProfilVariable>)(GetCollection(theService.VariableGetAssociationsProfilVariable(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)variableInstance).RemoteKey, filtreVersion))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Retourne la liste des éléments Profil/Variables dont le profil est celui en paramètre: notamment les modéles
      /// </summary>
      /// <param name="variableInstance">Instance Business Logic de Variable.</param>
      /// <param name="filtreVersion">Ne prend que les liaisons à la version courante</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.IElementProfilVariable</returns>
      public UbiList<AlteTra.Model.PlanPaie.IElementProfilVariable> VariableGetElementsProfilVariable(AlteTra.Model.PlanPaie.IVariable variableInstance, Boolean filtreVersion)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // The key of the variable is sent, while the element type returned is
            // profile/variable.
            return ((UbiList<AlteTra.Model.PlanPaie.IElementProfilVariable>)(GetCollection(theService.VariableGetElementsProfilVariable(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)variableInstance).RemoteKey, filtreVersion))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Retourne la liste des objets de tous les cumuls correspondant à la variable en paramètre et à la version courante
      /// </summary>
      /// <param name="variableInstance">Instance Business Logic de Variable.</param>
      /// <param name="filtreVersion">Ne prend que les cumuls liées à la version courante</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.ICumulVariable</returns>
      public UbiList<AlteTra.Model.PlanPaie.ICumulVariable> VariableGetCumulVariables(AlteTra.Model.PlanPaie.IVariable variableInstance, Boolean filtreVersion)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // This is the same pattern as the other variable queries. Only the returned element
            // type differs.
            return ((UbiList<AlteTra.Model.PlanPaie.ICumulVariable>)(GetCollection(theService.VariableGetCumulVariables(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)variableInstance).RemoteKey, filtreVersion))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Retourne la liste des profils liées à la variable par un élément profil
      /// </summary>
      /// <param name="variableInstance">Instance Business Logic de Variable.</param>
      /// <param name="filtreVersion">Ne prend que les cumuls liées à la version courante.</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.IProfil</returns>
      public UbiList<AlteTra.Model.PlanPaie.IProfil> VariableGetProfils(AlteTra.Model.PlanPaie.IVariable variableInstance, Boolean filtreVersion)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // VariableGetProfils and VariableGetProfilsModificateurs share one signature and
            // return type. They differ only in which remote operation is called, so they must not
            // be swapped.
            return ((UbiList<AlteTra.Model.PlanPaie.IProfil>)(GetCollection(theService.VariableGetProfils(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)variableInstance).RemoteKey, filtreVersion))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Retourne la liste des profils où la variable est utilisée
      /// </summary>
      /// <param name="variableInstance">Instance Business Logic de Variable.</param>
      /// <param name="filtreVersion">Ne prend que les cumuls défini pour la version courante</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.IProfil</returns>
      public UbiList<AlteTra.Model.PlanPaie.IProfil> VariableGetProfilsModificateurs(AlteTra.Model.PlanPaie.IVariable variableInstance, Boolean filtreVersion)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // This calls the remote operation of the same name. The result type IProfil matches
            // VariableGetProfils.
            return ((UbiList<AlteTra.Model.PlanPaie.IProfil>)(GetCollection(theService.VariableGetProfilsModificateurs(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)variableInstance).RemoteKey, filtreVersion))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Method: Lancement de l'édition d'un profil modèle.
      /// </summary>
      /// <param name="profilModeleInstance">Instance Business Logic de ProfilModele.</param>
      /// <param name="etatProfilModele">Paramètres de l'éditions des profils modéles</param>
      public void ProfilModeleInitialiseEdition(AlteTra.Model.PlanPaie.IProfilModele profilModeleInstance, AlteTra.Model.PlanPaie.Editions.IListeProfilsModeles etatProfilModele)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // The key of the profil modèle is sent together with the report parameters. This is a
            // void call, so any failure can only arrive as an exception.
            theService.ProfilModeleInitialiseEdition(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilModeleInstance).RemoteKey, etatProfilModele);
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Methode CHERCHE des compteurs réels pour l'interface des liens.
      /// </summary>
      /// <param name="compteurInstance">Instance Business Logic de Compteur.</param>
      /// <param name="typeProfil">Rend disponible le paramètre typeProfil de la méthode Model de même nom</param>
      /// <param name="typeListe">Rend disponible le paramètre typeListe de la méthode Model de même nom</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.ICompteurReelDto</returns>
      public UbiList<AlteTra.Model.PlanPaie.ICompteurReelDto> CompteurChercheCompteursReelsLies(AlteTra.Model.PlanPaie.ICompteur compteurInstance, AlteTra.Model.PlanPaie.TypeProfilEnum typeProfil, AlteTra.Model.PlanPaie.TousProfilsEnum typeListe)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // This mirrors VariableChercheVariablesReellesLiees for counters. typeProfil and
            // typeListe are forwarded unchanged.
            return ((UbiList<AlteTra.Model.PlanPaie.ICompteurReelDto>)(GetCollection(theService.CompteurChercheCompteursReelsLies(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)compteurInstance).RemoteKey, typeProfil, typeListe))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Retourne la liste des éléments Profil/Compteurs dont le profil est celui en paramètre: notamment les modéles
      /// </summary>
      /// <param name="compteurInstance">Instance Business Logic de Compteur.</param>
      /// <param name="filtreVersion">Ne prend que les liaisons à la version courante</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.IElementProfilCompteur</returns>
      public UbiList<AlteTra.Model.PlanPaie.IElementProfilCompteur> CompteurGetElementsProfilCompteur(AlteTra.Model.PlanPaie.ICompteur compteurInstance, Boolean filtreVersion)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // The compteur key is what gets sent to the service.
            return ((UbiList<AlteTra.Model.PlanPaie.IElementProfilCompteur>)(GetCollection(theService.CompteurGetElementsProfilCompteur(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)compteurInstance).RemoteKey, filtreVersion))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Method: Recherche de compteurs sur le profil par thèmes et groupes
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="themes">Liste de thèmes</param>
      /// <param name="groupes">Liste de groupes</param>
      /// <param name="dateEffet">Date comprise dans les dates d'effet des éléments</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.ICompteurReelDto</returns>
      public UbiList<AlteTra.Model.PlanPaie.ICompteurReelDto> ProfilChercheCompteursReelsByThemeGroupe(AlteTra.Model.PlanPaie.IProfil profilInstance, System.Collections.Generic.List<System.String> themes, System.Collections.Generic.List<System.String> groupes, Valdera.Kernel.DateTime.UbiDate dateEffet)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // The themes and groupes lists are passed as given. An empty or null list is
            // interpreted by the remote service.
            return ((UbiList<AlteTra.Model.PlanPaie.ICompteurReelDto>)(GetCollection(theService.ProfilChercheCompteursReelsByThemeGroupe(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, themes, groupes, dateEffet))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Retourne l'ensemble des profils qui peuvent être un sous-profil du profil courant, c'est-à-dire:
      /// la liste des profils de même niveaux que le profil et de même domaine sauf le profil lui-même et les sous-profils déjà associés
      /// si le profil est un profil modèle récupérer tous les autres profil modèle
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="dateEffet">Filtre sur la date</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.IProfil</returns>
      public UbiList<AlteTra.Model.PlanPaie.IProfil> ProfilChercheProfilsLies(AlteTra.Model.PlanPaie.IProfil profilInstance, Valdera.Kernel.DateTime.UbiDate dateEffet)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // Which profiles count as linkable at dateEffet is decided remotely. The relay returns
            // the list without reordering it.
            return ((UbiList<AlteTra.Model.PlanPaie.IProfil>)(GetCollection(theService.ProfilChercheProfilsLies(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, dateEffet))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Method: Recherche les profils modéles dont le profil est le modéle et ce qui sont applicable à dateEffet
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="dateEffet">Date d'effet</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.IProfilModele</returns>
      public UbiList<AlteTra.Model.PlanPaie.IProfilModele> ProfilChercheProfilsModelesDisponiblesSortedByCode(AlteTra.Model.PlanPaie.IProfil profilInstance, Valdera.Kernel.DateTime.UbiDate dateEffet)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // The ordering by code that the name promises comes from the remote service. The relay
            // does not sort.
            return ((UbiList<AlteTra.Model.PlanPaie.IProfilModele>)(GetCollection(theService.ProfilChercheProfilsModelesDisponiblesSortedByCode(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, dateEffet))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Method: Recherche des rubriques réelles associés par code
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="dateEffet">Date d'effet pour les liens rubriques/profils</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.IRubriqueReelleDto</returns>
      public UbiList<AlteTra.Model.PlanPaie.IRubriqueReelleDto> ProfilChercheRubriquesReellesSortedByCode(AlteTra.Model.PlanPaie.IProfil profilInstance, Valdera.Kernel.DateTime.UbiDate dateEffet)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // This is sorted by code remotely. Its companion
            // ProfilChercheRubriquesReellesSortedByOrdre uses the same arguments and differs only
            // in the sort.
            return ((UbiList<AlteTra.Model.PlanPaie.IRubriqueReelleDto>)(GetCollection(theService.ProfilChercheRubriquesReellesSortedByCode(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, dateEffet))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Method: Recherche les rubriques réelles associés par rang
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="dateEffet">Date d'effet pour les liens rubriques/profils</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.IRubriqueReelleDto</returns>
      public UbiList<AlteTra.Model.PlanPaie.IRubriqueReelleDto> ProfilChercheRubriquesReellesSortedByOrdre(AlteTra.Model.PlanPaie.IProfil profilInstance, Valdera.Kernel.DateTime.UbiDate dateEffet)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // This is sorted by rank on the remote side. The relay passes the same arguments as
            // the by-code variant.
            return ((UbiList<AlteTra.Model.PlanPaie.IRubriqueReelleDto>)(GetCollection(theService.ProfilChercheRubriquesReellesSortedByOrdre(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, dateEffet))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Retourne la liste des rubriques disponibles
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="dateEffet">Date d'effet pour les liens rubriques/profils</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.IRubriqueReelleDto</returns>
      public UbiList<AlteTra.Model.PlanPaie.IRubriqueReelleDto> ProfilChercheRubriquesDisponiblesSortedByCode(AlteTra.Model.PlanPaie.IProfil profilInstance, Valdera.Kernel.DateTime.UbiDate dateEffet)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // This differs from ProfilChercheRubriquesReellesSortedByCode only in the remote
            // operation called. The signature and return type are identical.
            return ((UbiList<AlteTra.Model.PlanPaie.IRubriqueReelleDto>)(GetCollection(theService.ProfilChercheRubriquesDisponiblesSortedByCode(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, dateEffet))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Method: Recherche de variables sur le profil par code
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="aliasUnique">Alias unique de la variable cherchée</param>
      /// <param name="dateEffet">Date d'effet de l'élément profil/variable associé</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.IVariableReelleDto</returns>
      public UbiList<AlteTra.Model.PlanPaie.IVariableReelleDto> ProfilChercheVariablesReellesByCode(AlteTra.Model.PlanPaie.IProfil profilInstance, System.String aliasUnique, Valdera.Kernel.DateTime.UbiDate dateEffet)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // aliasUnique is forwarded as a string without trimming or validation.
            return ((UbiList<AlteTra.Model.PlanPaie.IVariableReelleDto>)(GetCollection(theService.ProfilChercheVariablesReellesByCode(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, aliasUnique, dateEffet))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Method: Recherche de variables sur le profil par niveau
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="toutes">Si false, on ne récupère que les variables du niveau passé en paramètre. Si true, on ne récupère que les variables avec un niveau supérieur</param>
      /// <param name="niveau">Niveau des variables cherchées</param>
      /// <param name="dateEffet">Date d'effet de l'élément profil/variable associé</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.IVariableReelleDto</returns>
      public UbiList<AlteTra.Model.PlanPaie.IVariableReelleDto> ProfilChercheVariablesReellesByNiveau(AlteTra.Model.PlanPaie.IProfil profilInstance, System.Boolean toutes, AlteTra.Model.PlanPaie.TypeProfilEnum niveau, Valdera.Kernel.DateTime.UbiDate dateEffet)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // toutes switches between an exact level match and higher levels. The meaning lives
            // entirely in the remote operation, and niveau is sent as it is.
            return ((UbiList<AlteTra.Model.PlanPaie.IVariableReelleDto>)(GetCollection(theService.ProfilChercheVariablesReellesByNiveau(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, toutes, niveau, dateEffet))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Method: Recherche de variables sur le profil par thèmes et groupes
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="themes">Liste de thèmes</param>
      /// <param name="groupes">Liste de groupes</param>
      /// <param name="dateEffet">Date d'effet de l'élément profil/variable associé</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.IVariableReelleDto</returns>
      public UbiList<AlteTra.Model.PlanPaie.IVariableReelleDto> ProfilChercheVariablesReellesByThemeGroupe(AlteTra.Model.PlanPaie.IProfil profilInstance, System.Collections.Generic.List<System.String> themes, System.Collections.Generic.List<System.String> groupes, Valdera.Kernel.DateTime.UbiDate dateEffet)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // This is the variable counterpart of ProfilChercheCompteursReelsByThemeGroupe. The
            // arguments are passed in the same order.
            return ((UbiList<AlteTra.Model.PlanPaie.IVariableReelleDto>)(GetCollection(theService.ProfilChercheVariablesReellesByThemeGroupe(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, themes, groupes, dateEffet))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Method: Recherche les elements réels du profil donnés
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="idElement">id de l'élément à récupérer: si null, on prend tous les élements liées au profil par les thèmes et groupes</param>
      /// <param name="themes">Liste de thèmes d'éléments</param>
      /// <param name="groupes">Liste de groupes d'éléments</param>
      /// <param name="valeurCalculee">Filtre optionnel sur les valeur calculee</param>
      /// <param name="favoris">Filtre optionnel sur les favoris</param>
      /// <param name="dateEffet">Date d'effet de l'élément profil/element associé</param>
      /// <param name="avecParametrage">Rechercher les infos du paramétrage ou non</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.IElementReel</returns>
      public UbiList<AlteTra.Model.PlanPaie.IElementReel> ProfilFrontChercheElementsReels(AlteTra.Model.PlanPaie.IProfil profilInstance, System.Nullable<System.Guid> idElement, System.String[] themes, System.String[] groupes, System.Boolean valeurCalculee, System.Boolean favoris, Valdera.Kernel.DateTime.UbiDate dateEffet, System.Boolean avecParametrage)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // idElement is nullable. Null is sent as such and asks the service for every element
            // reached through themes and groupes, while a value asks for that one element.
            return ((UbiList<AlteTra.Model.PlanPaie.IElementReel>)(GetCollection(theService.ProfilFrontChercheElementsReels(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, idElement, themes, groupes, valeurCalculee, favoris, dateEffet, avecParametrage))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Method: Si idRubrique est défini: recherche une rubrique reelle sur le profil, sinon on récupère toutes les réelles applicable à la date d'effet
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="idRubrique">id de la rubrique: si null on récupère les réelles liées par association rubrique/profil (à date d'effet)</param>
      /// <param name="valeurCalculee">Filtre optionnel sur les valeur calculee</param>
      /// <param name="dateEffet">Date d'effet de l'élément profil/rubrique associé</param>
      /// <param name="avecParametrage">Rechercher les infos du paramétrage ou non</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.IRubriqueReelleDto</returns>
      public UbiList<AlteTra.Model.PlanPaie.IRubriqueReelleDto> ProfilFrontChercheRubriquesReelles(AlteTra.Model.PlanPaie.IProfil profilInstance, System.Nullable<System.Guid> idRubrique, System.Boolean valeurCalculee, Valdera.Kernel.DateTime.UbiDate dateEffet, System.Boolean avecParametrage)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // A null idRubrique asks for every rubrique réelle linked to the profile at dateEffet.
            // valeurCalculee and avecParametrage are adjacent Booleans, so their order matters.
            return ((UbiList<AlteTra.Model.PlanPaie.IRubriqueReelleDto>)(GetCollection(theService.ProfilFrontChercheRubriquesReelles(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, idRubrique, valeurCalculee, dateEffet, avecParametrage))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Method: Recherche d'une variable réelle ou de toutes les variables associées au profil
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="idVariable">Identifiant de la variable à récupérer</param>
      /// <param name="themes">Tableau des thèmes pour les recherches</param>
      /// <param name="groupes">Tableau des groupes pour les recherches</param>
      /// <param name="valeurCalculee">Filtre optionnel sur les valeur calculee</param>
      /// <param name="favoris">Inclue les variables favorites uniquement</param>
      /// <param name="dateEffet">Date d'effet de l'élément profil/variable associé</param>
      /// <param name="avecParametrage">Rechercher les infos du paramétrage ou non</param>
      /// <returns>Retourne une collection d' objet business AlteTra.Model.PlanPaie.IVariableReelleDto</returns>
      public UbiList<AlteTra.Model.PlanPaie.IVariableReelleDto> ProfilFrontChercheVariablesReelles(AlteTra.Model.PlanPaie.IProfil profilInstance, System.Nullable<System.Guid> idVariable, System.String[] themes, System.String[] groupes, System.Boolean valeurCalculee, System.Boolean favoris, Valdera.Kernel.DateTime.UbiDate dateEffet, System.Boolean avecParametrage)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // This has the same argument order as ProfilFrontChercheElementsReels. Care is needed
            // with the three Booleans, since a swap would not be caught by the compiler.
            return ((UbiList<AlteTra.Model.PlanPaie.IVariableReelleDto>)(GetCollection(theService.ProfilFrontChercheVariablesReelles(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, idVariable, themes, groupes, valeurCalculee, favoris, dateEffet, avecParametrage))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Permet d'écrire un compteur réel dans la base de données ou de supprimer un compteur (dans le cas où oldCompteurReel est null, on supprime newCompteurReel)
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="oldCompteurReel">Ancienne version du compteur réel</param>
      /// <param name="newCompteurReel">Nouvelle version du compteur réel</param>
      /// <returns>Retourne un  Boolean</returns>
      public Boolean ProfilEcritCompteurReel(AlteTra.Model.PlanPaie.IProfil profilInstance, AlteTra.Model.PlanPaie.ICompteurReelDto oldCompteurReel, AlteTra.Model.PlanPaie.ICompteurReelDto newCompteurReel)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // Both DTOs are sent as they are. A null oldCompteurReel selects deletion of
            // newCompteurReel on the remote side, and the Boolean result comes straight from the
            // service.
            return theService.ProfilEcritCompteurReel(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, oldCompteurReel, newCompteurReel);
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Permet d'écrire une rubrique réelle dans la base de données ou de supprimer une rubrique (dans le cas où oldRubriqueReelle est null, on supprime newRubriqueReelle)
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="oldRubriqueReelle">Ancienne version de la rubrique réelle</param>
      /// <param name="newRubriqueReelle">Nouvelle version de la rubrique réelle</param>
      /// <returns>Retourne un  Boolean</returns>
      public Boolean ProfilEcritRubriqueReelle(AlteTra.Model.PlanPaie.IProfil profilInstance, AlteTra.Model.PlanPaie.IRubriqueReelleDto oldRubriqueReelle, AlteTra.Model.PlanPaie.IRubriqueReelleDto newRubriqueReelle)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // The same write-or-delete rule applies: a null oldRubriqueReelle makes the service
            // delete newRubriqueReelle. The relay adds no check of its own.
            return theService.ProfilEcritRubriqueReelle(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, oldRubriqueReelle, newRubriqueReelle);
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Permet d'écrire une variable réelle dans la base de données ou de supprimer une variable (dans le cas où oldVariableReelle est null, on supprime newVariableReelle)
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="oldVariableReelle">Ancienne version de la variable réelle</param>
      /// <param name="newVariableReelle">Nouvelle version de la variable réelle</param>
      /// <returns>Retourne un  Boolean</returns>
      public Boolean ProfilEcritVariableReelle(AlteTra.Model.PlanPaie.IProfil profilInstance, AlteTra.Model.PlanPaie.IVariableReelleDto oldVariableReelle, AlteTra.Model.PlanPaie.IVariableReelleDto newVariableReelle)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // A null oldVariableReelle turns this write into a deletion of newVariableReelle. The
            // Boolean outcome is returned unchanged.
            return theService.ProfilEcritVariableReelle(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, oldVariableReelle, newVariableReelle);
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Method: Retourne l'association Profil/Rubrique à partir de l'id de la Rubrique
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="idRubrique">Identifiant de la rubrique</param>
      /// <returns>Retourne un objet business AlteTra.Model.PlanPaie.IAssociationProfilRub</returns>
      public AlteTra.Model.PlanPaie.IAssociationProfilRub ProfilGetAssociationProfilRubriqueByRubrique(AlteTra.Model.PlanPaie.IProfil profilInstance, System.Guid idRubrique)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // A single association is looked up by idRubrique and wrapped through GetProxy. A
            // missing association is reported in whatever form the remote side and GetProxy
            // produce.
            return ((AlteTra.Model.PlanPaie.IAssociationProfilRub)(GetProxy(theService.ProfilGetAssociationProfilRubriqueByRubrique(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, idRubrique))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Method: Retourne l'association Profil/SousProfil à partir de l'id du sous profil
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="idSousProfil">id du  sous profil</param>
      /// <returns>Retourne un objet business AlteTra.Model.PlanPaie.IAssociationProfilSousProfil</returns>
      public AlteTra.Model.PlanPaie.IAssociationProfilSousProfil ProfilGetAssociationProfilSousProfilBySousProfil(AlteTra.Model.PlanPaie.IProfil profilInstance, System.Guid idSousProfil)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // The lookup is by the id of the sub-profile, not by the id of the association.
            return ((AlteTra.Model.PlanPaie.IAssociationProfilSousProfil)(GetProxy(theService.ProfilGetAssociationProfilSousProfilBySousProfil(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, idSousProfil))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Method: Retourne l'association Profil/SousProfil à partir de la priorité
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="priorite">priorité du profil</param>
      /// <returns>Retourne un objet business AlteTra.Model.PlanPaie.IAssociationProfilSousProfil</returns>
      public AlteTra.Model.PlanPaie.IAssociationProfilSousProfil ProfilGetAssociationProfilSousProfilByPriorite(AlteTra.Model.PlanPaie.IProfil profilInstance, System.Int32 priorite)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // The lookup is by priority. priorite is passed as an Int32 with no range check.
            return ((AlteTra.Model.PlanPaie.IAssociationProfilSousProfil)(GetProxy(theService.ProfilGetAssociationProfilSousProfilByPriorite(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, priorite))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Method: Retourne l'élément d'association Profil/Compteur à partir de l'id du compteur
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="idCompteur">Identifiant du compteur</param>
      /// <returns>Retourne un objet business AlteTra.Model.PlanPaie.IElementProfilCompteur</returns>
      public AlteTra.Model.PlanPaie.IElementProfilCompteur ProfilGetElementProfilCompteurByCompteur(AlteTra.Model.PlanPaie.IProfil profilInstance, System.Guid idCompteur)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // The lookup is by counter id. The proxied result is cast to IElementProfilCompteur.
            return ((AlteTra.Model.PlanPaie.IElementProfilCompteur)(GetProxy(theService.ProfilGetElementProfilCompteurByCompteur(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, idCompteur))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Method: Retourne l'element d'association Profil/Rubrique à partir de l'id de la Rubrique
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="idRubrique">Identifiant de la rubrique</param>
      /// <returns>Retourne un objet business AlteTra.Model.PlanPaie.IElementProfilRub</returns>
      public AlteTra.Model.PlanPaie.IElementProfilRub ProfilGetElementProfilRubriqueByRubrique(AlteTra.Model.PlanPaie.IProfil profilInstance, System.Guid idRubrique)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // The lookup is by rubrique id. This returns the element, while
            // ProfilGetAssociationProfilRubriqueByRubrique returns the association.
            return ((AlteTra.Model.PlanPaie.IElementProfilRub)(GetProxy(theService.ProfilGetElementProfilRubriqueByRubrique(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, idRubrique))));
         }
         finally
         {
            FreeService(theService);
         }
      }
      /// <summary>
      /// Method: Retourne l'element d'association Profil/Variable à partir de l'id de la Variable
      /// </summary>
      /// <param name="profilInstance">Instance Business Logic de Profil.</param>
      /// <param name="idVariable">Identifiant de la variable</param>
      /// <returns>Retourne un objet business AlteTra.Model.PlanPaie.IElementProfilVariable</returns>
      public AlteTra.Model.PlanPaie.IElementProfilVariable ProfilGetElementProfilVariableByVariable(AlteTra.Model.PlanPaie.IProfil profilInstance, System.Guid idVariable)
      {
         Valdera.Kernel.Remoting.UbiRemotingContext remotingContext = GetContext();
         AlteTra.Model.Main.IPaieRemoteService theService = AllocService();
         try
         {
            // The lookup is by variable id. This returns the profile/variable element through
            // GetProxy.
            return ((AlteTra.Model.PlanPaie.IElementProfilVariable)(GetProxy(theService.ProfilGetElementProfilVariableByVariable(remotingContext, ((Valdera.Kernel.Meta.UbiBaseObject)profilInstance).RemoteKey, idVariable))));
         }
         finally
         {
            FreeService(theService);
         }
      }
   }
}
