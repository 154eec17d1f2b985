using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Security.Permissions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils.AffichageProgression;
using AlteTra.Model.Outils;
using AlteTra.Model.Paiements;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.ImportPaie.ImportHelpers;
using AlteTra.Velnefen.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Remoting;

namespace AlteTra.Velnefen.Declarations {
    /// <summary>
    /// Objet métier DeclarationsManager
    /// </summary>
    [Serializable]
    public sealed class DeclarationsManagerObject : PaieManagerObject, IDeclarationsManager, UbiManager {

        /// <summary>
        /// Process-wide lock table, keyed by declaration id with an InfoBlocage as the value. Being
        /// static, it is shared by every manager instance in the process. All reads and writes go
        /// through its SyncRoot.
        /// </summary>
        private static readonly UbiHashtable _traitementsBloques = new UbiHashtable();

        private TiersDeclarantObject _tiersDeclarant;

        /// <summary>
        /// Représente les informations sur le blocage
        /// </summary>
        private class InfoBlocage {
            /// <summary>
            /// This is a re-entrant count for the owning client. The entry stays in the table while
            /// the count is above zero.
            /// </summary>
            private int _nombreBlocages;

            public Guid IdClient { get; }

            /// <summary>
            /// Ctor: positionne les champs
            /// </summary>
            public InfoBlocage(Guid idClient) {
                IdClient = idClient;
                // A new entry counts as one hold, because it is created on the first successful
                // lock.
                _nombreBlocages = 1;
            }

            /// <summary>
            /// Ajoute un blocage et retourne le nouveau total
            /// </summary>
            public int AddBlocage() {
                return ++_nombreBlocages;
            }

            /// <summary>
            /// Enlève un blocage et retourne le nouveau total
            /// </summary>
            public int RemoveBlocage() {
                return --_nombreBlocages;
            }
        }

        /// <summary>
        /// Métafactory Usine de création de l'objet métier DeclarationsManager
        /// </summary>
        [Serializable]
        public sealed new class Factory : DeclarationsManagerModel {

            /// <summary>
            /// Construit une usine objet métier DeclarationsManager
            /// </summary>
            /// <param name="model">le modèle auquel l'usine est rattachée</param>
            public Factory(AlteTra.Model.Main.PaieModel model)
                : base(model, typeof(DeclarationsManagerObject), "DeclarationsManager", "DeclarationsManager") {
                ConstructorUserCode();
            }

            /// <summary>
            /// Usine liée à la classe métier TiersDeclarant
            /// </summary>
            public new TiersDeclarantObject.Factory TiersDeclarantModel {
                get {
                    return (TiersDeclarantObject.Factory) base.TiersDeclarantModel;
                }
                private set {
                    base.TiersDeclarantModel = value;
                }
            }

            /// <summary>
            /// Usine liée à la classe métier ContactDeclaration
            /// </summary>
            public new ContactDeclarationObject.Factory ContactDeclarationModel {
                get {
                    return (ContactDeclarationObject.Factory) base.ContactDeclarationModel;
                }
                private set {
                    base.ContactDeclarationModel = value;
                }
            }

            /// <summary>
            /// Usine liée à la classe métier EtablissementDeclarations
            /// </summary>
            public new EtablissementDeclarationsObject.Factory EtablissementDeclarationsModel {
                get {
                    return (EtablissementDeclarationsObject.Factory) base.EtablissementDeclarationsModel;
                }
                private set {
                    base.EtablissementDeclarationsModel = value;
                }
            }

            /// <summary>
            /// Usine liée à la classe métier ParametrageDeclarationEtablissement
            /// </summary>
            public new ParametrageDeclarationEtablissementObject.Factory ParametrageDeclarationEtablissementModel {
                get {
                    return (ParametrageDeclarationEtablissementObject.Factory) base.ParametrageDeclarationEtablissementModel;
                }
                private set {
                    base.ParametrageDeclarationEtablissementModel = value;
                }
            }

            /// <summary>
            /// Usine liée à la classe métier CalculDonnee
            /// </summary>
            public new CalculDonneeObject.Factory CalculDonneeModel {
                get {
                    return (CalculDonneeObject.Factory) base.CalculDonneeModel;
                }
                private set {
                    base.CalculDonneeModel = value;
                }
            }

            /// <summary>
            /// Usine liée à la classe métier AssociationCalculDonneeRubrique
            /// </summary>
            public new AssociationCalculDonneeRubriqueObject.Factory AssociationCalculDonneeRubriqueModel {
                get {
                    return (AssociationCalculDonneeRubriqueObject.Factory) base.AssociationCalculDonneeRubriqueModel;
                }
                private set {
                    base.AssociationCalculDonneeRubriqueModel = value;
                }
            }

            /// <summary>
            /// Usine liée à la classe métier AssociationCalculDonneeCumul
            /// </summary>
            public new AssociationCalculDonneeCumulObject.Factory AssociationCalculDonneeCumulModel {
                get {
                    return (AssociationCalculDonneeCumulObject.Factory) base.AssociationCalculDonneeCumulModel;
                }
                private set {
                    base.AssociationCalculDonneeCumulModel = value;
                }
            }

            /// <summary>
            /// Usine liée à la classe métier AssociationCalculDonneeVariable
            /// </summary>
            public new AssociationCalculDonneeVariableObject.Factory AssociationCalculDonneeVariableModel {
                get {
                    return (AssociationCalculDonneeVariableObject.Factory) base.AssociationCalculDonneeVariableModel;
                }
                private set {
                    base.AssociationCalculDonneeVariableModel = value;
                }
            }

            /// <summary>
            /// Usine liée à la classe métier AssociationCalculDonneeCumulVariable
            /// </summary>
            public new AssociationCalculDonneeCumulVariableObject.Factory AssociationCalculDonneeCumulVariableModel {
                get {
                    return (AssociationCalculDonneeCumulVariableObject.Factory) base.
                        AssociationCalculDonneeCumulVariableModel;
                }
                private set {
                    base.AssociationCalculDonneeCumulVariableModel = value;
                }
            }

            /// <summary>
            /// Usine liée à la classe métier AssociationCalculDonneeSousCalculDonnee
            /// </summary>
            public new AssociationCalculDonneeSousCalculDonneeObject.Factory
                AssociationCalculDonneeSousCalculDonneeModel {
                get {
                    return
                        (AssociationCalculDonneeSousCalculDonneeObject.Factory) base.
                            AssociationCalculDonneeSousCalculDonneeModel;
                }
                private set {
                    base.AssociationCalculDonneeSousCalculDonneeModel = value;
                }
            }

            /// <summary>
            /// Usine liée à la classe métier CalculDonneeRegularisation
            /// </summary>
            public new CalculDonneeRegularisationObject.Factory CalculDonneeRegularisationModel {
                get {
                    return (CalculDonneeRegularisationObject.Factory) base.CalculDonneeRegularisationModel;
                }
                private set {
                    base.CalculDonneeRegularisationModel = value;
                }
            }

            /// <summary>
            /// Usine liée à la classe métier AssociationCalculDonneeRubriqueRegularisation
            /// </summary>
            public new AssociationCalculDonneeRubriqueRegularisationObject.Factory
                AssociationCalculDonneeRubriqueRegularisationModel {
                get {
                    return
                        (AssociationCalculDonneeRubriqueRegularisationObject.Factory) base.
                            AssociationCalculDonneeRubriqueRegularisationModel;
                }
                private set {
                    base.AssociationCalculDonneeRubriqueRegularisationModel = value;
                }
            }

            /// <summary>
            /// Usine liée à la classe métier AssociationCalculDonneeVariableRegularisation
            /// </summary>
            public new AssociationCalculDonneeVariableRegularisationObject.Factory
                AssociationCalculDonneeVariableRegularisationModel {
                get {
                    return
                        (AssociationCalculDonneeVariableRegularisationObject.Factory)base.
                        AssociationCalculDonneeVariableRegularisationModel;
                }
                private set {
                    base.AssociationCalculDonneeVariableRegularisationModel = value;
                }
            }

            /// <summary>
            /// Usine liée à la classe métier AssociationContactDeclarationEtablissement
            /// </summary>
            public new AssociationContactDeclarationEtablissementObject.Factory
                AssociationContactDeclarationEtablissementModel {
                get {
                    return (AssociationContactDeclarationEtablissementObject.Factory)base.AssociationContactDeclarationEtablissementModel;
                }
                private set {
                    base.AssociationContactDeclarationEtablissementModel = value;
                }
            }

			/// <summary>
			/// Usine liée à la classe métier DeclarationArchive
			/// </summary>
			public new DeclarationArchiveObject.Factory DeclarationArchiveModel
			{
				get
				{
					return (DeclarationArchiveObject.Factory)base.DeclarationArchiveModel;
				}
				private set
				{
					base.DeclarationArchiveModel = value;
				}
			}

			protected override void InitSubFactories() {
                TiersDeclarantModel = new TiersDeclarantObject.Factory(WorldObject);
                ContactDeclarationModel = new ContactDeclarationObject.Factory(WorldObject);
                EtablissementDeclarationsModel = new EtablissementDeclarationsObject.Factory(WorldObject);
                ParametrageDeclarationEtablissementModel = new ParametrageDeclarationEtablissementObject.Factory(WorldObject);
                CalculDonneeModel = new CalculDonneeObject.Factory(WorldObject);
                AssociationCalculDonneeRubriqueModel = new AssociationCalculDonneeRubriqueObject.Factory(WorldObject);
                AssociationCalculDonneeCumulModel = new AssociationCalculDonneeCumulObject.Factory(WorldObject);
                AssociationCalculDonneeVariableModel = new AssociationCalculDonneeVariableObject.Factory(WorldObject);
                AssociationCalculDonneeCumulVariableModel = new AssociationCalculDonneeCumulVariableObject.Factory(WorldObject);
                AssociationCalculDonneeSousCalculDonneeModel = new AssociationCalculDonneeSousCalculDonneeObject.Factory(
                    WorldObject);
                CalculDonneeRegularisationModel = new CalculDonneeRegularisationObject.Factory(WorldObject);
                AssociationCalculDonneeRubriqueRegularisationModel = new AssociationCalculDonneeRubriqueRegularisationObject.Factory(
                    WorldObject);
                AssociationCalculDonneeVariableRegularisationModel = new AssociationCalculDonneeVariableRegularisationObject.Factory(
                    WorldObject);
                AssociationContactDeclarationEtablissementModel = new AssociationContactDeclarationEtablissementObject.Factory(
                    WorldObject);
                DeclarationArchiveModel = new DeclarationArchiveObject.Factory(WorldObject);

                //Il s'agit d'une méta-relation, ça doit être placé ici
                ElementCalculDonneeModel = ElementCalculDonnee.FACTORY;
            }

            /// <summary>
            /// Méthode qui permet de créer une nouvelle instance de DeclarationsManager ObjetMetier
            /// </summary>
            /// <param name="mainManager">Le manager principal</param>
            /// <returns>Retourne l'instance créée</returns>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager) {
                return new DeclarationsManagerObject(this, mainManager);
            }

            private void ConstructorUserCode() {
                
            }
        }

        /// <summary>
        /// Construit l'objet métier DeclarationsManager
        /// </summary>
        /// <param name="model">Le modèle auquel l'objet est rattaché</param>
        /// <param name="mainManager">Le manager principal</param>
        private DeclarationsManagerObject(DeclarationsManagerModel model, UbiMainManager mainManager) : base (model, mainManager) {
            CommonInitializations(mainManager);
        }

        /// <summary>
        /// Méthode qui contient les initialisations communes à tous les constructeurs
        /// </summary>
        /// <param name="mainManager">Le manager principal</param>
        private void CommonInitializations(UbiMainManager mainManager) {
            
            ConstructorUserCode();
        }

        private void ConstructorUserCode() {
        }

        /// <summary>
        /// Le modèle de l'objet métier
        /// </summary>
        private DeclarationsManagerModel Model {
            get {
                return (DeclarationsManagerModel) GetFactory();
            }
        }

        /// <summary>
        /// Retourne Le dernier contact déclaration
        /// </summary>
        /// <returns>Le dernier contact déclaration</returns>
        public IContactDeclaration GetLastContactDeclaration() {
            return GetLastContactDeclarationImplementation();
        }

        /// <summary>
        /// Implémentation de la méthode GetLastContactDeclaration
        /// </summary>
        private IContactDeclaration GetLastContactDeclarationImplementation() {
            return GetAllContactDeclarations().LastElement;
        }
        

        /// <summary>
        /// Permet de bloquer un traitement en fonction de l'id de déclaration et l'id du client
        /// </summary>
        /// <param name="typeTraitement">type de traitement le blocage s'effectue dessus</param>
        /// <param name="idDeclaration">id de déclaration concerné</param>
        /// <param name="idClient">id du client souhaitant bloquer le traitement</param>
        /// <returns>True si le blocage a été effectué et false si le traitement est déjà bloqué</returns>
        public bool BloqueTraitement(TypeTraitementPourBlocageEnum typeTraitement, Guid idDeclaration, Guid idClient) {
            // In the File layer the lock table is local. On any other layer the call goes through
            // the relay, so the lock is held in the process that owns the table.
            if (Layer == UbiBaseObject.LayerEnum.File) {
                return BloqueTraitementImplementation(typeTraitement, idDeclaration, idClient);
            }
            
            return ProxyContext.Relay.GetSubRelay<Main.PaieRelay>().DeclarationsManagerBloqueTraitement(typeTraitement, idDeclaration, idClient);
        }

        /// <summary>
        /// Implémentation de la méthode BloqueTraitement
        /// </summary>
        /// <param name="typeTraitement">type de traitement le blocage s'effectue dessus</param>
        /// <param name="idDeclaration">id de déclaration concerné</param>
        /// <param name="idClient">id du client souhaitant bloquer le traitement</param>
        /// <returns>True si le blocage a été effectué et false si le traitement est déjà bloqué</returns>
        private bool BloqueTraitementImplementation(TypeTraitementPourBlocageEnum typeTraitement, Guid idDeclaration, Guid idClient) {
            // The check, the take-over and the insert must be one atomic step. Otherwise two
            // clients could both see the declaration as free and both get true.
            lock (_traitementsBloques.SyncRoot) {
                if ((_traitementsBloques.ContainsKey(idDeclaration))) {
                    InfoBlocage info = (InfoBlocage) _traitementsBloques[idDeclaration];
                    // Each declaration has only one owner. The typeTraitement argument is not used
                    // in the lookup, so one lock covers every processing type for that
                    // declaration.
                    if (info.IdClient != idClient) {
                        //Ce n'est pas le même client qui souhaite accéder au traitement
                        //deux cas possibles:
                        //le processus du client n'existe plus -> Kill logique -> on débloque automatiquement
                        //le processus du client existe toujours -> renvoie d'une erreur

                        // Vérification de la disponibilité du processus contenant le client pratico
                        if (SbfRemoteClientsManager.GetClientsManager(MainManager).IsAlive(info.IdClient)) {
                            // The owner is still alive, so the caller is refused and the existing
                            // count is left alone.
                            return false;
                        }
                        // Le traitement est bloqué par un processus mort, ON débloque logiquement le traitement
                        _traitementsBloques.Remove(idDeclaration);
                        
                    } else {
                        //C'est bien le même client, rien d'autre a faire qu'incrémenter le nombre de 
                        //blocage et renvoyer la valeur true
                        info.AddBlocage();
                        // A lock taken twice by the same client needs two unlocks before the entry
                        // is removed.
                        return true;
                    }
                }
                //Sinon, c'est que le traitement n'est pas bloqué, dans ce cas, on bloque le traitement
                //pour le client en cours et on renvoie la valeur true
                _traitementsBloques.Add(idDeclaration, new InfoBlocage(idClient));
                // The entry is added here in two cases: the declaration was never locked, or the
                // entry of a dead client was just removed above.
                return true;
            }

        }

        /// <summary>
        /// Permet de débloquer un traitement en fonction de l'id de déclaration et l'id du client
        /// </summary>
        /// <param name="typeTraitement">type de traitement le blocage s'effectue dessus</param>
        /// <param name="idDeclaration">id de déclaration concerné</param>
        /// <param name="idClient">id du client souhaitant débloquer le traitement</param>
        /// <returns>True si le traitement s'est débloqué, false sinon</returns>
        public bool DebloqueTraitement(TypeTraitementPourBlocageEnum? typeTraitement, Guid? idDeclaration, Guid? idClient) {
            if (Layer == UbiBaseObject.LayerEnum.File) {
                return DebloqueTraitementImplementation(typeTraitement, idDeclaration, idClient);
            }

            return ProxyContext.Relay.GetSubRelay<Main.PaieRelay>().DeclarationsManagerDebloqueTraitement(typeTraitement, idDeclaration, idClient);
        }

        /// <summary>
        /// Implémentation de la méthode DebloqueTraitement
        /// </summary>
        /// <param name="typeTraitement">type de traitement le blocage s'effectue dessus</param>
        /// <param name="idDeclaration">id de déclaration concerné</param>
        /// <param name="idClient">id du client souhaitant débloquer le traitement</param>
        /// <returns>True si le traitement a été débloqué, false sinon</returns>
        private bool DebloqueTraitementImplementation(TypeTraitementPourBlocageEnum? typeTraitement, Guid? idDeclaration, Guid? idClient) {
            lock (_traitementsBloques.SyncRoot) {
                //Si on recoit un idTraitement
                if (idDeclaration != null) {
                    //on regarde si il existe dans la hash table, si c'est le cas:
                    if ((_traitementsBloques.ContainsKey(idDeclaration))) {
                        //On regarde si on reçoit une idSessionClient
                        if (idClient != null) {
                            //On regarde si le traitement n'est pas bloqué par une autre idSessionClient,
                            //si c'est le cas
                            InfoBlocage info = (InfoBlocage) _traitementsBloques[idDeclaration];
                            // Only the owner decrements the count. Another client that gives the
                            // same declaration id gets false and the lock stays in place.
                            if (info.IdClient.Equals(idClient)) {
                                //Il ne reste alors plus qu'à décrémenter le nombre de blocages, 
                                //si il tombe à zéro, retirer le traitement de la liste des traitements bloqués
                                if (info.RemoveBlocage() <= 0) {
                                    // Going below one removes the entry. A later lock by any
                                    // client then starts a fresh count of one.
                                    _traitementsBloques.Remove(idDeclaration);
                                }
                                return true;
                            } else {
                                return false;
                            }
                        }
                        //Sinon on se contente de débloquer le traitement
                        _traitementsBloques.Remove(idDeclaration);
                        // When no client id is given, the entry is removed whatever the owner or
                        // count. This is a forced unlock.
                        return true;
                    }
                    /*Si le traitement concerné n'est pas bloqué, il n'y a plus rien à faire, on retourne 
                     la valeur False*/
                    return false;
                }
                //Sinon, on regarde si on recoit un idSessionClient
                if (idClient != null) {
                    //On liste les traitements bloqués par la session client
                    List<Guid> traitementsClientsABloquer = new List<Guid>();
                    // The keys are copied into a list first. The recursive unlock removes entries,
                    // and removing while enumerating Keys would fail.
                    foreach (Guid key in _traitementsBloques.Keys) {
                        if (((InfoBlocage)_traitementsBloques[key]).IdClient == idClient.Value) {
                            traitementsClientsABloquer.Add(key);
                        }
                    }
                    //Pour chaque traitements bloqués par la sesssion client, on le débloque
                    foreach (Guid key in traitementsClientsABloquer) {
                        // This recursion re-enters the same lock, which is allowed because Monitor
                        // locks are re-entrant. Each call removes one hold, so an entry locked
                        // several times by this client keeps its remaining count.
                        DebloqueTraitementImplementation(typeTraitement, key, idClient);
                    }
                }

                /* Si c'est OK, on renvoie true, de toute facon on n'arrive pas a ce point
                 * si l'id du traitement n'est pas trouvé ou si la session client est différente,
                 * on renvoie que false, ce choix est arbitraire*/
                return true;
            }
        }




        #region Import Export

        #region GetInfosCalculValeurEtablissement

        /// <summary>
        /// Calcule la valeur d'un calcul donnée pour un établissement
        /// </summary>
        /// <param name="idCalculDonnee">l'identifiant du calcul donnée</param>
        /// <param name="idDadsu">l'identifiant de la déclaration DADSU</param>
        /// <param name="idEtablissement">l'identifiant de l'établissement</param>
        /// <param name="dateDebut">la date de début</param>
        /// <param name="dateFin">la date de fin</param>
        /// <param name="nature">la nature</param>
        /// <param name="bulletinsCouvrentPeriode">true si les donnees doivent etre cherchees dans un bulletin qui couvre la periode</param>
        /// <returns>le résultatAsync tel que la source est un IListeElementsCalculDonnee et le resultat la valeur</returns>
        public ResultatAsync GetInfosCalculValeurEtablissement(Guid idCalculDonnee, Guid idDadsu, Guid idEtablissement,
            UbiDate dateDebut, UbiDate dateFin, string nature, bool bulletinsCouvrentPeriode, byte asyncProgress
            ) {
            return GetInfosCalculValeurEtablissement(idCalculDonnee, idDadsu, idEtablissement, dateDebut, dateFin, nature, bulletinsCouvrentPeriode, asyncProgress, false);
        }

        /// <summary>
        /// Calcule la valeur d'un calcul donnée pour un établissement
        /// </summary>
        /// <param name="idCalculDonnee">l'identifiant du calcul donnée</param>
        /// <param name="idDadsu">l'identifiant de la déclaration DADSU</param>
        /// <param name="idEtablissement">l'identifiant de l'établissement</param>
        /// <param name="dateDebut">la date de début</param>
        /// <param name="dateFin">la date de fin</param>
        /// <param name="nature">la nature</param>
        /// <param name="bulletinsCouvrentPeriode">true si les donnees doivent etre cherchees dans un bulletin qui couvre la periode</param>
        /// <param name="isAsyncCall">Indique si l'appel vient du BeginClosePaie, donc du threadpool</param>
        /// <returns>le résultatAsync tel que la source est un IListeElementsCalculDonnee et le resultat la valeur</returns>
        public ResultatAsync GetInfosCalculValeurEtablissement(Guid idCalculDonnee, Guid idDadsu, Guid idEtablissement,
            UbiDate dateDebut, UbiDate dateFin, string nature, bool bulletinsCouvrentPeriode, byte asyncProgress, bool isAsyncCall
            ) {
            if (Layer == UbiBaseObject.LayerEnum.File) {
                return GetInfosCalculValeurEtablissementImplementation(idCalculDonnee, idDadsu, idEtablissement, dateDebut, dateFin, nature, bulletinsCouvrentPeriode, asyncProgress, isAsyncCall);
            }
            return ProxyContext.Relay.GetSubRelay<Main.PaieRelay>().DeclarationsManagerGetInfosCalculValeurEtablissement(idCalculDonnee, idDadsu, idEtablissement, dateDebut, dateFin, nature, bulletinsCouvrentPeriode, asyncProgress);
        }

        #region GetInfosCalculValeurEtablissementAsync

        /// <summary>
        /// When no callback is given, the matching End method is used, so EndInvoke is always
        /// called on the delegate.
        /// </summary>
        public IAsyncResult BeginGetInfosCalculValeurEtablissement(Guid idCalculDonnee, Guid idDadsu, Guid idEtablissement, UbiDate dateDebut,
            UbiDate dateFin, string nature, bool bulletinsCouvrentPeriode, byte asyncProgress, AsyncCallback callback, object asyncState
            ) {
            if (callback == null) {
                callback = EndGetInfosCalculValeurEtablissement;
            }

            if (Layer == UbiBaseObject.LayerEnum.File) {
                // A long asyncState is taken as a thread id that already exists and is passed
                // through. Any other value is replaced by a newly allocated id, and the caller
                // gets that id back as the state.
                if (asyncState == null || !(asyncState is long)) {
                    // asyncState est le numéro du thread du Pratico -> obligatoire pour transferer le contexte du Thread
                    asyncState = UbiCurrentThread.AllocThreadId();
                }
                // The delegate is bound to this instance. EndGetInfosCalculValeurEtablissement
                // later gets it back through AsyncResult.AsyncDelegate, so the delegate type must
                // match the cast done there.
                GetInfosCalculValeurEtablissementDelegate caller = this.GetInfosCalculValeurEtablissementDlg;
                IAsyncResult result = caller.BeginInvoke(idCalculDonnee, idDadsu, idEtablissement, dateDebut, dateFin, nature, bulletinsCouvrentPeriode, asyncProgress, (long) asyncState, callback, asyncState
                    );
                return result;
            }
            return ProxyContext.Relay.GetSubRelay<Main.PaieRelay>().DeclarationsManagerGetInfosCalculValeurEtablissementAsync(idCalculDonnee, idDadsu, idEtablissement, dateDebut, dateFin, nature, bulletinsCouvrentPeriode, asyncProgress, callback, asyncState
                );
        }

        public delegate ResultatAsync GetInfosCalculValeurEtablissementDelegate(Guid idCalculDonnee, Guid idDadsu,
            Guid idEtablissement, UbiDate dateDebut, UbiDate dateFin, string nature, bool bulletinsCouvrentPeriode, byte asyncProgress, long tid);

        public ResultatAsync GetInfosCalculValeurEtablissementDlg(Guid idCalculDonnee, Guid idDadsu,
            Guid idEtablissement, UbiDate dateDebut, UbiDate dateFin, string nature, bool bulletinsCouvrentPeriode, byte asyncProgress, long tid) {
            // Calcule l'identifiant de thread
            UbiCurrentThread.ThreadId = tid;
            return GetInfosCalculValeurEtablissementImplementation(idCalculDonnee, idDadsu, idEtablissement, dateDebut,
                dateFin, nature, bulletinsCouvrentPeriode, asyncProgress, true);
        }

        /// <summary>
        /// Méthode de callback appelée à la fin d'exécution de la méthode GetInfosCalculValeurEtablissement
        /// </summary>
        /// <param name="ar">
        /// Résultat de l'appel asynchrone
        /// </param>
        public void EndGetInfosCalculValeurEtablissement(IAsyncResult ar) {
            if (Layer == UbiBaseObject.LayerEnum.File) {
                // The cast to AsyncResult works only for results from a delegate BeginInvoke. This
                // covers both the File and the Relay branch.
                AsyncResult asyncResult = (AsyncResult) ar;
                GetInfosCalculValeurEtablissementDelegate caller = (GetInfosCalculValeurEtablissementDelegate) asyncResult.AsyncDelegate;
                GetInfosCalculValeurEtablissementImplementationEndAsync(caller.EndInvoke(ar));
            } else if (Layer == UbiBaseObject.LayerEnum.Relay) {
                AsyncResult asyncResult = (AsyncResult) ar;
                PaieRelay.DeclarationsManagerGetInfosCalculValeurEtablissementDelegate caller = (PaieRelay.DeclarationsManagerGetInfosCalculValeurEtablissementDelegate)asyncResult.AsyncDelegate;
                GetInfosCalculValeurEtablissementImplementationEndAsync(caller.EndInvoke(ar));
            }
        }

        #endregion

        #region GetInfosCalculValeurEtablissementImplementation

        /// <summary>
        /// Implémentation de la méthode GetInfosCalculValeurEtablissement
        /// </summary>
        /// <param name="idCalculDonnee">l'identifiant du calcul donnée</param>
        /// <param name="idDadsu">l'identifiant de la déclaration DADSU</param>
        /// <param name="idEtablissement">l'identifiant de l'établissement</param>
        /// <param name="dateDebut">la date de début</param>
        /// <param name="dateFin">la date de fin</param>
        /// <param name="nature">la nature</param>
        /// <param name="bulletinsCouvrentPeriode">true si les donnees doivent etre cherchees dans un bulletin qui couvre la periode</param> 
        /// <param name="isAsyncCall">Indique si c'est un appel enthread</param>
        /// <returns>un résultatAsync tel que la source est un IListeElementsCalculDonnee et le resultat la valeur</returns>
        private ResultatAsync GetInfosCalculValeurEtablissementImplementation(Guid idCalculDonnee, Guid idDadsu, Guid idEtablissement,
            UbiDate dateDebut, UbiDate dateFin, string nature, bool bulletinsCouvrentPeriode, byte asyncProgress, bool isAsyncCall
            ) {
            // These are declared outside the try so that the finally block can build a result from
            // whatever was computed, even after an exception.
            UbiErrorContainer errorContainer = new UbiErrorContainer();
            decimal valeur = 0;
            DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesRubriques = new DeclarationsHelper.ListeElementsCalculDonnee();
            DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesVariables = new DeclarationsHelper.ListeElementsCalculDonnee();

            try {
                Traitement_DemarreProgression(isAsyncCall);

                ICalculDADSU calculDonnee = MainManager.DeclarationDADSUManager.GetCalculDADSUByPK(idCalculDonnee);
                IDADSU dadsu = MainManager.DeclarationDADSUManager.GetDADSUByPK(idDadsu);
                IEtablissement etablissement = MainManager.DossierManager.GetEtablissementByPK(idEtablissement);
                UbiList<ISalarie> ensSalarie = PaieQueriesHelper.GetAllSalaries(MainManager);
                int i = 0;
                foreach (ISalarie salarie in ensSalarie) {
                    // Progress is reported only when asyncProgress is 1. A stop request returns
                    // null, and the finally block still runs.
                    if (asyncProgress == 1) {
                        // Integer division is done before the truncate. For example, with 3
                        // employees, i=1 gives 33, i=2 gives 66 and i=3 gives 100. If the list is
                        // empty the loop body never runs, so there is no division by zero.
                        if (Progression_SetInfosAvancementAndStop(asyncProgress, "Salarié " + (++i) + "/" + ensSalarie.Count + " ...", (int)Math.Truncate((decimal)(i * 100 / ensSalarie.Count)))) {
                            return null;
                        }
                    }
                    if (PaieQueriesHelper.SalarieEstDansDADSU(dadsu, salarie, MainManager)) {
                        ISalariePoste salariePoste = PaieQueriesHelper.GetSalariePoste(salarie, MainManager);
                        DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques =
                            new DeclarationsHelper.ListeBulletinsRubriques();
                        DeclarationsHelper.ListeBulletinsVariables bulletinsVariables =
                            new
                                DeclarationsHelper.
                                ListeBulletinsVariables();
                        // The bulletin caches and periods are recreated for each employee.
                        // PrepareInfosCalculValeurSalarie only loads data when these are empty, so
                        // sharing them would reuse another employee's payslips.
                        List<DeclarationsHelper.Periode> periodes = new List<DeclarationsHelper.Periode>();
                        decimal val = default(decimal);
                        GetInfosCalculValeurSalarie(calculDonnee, dadsu, salarie, salariePoste, dateDebut, dateFin,
                            null,
                            (dadsu.Message != MessageDADSU.GroupeXXReprise),
                            nature, null, null, bulletinsCouvrentPeriode, ref bulletinsRubriques, ref bulletinsVariables,
                            null, etablissement, ref periodes, ref val, ref listeElementsCalculesRubriques,
                            ref listeElementsCalculesVariables, null
                            );
                        // The per-employee values are added up into the establishment total. The
                        // lists of computed elements are passed by ref and grow across all
                        // employees.
                        valeur += val;
                    }
                }

                return ResultatAsync.GetInfosCalculValeurEtablissement_SetResultat(errorContainer, valeur,
                    listeElementsCalculesRubriques, listeElementsCalculesVariables
                    );
            } catch (Exception e) {
                Traitement_Exception(isAsyncCall, "ParametrageCalcul Etablissement", e);
                return null;
            } finally {
                // Nettoyage
                Traitement_Finalise(isAsyncCall, ResultatAsync.GetInfosCalculValeurEtablissement_SetResultat(errorContainer, valeur, listeElementsCalculesRubriques, listeElementsCalculesVariables
                ));
            }
        }

        /// <summary>
        /// Opération effectuée dans le callBack après l'exécution de la méthode GetInfosCalculValeurEtablissement
        /// </summary>
        /// <param name="result">
        /// le résultat
        /// </param>
        private void GetInfosCalculValeurEtablissementImplementationEndAsync(ResultatAsync result) {
        
        }

        #endregion

        #endregion

        #region GetInfosCalculValeurSalarie

        /// <summary>
        /// Certaines formules contiennent des données de type rubrique ou variable,
        /// on les remplace dans une formule en formule littérante afin de calculer le tout.
        /// </summary>
        /// <param name="calculDonnee">Le calcul donnée</param>
        /// <param name="dadsu">La déclaration DADSU</param>
        /// <param name="salarie">Salaries_totalTotal</param>
        /// <param name="salariePoste">PosteSalarie</param>
        /// <param name="dateDebut">Date début de calcul</param>
        /// <param name="dateFin">Date de fin de calcul</param>
        /// <param name="pourFiltreRegularisation">true si les bulletins doivent etre filtres pour ne pas tenir compte de la regularisation, 
        /// retourne les bulletins en const, cumul en Brut et les autres const</param>
        /// <param name="nature">la nature</param>
        /// <param name="idContrat">L'identifiant du contrat éventuellement auquel la recherche de valeur doit se limiter</param>
        /// <param name="codeRubriquePaie">Le code rubrique paie, ou null s'il faut chercher toutes les rubriques</param>
        /// <param name="bulletinsCouvrentPeriode">true si les donnees doivent etre cherchees dans un bulletin qui couvre la periode</param> 
        /// <param name="bulletinsRubriques">cette liste de bulletins est cache</param>
        /// <param name="bulletinsVariables">cette liste de bulletins est cache</param>
        /// <param name="filtres">les filtres</param>
        /// <param name="etablissement">restreindre à cet établissement, null pour pas restreindre</param>
        /// <param name="periodes">Retourne les periodes trouvées</param> 
        /// <param name="valeur">La valeur</param>
        /// <param name="listeElementsCalculesRubriques">ListeElementsCalculDonnee des rubriques</param>
        /// <param name="listeElementsCalculesVariables">ListeElementsCalculDonnee des variables</param>
        /// <param name="periodeRegularisation">attendu si elements de calcul de regularisation</param>
        public void GetInfosCalculValeurSalarie(ICalculDonnee calculDonnee, IDADSU dadsu, ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, bool? pourFiltreRegularisation, bool appliqueDecalagePaie,
            string nature, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode, ref DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
            ref DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, string filtres, IEtablissement etablissement, ref List<DeclarationsHelper.Periode> periodes,
            ref decimal valeur, ref DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesRubriques, ref DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesVariables, UbiDate periodeRegularisation) {
            // With a ParametresLignesCalcul argument, the overload below always calls the
            // implementation directly, even off the File layer.
            if (Layer == LayerEnum.File) {
                GetInfosCalculValeurSalarieImplementation(calculDonnee, dadsu, salarie, salariePoste, dateDebut, dateFin, pourFiltreRegularisation, appliqueDecalagePaie, nature,
                     idContrat, codeRubriquePaie, bulletinsCouvrentPeriode, ref bulletinsRubriques, ref bulletinsVariables, filtres, etablissement, ref periodes, ref valeur,
                     ref listeElementsCalculesRubriques, ref listeElementsCalculesVariables, periodeRegularisation);
            } else {
                ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationsManagerGetInfosCalculValeurSalarie(calculDonnee, dadsu, salarie, salariePoste, dateDebut, dateFin, pourFiltreRegularisation, appliqueDecalagePaie, nature,
                     idContrat, codeRubriquePaie, bulletinsCouvrentPeriode, ref bulletinsRubriques, ref bulletinsVariables, filtres, etablissement, ref periodes,
                     ref valeur, ref listeElementsCalculesRubriques, ref listeElementsCalculesVariables, periodeRegularisation);
            }
         }

        /// <summary>
        /// Calcule la valeur avec les paramètres de la ligne de calcul
        /// </summary>
        /// <param name="parametresLignesCalcul">Paramètres permettant de rechercher les données de la formule de la ligne de calcul</param>
        public void GetInfosCalculValeurSalarie(ICalculDonnee calculDonnee, IDADSU dadsu, ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, bool? pourFiltreRegularisation, bool appliqueDecalagePaie,
            string nature, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode, ref DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
            ref DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, string filtres, IEtablissement etablissement, ref List<DeclarationsHelper.Periode> periodes,
            ref decimal valeur, ref DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesRubriques, ref DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesVariables, UbiDate periodeRegularisation,
            DeclarationsHelper.ParametresLignesCalcul parametresLignesCalcul) {
            GetInfosCalculValeurSalarieImplementation(calculDonnee, dadsu, salarie, salariePoste, dateDebut, dateFin, pourFiltreRegularisation, appliqueDecalagePaie, nature,
                idContrat, codeRubriquePaie, bulletinsCouvrentPeriode, ref bulletinsRubriques, ref bulletinsVariables, filtres, etablissement, ref periodes,
                ref valeur, ref listeElementsCalculesRubriques, ref listeElementsCalculesVariables, periodeRegularisation, parametresLignesCalcul);
        }

        /// <summary>
        /// Prépare les bulletins et les périodes utilisés pour le calcul d'une valeur salarié
        /// </summary>
        /// <param name="dadsu">associé au calcul</param>
        /// <param name="salarie">Salaries_totalTotal</param>
        /// <param name="salariePoste">PosteSalarie</param>
        /// <param name="dateDebut">Date début de calcul</param>
        /// <param name="dateFin">Date de fin de calcul</param>
        /// <param name="pourFiltreRegularisation">true si les bulletins doivent etre filtres pour ne pas tenir compte de la regularisation, 
        /// retourne les bulletins en const, cumul en Brut et les autres const</param>
        /// <param name="bulletinsRubriques">cette liste de bulletins est cache</param>
        /// <param name="bulletinsVariables">cette liste de bulletins est cache</param>
        /// <returns>uniquement liste de bulletins et liste de periodes modifies</returns>
        public void PrepareInfosCalculValeurSalarie(IDADSU dadsu, ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin,
            bool? pourFiltreRegularisation, bool appliqueDecalagePaie, ref DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, 
            ref DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, IEtablissement etablissement, ref List<DeclarationsHelper.Periode> periodes) {
            if (Layer == LayerEnum.File) {
                PrepareInfosCalculValeurSalarieImplementation(dadsu, salarie, salariePoste, dateDebut, dateFin, pourFiltreRegularisation, appliqueDecalagePaie, ref bulletinsRubriques, ref bulletinsVariables, etablissement, ref periodes);
            } else {
                ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationsManagerPrepareInfosCalculValeurSalarie(dadsu, salarie, salariePoste, dateDebut, dateFin, pourFiltreRegularisation, appliqueDecalagePaie, ref bulletinsRubriques, ref bulletinsVariables, etablissement, ref periodes);
            }
        }

        /// <summary>
        /// Prépare les bulletins et les périodes avec les paramètres de la ligne de calcul
        /// </summary>
        /// <param name="parametresLignesCalcul">Paramètres permettant de rechercher les données de la formule de la ligne de calcul</param>
        public void PrepareInfosCalculValeurSalarie(IDADSU dadsu, ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin,
            bool? pourFiltreRegularisation, bool appliqueDecalagePaie, ref DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
            ref DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, IEtablissement etablissement, ref List<DeclarationsHelper.Periode> periodes,
            DeclarationsHelper.ParametresLignesCalcul parametresLignesCalcul) {
            PrepareInfosCalculValeurSalarieImplementation(dadsu, salarie, salariePoste, dateDebut, dateFin, pourFiltreRegularisation, appliqueDecalagePaie, ref bulletinsRubriques, ref bulletinsVariables, etablissement, ref periodes, parametresLignesCalcul);
        }

        #endregion


        #region ImportPaieExterneStream

        #region ImportPaieExterneStreamAsync

        /// <summary>
        /// Appel asynchrone via un delegué de la méthode ImportStream
        /// </summary>
        /// <param name="buffer">Flux des données à importer</param>
        /// <param name="typeDeclaration">Type de la déclaration (dans le cas de paie legacy)</param>
        /// <param name="dsnPASRAU">Si false il s'agit d'un ficheir Paie Chorus Pro sinon non défini</param>
        /// <param name="natureDeclaration">In case of PCP, null means no nature. Otherwise nature value.</param>
        /// <param name="nbElements">Nombre d'éléments à traiter</param>
        /// <param name="rapportDetaille">Indique si le rapport doit etre détaillé ou pas</param>
        /// <param name="marqueLogicielPaie">Indique la marque paie dans le fichier DS</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <param name="callback">Methode de callback à appeler en fin de traitement</param>
        /// <param name="asyncState">Object à notifier en fin de traitement</param>
        /// <returns>IAsyncResult tel que le resultat est un UbiErrorStream</returns>
        public IAsyncResult BeginImportPaieExterneStream(Stream buffer, TypeDeclarationEnum? typeDeclaration, bool? dsnPASRAU, short? natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState) {

            //Noter que si un callback est spécifié, il n'est pas possible d'augmenter la portée du contexte
            //des ident et recette. Dans ce cas Mail et deconnexion doivent utilisé BeginInvoke/EndInvoke
            //pour forcer le blocage du thread appelant
            if (callback == null) {
                callback = this.EndImportPaieExterneStream;
            }
            if (Layer == UbiBaseObject.LayerEnum.File) {
                if (asyncState == null || !(asyncState is long)) {
                    // asyncState est le numéro du thread du Pratico -> obligatoire pour transferer le contexte du Thread
                    asyncState = UbiCurrentThread.AllocThreadId();
                }
                ImportPaieExterneStreamDelegate caller = this.ImportPaieExterneStreamDlg;
                IAsyncResult result = caller.BeginInvoke(buffer, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, rapportDetaille, marqueLogicielPaie, asyncProgress, (long)asyncState, callback, asyncState);
                return result;
            }
            return ProxyContext.Relay.GetSubRelay<Main.PaieRelay>().DeclarationsManagerImportPaieExterneStreamAsync(buffer, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, rapportDetaille, marqueLogicielPaie, asyncProgress, callback, asyncState);
        }

        /// <summary>
        /// Delegué pour appel asynchrone de la méthode ImportStream
        /// </summary>
        /// <param name="buffer">Flux des données à importer</param>
        /// <param name="typeDeclaration">Type de la déclaration (dans le cas de paie legacy)</param>
        /// <param name="dsnPASRAU">Si false il s'agit d'un ficheir Paie Chorus Pro sinon non défini</param>
        /// <param name="natureDeclaration">In case of PCP, null means no nature. Otherwise nature value.</param>
        /// <param name="nbElements">Nombre d'éléments à traiter</param>
        /// <param name="rapportDetaille">Indique si le rapport doit etre détaillé ou pas</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <returns>Résultat de l'opération asynchrone</returns>
        public delegate ResultatAsync ImportPaieExterneStreamDelegate(Stream buffer, TypeDeclarationEnum? typeDeclaration,
        bool? dsnPASRAU, short? natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress, long tid);

        /// <summary>
        /// Delegué pour appel asynchrone de la méthode ImportStream
        /// </summary>
        /// <param name="buffer">Flux des données à importer</param>
        /// <param name="typeDeclaration">Type de la déclaration (dans le cas de paie legacy)</param>
        /// <param name="dsnPASRAU">Si false il s'agit d'un ficheir Paie Chorus Pro sinon non défini</param>
        /// <param name="natureDeclaration">In case of PCP, null means no nature. Otherwise nature value.</param>
        /// <param name="nbElements">Nombre d'éléments à traiter</param>
        /// <param name="rapportDetaille">Indique si le rapport doit etre détaillé ou pas</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <returns>ResultatAsync</returns>
        public ResultatAsync ImportPaieExterneStreamDlg(Stream buffer, TypeDeclarationEnum? typeDeclaration,
            bool? dsnPASRAU, short? natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, 
            byte asyncProgress, long tid) {
            // Calcule l'identifiant de thread
            UbiCurrentThread.ThreadId = tid;
            return ImportPaieExterneStreamImplementation(buffer, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, rapportDetaille, marqueLogicielPaie, asyncProgress, true);
        }

        /// <summary>
        /// Méthode de callback appelé à la fin d'exécution de la méthode ImportStream
        /// </summary>
        /// <param name="ar">Résultat de l'appel asynchrone</param>
        public void EndImportPaieExterneStream(IAsyncResult ar) {
            if (Layer == UbiBaseObject.LayerEnum.File) {
                AsyncResult asyncResult = (AsyncResult)ar;
                ImportPaieExterneStreamDelegate caller = (ImportPaieExterneStreamDelegate)asyncResult.AsyncDelegate;
                ImportPaieExterneStreamImplementationEndAsync(caller.EndInvoke(ar));
            } else if (Layer == UbiBaseObject.LayerEnum.Relay) {
                AsyncResult asyncResult = (AsyncResult)ar;
                PaieRelay.DeclarationsManagerImportPaieExterneStreamDelegate caller = (PaieRelay.DeclarationsManagerImportPaieExterneStreamDelegate)
                    asyncResult.AsyncDelegate;
                ImportPaieExterneStreamImplementationEndAsync(caller.EndInvoke(ar));
            }
        }

        #endregion

        #region ImportPaieExterneStream

        /// <summary>
        /// Permet d'importer une déclaration DADS
        /// </summary>
        /// <param name="buffer">Flux des données à importer</param>
        /// <param name="typeDeclaration">Type de la déclaration (dans le cas de paie legacy)</param>
        /// <param name="dsnPASRAU">Si false il s'agit d'un ficheir Paie Chorus Pro sinon non défini</param>
        /// <param name="natureDeclaration">In case of PCP, null means no nature. Otherwise nature value.</param>
        /// <param name="nbElements">Nombre d'éléments à traiter</param>
        /// <param name="rapportDetaille">Indique si le rapport doit etre détaillé ou pas</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <returns>ResultatAsync</returns>
        public ResultatAsync ImportPaieExterneStream(Stream buffer, TypeDeclarationEnum? typeDeclaration,
            bool? dsnPASRAU, short? natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress
            ) {
            return ImportPaieExterneStream(buffer, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, rapportDetaille, marqueLogicielPaie, asyncProgress, false);
        }

        /// <summary>
        /// Permet d'importer une déclaration DADS
        /// </summary>
        /// <param name="buffer">Flux des données à importer</param>
        /// <param name="typeDeclaration">Type de la déclaration (dans le cas de paie legacy)</param>
        /// <param name="dsnPASRAU">Si false il s'agit d'un ficheir Paie Chorus Pro sinon non défini</param>
        /// <param name="natureDeclaration">In case of PCP, null means no nature. Otherwise nature value.</param>
        /// <param name="nbElements">Nombre d'éléments à traiter</param>
        /// <param name="rapportDetaille">Indique si le rapport doit etre détaillé ou pas</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <param name="isAsyncCall">Indique si l'appel vient du BeginClosePaie, donc du threadpool</param>
        /// <returns>ResultatAsync</returns>
        public ResultatAsync ImportPaieExterneStream(Stream buffer, TypeDeclarationEnum? typeDeclaration,
            bool? dsnPASRAU, short? natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress, bool isAsyncCall
            ) {
            if (Layer == UbiBaseObject.LayerEnum.File) {
                return ImportPaieExterneStreamImplementation(buffer, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, rapportDetaille, marqueLogicielPaie, asyncProgress, isAsyncCall);
            }
            return ProxyContext.Relay.GetSubRelay<Main.PaieRelay>().DeclarationsManagerImportPaieExterneStream(buffer, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, rapportDetaille, marqueLogicielPaie, asyncProgress);
        }

        /// <summary>
        /// Implémentation de la méthode ImportStream
        /// </summary>
        /// <param name="buffer">Flux des données à importer</param>
        /// <param name="typeDeclaration">Type de la déclaration (dans le cas de paie legacy)</param>
        /// <param name="dsnPASRAU">Si false il s'agit d'un ficheir Paie Chorus Pro sinon non défini</param>
        /// <param name="nbElements">Nombre d'éléments à traiter</param>
        /// <param name="rapportDetaille">Indique si le rapport doit etre détaillé ou pas</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <returns>ResultatAsync</returns>
        private ResultatAsync ImportPaieExterneStreamImplementation(Stream buffer, TypeDeclarationEnum? typeDeclaration,
            bool? dsnPASRAU, short? natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress, bool isAsyncCall
            ) {
            UbiErrorContainer errorContainer = new UbiErrorContainer();
            string resumer = null;
            try {
                Traitement_DemarreProgression(isAsyncCall);
                ImportHelper.ImporteXmlTextReader(MainManager, buffer, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, errorContainer, ref resumer, rapportDetaille, marqueLogicielPaie, asyncProgress);
                return ResultatAsync.ImportStream_SetResultat(errorContainer, resumer);
            } catch (Exception e) {
                Traitement_Exception(isAsyncCall, "Synchro paie Stream", e);
                return null;
            } finally {
                Traitement_Finalise(isAsyncCall, ResultatAsync.ImportStream_SetResultat(errorContainer, resumer));
            }
        }

        /// <summary>
        /// Opération occuée dans le callBack après l'exécution de la méthode ImportStream
        /// </summary>
        /// <param name="result">le résultat</param>
        private void ImportPaieExterneStreamImplementationEndAsync(ResultatAsync result) {
        }

        #endregion

        #endregion


        #region ImportPaieExterneFile

        #region ImportPaieExterneFileAsync

        /// <summary>
        /// Appel asynchrone via un delegué de la méthode ImportFile
        /// </summary>
        /// <param name="fileName">Chemin + nom du fichier</param>
        /// <param name="typeDeclaration">Type de la déclaration (dans le cas de paie legacy)</param>
        /// <param name="dsnPASRAU">Si false il s'agit d'un ficheir Paie Chorus Pro sinon non défini</param>
        /// <param name="natureDeclaration">In case of PCP, null means no nature. Otherwise nature value.</param>
        /// <param name="nbElements">Nombre d'éléments à traiter</param>
        /// <param name="rapportDetaille">Indique si le rapport doit etre détaillé ou pas</param>
        /// <param name="marqueLogicielPaie">Indique la marque paie dans le fichier DS</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <param name="callback">Methode de callback à appeler en fin de traitement</param>
        /// <param name="asyncState">Object à notifier en fin de traitement</param>
        /// <returns>IAsyncResult tel que le resultat est un UbiErrorStream</returns>
        public IAsyncResult BeginImportPaieExterneFile(string fileName, TypeDeclarationEnum? typeDeclaration,
            bool? dsnPASRAU, short? natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState) {

            //Noter que si un callback est spécifié, il n'est pas possible d'augmenter la portée du contexte
            //des ident et recette. Dans ce cas Mail et deconnexion doivent utilisé BeginInvoke/EndInvoke
            //pour forcer le blocage du thread appelant
            if (callback == null) {
                callback = this.EndImportPaieExterneFile;
            }
            if (Layer == UbiBaseObject.LayerEnum.File) {
                if (asyncState == null || !(asyncState is long)) {
                    // asyncState est le numéro du thread du Pratico -> obligatoire pour transferer le contexte du Thread
                    asyncState = UbiCurrentThread.AllocThreadId();
                }
                ImportPaieExterneFileDelegate caller = this.ImportPaieExterneFileDlg;
                IAsyncResult result = caller.BeginInvoke(fileName, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, rapportDetaille, marqueLogicielPaie, asyncProgress, (long) asyncState, callback, asyncState);
                return result;
            }
            return ProxyContext.Relay.GetSubRelay<Main.PaieRelay>().DeclarationsManagerImportPaieExterneFileAsync(fileName, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, rapportDetaille, marqueLogicielPaie, asyncProgress, callback, asyncState);
        }

        /// <summary>
        /// Delegué pour appel asynchrone de la méthode ImportFile
        /// </summary>
        /// <param name="fileName">Chemin + nom du fichier</param>
        /// <param name="typeDeclaration">Type de la déclaration (dans le cas de paie legacy)</param>
        /// <param name="dsnPASRAU">Si false il s'agit d'un ficheir Paie Chorus Pro sinon non défini</param>
        /// <param name="natureDeclaration">In case of PCP, null means no nature. Otherwise nature value.</param>
        /// <param name="nbElements">Nombre d'éléments à traiter</param>
        /// <param name="rapportDetaille">Indique si le rapport doit etre détaillé ou pas</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <returns>Résultat de l'opération asynchrone</returns>
        public delegate ResultatAsync ImportPaieExterneFileDelegate(string fileName, TypeDeclarationEnum? typeDeclaration,
            bool? dsnPASRAU, short? natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress,long tid);

        /// <summary>
        /// Delegué pour appel asynchrone de la méthode ImportFile
        /// </summary>
        /// <param name="fileName">Chemin + nom du fichier</param>
        /// <param name="typeDeclaration">Type de la déclaration (dans le cas de paie legacy)</param>
        /// <param name="dsnPASRAU">Si false il s'agit d'un ficheir Paie Chorus Pro sinon non défini</param>
        /// <param name="natureDeclaration">In case of PCP, null means no nature. Otherwise nature value.</param>
        /// <param name="nbElements">Nombre d'éléments à traiter</param>
        /// <param name="rapportDetaille">Indique si le rapport doit etre détaillé ou pas</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <returns>ResultatAsync</returns>
        public ResultatAsync ImportPaieExterneFileDlg(string fileName, TypeDeclarationEnum? typeDeclaration,
            bool? dsnPASRAU, short? natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress, long tid) {
            // Calcule l'identifiant de thread
            UbiCurrentThread.ThreadId = tid;
            return ImportPaieExterneFileImplementation(fileName, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, rapportDetaille, marqueLogicielPaie, asyncProgress, true);
        }

        /// <summary>
        /// Méthode de callback appelé à la fin d'exécution de la méthode ImportFile
        /// </summary>
        /// <param name="ar">Résultat de l'appel asynchrone</param>
        public void EndImportPaieExterneFile(IAsyncResult ar) {
            if (Layer == UbiBaseObject.LayerEnum.File) {
                AsyncResult asyncResult = (AsyncResult)ar;
                ImportPaieExterneFileDelegate caller = (ImportPaieExterneFileDelegate)asyncResult.AsyncDelegate;
                ImportPaieExterneFileImplementationEndAsync(caller.EndInvoke(ar));
            } else if (Layer == UbiBaseObject.LayerEnum.Relay) {
                AsyncResult asyncResult = (AsyncResult)ar;
                PaieRelay.DeclarationsManagerImportPaieExterneFileDelegate caller = (PaieRelay.DeclarationsManagerImportPaieExterneFileDelegate)
                    asyncResult.AsyncDelegate;
                ImportPaieExterneFileImplementationEndAsync(caller.EndInvoke(ar));
            }
        }

        #endregion

        #region ImportPaieExterneFile

        /// <summary>
        /// Permet d'importer une déclaration DADS
        /// </summary>
        /// <param name="fileName">Chemin + nom du fichier</param>
        /// <param name="typeDeclaration">Type de la déclaration (dans le cas de paie legacy)</param>
        /// <param name="dsnPASRAU">Si false il s'agit d'un ficheir Paie Chorus Pro sinon non défini</param>
        /// <param name="natureDeclaration">In case of PCP, null means no nature. Otherwise nature value.</param>
        /// <param name="nbElements">Nombre d'éléments à traiter</param>
        /// <param name="rapportDetaille">Indique si le rapport doit etre détaillé ou pas</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <returns>ResultatAsync</returns>
        public ResultatAsync ImportPaieExterneFile(string fileName, TypeDeclarationEnum? typeDeclaration,
            bool? dsnPASRAU, short? natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress
            ) {
            return ImportPaieExterneFile(fileName, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, rapportDetaille, marqueLogicielPaie, asyncProgress, false);
        }

        /// <summary>
        /// Permet d'importer une déclaration DADS
        /// </summary>
        /// <param name="fileName">Chemin + nom du fichier</param>
        /// <param name="typeDeclaration">Type de la déclaration (dans le cas de paie legacy)</param>
        /// <param name="dsnPASRAU">Si false il s'agit d'un ficheir Paie Chorus Pro sinon non défini</param>
        /// <param name="natureDeclaration">In case of PCP, null means no nature. Otherwise nature value.</param>
        /// <param name="nbElements">Nombre d'éléments à traiter</param>
        /// <param name="rapportDetaille">Indique si le rapport doit etre détaillé ou pas</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <param name="isAsyncCall">Indique si l'appel vient du BeginClosePaie, donc du threadpool</param>
        /// <returns>ResultatAsync</returns>
        public ResultatAsync ImportPaieExterneFile(string fileName, TypeDeclarationEnum? typeDeclaration,
            bool? dsnPASRAU, short? natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress, bool isAsyncCall
            ) {
            if (Layer == UbiBaseObject.LayerEnum.File) {
                return ImportPaieExterneFileImplementation(fileName, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, rapportDetaille, marqueLogicielPaie, asyncProgress, isAsyncCall);
            }
            return ProxyContext.Relay.GetSubRelay<Main.PaieRelay>().DeclarationsManagerImportPaieExterneFile(fileName, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, rapportDetaille, marqueLogicielPaie, asyncProgress);
        }

        /// <summary>
        /// Implémentation de la méthode ImportFile
        /// </summary>
        /// <param name="fileName">Chemin + nom du fichier</param>
        /// <param name="typeDeclaration">Type de la déclaration (dans le cas de paie legacy)</param>
        /// <param name="dsnPASRAU">Si false il s'agit d'un ficheir Paie Chorus Pro sinon non défini</param>
        /// <param name="natureDeclaration">In case of PCP, null means no nature. Otherwise nature value.</param>
        /// <param name="nbElements">Nombre d'éléments à traiter</param>
        /// <param name="rapportDetaille">Indique si le rapport doit etre détaillé ou pas</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <returns>ResultatAsync</returns>
        private ResultatAsync ImportPaieExterneFileImplementation(string fileName, TypeDeclarationEnum? typeDeclaration,
            bool? dsnPASRAU, short? natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress, bool isAsyncCall
            ) {

            string resumer = null;
            UbiErrorContainer errorContainer = new UbiErrorContainer();

            bool atypiqueImporte = false;
            try {
                Traitement_DemarreProgression(isAsyncCall);
                // The incoming name is treated as a transfer id and resolved inside the temp
                // folder. A name that points outside that folder throws before anything is read.
                fileName = _getPathAndNameFichierXml(fileName);
                atypiqueImporte = ImportHelper.ImporteXmlTextReader(MainManager, fileName, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, errorContainer, ref resumer, rapportDetaille, marqueLogicielPaie, asyncProgress);
                // The temp file is deleted only after a successful import. If the import throws,
                // the file stays on disk. Errors during the delete are ignored so that they do not
                // hide the import result.
                if (File.Exists(fileName)) {
                    try {
                        File.Delete(fileName);
                    } catch (Exception) {
                    }
                }

                return ResultatAsync.ImportFile_SetResultat(errorContainer, resumer, atypiqueImporte);
            } catch (Exception e) {
                Traitement_Exception(isAsyncCall, "Synchro paie File", e);
                return null;
            } finally {
                Traitement_Finalise(isAsyncCall, ResultatAsync.ImportFile_SetResultat(errorContainer, resumer, atypiqueImporte));
            }
        }

        /// <summary>
        /// Opération occuée dans le callBack après l'exécution de la méthode ImportFile
        /// </summary>
        /// <param name="result">le résultat</param>
        private void ImportPaieExterneFileImplementationEndAsync(ResultatAsync result) {
        }

        #endregion

        #endregion

        #endregion


        #region Purge/PurgeSurDomaine

        #region PurgeAsync

        #region PurgeAsync_BeginInvoke

        /// <summary>
        /// Appel asynchrone via un delegué de la méthode Purge
        /// </summary>
        /// <param name="date">Date jusqu'à laquelle on fait la purge</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <param name="callback">Methode de callback à appeler en fin de traitement</param>
        /// <param name="asyncState">Object à notifier en fin de traitement</param>
        /// <returns>IAsyncResult tel que le resultat est un UbiErrorStream</returns>
        public IAsyncResult BeginPurge(UbiDate date, byte asyncProgress, AsyncCallback callback, object asyncState) {

            //Noter que si un callback est spécifié, il n'est pas possible d'augmenter la portée du contexte
            //des ident et recette. Dans ce cas Mail et deconnexion doivent utilisé BeginInvoke/EndInvoke
            //pour forcer le blocage du thread appelant
            if (callback == null) {
                callback = this.EndPurge;
            }
            if (Layer == UbiBaseObject.LayerEnum.File) {
                if (asyncState == null || !(asyncState is long)) {
                    // asyncState est le numéro du thread du Pratico -> obligatoire pour transferer le contexte du Thread
                    asyncState = UbiCurrentThread.AllocThreadId();
                }
                PurgeDelegate caller = this.PurgeDlg;
                IAsyncResult result = caller.BeginInvoke(date, asyncProgress, (long) asyncState, callback, asyncState);
                return result;
            }
            
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationsManagerPurgeAsync(date, asyncProgress, callback, asyncState);
        }

        /// <summary>
        /// Delegué pour appel asynchrone de la méthode Purge
        /// </summary>
        /// <param name="date">Date jusqu'à laquelle on fait la purge</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <returns>Résultat de l'opération asynchrone</returns>
        public delegate UbiErrorContainer PurgeDelegate(UbiDate date, byte asyncProgress, long tid);

        /// <summary>
        /// Delegué pour appel asynchrone de la méthode PurgeDlg
        /// </summary>
        /// <param name="date">Date jusqu'à laquelle on fait la purge</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <returns>Delegue</returns>
        public UbiErrorContainer PurgeDlg(UbiDate date, byte asyncProgress, long tid) {
            // Calcule l'identifiant de thread
            UbiCurrentThread.ThreadId = tid;
            return PurgeImplementation(date, asyncProgress, true);
        }

        #endregion

        #region PurgeAsync_EndInvoke

        /// <summary>
        /// Méthode de callback appelé à la fin d'exécution de la méthode Purge
        /// </summary>
        /// <param name="ar">Résultat de l'appel asynchrone</param>
        public void EndPurge(IAsyncResult ar) {
            if (Layer == UbiBaseObject.LayerEnum.File) {
                AsyncResult asyncResult = (AsyncResult) ar;
                PurgeDelegate caller = (PurgeDelegate) asyncResult.AsyncDelegate;
                PurgeImplementationEndAsync(caller.EndInvoke(ar));
            } else if (Layer == UbiBaseObject.LayerEnum.Relay) {
                AsyncResult asyncResult = (AsyncResult) ar;
                PaieRelay.DeclarationsManagerPurgeDelegate caller = (PaieRelay.DeclarationsManagerPurgeDelegate)
                    asyncResult.AsyncDelegate;
                PurgeImplementationEndAsync(caller.EndInvoke(ar));
            }
        }

        #endregion

        #endregion

        #region Purge

        /// <summary>
        /// Permet de purger la base de données
        /// </summary>
        /// <param name="date">Date jusqu'à laquelle on fait la purge</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <returns>UbiErrorContainer</returns>
        public UbiErrorContainer Purge(UbiDate date, byte asyncProgress) {
            return Purge(date, asyncProgress, false);
        }

        /// <summary>
        /// Permet de purger la base de données
        /// </summary>
        /// <param name="date">Date jusqu'à laquelle on fait la purge</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <returns>UbiErrorContainer</returns>
        public UbiErrorContainer Purge(UbiDate date, byte asyncProgress, bool isAsyncCall) {
            if (Layer == UbiBaseObject.LayerEnum.File) {
                return PurgeImplementation(date, asyncProgress, isAsyncCall);
            }
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationsManagerPurge(date, asyncProgress);
        }

        #region PurgeImplementation

        private void PurgeHistoriques<T>(UbiList<T> historiques) where T : IHistorique {
            // This copies to a List so that the generic overload can remove items while it walks
            // them.
            PurgeHistoriques(historiques.ToList());
        }

        private void PurgeHistoriques<T>(IList<T> historiques) where T : IHistorique {
            List<T> historiquesATraiter = new List<T>(historiques);

            int i = 0;
            // This keeps only the most recent history for each (IdObjetPaie, NomPropriete). Any
            // entry with a later DateFinValidite in the same key is deleted. For example, end
            // dates of 01/03, 01/06 and 01/09 leave only 01/09. When two entries share the latest
            // date, both are kept.
            while (i < historiquesATraiter.Count) {
                T historique = historiquesATraiter[i];
                if (historiquesATraiter.Exists(item =>
                        item.IdObjetPaie.Equals(historique.IdObjetPaie) &&
                        item.NomPropriete == historique.NomPropriete &&
                        item.DateFinValidite > historique.DateFinValidite)) {
                    // i is not advanced after a removal, because the next item moves into slot i.
                    historiquesATraiter.Remove(historique);
                    historique.Delete();
                } else {
                    i++;
                }
            }
        }

        private void PurgeSalariesDadsuRubriques(UbiList<ISalarieDADSURubrique> rubriques) {
            PurgeSalariesDadsuRubriques(rubriques.ToList());
        }

        private void PurgeSalariesDadsuRubriques(IList<ISalarieDADSURubrique> rubriques) {
            List<ISalarieDADSURubrique> rubriquesATraiter = new List<ISalarieDADSURubrique>(rubriques);

            int i = 0;
            while (i < rubriquesATraiter.Count) {
                ISalarieDADSURubrique rubrique = rubriquesATraiter[i];
                // This applies the same rule as PurgeHistoriques, with the key (IdSalarieDADSU,
                // Numero) instead.
                if (rubriquesATraiter.Exists(item =>
                        item.IdSalarieDADSU.Equals(rubrique.IdSalarieDADSU) &&
                        item.Numero == rubrique.Numero &&
                        item.DateFinValidite > rubrique.DateFinValidite)) {
                    rubriquesATraiter.Remove(rubrique);
                    rubrique.Delete();
                } else {
                    i++;
                }
            }
        }

        /// <summary>
        /// Opération qui permet de purger la base de données
        /// </summary>
        /// <param name="date">Date jusqu'à laquelle on fait la purge</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <returns>UbiErrorContainer</returns>
        private UbiErrorContainer PurgeImplementation(UbiDate date, byte asyncProgress, bool isAsyncCall) {

            UbiErrorContainer errorContainer = new UbiErrorContainer();
            try {
                Traitement_DemarreProgression(isAsyncCall);

                Progression_SetInfosAvancement(asyncProgress, "Suppression des bulletins ...", 1);

                // Each category is committed in its own transaction. A failure in one step does
                // not roll back the steps before it. Commit errors are collected and the purge
                // goes on.
                using (UbiTransactionScope ts = new UbiTransactionScope(this.MainManager)) {
                    foreach (IBulletin bulletin in PaieQueriesHelper.GetBulletinsAnterieurs(date, this.MainManager, true)) {
                        bulletin.Delete();
                    }
                    UbiErrorContainer internalErrorContainer = new UbiErrorContainer();
                    // Errors are written to a separate container and copied only when there are
                    // any, so the main container never receives empty copies.
                    ts.Commit(internalErrorContainer, true);
                    if (internalErrorContainer.ErrorCount > 0) {
                        errorContainer.CopyFrom(internalErrorContainer);
                    }
                }
                Progression_SetInfosAvancement(asyncProgress, "Suppression des historiques salariés ...", 1);
                using (UbiTransactionScope ts = new UbiTransactionScope(this.MainManager)) {
                    PurgeHistoriques(PaieQueriesHelper.GetSalariesHistoriquesAnterieurs(date, this.MainManager, true));
                    UbiErrorContainer internalErrorContainer = new UbiErrorContainer();
                    ts.Commit(internalErrorContainer, true);
                    if (internalErrorContainer.ErrorCount > 0) {
                        errorContainer.CopyFrom(internalErrorContainer);
                    }
                }
                using (UbiTransactionScope ts = new UbiTransactionScope(this.MainManager)) {
                    PurgeHistoriques(PaieQueriesHelper.GetSalariesPostesHistoriquesAnterieurs(date, this.MainManager, true));
                    UbiErrorContainer internalErrorContainer = new UbiErrorContainer();
                    ts.Commit(internalErrorContainer, true);
                    if (internalErrorContainer.ErrorCount > 0) {
                        errorContainer.CopyFrom(internalErrorContainer);
                    }
                }
                using (UbiTransactionScope ts = new UbiTransactionScope(this.MainManager)) {
                    PurgeHistoriques(PaieQueriesHelper.GetSalariesPostesParametresHistoriquesAnterieurs(date, this.MainManager, true));
                    UbiErrorContainer internalErrorContainer = new UbiErrorContainer();
                    ts.Commit(internalErrorContainer, true);
                    if (internalErrorContainer.ErrorCount > 0) {
                        errorContainer.CopyFrom(internalErrorContainer);
                    }
                }
                using (UbiTransactionScope ts = new UbiTransactionScope(this.MainManager)) {
                    PurgeHistoriques(PaieQueriesHelper.GetSalariesPostesCICEHistoriquesAnterieurs(date, this.MainManager, true));
                    UbiErrorContainer internalErrorContainer = new UbiErrorContainer();
                    ts.Commit(internalErrorContainer, true);
                    if (internalErrorContainer.ErrorCount > 0) {
                        errorContainer.CopyFrom(internalErrorContainer);
                    }
                }
                using (UbiTransactionScope ts = new UbiTransactionScope(this.MainManager)) {
                    PurgeHistoriques(PaieQueriesHelper.GetSalariesAdressesHistoriquesAnterieurs(date, this.MainManager, true));
                    UbiErrorContainer internalErrorContainer = new UbiErrorContainer();
                    ts.Commit(internalErrorContainer, true);
                    if (internalErrorContainer.ErrorCount > 0) {
                        errorContainer.CopyFrom(internalErrorContainer);
                    }
                }
                using (UbiTransactionScope ts = new UbiTransactionScope(this.MainManager)) {
                    PurgeSalariesDadsuRubriques(PaieQueriesHelper.GetSalariesDADSURubriquesAnterieurs(date, this.MainManager, true));
                    UbiErrorContainer internalErrorContainer = new UbiErrorContainer();
                    ts.Commit(internalErrorContainer, true);
                    if (internalErrorContainer.ErrorCount > 0) {
                        errorContainer.CopyFrom(internalErrorContainer);
                    }
                }
                Progression_SetInfosAvancement(asyncProgress, "Suppression des absences ...", 1);
                using (UbiTransactionScope ts = new UbiTransactionScope(this.MainManager)) {
                    foreach (ISalarieAbsenceDADSU absence in PaieQueriesHelper.GetSalariesAbsencesDADSUAnterieures(date, this.MainManager, true)) {
                        absence.Delete();
                    }
                    UbiErrorContainer internalErrorContainer = new UbiErrorContainer();
                    ts.Commit(internalErrorContainer, true);
                    if (internalErrorContainer.ErrorCount > 0) {
                        errorContainer.CopyFrom(internalErrorContainer);
                    }
                }
                Progression_SetInfosAvancement(asyncProgress, "Suppression des honoraires ...", 1);
                using (UbiTransactionScope ts = new UbiTransactionScope(this.MainManager)) {
                    foreach (IHonoraireDADSU honoraire in PaieQueriesHelper.GetHonorairesDADSUAnterieurs(date, this.MainManager, true)) {
                        honoraire.Delete();
                    }
                    UbiErrorContainer internalErrorContainer = new UbiErrorContainer();
                    ts.Commit(internalErrorContainer, true);
                    if (internalErrorContainer.ErrorCount > 0) {
                        errorContainer.CopyFrom(internalErrorContainer);
                    }
                }
                return errorContainer;

            } catch (Exception e) {
                Traitement_Exception(isAsyncCall, "Purge DS", e);
                return null;
            } finally {
                Traitement_Finalise(isAsyncCall, errorContainer);
            }
        }

        /// <summary>
        /// Implémentation de la méthode PurgeImplementationEndAsync
        /// </summary>
        /// <param name="result">le résultat</param>
        private void PurgeImplementationEndAsync(UbiErrorContainer result) {
            
        }

        #endregion

        #endregion

        #region PurgeSurDomaine

        #region PurgeSurDomaineAsync

        #region PurgeSurDomaineAsync_BeginInvoke

        /// <summary>
        /// Appel asynchrone via un delegué de la méthode PurgeSurDomaine
        /// </summary>
        /// <param name="dateDebut">Date à partir de laquelle on fait la purge</param>
        /// <param name="dateFin">Date jusqu'à laquelle on fait la purge</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <param name="callback">Methode de callback à appeler en fin de traitement</param>
        /// <param name="asyncState">Object à notifier en fin de traitement</param>
        /// <returns>IAsyncResult tel que le resultat est un UbiErrorStream</returns>
        public IAsyncResult BeginPurgeSurDomaine(UbiDate dateDebut, UbiDate dateFin, byte asyncProgress, AsyncCallback callback, object asyncState) {

            //Noter que si un callback est spécifié, il n'est pas possible d'augmenter la portée du contexte
            //des ident et recette. Dans ce cas Mail et deconnexion doivent utilisé BeginInvoke/EndInvoke
            //pour forcer le blocage du thread appelant
            if (callback == null) {
                callback = this.EndPurgeSurDomaine;
            }
            if (Layer == UbiBaseObject.LayerEnum.File) {
                if (asyncState == null || !(asyncState is long)) {
                    // asyncState est le numéro du thread du Pratico -> obligatoire pour transferer le contexte du Thread
                    asyncState = UbiCurrentThread.AllocThreadId();
                }
                PurgeSurDomaineDelegate caller = this.PurgeSurDomaineDlg;
                IAsyncResult result = caller.BeginInvoke(dateDebut, dateFin, asyncProgress, (long) asyncState, callback, asyncState);
                return result;
            }
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationsManagerPurgeSurDomaineAsync(dateDebut, dateFin, asyncProgress, callback, asyncState);
        }

        /// <summary>
        /// Delegué pour appel asynchrone de la méthode PurgeSurDomaine
        /// </summary>
        /// <param name="dateDebut">Date à partir de laquelle on fait la purge</param>
        /// <param name="dateFin">Date jusqu'à laquelle on fait la purge</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <returns>Résultat de l'opération asynchrone</returns>
        public delegate UbiErrorContainer PurgeSurDomaineDelegate(UbiDate dateDebut, UbiDate dateFin, byte asyncProgress, long tid);

        /// <summary>
        /// Delegué pour appel asynchrone de la méthode PurgeSurDomaineDlg
        /// </summary>
        /// <param name="dateDebut">Date à partir de laquelle on fait la purge</param>
        /// <param name="dateFin">Date jusqu'à laquelle on fait la purge</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <returns>Delegue</returns>
        public UbiErrorContainer PurgeSurDomaineDlg(UbiDate dateDebut, UbiDate dateFin, byte asyncProgress, long tid) {
            // Calcule l'identifiant de thread
            UbiCurrentThread.ThreadId = tid;
            return PurgeSurDomaineImplementation(dateDebut, dateFin, asyncProgress, true);
        }

        #endregion

        #region PurgeSurDomaineAsync_EndInvoke

        /// <summary>
        /// Méthode de callback appelé à la fin d'exécution de la méthode PurgeSurDomaine
        /// </summary>
        /// <param name="ar">Résultat de l'appel asynchrone</param>
        public void EndPurgeSurDomaine(IAsyncResult ar) {
            if (Layer == UbiBaseObject.LayerEnum.File) {
                AsyncResult asyncResult = (AsyncResult) ar;
                PurgeSurDomaineDelegate caller = (PurgeSurDomaineDelegate) asyncResult.AsyncDelegate;
                PurgeSurDomaineImplementationEndAsync(caller.EndInvoke(ar));
            } else if (Layer == UbiBaseObject.LayerEnum.Relay) {
                AsyncResult asyncResult = (AsyncResult) ar;
                PaieRelay.DeclarationsManagerPurgeSurDomaineDelegate caller = (PaieRelay.DeclarationsManagerPurgeSurDomaineDelegate)
                    asyncResult.AsyncDelegate;
                PurgeSurDomaineImplementationEndAsync(caller.EndInvoke(ar));
            }
        }

        #endregion

        #endregion

        #region PurgeSurDomaine

        /// <summary>
        /// Permet de purger la base de données
        /// </summary>
        /// <param name="dateDebut">Date à partir de laquelle on fait la purge</param>
        /// <param name="dateFin">Date jusqu'à laquelle on fait la purge</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <returns>UbiErrorContainer</returns>
        public UbiErrorContainer PurgeSurDomaine(UbiDate dateDebut, UbiDate dateFin, byte asyncProgress) {
            return PurgeSurDomaine(dateDebut, dateFin, asyncProgress, false);
        }

        /// <summary>
        /// Permet de purger la base de données
        /// </summary>
        /// <param name="dateDebut">Date à partir de laquelle on fait la purge</param>
        /// <param name="dateFin">Date jusqu'à laquelle on fait la purge</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <returns>UbiErrorContainer</returns>
        public UbiErrorContainer PurgeSurDomaine(UbiDate dateDebut, UbiDate dateFin, byte asyncProgress, bool isAsyncCall) {
            if (Layer == UbiBaseObject.LayerEnum.File) {
                return PurgeSurDomaineImplementation(dateDebut, dateFin, asyncProgress, isAsyncCall);
            }
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationsManagerPurgeSurDomaine(dateDebut, dateFin, asyncProgress);
        }

        #region PurgeSurDomaineImplementation

        private List<UbiDate> GenererListeDatesSurPeriodeQuotidienne(UbiDate debutDate, UbiDate finDate) {
            List<UbiDate> listeDates = new List<UbiDate>();
            // A null end date, or a start date after the end date, gives an empty list. A null
            // start date gives only the end date.
            if (finDate == null || debutDate != null && debutDate > finDate) {
                return listeDates;
            }
            if (debutDate == null) {
                listeDates.Add(finDate);
                return listeDates;
            }
            // Both ends are included. For example, 01/01 to 03/01 gives three dates.
            for (UbiDate date = debutDate; date <= finDate; date = date.AddDays(1)) {
                listeDates.Add(date);
            }
            return listeDates;
        }

        /// <summary>
        /// Opération qui permet de purger la base de données
        /// </summary>
        /// <param name="dateDebut">Date à partir de laquelle on fait la purge</param>
        /// <param name="dateFin">Date jusqu'à laquelle on fait la purge</param>
        /// <param name="asyncProgress">true si appel async pour avoir avancement</param>
        /// <returns>UbiErrorContainer</returns>
        private UbiErrorContainer PurgeSurDomaineImplementation(UbiDate dateDebut, UbiDate dateFin, byte asyncProgress, bool isAsyncCall) {
            UbiErrorContainer errorContainer = new UbiErrorContainer();
            // A null end date means there is nothing to purge. This returns before the progress is
            // started, so neither DemarreProgression nor Finalise is called.
            if (dateFin == null) {
                return errorContainer;
            }
            try {
                Traitement_DemarreProgression(isAsyncCall);

                string msg = null;
                if (dateDebut != null) {
                    msg = "Debut de la purge du " + dateDebut.ToDateTime().ToShortDateString() + " au " + dateFin.ToDateTime().ToShortDateString() + " : " + DateTime.Now.ToShortTimeString();
                } else {
                    msg = "Debut de la purge jusqu'au " + dateFin.ToDateTime().ToShortDateString() + " : " + DateTime.Now.ToShortTimeString();
                }
                UbiLog.Debug(msg);

                errorContainer.AddInformation("Purge des données de paie...");

                List<UbiDate> listeDates = GenererListeDatesSurPeriodeQuotidienne(dateDebut, dateFin);

                errorContainer.AddInformation("Suppression des bulletins");
                // Bulletins are purged one day at a time and deleted in batches of 100. This keeps
                // each query and each transaction small.
                for (int i = 0; i < listeDates.Count; i++) {
                    UbiLog.Debug("Debut de la purge des bulletins du " + listeDates[i].ToDateTime().ToShortDateString());
                    // The stop check runs once per day. When a stop is requested, the days already
                    // committed stay deleted.
                    if (Progression_SetInfosAvancementAndStop(asyncProgress, "Suppression des bulletins ...", 1)) {
                        UbiLog.Debug("purge stoppée par l'utilisateur");
                        return errorContainer;
                    }
                    UbiList<IBulletin> elementsASupprimer = PaieQueriesHelper.GetBulletinsBetween(listeDates[i], listeDates[i], MainManager, true);
                    PurgeElementsParLot(elementsASupprimer.Cast<IPaieTransactable>().ToList(), 100, errorContainer);
                }

                UbiLog.Debug("Debut de la purge des historiques salariés");
                errorContainer.AddInformation("Purge des historiques salariés");
                if (Progression_SetInfosAvancementAndStop(asyncProgress, "Suppression des historiques salariés ...", 1)) {
                    UbiLog.Debug("purge stoppée par l'utilisateur");
                    return errorContainer;
                }
                errorContainer.AddInformation("Suppression des historiques salariés poste");
                // Histories are queried once over the whole range, with a null start allowed. They
                // are then deleted per owning object, in one transaction per object.
                UbiList<ISalarieHistorique> salariesHistoEliminer = PaieQueriesHelper.GetSalariesHistoriquesBetween(dateDebut, dateFin, MainManager, true);
                PurgeElementsHistoriqueParGroupe(salariesHistoEliminer.Cast<IHistorique>().ToList(), errorContainer);

                UbiLog.Debug("Debut de la purge des historiques salariés poste");
                if (Progression_SetInfosAvancementAndStop(asyncProgress, "Suppression des historiques salariés poste ...", 1)) {
                    UbiLog.Debug("purge stoppée par l'utilisateur");
                    return errorContainer;
                }
                UbiList<ISalariePosteHistorique> salariesPostesHistoEliminer = PaieQueriesHelper.GetSalariesPostesHistoriquesBetween(dateDebut, dateFin, MainManager, true);
                PurgeElementsHistoriqueParGroupe(salariesPostesHistoEliminer.Cast<IHistorique>().ToList(), errorContainer);

                UbiLog.Debug("Debut de la purge des historiques salariés paramètres");
                errorContainer.AddInformation("Suppression des historiques salariés paramètres");
                if (Progression_SetInfosAvancementAndStop(asyncProgress, "Suppression des historiques salariés paramètres ...", 1)) {
                    UbiLog.Debug("purge stoppée par l'utilisateur");
                    return errorContainer;
                }
                UbiList<ISalariePosteParametresHistorique> salariesPostesParametresHistoEliminer = PaieQueriesHelper.GetSalariesPostesParametresHistoriquesBetween(dateDebut, dateFin, MainManager, true);
                PurgeElementsHistoriqueParGroupe(salariesPostesParametresHistoEliminer.Cast<IHistorique>().ToList(), errorContainer);

                UbiLog.Debug("Debut de la purge des historiques salariés CICE");
                errorContainer.AddInformation("Suppression des historiques salariés CICE");
                if (Progression_SetInfosAvancementAndStop(asyncProgress, "Suppression des historiques salariés CICE ...", 1)) {
                    UbiLog.Debug("purge stoppée par l'utilisateur");
                    return errorContainer;
                }
                UbiList<ISalariePosteCICEHistorique> salariesPostesCICEHistoEliminer = PaieQueriesHelper.GetSalariesPostesCICEHistoriquesBetween(dateDebut, dateFin, MainManager, true);
                PurgeElementsHistoriqueParGroupe(salariesPostesCICEHistoEliminer.Cast<IHistorique>().ToList(), errorContainer);

                UbiLog.Debug("Debut de la purge des historiques salariés adresses");
                errorContainer.AddInformation("Suppression des historiques salariés adresses");
                if (Progression_SetInfosAvancementAndStop(asyncProgress, "Suppression des historiques salariés adresses ...", 1)) {
                    UbiLog.Debug("purge stoppée par l'utilisateur");
                    return errorContainer;
                }
                UbiList<ISalarieAdresseHistorique> salariesAdressesHistoEliminer = PaieQueriesHelper.GetSalariesAdressesHistoriquesBetween(dateDebut, dateFin, MainManager, true);
                PurgeElementsHistoriqueParGroupe(salariesAdressesHistoEliminer.Cast<IHistorique>().ToList(), errorContainer);

                UbiLog.Debug("Debut de la purge des historiques salariés variables");
                errorContainer.AddInformation("Suppression des historiques salariés variables");
                if (Progression_SetInfosAvancementAndStop(asyncProgress, "Suppression des historiques salariés variables ...", 1)) {
                    UbiLog.Debug("purge stoppée par l'utilisateur");
                    return errorContainer;
                }
                UbiList<ISalarieDADSURubrique> salariesVariablesEliminer = PaieQueriesHelper.GetSalariesDADSURubriquesBetween(dateDebut, dateFin, MainManager, true);
                // One transaction per employee DADSU record, so each group is reduced to its
                // latest value on its own.
                foreach (IGrouping<Guid, ISalarieDADSURubrique> grp in salariesVariablesEliminer.GroupBy(r => r.IdSalarieDADSU)) {
                    using (UbiTransactionScope ts = new UbiTransactionScope(this.MainManager)) {
                        PurgeSalariesDadsuRubriques(grp.Cast<ISalarieDADSURubrique>().ToList());
                        UbiErrorContainer internalErrorContainer = new UbiErrorContainer();
                        ts.Commit(internalErrorContainer, true);
                        if (internalErrorContainer.ErrorCount > 0) {
                            errorContainer.CopyFrom(internalErrorContainer);
                        }
                    }
                }


                UbiLog.Debug("Debut de la purge des absences");
                errorContainer.AddInformation("Suppression des absences");
                if (Progression_SetInfosAvancementAndStop(asyncProgress, "Suppression des absences ...", 1)) {
                    UbiLog.Debug("purge stoppée par l'utilisateur");
                    return errorContainer;
                }
                for (int i = 0; i < listeDates.Count; i++) {
                    UbiList<ISalarieAbsenceDADSU> elementsASupprimer = PaieQueriesHelper.GetSalariesAbsencesDADSUBetween(listeDates[i], listeDates[i], MainManager, true);
                    PurgeElementsParLot(elementsASupprimer.Cast<IPaieTransactable>().ToList(), 100, errorContainer);

                }
                UbiLog.Debug("Debut de la purge des honoraires");
                errorContainer.AddInformation("Suppression des honoraires");
                if (Progression_SetInfosAvancementAndStop(asyncProgress, "Suppression des honoraires ...", 1)) {
                    UbiLog.Debug("purge stoppée par l'utilisateur");
                    return errorContainer;
                }
                for (int i = 0; i < listeDates.Count; i++) {
                    UbiList<IHonoraireDADSU> elementsASupprimer = PaieQueriesHelper.GetHonorairesDADSUBetween(listeDates[i], listeDates[i], MainManager, true);
                    PurgeElementsParLot(elementsASupprimer.Cast<IPaieTransactable>().ToList(), 100, errorContainer);

                }
                if (dateDebut != null) {
                    msg = "Fin de la purge du " + dateDebut.ToDateTime().ToShortDateString() + " au " + dateFin.ToDateTime().ToShortDateString() + " : " + DateTime.Now.ToShortTimeString();
                } else {
                    msg = "Fin de la purge jusqu'au " + dateFin.ToDateTime().ToShortDateString() + " : " + DateTime.Now.ToShortTimeString();
                }
                UbiLog.Debug(msg);
                errorContainer.AddInformation("Fin de la purge des données de paie...");
                return errorContainer;

            } catch (Exception e) {
                Traitement_Exception(isAsyncCall, "Purge DS", e);
                return null;
            } finally {
                Traitement_Finalise(isAsyncCall, errorContainer);
            }
        }

        private void PurgeElementsParLot(IList<IPaieTransactable> elementsASupprimer, int tailleLot, UbiErrorContainer errorContainer) {
            // The loop ends because every element of each batch is removed from the source list.
            // The caller's list is changed and is left empty.
            while (elementsASupprimer.Count > 0) {
                List<IPaieTransactable> elementsAEffacer = DecouperLot(elementsASupprimer, tailleLot);
                using (UbiTransactionScope ts = new UbiTransactionScope(this.MainManager)) {
                    foreach (IPaieTransactable element in elementsAEffacer) {
                        element.Delete();
                        // The element is removed from the list before Commit. If the commit fails,
                        // the element is still not tried again, and the error is only recorded.
                        elementsASupprimer.Remove(element);
                    }
                    UbiErrorContainer internalErrorContainer = new UbiErrorContainer();
                    ts.Commit(internalErrorContainer, true);
                    if (internalErrorContainer.ErrorCount > 0) {
                        errorContainer.CopyFrom(internalErrorContainer);
                    }
                }
            }
        }

        private List<IPaieTransactable> DecouperLot(IList<IPaieTransactable> elementsASupprimer, int tailleLot) {
            // The last batch may be smaller. For example, 250 elements give batches of 100, 100
            // and 50.
            int nbElements = Math.Min(elementsASupprimer.Count, tailleLot);
            return elementsASupprimer.Take(nbElements).ToList();
        }

        private void PurgeElementsHistoriqueParGroupe(IList<IHistorique> elementsASupprimer, UbiErrorContainer errorContainer) {
            // Grouping by IdObjetPaie makes each transaction cover one object. The latest-entry
            // rule in PurgeHistoriques also compares NomPropriete within that group.
            foreach (IGrouping<Guid, IHistorique> grp in elementsASupprimer.GroupBy(r => r.IdObjetPaie)) {
                using (UbiTransactionScope ts = new UbiTransactionScope(this.MainManager)) {
                    PurgeHistoriques<IHistorique>(grp.Cast<IHistorique>().ToList());
                    UbiErrorContainer internalErrorContainer = new UbiErrorContainer();
                    ts.Commit(internalErrorContainer, true);
                    if (internalErrorContainer.ErrorCount > 0) {
                        errorContainer.CopyFrom(internalErrorContainer);
                    }
                }
            }
        }



        /// <summary>
        /// Implémentation de la méthode PurgeSurDomaineImplementationEndAsync
        /// </summary>
        /// <param name="result">le résultat</param>
        private void PurgeSurDomaineImplementationEndAsync(UbiErrorContainer result) {

        }

        #endregion

        #endregion

        #endregion

        #endregion


        #region TransfererDonnees

        /// <summary>
        /// Permet de transférer les données de synchronisation paie
        /// </summary>
        /// <param name="idTransfert">id du transfert</param>
        /// <param name="blocDonnees">donnee</param>
        /// <param name="numeroBloc">numero du bloc</param>
        /// <param name="nombreBlocs">nombre de blocs</param>
        /// <returns>Erreurs</returns>
        public string TransfererDonnees(string idTransfert, byte[] blocDonnees, long numeroBloc, long nombreBlocs) {
            if (Layer == UbiBaseObject.LayerEnum.File) {
                return TransfererDonneesImplementation(idTransfert, blocDonnees, numeroBloc, nombreBlocs);
            }
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationsManagerTransfererDonnees(idTransfert, blocDonnees, numeroBloc, nombreBlocs);
        }

        /// <summary>
        /// Retourne le chemin et le nom du fichier contenant le bloc
        /// </summary>
        /// <param name="idTransfert">id du transfert</param>
        private string _getPathAndNameFichierXml(string idTransfert) {
            if (!Directory.Exists(PaieOutils.DSGlobalTempFolderPath)) {
                Directory.CreateDirectory(PaieOutils.DSGlobalTempFolderPath);
            }
            // This builds the path in the shared temp folder, named after the transfer id, and
            // creates the folder first if needed.
            string chemin = Path.Combine(PaieOutils.DSGlobalTempFolderPath, idTransfert + ".xml");
            string dossierComplet = Path.GetFullPath(PaieOutils.DSGlobalTempFolderPath)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string cheminComplet = Path.GetFullPath(chemin);
            // The fully resolved path must stay under the temp folder. An id with ".." or a rooted
            // path is rejected before any file is opened.
            if (!cheminComplet.StartsWith(dossierComplet, StringComparison.OrdinalIgnoreCase)) {
                throw new ArgumentException("Identifiant de transfert invalide : " + idTransfert, nameof(idTransfert));
            }
            return chemin;
        }

        /// <summary>
        /// Permet de transférer les données DADS
        /// </summary>
        /// <param name="idTransfert">id du transfert</param>
        /// <param name="blocDonnees">donnee</param>
        /// <param name="numeroBloc">numero du bloc</param>
        /// <param name="nombreBlocs">nombre de blocs</param>
        /// <returns>Erreurs</returns>
        private string TransfererDonneesImplementation(string idTransfert, byte[] blocDonnees, long numeroBloc, long nombreBlocs) {
            string fich = _getPathAndNameFichierXml(idTransfert);
            UbiLog.Debug(String.Format("Reception : reception du bloc {0} / {1}", numeroBloc, nombreBlocs));
            // OpenWrite does not truncate, so each block is appended at the end of the file.
            // Blocks must arrive in order, and numeroBloc and nombreBlocs are only logged. If a
            // file already has the same id, new blocks are added after its content.
            using (FileStream fs = File.OpenWrite(fich)) {
                fs.Seek(0, SeekOrigin.End);
                fs.Write(blocDonnees, 0, blocDonnees.Length);
            }
            UbiLog.Debug("Reception : reception du bloc Ok");
            return string.Empty;
        }

        #endregion


        #region Implémentations




        /// <summary>
        /// Implémentation pour la méthode PrepareInfosCalculValeurSalarie
        /// </summary>
        private void PrepareInfosCalculValeurSalarieImplementation(IDADSU dadsu, ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin,
            bool? pourFiltreRegularisation, bool appliqueDecalagePaie, ref DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, ref DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, IEtablissement etablissement, ref List<DeclarationsHelper.Periode> periodes) {
            PrepareInfosCalculValeurSalarieImplementation(dadsu, salarie, salariePoste, dateDebut, dateFin, pourFiltreRegularisation, appliqueDecalagePaie, ref bulletinsRubriques, ref bulletinsVariables, etablissement, ref periodes, null);
        }

        /// <summary>
        /// Implémentation de GetInfosCalculValeurSalarie
        /// </summary>
        private void GetInfosCalculValeurSalarieImplementation(ICalculDonnee calculDonnee, IDADSU dadsu, ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, bool? pourFiltreRegularisation, bool appliqueDecalagePaie, string nature,
                string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode, ref DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
                ref DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, string filtres, IEtablissement etablissement, ref List<DeclarationsHelper.Periode> periodes,
                ref decimal valeur, ref DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesRubriques, ref DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesVariables, UbiDate periodeRegularisation)
        {
            GetInfosCalculValeurSalarieImplementation(calculDonnee, dadsu, salarie, salariePoste, dateDebut, dateFin, pourFiltreRegularisation, appliqueDecalagePaie, nature,
                idContrat, codeRubriquePaie, bulletinsCouvrentPeriode, ref bulletinsRubriques, ref bulletinsVariables, filtres, etablissement, ref periodes,
                ref valeur, ref listeElementsCalculesRubriques, ref listeElementsCalculesVariables, periodeRegularisation, null);
        }


        private void PrepareInfosCalculValeurSalarieImplementation(IDADSU dadsu, ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin,
            bool? pourFiltreRegularisation, bool appliqueDecalagePaie, ref DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
            ref DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, IEtablissement etablissement, ref List<DeclarationsHelper.Periode> periodes, DeclarationsHelper.ParametresLignesCalcul parametresLignesCalcul) {
            // With no start date, the range is widened to cover the earliest start and the latest
            // end of the given periods. If the list of periods is empty, the dates stay null.
            if (dateDebut == null) {
                foreach (DeclarationsHelper.Periode periode in periodes) {
                    if (dateDebut == null || dateDebut > periode.DebutPeriode) {
                        dateDebut = periode.DebutPeriode;
                    }
                    if (dateFin == null || dateFin < periode.FinPeriode) {
                        dateFin = periode.FinPeriode;
                    }
                }
            }

            UbiDate dateDebutBulletins = dateDebut;
            UbiDate dateFinBulletins = dateFin;
            List<DeclarationsHelper.KeyBulletin> keysBulletins = null;
            DeclarationsHelper.ListeBulletinsIdCaisses bulletinsIdCaisses = null;
            DeclarationsHelper.ListeBulletinsIdContrats bulletinsIdContrats = null;

            // The bulletin lists act as a cache. They are loaded only when both are empty, so a
            // caller that passes filled lists skips loading and the pay shift.
            if (bulletinsRubriques.Count == 0 && bulletinsVariables.Count == 0) {
                if (appliqueDecalagePaie) {
                    bool periodeAjustee = false;
                    ISalarieDADSU salarieDADSU = PaieQueriesHelper.GetSalarieDADSU(salarie, this.MainManager);
                    List<DADSUPaieHelper.ValeurDADSU> valeursDADSU = DADSUPaieHelper.InitValeursDADSUSalarieParNumero(salarieDADSU,
                         RubriqueDonneePeriodeActivite.GetNumeroRubriqueVariableDecalagePaie(), this.MainManager);
                     // The pay shift can move dateDebutBulletins and dateFinBulletins. The
                     // adjusted dates are also used below to build the default periods.
                     DADSUPaie_Old.GereDecalagePaie(dadsu, salarie, salarieDADSU, this.MainManager, ref dateDebutBulletins, ref dateFinBulletins, ref periodeAjustee, valeursDADSU);
                }

                // The end date is pushed to the end of its month, so the whole last month's
                // payslips are loaded.
                MainManager.GetDonneesBulletin(salariePoste, dateDebutBulletins, dateFinBulletins.EndOfMonth, 
                    pourFiltreRegularisation, out keysBulletins, out bulletinsRubriques, out bulletinsVariables, out bulletinsIdCaisses, out bulletinsIdContrats);

                //Filtrage du resultat du décalage paie si rubrique connue
                if (parametresLignesCalcul != null && !String.IsNullOrEmpty(parametresLignesCalcul.CodeRubriquePaie)) {
                    IRubrique rubrique = this.MainManager.PlanPaieManager.GetRubriqueBySK(parametresLignesCalcul.CodeRubriquePaie);
                    foreach (var ligneRubrique in bulletinsRubriques) {
                        var valeurBulletinRubriqueASupprimer = new List<DeclarationsHelper.ValeursBulletinRubrique>();
                        foreach (var ligneValeur in ligneRubrique.Valeurs) {
                            bool valeurASupprimer = false;
                            // When the rubrique code matches nothing, rubrique is null and no
                            // value is removed by id. Only the attachment date filter then
                            // applies.
                            valeurASupprimer = rubrique != null && !ligneValeur.IdRubrique.Equals(rubrique.InstanceId);
                            if (!valeurASupprimer) {
                                // The date filter applies only when both dates of the calculation
                                // line are set. Values are then kept only if their attachment
                                // dates match those dates exactly.
                                valeurASupprimer = parametresLignesCalcul.DateDebut != null && parametresLignesCalcul.DateFin != null
                                    && (!ligneValeur.DateDebutRattachement.Equals(parametresLignesCalcul.DateDebut) || !ligneValeur.DateFinRattachement.Equals(parametresLignesCalcul.DateFin));
                            }
                            if (valeurASupprimer) {
                                valeurBulletinRubriqueASupprimer.Add(ligneValeur);
                            }
                        }
                        if (valeurBulletinRubriqueASupprimer.Count > 0) {
                            ligneRubrique.Valeurs.RemoveAll(ligne => valeurBulletinRubriqueASupprimer.Contains(ligne));
                        }
                    }
                }
            }

            // When no periods were given, they come from the establishment stays, or else from one
            // period that covers the bulletin range.
            if (periodes.Count == 0) {
                if (etablissement != null) {
                    periodes = salariePoste.GetPeriodesDansEtablissement(etablissement, dateDebutBulletins, dateFinBulletins, null);
                } else {
                    periodes = new List<DeclarationsHelper.Periode>();
                    periodes.Add(new DeclarationsHelper.Periode(dateDebutBulletins, dateFinBulletins));
                }
            }
        }

        /// <summary>
        /// Implémentation de GetInfosCalculValeurSalarie
        /// </summary>
        /// <param name="calculDonnee">Le calcul donnée</param>
        /// <param name="dadsu">La déclaration DADSU</param>
        /// <param name="salarie">Salariés total</param>
        /// <param name="salariePoste">Périodicité  SxxBxx</param>
        /// <param name="dateDebut">Date début du calcul</param>
        /// <param name="dateFin">Date de fin du calcul</param>
        /// <param name="pourFiltreRegularisation">true si les bulletins doivent etre filtres pour ne pas tenir compte de la régularisation, retourne les bulletins en const, cumul en Brut et les autres const</param>
        /// <param name="idContrat">L'identifiant du contrat éventuellement auquel la recherche de valeur doit se limiter</param>
        /// <param name="codeRubriquePaie">Le code rubrique paie, ou null s'il faut chercher toutes les rubriques</param>
        /// <param name="bulletinsCouvrentPeriode">true si les données doivent etre cherchees dans un bulletin qui couvre la période</param> 
        /// <param name="bulletinsRubriques">cette liste de bulletins est the cache</param>
        /// <param name="bulletinsVariables">cette liste de bulletins est the cache</param>
        /// <param name="filtres">Les filtres</param>
        /// <param name="etablissement">Restreindre à cet établissement, null pour pas restreindre</param>
        /// <param name="periodes">Retourne les périodes trouvées</param> 
        /// <param name="valeur">La valeur calculée, cumulée sur les périodes</param>
        /// <param name="listeElementsCalculesRubriques">Liste des éléments de calcul de donnée de type rubrique, calculés d'une manière ou d'une autre</param> 
        /// <param name="listeElementsCalculesVariables">Liste des éléments de calcul de donnée de type variable, calculés d'une manière ou d'une autre</param>
        private void GetInfosCalculValeurSalarieImplementation(ICalculDonnee calculDonnee, IDADSU dadsu, ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin,
            bool? pourFiltreRegularisation, bool appliqueDecalagePaie, string nature, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode,
            ref DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, ref DeclarationsHelper.ListeBulletinsVariables bulletinsVariables,
            string filtres, IEtablissement etablissement, ref List<DeclarationsHelper.Periode> periodes, ref decimal valeur,
            ref DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesRubriques, ref DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesVariables, UbiDate periodeRegularisation, DeclarationsHelper.ParametresLignesCalcul parametresLignesCalcul) {

            CalculDonneeObject calcul = calculDonnee as CalculDonneeObject;
            // This returns without a change when there is no date and no period to work from, or
            // when the calculation is not a CalculDonneeObject. The value is then left as it was.
            if ((periodes.Count == 0 && dateDebut == null) || calcul == null) {  // date debut est renseignee espacement de type period
                return;
            }

            PrepareInfosCalculValeurSalarie(dadsu, salarie, salariePoste, dateDebut, dateFin, pourFiltreRegularisation, appliqueDecalagePaie, ref bulletinsRubriques, ref bulletinsVariables, etablissement, ref periodes, parametresLignesCalcul);

            bool regularisationManuelle = false;
            // The value is added into the ref value for each period. A caller that passes a
            // non-zero value gets a running total.
            foreach (DeclarationsHelper.Periode periode in periodes) {
                valeur += calcul.DoCalculeValeur(salarie, salariePoste, periode.DebutPeriode, periode.FinPeriode, nature, parametresLignesCalcul == null ? null : parametresLignesCalcul.NatureParent, idContrat, SxxGroupe.TestGroupePeriodique(calculDonnee.Code), codeRubriquePaie, bulletinsCouvrentPeriode, bulletinsRubriques, bulletinsVariables, filtres,

                    listeElementsCalculesRubriques, listeElementsCalculesVariables, periodeRegularisation, ref regularisationManuelle, parametresLignesCalcul);
            }
        }

        #endregion

        #region Accès aux objets métier

        /// <summary>
        /// Le tiers déclarant
        /// </summary>
        public ITiersDeclarant TiersDeclarant {
            get {
                // The singleton is cached in _tiersDeclarant, and ReleaseMemory clears that cache.
                return GetSingleton<TiersDeclarantObject>(ref _tiersDeclarant, Model.ColTiersDeclarantProperty);
            }
        }

        /// <summary>
        /// The collection is not stated to be sorted. GetLastContactDeclaration returns its last
        /// element, which is null-safe only as far as LastElement allows.
        /// </summary>
        public UbiList<IContactDeclaration> GetAllContactDeclarations() {
            return (UbiList<IContactDeclaration>) GetAllInstances(Model.ColContactDeclarationProperty);
        }

        public UbiList<IContactDeclaration> GetAllContactDeclarations(SbfQueryContext queryContext) {
            return (UbiList<IContactDeclaration>) GetAllInstances(queryContext, Model.ColContactDeclarationProperty);
        }

        public IContactDeclaration GetContactDeclaration(Guid instanceId) {
            return (IContactDeclaration) GetInstanceFromPK(Model.ContactDeclarationModel, new object[] { instanceId });
        }

        public UbiList<IContactDeclaration> GetContactDeclarations(string suchThat, string distinctOn, string sortedBy) {
            return (UbiList<IContactDeclaration>) GetAllInstances(Model.ColContactDeclarationProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IContactDeclaration> GetContactDeclarations(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy) {
            return (UbiList<IContactDeclaration>) GetAllInstances(queryContext, Model.ColContactDeclarationProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteContactDeclaration(IContactDeclaration contactDeclaration, UbiErrorContainer errorContainer) {
            UbiCore.Assert(contactDeclaration != null);
            return Delete((UbiBaseObject) contactDeclaration, errorContainer);
        }

        public UbiList<IEtablissementDeclarations> GetAllEtablissementDeclarations() {
            return (UbiList<IEtablissementDeclarations>) GetAllInstances(Model.ColEtablissementDeclarationsProperty);
        }

        public UbiList<IEtablissementDeclarations> GetAllEtablissementDeclarations(SbfQueryContext queryContext) {
            return (UbiList<IEtablissementDeclarations>) GetAllInstances(queryContext, Model.ColEtablissementDeclarationsProperty);
        }

        public IEtablissementDeclarations GetEtablissementDeclarations(Guid instanceId) {
            return (IEtablissementDeclarations) GetInstanceFromPK(Model.EtablissementDeclarationsModel, new object[] { instanceId });
        }

        public UbiList<IEtablissementDeclarations> GetEtablissementDeclarations(string suchThat, string distinctOn, string sortedBy) {
            return (UbiList<IEtablissementDeclarations>) GetAllInstances(Model.ColEtablissementDeclarationsProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IEtablissementDeclarations> GetEtablissementDeclarations(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy) {
            return (UbiList<IEtablissementDeclarations>) GetAllInstances(queryContext, Model.ColEtablissementDeclarationsProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteEtablissementDeclarations(IEtablissementDeclarations etablissementDeclarations, UbiErrorContainer errorContainer) {
            UbiCore.Assert(etablissementDeclarations != null);
            return Delete((UbiBaseObject) etablissementDeclarations, errorContainer);
        }

        public IParametrageDeclarationEtablissement GetParametrageDeclarationEtablissementBySK(Guid instanceId) {
            return (IParametrageDeclarationEtablissement) GetInstanceFromPK(Model.ParametrageDeclarationEtablissementModel, new object[] { instanceId });
        }

        public UbiList<IParametrageDeclarationEtablissement> GetParametrageDeclarationEtablissements(string suchThat, string distinctOn, string sortedBy) {
            return (UbiList<IParametrageDeclarationEtablissement>) GetAllInstances(Model.ColParametrageDeclarationEtablissementProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IParametrageDeclarationEtablissement> GetParametrageDeclarationEtablissements(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy) {
            return (UbiList<IParametrageDeclarationEtablissement>) GetAllInstances(queryContext, Model.ColParametrageDeclarationEtablissementProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IParametrageDeclarationEtablissement> GetAllParametrageDeclarationEtablissements() {
            return (UbiList<IParametrageDeclarationEtablissement>) GetAllInstances(Model.ColParametrageDeclarationEtablissementProperty);
        }

        public UbiList<IParametrageDeclarationEtablissement> GetAllParametrageDeclarationEtablissements(SbfQueryContext queryContext) {
            return (UbiList<IParametrageDeclarationEtablissement>) GetAllInstances(queryContext, Model.ColParametrageDeclarationEtablissementProperty);
        }

        public bool DeleteParametrageDeclarationEtablissement(IParametrageDeclarationEtablissement parametrageDeclarationEtablissement, UbiErrorContainer errorContainer) {
            UbiCore.Assert(parametrageDeclarationEtablissement != null);
            return Delete((UbiBaseObject) parametrageDeclarationEtablissement, errorContainer);
        }

        public ICalculDonnee GetCalculDonneeByPK(Guid instanceId) {
            return (ICalculDonnee) GetInstanceFromPK(Model.CalculDonneeModel, new object[] { instanceId });
        }

        public ICalculDonnee GetCalculDonneeBySK(string code) {
            return (ICalculDonnee) GetInstanceFromIndex(Model.CalculDonneeModel.SecondaryKey, new object[] { code });
        }

        public UbiList<ICalculDonnee> GetAllCalculDonnees() {
            return (UbiList<ICalculDonnee>) GetAllInstances(Model.ColCalculDonneeProperty);
        }

        public UbiList<ICalculDonnee> GetAllCalculDonnees(SbfQueryContext queryContext) {
            return (UbiList<ICalculDonnee>) GetAllInstances(queryContext, Model.ColCalculDonneeProperty);
        }

        public UbiList<ICalculDonnee> GetCalculDonnees(string suchThat, string distinctOn, string sortedBy) {
            return (UbiList<ICalculDonnee>) GetAllInstances(Model.ColCalculDonneeProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<ICalculDonnee> GetCalculDonnees(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy) {
            return (UbiList<ICalculDonnee>) GetAllInstances(queryContext, Model.ColCalculDonneeProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteCalculDonnee(ICalculDonnee calculDonnee, UbiErrorContainer errorContainer) {
            UbiCore.Assert(calculDonnee != null);
            return Delete((UbiBaseObject) calculDonnee, errorContainer);
        }

        public IAssociationCalculDonneeRubrique GetAssociationCalculDonneeRubriqueBySK(Guid idCalculDonnee, Guid idRubrique, string nature, string unite) {
            return (IAssociationCalculDonneeRubrique) GetInstanceFromIndex(Model.AssociationCalculDonneeRubriqueModel.SecondaryKey, new object[] { idCalculDonnee, idRubrique, nature, unite });
        }

        public IAssociationCalculDonneeRubrique GetAssociationCalculDonneeRubriqueByPK(Guid instanceId) {
            return (IAssociationCalculDonneeRubrique) GetInstanceFromPK(Model.AssociationCalculDonneeRubriqueModel, new object[] { instanceId });
        }

        public IAssociationCalculDonneeCumul GetAssociationCalculDonneeCumulBySK(Guid idCalculDonnee, Guid idCumul) {
            return (IAssociationCalculDonneeCumul) GetInstanceFromIndex(Model.AssociationCalculDonneeCumulModel.SecondaryKey, new object[] { idCalculDonnee, idCumul });
        }

        public IAssociationCalculDonneeCumul GetAssociationCalculDonneeCumulByPK(Guid instanceId) {
            return (IAssociationCalculDonneeCumul) GetInstanceFromPK(Model.AssociationCalculDonneeCumulModel, new object[] { instanceId });
        }

        public IAssociationCalculDonneeVariable GetAssociationCalculDonneeVariableBySK(Guid idCalculDonnee, Guid idVariable, string nature, string unite) {
            return (IAssociationCalculDonneeVariable) GetInstanceFromIndex(Model.AssociationCalculDonneeVariableModel.SecondaryKey, new object[] { idCalculDonnee, idVariable, nature, unite });
        }

        public IAssociationCalculDonneeVariable GetAssociationCalculDonneeVariableByPK(Guid instanceId) {
            return (IAssociationCalculDonneeVariable) GetInstanceFromPK(Model.AssociationCalculDonneeVariableModel, new object[] { instanceId });
        }

        public IAssociationCalculDonneeCumulVariable GetAssociationCalculDonneeCumulVariableBySK(Guid idCalculDonnee, Guid idCumulVariable) {
            return (IAssociationCalculDonneeCumulVariable) GetInstanceFromIndex(Model.AssociationCalculDonneeCumulVariableModel.SecondaryKey, new object[] { idCalculDonnee, idCumulVariable });
        }

        public IAssociationCalculDonneeCumulVariable GetAssociationCalculDonneeCumulVariableByPK(Guid instanceId) {
            return (IAssociationCalculDonneeCumulVariable) GetInstanceFromPK(Model.AssociationCalculDonneeCumulVariableModel, new object[] { instanceId });
        }

        public IAssociationCalculDonneeSousCalculDonnee GetAssociationCalculDonneeSousCalculDonneeBySK(Guid idCalculDonnee, Guid idSousCalculDonnee) {
            return (IAssociationCalculDonneeSousCalculDonnee) GetInstanceFromIndex(Model.AssociationCalculDonneeSousCalculDonneeModel.SecondaryKey, new object[] { idCalculDonnee, idSousCalculDonnee });
        }

        public IAssociationCalculDonneeSousCalculDonnee GetAssociationCalculDonneeSousCalculDonneeByPK(Guid instanceId) {
            return (IAssociationCalculDonneeSousCalculDonnee) GetInstanceFromPK(Model.AssociationCalculDonneeSousCalculDonneeModel, new object[] { instanceId });
        }

        public UbiList<ICalculDonneeRegularisation> GetAllCalculDonneeRegularisations() {
            return (UbiList<ICalculDonneeRegularisation>) GetAllInstances(Model.ColCalculDonneeRegularisationProperty);
        }

        public UbiList<ICalculDonneeRegularisation> GetAllCalculDonneeRegularisations(SbfQueryContext queryContext) {
            return (UbiList<ICalculDonneeRegularisation>) GetAllInstances(queryContext, Model.ColCalculDonneeRegularisationProperty);
        }

        public ICalculDonneeRegularisation GetCalculDonneeRegularisationByPK(Guid instanceId) {
            return (ICalculDonneeRegularisation) GetInstanceFromPK(Model.CalculDonneeRegularisationModel, new object[] { instanceId });
        }

        public UbiList<ICalculDonneeRegularisation> GetCalculDonneeRegularisations(string suchThat, string distinctOn, string sortedBy) {
            return (UbiList<ICalculDonneeRegularisation>) GetAllInstances(Model.ColCalculDonneeRegularisationProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<ICalculDonneeRegularisation> GetCalculDonneeRegularisations(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy) {
            return (UbiList<ICalculDonneeRegularisation>) GetAllInstances(queryContext, Model.ColCalculDonneeRegularisationProperty, suchThat, distinctOn, sortedBy);
        }

        public ICalculDonneeRegularisation GetCalculDonneeRegularisationBySK(Guid idCalculDonnee, UbiDate periodeRegularisation) {
            return (ICalculDonneeRegularisation) GetInstanceFromIndex(Model.CalculDonneeRegularisationModel.SecondaryKey, new object[] { idCalculDonnee, periodeRegularisation });
        }

        public UbiList<IDeclarationArchive> GetAllDeclarationArchives() {
            return (UbiList<IDeclarationArchive>) GetAllInstances(Model.ColDeclarationArchiveProperty);
        }

        public UbiList<IDeclarationArchive> GetAllDeclarationArchives(SbfQueryContext queryContext) {
            return (UbiList<IDeclarationArchive>) GetAllInstances(queryContext, Model.ColDeclarationArchiveProperty);
        }

        public IDeclarationArchive GetDeclarationArchiveByPK(Guid instanceId) {
            return (IDeclarationArchive) GetInstanceFromPK(Model.DeclarationArchiveModel, new object[] { instanceId });
        }

        public UbiList<IDeclarationArchive> GetDeclarationArchives(string suchThat, string distinctOn, string sortedBy) {
            return (UbiList<IDeclarationArchive>) GetAllInstances(Model.ColDeclarationArchiveProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IDeclarationArchive> GetDeclarationArchives(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy) {
            return (UbiList<IDeclarationArchive>) GetAllInstances(queryContext, Model.ColDeclarationArchiveProperty, suchThat, distinctOn, sortedBy);
        }

        public ITiersDeclarant CreateTiersDeclarant() {
            return (ITiersDeclarant) CreateInstance(Model.TiersDeclarantModel);
        }

        public IContactDeclaration CreateContactDeclaration() {
            return (IContactDeclaration) CreateInstance(Model.ContactDeclarationModel);
        }

        public IEtablissementDeclarations CreateEtablissementDeclarations() {
            return (IEtablissementDeclarations) CreateInstance(Model.EtablissementDeclarationsModel);
        }

        public IAssociationCalculDonneeRubrique CreateAssociationCalculDonneeRubrique() {
            return (IAssociationCalculDonneeRubrique) CreateInstance(Model.AssociationCalculDonneeRubriqueModel);
        }

        public IAssociationCalculDonneeCumul CreateAssociationCalculDonneeCumul() {
            return (IAssociationCalculDonneeCumul) CreateInstance(Model.AssociationCalculDonneeCumulModel);
        }

        public IAssociationCalculDonneeVariable CreateAssociationCalculDonneeVariable() {
            return (IAssociationCalculDonneeVariable) CreateInstance(Model.AssociationCalculDonneeVariableModel);
        }

        public IAssociationCalculDonneeCumulVariable CreateAssociationCalculDonneeCumulVariable() {
            return (IAssociationCalculDonneeCumulVariable) CreateInstance(Model.AssociationCalculDonneeCumulVariableModel);
        }

        public IAssociationCalculDonneeSousCalculDonnee CreateAssociationCalculDonneeSousCalculDonnee() {
            return (IAssociationCalculDonneeSousCalculDonnee) CreateInstance(Model.AssociationCalculDonneeSousCalculDonneeModel);
        }

        public ICalculDonneeRegularisation CreateCalculDonneeRegularisation() {
            return (ICalculDonneeRegularisation) CreateInstance(Model.CalculDonneeRegularisationModel);
        }

        public IAssociationCalculDonneeRubriqueRegularisation CreateAssociationCalculDonneeRubriqueRegularisation() {
            return (IAssociationCalculDonneeRubriqueRegularisation) CreateInstance(Model.AssociationCalculDonneeRubriqueRegularisationModel);
        }

        public IAssociationCalculDonneeVariableRegularisation CreateAssociationCalculDonneeVariableRegularisation() {
            return (IAssociationCalculDonneeVariableRegularisation) CreateInstance(Model.AssociationCalculDonneeVariableRegularisationModel);
        }

        public IAssociationContactDeclarationEtablissement CreateAssociationContactDeclarationEtablissement() {
            return (IAssociationContactDeclarationEtablissement) CreateInstance(Model.AssociationContactDeclarationEtablissementModel);
        }

        public IDeclarationArchive CreateDeclarationArchive() {
            return (IDeclarationArchive) CreateInstance(Model.DeclarationArchiveModel);
        }

        public override void ReleaseMemory() {
            base.ReleaseMemory();
            _tiersDeclarant = null;
        }

        public UbiList<IAssociationCalculDonneeRubrique> GetAllAssociationCalculDonneeRubriques() {
            return (UbiList<IAssociationCalculDonneeRubrique>) GetAllInstancesSortedByIndex(Model.AssociationCalculDonneeRubriqueModel.SecondaryKey);
        }

        public UbiList<IAssociationCalculDonneeVariable> GetAllAssociationCalculDonneeVariables() {
            return (UbiList<IAssociationCalculDonneeVariable>) GetAllInstancesSortedByIndex(Model.AssociationCalculDonneeVariableModel.SecondaryKey);
        }

        public UbiList<IAssociationCalculDonneeCumul> GetAllAssociationCalculDonneeCumuls() {
            return (UbiList<IAssociationCalculDonneeCumul>) GetAllInstancesSortedByIndex(Model.AssociationCalculDonneeCumulModel.SecondaryKey);
        }

        public UbiList<IAssociationCalculDonneeCumulVariable> GetAllAssociationCalculDonneeCumulVariables() {
            return (UbiList<IAssociationCalculDonneeCumulVariable>) GetAllInstancesSortedByIndex(Model.AssociationCalculDonneeCumulVariableModel.SecondaryKey);
        }

        public UbiList<IAssociationCalculDonneeSousCalculDonnee> GetAllAssociationCalculDonneeSousCalculDonnee() {
            return (UbiList<IAssociationCalculDonneeSousCalculDonnee>) GetAllInstancesSortedByIndex(Model.AssociationCalculDonneeSousCalculDonneeModel.SecondaryKey);
        }

        #endregion
    }
}
