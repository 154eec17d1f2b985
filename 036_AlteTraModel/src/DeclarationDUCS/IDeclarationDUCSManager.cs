namespace AlteTra.Model.DeclarationDUCS {
    
    using System;
    using System.Collections.Generic;
    using AlteTra.Model.Bulletins;
    using AlteTra.Model.Declarations;
    using AlteTra.Model.DeclarationDUCS.Editions;
    using AlteTra.Model.Dossier;
    using AlteTra.Model.Main;
    using AlteTra.Model.Outils;
    using AlteTra.Model.PlanPaie;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;
    
    
    // L'interface du gestionnaire de déclaration DUCS.
    public interface IDeclarationDUCSManager : UbiManager {
        
        // Accès au service de gestion de données de base de la paie.
        AlteTra.Model.Main.IPaieMainManager MainManager {
            // Gives access to the core payroll data service, so callers can reach shared payroll
            // entities without holding a separate reference to it.
            get;
        }

        // Accès au service de gestion des éditions.
        IEditionsManager EditionsManager {
            // Gives access to the editions manager, which exposes the same core payroll service
            // through its own MainManager property.
            get;
        }
        
        // Génère les DUCS pour des salariés en erreur
        // param name="idGroupeOrganisme">Le membre IdGroupeOrganisme du groupe organisme</param>
        // param name="idOrganisme">Le membre IdOrganisme de l'IOrganismeDUCS</param>
        // param name="idEtabDeclarant">Le membre IdEtablissementDeclarations de l'IEtablissementDUCS déclarant</param>
        // param name="listeEtablissementsVLU">Liste des établissements déclarés avec des VLU</param>
        // param name="estTR">Si l'on calcul les régularisations</param>
        // param name="salairesDeclEDI">les salariés en echek EDI</param>
        // param name="avecRegroupement">Calcul des Organismes en groupe</param>
        // param name="dateDebutPeriode">Date de début de période</param>
        // param name="dateFinPeriode">Date de fin de période</param>
        // return name="IDUCS">L'IDUCS généré</return>
        IDUCS GenereDUCS(Nullable<Guid> idGroupeOrganisme, Nullable<Guid> idOrganisme, Guid idEtabDeclarant, List<IEtablissement> listeEtablissementsVLU, bool estTR, bool salairesDeclEDI, bool avecRegroupement, UbiDate dateDebutPeriode, UbiDate dateFinPeriode, UbiDate datePaiement, bool modeTest, ref UbiErrorContainer errors);

        // Génère la liste des DUCS en cours de création dans le tableau de bord
        // param name="estTR">Si l'on calcul les régularisations</param>
        // param name="dateDebut">Date de début de période</param>
        // param name="dateFin">Date de fin de période</param>
        // param name="listeOrganismesEtEtablissements">La liste des organismes et leurs etablissements à utiliser</param>
        // param name="salairesDeclEDI">les salariés en echek EDI</param>
        // param name="listeRegularisationsTR">Contient les infos concernant les établissements</param>        
        UbiList<IDUCS> GenereDUCSs(bool estTR, UbiDate dateDebut, UbiDate dateFin, DUCSHelper.ListeOrganismesEtEtablissements listeOrganismesEtEtablissements, bool modeTest, bool salairesDeclEDI, DUCSHelper.ListeEtablissementsRegularisationsTR ListeRegularisationsTR, ref UbiErrorContainer errorContainer);

        // Génère les DUCS pour les salariés fautifs en liste arbre
        // param name="dateDebut">Date de début de période</param>
        // param name="dateFin">Date de fin de période</param>
        // param name="estTR">Si l'on calcul les régularisations</param>
        // param name="listeOrganismesEtEtablissements">La liste des organismes et leurs etablissements à utiliser</param>
        // return name="Byte[]">L'IDUCS généré</return>
        byte[] GenereDUCSsEdi(UbiDate dateDebut, UbiDate dateFin, bool estTR, DUCSHelper.ListeOrganismesEtEtablissements listeOrganismesEtEtablissements, bool modeTest, bool modeFichier, bool salairesDeclEDI, DUCSHelper.ListeEtablissementsRegularisationsTR listeRegularisationsTR, ref UbiErrorContainer errorContainer);

        // recupere les organismes et le noms donnés dans les organismes de DUCS associés
        // param name="typesOrganisme">Type organisme</param>
        // return name="List< DUCSHelper.ListeOrganismesEtEtablissements>">List des organismes du dossier</return>
        DUCSHelper.ListeOrganismesEtEtablissements GetListeOrganismesDossier(DUCSHelper.ListeTypesOrganisme typesOrganisme, bool enDsn);

        // recupere les organismes et le noms donnés dans les organismes de DUCS associés
        // pour la tableau des DUCS en cours de création
        // param name="dateDebutPeriode">Date de début de période</param>
        // param name="dateFinPeriode">Date de fin de période</param>
        // param name="salDeclEDI">les salariés en echek EDI</param>
        // param name="listeRegularisationsTR">Contient les infos concernant les établissements</param>
        // return name="list<DUCSHelper.ListeEnteteEditionControleTR>">Liste des ducsEnCours</return>
        DUCSHelper.ListeEnteteEditionControleTR GetListeGenerationDucsTR(UbiDate dateDebutPeriode, UbiDate dateFinPeriode, bool salDeclEDI, DUCSHelper.ListeEtablissementsRegularisationsTR listeRegularisationsTR);

        // Obtient un IDUCS.
        IDUCS GetDUCSByPK(Guid instanceId);

        // Obtient la liste de tous les IDUCS du modèle.
        UbiList<IDUCS> GetAllDUCSs();

        // Obtient la liste de tous les IDUCS du modèle selon un contexte de requête.
        UbiList<IDUCS> GetAllDUCSs(SbfQueryContext queryContext);

        // Obtient la liste des IDUCS du modèle répondant aux paramètres définis.
        UbiList<IDUCS> GetDUCSs(string suchThat, string distinctOn, string sortedBy);

        // Obtient la liste des IDUCS du modèle ou respectant éventuellement le contexte.
        UbiList<IDUCS> GetDUCSs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        // Supprime un IDUCS.
        bool DeleteDUCS(IDUCS dUCS, UbiErrorContainer errorContainer);

        // Obtient un IDUCS selon la valeur du triplet <idGroupeOrganisme, idOrganisme, idEtablissement, dateFin, dateDebut>.
        IDUCS GetDUCSBySK(Nullable<Guid> idGroupeOrganisme, Nullable<Guid> idOrganisme, Guid idEtablissement, UbiDate dateFin, UbiDate dateDebut);

        // Obtient la liste de tous les ICodeDUCS du modèle.
        UbiList<ICodeDUCS> GetAllCodeDUCSs();

        // Obtient la liste de tous les ICodeDUCS du modèle selon un contexte de requête.
        UbiList<ICodeDUCS> GetAllCodeDUCSs(SbfQueryContext queryContext);

        // Obtient un ICodeDUCS.
        ICodeDUCS GetCodeDUCSByPK(Guid instanceId);

        // Obtient la liste des ICodeDUCS du modèle répondant aux paramètres définis.
        UbiList<ICodeDUCS> GetCodeDUCSs(string suchThat, string distinctOn, string sortedBy);

        // Obtient la liste des ICodeDUCS du modèle ou respectant éventuellement le contexte.
        UbiList<ICodeDUCS> GetCodeDUCSs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        // Supprime un ICodeDUCS.
        bool DeleteCodeDUCS(ICodeDUCS codeDUCS, UbiErrorContainer errorContainer);

        // Obtient un ICodeDUCS selon la valeur du triplet <code>.
        ICodeDUCS GetCodeDUCSBySK(string code);

        // Obtient la liste des ICodeDUCS du modèle répondant à la définition de l'IDX:  IdxFormatCodeDUCS.
        ICodeDUCS GetCodeDUCSByIdxFormatCodeDUCS(Nullable<Guid> idFormatCodeDUCS, Guid instanceId);

        // Obtient la liste des IAssociationOrganismeRubrique du modèle répondant à la définition de l'IDX:  IdxCodeDUCS.
        IAssociationOrganismeRubrique GetAssociationOrganismeRubriqueByIdxCodeDUCS(Nullable<Guid> idCodeDUCS, Guid instanceId);

        // Obtient un IAssociationOrganismeRubrique.
        IAssociationOrganismeRubrique GetAssociationOrganismeRubriqueByPK(Guid instanceId);

        // Obtient un IAssociationOrganismeRubrique selon la valeur du triplet <idOrganisme, idRubrique>.
        IAssociationOrganismeRubrique GetAssociationOrganismeRubriqueBySK(Guid idOrganisme, Guid idRubrique);

        // Obtient un IOrganismeDUCS.
        IOrganismeDUCS GetOrganismeDUCSByPK(Guid instanceId);

        // Obtient un IOrganismeDUCS selon la valeur du triplet <idOrganisme>.
        IOrganismeDUCS GetOrganismeDUCSBySK(Guid idOrganisme);

        // Obtient la liste de tous les IOrganismeDUCS du modèle.
        UbiList<IOrganismeDUCS> GetAllOrganismeDUCSs();

        // Obtient la liste de tous les IOrganismeDUCS du modèle selon un contexte de requête.
        UbiList<IOrganismeDUCS> GetAllOrganismeDUCSs(SbfQueryContext queryContext);

        // Obtient la liste des IOrganismeDUCS du modèle répondant aux paramètres définis.
        UbiList<IOrganismeDUCS> GetOrganismeDUCSs(string suchThat, string distinctOn, string sortedBy);

        // Obtient la liste des IOrganismeDUCS du modèle ou respectant éventuellement le contexte.
        UbiList<IOrganismeDUCS> GetOrganismeDUCSs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        // Supprime un IOrganismeDUCS.
        bool DeleteOrganismeDUCS(IOrganismeDUCS organismeDUCS, UbiErrorContainer errorContainer);

        // Obtient un IFormatCodeDUCS.
        IFormatCodeDUCS GetFormatCodeDUCSByPK(Guid instanceId);

        // Obtient un IFormatCodeDUCS selon la valeur du triplet <code>.
        IFormatCodeDUCS GetFormatCodeDUCSBySK(string code);

        // Obtient la liste de tous les IFormatCodeDUCS du modèle.
        UbiList<IFormatCodeDUCS> GetAllFormatCodeDUCSs();

        // Obtient la liste de tous les IFormatCodeDUCS du modèle selon un contexte de requête.
        UbiList<IFormatCodeDUCS> GetAllFormatCodeDUCSs(SbfQueryContext queryContext);

        // Obtient la liste des IFormatCodeDUCS du modèle répondant aux paramètres définis.
        UbiList<IFormatCodeDUCS> GetFormatCodeDUCSs(string suchThat, string distinctOn, string sortedBy);

        // Obtient la liste des IFormatCodeDUCS du modèle ou respectant éventuellement le contexte.
        UbiList<IFormatCodeDUCS> GetFormatCodeDUCSs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        // Supprime un IFormatCodeDUCS.
        bool DeleteFormatCodeDUCS(IFormatCodeDUCS formatCodeDUCS, UbiErrorContainer errorContainer);

        // Obtient la liste des IFormatCodeDUCS du modèle répondant à la définition de l'IDX:  idxSuffixeMontant.
        IFormatCodeDUCS GetFormatCodeDUCSByidxSuffixeMontant(Guid idSuffixeMontant);

        // Obtient la liste des IFormatCodeDUCS du modèle répondant à la définition de l'IDX:  IdxSuffixeMontant2.
        IFormatCodeDUCS GetFormatCodeDUCSByIdxSuffixeMontant2(Guid idSuffixeMontant2);

        // Obtient la liste des IFormatCodeDUCS du modèle répondant à la définition de l'IDX:  IdxSuffixePourcentageCotisation.
        IFormatCodeDUCS GetFormatCodeDUCSByIdxSuffixePourcentageCotisation(Guid idSuffixePourcentageCotisation);

        // Obtient un ISuffixeFormatCodeDUCS.
        ISuffixeFormatCodeDUCS GetSuffixeFormatCodeDUCSByPK(Guid instanceId);

        // Obtient un ISuffixeFormatCodeDUCS selon la valeur du triplet <idFormatCodeDUCS, instanceId>.
        ISuffixeFormatCodeDUCS GetSuffixeFormatCodeDUCSBySK(Guid idFormatCodeDUCS, Guid instanceId);

        // Obtient la liste de tous les ISuffixeFormatCodeDUCS du modèle.
        UbiList<ISuffixeFormatCodeDUCS> GetAllSuffixeFormatCodeDUCSs();

        // Obtient la liste de tous les ISuffixeFormatCodeDUCS du modèle selon un contexte de requête.
        UbiList<ISuffixeFormatCodeDUCS> GetAllSuffixeFormatCodeDUCSs(SbfQueryContext queryContext);

        // Obtient la liste des ISuffixeFormatCodeDUCS du modèle répondant aux paramètres définis.
        UbiList<ISuffixeFormatCodeDUCS> GetSuffixeFormatCodeDUCSs(string suchThat, string distinctOn, string sortedBy);

        // Obtient la liste des ISuffixeFormatCodeDUCS du modèle ou respectant éventuellement le contexte.
        UbiList<ISuffixeFormatCodeDUCS> GetSuffixeFormatCodeDUCSs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        // Supprime un ISuffixeFormatCodeDUCS.
        bool DeleteSuffixeFormatCodeDUCS(ISuffixeFormatCodeDUCS suffixeFormatCodeDUCS, UbiErrorContainer errorContainer);

        // Obtient la liste de tous les ISuffixeDUCS du modèle.
        UbiList<ISuffixeDUCS> GetAllSuffixeDUCSs();

        // Obtient la liste de tous les ISuffixeDUCS du modèle selon un contexte de requête.
        UbiList<ISuffixeDUCS> GetAllSuffixeDUCSs(SbfQueryContext queryContext);

        // Obtient un ISuffixeDUCS.
        ISuffixeDUCS GetSuffixeDUCS(Guid instanceId);

        // Obtient la liste des ISuffixeDUCS du modèle répondant aux paramètres définis.
        UbiList<ISuffixeDUCS> GetSuffixeDUCSs(string suchThat, string distinctOn, string sortedBy);

        // Obtient la liste des ISuffixeDUCS du modèle ou respectant éventuellement le contexte.
        UbiList<ISuffixeDUCS> GetSuffixeDUCSs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        // Supprime un ISuffixeDUCS.
        bool DeleteSuffixeDUCS(ISuffixeDUCS suffixeDUCS, UbiErrorContainer errorContainer);

        // Obtient un ISuffixeRubriqueDUCS.
        ISuffixeRubriqueDUCS GetSuffixeRubriqueDUCSByPK(Guid instanceId);

        // Obtient un ISuffixeRubriqueDUCS selon la valeur du triplet <idRubrique>.
        ISuffixeRubriqueDUCS GetSuffixeRubriqueDUCSBySK(Guid idRubrique);

        // Obtient la liste de tous les ISuffixeRubriqueDUCS du modèle.
        UbiList<ISuffixeRubriqueDUCS> GetAllSuffixeRubriqueDUCSs();

        // Obtient la liste de tous les ISuffixeRubriqueDUCS du modèle selon un contexte de requête.
        UbiList<ISuffixeRubriqueDUCS> GetAllSuffixeRubriqueDUCSs(SbfQueryContext queryContext);

        // Obtient la liste des ISuffixeRubriqueDUCS du modèle répondant aux paramètres définis.
        UbiList<ISuffixeRubriqueDUCS> GetSuffixeRubriqueDUCSs(string suchThat, string distinctOn, string sortedBy);

        // Obtient la liste des ISuffixeRubriqueDUCS du modèle ou respectant éventuellement le contexte.
        UbiList<ISuffixeRubriqueDUCS> GetSuffixeRubriqueDUCSs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        // Supprime un ISuffixeRubriqueDUCS.
        bool DeleteSuffixeRubriqueDUCS(ISuffixeRubriqueDUCS suffixeRubriqueDUCS, UbiErrorContainer errorContainer);

        // Obtient un IEtablissementDUCS.
        IEtablissementDUCS GetEtablissementDUCSByPK(Guid instanceId);

        // Obtient un IEtablissementDUCS selon la valeur du triplet <idEtablissementDeclarations>.
        IEtablissementDUCS GetEtablissementDUCSBySK(Guid idEtablissementDeclarations);

        // Obtient la liste de tous les IEtablissementDUCS du modèle.
        UbiList<IEtablissementDUCS> GetAllEtablissementDUCSs();

        // Obtient la liste de tous les IEtablissementDUCS du modèle selon un contexte de requête.
        UbiList<IEtablissementDUCS> GetAllEtablissementDUCSs(SbfQueryContext queryContext);

        // Obtient la liste des IEtablissementDUCS du modèle répondant aux paramètres définis.
        UbiList<IEtablissementDUCS> GetEtablissementDUCSs(string suchThat, string distinctOn, string sortedBy);

        // Obtient la liste des IEtablissementDUCS du modèle ou respectant éventuellement le contexte.
        UbiList<IEtablissementDUCS> GetEtablissementDUCSs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        // Supprime un IEtablissementDUCS.
        bool DeleteEtablissementDUCS(IEtablissementDUCS etablissementDUCS, UbiErrorContainer errorContainer);

        // Obtient la propriété ParametrageDUCSRedacteur.
        IParametrageDUCSRedacteur ParametrageDUCSRedacteur {
            // The drafting-party settings are exposed as a single property, so there is one
            // instance per model; CreateParametrageDUCSRedacteur is the only way shown to build a
            // new one.
            get;
        }

        // Obtient la liste de tous les ICodeDUCSChangementValeur du modèle.
        UbiList<ICodeDUCSChangementValeur> GetAllCodeDUCSChangementValeurs();

        // Obtient la liste de tous les ICodeDUCSChangementValeur du modèle selon un contexte de requête.
        UbiList<ICodeDUCSChangementValeur> GetAllCodeDUCSChangementValeurs(SbfQueryContext queryContext);

        // Obtient un ICodeDUCSChangementValeur.
        ICodeDUCSChangementValeur GetCodeDUCSChangementValeur(Guid instanceId);

        // Obtient la liste des ICodeDUCSChangementValeur du modèle répondant aux paramètres définis.
        UbiList<ICodeDUCSChangementValeur> GetCodeDUCSChangementValeurs(string suchThat, string distinctOn, string sortedBy);

        // Obtient la liste des ICodeDUCSChangementValeur du modèle ou respectant éventuellement le contexte.
        UbiList<ICodeDUCSChangementValeur> GetCodeDUCSChangementValeurs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        // Obtient un ICodeDUCSChangementValeur selon la valeur du triplet <idCodeDUCS, date>.
        ICodeDUCSChangementValeur GetCodeDUCSChangementValeurBySK(Guid idCodeDUCS, UbiDate date);

        // Obtient la liste de tous les IGroupeOrganismesDUCS du modèle.
        UbiList<IGroupeOrganismesDUCS> GetAllGroupeOrganismesDUCSs();

        // Obtient la liste de tous les IGroupeOrganismesDUCS du modèle selon un contexte de requête.
        UbiList<IGroupeOrganismesDUCS> GetAllGroupeOrganismesDUCSs(SbfQueryContext queryContext);

        // Obtient un IGroupeOrganismesDUCS.
        IGroupeOrganismesDUCS GetGroupeOrganismesDUCSByPK(Guid instanceId);

        // Obtient la liste des IGroupeOrganismesDUCS du modèle répondant aux paramètres définis.
        UbiList<IGroupeOrganismesDUCS> GetGroupeOrganismesDUCSs(string suchThat, string distinctOn, string sortedBy);

        // Obtient la liste des IGroupeOrganismesDUCS du modèle ou respectant éventuellement le contexte.
        UbiList<IGroupeOrganismesDUCS> GetGroupeOrganismesDUCSs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        // Supprime un IGroupeOrganismesDUCS.
        bool DeleteGroupeOrganismesDUCS(IGroupeOrganismesDUCS groupeOrganismesDUCS, UbiErrorContainer errorContainer);

        // Obtient un IGroupeOrganismesDUCS selon la valeur du triplet <code>.
        IGroupeOrganismesDUCS GetGroupeOrganismesDUCSBySK(string code);

        // Obtient la liste de tous les IGroupeOrganismesDUCSBanque du modèle.
        UbiList<IGroupeOrganismesDUCSBanque> GetAllGroupeOrganismesDUCSBanques();

        // Obtient la liste de tous les IGroupeOrganismesDUCSBanque du modèle selon un contexte de requête.
        UbiList<IGroupeOrganismesDUCSBanque> GetAllGroupeOrganismesDUCSBanques(SbfQueryContext queryContext);

        // Obtient un IGroupeOrganismesDUCSBanque.
        IGroupeOrganismesDUCSBanque GetGroupeOrganismesDUCSBanque(Guid instanceId);

        // Obtient la liste des IGroupeOrganismesDUCSBanque du modèle répondant aux paramètres définis.
        UbiList<IGroupeOrganismesDUCSBanque> GetGroupeOrganismesDUCSBanques(string suchThat, string distinctOn, string sortedBy);

        // Obtient la liste des IGroupeOrganismesDUCSBanque du modèle ou respectant éventuellement le contexte.
        UbiList<IGroupeOrganismesDUCSBanque> GetGroupeOrganismesDUCSBanques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        // Obtient un IGroupeOrganismesDUCSBanque selon la valeur du triplet <idGroupeOrganismesDUCS>.
        IGroupeOrganismesDUCSBanque GetByGroupeOrganismesDUCS(Guid idGroupeOrganismesDUCS);

        // Obtient la liste de tous les ICodeDUCSRetraiteChangementValeur du modèle.
        UbiList<ICodeDUCSRetraiteChangementValeur> GetAllCodeDUCSRetraiteChangementValeurs();

        // Obtient la liste de tous les ICodeDUCSRetraiteChangementValeur du modèle selon un contexte de requête.
        UbiList<ICodeDUCSRetraiteChangementValeur> GetAllCodeDUCSRetraiteChangementValeurs(SbfQueryContext queryContext);

        // Obtient un ICodeDUCSRetraiteChangementValeur.
        ICodeDUCSRetraiteChangementValeur GetCodeDUCSRetraiteChangementValeur(Guid instanceId);

        // Obtient la liste des ICodeDUCSRetraiteChangementValeur du modèle répondant aux paramètres définis.
        UbiList<ICodeDUCSRetraiteChangementValeur> GetCodeDUCSRetraiteChangementValeurs(string suchThat, string distinctOn, string sortedBy);

        // Obtient la liste des ICodeDUCSRetraiteChangementValeur du modèle ou respectant éventuellement le contexte.
        UbiList<ICodeDUCSRetraiteChangementValeur> GetCodeDUCSRetraiteChangementValeurs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        // Obtient un ICodeDUCSRetraiteChangementValeur selon la valeur du triplet <codeDUCS, date>.
        ICodeDUCSRetraiteChangementValeur GetCodeDUCSRetraiteChangementValeurBySK(string codeDUCS, UbiDate date);

        // Obtient un ISuffixeBulletinRubriqueDUCS.
        ISuffixeBulletinRubriqueDUCS GetSuffixeBulletinRubriqueDUCSByPK(Guid instanceId);

        // Obtient un ISuffixeBulletinRubriqueDUCS selon la valeur du triplet <idBulletinRubrique>.
        ISuffixeBulletinRubriqueDUCS GetSuffixeBulletinRubriqueDUCSBySK(Guid idBulletinRubrique);

        // Obtient la liste de tous les ISuffixeBulletinRubriqueDUCS du modèle.
        UbiList<ISuffixeBulletinRubriqueDUCS> GetAllSuffixeBulletinRubriqueDUCSs();

        // Obtient la liste de tous les ISuffixeBulletinRubriqueDUCS du modèle selon un contexte de requête.
        UbiList<ISuffixeBulletinRubriqueDUCS> GetAllSuffixeBulletinRubriqueDUCSs(SbfQueryContext queryContext);

        // Obtient la liste des ISuffixeBulletinRubriqueDUCS du modèle répondant aux paramètres définis.
        UbiList<ISuffixeBulletinRubriqueDUCS> GetSuffixeBulletinRubriqueDUCSs(string suchThat, string distinctOn, string sortedBy);

        // Obtient la liste des ISuffixeBulletinRubriqueDUCS du modèle ou respectant éventuellement le contexte.
        UbiList<ISuffixeBulletinRubriqueDUCS> GetSuffixeBulletinRubriqueDUCSs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        // Crée une instance de type IDUCS.
        IDUCS CreateDUCS();

        // Crée une instance de type ICodeDUCS.
        ICodeDUCS CreateCodeDUCS();

        // Crée une instance de type IAssociationOrganismeRubrique.
        IAssociationOrganismeRubrique CreateAssociationOrganismeRubrique();

        // Crée une instance de type IOrganismeDUCS.
        IOrganismeDUCS CreateOrganismeDUCS();

        // Crée une instance de type IFormatCodeDUCS.
        IFormatCodeDUCS CreateFormatCodeDUCS();

        // Crée une instance de type ISuffixeFormatCodeDUCS.
        ISuffixeFormatCodeDUCS CreateSuffixeFormatCodeDUCS();

        // Crée une instance de type ISuffixeRubriqueDUCS.
        ISuffixeRubriqueDUCS CreateSuffixeRubriqueDUCS();

        // Crée une instance de type IEtablissementDUCS.
        IEtablissementDUCS CreateEtablissementDUCS();

        // Crée une instance de type IParametrageDUCSRedacteur.
        IParametrageDUCSRedacteur CreateParametrageDUCSRedacteur();

        // Crée une instance de type ICodeDUCSChangementValeur.
        ICodeDUCSChangementValeur CreateCodeDUCSChangementValeur();

        // Crée une instance de type IGroupeOrganismesDUCS.
        IGroupeOrganismesDUCS CreateGroupeOrganismesDUCS();

        // Crée une instance de type IGroupeOrganismesDUCSBanque.
        IGroupeOrganismesDUCSBanque CreateGroupeOrganismesDUCSBanque();

        // Crée une instance de type ICodeDUCSRetraiteChangementValeur.
        ICodeDUCSRetraiteChangementValeur CreateCodeDUCSRetraiteChangementValeur();

        // Crée une instance de type ISuffixeBulletinRubriqueDUCS.
        ISuffixeBulletinRubriqueDUCS CreateSuffixeBulletinRubriqueDUCS();
        
        /// <summary>
        /// Read and written by the generation methods' callers; when set, generation is expected to
        /// build the statement object. Nothing in this interface ties it to a single call, so a
        /// value set for one run remains in force for later runs until it is reset.
        /// </summary>
        bool GenerateDucsDeclarationObject {
            get;
            set;
        }

        /// <summary>
        /// Returns every organisme-to-rubrique association with no filter or query context, unlike
        /// the other entity types, which also offer filtered and context-bound overloads.
        /// </summary>
        UbiList<IAssociationOrganismeRubrique> GetAllAssociationOrganismeRubrique();
    }
}
