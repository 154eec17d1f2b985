using System;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Classe d'évaluation de la tabulaire DSN complet ainsi que la tabulaire arrêt de travail
    /// </summary>
    public class ValTab
    {
        /// <summary>
        /// The parameterless constructor lets report data sources create instances and fill them
        /// through the property setters.
        /// </summary>
        public ValTab()
        {

        }

        /// <summary>
        /// The title is a fixed constant, so every instance shows the same heading whatever the
        /// view type or establishment.
        /// </summary>
        private const string _titre = "Synthèse DSN Mensuelle";
        /// <summary>
        /// Read-only so the report layout can bind to the title without any caller being able to
        /// change it.
        /// </summary>
        public string Titre
        {
            get { return _titre; }
        }

        /// <summary>
        /// Valorisation du type de vue DSN
        /// </summary>
        public string TypeVue { get; set; }

        /// <summary>
        /// Valorisation de l'établissement principal
        /// </summary>
        public string EtabLissementPrincipal { get; set; }

        /// <summary>
        /// Valorisation de la raison sociale
        /// </summary>
        public string RaisonSociale { get; set; }

        /// <summary>
        /// Valorisation du mois en cours
        /// </summary>
        public string DateMoisEnCours { get; set; }

        /// <summary>
        /// Code établissement
        /// </summary>
        public string CodeEtablissement { get; set; }

        /// <summary>
        /// Siren
        /// </summary>
        public string Siren { get; set; }

        /// <summary>
        /// Siret
        /// </summary>
        public string Siret { get; set; }

        /// <summary>
        /// Code APET
        /// </summary>
        public string CodeApet { get; set; }

        /// <summary>
        /// Envoi version norme
        /// </summary>
        public string EnvoiVersionNorme { get; set; }

        /// <summary>
        /// Envoi dépot
        /// </summary>
        public string EnvoiDepot { get; set; }

        /// <summary>
        /// Type déclaration
        /// </summary>
        public string TypeDeclaration { get; set; }

        /// <summary>
        /// Numéro fraction
        /// </summary>
        public string NumeroFraction { get; set; }

        /// <summary>
        /// Brut cotisé
        /// </summary>
        public string BrutSS { get; set; }

        /// <summary>
        /// Brut SS plafonné
        /// </summary>
        public string BrutSSPlafonnee { get; set; }

        /// <summary>
        /// Cumul net fiscal
        /// </summary>
        public string CumulNetsFiscaux { get; set; }

        /// <summary>
        /// Cumul des nets et des autres revenue versés
        /// </summary>
        public string CumulNetsVersés { get; set; }

        /// <summary>
        /// ValoRéduction fillon
        /// </summary>
        public string ReducFillion { get; set; }

        /// <summary>
        /// Effectif fin
        /// </summary>
        public string EffectifFinDePeriode { get; set; }

        /// <summary>
        /// Nombre de salariés
        /// </summary>
        public string NbSalaries { get; set; }

        /// <summary>
        /// Nombre de contrats
        /// </summary>
        public string NbContrats { get; set; }

        /// <summary>
        /// Nombre d'entrées
        /// </summary>
        public string NbEntrees { get; set; }

        /// <summary>
        /// Nombre de fin de contrat
        /// </summary>
        public string NbFinDeContrats { get; set; }

        /// <summary>
        /// Nmbre d'arrets de travail
        /// </summary>
        public string NbArretTravail { get; set; }

        /// <summary>
        /// Nombre de suspension
        /// </summary>
        public string NbSuspensions { get; set; }

        /// <summary>
        /// Nombre d'entrées
        /// </summary>
        public string NbEntree { get; set; }

        /// <summary>
        /// Cdi
        /// </summary>
        public string NbCdi { get; set; }

        /// <summary>
        /// Cdd
        /// </summary>
        public string NbCdd { get; set; }

        /// <summary>
        /// Nombre contrats de mission
        /// </summary>
        public string NbContratDeMission { get; set; }

        /// <summary>
        /// Nombre de Cdi dans le droit public
        /// </summary>
        public string NbCdi_DroitPublic { get; set; }

        /// <summary>
        /// Nombre de Cdd dans le droit public
        /// </summary>
        public string NbCdd_DroitPublic { get; set; }

        /// <summary>
        /// Nombre de Cdi sur 12 mois sous le statut intermittent
        /// </summary>
        public string NbCdi_Intermittent { get; set; }

        /// <summary>
        /// Nombre de cdi interimaire
        /// </summary>
        public string NbCdi_Interimaire { get; set; }

        /// <summary>
        /// Nombre contrat convention de stage
        /// </summary>
        public string NbConventionDeStage { get; set; }

        /// <summary>
        /// Nombre contrat d'appui au projet d'entreprise
        /// </summary>
        public string NbContratAppuiAuProjetEntreprise { get; set; }

        /// <summary>
        /// Nominatioen de la function publique
        /// </summary>
        public string NbNominatioFonctionPublique { get; set; }

        /// <summary>
        /// Nombre de contrat d'engagement éducatif
        /// </summary>
        public string NbContratEngagementEducatif { get; set; }

        /// <summary>
        /// Nombre de contrat de soutien travailleur handicapé
        /// </summary>
        public string NbContratDeSoutienAideParLeTravail { get; set; }

        /// <summary>
        /// Nombre de mandants sociaux
        /// </summary>
        public string NbMandatSocial { get; set; }

        /// <summary>
        /// Nombre de mandats élus non titulaire
        /// </summary>
        public string NbMandatElu { get; set; }

        /// <summary>
        /// Nombre de volontariat services civique
        /// </summary>
        public string NbVolontariatServiceCivique { get; set; }

        /// <summary>
        /// Autre nature de contrat
        /// </summary>
        public string NbAutreNatureDeContrat { get; set; }

        /// <summary>
        /// Nombre de contrat d'apprentissage
        /// </summary>
        public string NbContratApprentissage { get; set; }

        /// <summary>
        /// Nombre de contrats de convention mandat
        /// </summary>
        public string NbSansContratConventionMandat { get; set; }

        /// <summary>
        /// Nombre total par nature de contrat
        /// </summary>
        public string NbTotalContratParNature { get; set; }

        /// <summary>
        /// Nombre de contrats d'initiative pour l'emploi
        /// </summary>
        public string NbContratInitiativeEmploi { get; set; }

        /// <summary>
        /// Nombre de contrat d'accompagnement dans l'emploi
        /// </summary>
        public string NbContratAccompagnementDansEmploi { get; set; }

        /// <summary>
        /// Nombre de contrat d'accès à l'emploi
        /// </summary>
        public string NbContratAccesEmploi { get; set; }

        /// <summary>
        /// Nombre de contrat emploi d'avenir dans le secteur marchand
        /// </summary>
        public string NbEmploiAvenirSecteurMarchand { get; set; }

        /// <summary>
        /// Nombre de contrat emploi d'avenir dans le secteur non marchand
        /// </summary>
        public string NbEmploiAvenirSecteurNonMarchand { get; set; }

        /// <summary>
        /// Nombre de contrat de proffessionalisation
        /// </summary>
        public string NbContratDeProfessionnalisation { get; set; }

        /// <summary>
        /// Nombre de contrat d'appui au projet d'entreprise entreprise de moins de 11 salariés
        /// </summary>
        public string NbContratApEntMoins11Salaries { get; set; }

        /// <summary>
        /// nombre de contrat d'appui au projet d'entreprise entreprise non inscrit au répertoire des métiers ou au rcs
        /// </summary>
        public string NbContratApEntNonInscriteAuRepertoire { get; set; }

        /// <summary>
        /// Nombre de cdd senior
        /// </summary>
        public string NbCddSenior { get; set; }

        /// <summary>
        /// Nombre de cdd Insertion
        /// </summary>
        public string NbCddInsertion { get; set; }

        /// <summary>
        /// nombre de contrat de génération
        /// </summary>
        public string NbContratDeGeneration { get; set; }

        /// <summary>
        /// Nombre de contrat d'apprentissage secteur publique
        /// </summary>
        public string NbContratApprentissageSecteurPublic { get; set; }

        /// <summary>
        /// Nombre de contrat interimaire inscrit dans une agence temporaire
        /// </summary>
        public string NbCdiInterimaire { get; set; }

        /// <summary>
        /// Nombre de non concernés
        /// </summary>
        public string NbNonConcernes { get; set; }

        /// <summary>
        /// Totaux des dispositifs
        /// </summary>
        public string NbTotalDispositifs { get; set; }
    }

    /// <summary>
    /// Classe permettant d'objet ValTabArret de gérer les arrets de travails
    /// </summary>
    public class ValTabArret
    {
        /// <summary>
        /// The parameterless constructor supports the same set-by-property use as ValTab, with one
        /// instance per work-stoppage row.
        /// </summary>
        public ValTabArret()
        {

        }

        /// <summary>
        /// Code de Salarie
        /// </summary>
        public string CodeSalarie { get; set; }

        /// <summary>
        /// Nom du salarié
        /// </summary>
        public string NomSalarie { get; set; }

        /// <summary>
        /// Prénom du salarié
        /// </summary>
        public string PrenomSalarie { get; set; }

        /// <summary>
        /// Motif de l'arret
        /// </summary>
        public string MotifArret { get; set; }

        /// <summary>
        /// Date du dernier jour travaillé
        /// </summary>
        public string DateDernierJourTravaille { get; set; }

        /// <summary>
        /// Date du retour prévisionnel
        /// </summary>
        public string DateFinPrevisionnelle { get; set; }

        /// <summary>
        /// Date de la reprise
        /// </summary>
        public string DateReprise { get; set; }

        /// <summary>
        ///  Motif de la reprise
        /// </summary>
        public string MotifReprise { get; set; }
    }

}
