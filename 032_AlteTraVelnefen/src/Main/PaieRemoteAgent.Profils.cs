using System;
using System.Collections.Generic;

using Valdera.Kernel.Remoting;

using AlteTra.Model.PlanPaie;
using AlteTra.Model.PlanPaie.Editions;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.Main
{
    /// <summary>
    /// Code behind Remote
    /// </summary>
    public sealed partial class PaieRemoteAgent : SbfRemoteAgent, IPaieRemoteService
    {
        /// <summary>
        /// Récupère les liens entre variable et UIContextuelle
        /// </summary>
        /// <param name="variableInstanceKey">remote key de la variable</param>
        /// <returns>Liste des ProfilModificateurVariable</returns>
        /// <param name="filtreVersion">Filtre sur version</param>
        public UbiRemoteCollection VariableGetProfilsModificateurs(UbiRemotingContext context, UbiRemoteKey variableInstanceKey, bool filtreVersion) {
            // Every entry point in this class follows the same frame: open a RemoteCall, resolve
            // the key, delegate to the model, convert the result, and route any exception through
            // the frame. New operations should keep this order so they share the same tracking and
            // error path.
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    // The key must resolve to an object implementing IVariable. A key for any
                    // other type makes this cast throw InvalidCastException, which is caught below
                    // and reported like any other failure.
                    IVariable variable = (IVariable)ResolveRemoteKey(variableInstanceKey);
                    // The conversion runs inside the try, so an exception raised while building
                    // the collection is wrapped the same way as one raised by the lookup.
                    return variable.GetProfilsModificateurs(filtreVersion).ToRemoteCollection();
                } catch(Exception ex) {
                    // The exception is stored on the call before rethrowing, so the RemoteCall
                    // still holds it when the using block disposes it on the way out. Rethrowing
                    // without this assignment would leave the call unaware of the failure.
                    call.Exception = ex;
                    // The raw exception is never rethrown. It is always wrapped by
                    // RemotingException with the caller's context, so clients see a single
                    // exception shape from every method of this class.
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// Check si etat profil modele est valide et prepare tableau d'etat d'edition des profils
        /// </summary>
        /// <param name="profilModeleInstanceKey">Objet DTOProfil à traiter</param>
        /// <param name="etatProfilModele">Liste des profils modèles pour recherche des profils sous-jacents</param>
        public void ProfilModeleInitialiseEdition(UbiRemotingContext context, UbiRemoteKey profilModeleInstanceKey, IListeProfilsModeles etatProfilModele) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    // This method returns nothing. Its work is the side effect InitialiseEdition
                    // has on the resolved profilModele and on the etatProfilModele argument passed
                    // in by the client.
                    IProfilModele profilModele = (IProfilModele)ResolveRemoteKey(profilModeleInstanceKey);
                    // etatProfilModele is forwarded unchanged, with no null check here. Any
                    // validation of it belongs to InitialiseEdition.
                    profilModele.InitialiseEdition(etatProfilModele);
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// Récupère les CompteurReel d'un Profil pour modification dans l'IHM
        /// </summary>
        /// <param name="compteurInstanceKey">remote key de l'élément concerné</param>
        /// <param name="typeProfil">Type de profil d'edition concerné</param>
        /// <param name="typeListe">Type de liste niveau concerné</param>
        /// <returns>Liste des compteurs réels</returns>
        public UbiRemoteCollection CompteurChercheCompteursReelsLies(UbiRemotingContext context, UbiRemoteKey compteurInstanceKey, TypeProfilEnum typeProfil, TousProfilsEnum typeListe) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    // The cast requires an ICompteur. A key resolving to another element type
                    // fails here and comes back to the client as a remoting exception, not as an
                    // empty collection.
                    ICompteur compteur = (ICompteur)ResolveRemoteKey(compteurInstanceKey);
                    // typeProfil and typeListe are passed through untouched. Which levels are
                    // included is decided entirely by ChercheCompteursReelsLies.
                    return compteur.ChercheCompteursReelsLies(typeProfil, typeListe).ToRemoteCollection();
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// Récupère les liens entre ce compteur et ses ProfilElementCompteur
        /// </summary>
        /// <param name="compteurInstanceKey">remote key de l'élément concerné</param>
        /// <param name="filtreVersion">Filtre sur version</param>
        /// <returns>Liste des ProfilElementCompteur</returns>
        public UbiRemoteCollection CompteurGetElementsProfilCompteur(UbiRemotingContext context, UbiRemoteKey compteurInstanceKey, bool filtreVersion) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    ICompteur compteur = (ICompteur)ResolveRemoteKey(compteurInstanceKey);
                    // filtreVersion is forwarded as given. This method neither reinterprets nor
                    // defaults it.
                    return compteur.GetElementsProfilCompteur(filtreVersion).ToRemoteCollection();
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// Récupère les CompteurReel d'un Profil par ses thèmes et groupes
        /// </summary>
        /// <param name="profilInstanceKey">remote key de l'élément concerné</param>
        /// <param name="themes">liste des thèmes</param>
        /// <param name="groupes">liste des groupes</param>
        /// <param name="dateEffet">la date d'effet à respecter</param>
        /// <returns>Liste des compteurs réels</returns>
        public UbiRemoteCollection ProfilChercheCompteursReelsByThemeGroupe(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, List<string> themes, List<string> groupes, Valdera.Kernel.DateTime.UbiDate dateEffet) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    // themes and groupes arrive as List<string> here but as string[] in the Front*
                    // methods. Callers must send the type that each signature declares.
                    IProfil profil = (IProfil)ResolveRemoteKey(profilInstanceKey);
                    // A null or empty themes or groupes list is passed straight to the model. This
                    // method adds no meaning of its own for those cases.
                    return profil.ChercheCompteursReelsByThemeGroupe(themes, groupes, dateEffet).ToRemoteCollection();
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// recherche les profils de HT cote client 
        /// </summary>
        /// <param name="profilInstanceKey">remote key de l'élément concerné</param>
        /// <param name="dateEffet">Date d'effet</param>
        /// <returns>Liste des SousProfil du HT tries par code</returns>
        public UbiRemoteCollection ProfilChercheProfilsLies(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Valdera.Kernel.DateTime.UbiDate dateEffet) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    IProfil profil = (IProfil)ResolveRemoteKey(profilInstanceKey);
                    // The sort order described for the result comes from ChercheProfilsLies.
                    // Nothing here reorders the returned items.
                    return profil.ChercheProfilsLies(dateEffet).ToRemoteCollection();
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// recherche des profils disponibles cote client 
        /// </summary>
        /// <param name="profilInstanceKey">remote key de l'élément concerné</param>
        /// <param name="dateEffet">Date d'effet</param>
        /// <returns>Liste des profils de type IProfilModele</returns>
        public UbiRemoteCollection ProfilChercheProfilsModelesDisponiblesSortedByCode(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Valdera.Kernel.DateTime.UbiDate dateEffet) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    IProfil profil = (IProfil)ResolveRemoteKey(profilInstanceKey);
                    // Sorting by code happens in the model call. ToRemoteCollection is applied to
                    // its result, so the collection is built from whatever order that call
                    // produced.
                    return profil.ChercheProfilsModelesDisponiblesSortedByCode(dateEffet).ToRemoteCollection();
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// recherche des rubrique reelles
        /// </summary>
        /// <param name="profilInstanceKey">remote key de l'élément concerné</param>
        /// <param name="dateEffet">utilisée pour filtrage selon date effet profil</param>
        /// <returns>Liste des rubrique reelles de type IRubrique</returns>
        public UbiRemoteCollection ProfilChercheRubriquesReellesSortedByCode(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Valdera.Kernel.DateTime.UbiDate dateEffet) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    IProfil profil = (IProfil)ResolveRemoteKey(profilInstanceKey);
                    // This method and the SortedByOrdre variant differ only in the model method
                    // called. Both take the same key and date, so a client picks the ordering by
                    // choosing the entry point.
                    return profil.ChercheRubriquesReellesSortedByCode(dateEffet).ToRemoteCollection();
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// recherche des rubriques reelles
        /// </summary>
        /// <param name="profilInstanceKey">remote key de l'élément concerné</param>
        /// <param name="dateEffet">utilisée pour filtrage selon date effet profil</param>
        /// <returns>Liste des rubriques reelles de type IRubrique</returns>
        public UbiRemoteCollection ProfilChercheRubriquesReellesSortedByOrdre(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Valdera.Kernel.DateTime.UbiDate dateEffet) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    IProfil profil = (IProfil)ResolveRemoteKey(profilInstanceKey);
                    // The ordering by ordre is produced by the model. The remoting layer only
                    // transports the result.
                    return profil.ChercheRubriquesReellesSortedByOrdre(dateEffet).ToRemoteCollection();
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// recherche des rubriques disponibles cote client 
        /// </summary>
        /// <param name="profilInstanceKey">remote key de l'élément concerné</param>
        /// <param name="dateEffet">Date d'effet</param>
        /// <returns>Liste des rubriques de type IRubrique</returns>
        public UbiRemoteCollection ProfilChercheRubriquesDisponiblesSortedByCode(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Valdera.Kernel.DateTime.UbiDate dateEffet) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    IProfil profil = (IProfil)ResolveRemoteKey(profilInstanceKey);
                    // This method lists available rubriques, not the ones already real on the
                    // profile. It is the counterpart of ChercheRubriquesReellesSortedByCode and
                    // takes the same arguments.
                    return profil.ChercheRubriquesDisponiblesSortedByCode(dateEffet).ToRemoteCollection();
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// recherche des variables reelles
        /// </summary>
        /// <param name="profilInstanceKey">remote key de l'élément concerné</param>
        /// <param name="aliasUnique">Alias unique de la variable recherchée</param>
        /// <param name="dateEffet">utilisée pour filtrage selon date effet profil</param>
        /// <returns>Liste des variables reelles de type IVariable</returns>
        public UbiRemoteCollection ProfilChercheVariablesReellesByCode(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, string aliasUnique, Valdera.Kernel.DateTime.UbiDate dateEffet) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    IProfil profil = (IProfil)ResolveRemoteKey(profilInstanceKey);
                    // aliasUnique is forwarded without trimming or a null check. Matching rules,
                    // including how an empty alias is treated, live in
                    // ChercheVariablesReellesByCode.
                    return profil.ChercheVariablesReellesByCode(aliasUnique, dateEffet).ToRemoteCollection();
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// recherche des variables reelles
        /// </summary>
        /// <param name="profilInstanceKey">remote key de l'élément concerné</param>
        /// <param name="toutes">Vrai si besoin aussi des variables non desormais paramétrables</param>
        /// <param name="dateEffet">utilisée pour filtrage selon date effet profil</param>
        /// <param name="niveau">Permet de trier les variables par le Profil le plus proche du Profil courant</param>
        /// <returns>Liste des variables reelles de type IVariable</returns>
        public UbiRemoteCollection ProfilChercheVariablesReellesByNiveau(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, bool toutes, AlteTra.Model.PlanPaie.TypeProfilEnum niveau, Valdera.Kernel.DateTime.UbiDate dateEffet) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    IProfil profil = (IProfil)ResolveRemoteKey(profilInstanceKey);
                    // The argument order here differs from this method's own parameter order:
                    // niveau comes before dateEffet in the call, and in the signature niveau also
                    // precedes dateEffet. Keep the two aligned if either signature changes.
                    return profil.ChercheVariablesReellesByNiveau(toutes, niveau, dateEffet).ToRemoteCollection();
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// Retourne la liste des IVariableReelle
        /// </summary>
        /// <param name="profilInstanceKey">remote key de l'élément concerné</param>
        /// <param name="themes">liste des thèmes</param>
        /// <param name="groupes">liste des groupes</param>
        /// <param name="dateEffet">la date d'effet à respecter</param>
        /// <returns>Liste des variables réelles</returns>
        public UbiRemoteCollection ProfilChercheVariablesReellesByThemeGroupe(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, List<string> themes, List<string> groupes, Valdera.Kernel.DateTime.UbiDate dateEffet) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    IProfil profil = (IProfil)ResolveRemoteKey(profilInstanceKey);
                    // Same filtering contract as ProfilChercheCompteursReelsByThemeGroupe, applied
                    // to variables.
                    return profil.ChercheVariablesReellesByThemeGroupe(themes, groupes, dateEffet).ToRemoteCollection();
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// recherche des elements (rubrique ou variable) reels 
        /// met côté Front à cause des thèmes/groupes
        /// </summary>
        /// <param name="profilInstanceKey">remote key de l'élément concerné</param>
        /// <param name="idElement">Element privilégié</param>
        /// <param name="themes">Thèmes pris en compte pour filtrage</param>
        /// <param name="groupes">Groupes pris en compte pour filtrage</param>
        /// <param name="valeurCalculee">Exclue les PanelOutils de valeur saisie</param>
        /// <param name="favoris">Filtre uniquement sur favoris cote paramétrage</param>
        /// <param name="dateEffet">utilisée pour filtrage selon date effet profil</param>
        /// <param name="avecParametrage">Vrai si besoin des PanelOutil strictement paramétrables</param>
        /// <returns>Liste des variables reelles de type IElement</returns>
        public UbiRemoteCollection ProfilFrontChercheElementsReels(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Guid? idElement, string[] themes, string[] groupes, bool valeurCalculee, bool favoris, Valdera.Kernel.DateTime.UbiDate dateEffet, bool avecParametrage) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    IProfil profil = (IProfil)ResolveRemoteKey(profilInstanceKey);
                    // idElement is nullable. A null value is passed through as is, and the model
                    // decides whether a missing preferred element means no preference.
                    return profil.FrontChercheElementsReels(idElement, themes, groupes, valeurCalculee, favoris, dateEffet, avecParametrage).ToRemoteCollection();
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// cherche les rubriques et variables reelles (hors propres et globaux) dans l'ordre rub variable cumul
        /// </summary>
        /// <param name="profilInstanceKey">remote key de l'élément concerné</param>
        /// <param name="idRubrique">Element privilégié</param>
        /// <param name="valeurCalculee">Exclue les PanelOutils de valeur saisie</param>
        /// <param name="dateEffet">utilisée pour filtrage selon date effet profil</param>
        /// <param name="avecParametrage">Vrai si besoin des PanelOutil strictement paramétrables</param>
        /// <returns>liste d'IRubrique</returns>
        public UbiRemoteCollection ProfilFrontChercheRubriquesReelles(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Guid? idRubrique, bool valeurCalculee, Valdera.Kernel.DateTime.UbiDate dateEffet, bool avecParametrage) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    IProfil profil = (IProfil)ResolveRemoteKey(profilInstanceKey);
                    // The bool arguments valeurCalculee and avecParametrage sit on either side of
                    // dateEffet. Reordering them compiles silently, so keep the call matching the
                    // model signature.
                    return profil.FrontChercheRubriquesReelles(idRubrique, valeurCalculee, dateEffet, avecParametrage).ToRemoteCollection();
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// recherche des variables reelles
        /// met côté Front à cause des thèmes/groupes
        /// </summary>
        /// <param name="profilInstanceKey">remote key de l'élément concerné</param>
        /// <param name="idVariable">Element privilégié</param>
        /// <param name="themes">Thèmes pris en compte pour filtrage</param>
        /// <param name="groupes">Groupes pris en compte pour filtrage</param>
        /// <param name="valeurCalculee">Exclue les PanelOutils de valeur saisie</param>
        /// <param name="favoris">Filtre uniquement sur favoris cote paramétrage</param>
        /// <param name="dateEffet">utilisée pour filtrage selon date effet profil</param>
        /// <param name="avecParametrage">Vrai si besoin des PanelOutil strictement paramétrables</param>
        /// <returns>Liste des variables reelles triées par ordre d'utilisation (et pas encadrée)</returns>
        public UbiRemoteCollection ProfilFrontChercheVariablesReelles(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Guid? idVariable, string[] themes, string[] groupes, bool valeurCalculee, bool favoris, Valdera.Kernel.DateTime.UbiDate dateEffet, bool avecParametrage) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    IProfil profil = (IProfil)ResolveRemoteKey(profilInstanceKey);
                    // Same argument layout as ProfilFrontChercheElementsReels but for variables.
                    // The three bool flags are especially easy to transpose without a compiler
                    // error.
                    return profil.FrontChercheVariablesReelles(idVariable, themes, groupes, valeurCalculee, favoris, dateEffet, avecParametrage).ToRemoteCollection();
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// ecrit le compteur reel recu dans le profil courant
        /// </summary>
        /// <param name="profilInstanceKey">remote key de l'élément concerné</param>
        /// <param name="oldCompteurReel">compteur a etre modifié</param>
        /// <param name="newCompteurReel">element modifié</param>
        /// <returns>True si sauvegarde possible pour non doublon</returns>
        public bool ProfilEcritCompteurReel(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, ICompteurReelDto oldCompteurReel, ICompteurReelDto newCompteurReel) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    IProfil profil = (IProfil)ResolveRemoteKey(profilInstanceKey);
                    // The boolean from EcritCompteurReel is returned as is. false is an ordinary
                    // result, not an exception, so callers must test the value and not rely on the
                    // catch block to report a refused save.
                    return profil.EcritCompteurReel(oldCompteurReel, newCompteurReel);
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// ecrit la rubrique reelle recu dans le profil courant
        /// </summary>
        /// <param name="profilInstanceKey">remote key de l'élément concerné</param>
        /// <param name="oldRubriqueReelle">rubrique a etre modifié</param>
        /// <param name="newRubriqueReelle">element modifié</param>
        /// <returns>True si sauvegarde possible pour non doublon</returns>
        public bool ProfilEcritRubriqueReelle(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, IRubriqueReelleDto oldRubriqueReelle, IRubriqueReelleDto newRubriqueReelle) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    IProfil profil = (IProfil)ResolveRemoteKey(profilInstanceKey);
                    // Both old and new DTOs go to the model untouched. Deciding whether the new
                    // entry duplicates another is done by EcritRubriqueReelle, and its answer is
                    // the return value.
                    return profil.EcritRubriqueReelle(oldRubriqueReelle, newRubriqueReelle);
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// ecrit la variable reelle recu dans le profil courant
        /// </summary>
        /// <param name="profilInstanceKey">remote key de l'élément concerné</param>
        /// <param name="oldVariableReelle">variable a etre modifié</param>
        /// <param name="newVariableReelle">element modifié</param>
        /// <returns>True si sauvegarde possible pour non doublon</returns>
        public bool ProfilEcritVariableReelle(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, IVariableReelleDto oldVariableReelle, IVariableReelleDto newVariableReelle) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    IProfil profil = (IProfil)ResolveRemoteKey(profilInstanceKey);
                    // As with the other Ecrit* methods, a refused write comes back as false. Only
                    // unexpected failures reach the catch below.
                    return profil.EcritVariableReelle(oldVariableReelle, newVariableReelle);
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// Association qui lie un Profil à une RubriqueReelle
        /// </summary>
        /// <param name="profilInstanceKey">remote key de l'élément concerné</param>
        /// <param name="idRubrique">Rubrique référencée</param>
        /// <returns>AssociationProfilRubrique si trouvée null sinon</returns>
        public UbiRemoteKey ProfilGetAssociationProfilRubriqueByRubrique(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Guid idRubrique) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    IProfil profil = (IProfil)ResolveRemoteKey(profilInstanceKey);
                    // The model returns the association object, and GetRemoteKey turns it into a
                    // key the client can resolve later. The documented result when nothing is
                    // found is null.
                    return GetRemoteKey(profil.GetAssociationProfilRubriqueByRubrique(idRubrique));
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// Association qui lie un Profil à un SousProfil
        /// </summary>
        /// <param name="profilInstanceKey">remote key de l'élément concerné</param>
        /// <param name="idSousProfil">SousProfil référencée</param>
        /// <returns>AssociationProfilSousProfil si trouvée null sinon</returns>
        public UbiRemoteKey ProfilGetAssociationProfilSousProfilBySousProfil(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Guid idSousProfil) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    IProfil profil = (IProfil)ResolveRemoteKey(profilInstanceKey);
                    // Lookup is by the id of the linked SousProfil, not by the association's own
                    // id.
                    return GetRemoteKey(profil.GetAssociationProfilSousProfilBySousProfil(idSousProfil));
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// Association qui lie un Profil à un SousProfil
        /// </summary>
        /// <param name="profilInstanceKey">remote key de l'élément concerné</param>
        /// <param name="priorite">Priorite referente</param>
        /// <returns>AssociationProfilSousProfil si trouvée null sinon</returns>
        public UbiRemoteKey ProfilGetAssociationProfilSousProfilByPriorite(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, int priorite) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    IProfil profil = (IProfil)ResolveRemoteKey(profilInstanceKey);
                    // The lookup uses priorite as the search value. The range it accepts and how
                    // duplicate priorities are handled are defined by
                    // GetAssociationProfilSousProfilByPriorite.
                    return GetRemoteKey(profil.GetAssociationProfilSousProfilByPriorite(priorite));
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// PropertyProfilCompteur Lie un Profil à un Compteur
        /// </summary>
        /// <param name="profilInstanceKey">remote key de l'élément concerné</param>
        /// <param name="idCompteur">Compteur référencée</param>
        /// <returns>PropertyProfilCompteur si trouvée null sinon</returns>
        public UbiRemoteKey ProfilGetElementProfilCompteurByCompteur(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Guid idCompteur) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    IProfil profil = (IProfil)ResolveRemoteKey(profilInstanceKey);
                    // The result is a link record between the profile and the counter. Clients
                    // must resolve the returned key to reach its properties.
                    return GetRemoteKey(profil.GetElementProfilCompteurByCompteur(idCompteur));
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
        /// <summary>
        /// PropertyProfilRubrique Lie un Profil à une Rubrique
        /// </summary>
        /// <param name="profilInstanceKey">remote key de l'élément concerné</param>
        /// <param name="idRubrique">Rubrique référencée</param>
        /// <returns>PropertyProfilRubrique si trouvée null sinon</returns>
        public UbiRemoteKey ProfilGetElementProfilRubriqueByRubrique(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Guid idRubrique) {
            using(SbfRemoteAgent.RemoteCall call = new SbfRemoteAgent.RemoteCall(this, context, RemoteOperationEnum.ExecuteMethod)) {
                try {
                    IProfil profil = (IProfil)ResolveRemoteKey(profilInstanceKey);
                    // This mirrors ProfilGetAssociationProfilRubriqueByRubrique but returns the
                    // element link record rather than the association, even though both take a
                    // rubrique id.
                    return GetRemoteKey(profil.GetElementProfilRubriqueByRubrique(idRubrique));
                } catch(Exception ex) {
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
    }
}
