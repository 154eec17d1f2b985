using System;
using System.Text;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
    /// <summary>
    /// Gère les entités de base pour le calcul de salaire.
    /// @since 5.2 Ajout du paramètre errorContainer pour les méthodes delete*.
    /// @since 5.4 Ajout du type de convention collective - Ajout de la manière dont le regroupement licence est fait pour des exceptions.
    /// @since 5.8 Ajout des nombreux codes officiels de dsn.
    /// @since 6.0.0 Ajout de Code APE, CodeNaf. Ajout de l'entité AssociationConventionStatut. Ajout de l'entité StatutConventionnelProfil. Ajout de l'entité StatutConventionnel, remplacement des attributs dans Association et ConventionCollectiveProfil. 
    /// Suppression de la dernière condition: ind_art_2 dans le premier ConventionCollectiveProfil concerant le regroupement de licence.
    /// Suppression de la méthode MiseAJourInfosGlobale grâce au profil de convention collective. Ajout de l'entité groupe de conventions. Suppression du controller ConventionCollectiveForLicCtrl.
    /// @stereotype { service, manager }
    /// @uses { AlteTra.Model.InfosGlobales.NicServices }
    ///	@uses { CatalogHostPaie::AlteTra.Model.InfosGlobales::InfosGlobalesHostServices }
    ///	@method { GetConventionsCollectivesDuClientDoublonParCodeIdcc } Renvoie trois listes de convention collective. La première contient les convention du client doublonées (code cdc différents mais codeIDCC dupliqués).
    ///	La seconde renvoie un message qui indique que ces CC sont doublonnées par code IDCC indiquant les conventions utilisées par le client. La dernière contient les CC utilisés par le client.
    /// </summary>
    public interface IInfosGlobalesManager : UbiManager
    {
        #region Requêtes complémentaires
        /// <summary>
        /// Récupère les paramètres généraux d'un type de fabrique.
        /// </summary>
        /// <param name="factoryType">Type de fabrique.</param>
        UbiList<IParametresGeneraux> GetParametresByType(string factoryType);
        /// <summary>
        /// Récupère les paramètres généraux d'un élément pour un type de fabrique.
        /// </summary>
        /// <param name="elementId">Identifiant de l'élément.</param>
        /// <param name="typeFactory">Type de fabrique.</param>
        UbiList<IParametresGeneraux> GetParametreGenerauxByIdElement(Guid elementId, string typeFactory);
        /// @summary{IAssociationConventionStatut, Managed, Status=Standard, Query=True}
        /// @interface { IAssociationConventionStatut, Managed, Status=Standard, Query=True }
        UbiList<IAssociationConventionStatut> GetAllAssociationConventionStatuts();
        /// @summary{IAssociationStatutRubrique, Managed, Status=Standard, Query=True}
        /// @interface { IAssociationStatutRubrique, Managed, Status=Standard, Query=True }
        UbiList<IAssociationStatutRubrique> GetAllAssociationStatutRubriques();
        /// @summary{IStatutConventionnelProfil, Managed, Status=Standard, Query=True}
        /// @interface { IStatutConventionnelProfil, Managed, Status=Standard, Query=True }
        IStatutConventionnelProfil GetStatutConventionnelProfilBySK(Guid statutConventionnelId);
        /// @summary{IConventionCollectiveProfil, Managed, Status=Standard, Query=True}
        /// @interface { IConventionCollectiveProfil, Managed, Status=Standard, Query=True }
        IConventionCollectiveProfil GetConventionCollectiveProfilBySK(Guid conventionnelCollectiveId);
        /// @summary{IRegionProfil, Managed, Status=Standard, Query=True}
        /// @interface { IRegionProfil, Managed, Status=Standard, Query=True }
        IRegionProfil GetRegionProfilBySK(Guid regionId);
        #endregion Requêtes complémentaires

        #region Main manager.
        /// <summary>
        /// Main manager.
        /// </summary>
        IPaieMainManager MainManager { get; }
        /// <summary>
        /// Récupère toutes les conventions utilisées pour le client.
        /// @throws { System.Exception } .
        /// </summary>
        UbiList<IConventionCollective> GetAllConventionsUtilisees();
        /// <summary>
        /// Récupère toutes les conventions qui sont utilisées ou qui sont chainées à leur proto.
        /// @since 5.10
        /// </summary>
        UbiList<IConventionCollective> GetAllConventionsUtiliseesOuChainees();
        /// <summary>
        /// Voir aussi GetMessageControlePourOngletCourant.
        /// </summary>
        /// <param name="result">La chaine de caractère pour le résultat d'erreur</param>
        /// <param name="flagIncomplet">Flag pour déterminer si les caractéristiques sont complètes</param>
        /// <param name="flagAvertissements">Flag pour déterminer s'il y a des avertissements </param>
        /// <param name="enIncomplet">Indique si l'on veut uniquement les incomplets ou bien les incomplets / complets</param>
        /// <param name="avecAvertissements">Pour si l'on veut les avertissements ou non</param>
        /// <param name="niveau"> Niveau du controle</param>
        /// <param name="transactable"> Devrait être un établissemennt/ un salarié /...?</param>
        /// <returns>Vrai si des anomalies ont été trouvées</returns>
        bool GetMessageControlesParametrables(StringBuilder result, ref bool flagIncomplet, ref bool flagAvertissements, bool? enIncomplet, bool avecAvertissements, NiveauControleParametrableEnum niveau, IPaieTransactable transactable);
        #endregion Main manager.
        #region Méthodes applicatives
        /// @summary Récupère toutes les catégories actives.
        UbiList<ICategorie> GetAllActiveCategories();
        #endregion Méthodes applicatives

        #region ConventionCollective
        /// @summary{IConventionCollective, Managed, Status=Standard, Query=True}
        /// @interface { IConventionCollective, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IConventionCollective GetConventionCollectiveByPK(Guid instanceId);
        /// @summary{IConventionCollective, Managed, Status=Standard, Query=True}
        /// @interface { IConventionCollective, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IConventionCollective GetConventionCollectiveBySK(string code);
        /// @summary{IConventionCollective, Managed, Status=Standard, Query=True}
        /// @interface { IConventionCollective, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        UbiList<IConventionCollective> GetAllConventionsCollectives();
        /// @summary{IConventionCollective, Managed, Status=Standard, Query=True}
        /// @interface { IConventionCollective, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IConventionCollective GetConventionCollectiveByIdxGroupeConvention(Guid? idGroupeConvention, Guid instanceId);
        /// @summary{IConventionCollective, Managed, Status=Standard, Query=True}
        /// @interface { IConventionCollective, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        bool DeleteConventionCollective(IConventionCollective conventionCollective, UbiErrorContainer errorContainer);


        #region Référentiels
        /// @summary{IPays, Managed, Status=Standard, Query=True}
        /// @interface { IPays, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IPays GetPaysByPK(Guid instanceId);
        /// @summary{IPays, Managed, Status=Standard, Query=True}
        /// @interface { IPays, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IPays GetPaysBySK(string code);
        /// @summary{IPays, Managed, Status=Standard, Query=True}
        /// @interface { IPays, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        UbiList<IPays> GetAllPays();
        /// @summary{IPays, Managed, Status=Standard, Query=True}
        /// @interface { IPays, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        bool DeletePays(IPays pays, UbiErrorContainer errorContainer);

        /// @summary{IPays, Managed, Status=Standard, Query=True}
        /// @interface { IPays, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IPays GetPaysByIdxPaysByCodeISO2(string codeISO2);
        /// @summary{IJourFerie, Managed, Status=Standard, Query=True}
        /// @interface { IJourFerie, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IJourFerie GetJourFerieByPK(Guid instanceId);
        /// @summary{IJourFerie, Managed, Status=Standard, Query=True}
        /// @interface { IJourFerie, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IJourFerie GetJourFerieBySK(Valdera.Kernel.DateTime.UbiDate jour);
        /// @summary{IJourFerie, Managed, Status=Standard, Query=True}
        /// @interface { IJourFerie, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        UbiList<IJourFerie> GetAllJoursFeries();
        /// @summary{IJourFerie, Managed, Status=Standard, Query=True}
        /// @interface { IJourFerie, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        bool DeleteJourFerie(IJourFerie jourFerie, UbiErrorContainer errorContainer);

        /// @summary{IRegion, Managed, Status=Standard, Query=True}
        /// @interface { IRegion, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IRegion GetRegionByPK(Guid instanceId);
        /// @summary{IRegion, Managed, Status=Standard, Query=True}
        /// @interface { IRegion, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IRegion GetRegionBySK(string code);
        /// @summary{IRegion, Managed, Status=Standard, Query=True}
        /// @interface { IRegion, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        UbiList<IRegion> GetAllRegions();
        /// @summary{IRegion, Managed, Status=Standard, Query=True}
        /// @interface { IRegion, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        bool DeleteRegion(IRegion region, UbiErrorContainer errorContainer);

        /// @summary{ISituationFamiliale, Managed, Status=Standard, Query=True}
        /// @interface { ISituationFamiliale, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        ISituationFamiliale GetSituationFamilialeByPK(Guid instanceId);
        /// @summary{ISituationFamiliale, Managed, Status=Standard, Query=True}
        /// @interface { ISituationFamiliale, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        ISituationFamiliale GetSituationFamilialeBySK(string code);
        /// @summary{ISituationFamiliale, Managed, Status=Standard, Query=True}
        /// @interface { ISituationFamiliale, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        UbiList<ISituationFamiliale> GetAllSituationsFamiliales();
        /// @summary{ISituationFamiliale, Managed, Status=Standard, Query=True}
        /// @interface { ISituationFamiliale, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        bool DeleteSituationFamiliale(ISituationFamiliale situationFamiliale, UbiErrorContainer errorContainer);

        /// @summary{IConventionCollectiveProfil, Managed, Status=Standard, Query=True}
        /// @interface { IConventionCollectiveProfil, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IConventionCollectiveProfil GetConventionCollectiveProfilByPK(Guid instanceId);
        /// @summary{IConventionCollectiveProfil, Managed, Status=Standard, Query=True}
        /// @interface { IConventionCollectiveProfil, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        UbiList<IConventionCollectiveProfil> GetAllConventionsCollectivesProfils();
        /// @summary{IConventionCollectiveProfil, Managed, Status=Standard, Query=True}
        /// @interface { IConventionCollectiveProfil, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        bool DeleteConventionCollectiveProfil(IConventionCollectiveProfil conventionCollectiveProfil, UbiErrorContainer errorContainer);
        /// <summary>
        /// @summary{IConventionCollectiveProfil, Managed, Status=Standard, Query=True}
        /// @interface { IConventionCollectiveProfil, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        /// </summary>
        IConventionCollectiveProfil GetByConventionCollective(Guid idConventionCollective);

        /// @summary{IRegionProfil, Managed, Status=Standard, Query=True}
        /// @interface { IRegionProfil, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IRegionProfil GetRegionProfilByPK(Guid instanceId);

        /// @summary{IRegionProfil, Managed, Status=Standard, Query=True}
        /// @interface { IRegionProfil, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        UbiList<IRegionProfil> GetAllRegionsProfils();
        /// @summary{IRegionProfil, Managed, Status=Standard, Query=True}
        /// @interface { IRegionProfil, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        bool DeleteRegionProfil(IRegionProfil regionProfil, UbiErrorContainer errorContainer);
        /// @summary{IRegionProfil, Managed, Status=Standard, Query=True}
        /// @interface { IRegionProfil, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        /// <summary>
        /// Récupère le profil de la région
        /// </summary>
        /// <param name="idRegion">Référence à l'entité région.</param>
        /// <returns>Le profil de la région.</returns>
        IRegionProfil GetByRegion(Guid idRegion);
        /// @summary{IContrat, Managed, Status=Standard, Query=True}
        /// @interface { IContrat, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IContrat GetContratByPK(Guid instanceId);
        /// @summary{IContrat, Managed, Status=Standard, Query=True}
        /// @interface { IContrat, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IContrat GetContratBySK(string code);
        /// @summary{IContrat, Managed, Status=Standard, Query=True}
        /// @interface { IContrat, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        UbiList<IContrat> GetAllContrats();
        /// @summary{IContrat, Managed, Status=Standard, Query=True}
        /// @interface { IContrat, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        bool DeleteContrat(IContrat contrat, UbiErrorContainer errorContainer);

        /// @summary{IEmploi, Managed, Status=Standard, Query=True}
        /// @interface { IEmploi, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IEmploi GetEmploiByPK(Guid instanceId);
        /// @summary{IEmploi, Managed, Status=Standard, Query=True}
        /// @interface { IEmploi, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IEmploi GetEmploiBySK(string code);
        /// @summary{IEmploi, Managed, Status=Standard, Query=True}
        /// @interface { IEmploi, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        UbiList<IEmploi> GetAllEmplois();
        /// @summary{IEmploi, Managed, Status=Standard, Query=True}
        /// @interface { IEmploi, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        bool DeleteEmploi(IEmploi emploi, UbiErrorContainer errorContainer);

        /// @summary{IContratParticulier, Managed, Status=Standard, Query=True}
        /// @interface { IContratParticulier, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IContratParticulier GetContratParticulierByPK(Guid instanceId);
        /// @summary{IContratParticulier, Managed, Status=Standard, Query=True}
        /// @interface { IContratParticulier, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IContratParticulier GetContratParticulierBySK(string code);
        /// @summary{IContratParticulier, Managed, Status=Standard, Query=True}
        /// @interface { IContratParticulier, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        UbiList<IContratParticulier> GetAllContratParticuliers();
        /// @summary{IContratParticulier, Managed, Status=Standard, Query=True}
        /// @interface { IContratParticulier, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        bool DeleteContratParticulier(IContratParticulier contratParticulier, UbiErrorContainer errorContainer);

        /// @summary{IMotifRuptureContrat, Managed, Status=Standard, Query=True}
        /// @interface { IMotifRuptureContrat, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        IMotifRuptureContrat GetMotifRuptureContratByPK(Guid instanceId);
        /// @summary{IMotifRuptureContrat, Managed, Status=Standard, Query=True}
        /// @interface { IMotifRuptureContrat, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IMotifRuptureContrat GetMotifRuptureContratBySK(string code);
        /// @summary{IMotifRuptureContrat, Managed, Status=Standard, Query=True}
        /// @interface { IMotifRuptureContrat, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        UbiList<IMotifRuptureContrat> GetAllMotifRuptureContrats();
        /// @summary{IMotifRuptureContrat, Managed, Status=Standard, Query=True}
        /// @interface { IMotifRuptureContrat, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        bool DeleteMotifRuptureContrat(IMotifRuptureContrat motifRuptureContrat, UbiErrorContainer errorContainer);

        /// @summary{IStatutConventionnel, Managed, Status=Standard, Query=True}
        /// @interface { IStatutConventionnel, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IStatutConventionnel GetStatutConventionnelByPK(Guid instanceId);
        /// @summary{IStatutConventionnel, Managed, Status=Standard, Query=True}
        /// @interface { IStatutConventionnel, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IStatutConventionnel GetStatutConventionnelBySK(string code);
        /// @summary{IStatutConventionnel, Managed, Status=Standard, Query=True}
        /// @interface { IStatutConventionnel, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        UbiList<IStatutConventionnel> GetAllStatutConventionnels();
        /// @summary{IStatutConventionnel, Managed, Status=Standard, Query=True}
        /// @interface { IStatutConventionnel, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        bool DeleteStatutConventionnel(IStatutConventionnel statutConventionnel, UbiErrorContainer errorContainer);
        /// @summary{IApe, Managed, Status=Standard, Query=True}
        /// @interface { IApe, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IApe GetApeByPK(Guid instanceId);
        /// @summary{IApe, Managed, Status=Standard, Query=True}
        /// @interface { IApe, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IApe GetApeBySK(string code);
        /// @summary{IApe, Managed, Status=Standard, Query=True}
        /// @interface { IApe, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        UbiList<IApe> GetAllApes();
        /// @summary{IApe, Managed, Status=Standard, Query=True}
        /// @interface { IApe, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        bool DeleteApe(IApe ape, UbiErrorContainer errorContainer);
        /// @summary{IStatutConventionnelProfil, Managed, Status=Standard, Query=True}
        /// @interface { IStatutConventionnelProfil, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IStatutConventionnelProfil GetStatutConventionnelProfilByPK(Guid instanceId);
        /// @summary{IStatutConventionnelProfil, Managed, Status=Standard, Query=True}
        /// @interface { IStatutConventionnelProfil, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        UbiList<IStatutConventionnelProfil> GetAllStatutConventionnelProfils();
        /// @summary{IStatutConventionnelProfil, Managed, Status=Standard, Query=True}
        /// @interface { IStatutConventionnelProfil, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        bool DeleteStatutConventionnelProfil(IStatutConventionnelProfil statutConventionnelProfil, UbiErrorContainer errorContainer);
        /// @summary{IStatutConventionnelProfil, Managed, Status=Standard, Query=True}
        /// @interface { IStatutConventionnelProfil, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        /// <summary>
        /// Récupère le profil du statut conventionnel
        /// </summary>
        /// <param name="idStatutConventionnel">Référence à l'entité statutconventionnel.</param>
        /// <returns>Le profil du statut conventionnel.</returns>
        IStatutConventionnelProfil GetByStatutConventionnel(Guid idStatutConventionnel);

        /// @summary{IAssociationConventionStatut, Managed, Status=Standard, Query=True}
        /// @interface { IAssociationConventionStatut, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IAssociationConventionStatut GetAssociationConventionStatutByPK(Guid instanceId);
        /// @summary{IAssociationConventionStatut, Managed, Status=Standard, Query=True}
        /// @interface { IAssociationConventionStatut, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IAssociationConventionStatut GetAssociationConventionStatutBySK(Guid idConventionCollective, Guid idStatutConventionnel);

        /// <summary>
        /// Association entre statut conventionnel et la rubrique de paie.
        /// </summary>
        /// <returns>Association entre statut conventionnel et la rubrique de paie.</returns>
        /// @summary{IAssociationStatutRubrique, Managed, Status=Standard, Query=True}
        /// @interface { IAssociationStatutRubrique, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        IAssociationStatutRubrique GetAssociationStatutRubriqueByPK(Guid instanceId);

        /// <summary>
        /// Association entre statut conventionnel et la rubrique de paie.
        /// </summary>
        /// <param name="idStatutConventionnel">Identifiant du statut.</param>
        /// <param name="idRubrique">Identifiant de la rubrique.</param>
        /// <returns>Association entre statut conventionnel et la rubrique de paie.</returns>
        /// @summary{IAssociationStatutRubrique, Managed, Status=Standard, Query=True}
        /// @interface { IAssociationStatutRubrique, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        IAssociationStatutRubrique GetAssociationStatutRubriqueBySK(Guid idStatutConventionnel, Guid idRubrique);

        /// <summary>
        /// Récupère l'ensemble des groupes de conventions.
        /// </summary>
        /// <returns>Les groupes de conventions.</returns>
        /// @summary{IGroupeConvention, Managed, Status=Standard, Query=True}
        /// @interface { IGroupeConvention, Managed, Status=Standard, Query=True }
        UbiList<IGroupeConvention> GetAllGroupesConventions();
        /// <summary>
        /// Recupère un GroupeConvention à partir de l'ID envoyé en paramètre.
        /// </summary>
        /// <param name="instanceId">L'ID.</param>
        /// <returns>Le groupe convention correspondant à l'ID.</returns>
        /// @summary{IGroupeConvention, Managed, Status=Standard, Query=True}
        /// @interface { IGroupeConvention, Managed, Status=Standard, Query=True }
        IGroupeConvention GetGroupeConventionByPK(Guid instanceId);
        /// @summary{IGroupeConvention, Managed, Status=Standard, Query=True}
        /// @interface { IGroupeConvention, Managed, Status=Standard, Query=True }
        bool DeleteGroupeConvention(IGroupeConvention groupeConvention, UbiErrorContainer errorContainer);
        /// <summary>
        /// Récupère un GroupeConvention à partir d'un code envoyé en paramètre.
        /// </summary>
        /// <param name="code">Le code du groupe de convention.</param>
        /// <returns>Le groupe convention correspondant au code envoyé.</returns>
        /// @summary{IGroupeConvention, Managed, Status=Standard, Query=True}
        /// @interface { IGroupeConvention, Managed, Status=Standard, Query=True }
        IGroupeConvention GetGroupeConventionBySK(string code);

        /// @summary{IControleParametrable, Managed, Status=Standard, Query=True}
        /// @interface { IControleParametrable, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        UbiList<IControleParametrable> GetAllControleParametrables();
        /// @summary{IControleParametrable, Managed, Status=Standard, Query=True}
        /// @interface { IControleParametrable, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IControleParametrable GetControleParametrableByPK(Guid instanceId);
        /// @summary{IControleParametrable, Managed, Status=Standard, Query=True}
        /// @interface { IControleParametrable, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }

        IControleParametrable GetControleParametrableBySK(string code);
        /// @summary{IControleParametrable, Managed, Status=Standard, Query=True}
        /// @interface { IControleParametrable, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        bool DeleteControleParametrable(IControleParametrable controleParametrable, UbiErrorContainer errorContainer);
        /// @summary{ICategorie, Managed, Status=Standard, Query=True}
        /// @interface { ICategorie, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        ICategorie GetCategorieByPK(Guid instanceId);
        /// @summary{ICategorie, Managed, Status=Standard, Query=True}
        /// @interface { ICategorie, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        bool DeleteCategorie(ICategorie categorie, UbiErrorContainer errorContainer);
        /// @summary{ICategorie, Managed, Status=Standard, Query=True}
        /// @interface { ICategorie, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        ICategorie GetCategorieBySK(string code);
        /// @summary{ICategorie, Managed, Status=Standard, Query=True, Variant=ActiveCategorie}
        /// @interface { ICategorie, Managed, Status=Standard, Query=True }
        /// @interface { ICategorie, Managed, Status=Standard, Query=True, Variant=ActiveCategorie }
        /// @throws { System.Exception }
        UbiList<ICategorie> GetCategories(string suchThat, string distinctOn, string sortedBy);
        /// @summary{ICategorie, Managed, Status=Standard, Query=True}
        /// @interface { ICategorie, Managed, Status=Standard, Query=True }
        /// @throws { System.Exception }
        UbiList<ICategorie> GetAllCategories();

        #region liste d'import/export
        /// @summary{IParametresGeneraux, Managed, Status=Standard, Query=True}
        /// @interface { IParametresGeneraux, Managed, Status=Standard, Query=True }

        UbiList<IParametresGeneraux> GetAllParametresGenerauxs();

        /// @summary{IParametresGeneraux, Managed, Status=Standard, Query=True}
        /// @interface { IParametresGeneraux, Managed, Status=Standard, Query=True }

        UbiList<IParametresGeneraux> GetAllParametresGenerauxs(SbfQueryContext queryContext);
        /// @summary{IParametresGeneraux, Managed, Status=Standard, Query=True}
        /// @interface { IParametresGeneraux, Managed, Status=Standard, Query=True }

        IParametresGeneraux GetParametresGeneraux(Guid instanceId);
        /// @summary{IParametresGeneraux, Managed, Status=Standard, Query=True}
        /// @interface { IParametresGeneraux, Managed, Status=Standard, Query=True }

        UbiList<IParametresGeneraux> GetParametresGenerauxs(string suchThat, string distinctOn, string sortedBy);
        /// @summary{IParametresGeneraux, Managed, Status=Standard, Query=True}
        /// @interface { IParametresGeneraux, Managed, Status=Standard, Query=True }

        UbiList<IParametresGeneraux> GetParametresGenerauxs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        /// @summary{IParametresGeneraux, Managed, Status=Standard, Query=True}
        /// @interface { IParametresGeneraux, Managed, Status=Standard, Query=True }

        IParametresGeneraux GetParametreGenerauxByKey(Guid idElement, string key, string typeFactory);
        #endregion
        #endregion

        #endregion
        #region Create
        /// @summary{IConventionCollective, Managed, Status=Standard, Query=True}
        /// @interface { IConventionCollective, Managed, Status=Standard, Query=True }
        IConventionCollective CreateConventionCollective();
        /// @summary{IPays, Managed, Status=Standard, Query=True}
        /// @interface { IPays, Managed, Status=Standard, Query=True }
        IPays CreatePays();
        /// @summary{IJourFerie, Managed, Status=Standard, Query=True}
        /// @interface { IJourFerie, Managed, Status=Standard, Query=True }
        IJourFerie CreateJourFerie();
        /// @summary{IRegion, Managed, Status=Standard, Query=True}
        /// @interface { IRegion, Managed, Status=Standard, Query=True }
        IRegion CreateRegion();
        /// @summary{ISituationFamiliale, Managed, Status=Standard, Query=True}
        /// @interface { ISituationFamiliale, Managed, Status=Standard, Query=True }
        ISituationFamiliale CreateSituationFamiliale();
        /// @summary{IConventionCollectiveProfil, Managed, Status=Standard, Query=True}
        /// @interface { IConventionCollectiveProfil, Managed, Status=Standard, Query=True }
        IConventionCollectiveProfil CreateConventionCollectiveProfil();
        /// @summary{IRegionProfil, Managed, Status=Standard, Query=True}
        /// @interface { IRegionProfil, Managed, Status=Standard, Query=True }
        IRegionProfil CreateRegionProfil();
        /// @summary{IContrat, Managed, Status=Standard, Query=True}
        /// @interface { IContrat, Managed, Status=Standard, Query=True }
        IContrat CreateContrat();
        /// @summary{IEmploi, Managed, Status=Standard, Query=True}
        /// @interface { IEmploi, Managed, Status=Standard, Query=True }
        IEmploi CreateEmploi();
        /// @summary{IContratParticulier, Managed, Status=Standard, Query=True}
        /// @interface { IContratParticulier, Managed, Status=Standard, Query=True }
        IContratParticulier CreateContratParticulier();
        /// @summary{IMotifRuptureContrat, Managed, Status=Standard, Query=True}
        /// @interface { IMotifRuptureContrat, Managed, Status=Standard, Query=True }
        IMotifRuptureContrat CreateMotifRuptureContrat();
        /// @summary{IStatutConventionnel, Managed, Status=Standard, Query=True}
        /// @interface { IStatutConventionnel, Managed, Status=Standard, Query=True }
        IStatutConventionnel CreateStatutConventionnel();
        /// @summary{IApe, Managed, Status=Standard, Query=True}
        /// @interface { IApe, Managed, Status=Standard, Query=True }
        IApe CreateApe();
        /// @summary{IStatutConventionnelProfil, Managed, Status=Standard, Query=True}
        /// @interface { IStatutConventionnelProfil, Managed, Status=Standard, Query=True }
        IStatutConventionnelProfil CreateStatutConventionnelProfil();
        /// @summary{IAssociationConventionStatut, Managed, Status=Standard, Query=True}
        /// @interface { IAssociationConventionStatut, Managed, Status=Standard, Query=True }
        IAssociationConventionStatut CreateAssociationConventionStatut();
        /// @summary{IAssociationStatutRubrique, Managed, Status=Standard, Query=True}
        /// @interface { IAssociationStatutRubrique, Managed, Status=Standard, Query=True }
        IAssociationStatutRubrique CreateAssociationStatutRubrique();
        /// <summary>
        /// Permet de cree un groupe de convention.
        /// </summary>
        /// <returns>Un groupe convention.</returns>
        /// @summary{IGroupeConvention, Managed, Status=Standard, Query=True}
        /// @interface { IGroupeConvention, Managed, Status=Standard, Query=True }
        IGroupeConvention CreateGroupeConvention();
        /// @summary{IControleParametrable, Managed, Status=Standard, Query=True}
        /// @interface { IControleParametrable, Managed, Status=Standard, Query=True }
        IControleParametrable CreateControleParametrable();
        /// @summary{ICategorie, Managed, Status=Standard, Query=True}
        /// @interface { ICategorie, Managed, Status=Standard, Query=True, Free }
        /// @interface { ICategorie, Managed, Status=Standard, Query=True }
        ICategorie CreateCategorie();

        /// <summary>
        /// Creates a general parameter record. Unlike the other creation methods here, it has no
        /// generator tags. Records are read back with GetParametreGenerauxByKey, by element id, key
        /// and factory type, or in bulk with GetParametresByType and
        /// GetParametreGenerauxByIdElement. A new record therefore needs those three values set
        /// before those lookups can find it.
        /// </summary>
        IParametresGeneraux CreateParametresGeneraux();
        #endregion
    }
}
