using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using AlteTra.Velnefen.Main;
using AlteTra.CalculsDADSU;
using AlteTra.GenerationCOPLAT;
using AlteTra.Model.Dossier;
using AlteTra.Model.Dossier.Editions;
using AlteTra.Velnefen.Dossier.Editions;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Xml;
using Newtonsoft.Json;

namespace AlteTra.Velnefen.Dossier
{
    // BIZ - Le composant DossierManager..
    [Serializable]
    public sealed class DossierManagerObject : PaieManagerObject, IDossierManager
    {
        #region Proprietes principales

        /// <summary>
        /// Created in CommonInitializations, and exposed both as the interface and as the concrete
        /// type.
        /// </summary>
        EditionsManagerObject _editionsManager;

        /// <summary>
        /// Accès au manager des éditions.
        /// </summary>
        public IEditionsManager EditionsManager
        {
            get
            {
                return _editionsManager;
            }
        }

        /// <summary>
        /// Accès au manager des éditions.
        /// </summary>
        public EditionsManagerObject EditionsManagerObject
        {
            get
            {
                return _editionsManager;
            }
        }

        /// <summary>
        /// Renvoie le dernier établissement (par ordre de création) du dossier.
        /// </summary>
        /// <returns>Un <see cref="IEtablissement"/>.</returns>
        public IEtablissement GetLastEtablissement()
        {
            // Delegates to GetLastEtablissementImplementation, which takes the last element of the
            // full establishment list.
            return GetLastEtablissementImplementation();
        }

        /// <summary>
        /// Génère la liste ordonnée des dates de fin de mois de la période.
        /// </summary>
        /// <returns>La liste ordonnée des dates de fin de mois de la période.</returns>
        public List<UbiDate> ListePeriodesAnnee()
        {
            // Only the implementation layer computes the list here. Every other layer forwards the
            // call through the relay, so both paths must return the same ordered list.
            if (Layer == LayerEnum.Implementation)
            {
                return ListePeriodesAnneeImplementation();
            }
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DossierManagerListePeriodesAnnee();
        }

        #endregion

        #region Objets Manager

        /// <summary>
        /// Société du dossier.
        /// </summary>
        public ISociete Societe
        {
            get
            {
                // Loaded once into _societe and then served from that field until ReleaseMemory
                // clears it.
                return GetSingleton<SocieteObject>(ref _societe, Model.ColSocieteProperty);
            }
        }

        #endregion

        #region Organisme

        /// <summary>
        /// Obtenir l'instance Organisme par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance Organisme ou null si l'instance n'existe pas.</returns>
        public IOrganisme GetOrganismeByPK(Guid instanceId)
        {
            return (IOrganisme)GetInstanceFromPK(Model.OrganismeModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'instance Organisme par sa clé secondaire.
        /// </summary>
        /// <param name="code">Code.</param>
        /// <returns> l'instance Organisme ou null si l'instance n'existe pas.</returns>
        public IOrganisme GetOrganismeBySK(String code)
        {
            return (IOrganisme)GetInstanceFromIndex(Model.OrganismeModel.SecondaryKey, code);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances Organisme.
        /// </summary>
        /// <returns> La collection des instances Organisme.</returns>
        public UbiList<IOrganisme> GetAllOrganismes()
        {
            return (UbiList<IOrganisme>)GetAllInstances(Model.ColOrganismeProperty);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances Organisme.
        /// </summary>
        /// <returns> La collection des instances Organisme.</returns>
        public UbiList<IOrganisme> GetOrganismes(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IOrganisme>)GetAllInstances(Model.ColOrganismeProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Suppression de l'instance Organisme.
        /// </summary>
        /// <param name="organisme"> Instance à supprimer.</param>
        /// <returns> Est-ce que la suppression a réussi ou pas ( le cas has une dépendance fonctionnelle:
        /// la suppression de l'instance est refusée )?.</returns>
        public Boolean DeleteOrganisme(IOrganisme organisme, UbiErrorContainer errorContainer)
        {
            // The instance must not be null. The cast to UbiBaseObject also requires the object to
            // derive from that base type.
            UbiCore.Assert(organisme != null);

            return Delete((UbiBaseObject)organisme, errorContainer);
        }

        /// <summary>
        /// Renvoie l'organisme correspondant aux paramètres fournis.
        /// </summary>
        /// <param name="typeOrganisme"> paramtre de recherche de type <see cref="TypeOrganismeEnum"/>.</param>
        /// <param name="instanceId"> id d'instance.</param>
        /// <returns>Un organisme de type IOrganisme si le paramtre de recherche est trouvé et null si non.</returns>
        public IOrganisme GetOrganismesByType(TypeOrganismeEnum typeOrganisme, Guid instanceId)
        {
            // The index key is the body type followed by the instance id.
            return (IOrganisme)GetInstanceFromIndex(Model.OrganismeModel.IdxTypeOrganismeIndex, typeOrganisme, instanceId);
        }

        /// <summary>
        /// Renvoie le dernier organisme (par ordre de création) du dossier.
        /// </summary>
        /// <returns>Un <see cref="IOrganisme"/>.</returns>
        internal IOrganisme GetLastOrganisme()
        {
            // Takes the last element of the full body list. The summary says this is the last one
            // by order of creation.
            return GetAllOrganismes().LastElement;
        }

        #endregion

        #region Etablissement

        /// <summary>
        /// Obtenir l'instance Etablissement par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance Etablissement ou null si l'instance n'existe pas.</returns>
        public IEtablissement GetEtablissementByPK(Guid instanceId)
        {
            return (IEtablissement)GetInstanceFromPK(Model.EtablissementModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'instance Etablissement par sa clé secondaire.
        /// </summary>
        /// <param name="code">Code.</param>
        /// <returns> l'instance Etablissement ou null si l'instance n'existe pas.</returns>
        public IEtablissement GetEtablissementBySK(String code)
        {
            return (IEtablissement)GetInstanceFromIndex(Model.EtablissementModel.SecondaryKey, code);
        }

        /// <summary>
        /// Fournit l'établissement principal de la société.
        /// </summary>
        public IEtablissement EtablissementPrincipal
        {
            get
            {
                // Returns null rather than throwing when the file has no company.
                return Societe == null
                    ? null
                    : Societe.EtablissementPrincipal;
            }
        }

        /// <summary>
        /// Obtenir l'ensemble des instances Etablissement.
        /// </summary>
        /// <returns> La collection des instances Etablissement.</returns>
        public UbiList<IEtablissement> GetAllEtablissements()
        {
            return (UbiList<IEtablissement>)GetAllInstances(Model.ColEtablissementProperty);
        }

        public UbiList<IEtablissement> GetAllEtablissements(SbfQueryContext queryContext)
        {
            return (UbiList<IEtablissement>)GetAllInstances(queryContext, Model.ColEtablissementProperty);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances Etablissement.
        /// </summary>
        /// <returns> La collection des instances Etablissement.</returns>
        public UbiList<IEtablissement> GetEtablissements(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissement>)GetAllInstances(Model.ColEtablissementProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IEtablissement> GetEtablissements(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissement>)GetAllInstances(queryContext, Model.ColEtablissementProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Suppression de l'instance Etablissement.
        /// </summary>
        /// <param name="etablissement"> Instance à supprimer.</param>
        /// <returns> Est-ce que la suppression a réussi ou pas ( le cas has une dépendance fonctionnelle:
        /// la suppression de l'instance est refusée )?.</returns>
        public Boolean DeleteEtablissement(IEtablissement etablissement, UbiErrorContainer errorContainer)
        {
            // The instance must not be null before the cast. When a dependency blocks the removal,
            // the result is false and the error container is filled.
            UbiCore.Assert(etablissement != null);

            return Delete((UbiBaseObject)etablissement, errorContainer);
        }

        #endregion

        #region EtablissementProfil

        /// <summary>
        /// Obtenir l'instance EtablissementProfil par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance EtablissementProfil ou null si l'instance n'existe pas.</returns>
        public IEtablissementProfil GetEtablissementProfilByPK(Guid instanceId)
        {
            return (IEtablissementProfil)GetInstanceFromPK(Model.EtablissementProfilModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementProfil.
        /// </summary>
        /// <returns> La collection des instances EtablissementProfil.</returns>
        public UbiList<IEtablissementProfil> GetAllEtablissementsProfils()
        {
            return (UbiList<IEtablissementProfil>)GetAllInstances(Model.ColEtablissementProfilProperty);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementProfil.
        /// </summary>
        /// <returns> La collection des instances EtablissementProfil.</returns>
        public UbiList<IEtablissementProfil> GetEtablissementsProfils(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissementProfil>)GetAllInstances(Model.ColEtablissementProfilProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Suppression de l'instance EtablissementProfil.
        /// </summary>
        /// <param name="etablissementProfil"> Instance à supprimer.</param>
        /// <returns> Est-ce que la suppression a réussi ou pas ( le cas has une dépendance fonctionnelle:
        /// la suppression de l'instance est refusée )?.</returns>
        public Boolean DeleteEtablissementProfil(IEtablissementProfil etablissementProfil, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(etablissementProfil != null);

            return Delete((UbiBaseObject)etablissementProfil, errorContainer);
        }

        /// <summary>
        /// Renvoie le profil correspondant au paramètres fournis.
        /// </summary>
        /// <param name="idEtablissement"> paramtre de recherche de type <see cref="Guid"/>.</param>
        /// <returns>Un profil de type <see cref="IEtablissementProfil"/> si le paramtre de recherche est trouvé et null si non.</returns>
        public IEtablissementProfil GetByEtablissement(Guid idEtablissement)
        {
            return (IEtablissementProfil)GetInstanceFromIndex(Model.EtablissementProfilModel.IdxEtablissementIndex, idEtablissement);
        }

        #endregion

        #region SocieteProfil

        /// <summary>
        /// Obtenir l'instance SocieteProfil par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance SocieteProfil ou null si l'instance n'existe pas.</returns>
        public ISocieteProfil GetSocieteProfilByPK(Guid instanceId)
        {
            return (ISocieteProfil)GetInstanceFromPK(Model.SocieteProfilModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'instance SocieteProfil par sa clé secondaire.
        /// </summary>
        /// <returns> l'instance SocieteProfil ou null si l'instance n'existe pas.</returns>
        public ISocieteProfil GetSocieteProfilBySK(Guid societeId)
        {
            // This reads through the company index, using the company id as its value.
            return (ISocieteProfil)GetInstanceFromIndex(Model.SocieteProfilModel.IdxSocieteIndex, societeId);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances SocieteProfil.
        /// </summary>
        /// <returns> La collection des instances SocieteProfil.</returns>
        public UbiList<ISocieteProfil> GetAllSocietesProfils()
        {
            return (UbiList<ISocieteProfil>)GetAllInstances(Model.ColSocieteProfilProperty);
        }

        public UbiList<ISocieteProfil> GetAllSocietesProfils(SbfQueryContext queryContext)
        {
            return (UbiList<ISocieteProfil>)GetAllInstances(queryContext, Model.ColSocieteProfilProperty);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances SocieteProfil.
        /// </summary>
        /// <returns> La collection des instances SocieteProfil.</returns>
        public UbiList<ISocieteProfil> GetSocietesProfils(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<ISocieteProfil>)GetAllInstances(Model.ColSocieteProfilProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<ISocieteProfil> GetSocietesProfils(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<ISocieteProfil>)GetAllInstances(queryContext, Model.ColSocieteProfilProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Suppression de l'instance SocieteProfil.
        /// </summary>
        /// <param name="societeProfil"> Instance à supprimer.</param>
        /// <returns> Est-ce que la suppression a réussi ou pas ( le cas has une dépendance fonctionnelle:
        /// la suppression de l'instance est refusée )?.</returns>
        public Boolean DeleteSocieteProfil(ISocieteProfil societeProfil, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(societeProfil != null);

            return Delete((UbiBaseObject)societeProfil, errorContainer);
        }

        /// <summary>
        /// Renvoie le Profil correspondant au paramètres fournis.
        /// </summary>
        /// <param name="idSociete"> paramtre de recherche de type <see cref="Guid"/>.</param>
        /// <returns>Un Profil de type <see cref="ISocieteProfil"/> si le paramtre de recherche est trouvé et null si non.</returns>
        public ISocieteProfil GetBySociete(Guid idSociete)
        {
            return (ISocieteProfil)GetInstanceFromIndex(Model.SocieteProfilModel.IdxSocieteIndex, idSociete);
        }

        #endregion

        #region EtablissementBanque

        /// <summary>
        /// Obtenir l'instance EtablissementBanque par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance EtablissementBanque ou null si l'instance n'existe pas.</returns>
        public IEtablissementBanque GetEtablissementBanqueByPK(Guid instanceId)
        {
            return (IEtablissementBanque)GetInstanceFromPK(Model.EtablissementBanqueModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementBanque.
        /// </summary>
        /// <returns> La collection des instances EtablissementBanque.</returns>
        public UbiList<IEtablissementBanque> GetAllEtablissementBanques()
        {
            return (UbiList<IEtablissementBanque>)GetAllInstances(Model.ColEtablissementBanqueProperty);
        }

        public UbiList<IEtablissementBanque> GetAllEtablissementBanques(SbfQueryContext queryContext)
        {
            return (UbiList<IEtablissementBanque>)GetAllInstances(queryContext, Model.ColEtablissementBanqueProperty);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementBanque.
        /// </summary>
        /// <returns> La collection des instances EtablissementBanque.</returns>
        public UbiList<IEtablissementBanque> GetEtablissementBanques(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissementBanque>)GetAllInstances(Model.ColEtablissementBanqueProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IEtablissementBanque> GetEtablissementBanques(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissementBanque>)GetAllInstances(queryContext, Model.ColEtablissementBanqueProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Suppression de l'instance EtablissementBanque.
        /// </summary>
        /// <param name="etablissementBanque"> Instance à supprimer.</param>
        /// <returns> Est-ce que la suppression a réussi ou pas ( le cas has une dépendance fonctionnelle:
        /// la suppression de l'instance est refusée )?.</returns>
        public Boolean DeleteEtablissementBanque(IEtablissementBanque etablissementBanque, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(etablissementBanque != null);

            return Delete((UbiBaseObject)etablissementBanque, errorContainer);
        }

        /// <summary>
        /// Renvoie la banque correspondant aux paramètres fournis.
        /// </summary>
        /// <param name="idEtablissement"> paramtre de recherche id établissement de type <see cref="Guid"/>.</param>
        /// <param name="instanceId"> paramtre de recherche instanceId de type <see cref="Guid"/>.</param>
        /// <returns>Une banque de type IEtablissementBanque si le paramtre de recherche est trouvé et null si non.</returns>
        public IEtablissementBanque GetBanqueByEtablissement(Guid idEtablissement, Guid instanceId)
        {
            // The index key is the establishment id followed by the instance id.
            return (IEtablissementBanque)GetInstanceFromIndex(Model.EtablissementBanqueModel.IdxEtablissementIndex, idEtablissement, instanceId);
        }

        #endregion

        #region EtablissementTauxAT

        /// <summary>
        /// Obtenir l'instance EtablissementTauxAT par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance EtablissementTauxAT ou null si l'instance n'existe pas.</returns>
        public IEtablissementTauxAT GetEtablissementTauxATByPK(Guid instanceId)
        {
            return (IEtablissementTauxAT)GetInstanceFromPK(Model.EtablissementTauxATModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'instance EtablissementTauxAT par sa clé secondaire.
        /// </summary>
        /// <returns> l'instance EtablissementTauxAT ou null si l'instance n'existe pas.</returns>
        public IEtablissementTauxAT GetEtablissementTauxATBySK(Guid idEtablissement, String codeRisque, String codeBureau, Decimal tauxAT)
        {
            // All four values together form the secondary key, so each one must match for a record
            // to be found.
            return (IEtablissementTauxAT)GetInstanceFromIndex(Model.EtablissementTauxATModel.SecondaryKey, idEtablissement, codeRisque, codeBureau, tauxAT);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementTauxAT.
        /// </summary>
        /// <returns> La collection des instances EtablissementTauxAT.</returns>
        public UbiList<IEtablissementTauxAT> GetAllEtablissementTauxATs()
        {
            return (UbiList<IEtablissementTauxAT>)GetAllInstances(Model.ColEtablissementTauxATProperty);
        }

        public UbiList<IEtablissementTauxAT> GetAllEtablissementTauxATs(SbfQueryContext queryContext)
        {
            return (UbiList<IEtablissementTauxAT>)GetAllInstances(queryContext, Model.ColEtablissementTauxATProperty);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementTauxAT.
        /// </summary>
        /// <returns> La collection des instances EtablissementTauxAT.</returns>
        public UbiList<IEtablissementTauxAT> GetEtablissementTauxATs(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissementTauxAT>)GetAllInstances(Model.ColEtablissementTauxATProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IEtablissementTauxAT> GetEtablissementTauxATs(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissementTauxAT>)GetAllInstances(queryContext, Model.ColEtablissementTauxATProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Suppression de l'instance EtablissementTauxAT.
        /// </summary>
        /// <param name="etablissementTauxAT"> Instance à supprimer.</param>
        /// <returns> Est-ce que la suppression a réussi ou pas ( le cas has une dépendance fonctionnelle:
        /// la suppression de l'instance est refusée )?.</returns>
        public Boolean DeleteEtablissementTauxAT(IEtablissementTauxAT etablissementTauxAT, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(etablissementTauxAT != null);

            return Delete((UbiBaseObject)etablissementTauxAT, errorContainer);
        }
        #endregion

        #region EtablissementAdresse

        /// <summary>
        /// Obtenir l'instance EtablissementAdresse par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance EtablissementAdresse ou null si l'instance n'existe pas.</returns>
        public IEtablissementAdresse GetEtablissementAdresseByPK(Guid instanceId)
        {
            return (IEtablissementAdresse)GetInstanceFromPK(Model.EtablissementAdresseModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementAdresse.
        /// </summary>
        /// <returns> La collection des instances EtablissementAdresse.</returns>
        public UbiList<IEtablissementAdresse> GetAllEtablissementAdresses()
        {
            return (UbiList<IEtablissementAdresse>)GetAllInstances(Model.ColEtablissementAdresseProperty);
        }

        public UbiList<IEtablissementAdresse> GetAllEtablissementAdresses(SbfQueryContext queryContext)
        {
            return (UbiList<IEtablissementAdresse>)GetAllInstances(queryContext, Model.ColEtablissementAdresseProperty);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances de l'adresse de l'établissement
        /// </summary>
        /// <returns> La collection des instances EtablissementAdresse.</returns>
        public UbiList<IEtablissementAdresse> GetEtablissementAdresses(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissementAdresse>)GetAllInstances(Model.ColEtablissementAdresseProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IEtablissementAdresse> GetEtablissementAdresses(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissementAdresse>)GetAllInstances(queryContext, Model.ColEtablissementAdresseProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Suppression de l'instance EtablissementAdresse.
        /// </summary>
        /// <param name="etablissementAdresse"> Instance à supprimer.</param>
        /// <returns> Est-ce que la suppression a réussi ou pas ( le cas has une dépendance fonctionnelle:
        /// la suppression de l'instance est refusée )?.</returns>
        public Boolean DeleteEtablissementAdresse(IEtablissementAdresse etablissementAdresse, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(etablissementAdresse != null);

            return Delete((UbiBaseObject)etablissementAdresse, errorContainer);
        }

        /// <summary>
        /// Renvoie l'adresse correspondante aux paramètres fournis.
        /// </summary>
        /// <param name="idEtablissement"> paramètre de recherche de type <see cref="Guid"/>.</param>
        /// <returns>Une adresse de type <see cref="IEtablissementAdresse"/> si le paramètre de recherche est trouvé et null si non.</returns>
        public IEtablissementAdresse GetAdresseByEtablissement(Guid idEtablissement)
        {
            return (IEtablissementAdresse)GetInstanceFromIndex(Model.EtablissementAdresseModel.IdxEtablissementIndex, idEtablissement);
        }

        #endregion

        #region AssociationEtablissementOrganisme

        /// <summary>
        /// Obtenir l'instance AssociationEtablissementOrganisme par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance AssociationEtablissementOrganisme ou null si l'instance n'existe pas.</returns>
        public IAssociationEtablissementOrganisme GetAssociationEtablissementOrganismeByPK(Guid instanceId)
        {
            return (IAssociationEtablissementOrganisme)GetInstanceFromPK(Model.AssociationEtablissementOrganismeModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'instance AssociationEtablissementOrganisme par sa clé secondaire.
        /// </summary>
        /// <returns> l'instance AssociationEtablissementOrganisme ou null si l'instance n'existe pas.</returns>
        public IAssociationEtablissementOrganisme GetAssociationEtablissementOrganismeBySK(Guid idEtablissement, Guid idOrganisme)
        {
            return (IAssociationEtablissementOrganisme)GetInstanceFromIndex(Model.AssociationEtablissementOrganismeModel.SecondaryKey, idEtablissement, idOrganisme);
        }
        #endregion

        #region EtablissementContact

        /// <summary>
        /// Obtenir l'instance EtablissementContact par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance EtablissementContact ou null si l'instance n'existe pas.</returns>
        public IEtablissementContact GetEtablissementContactByPK(Guid instanceId)
        {
            return (IEtablissementContact)GetInstanceFromPK(Model.EtablissementContactModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'instance EtablissementContact par sa clé secondaire.
        /// </summary>
        /// <param name="code">Code.</param>
        /// <returns> l'instance EtablissementContact ou null si l'instance n'existe pas.</returns>
        public IEtablissementContact GetEtablissementContactBySK(String code)
        {
            return (IEtablissementContact)GetInstanceFromIndex(Model.EtablissementContactModel.SecondaryKey, code);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementContact.
        /// </summary>
        /// <returns> La collection des instances EtablissementContact.</returns>
        public UbiList<IEtablissementContact> GetAllEtablissementContacts()
        {
            return (UbiList<IEtablissementContact>)GetAllInstances(Model.ColEtablissementContactProperty);
        }

        public UbiList<IEtablissementContact> GetAllEtablissementContacts(SbfQueryContext queryContext)
        {
            return (UbiList<IEtablissementContact>)GetAllInstances(queryContext, Model.ColEtablissementContactProperty);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementContact.
        /// </summary>
        /// <returns> La collection des instances EtablissementContact.</returns>
        public UbiList<IEtablissementContact> GetEtablissementContacts(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissementContact>)GetAllInstances(Model.ColEtablissementContactProperty, suchThat, distinctOn, sortedBy);
        }
        public UbiList<IEtablissementContact> GetEtablissementContacts(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissementContact>)GetAllInstances(queryContext, Model.ColEtablissementContactProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Suppression de l'instance EtablissementContact.
        /// </summary>
        /// <param name="etablissementContact"> Instance à supprimer.</param>
        /// <returns> Est-ce que la suppression a réussi ou pas ( le cas has une dépendance fonctionnelle:
        /// la suppression de l'instance est refusée )?.</returns>
        public Boolean DeleteEtablissementContact(IEtablissementContact etablissementContact, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(etablissementContact != null);

            return Delete((UbiBaseObject)etablissementContact, errorContainer);
        }

        /// <summary>
        /// Renvoie le dernier contact établissement (par ordre de création) du dossier.
        /// </summary>
        /// <returns>Un <see cref="IEtablissementContact"/>.</returns>
        public IEtablissementContact GetLastEtablissementContact()
        {
            // Takes the last element of the full contact list. The summary says this is the last
            // one by order of creation.
            return GetAllEtablissementContacts().LastElement;
        }

        #endregion

        #region LieuTravail

        /// <summary>
        /// Obtenir l'instance LieuTravail par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance LieuTravail ou null si l'instance n'existe pas.</returns>
        public ILieuTravail GetLieuTravailByPK(Guid instanceId)
        {
            return (ILieuTravail)GetInstanceFromPK(Model.LieuTravailModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'instance LieuTravail par sa clé secondaire.
        /// </summary>
        /// <param name="code">Code.</param>
        /// <returns> l'instance LieuTravail ou null si l'instance n'existe pas.</returns>
        public ILieuTravail GetLieuTravailBySK(String code)
        {
            return (ILieuTravail)GetInstanceFromIndex(Model.LieuTravailModel.SecondaryKey, code);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances LieuTravail.
        /// </summary>
        /// <returns> La collection des instances LieuTravail.</returns>
        public UbiList<ILieuTravail> GetAllLieuTravails()
        {
            return (UbiList<ILieuTravail>)GetAllInstances(Model.ColLieuTravailProperty);
        }

        public UbiList<ILieuTravail> GetAllLieuTravails(SbfQueryContext queryContext)
        {
            return (UbiList<ILieuTravail>)GetAllInstances(queryContext, Model.ColLieuTravailProperty);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances LieuTravail.
        /// </summary>
        /// <returns> La collection des instances LieuTravail.</returns>
        public UbiList<ILieuTravail> GetLieuTravails(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<ILieuTravail>)GetAllInstances(Model.ColLieuTravailProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<ILieuTravail> GetLieuTravails(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<ILieuTravail>)GetAllInstances(queryContext, Model.ColLieuTravailProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Suppression de l'instance LieuTravail.
        /// </summary>
        /// <param name="lieuTravail"> Instance à supprimer.</param>
        /// <returns> Est-ce que la suppression a réussi ou pas ( le cas has une dépendance fonctionnelle:
        /// la suppression de l'instance est refusée )?.</returns>
        public Boolean DeleteLieuTravail(ILieuTravail lieuTravail, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(lieuTravail != null);

            return Delete((UbiBaseObject)lieuTravail, errorContainer);
        }

        #endregion



        #region SocieteParametres

        /// <summary>
        /// Paramètres de la Société.
        /// </summary>
        public ISocieteParametres SocieteParametres
        {
            get
            {
                // Cached in _societeParametres, on the same load-once pattern as Societe.
                return GetSingleton<SocieteParametresObject>(ref _societeParametres, Model.ColSocieteParametresProperty);
            }
        }

        #endregion

        #region EtablissementParametres

        /// <summary>
        /// Paramètres de l'établissement par établissement.
        /// </summary>
        /// <param name="idEtablissement"> paramtre de recherche id établissement de type <see cref="Guid"/>.</param>
        /// <returns>Param établissement de type IEtablissementParametres si le paramtre de recherche est trouvé et null si non.</returns>
        public IEtablissementParametres GetEtablissementParametresByEtablissement(Guid idEtablissement)
        {
            return (IEtablissementParametres)GetInstanceFromIndex(Model.EtablissementParametresModel.IdxEtablissementIndex, idEtablissement);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementParametres.
        /// </summary>
        /// <returns> La collection des instances EtablissementParametres.</returns>
        public UbiList<IEtablissementParametres> GetAllEtablissementParametres()
        {
            return (UbiList<IEtablissementParametres>)GetAllInstances(Model.ColEtablissementParametresProperty);
        }

        public UbiList<IEtablissementParametres> GetAllEtablissementParametres(SbfQueryContext queryContext)
        {
            return (UbiList<IEtablissementParametres>)GetAllInstances(queryContext, Model.ColEtablissementParametresProperty);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementParametres.
        /// </summary>
        /// <returns> La collection des instances EtablissementParametres.</returns>
        public UbiList<IEtablissementParametres> GetEtablissementParametres(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissementParametres>)GetAllInstances(Model.ColEtablissementParametresProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IEtablissementParametres> GetEtablissementParametres(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissementParametres>)GetAllInstances(queryContext, Model.ColEtablissementParametresProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Suppression de l'instance EtablissementParametres.
        /// </summary>
        /// <param name="etablissementParametres"> Instance à supprimer.</param>
        /// <returns> Est-ce que la suppression a réussi ou pas ( le cas has une dépendance fonctionnelle:
        /// la suppression de l'instance est refusée )?.</returns>
        public Boolean DeleteEtablissementParametres(IEtablissementParametres etablissementParametres, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(etablissementParametres != null);

            return Delete((UbiBaseObject)etablissementParametres, errorContainer);
        }

        #endregion

        #region OrganismeBanque

        /// <summary>
        /// Obtenir l'ensemble des instances OrganismeBanque.
        /// </summary>
        /// <returns> La collection des instances OrganismeBanque.</returns>
        public UbiList<IOrganismeBanque> GetAllOrganismeBanques()
        {
            return (UbiList<IOrganismeBanque>)GetAllInstances(Model.ColOrganismeBanqueProperty);
        }

        public UbiList<IOrganismeBanque> GetAllOrganismeBanques(SbfQueryContext queryContext)
        {
            return (UbiList<IOrganismeBanque>)GetAllInstances(queryContext, Model.ColOrganismeBanqueProperty);
        }

        /// <summary>
        /// Obtenir l'instance OrganismeBanque par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance OrganismeBanque ou null si l'instance n'existe pas.</returns>
        public IOrganismeBanque GetOrganismeBanque(Guid instanceId)
        {
            return (IOrganismeBanque)GetInstanceFromPK(Model.OrganismeBanqueModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances OrganismeBanque.
        /// </summary>
        /// <returns> La collection des instances OrganismeBanque.</returns>
        public UbiList<IOrganismeBanque> GetOrganismeBanques(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IOrganismeBanque>)GetAllInstances(Model.ColOrganismeBanqueProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IOrganismeBanque> GetOrganismeBanques(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IOrganismeBanque>)GetAllInstances(queryContext, Model.ColOrganismeBanqueProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Renvoie la banque de l'organisme correspondant aux paramètres fournis.
        /// </summary>
        /// <param name="idOrganisme"> paramtre de recherche de type <see cref="Guid"/>.</param>
        /// <returns>Une banque de l'organisme de type IOrganismeBanque si le paramtre de recherche est trouvé et null si non.</returns>
        public IOrganismeBanque GetByOrganisme(Guid idOrganisme)
        {
            return (IOrganismeBanque)GetInstanceFromIndex(Model.OrganismeBanqueModel.IdxOrganismeIndex, idOrganisme);
        }

        #endregion

        #region EtablissementHistorique

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementHistorique.
        /// </summary>
        /// <returns> La collection des instances EtablissementHistorique.</returns>
        public UbiList<IEtablissementHistorique> GetAllEtablissementHistoriques()
        {
            return (UbiList<IEtablissementHistorique>)GetAllInstances(Model.ColEtablissementHistoriqueProperty);
        }

        public UbiList<IEtablissementHistorique> GetAllEtablissementHistoriques(SbfQueryContext queryContext)
        {
            return (UbiList<IEtablissementHistorique>)GetAllInstances(queryContext, Model.ColEtablissementHistoriqueProperty);
        }

        /// <summary>
        /// Obtenir l'instance EtablissementHistorique par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance EtablissementHistorique ou null si l'instance n'existe pas.</returns>
        public IEtablissementHistorique GetEtablissementHistoriqueByPK(Guid instanceId)
        {
            return (IEtablissementHistorique)GetInstanceFromPK(Model.EtablissementHistoriqueModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementHistorique.
        /// </summary>
        /// <returns> La collection des instances EtablissementHistorique.</returns>
        public UbiList<IEtablissementHistorique> GetEtablissementHistoriques(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissementHistorique>)GetAllInstances(Model.ColEtablissementHistoriqueProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IEtablissementHistorique> GetEtablissementHistoriques(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissementHistorique>)GetAllInstances(queryContext, Model.ColEtablissementHistoriqueProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Obtenir l'instance EtablissementHistorique par sa clé secondaire.
        /// </summary>
        /// <returns> l'instance EtablissementHistorique ou null si l'instance n'existe pas.</returns>
        public IEtablissementHistorique GetEtablissementHistoriqueBySK(Guid idObjetPaie, String nomPropriete, UbiDate dateFinValidite)
        {
            // With a null date, this key points at the ongoing record. Any other date selects a
            // closed one.
            return (IEtablissementHistorique)GetInstanceFromIndex(Model.EtablissementHistoriqueModel.SecondaryKey, idObjetPaie, nomPropriete, dateFinValidite);
        }

        #endregion

        #region EtablissementTauxATHistorique

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementTauxATHistorique.
        /// </summary>
        /// <returns> La collection des instances EtablissementTauxATHistorique.</returns>
        public UbiList<IEtablissementTauxATHistorique> GetAllEtablissementTauxATHistoriques()
        {
            return (UbiList<IEtablissementTauxATHistorique>)GetAllInstances(Model.ColEtablissementTauxATHistoriqueProperty);
        }

        public UbiList<IEtablissementTauxATHistorique> GetAllEtablissementTauxATHistoriques(SbfQueryContext queryContext)
        {
            return (UbiList<IEtablissementTauxATHistorique>)GetAllInstances(queryContext, Model.ColEtablissementTauxATHistoriqueProperty);
        }

        /// <summary>
        /// Obtenir l'instance EtablissementTauxATHistorique par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance EtablissementTauxATHistorique ou null si l'instance n'existe pas.</returns>
        public IEtablissementTauxATHistorique GetEtablissementTauxATHistoriqueByPK(Guid instanceId)
        {
            return (IEtablissementTauxATHistorique)GetInstanceFromPK(Model.EtablissementTauxATHistoriqueModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementTauxATHistorique.
        /// </summary>
        /// <returns> La collection des instances EtablissementTauxATHistorique.</returns>
        public UbiList<IEtablissementTauxATHistorique> GetEtablissementTauxATHistoriques(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissementTauxATHistorique>)GetAllInstances(Model.ColEtablissementTauxATHistoriqueProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IEtablissementTauxATHistorique> GetEtablissementTauxATHistoriques(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissementTauxATHistorique>)GetAllInstances(queryContext, Model.ColEtablissementTauxATHistoriqueProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Obtenir l'instance EtablissementTauxATHistorique par sa clé secondaire.
        /// </summary>
        /// <returns> l'instance EtablissementTauxATHistorique ou null si l'instance n'existe pas.</returns>
        public IEtablissementTauxATHistorique GetEtablissementTauxATHistoriqueBySK(Guid idObjetPaie, String nomPropriete, UbiDate dateFinValidite)
        {
            return (IEtablissementTauxATHistorique)GetInstanceFromIndex(Model.EtablissementTauxATHistoriqueModel.SecondaryKey, idObjetPaie, nomPropriete, dateFinValidite);
        }

        #endregion

        #region EtablissementParametresHistorique

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementParametresHistorique.
        /// </summary>
        /// <returns> La collection des instances EtablissementParametresHistorique.</returns>
        public UbiList<IEtablissementParametresHistorique> GetAllEtablissementParametresHistoriques()
        {
            return (UbiList<IEtablissementParametresHistorique>)GetAllInstances(Model.ColEtablissementParametresHistoriqueProperty);
        }

        public UbiList<IEtablissementParametresHistorique> GetAllEtablissementParametresHistoriques(SbfQueryContext queryContext)
        {
            return (UbiList<IEtablissementParametresHistorique>)GetAllInstances(queryContext, Model.ColEtablissementParametresHistoriqueProperty);
        }

        /// <summary>
        /// Obtenir l'instance EtablissementParametresHistorique par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance EtablissementParametresHistorique ou null si l'instance n'existe pas.</returns>
        public IEtablissementParametresHistorique GetEtablissementParametresHistoriqueByPK(Guid instanceId)
        {
            return (IEtablissementParametresHistorique)GetInstanceFromPK(Model.EtablissementParametresHistoriqueModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementParametresHistorique.
        /// </summary>
        /// <returns> La collection des instances EtablissementParametresHistorique.</returns>
        public UbiList<IEtablissementParametresHistorique> GetEtablissementParametresHistoriques(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissementParametresHistorique>)GetAllInstances(Model.ColEtablissementParametresHistoriqueProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IEtablissementParametresHistorique> GetEtablissementParametresHistoriques(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissementParametresHistorique>)GetAllInstances(queryContext, Model.ColEtablissementParametresHistoriqueProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Obtenir l'instance EtablissementParametresHistorique par sa clé secondaire.
        /// </summary>
        /// <returns> l'instance EtablissementParametresHistorique ou null si l'instance n'existe pas.</returns>
        public IEtablissementParametresHistorique GetEtablissementParametresHistoriqueBySK(Guid idObjetPaie, String nomPropriete, UbiDate dateFinValidite)
        {
            return (IEtablissementParametresHistorique)GetInstanceFromIndex(Model.EtablissementParametresHistoriqueModel.SecondaryKey, idObjetPaie, nomPropriete, dateFinValidite);
        }

        #endregion

        #region EtablissementAdresseHistorique

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementAdresseHistorique.
        /// </summary>
        /// <returns> La collection des instances EtablissementAdresseHistorique.</returns>
        public UbiList<IEtablissementAdresseHistorique> GetAllEtablissementAdresseHistoriques()
        {
            return (UbiList<IEtablissementAdresseHistorique>)GetAllInstances(Model.ColEtablissementAdresseHistoriqueProperty);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementAdresseHistorique.
        /// </summary>
        /// <returns> La collection des instances EtablissementAdresseHistorique.</returns>
        public UbiList<IEtablissementAdresseHistorique> GetAllEtablissementAdresseHistoriques(SbfQueryContext queryContext)
        {
            return (UbiList<IEtablissementAdresseHistorique>)GetAllInstances(queryContext, Model.ColEtablissementAdresseHistoriqueProperty);
        }

        /// <summary>
        /// Obtenir l'instance EtablissementAdresseHistorique par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance EtablissementAdresseHistorique ou null si l'instance n'existe pas.</returns>
        public IEtablissementAdresseHistorique GetEtablissementAdresseHistoriqueByPK(Guid instanceId)
        {
            return (IEtablissementAdresseHistorique)GetInstanceFromPK(Model.EtablissementAdresseHistoriqueModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementAdresseHistorique.
        /// </summary>
        /// <returns> La collection des instances EtablissementAdresseHistorique.</returns>
        public UbiList<IEtablissementAdresseHistorique> GetEtablissementAdresseHistoriques(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissementAdresseHistorique>)GetAllInstances(Model.ColEtablissementAdresseHistoriqueProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances EtablissementAdresseHistorique.
        /// </summary>
        /// <returns> La collection des instances EtablissementAdresseHistorique.</returns>
        public UbiList<IEtablissementAdresseHistorique> GetEtablissementAdresseHistoriques(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IEtablissementAdresseHistorique>)GetAllInstances(queryContext, Model.ColEtablissementAdresseHistoriqueProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Obtenir l'instance EtablissementAdresseHistorique par sa clé secondaire.
        /// </summary>
        /// <returns> l'instance EtablissementAdresseHistorique ou null si l'instance n'existe pas.</returns>
        public IEtablissementAdresseHistorique GetEtablissementAdresseHistoriqueBySK(Guid idObjetPaie, String nomPropriete, UbiDate dateFinValidite)
        {
            return (IEtablissementAdresseHistorique)GetInstanceFromIndex(Model.EtablissementAdresseHistoriqueModel.SecondaryKey, idObjetPaie, nomPropriete, dateFinValidite);
        }

        #endregion

        #region Departement

        public UbiList<IDepartement> GetAllDepartements()
        {
            return (UbiList<IDepartement>)GetAllInstances(Model.ColDepartementProperty);
        }

        public UbiList<IDepartement> GetAllDepartements(SbfQueryContext queryContext)
        {
            return (UbiList<IDepartement>)GetAllInstances(queryContext, Model.ColDepartementProperty);
        }

        /// <summary>
        /// Obtenir l'instance Departement par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance Departement ou null si l'instance n'existe pas.</returns>
        public IDepartement GetDepartementByPK(Guid instanceId)
        {
            return (IDepartement)GetInstanceFromPK(Model.DepartementModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances Departement.
        /// </summary>
        /// <returns> La collection des instances Departement.</returns>
        public UbiList<IDepartement> GetDepartements(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IDepartement>)GetAllInstances(Model.ColDepartementProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IDepartement> GetDepartements(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IDepartement>)GetAllInstances(queryContext, Model.ColDepartementProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Obtenir l'instance Departement par sa clé secondaire.
        /// </summary>
        /// <param name="code">Code.</param>
        /// <returns> l'instance Departement ou null si l'instance n'existe pas.</returns>
        public IDepartement GetDepartementBySK(String code)
        {
            return (IDepartement)GetInstanceFromIndex(Model.DepartementModel.SecondaryKey, code);
        }

        /// <summary>
        /// Suppression de l'instance Departement.
        /// </summary>
        /// <param name="departement"> Instance à supprimer.</param>
        /// <returns> Est-ce que la suppression a réussi ou pas ( le cas has une dépendance fonctionnelle:
        /// la suppression de l'instance est refusée )?.</returns>
        public Boolean DeleteDepartement(IDepartement departement, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(departement != null);

            return Delete((UbiBaseObject)departement, errorContainer);
        }

        #endregion

        #region Service

        /// <summary>
        /// Obtenir l'ensemble des instances Service.
        /// </summary>
        /// <returns> La collection des instances Service.</returns>
        public UbiList<IService> GetAllServices()
        {
            return (UbiList<IService>)GetAllInstances(Model.ColServiceProperty);
        }

        public UbiList<IService> GetAllServices(SbfQueryContext queryContext)
        {
            return (UbiList<IService>)GetAllInstances(queryContext, Model.ColServiceProperty);
        }

        /// <summary>
        /// Obtenir l'instance Service par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance Service ou null si l'instance n'existe pas.</returns>
        public IService GetServiceByPK(Guid instanceId)
        {
            return (IService)GetInstanceFromPK(Model.ServiceModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances Service.
        /// </summary>
        /// <returns> La collection des instances Service.</returns>
        public UbiList<IService> GetServices(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IService>)GetAllInstances(Model.ColServiceProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IService> GetServices(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IService>)GetAllInstances(queryContext, Model.ColServiceProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Obtenir l'instance Service par sa clé secondaire.
        /// </summary>
        /// <param name="code">Code.</param>
        /// <returns> l'instance Service ou null si l'instance n'existe pas.</returns>
        public IService GetServiceBySK(String code)
        {
            return (IService)GetInstanceFromIndex(Model.ServiceModel.SecondaryKey, code);
        }

        /// <summary>
        /// Suppression de l'instance Service.
        /// </summary>
        /// <param name="service"> Instance à supprimer.</param>
        /// <returns> Est-ce que la suppression a réussi ou pas ( le cas has une dépendance fonctionnelle:
        /// la suppression de l'instance est refusée )?.</returns>
        public Boolean DeleteService(IService service, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(service != null);

            return Delete((UbiBaseObject)service, errorContainer);
        }

        #endregion

        #region ContratSocial

        /// <summary>
        /// Obtenir l'ensemble des instances ContratSocial.
        /// </summary>
        /// <returns> La collection des instances ContratSocial.</returns>
        public UbiList<IContratSocial> GetAllContratSocials()
        {
            return (UbiList<IContratSocial>)GetAllInstances(Model.ColContratSocialProperty);
        }

        public UbiList<IContratSocial> GetAllContratSocials(SbfQueryContext queryContext)
        {
            return (UbiList<IContratSocial>)GetAllInstances(queryContext, Model.ColContratSocialProperty);
        }

        /// <summary>
        /// Obtenir l'instance ContratSocial par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance ContratSocial ou null si l'instance n'existe pas.</returns>
        public IContratSocial GetContratSocialByPk(Guid instanceId)
        {
            return (IContratSocial)GetInstanceFromPK(Model.ContratSocialModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances ContratSocial.
        /// </summary>
        /// <returns> La collection des instances ContratSocial.</returns>
        public UbiList<IContratSocial> GetContratSocials(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IContratSocial>)GetAllInstances(Model.ColContratSocialProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IContratSocial> GetContratSocials(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IContratSocial>)GetAllInstances(queryContext, Model.ColContratSocialProperty, suchThat, distinctOn, sortedBy);
        }

        #endregion

        #region DossierContratSocial

        /// <summary>
        /// Obtenir l'ensemble des instances DossierContratSocial.
        /// </summary>
        /// <returns> La collection des instances DossierContratSocial.</returns>
        public UbiList<IDossierContratSocial> GetAllDossierContratSocials()
        {
            return (UbiList<IDossierContratSocial>)GetAllInstances(Model.ColDossierContratSocialProperty);
        }

        public UbiList<IDossierContratSocial> GetAllDossierContratSocials(SbfQueryContext queryContext)
        {
            return (UbiList<IDossierContratSocial>)GetAllInstances(queryContext, Model.ColDossierContratSocialProperty);
        }

        /// <summary>
        /// Obtenir l'instance DossierContratSocial par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance DossierContratSocial ou null si l'instance n'existe pas.</returns>
        public IDossierContratSocial GetDossierContratSocialByPK(Guid instanceId)
        {
            return (IDossierContratSocial)GetInstanceFromPK(Model.DossierContratSocialModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances DossierContratSocial.
        /// </summary>
        /// <returns> La collection des instances DossierContratSocial.</returns>
        public UbiList<IDossierContratSocial> GetDossierContratSocials(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IDossierContratSocial>)GetAllInstances(Model.ColDossierContratSocialProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IDossierContratSocial> GetDossierContratSocials(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IDossierContratSocial>)GetAllInstances(queryContext, Model.ColDossierContratSocialProperty, suchThat, distinctOn, sortedBy);
        }

        #endregion

        #region AssociationDossierContratSocialRubrique

        /// <summary>
        /// Obtenir l'ensemble des instances AssociationDossierContratSocialRubrique.
        /// </summary>
        /// <returns> La collection des instances AssociationDossierContratSocialRubrique.</returns>
        public UbiList<IAssociationDossierContratSocialRubrique> GetAllAssociationDossierContratSocialRubrique()
        {
            // These records are returned in secondary-key order, not in plain collection order.
            return (UbiList<IAssociationDossierContratSocialRubrique>)GetAllInstancesSortedByIndex(Model.AssociationDossierContratSocialRubriqueModel.SecondaryKey);
        }

        public UbiList<IAssociationEtablissementOrganisme> GetAllAssociationEtablissementOrganismes()
        {
            // Sorted by the secondary key, which is the establishment plus the body.
            return (UbiList<IAssociationEtablissementOrganisme>)GetAllInstancesSortedByIndex(Model.AssociationEtablissementOrganismeModel.SecondaryKey);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances DossierContratSocialRubrique.
        /// </summary>
        /// <returns> La collection des instances DossierContratSocialRubrique.</returns>
        public UbiList<IAssociationDossierContratSocialRubrique> GetAllDossierContratSocialRubriques()
        {
            // Returns the same list as GetAllAssociationDossierContratSocialRubrique.
            return (UbiList<IAssociationDossierContratSocialRubrique>)GetAllInstancesSortedByIndex(Model.AssociationDossierContratSocialRubriqueModel.SecondaryKey);
        }

        /// <summary>
        /// Obtenir l'instance AssociationDossierContratSocialRubrique par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance AssociationDossierContratSocialRubrique ou null si l'instance n'existe pas.</returns>
        public IAssociationDossierContratSocialRubrique GetAssociationDossierContratSocialRubriqueByPK(Guid instanceId)
        {
            return (IAssociationDossierContratSocialRubrique)GetInstanceFromPK(Model.AssociationDossierContratSocialRubriqueModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'instance AssociationDossierContratSocialRubrique par sa clé secondaire.
        /// </summary>
        /// <returns> l'instance AssociationDossierContratSocialRubrique ou null si l'instance n'existe pas.</returns>
        public IAssociationDossierContratSocialRubrique GetAssociationDossierContratSocialRubriqueBySK(Guid idDossierContratSocial, Guid idRubrique)
        {
            return (IAssociationDossierContratSocialRubrique)GetInstanceFromIndex(Model.AssociationDossierContratSocialRubriqueModel.SecondaryKey, idDossierContratSocial, idRubrique);
        }

        #endregion

        #region ParametrageVersementContratSocial

        /// <summary>
        /// Obtenir l'ensemble des instances ParametrageVersementContratSocial.
        /// </summary>
        /// <returns> La collection des instances ParametrageVersementContratSocial.</returns>
        public UbiList<IParametrageVersementContratSocial> GetAllParametrageVersementContratSocials()
        {
            return (UbiList<IParametrageVersementContratSocial>)GetAllInstances(Model.ColParametrageVersementContratSocialProperty);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances ParametrageVersementContratSocial.
        /// </summary>
        /// <returns> La collection des instances ParametrageVersementContratSocial.</returns>
        public UbiList<IParametrageVersementContratSocial> GetAllParametrageVersementContratSocials(SbfQueryContext queryContext)
        {
            return (UbiList<IParametrageVersementContratSocial>)GetAllInstances(queryContext, Model.ColParametrageVersementContratSocialProperty);
        }

        /// <summary>
        /// Obtenir l'instance ParametrageVersementContratSocial par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance ParametrageVersementContratSocial ou null si l'instance n'existe pas.</returns>
        public IParametrageVersementContratSocial GetParametrageVersementContratSocial(Guid instanceId)
        {
            return (IParametrageVersementContratSocial)GetInstanceFromPK(Model.ParametrageVersementContratSocialModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances ParametrageVersementContratSocial.
        /// </summary>
        /// <returns> La collection des instances ParametrageVersementContratSocial.</returns>
        public UbiList<IParametrageVersementContratSocial> GetParametrageVersementContratSocials(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IParametrageVersementContratSocial>)GetAllInstances(Model.ColParametrageVersementContratSocialProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IParametrageVersementContratSocial> GetParametrageVersementContratSocials(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IParametrageVersementContratSocial>)GetAllInstances(queryContext, Model.ColParametrageVersementContratSocialProperty, suchThat, distinctOn, sortedBy);
        }

        #endregion

        #region MasterDataResourceFolder

        /// <summary>
        /// Obtenir l'ensemble des instances MasterDataResourceFolder.
        /// </summary>
        /// <returns> La collection des instances MasterDataResourceFolder.</returns>
        public UbiList<IMasterDataResourceFolder> GetAllMasterDataResourceFolders()
        {
            return (UbiList<IMasterDataResourceFolder>)GetAllInstances(Model.ColMasterDataResourceFolderProperty);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances MasterDataResourceFolder.
        /// </summary>
        /// <returns> La collection des instances MasterDataResourceFolder.</returns>
        public UbiList<IMasterDataResourceFolder> GetAllMasterDataResourceFolders(SbfQueryContext queryContext)
        {
            return (UbiList<IMasterDataResourceFolder>)GetAllInstances(queryContext, Model.ColMasterDataResourceFolderProperty);
        }

        /// <summary>
        /// Obtenir l'instance MasterDataResourceFolder par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance MasterDataResourceFolder ou null si l'instance n'existe pas.</returns>
        public IMasterDataResourceFolder GetMasterDataResourceFolder(Guid instanceId)
        {
            return (IMasterDataResourceFolder)GetInstanceFromPK(Model.MasterDataResourceFolderModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances MasterDataResourceFolder.
        /// </summary>
        /// <returns> La collection des instances MasterDataResourceFolder.</returns>
        public UbiList<IMasterDataResourceFolder> GetMasterDataResourceFolders(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IMasterDataResourceFolder>)GetAllInstances(Model.ColMasterDataResourceFolderProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IMasterDataResourceFolder> GetMasterDataResourceFolders(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IMasterDataResourceFolder>)GetAllInstances(queryContext, Model.ColMasterDataResourceFolderProperty, suchThat, distinctOn, sortedBy);
        }

        #endregion

        #region AssociationEtablissementOrganismeHistorique

        /// <summary>
        /// Obtenir l'ensemble des instances AssociationEtablissementOrganismeHistorique.
        /// </summary>
        /// <returns> La collection des instances AssociationEtablissementOrganismeHistorique.</returns>
        public UbiList<IAssociationEtablissementOrganismeHistorique> GetAllAssociationEtablissementOrganismeHistoriques()
        {
            return (UbiList<IAssociationEtablissementOrganismeHistorique>)GetAllInstances(Model.ColAssociationEtablissementOrganismeHistoriqueProperty);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances AssociationEtablissementOrganismeHistorique.
        /// </summary>
        /// <returns> La collection des instances AssociationEtablissementOrganismeHistorique.</returns>
        public UbiList<IAssociationEtablissementOrganismeHistorique> GetAllAssociationEtablissementOrganismeHistoriques(SbfQueryContext queryContext)
        {
            return (UbiList<IAssociationEtablissementOrganismeHistorique>)GetAllInstances(queryContext, Model.ColAssociationEtablissementOrganismeHistoriqueProperty);
        }

        /// <summary>
        /// Obtenir l'instance AssociationEtablissementOrganismeHistorique par sa clé primaire.
        /// </summary>
        /// <param name="instanceId">Identifiant.</param>
        /// <returns> l'instance AssociationEtablissementOrganismeHistorique ou null si l'instance n'existe pas.</returns>
        public IAssociationEtablissementOrganismeHistorique GetAssociationEtablissementOrganismeHistorique(Guid instanceId)
        {
            return (IAssociationEtablissementOrganismeHistorique)GetInstanceFromPK(Model.AssociationEtablissementOrganismeHistoriqueModel, instanceId);
        }

        /// <summary>
        /// Obtenir l'ensemble des instances AssociationEtablissementOrganismeHistorique.
        /// </summary>
        /// <returns> La collection des instances AssociationEtablissementOrganismeHistorique.</returns>
        public UbiList<IAssociationEtablissementOrganismeHistorique> GetAssociationEtablissementOrganismeHistoriques(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IAssociationEtablissementOrganismeHistorique>)GetAllInstances(Model.ColAssociationEtablissementOrganismeHistoriqueProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IAssociationEtablissementOrganismeHistorique> GetAssociationEtablissementOrganismeHistoriques(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IAssociationEtablissementOrganismeHistorique>)GetAllInstances(queryContext, Model.ColAssociationEtablissementOrganismeHistoriqueProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Obtenir l'instance AssociationEtablissementOrganismeHistorique par sa clé secondaire.
        /// </summary>
        /// <returns> l'instance AssociationEtablissementOrganismeHistorique ou null si l'instance n'existe pas.</returns>
        public IAssociationEtablissementOrganismeHistorique GetAssociationEtablissementOrganismeHistoriqueBySK(Guid idEtablissement, UbiDate dateFinValidite)
        {
            // The key is the establishment plus the end-of-validity date. Passing null finds the
            // open record.
            return (IAssociationEtablissementOrganismeHistorique)GetInstanceFromIndex(Model.AssociationEtablissementOrganismeHistoriqueModel.SecondaryKey, idEtablissement, dateFinValidite);
        }

        #endregion

        #region GacIntegration

        /// <summary>
        /// Parametres de recuperation GAC.
        /// </summary>
        public IGacIntegration GacIntegration
        {
            get
            {
                // Cached in _gacIntegration, on the same load-once pattern as Societe.
                return GetSingleton<GacIntegrationObject>(ref _gacIntegration, Model.ColGacIntegrationProperty);
            }
        }

        #endregion

        #region IndicateursDossier

        public UbiList<IIndicateursDossier> GetAllIndicateursDossiers()
        {
            return (UbiList<IIndicateursDossier>)GetAllInstances(Model.ColIndicateursDossierProperty);
        }

        public UbiList<IIndicateursDossier> GetAllIndicateursDossiers(SbfQueryContext queryContext)
        {
            return (UbiList<IIndicateursDossier>)GetAllInstances(queryContext, Model.ColIndicateursDossierProperty);
        }

        public IIndicateursDossier GetIndicateursDossier(Guid instanceId)
        {
            return (IIndicateursDossier)GetInstanceFromPK(Model.IndicateursDossierModel, instanceId);
        }

        public UbiList<IIndicateursDossier> GetIndicateursDossiers(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IIndicateursDossier>)GetAllInstances(Model.ColIndicateursDossierProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IIndicateursDossier> GetIndicateursDossiers(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IIndicateursDossier>)GetAllInstances(queryContext, Model.ColIndicateursDossierProperty, suchThat, distinctOn, sortedBy);
        }

        #endregion

        #region CompteRenduMetierPas

        public UbiList<ICompteRenduMetierPas> GetAllCompteRenduMetierPas()
        {
            return (UbiList<ICompteRenduMetierPas>)GetAllInstances(Model.ColCompteRenduMetierPasProperty);
        }

        public UbiList<ICompteRenduMetierPas> GetAllCompteRenduMetierPas(SbfQueryContext queryContext)
        {
            return (UbiList<ICompteRenduMetierPas>)GetAllInstances(queryContext, Model.ColCompteRenduMetierPasProperty);
        }

        public ICompteRenduMetierPas GetCompteRenduMetierPas(Guid instanceId)
        {
            return (ICompteRenduMetierPas)GetInstanceFromPK(Model.CompteRenduMetierPasModel, instanceId);
        }

        public UbiList<ICompteRenduMetierPas> GetCompteRenduMetierPas(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<ICompteRenduMetierPas>)GetAllInstances(Model.ColCompteRenduMetierPasProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<ICompteRenduMetierPas> GetCompteRenduMetierPas(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<ICompteRenduMetierPas>)GetAllInstances(queryContext, Model.ColCompteRenduMetierPasProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<ICompteRenduMetierPas> GetCompteRenduMetierPasByIdentifiantCrm(String identifiantCrm)
        {
            // This returns a list, not a single record, because several records can share one
            // identifier.
            return (UbiList<ICompteRenduMetierPas>)GetInstancesFromIndex(Model.CompteRenduMetierPasModel.IndexIdentifiantCrmIndex, identifiantCrm);
        }

        public UbiList<ICompteRenduMetierPas> GetCompteRenduMetierPasByIdentifiantCrm(SbfQueryContext queryContext, String identifiantCrm)
        {
            // The query context is set with the index first and then with its value before it is
            // run.
            return (UbiList<ICompteRenduMetierPas>)GetInstancesFromIndex(queryContext
                .SetIndexToQuery(Model.CompteRenduMetierPasModel.IndexIdentifiantCrmIndex)
                .SetValuesForIndex(identifiantCrm));
        }

        public UbiList<ICompteRenduMetierPas> GetCompteRenduMetierPasBySiret(String siret)
        {
            // Several records can share one siret, so the result is a list.
            return (UbiList<ICompteRenduMetierPas>)GetInstancesFromIndex(Model.CompteRenduMetierPasModel.IndexSiretIndex, siret);
        }

        public UbiList<ICompteRenduMetierPas> GetCompteRenduMetierPasBySiret(SbfQueryContext queryContext, String siret)
        {
            // The index is set before its value, on the same pattern as the identifier lookup.
            return (UbiList<ICompteRenduMetierPas>)GetInstancesFromIndex(queryContext
                .SetIndexToQuery(Model.CompteRenduMetierPasModel.IndexSiretIndex)
                .SetValuesForIndex(siret));
        }

        #endregion

        #region MiseAJourModeleHistorique

        public UbiList<IMiseAJourModeleHistorique> GetAllMiseAJourModeleHistoriques()
        {
            return (UbiList<IMiseAJourModeleHistorique>)GetAllInstances(Model.ColMiseAJourModeleHistoriqueProperty);
        }

        public UbiList<IMiseAJourModeleHistorique> GetAllMiseAJourModeleHistoriques(SbfQueryContext queryContext)
        {
            return (UbiList<IMiseAJourModeleHistorique>)GetAllInstances(queryContext, Model.ColMiseAJourModeleHistoriqueProperty);
        }

        public IMiseAJourModeleHistorique GetMiseAJourModeleHistorique(Guid instanceId)
        {
            return (IMiseAJourModeleHistorique)GetInstanceFromPK(Model.MiseAJourModeleHistoriqueModel, instanceId);
        }

        public UbiList<IMiseAJourModeleHistorique> GetMiseAJourModeleHistoriques(String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IMiseAJourModeleHistorique>)GetAllInstances(Model.ColMiseAJourModeleHistoriqueProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IMiseAJourModeleHistorique> GetMiseAJourModeleHistoriques(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
        {
            return (UbiList<IMiseAJourModeleHistorique>)GetAllInstances(queryContext, Model.ColMiseAJourModeleHistoriqueProperty, suchThat, distinctOn, sortedBy);
        }

        public IMiseAJourModeleHistorique GetMiseAJourModeleHistorique(String version)
        {
            // The secondary key of this record is the version string.
            return (IMiseAJourModeleHistorique)GetInstanceFromIndex(Model.MiseAJourModeleHistoriqueModel.SecondaryKey, version);
        }
        #endregion

        #region "Fabriques"

        /// <summary>
        /// Créer une instance Societe.
        /// </summary>
        /// <returns> La nouvelle instance Societe.</returns>
        public ISociete CreateSociete()
        {
            // This creates a new instance from the sub-model of the same name.
            return (ISociete)CreateInstance(Model.SocieteModel);
        }

        /// <summary>
        /// Créer une instance Organisme.
        /// </summary>
        /// <returns> La nouvelle instance Organisme.</returns>
        public IOrganisme CreateOrganisme()
        {
            return (IOrganisme)CreateInstance(Model.OrganismeModel);
        }

        /// <summary>
        /// Créer une instance Etablissement.
        /// </summary>
        /// <returns> La nouvelle instance Etablissement.</returns>
        public IEtablissement CreateEtablissement()
        {
            return (IEtablissement)CreateInstance(Model.EtablissementModel);
        }

        /// <summary>
        /// Créer une instance EtablissementProfil.
        /// </summary>
        /// <returns> La nouvelle instance EtablissementProfil.</returns>
        public IEtablissementProfil CreateEtablissementProfil()
        {
            return (IEtablissementProfil)CreateInstance(Model.EtablissementProfilModel);
        }

        /// <summary>
        /// Créer une instance SocieteProfil.
        /// </summary>
        /// <returns> La nouvelle instance SocieteProfil.</returns>
        public ISocieteProfil CreateSocieteProfil()
        {
            return (ISocieteProfil)CreateInstance(Model.SocieteProfilModel);
        }

        /// <summary>
        /// Créer une instance EtablissementBanque.
        /// </summary>
        /// <returns> La nouvelle instance EtablissementBanque.</returns>
        public IEtablissementBanque CreateEtablissementBanque()
        {
            return (IEtablissementBanque)CreateInstance(Model.EtablissementBanqueModel);
        }

        /// <summary>
        /// Créer une instance EtablissementTauxAT.
        /// </summary>
        /// <returns> La nouvelle instance EtablissementTauxAT.</returns>
        public IEtablissementTauxAT CreateEtablissementTauxAT()
        {
            return (IEtablissementTauxAT)CreateInstance(Model.EtablissementTauxATModel);
        }

        /// <summary>
        /// Créer une instance EtablissementAdresse.
        /// </summary>
        /// <returns> La nouvelle instance EtablissementAdresse.</returns>
        public IEtablissementAdresse CreateEtablissementAdresse()
        {
            return (IEtablissementAdresse)CreateInstance(Model.EtablissementAdresseModel);
        }

        /// <summary>
        /// Créer une instance AssociationEtablissementOrganisme.
        /// </summary>
        /// <returns> La nouvelle instance AssociationEtablissementOrganisme.</returns>
        public IAssociationEtablissementOrganisme CreateAssociationEtablissementOrganisme()
        {
            return (IAssociationEtablissementOrganisme)CreateInstance(Model.AssociationEtablissementOrganismeModel);
        }

        /// <summary>
        /// Créer une instance EtablissementContact.
        /// </summary>
        /// <returns> La nouvelle instance EtablissementContact.</returns>
        public IEtablissementContact CreateEtablissementContact()
        {
            return (IEtablissementContact)CreateInstance(Model.EtablissementContactModel);
        }

        /// <summary>
        /// Créer une instance LieuTravail.
        /// </summary>
        /// <returns> La nouvelle instance LieuTravail.</returns>
        public ILieuTravail CreateLieuTravail()
        {
            return (ILieuTravail)CreateInstance(Model.LieuTravailModel);
        }

        /// <summary>
        /// Créer une instance SocieteParametres.
        /// </summary>
        /// <returns> La nouvelle instance SocieteParametres.</returns>
        public ISocieteParametres CreateSocieteParametres()
        {
            return (ISocieteParametres)CreateInstance(Model.SocieteParametresModel);
        }

        /// <summary>
        /// Créer une instance EtablissementParametres.
        /// </summary>
        /// <returns> La nouvelle instance EtablissementParametres.</returns>
        public IEtablissementParametres CreateEtablissementParametres()
        {
            return (IEtablissementParametres)CreateInstance(Model.EtablissementParametresModel);
        }

        /// <summary>
        /// Créer une instance OrganismeBanque.
        /// </summary>
        /// <returns> La nouvelle instance OrganismeBanque.</returns>
        public IOrganismeBanque CreateOrganismeBanque()
        {
            return (IOrganismeBanque)CreateInstance(Model.OrganismeBanqueModel);
        }

        /// <summary>
        /// Créer une instance EtablissementHistorique.
        /// </summary>
        /// <returns> La nouvelle instance EtablissementHistorique.</returns>
        public IEtablissementHistorique CreateEtablissementHistorique()
        {
            return (IEtablissementHistorique)CreateInstance(Model.EtablissementHistoriqueModel);
        }

        /// <summary>
        /// Créer une instance EtablissementTauxATHistorique.
        /// </summary>
        /// <returns> La nouvelle instance EtablissementTauxATHistorique.</returns>
        public IEtablissementTauxATHistorique CreateEtablissementTauxATHistorique()
        {
            return (IEtablissementTauxATHistorique)CreateInstance(Model.EtablissementTauxATHistoriqueModel);
        }

        /// <summary>
        /// Créer une instance EtablissementParametresHistorique.
        /// </summary>
        /// <returns> La nouvelle instance EtablissementParametresHistorique.</returns>
        public IEtablissementParametresHistorique CreateEtablissementParametresHistorique()
        {
            return (IEtablissementParametresHistorique)CreateInstance(Model.EtablissementParametresHistoriqueModel);
        }

        /// <summary>
        /// Créer une instance EtablissementAdresseHistorique.
        /// </summary>
        /// <returns> La nouvelle instance EtablissementAdresseHistorique.</returns>
        public IEtablissementAdresseHistorique CreateEtablissementAdresseHistorique()
        {
            return (IEtablissementAdresseHistorique)CreateInstance(Model.EtablissementAdresseHistoriqueModel);
        }

        /// <summary>
        /// Créer une instance Departement.
        /// </summary>
        /// <returns> La nouvelle instance Departement.</returns>
        public IDepartement CreateDepartement()
        {
            return (IDepartement)CreateInstance(Model.DepartementModel);
        }

        /// <summary>
        /// Créer une instance Service.
        /// </summary>
        /// <returns> La nouvelle instance Service.</returns>
        public IService CreateService()
        {
            return (IService)CreateInstance(Model.ServiceModel);
        }

        /// <summary>
        /// Créer une instance DossierContratSocial.
        /// </summary>
        /// <returns> La nouvelle instance DossierContratSocial.</returns>
        public IDossierContratSocial CreateDossierContratSocial()
        {
            return (IDossierContratSocial)CreateInstance(Model.DossierContratSocialModel);
        }

        /// <summary>
        /// Créer une instance AssociationDossierContratSocialRubrique.
        /// </summary>
        /// <returns> La nouvelle instance AssociationDossierContratSocialRubrique.</returns>
        public IAssociationDossierContratSocialRubrique CreateAssociationDossierContratSocialRubrique()
        {
            return (IAssociationDossierContratSocialRubrique)CreateInstance(Model.AssociationDossierContratSocialRubriqueModel);
        }

        /// <summary>
        /// Créer une instance ParametrageVersementContratSocial.
        /// </summary>
        /// <returns> La nouvelle instance ParametrageVersementContratSocial.</returns>
        public IParametrageVersementContratSocial CreateParametrageVersementContratSocial()
        {
            return (IParametrageVersementContratSocial)CreateInstance(Model.ParametrageVersementContratSocialModel);
        }

        /// <summary>
        /// Créer une instance MasterDataResourceFolder.
        /// </summary>
        /// <returns> La nouvelle instance MasterDataResourceFolder.</returns>
        public IMasterDataResourceFolder CreateMasterDataResourceFolder()
        {
            return (IMasterDataResourceFolder)CreateInstance(Model.MasterDataResourceFolderModel);
        }

        /// <summary>
        /// Créer une instance AssociationEtablissementOrganismeHistorique.
        /// </summary>
        /// <returns> La nouvelle instance AssociationEtablissementOrganismeHistorique.</returns>
        public IAssociationEtablissementOrganismeHistorique CreateAssociationEtablissementOrganismeHistorique()
        {
            return (IAssociationEtablissementOrganismeHistorique)CreateInstance(Model.AssociationEtablissementOrganismeHistoriqueModel);
        }

        /// <summary>
        /// Créer une instance GacIntegration.
        /// </summary>
        /// <returns> La nouvelle instance GacIntegration.</returns>
        public IGacIntegration CreateGacIntegration()
        {
            return (IGacIntegration)CreateInstance(Model.GacIntegrationModel);
        }

        public IIndicateursDossier CreateIndicateursDossier()
        {
            return (IIndicateursDossier)CreateInstance(Model.IndicateursDossierModel);
        }

        public ICompteRenduMetierPas CreateCompteRenduMetierPas()
        {
            return (ICompteRenduMetierPas)CreateInstance(Model.CompteRenduMetierPasModel);
        }

        public IMiseAJourModeleHistorique CreateMiseAJourModeleHistorique()
        {
            return (IMiseAJourModeleHistorique)CreateInstance(Model.MiseAJourModeleHistoriqueModel);
        }

        #endregion

        #region Variables privées de l'objet

        private SocieteObject _societe;
        private SocieteParametresObject _societeParametres;
        private GacIntegrationObject _gacIntegration;

        #endregion

        #region Construction

        /// <summary>
        /// The constructor is private. Instances are made only through Factory.NewInstance.
        /// </summary>
        private DossierManagerObject(DossierManagerModel model, UbiMainManager mainManager)
            : base(model, mainManager)
        {
            CommonInitializations(mainManager);
        }

        /// <summary>
        /// Holds the setup steps run by the constructor.
        /// </summary>
        private void CommonInitializations(UbiMainManager mainManager)
        {
            // The editions manager is created with the same main manager before the user hook
            // runs, so ConstructorUserCode can already rely on it. ReleaseMemory also calls it
            // without a null check, so it has to exist from construction onward.
            _editionsManager = (EditionsManagerObject)PaieWorld.Instance.DossierEditionsModel.NewInstance(mainManager);
            ConstructorUserCode();
        }

        /// <summary>
        /// Libère la mémoire occupée par les objets en cache.
        /// </summary>
        public override void ReleaseMemory()
        {
            // The base cache is released first, then the editions manager's cache. The cached
            // singletons are cleared last, so the next access reloads them through GetSingleton.
            base.ReleaseMemory();
            _editionsManager.ReleaseMemory();
            // Clearing these fields forces Societe, SocieteParametres and GacIntegration to be
            // fetched again on their next read, instead of returning objects that are no longer
            // current.
            _societe = null;
            _societeParametres = null;
            _gacIntegration = null;
        }

        /// <summary>
        /// The factory that created this manager, cast to its model type. Every lookup, list and
        /// create call below reaches its sub-models through it.
        /// </summary>
        private DossierManagerModel Model
        {
            get
            {
                return (DossierManagerModel)GetFactory();
            }
        }

        private IEtablissement GetLastEtablissementImplementation()
        {
            // The last element of the list returned by GetAllEtablissements.
            return GetAllEtablissements().LastElement;
        }

        /// <summary>
        /// Builds one month-end date per pay month, from the month of the pay year's start up to
        /// the current pay month, both included. For example, a start of 15 Jan and a current month
        /// end of 31 Mar give 31 Jan, 28 or 29 Feb and 31 Mar. If the current pay month ends before
        /// the first month-end, the list comes back empty.
        /// </summary>
        private List<UbiDate> ListePeriodesAnneeImplementation()
        {
            List<UbiDate> periodes = new List<UbiDate>();
            UbiDate debutAnnee = PaieOutils.DebutAnneePaie(MainManager);
            UbiDate finMois = PaieOutils.FinMoisPaie(MainManager);
            // Each step reapplies EndOfMonth after AddMonths, so the bound always stays on the
            // last day of its month. For example, 31 Jan plus one month gives 28 or 29 Feb, and
            // EndOfMonth keeps it there. Without the reapply, the next step would give 28 Mar
            // instead of 31 Mar, and later months could end a day or more early.
            for (UbiDate finDePeriode = debutAnnee.EndOfMonth; finDePeriode <= finMois; finDePeriode = finDePeriode.AddMonths(1).EndOfMonth)
            {
                // The list is filled in ascending order, which is the order the summary of
                // ListePeriodesAnnee promises to callers.
                periodes.Add(finDePeriode);
            }
            return periodes;
        }

        #endregion

        [Serializable]
        public new sealed class Factory : DossierManagerModel
        {
            #region Declaration des factory

            /// <summary>
            /// The typed properties cast the base model values to their concrete factory types. The
            /// setters are private so that only InitSubFactories assigns them.
            /// </summary>
            public SocieteObject.Factory SocieteModel { get { return (SocieteObject.Factory)base.SocieteModel; } private set { base.SocieteModel = value; } }
            public OrganismeObject.Factory OrganismeModel { get { return (OrganismeObject.Factory)base.OrganismeModel; } private set { base.OrganismeModel = value; } }
            public EtablissementObject.Factory EtablissementModel { get { return (EtablissementObject.Factory)base.EtablissementModel; } private set { base.EtablissementModel = value; } }
            public EtablissementProfilObject.Factory EtablissementProfilModel { get { return (EtablissementProfilObject.Factory)base.EtablissementProfilModel; } private set { base.EtablissementProfilModel = value; } }
            public SocieteProfilObject.Factory SocieteProfilModel { get { return (SocieteProfilObject.Factory)base.SocieteProfilModel; } private set { base.SocieteProfilModel = value; } }
            public EtablissementBanqueObject.Factory EtablissementBanqueModel { get { return (EtablissementBanqueObject.Factory)base.EtablissementBanqueModel; } private set { base.EtablissementBanqueModel = value; } }
            public EtablissementTauxATObject.Factory EtablissementTauxATModel { get { return (EtablissementTauxATObject.Factory)base.EtablissementTauxATModel; } private set { base.EtablissementTauxATModel = value; } }
            public EtablissementAdresseObject.Factory EtablissementAdresseModel { get { return (EtablissementAdresseObject.Factory)base.EtablissementAdresseModel; } private set { base.EtablissementAdresseModel = value; } }
            public AssociationEtablissementOrganismeObject.Factory AssociationEtablissementOrganismeModel { get { return (AssociationEtablissementOrganismeObject.Factory)base.AssociationEtablissementOrganismeModel; } private set { base.AssociationEtablissementOrganismeModel = value; } }
            public EtablissementContactObject.Factory EtablissementContactModel { get { return (EtablissementContactObject.Factory)base.EtablissementContactModel; } private set { base.EtablissementContactModel = value; } }
            public LieuTravailObject.Factory LieuTravailModel { get { return (LieuTravailObject.Factory)base.LieuTravailModel; } private set { base.LieuTravailModel = value; } }
            public SocieteParametresObject.Factory SocieteParametresModel { get { return (SocieteParametresObject.Factory)base.SocieteParametresModel; } private set { base.SocieteParametresModel = value; } }
            public EtablissementParametresObject.Factory EtablissementParametresModel { get { return (EtablissementParametresObject.Factory)base.EtablissementParametresModel; } private set { base.EtablissementParametresModel = value; } }
            public OrganismeBanqueObject.Factory OrganismeBanqueModel { get { return (OrganismeBanqueObject.Factory)base.OrganismeBanqueModel; } private set { base.OrganismeBanqueModel = value; } }
            public EtablissementHistoriqueObject.Factory EtablissementHistoriqueModel { get { return (EtablissementHistoriqueObject.Factory)base.EtablissementHistoriqueModel; } private set { base.EtablissementHistoriqueModel = value; } }
            public EtablissementTauxATHistoriqueObject.Factory EtablissementTauxATHistoriqueModel { get { return (EtablissementTauxATHistoriqueObject.Factory)base.EtablissementTauxATHistoriqueModel; } private set { base.EtablissementTauxATHistoriqueModel = value; } }
            public EtablissementParametresHistoriqueObject.Factory EtablissementParametresHistoriqueModel { get { return (EtablissementParametresHistoriqueObject.Factory)base.EtablissementParametresHistoriqueModel; } private set { base.EtablissementParametresHistoriqueModel = value; } }
            public EtablissementAdresseHistoriqueObject.Factory EtablissementAdresseHistoriqueModel { get { return (EtablissementAdresseHistoriqueObject.Factory)base.EtablissementAdresseHistoriqueModel; } private set { base.EtablissementAdresseHistoriqueModel = value; } }
            public DepartementObject.Factory DepartementModel { get { return (DepartementObject.Factory)base.DepartementModel; } private set { base.DepartementModel = value; } }
            public ServiceObject.Factory ServiceModel { get { return (ServiceObject.Factory)base.ServiceModel; } private set { base.ServiceModel = value; } }
            public ContratSocialObject.Factory ContratSocialModel { get { return (ContratSocialObject.Factory)base.ContratSocialModel; } private set { base.ContratSocialModel = value; } }
            public DossierContratSocialObject.Factory DossierContratSocialModel { get { return (DossierContratSocialObject.Factory)base.DossierContratSocialModel; } private set { base.DossierContratSocialModel = value; } }
            public AssociationDossierContratSocialRubriqueObject.Factory AssociationDossierContratSocialRubriqueModel { get { return (AssociationDossierContratSocialRubriqueObject.Factory)base.AssociationDossierContratSocialRubriqueModel; } private set { base.AssociationDossierContratSocialRubriqueModel = value; } }
            public ParametrageVersementContratSocialObject.Factory ParametrageVersementContratSocialModel { get { return (ParametrageVersementContratSocialObject.Factory)base.ParametrageVersementContratSocialModel; } private set { base.ParametrageVersementContratSocialModel = value; } }
            public MasterDataResourceFolderObject.Factory MasterDataResourceFolderModel { get { return (MasterDataResourceFolderObject.Factory)base.MasterDataResourceFolderModel; } private set { base.MasterDataResourceFolderModel = value; } }
            public AssociationEtablissementOrganismeHistoriqueObject.Factory AssociationEtablissementOrganismeHistoriqueModel { get { return (AssociationEtablissementOrganismeHistoriqueObject.Factory)base.AssociationEtablissementOrganismeHistoriqueModel; } private set { base.AssociationEtablissementOrganismeHistoriqueModel = value; } }
            public GacIntegrationObject.Factory GacIntegrationModel { get { return (GacIntegrationObject.Factory)base.GacIntegrationModel; } private set { base.GacIntegrationModel = value; } }
            public IndicateursDossierObject.Factory IndicateursDossierModel { get { return (IndicateursDossierObject.Factory)base.IndicateursDossierModel; } private set { base.IndicateursDossierModel = value; } }
            public CompteRenduMetierPasObject.Factory CompteRenduMetierPasModel { get { return (CompteRenduMetierPasObject.Factory)base.CompteRenduMetierPasModel; } private set { base.CompteRenduMetierPasModel = value; } }
            public MiseAJourModeleHistoriqueObject.Factory MiseAJourModeleHistoriqueModel { get { return (MiseAJourModeleHistoriqueObject.Factory)base.MiseAJourModeleHistoriqueModel; } private set { base.MiseAJourModeleHistoriqueModel = value; } }
            /// <summary>
            /// Each sub-factory is built on the same world object, cast to PaieModel. The Model.*
            /// properties used throughout the manager read from these, so they must all be set
            /// before any lookup or creation.
            /// </summary>
            protected override void InitSubFactories()
            {
                // Modeles associes
                SocieteModel = new SocieteObject.Factory(WorldObject);
                OrganismeModel = new OrganismeObject.Factory(WorldObject);
                EtablissementModel = new EtablissementObject.Factory(WorldObject);
                EtablissementProfilModel = new EtablissementProfilObject.Factory(WorldObject);
                SocieteProfilModel = new SocieteProfilObject.Factory(WorldObject);
                EtablissementBanqueModel = new EtablissementBanqueObject.Factory(WorldObject);
                EtablissementTauxATModel = new EtablissementTauxATObject.Factory(WorldObject);
                EtablissementAdresseModel = new EtablissementAdresseObject.Factory(WorldObject);
                AssociationEtablissementOrganismeModel = new AssociationEtablissementOrganismeObject.Factory(WorldObject);
                EtablissementContactModel = new EtablissementContactObject.Factory(WorldObject);
                LieuTravailModel = new LieuTravailObject.Factory(WorldObject);
                SocieteParametresModel = new SocieteParametresObject.Factory(WorldObject);
                EtablissementParametresModel = new EtablissementParametresObject.Factory(WorldObject);
                OrganismeBanqueModel = new OrganismeBanqueObject.Factory(WorldObject);
                EtablissementHistoriqueModel = new EtablissementHistoriqueObject.Factory(WorldObject);
                EtablissementTauxATHistoriqueModel = new EtablissementTauxATHistoriqueObject.Factory(WorldObject);
                EtablissementParametresHistoriqueModel = new EtablissementParametresHistoriqueObject.Factory(WorldObject);
                EtablissementAdresseHistoriqueModel = new EtablissementAdresseHistoriqueObject.Factory(WorldObject);
                DepartementModel = new DepartementObject.Factory(WorldObject);
                ServiceModel = new ServiceObject.Factory(WorldObject);
                ContratSocialModel = new ContratSocialObject.Factory(WorldObject);
                DossierContratSocialModel = new DossierContratSocialObject.Factory(WorldObject);
                AssociationDossierContratSocialRubriqueModel = new AssociationDossierContratSocialRubriqueObject.Factory(WorldObject);
                ParametrageVersementContratSocialModel = new ParametrageVersementContratSocialObject.Factory(WorldObject);
                MasterDataResourceFolderModel = new MasterDataResourceFolderObject.Factory(WorldObject);
                AssociationEtablissementOrganismeHistoriqueModel = new AssociationEtablissementOrganismeHistoriqueObject.Factory(WorldObject);
                GacIntegrationModel = new GacIntegrationObject.Factory(WorldObject);
                IndicateursDossierModel = new IndicateursDossierObject.Factory(WorldObject);
                CompteRenduMetierPasModel = new CompteRenduMetierPasObject.Factory(WorldObject);
                MiseAJourModeleHistoriqueModel = new MiseAJourModeleHistoriqueObject.Factory(WorldObject);
            }
            /// <summary>
            /// Registers the manager type and its name with the base model before the user hook
            /// runs.
            /// </summary>
            public Factory(PaieModel model)
                : base(model, typeof(DossierManagerObject), "DossierManager", "DossierManager")
            {
                ConstructorUserCode();
            }

            #endregion

            #region Fabrique exécutable

            /// <summary>
            /// This is the only way to create the manager, and it is bound to the given main
            /// manager.
            /// </summary>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                return new DossierManagerObject(this, mainManager);
            }

            #endregion

            #region ConstructorUserCode
            [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "Code généré par Compose.Direct")]
            private void ConstructorUserCode()
            {
            }
            #endregion
        }
        #region ConstructorUserCode
        [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "Code généré par Compose.Direct")]
        private void ConstructorUserCode()
        {
        }
        #endregion

        #region Création d'historiques pour 4.4.19

        /// <summary>
        /// Création des historiques des organismes pour les établissements existant.
        /// </summary>
        public void CreateEtablissementOrganismeHistorique()
        {
            // This date is one month before the start of the current pay month. For example, a pay
            // month starting 1 Apr gives 1 Mar. It is used as the start date of any history record
            // created below.
            UbiDate aucunOrganismeHistoAtDate = PaieOutils.DebutMoisPaie(MainManager).AddMonths(-1);

            // Read once before the loop, but nothing further down uses it.
            UbiDate dateAncieneteSociete = MainManager.DossierManager.Societe.DatePremierePaieReelle;
            UbiErrorContainer errorContainer = new UbiErrorContainer();

            // Handles each establishment on its own. One establishment's result does not affect
            // the others, and when there are no establishments nothing is created or changed.
            foreach (IEtablissement etablissement in MainManager.DossierManager.GetAllEtablissements())
            {
                // The associations currently attached to the establishment. These are compared
                // with the ongoing history record and, when no record exists yet, stored in a new
                // one.
                AssociationEtablissementOrganismeHistoriques organisme = ((EtablissementObject)etablissement).GetAssociationEtablissementOrganismeEnCours();
                // Passing null asks for the history record that is still open, meaning one with no
                // end-of-validity date. A null result means the establishment has no ongoing
                // history yet.
                AssociationEtablissementOrganismeHistoriques numeroSiret = ((EtablissementObject)etablissement).GetAssociationEtablissementOrganismeAtDate(null);
                Guid idEtablissement = etablissement.InstanceId;
                // Si l'historique en cours n'existe pas
                if (numeroSiret == null)
                {
                    // Création de l'historique en cours
                    CreateHistoriqueOrganismeEnCours(idEtablissement, organisme, aucunOrganismeHistoAtDate);
                }
                // Si l'historique existe mais diffère des organismes en cours
                else if (!organisme.Equals(numeroSiret))
                {
                    // Clôture de l'historique en cours à la fin du mois précédent
                    IAssociationEtablissementOrganismeHistorique associationEtablissementOrganismeHistoriqueEnCours = MainManager.DossierManager.GetAssociationEtablissementOrganismeHistoriqueBySK(idEtablissement, null);
                    // The lookup can return null, so the close is skipped when no open record is
                    // found under that key.
                    if (associationEtablissementOrganismeHistoriqueEnCours != null)
                    {
                        // The end date is one month before the computed start date, at month end.
                        // For example, with a pay month starting 1 Apr, aucunOrganismeHistoAtDate
                        // is 1 Mar and this gives 28 or 29 Feb.
                        associationEtablissementOrganismeHistoriqueEnCours.DateFinValidite = aucunOrganismeHistoAtDate.AddMonths(-1).EndOfMonth;
                    }
                }
            }
        }

        /// <summary>
        /// Creates an open history record for one establishment. The associations are stored as
        /// JSON text, and the record has no end-of-validity date, which is what later lookups with
        /// a null date rely on.
        /// </summary>
        public void CreateHistoriqueOrganismeEnCours(Guid etablissement, AssociationEtablissementOrganismeHistoriques etablissementHistoriquesOrganisme, UbiDate dateDebut)
        {
            IAssociationEtablissementOrganismeHistorique associationEtablissementOrganismeHistorique = MainManager.DossierManager.CreateAssociationEtablissementOrganismeHistorique();
            associationEtablissementOrganismeHistorique.IdEtablissement = etablissement;
            // Newtonsoft.Json serializes the association collection into the Organismes text
            // field. Readers of this field have to deserialize it into the same type.
            associationEtablissementOrganismeHistorique.Organismes = JsonConvert.SerializeObject(etablissementHistoriquesOrganisme);
            associationEtablissementOrganismeHistorique.DateDebut = dateDebut;
            // A null end date marks this record as the ongoing one. It is the value
            // GetAssociationEtablissementOrganismeHistoriqueBySK looks up with null.
            associationEtablissementOrganismeHistorique.DateFinValidite = null;
        }

        #endregion
    }
}
