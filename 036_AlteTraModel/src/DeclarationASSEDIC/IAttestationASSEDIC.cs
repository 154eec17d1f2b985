using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using System;
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationASSEDIC
{
    /// <summary>
    /// Unemployment-insurance certificate for one departing employee, in four blocks: employer
    /// (Empl*), employee (Sal*), settlement (Solde*, FNGS*) and signatory (Auth*). The manager
    /// looks it up by IdSalarie (GetAttestationASSEDICBySK), so each employee is expected to have
    /// at most one certificate. Its pay rows are in Salaires and its bonus rows in Primes.
    /// </summary>
    public interface IAttestationASSEDIC : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, IUbiInstanceIdHolder
    {
        /// <summary>
        /// Read-only, so it cannot be edited here. Change the employee through Salarie or
        /// IdSalarie.
        /// </summary>
        string CodeSalarie { get; }

        #region EmplTelephone+,EmplStatutJuridique-,EmplSIRET+,EmplCodeAPE-,EmplOrganismeRecouvrement-,EmplNoAffiliationOrganismeRecouvrement-,EmplNoAffiliationURSSAF-,EmplNbSalaries3112-,EmplAutoAssurance-,EmplConventionDeGestion-,EmplNoConventionDeGestion-,EmplCodeAnalytique-,EmplAdhesionRegimesParticuliers-,EmplAdhesionTitreRevocable-,EmplDateAdhesion-,EmplStatutSalarie-,EmplRaisonSociale-,EmplAdresse-,EmplAdresseComplement-,EmplCodePostal-,EmplBureauDistributeur-,FichierPdf
        /// <summary>
        /// Employeur Téléphone:: Numéro de téléphone de l'employeur ou de la personne à contacter.
        /// </summary>
        string EmplTelephone { get; set; }

        /// <summary>
        /// Employeur Statut juridique:: Forme sociale de l'employeur au sens de la CFJ (catégorie forme juridique) de l'URSSAF.
        /// </summary>
        string EmplStatutJuridique { get; set; }

        /// <summary>
        /// Employeur Siret:: Numéro SIRET de l'établissement.
        /// </summary>
        string EmplSIRET { get; set; }

        /// <summary>
        /// Employeur Code APE:: Libellé : Code INSEE à quatre positions (xx.xxY), composé du Code NAF (Nomenclature d'Activité Française), activité exercée et Y lettre
        /// </summary>
        string EmplCodeAPE { get; set; }

        /// <summary>
        /// Employeur Organisme de recouvrement::
        /// </summary>
        string EmplOrganismeRecouvrement { get; }

        /// <summary>
        /// Employeur Affiliation à l'organisme de recouvrement:: Numéro d'affiliation de l'employeur à l'organisme de recouvrement : code commune de l'URSSAF.
        /// </summary>
        string EmplNoAffiliationOrganismeRecouvrement { get; set; }

        /// <summary>
        /// Employeur Affiliation à l'URSSAF:: Numéro d'affiliation de l'employeur à l'URSSAF.
        /// </summary>
        string EmplNoAffiliationURSSAF { get; set; }

        /// <summary>
        /// Employeur Nombre de salariés au 31/12:: Nombre de salariés à temps plein ou à temps partiel (présents et absents) sous contrat de travail au 31 décembre de l'année précédent la cessation du contrat de travail.
        /// </summary>
        int EmplNbSalaries3112 { get; set; }

        /// <summary>
        /// Employeur Auto-assurance:: Cocher la case si l'employeur est auto-assureur.
        /// </summary>
        bool EmplAutoAssurance { get; set; }

        /// <summary>
        /// Employeur Convention de gestion:: Cocher la case si convention de gestion.
        /// </summary>
        bool EmplConventionDeGestion { get; set; }

        /// <summary>
        /// Employeur Numéro de convention de gestion:: Numéro d'enregistrement délivré par l'UNEDIC à l'établissement gestionnaire en cas de gestion globale.
        /// </summary>
        string EmplNoConventionDeGestion { get; set; }

        /// <summary>
        /// Employeur Code analytique:: Code facultatif servant à l'employeur pour une gestion analytique de ses comptes.
        /// </summary>
        string EmplCodeAnalytique { get; set; }

        /// <summary>
        /// Employeur Régime particulier:: Cocher la case si l'employeur a adhéré à l'un des trois régimes complémentaires.
        /// </summary>
        bool EmplAdhesionRegimesParticuliers { get; set; }

        /// <summary>
        /// Employeur Titre révocable d'occupation domaniale:: Cocher la case si l'employeur est titulaire du titre révocable d'occupation domaniale.
        /// </summary>
        bool EmplAdhesionTitreRevocable { get; set; }

        /// <summary>
        /// Employeur Date d'adhésion:: Date d'adhésion aux régimes particuliers.
        /// </summary>
        UbiDate EmplDateAdhesion { get; set; }

        /// <summary>
        /// Employeur Statut du salarié:: Statut du salarié :
        /// </summary>
        TypeStatutSalarieEnum EmplStatutSalarie { get; set; }

        /// <summary>
        /// Employeur Raison sociale:: Dénomination de l'établissement employeur:
        /// Dénomination : ce champ doit être servi pour les expéditions en envoi recommandé.
        /// </summary>
        string EmplRaisonSociale { get; set; }

        /// <summary>
        /// Employeur Adresse:: Adresse de l'employeur :
        /// Numéro, rue, lieu-dit, etc.
        /// Ce champ doit être servi même pour les envois en recommandé
        /// </summary>
        string EmplAdresse { get; set; }

        /// <summary>
        /// Employeur Complément bureau distributeur:: Complément Adresse de l'employeur :
        /// Permet le routage des envois en recommandé Le Code Postal et le Bureau Distributeur doivent figurer sur la même ligne sous forme de texte en gras par exemple.
        /// </summary>
        string EmplAdresseComplement { get; set; }

        /// <summary>
        /// Employeur Code postal:: Code postal:
        /// Attention : ce champ doit être servi dans le cas où l'établissement garde le caractère normal de l'expédition par renvoi recommandé.
        /// </summary>
        string EmplCodePostal { get; set; }

        /// <summary>
        /// Employeur Bureau distributeur:: Bureau distributeur:
        /// Permet le routage des envois en recommandé Le Code Postal et le Bureau Distributeur doivent figurer sur la même ligne sous forme de texte en gras par exemple.
        /// </summary>
        string EmplBureauDistributeur { get; set; }

        /// <summary>
        /// Fichier PDF:: Emplacement pour stocker le PDF
        /// </summary>
        byte[] FichierPdf { get; set; }
        #endregion

        #region SalCivilite+,SalNomNaissance+,SalNomUsage-,SalPrenom+,SalAdresse+,SalAdresseComplement-,SalCodePostal+,SalBureauDistributeur-,SalDateNaissance+,SalNumeroSS+,SalMatriculeMSA+,SalLienParente+,SalLienParenteLibelle+,SalNiveauQualification+,SalCadreOuAssimile+,SalCodeARRCO-,SalCodeAGIRC-,SalCodeAutresCaisses-,SalDebutContrat+,SalFinContrat-,SalDernierEmploi+,SalDernierLieuTravail+,SalDepartementLieuTravail-,SalDateDepart+,SalDebutPreavis-,SalFinPreavis-,SalDebutNonPreavisPaye-,SalFinNonPreavisPaye-,SalDebutNonPreavisNonPaye-,SalFinNonPreavisNonPaye-,SalMotifPreavis-,SalCodeCaisseRegimeSpecialSS-,SalNumeroAffiliationRegimeSpecialSS-,SalAssuranceMaladieAlsaceMoselle+,SalCategorieEmploiParticulier+,SalCategorieEmploiParticulierAutre+,SalStatutParticulier+,SalStatutParticulierAutre+,SalHoraireHebdoEntreprise-,SalHoraireAnnuelEntreprise-,SalHoraireHebdo+,SalHoraireAnnuel+,SalMotifDifferenceHoraire+,SalMotifDifferenceHoraireAutre+,SalNatureContrat-,SalContratParticulier+,SalContratParticulierAutre+,SalChomageTotal+,SalDemandeAllocationsChomage+,SalDebutPeriodeIndemnisee-,SalFinPeriodeIndemnisee-,SalDateReprisePrevue-,SalMotifRuptureContrat-,SalLicencieSauvegardeEmploi-,SalDatePremierePresentationPlan-,SalCongeDeReclassement-,SalRefusPropositionConventionFNE-,SalDateDernierJourTravaille+
        /// <summary>
        /// Salarié Civilité:: Civilité M, Mme, Mlle.
        /// </summary>
        CiviliteEnum SalCivilite { get; set; }

        /// <summary>
        /// Salarié Nom de naissance:: Nom de naissance
        /// </summary>
        string SalNomNaissance { get; set; }

        /// <summary>
        /// Salarié Nom d'usage:: Nom d'usage
        /// </summary>
        string SalNomUsage { get; set; }

        /// <summary>
        /// Salarié Prénom:: Prénom usuel
        /// </summary>
        string SalPrenom { get; set; }

        /// <summary>
        /// Salarié Adresse:: Adresse du salarié sur 2 lignes :
        /// - ligne 1 : numéro, rue, lieu-dit
        /// - ligne 2 : Code Postal
        /// </summary>
        string SalAdresse { get; set; }

        /// <summary>
        /// Salarié Complément bureau distributeur:: BP xxx ou Chez Mr xxx ou Bureau distributeur du Code postal
        /// </summary>
        string SalAdresseComplement { get; set; }

        /// <summary>
        /// Salarié Code postal:: Code postal de l'adresse du salarié
        /// </summary>
        string SalCodePostal { get; set; }

        /// <summary>
        /// Salarié Bureau distributeur:: Bureau distributeur du code postal du salarié (en majuscule)
        /// </summary>
        string SalBureauDistributeur { get; set; }

        /// <summary>
        /// Salarié Date de naissance:: Date de naissance au format AAAA-MM-JJ
        /// </summary>
        UbiDate SalDateNaissance { get; set; }

        /// <summary>
        /// Salarié Numero sécurité sociale:: Numéro de sécurité sociale du salarié.
        /// </summary>
        string SalNumeroSS { get; set; }

        /// <summary>
        /// Salarié Numero d'assuré social MSA:: Numéro d'assuré social Mutualité Sociale Agricole
        /// </summary>
        string SalMatriculeMSA { get; set; }

        /// <summary>
        /// Salarié Lien de parenté:: Le salarié est-il l'enfant du dirigeant ?
        /// </summary>
        bool SalLienParente { get; set; }

        /// <summary>
        /// Salarié Lien de parenté:: Saisie libre facultative du lien de parenté
        /// </summary>
        string SalLienParenteLibelle { get; set; }

        /// <summary>
        /// Salarié Niveau de qualification:: Niveau de qualification du salarié :
        /// </summary>
        TypeNiveauQualificationEnum SalNiveauQualification { get; set; }

        /// <summary>
        /// Salarié Cadre ou assimilé:: Le salarié est-il un cadre :
        /// </summary>
        bool SalCadreOuAssimile { get; set; }

        /// <summary>
        /// Salarié Code ARRCO:: Code ARRCO de la caisse de retraite complémentaire :
        /// </summary>
        string SalCodeARRCO { get; }

        /// <summary>
        /// Salarié Code AGIRC:: Code AGIRC de la caisse de retraite complémentaire :
        /// </summary>
        string SalCodeAGIRC { get; }

        /// <summary>
        /// Salarié Code des autres caisses:: Code des autres caisses, facteur horzontal tiret = absence de caisse (3 chiffres).
        /// </summary>
        string SalCodeAutresCaisses { get; }

        /// <summary>
        /// Salarié Date de début du contrat:: Date de début du contrat de travail.
        /// </summary>
        UbiDate SalDebutContrat { get; set; }

        /// <summary>
        /// Salarié Date de fin de contrat:: Date de fin de contrat de travail.
        /// </summary>
        UbiDate SalFinContrat { get; set; }

        /// <summary>
        /// Salarié Dernier emploi:: Dernier emploi tenu dans l'entreprise.
        /// </summary>
        string SalDernierEmploi { get; set; }

        /// <summary>
        /// Salarié Dernier lieu de travail:: Dernier lieu de travail occupé.
        /// </summary>
        string SalDernierLieuTravail { get; set; }

        /// <summary>
        /// Salarié Département du lieu de travail:: Numéro du département du dernier lieu de travail.
        /// </summary>
        string SalDepartementLieuTravail { get; set; }

        /// <summary>
        /// Salarié Date de départ définitif de l'établissement:: Date à laquelle le salarié a quitté effectivement l'entreprise.
        /// </summary>
        UbiDate SalDateDepart { get; set; }

        /// <summary>
        /// Salarié Date de début de la période de préavis:: Date de début de la période de préavis.
        /// </summary>
        UbiDate SalDebutPreavis { get; set; }

        /// <summary>
        /// Salarié Date de fin de la période de préavis:: Date de fin de la période de préavis.
        /// </summary>
        UbiDate SalFinPreavis { get; set; }

        /// <summary>
        /// Salarié Date de début de la période de non préavis payée:: Date de début de la période de non préavis, payée lors du solde de tout compte.
        /// </summary>
        UbiDate SalDebutNonPreavisPaye { get; set; }

        /// <summary>
        /// Salarié Date de fin de la période de non préavis payée:: Date de fin de la période de non préavis, payée lors du solde de tout compte.
        /// </summary>
        UbiDate SalFinNonPreavisPaye { get; set; }

        /// <summary>
        /// Salarié Date de début de la période de non préavis non payée:: Date de début de la période de non préavis, non payée lors du solde de tout compte.
        /// </summary>
        UbiDate SalDebutNonPreavisNonPaye { get; set; }

        /// <summary>
        /// Salarié Date de fin de la période de non préavis non payée:: Date de fin de la période de non préavis, non payée lors du solde de tout compte.
        /// </summary>
        UbiDate SalFinNonPreavisNonPaye { get; set; }

        /// <summary>
        /// Salarié Motif du préavis:: Motif ayant entraîné la dispense de préavis :
        /// </summary>
        string SalMotifPreavis { get; set; }

        /// <summary>
        /// Salarié Code caisse de retraite specifique SS:: Code des caisses de retraites spécifiques pour la sécurité sociale.
        /// </summary>
        string SalCodeCaisseRegimeSpecialSS { get; }

        /// <summary>
        /// Salarié Numéro d'affiliation à la caisse de retraite specifique SS:: Numéro d'affiliation du salarié à l'un des trois régimes spéciaux de sécurité sociale rattachés à l'une des seize CRPCEN (cf. liste ci-dessous).
        /// </summary>
        string SalNumeroAffiliationRegimeSpecialSS { get; set; }

        /// <summary>
        /// Salarié Assurance maladie d'Alsace-Moselle:: Le salarié est-il affilié à l'assurance maladie générale de la sécurité sociale d'Alsace-Moselle ?
        /// </summary>
        bool SalAssuranceMaladieAlsaceMoselle { get; set; }

        /// <summary>
        /// Salarié Catégorie d'emploi particulier:: Catégorie d'emploi particulier :
        /// </summary>
        TypeCategorieEmploiParticulierEnum SalCategorieEmploiParticulier { get; set; }

        /// <summary>
        /// Salarié Autre Catégorie d'emploi particulier:: Libellé dans le cas où SalCategorieEmploiParticulier vaut TypeCategorieEmploiParticulierEnum.Autre
        /// </summary>
        string SalCategorieEmploiParticulierAutre { get; set; }

        /// <summary>
        /// Salarié Statut dirigeant particulier:: Statut dirigeant ou assimilé :
        /// </summary>
        TypeStatutParticulierEnum SalStatutParticulier { get; set; }

        /// <summary>
        /// Salarié Autre statut dirigeant particulier:: Libellé dans le cas où SalStatutParticulier contient la valeur TypeStatutParticulierEnum.Autre
        /// </summary>
        string SalStatutParticulierAutre { get; set; }

        /// <summary>
        /// Salarié Nombre d'heures horaire hebdomadaire entreprise:: Décimal Nombre d'heures réalisées par semaine dans l'entreprise.
        /// </summary>
        decimal SalHoraireHebdoEntreprise { get; set; }

        /// <summary>
        /// Salarié Nombre d'heures horaire annuel entreprise:: Décimal Nombre d'heures réalisées par an dans l'entreprise.
        /// </summary>
        decimal SalHoraireAnnuelEntreprise { get; set; }

        /// <summary>
        /// Salarié Nombre d'heures horaire hebdomadaire:: Décimal Nombre d'heures réalisées par semaine par le salarié.
        /// </summary>
        decimal SalHoraireHebdo { get; set; }

        /// <summary>
        /// Salarié Nombre d'heures horaire annuel:: Nombre d'heures réalisées par an par le salarié.
        /// </summary>
        decimal SalHoraireAnnuel { get; set; }

        /// <summary>
        /// Salarié Motif de différence((horaire))::
        /// </summary>
        TypeMotifDifferenceHoraire SalMotifDifferenceHoraire { get; set; }

        /// <summary>
        /// Salarié Motif de différence((horaire)) Autre:: Le libellé si SalMotifDifferenceHoraire = TypeMotifDifferenceHoraire.Autre
        /// </summary>
        string SalMotifDifferenceHoraireAutre { get; set; }

        /// <summary>
        /// Salarié Nature du contrât:: Nature du contrat:
        /// </summary>
        TypeNatureContratEnum SalNatureContrat { get; set; }

        /// <summary>
        /// Salarié Contrat particulier:: Le salarié a-t-il signé un contrat particulier ? (2012)
        /// </summary>
        TypeContratParticulierEnum SalContratParticulier { get; set; }

        /// <summary>
        /// Salarié Contrat particulier autre:: Libellé dans le cas où SalContratParticulier contient la valeur TypeContratParticulierEnum.Autre
        /// </summary>
        string SalContratParticulierAutre { get; set; }

        /// <summary>
        /// Salarié Chômage total:: Cocher la case si situation chomage total.
        /// </summary>
        bool SalChomageTotal { get; set; }

        /// <summary>
        /// Salarié Demande d'allocations chomage:: Cocher la case si demande d'allocations chomage.
        /// </summary>
        bool SalDemandeAllocationsChomage { get; set; }

        /// <summary>
        /// Salarié Début période indemnisée:: Début de la période pour laquelle sont dues des indemnisations (cf. tableau récapitulatif)
        /// </summary>
        UbiDate SalDebutPeriodeIndemnisee { get; set; }

        /// <summary>
        /// Salarié Fin période indemnisée:: Fin de la période pour laquelle sont dues des indemnisations (cf. tableau récapitulatif).
        /// </summary>
        UbiDate SalFinPeriodeIndemnisee { get; set; }

        /// <summary>
        /// Salarié Date de reprise prévue:: Date de reprise prévue par écrit.
        /// </summary>
        UbiDate SalDateReprisePrevue { get; set; }

        /// <summary>
        /// Salarié Motif de rupture du contrat:: Motif de la rupture du contrat :
        /// </summary>
        string SalMotifRuptureContrat { get; }

        /// <summary>
        /// Salarié Licencié sauvegarde de l'emploi:: Le salarié est-il concerné par un licenciement pour sauvegarde de l'emploi ?
        /// </summary>
        bool SalLicencieSauvegardeEmploi { get; set; }

        /// <summary>
        /// Salarié Date première présentation plan:: Date de la première présentation du projet de licenciement devant le CE.
        /// </summary>
        UbiDate SalDatePremierePresentationPlan { get; set; }

        /// <summary>
        /// Salarié Congé de reclassement:: Le salarié a-t-il été mis en préavis pendant son congé de reclassement (article L 321-13 du Code du travail) ? (2012)
        /// </summary>
        bool SalCongeDeReclassement { get; set; }

        /// <summary>
        /// Salarié Refus proposition conventionné FNE:: Le salarié a-t-il refusé la proposition de convention FNE ?
        /// </summary>
        bool SalRefusPropositionConventionFNE { get; set; }

        /// <summary>
        /// Salarié Date du dernier jour travaillé:: Date du dernier jour travaillé normalement dans l'entreprise.
        /// </summary>
        UbiDate SalDateDernierJourTravaille { get; set; }
        #endregion

        #region SoldeDebutPeriode+,SoldeFinPeriode+,SoldeDatePaie-,SoldeHeuresTravaillees+,SoldeSalaireMensuelBrut-,SoldePrecompteAssedic-,SoldeIndemniteCompensatricePreavis+,SoldeIndemniteCompensatriceConges+,SoldeNombreJoursOuvrables-,SoldeIndemniteDueCaisseProfessionnelle- SoldeTotalSommesLegales- SoldeMontantCorrespondantIndemnitesLegales+,SoldeLegaleLicenciement+,SoldeSpecialeLicenciement+,SoldeSpecifiqueLicenciement+,SoldeIndemniteFinCDD+,SoldeIndemniteRuptureCNE+,SoldeIndemniteFinMission+,SoldeIndemniteDepartRetraite+,SoldeIndemniteDueSinistre+,SoldeIndemniteDueJournalistes+,SoldeIndemniteLegaleClientele+,SoldeIndemnitePersonnelAviation+,SoldeIndemniteApprenti+,SoldeAutresIndemnitesLegales+,SoldeIndemnitesConventionnelles+,SoldeIndemnitesTransactionnelles+,SoldeTransactionEnCours-,FNGSPercue-,FNGSCreances-,FNGSAPercevoir-,FNGSMotifAPercevoir-
        /// <summary>
        /// Solde Début de période de travail:: Date de début de la période de travail
        /// </summary>
        UbiDate SoldeDebutPeriode { get; set; }

        /// <summary>
        /// Solde Fin de période de travail:: Date de fin de la période de travail
        /// </summary>
        UbiDate SoldeFinPeriode { get; set; }

        /// <summary>
        /// Solde Date du solde de tout compte:: Date du solde de tout compte (si différente de la date de fin de contrat ets suite à une conciliation)
        /// </summary>
        UbiDate SoldeDatePaie { get; set; }

        /// <summary>
        /// Solde heures travaillées:: Heures travaillées au cours de la période ci-dessus.
        /// </summary>
        decimal SoldeHeuresTravaillees { get; set; }

        /// <summary>
        /// Solde Salaire mensuel brut:: 12 mois précédant la rupture du contrat de travail
        /// </summary>
        decimal SoldeSalaireMensuelBrut { get; set; }

        /// <summary>
        /// Solde Précompte Assedic:: Précompte Assedic effectivement versé sur les rémunérations de la période de six mois.
        /// </summary>
        decimal SoldePrecompteAssedic { get; set; }

        /// <summary>
        /// Solde Indemnité compensatrice de préavis:: Indemnité compensatrice de préavis
        /// </summary>
        decimal SoldeIndemniteCompensatricePreavis { get; set; }

        /// <summary>
        /// Solde Indemnité compensatrice de congés:: Indemnité compensatrice payée à l'occasion de la rupture
        /// </summary>
        decimal SoldeIndemniteCompensatriceConges { get; set; }

        /// <summary>
        /// Solde Nombre de jours ouvrables:: Nombre de jours ouvrables d'indemnité compensatrices de congés payés.
        /// </summary>
        decimal SoldeNombreJoursOuvrables { get; set; }

        /// <summary>
        /// Solde Indemnité due à la caisse professionnelle:: Indemnité due à la caisse professionnelle pour jours intempéries, sauf congés payés (2012).
        /// </summary>
        decimal SoldeIndemniteDueCaisseProfessionnelle { get; set; }

        /// <summary>
        /// Solde Total des sommes légales:: Montant correspondant au total des sommes légales, le cas échéant.
        /// </summary>
        decimal SoldeTotalSommesLegales { get; set; }

        /// <summary>
        /// Solde Montant correspondant aux indemnités légales:: Montant correspondant aux indemnités légales ou extra-légales éventuelles soumises à la contribution au régime d'assurance chômage
        /// </summary>
        decimal SoldeMontantCorrespondantIndemnitesLegales { get; set; }

        /// <summary>
        /// Solde Indemnité légale de licenciement:: Indemnité légale de licenciement.
        /// </summary>
        decimal SoldeLegaleLicenciement { get; set; }

        /// <summary>
        /// Solde Indemnité spéciale de licenciement:: Indemnité spéciale de licenciement :
        /// </summary>
        decimal SoldeSpecialeLicenciement { get; set; }

        /// <summary>
        /// Solde Indemnité spécifique de licenciement:: Indemnité spécifique de licenciement de l'article 80 ter de l'annexe IV du CGI.
        /// </summary>
        decimal SoldeSpecifiqueLicenciement { get; set; }

        /// <summary>
        /// Solde Indemnité de fin de CDD:: Indemnité de fin de CDD :
        /// </summary>
        decimal SoldeIndemniteFinCDD { get; set; }

        /// <summary>
        /// Solde Indemnité de rupture CNE:: Indemnité de rupture CNE
        /// </summary>
        decimal SoldeIndemniteRuptureCNE { get; set; }

        /// <summary>
        /// Solde Indemnité de fin de mission:: Indemnité de fin de mission :
        /// </summary>
        decimal SoldeIndemniteFinMission { get; set; }

        /// <summary>
        /// Solde Indemnité de départ en retraite:: Indemnité de départ en retraite :
        /// </summary>
        decimal SoldeIndemniteDepartRetraite { get; set; }

        /// <summary>
        /// Solde Indemnité due pour sinistre:: Indemnité due pour sinistre (nouvelle en 2012).
        /// </summary>
        decimal SoldeIndemniteDueSinistre { get; set; }

        /// <summary>
        /// Solde Indemnité due pour journalistes:: Indemnité de licenciement due aux journalistes.
        /// </summary>
        decimal SoldeIndemniteDueJournalistes { get; set; }

        /// <summary>
        /// Solde Indemnité légale de clientèle:: Indemnité légale de clientèle.
        /// </summary>
        decimal SoldeIndemniteLegaleClientele { get; set; }

        /// <summary>
        /// Solde Indemnité personnel d'aviation:: Indemnité due suite à la suppression d'un poste de personnel d'aviation navigant.
        /// </summary>
        decimal SoldeIndemnitePersonnelAviation { get; set; }
        /// <summary>
        /// Solde Indemnité d'apprentissage:: Indemnité d'apprentissage.
        /// </summary>
        decimal SoldeIndemniteApprenti { get; set; }

        /// <summary>
        /// Solde Autres indemnités légales:: Autres indemnités légales.
        /// </summary>
        decimal SoldeAutresIndemnitesLegales { get; set; }

        /// <summary>
        /// Solde Indemnités conventionnelles:: Montant total des indemnités conventionnelles.
        /// </summary>
        decimal SoldeIndemnitesConventionnelles { get; set; }

        /// <summary>
        /// Solde Indemnités transactionnelles:: Montant total des indemnités transactionnelles.
        /// </summary>
        decimal SoldeIndemnitesTransactionnelles { get; set; }

        /// <summary>
        /// Solde Transaction en cours:: Case à cocher si transaction en cours.
        /// </summary>
        bool SoldeTransactionEnCours { get; set; }

        /// <summary>
        /// FNGS Perçue:: Le dossier, relevant de l'intervention du FNGS au bénéfice des salariés rencontrant des difficultés de l'entreprise, a-t-il été déposé auprès du FNGS ?
        /// </summary>
        bool FNGSPercue { get; set; }

        /// <summary>
        /// FNGS Créances impayées:: Créances impayées pour nourrir des demandes auprès du FNGS.
        /// </summary>
        string FNGSCreances { get; set; }

        /// <summary>
        /// FNGS à percevoir:: Le dossier, relevant de l'intervention du FNGS au bénéfice des salariés rencontrant des difficultés de l'entreprise, est-il à déposer auprès du FNGS ?
        /// </summary>
        bool FNGSAPercevoir { get; set; }

        /// <summary>
        /// FNGS Motif à soumettre au FNGS:: Motif à soumettre au FNGS pour nourrir des demandes auprès du FNGS.
        /// </summary>
        string FNGSMotifAPercevoir { get; set; }
        #endregion

        #region AuthNom+,AuthPrenom+,AuthQualite+,AuthRappelMotif+,AuthFaitA+,AuthFaitLe+,AuthPersonneAJoindre+,AuthTelephone+
        /// <summary>
        /// Authentification Nom:: Nom de l'expéditeur :
        /// </summary>
        string AuthNom { get; set; }

        /// <summary>
        /// Authentification Prénom:: Le prénom de l'expéditeur :
        /// </summary>
        string AuthPrenom { get; set; }

        /// <summary>
        /// Authentification Qualité:: Qualité ou fonction de l'expéditeur dans l'établissement :
        /// </summary>
        string AuthQualite { get; set; }

        /// <summary>
        /// Authentification Rappel du motif des indemnités soumises à contribution:: Le motif de rupture du contrat doit être rappelé par l'employeur en produisant la copie du document établi à la fin du contrat de travail.
        /// </summary>
        string AuthRappelMotif { get; set; }

        /// <summary>
        /// Authentification Fait à:: Lieu de la déclaration des indemnités
        /// </summary>
        string AuthFaitA { get; set; }

        /// <summary>
        /// Authentification Fait le:: Date de la déclaration des indemnités
        /// </summary>
        UbiDate AuthFaitLe { get; set; }

        /// <summary>
        /// Authentification Personne à joindre:: Personne à joindre pour informations complémentaires :
        /// </summary>
        string AuthPersonneAJoindre { get; set; }

        /// <summary>
        /// Authentification Téléphone:: Téléphone de la personne à joindre :
        /// </summary>
        string AuthTelephone { get; set; }
        #endregion

        /// <summary>
        /// Required key of the employee. It is the secondary key used by GetAttestationASSEDICBySK,
        /// so two certificates with the same value make that lookup ambiguous.
        /// </summary>
        System.Guid IdSalarie { get; set; }
        /// <summary>
        /// Nullable: an empty value means no AGIRC fund is linked. SalCodeAGIRC is read-only and
        /// has no setter here, so the fund can only be changed through this id or through AGIRC.
        /// </summary>
        System.Guid? IdAGIRC { get; set; }
        /// <summary>
        /// Nullable: an empty value means no ARRCO fund is linked. SalCodeARRCO is read-only and
        /// can only change through this id or through ARRCO.
        /// </summary>
        System.Guid? IdARRCO { get; set; }
        /// <summary>
        /// Nullable link to the special social-security fund. SalCodeCaisseRegimeSpecialSS is
        /// read-only and has no other setter here.
        /// </summary>
        System.Guid? IdCaisseRegimeSpecialSS { get; set; }
        /// <summary>
        /// Nullable link to the other supplementary fund, also exposed as AutreCRC.
        /// SalCodeAutresCaisses is read-only.
        /// </summary>
        System.Guid? IdAutreCaisse { get; set; }
        /// <summary>
        /// Nullable link to the contract-termination reason. SalMotifRuptureContrat is read-only,
        /// so the reason changes only through this id or through MotifRuptureContrat.
        /// </summary>
        System.Guid? IdMotifRuptureContrat { get; set; }
        /// <summary>
        /// Nullable link to the collecting body. EmplOrganismeRecouvrement is read-only and changes
        /// only through this id or through OrganismeRecouvrement.
        /// </summary>
        System.Guid? IdOrganismeRecouvrement { get; set; }

        /// <summary>
        /// Object form of IdSalarie. It is hidden from property grids and binding lists by
        /// Browsable(false), so editors work on the flat Sal* fields instead.
        /// </summary>
        [Browsable(false)]
        ISalarie Salarie { get; set; }

        /// <summary>
        /// Bonus and indemnity rows of the summary table. Each row carries its own Numero, and the
        /// manager identifies a row by (IdAttestationASSEDIC, Numero), so two rows with the same
        /// number on one certificate cannot be told apart.
        /// </summary>
        [Browsable(false)]
        UbiList<IAttestationASSEDICPrime> Primes { get; }
        /// <summary>
        /// Returns the bonus row whose Numero matches. Numero is the row number on the form, not a
        /// position in the list, so it need not be zero-based or contiguous.
        /// </summary>
        IAttestationASSEDICPrime GetFromPrimes(
            #region args
            int numero
            #endregion
            );

        /// <summary>
        /// Monthly pay rows of the summary table. Like Primes, each row is keyed by Numero within
        /// this certificate, so numbers should not repeat.
        /// </summary>
        [Browsable(false)]
        UbiList<IAttestationASSEDICSalaire> Salaires { get; }
        /// <summary>
        /// Returns the pay row whose Numero matches. Look rows up by number, not by list index,
        /// because the two can differ once rows are removed.
        /// </summary>
        IAttestationASSEDICSalaire GetFromSalaires(
            #region args
            int numero
            #endregion
            );

        /// <summary>
        /// Object form of IdOrganismeRecouvrement. Hidden from binding; the read-only
        /// EmplOrganismeRecouvrement text is the form-facing value.
        /// </summary>
        [Browsable(false)]
        IOrganisme OrganismeRecouvrement { get; set; }

        /// <summary>
        /// Object form of IdARRCO. SalCodeARRCO is the read-only code shown on the form.
        /// </summary>
        [Browsable(false)]
        IOrganisme ARRCO { get; set; }

        /// <summary>
        /// Object form of IdAGIRC. SalCodeAGIRC is the read-only code shown on the form.
        /// </summary>
        [Browsable(false)]
        IOrganisme AGIRC { get; set; }

        /// <summary>
        /// Object form of IdAutreCaisse. The name differs from the id; SalCodeAutresCaisses is the
        /// code shown on the form.
        /// </summary>
        [Browsable(false)]
        IOrganisme AutreCRC { get; set; }

        /// <summary>
        /// Object form of IdMotifRuptureContrat. SalMotifRuptureContrat is its read-only text on
        /// the form.
        /// </summary>
        [Browsable(false)]
        IMotifRuptureContrat MotifRuptureContrat { get; set; }

        /// <summary>
        /// Produces the certificate document. FichierPdf is the field provided to hold a PDF on
        /// this entity.
        /// </summary>
        void GenererAttestation();
    }
}
