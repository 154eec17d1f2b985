namespace AlteTra.Model.DeclarationDSN
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Xml.Serialization;
    using Microsoft.SqlServer.Server;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Script;
    using Valdera.Security;
    using System.ComponentModel.Design;
    using Valdera.Security.Model;
    using AlteTra.Model.Main;
	using AlteTra.Model.Dossier;
	using AlteTra.Model.LienPaieExterne;
	using AlteTra.Model.DeclarationDADSU;
	using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;


    /// <summary>
    /// Cotisation déclarée au niveau de l'établissement (CTP) dans la DSN.
    /// </summary>
    public interface ICotisationEtablissementDSN : AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable
    {
		/// <summary>
		/// Read-only label. This contract gives callers no way to set it.
		/// </summary>
		string Label	{ 	get;	}

        #region Propriétés

        /// <summary>
        /// Pointeur vers l'établissement rattaché à la CTP
        /// </summary>
        System.Guid IdEtablissement { get; set; }

        /// <summary>
        /// Numéro de la fraction
        /// </summary>
        int NumeroFraction { get; set; }

        /// <summary>
        /// Régime de déclaration (normal ou simplifié)
        /// </summary>
        System.Nullable<RegimeDeclarationDSN> Regime { get; set; }

        /// <summary>
        /// Pointeur vers le contrat externe rattaché à la CTP
        /// </summary>
        System.Guid IdContratExterne { get; set; }

        /// <summary>
        /// Date de début de la période indiquée dans l’identifiant de la cotisation
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DateDebutPeriode { get; set; }

        /// <summary>
        /// Date de fin de la période indiquée dans l’identifiant de la cotisation.
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DateFinPeriode { get; set; }

        /// <summary>
        /// Montant des cotisations ou contributions dues
        /// </summary>
        decimal MontantCotisation { get; set; }

        /// <summary>
        /// Code cotisations employeur
        /// </summary>
        string CodeCotisation { get; set; }

        /// <summary>
        /// Date de la déclaration dans le cas où les cotisations ou contributions sont calculées dues au titre de
        /// la déclaration annuelle relative à la répartition des cotisations ou estimées dues au titre des rejets
        /// des caisses en cours de déclaration
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DateDeDeclaration { get; set; }

        /// <summary>
        /// Pointeur vers la caisse de la CTP
        /// </summary>
        System.Guid IdCaisse { get; set; }

        /// <summary>
        /// Périodicité de paiement
        /// </summary>
        PeriodiciteDSN PeriodicitePaiement { get; set; }

        /// <summary>
        /// Code CTP
        /// </summary>
        string CodeCTP { get; set; }

        /// <summary>
        /// Qualifiant
        /// </summary>
        string Qualifiant { get; set; }

        /// <summary>
        /// Montant assiette
        /// </summary>
        System.Nullable<decimal> MontantAssiette { get; set; }

        /// <summary>
        /// Montant CTP
        /// </summary>
        System.Nullable<decimal> MontantCTP { get; set; }

        /// <summary>
        /// Caisse
        /// </summary>
        [Browsable(false)]
        AlteTra.Model.LienPaieExterne.ICaisseExterne CaisseExterne { get; set; }

        /// <summary>
        /// Etablissement externe
        /// </summary>
        [Browsable(false)]
        AlteTra.Model.Dossier.IEtablissement Etablissement { get; set; }

        /// <summary>
        /// Contrat externe
        /// </summary>
        [Browsable(false)]
        AlteTra.Model.LienPaieExterne.IEtablissementContratExterne EtablissementContratExterne { get; set; }
        #endregion
    }



    /// <summary>
    /// Classe abstraite modélisant la partie commune des envois ancêtres
    /// </summary>
    public interface IDSNAncetre : AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable
    {
        #region Propriétés
	
        /// <summary>
        /// Nature de la DSN
        /// </summary>
        NatureDSN Nature { get; set; }
	
        /// <summary>
        /// Date de la génération de la DSN
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate Date { get; set; }
	
        /// <summary>
        /// Type de la déclaration
        /// </summary>
        TypeDeclarationDSN TypeDeclaration { get; set; }
	
        /// <summary>
        /// Numero d'ordre de la DSN
        /// </summary>
        long NumeroOrdre { get; set; }
	
        /// <summary>
        /// Heure de la création de la DSN
        /// </summary>
        Valdera.Kernel.DateTime.UbiTime HeureCreation { get; set; }
	
        /// <summary>
        /// Heure de la modification de la DSN
        /// </summary>
        Valdera.Kernel.DateTime.UbiTime HeureModification { get; set; }
	
        /// <summary>
        /// Date de l'envoi à la plateforme
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DateEnvoi { get; set; }
	
        /// <summary>
        /// Heure de l'envoi à la plateforme
        /// </summary>
        Valdera.Kernel.DateTime.UbiTime HeureEnvoi { get; set; }
	
        /// <summary>
        /// Flag de l'initialisation de la DSN
        /// </summary>
        bool Initialisee { get; set; }
	
        /// <summary>
        /// Statut de la DSN
        /// </summary>
        StatutDSN Statut { get; set; }
	
        /// <summary>
        /// Version de la DSN
        /// </summary>
        VersionDSN Version { get; set; }
	
        /// <summary>
        /// Version interne de la DSN
        /// Si montée de version mineure : incrémentée de 1 sur la déclaration existante pour comparer avec celle de la généraction
        /// Si montée de version majeure : réinitialisée à 1 sur la nouvelle déclaration
        /// </summary>
        int VersionInterne { get; set; }
	
        /// <summary>
        /// Pointer la dsn précédente de la dsn (via versionning ou via revision)
        /// </summary>
        System.Nullable<System.Guid> IdDSNPrecedente { get; set; }
	
        /// <summary>
        /// Libellé de la DSN
        /// </summary>
        string Libelle { get; }
	
        /// <summary>
        /// Flag pour savoir si il s'agit d'une déclaration nouvelle
        /// </summary>
        bool UI_Nouvelle { get; set; }
	
        /// <summary>
        /// Flag pour savoir si il s'agit d'une déclaration terminée
        /// </summary>
        bool UI_Terminee { get; set; }
	
        /// <summary>
        /// Régime de la DSN
        /// </summary>
        RegimeDeclarationDSN Regime { get; set; }
	
        /// <summary>
        /// Libellé ESP de la déclaration
        /// </summary>
        string LibelleForEsp { get; }
	
        /// <summary>
        /// Date du dernier contrôle
        /// </summary>
        Valdera.Kernel.DateTime.UbiTimestamp DateDernierControl { get; set; }
	
        /// <summary>
        /// Permet de conserner le nombre d'anomalie(s)
        /// </summary>
        int NbAnomalie { get; set; }
	
        /// <summary>
        /// Date du dernier contrôle d'alerte/avertissement
        /// </summary>
        Valdera.Kernel.DateTime.UbiTimestamp DateDernierControlAvertissementDS { get; set; }
	
        /// <summary>
        /// Compteur d'alerte/avertissement provenant du contrôle de la DSN
        /// </summary>
        System.Nullable<int> NbAvertissementDS { get; set; }
	
        /// <summary>
        /// Permet de savoir si la DSN a été controlé
        /// </summary>
        bool ControlDsnVal { get; set; }
	
        /// <summary>
        /// Permet de conserver la version de la génération de la DSN
        /// </summary>
        int VersionGeneration { get; set; }
	
        /// <summary>
        /// Permet de retenir le numéro d'ordre d'affichage des DSN dans les fonctions de l'ESP
        /// </summary>
        System.Nullable<long> NumeroOrdreAffichage { get; set; }
	
        /// <summary>
        /// Compteur d'avertissements hors contrôle de la DSN
        /// </summary>
        int NbAnomalieNonBloquante { get; set; }
	
        /// <summary>
        /// Date de dernière génération
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DateDerniereGeneration { get; set; }
        #endregion

        #region Relations

        /// <summary>
        /// Groupe d'envoi de la DSN
        /// </summary>
        [Browsable(false)]
        IDSNGroupeEnvoi DSNGroupeEnvoi { get; set; }

        /// <summary>
        /// Liste des entités DSNGroupeSalarie
        /// </summary>
        [Browsable(false)]
        UbiList<IDSNGroupeSalarie> DSNGroupesSalaries { get; }

        /// <summary>
        /// Retourne une entrée du tableau DSNGroupesSalaries
        /// </summary>
        /// <param name="idSalarieDADSU">pointeur</param>
        IDSNGroupeSalarie GetFromDSNGroupesSalaries(System.Guid idSalarieDADSU);

        /// <summary>
        /// Liste des entités DSNGroupeEtablissement
        /// </summary>
        [Browsable(false)]
        UbiList<IDSNGroupeEtablissement> DSNGroupesEtablissements { get; }

        /// <summary>
        /// Retourne une entrée du tableau DSNGroupesEtablissements
        /// </summary>
        /// <param name="idEtablissementDADSU">pointeur</param>
        IDSNGroupeEtablissement GetFromDSNGroupesEtablissements(System.Guid idEtablissementDADSU);

        /// <summary>
        /// Liste des entités DSNGroupeDeclaration
        /// </summary>
        [Browsable(false)]
        UbiList<IDSNGroupeDeclaration> DSNGroupesDeclarations { get; }

        /// <summary>
        /// Retourne une entrée du tableau DSNGroupesDeclarations
        /// </summary>
        /// <param name="instanceId">pointeur</param>
        IDSNGroupeDeclaration GetFromDSNGroupesDeclarations(System.Guid instanceId);

        /// <summary>
        /// Versements "ouverts" en DSN
        /// </summary>
        [Browsable(false)]
        UbiList<IVersementOpsDSN> VersementOpsDSNDeclares { get; }

        /// <summary>
        /// Retourne une entrée du tableau VersementOpsDSNDeclares
        /// </summary>
        /// <param name="typeOrganisme">pointeur</param>
        /// <param name="idOps">pointeur</param>
        /// <param name="debutPeriodeRattachement">pointeur</param>
        /// <param name="finPeriodeRattachement">pointeur</param>
        /// <param name="idDSNGroupeAncetreOrigine">pointeur</param>
        /// <param name="entiteAffectation">pointeur</param>
        /// <param name="idCotisationEtablissementDSN">pointeur</param>
        /// <param name="idSalarie">pointeur</param>
        /// <param name="codeCotisation">pointeur</param>
        /// <param name="idEtablissementDeclarant">pointeur</param>
        IVersementOpsDSN GetFromVersementOpsDSNDeclares(AlteTra.Model.Dossier.TypeOrganismeEnum typeOrganisme, string idOps, Valdera.Kernel.DateTime.UbiDate debutPeriodeRattachement, Valdera.Kernel.DateTime.UbiDate finPeriodeRattachement, System.Nullable<System.Guid> idDSNGroupeAncetreOrigine, string entiteAffectation, System.Nullable<System.Guid> idCotisationEtablissementDSN, System.Nullable<System.Guid> idSalarie, string codeCotisation, System.Nullable<System.Guid> idEtablissementDeclarant = null);

        /// <summary>
        /// rapport de contrôle DSN
        /// </summary>
        [Browsable(false)]
        IRapportControleDsn RapportControleDsn { get; set; }

        /// <summary>
        /// Liste des entités DSNGroupeBeneficiaire
        /// </summary>
        [Browsable(false)]
        UbiList<IDSNGroupeBeneficiaire> DSNGroupeBeneficiaires { get; }

        /// <summary>
        /// Retourne une entrée du tableau DSNGroupeBeneficiaires
        /// </summary>
        /// <param name="idBeneficiaireDADSU">pointeur</param>
        /// <param name="millesime">pointeur</param>
        IDSNGroupeBeneficiaire GetFromDSNGroupeBeneficiaires(System.Guid idBeneficiaireDADSU, System.Nullable<int> millesime);

        /// <summary>
        /// Identifiants d'envois des fichiers
        /// </summary>
        [Browsable(false)]
        UbiList<IIdentifiantEnvoi> IdentifiantsEnvois { get; }

        /// <summary>
        /// Retourne une entrée du tableau IdentifiantsEnvois
        /// </summary>
        /// <param name="instanceIdDSN">Clé étrangère</param>
        IIdentifiantEnvoi GetFromIdentifiantsEnvois(System.Guid instanceIdDSN);

		/// <summary>
		/// Ajoute une occurrence non existante dans la liste des VersementOpsDSNPayes
		/// </summary>
        /// <param name="versementOpsDSN">La colonne VersementOpsDSN de l'association</param>
		IAssociationVersementOpsDSNToDSNAncetre AddVersementOpsDSNPayes(IVersementOpsDSN versementOpsDSN);

        /// <summary>
        /// Liste des versements ops paye
        /// </summary>
        [Browsable(false)]
        UbiList<IVersementOpsDSN> VersementOpsDSNPayes { get; }

        /// <summary>
        /// Liste des entités AssociationVersementOpsDSNToDSNAncetre
        /// </summary>
        [Browsable(false)]
        UbiList<IAssociationVersementOpsDSNToDSNAncetre> AssociationsDSNAncetre { get; }

        /// <summary>
        /// Retourne une entrée du tableau AssociationsDSNAncetre
        /// </summary>
        /// <param name="idVersementOpsDSN">pointeur</param>
        IAssociationVersementOpsDSNToDSNAncetre GetFromAssociationsDSNAncetre(System.Guid idVersementOpsDSN);
        #endregion

        #region Methodes
        /// <summary>
        /// Flag le DSNAncetre avec le nouveau statut et envoi de flux si idexiste
        /// </summary>
        /// <param name="nouveauStatut">Statut du DSNAncetre à mettre à jour </param>
        /// <param name="avecEnvoiFlux">Si true envoi du flux à la plateforme </param>
        void FlagueStatut(StatutDSN nouveauStatut, bool avecEnvoiFlux);

        /// <summary>
        /// Envoi d'un flux sur la plateforme EDI
        /// </summary>
        /// <param name="flux">Flux à envoyer</param>
        /// <param name="errorContainer">Container d'erreur ESP (optionnel)</param>
        /// <param name="reel">Signifie que le flux est envoyé en réel</param>
        void EnvoiEDI(string flux, ref Valdera.Kernel.Core.UbiErrorContainer errorContainer, bool reel);
        
        /// <summary>
        /// Ajout de l'identifiant du fichier envoyé
        /// </summary>
        /// <param name="idEnvoi">Identifiant d'envoi</param>
        void AjouteIdEnvoi(string idEnvoi);

        /// <summary>
        /// Ajoute une alerte/avertissement au compteur de la DSN
        /// </summary>
        /// <param name="Origine"> Vrai s'il s'agit de controle Paie, Faux - controle DS</param>
        /// <param name="DateAlerte"> Date - heure de l'erreur </param>
        /// <param name="DateAvertissement"> Date - heure de l'avertissement </param>
        /// <param name="NbAlerte"> Nombre d'alertes </param>
        /// <param name="NbAvertissement"> Nombre d'avertissement </param>
        /// <param name="ErreurNonBloquante"> Anomalies non bloquantes </param>
        void AjouteAlerteAvertissement(
            bool Origine,
            Valdera.Kernel.DateTime.UbiTimestamp DateAlerte,
            Valdera.Kernel.DateTime.UbiTimestamp DateAvertissement, 
            int NbAlerte, 
            int NbAvertissement,
            int ErreurNonBloquante);

        #endregion
    }


    /// <summary>
    /// Classe modèle correspondant à l'ancêtre des DSN pour les fin de contrat (FCTU).
    /// </summary>
    public interface IDSNFinContrat : IDSNSignalementAncetre, IDSNAncetre
    {
        #region Propriétés
        
        /// <summary>
        /// Mois de paie d'imputation de la rémunération principale
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DateMoisPrincipalFctu { get; set; }
        #endregion
    }



    /// <summary>
    /// Conteneur des données issues des flux montants de DSN qui sont elles-mêmes composées de rubriques "DSN" et de groupes "DSN"
    /// </summary>
    public interface IDSNGroupe : IDSNGroupeAncetre
    {
        #region Propriétés

        /// <summary>
        /// Pointeur vers le groupe parent de la DSN
        /// </summary>
        System.Guid IdGroupeParent { get; set; }

        /// <summary>
        /// Code de la rubrique paie à l'origine du groupe DSN
        /// </summary>
        string CodeRubriquePaie { get; set; }

        /// <summary>
        /// Clé étrangère vers le pointeur de la DSN
        /// </summary>
        System.Nullable<System.Guid> IdDSN { get; set; }

		/// <summary>
		/// Référence du groupe parent contenu
		/// </summary>
		[Browsable(false)]
		IDSNGroupeAncetre DSNGroupeParent { get; set; }
        #endregion
    }
    

    /// <summary>
    /// Classe abstraite modélisant la partie commune des groupes ancêtres
    /// </summary>
    public interface IDSNGroupeAncetre : AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable
    {
        #region Propriétés

        /// <summary>
        /// Permet de conserver le numéro du groupe DSN
        /// </summary>
        string Numero { get; set; }

        /// <summary>
        /// Date de fin de période utile à la DSN
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate FinPeriode { get; set; }

        /// <summary>
        /// Début de la période utile à la DSN
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DebutPeriode { get; set; }

        /// <summary>
        /// Identifiant de l'objet paie à l'origine des données collectées
        /// </summary>
        System.Nullable<System.Guid> IdObjetPaie { get; set; }

        /// <summary>
        /// Clé textuelle à l'origine des données collectées (peut comporter jusqu'à 4 champs de 10 caractères)
        /// </summary>
        string Cle { get; set; }

        /// <summary>
        /// Permet de trier les groupes d'une même rubrique pour les traitements Goz
        /// par défaut la valeur 50 sera affecté à la création du groupe dans le générateur
        /// </summary>
        int Ordre { get; set; }

        /// <summary>
        /// Permet de connaître le status d'un groupe
        /// </summary>
        StatutGroupeDSN StatutGroupe { get; set; }

        /// <summary>
        /// Liste des entités DSNRubrique
        /// </summary>
        [Browsable(false)]
        UbiList<IDSNRubrique> DSNRubriques { get; }

        /// <summary>
        /// Retourne une entrée du tableau DSNRubriques
        /// </summary>
        /// <param name="numero">pointeur</param>
        IDSNRubrique GetFromDSNRubriques(string numero);

        /// <summary>
        /// Liste des entités DSNGroupe
        /// </summary>
        [Browsable(false)]
        UbiList<IDSNGroupe> DSNGroupes { get; }

        /// <summary>
        /// Retourne une entrée du tableau DSNGroupes
        /// </summary>
        /// <param name="numero">pointeur</param>
        /// <param name="debutPeriode">pointeur</param>
        /// <param name="finPeriode">pointeur</param>
        /// <param name="cle">pointeur</param>
        /// <param name="codeRubriquePaie">pointeur</param>
        /// <param name="instanceId">Clé</param>
        IDSNGroupe GetFromDSNGroupes(string numero, Valdera.Kernel.DateTime.UbiDate debutPeriode, Valdera.Kernel.DateTime.UbiDate finPeriode, string cle, string codeRubriquePaie, System.Guid instanceId);

        /// <summary>
        /// Versements "ouverts" en DSN
        /// </summary>
        [Browsable(false)]
        UbiList<IVersementOpsDSN> VersementsOpsDSN { get; }

        /// <summary>
        /// Retourne une entrée du tableau VersementsOpsDSN
        /// </summary>
        /// <param name="entiteAffectation">pointeur</param>
        /// <param name="typeOrganisme">pointeur</param>
        /// <param name="idOps">pointeur</param>
        /// <param name="debutPeriodeRattachement">pointeur</param>
        /// <param name="finPeriodeRattachement">pointeur</param>
        /// <param name="idDsnOrigine">pointeur</param>
        /// <param name="idCotisationEtablissementDSN">pointeur</param>
        /// <param name="idSalarie">pointeur</param>
        /// <param name="codeCotisation">pointeur</param>
        /// <param name="idEtablissementDeclarant">pointeur</param>
        IVersementOpsDSN GetFromVersementsOpsDSN(string entiteAffectation, AlteTra.Model.Dossier.TypeOrganismeEnum typeOrganisme, string idOps, Valdera.Kernel.DateTime.UbiDate debutPeriodeRattachement, Valdera.Kernel.DateTime.UbiDate finPeriodeRattachement, System.Guid idDsnOrigine, System.Nullable<System.Guid> idCotisationEtablissementDSN, System.Nullable<System.Guid> idSalarie, string codeCotisation, System.Nullable<System.Guid> idEtablissementDeclarant);
        #endregion
    }
    

    /// <summary>
    /// Conteneur des données issues des flux montants de DSN qui sont elles-mêmes composées de rubriques "DSN" et de groupes "DSN" spécifiques aux bénéficiaires
    /// </summary>
    public interface IDSNGroupeBeneficiaire : IDSNGroupeAncetre
    {
        #region Propriétés

        /// <summary>
        /// Pointeur vers la DSN associée
        /// </summary>
        System.Guid IdDSN { get; set; }

        /// <summary>
        /// Pointeur vers le bénéficiaire DADSU lié
        /// </summary>
        System.Guid IdBeneficiaireDADSU { get; set; }

        /// <summary>
        /// PK de la table AAAA AN 004
        /// </summary>
        System.Nullable<int> Millesime { get; set; }

        /// <summary>
        /// Liste des entités DSNSelectionHonoraire
        /// </summary>
        [Browsable(false)]
        UbiList<IDSNSelectionHonoraire> DSNSelectionHonoraires { get; }

        /// <summary>
        /// Retourne une entrée du tableau DSNSelectionHonoraires
        /// </summary>
        /// <param name="instanceId">pointeur</param>
        IDSNSelectionHonoraire GetFromDSNSelectionHonoraires(System.Guid instanceId);

		/// <summary>
		/// Conteneur
		/// </summary>
		[Browsable(false)]
		IDSNAncetre DSNAncetre { get; set; }
        #endregion
    }
    

    /// <summary>
    /// Conteneur des données issues des flux montants de DSN qui sont elles-mêmes composées de rubriques "DSN" et de groupes "DSN" spécifiques aux déclarations
    /// </summary>
    public interface IDSNGroupeDeclaration : IDSNGroupeAncetre
    {
        #region Propriétés

        /// <summary>
        /// Pointeur vers la DSN associée
        /// </summary>
        System.Guid IdDSN { get; set; }

        /// <summary>
        /// Pointeur vers le groupe DSN des établissements associés
        /// </summary>
        System.Nullable<System.Guid> IdDSNGroupeEtablissement { get; set; }

        /// <summary>
        /// Booléen traduisant le fait que le groupe n'a pas été déclaré en dépit de l'article 1 de l'arrêté "DSN"
        /// </summary>
        AlteTra.Model.DeclarationDADSU.DeclareEnum Declare { get; set; }

		/// <summary>
		/// Ajoute une occurrence non existante dans la liste des DSNGroupesSalaries
		/// </summary>
        /// <param name="dSNGroupeSalarie"> La colonne DSNGroupeSalarie de l'association</param>
		IAssociationDSNGroupeDeclarationDSNGroupeSalarie AddDSNGroupesSalaries(IDSNGroupeSalarie dSNGroupeSalarie);

        /// <summary>
        /// Groupes salariés (utilisé pour affichage)
        /// </summary>
        [Browsable(false)]
        UbiList<IDSNGroupeSalarie> DSNGroupesSalaries { get; }

        /// <summary>
        /// Liste des entités AssociationDSNGroupeDeclarationDSNGroupeSalarie
        /// </summary>
        [Browsable(false)]
        UbiList<IAssociationDSNGroupeDeclarationDSNGroupeSalarie> AssociationsDSNGroupeDeclarationDSNGroupeSalarie { get; }

        /// <summary>
        /// Retourne une entrée du tableau AssociationsDSNGroupeDeclarationDSNGroupeSalarie
        /// </summary>
        /// <param name="idDSNGroupeSalarie">pointeur</param>
        IAssociationDSNGroupeDeclarationDSNGroupeSalarie GetFromAssociationsDSNGroupeDeclarationDSNGroupeSalarie(System.Guid idDSNGroupeSalarie);

		/// <summary>
		/// Conteneur
		/// </summary>
		[Browsable(false)]
		IDSNAncetre DSN { get; set; }

		/// <summary>
		/// Conteneur
		/// </summary>
		[Browsable(false)]
		IDSNGroupeEtablissement DSNGroupeEtablissement { get; set; }
        #endregion
    }
    

    /// <summary>
    /// Permet de stocker l'envoi de la déclaration (identifiant)
    /// </summary>
    public interface IDSNGroupeEnvoi : IDSNGroupeAncetre
    {
        #region Propriétés

        /// <summary>
        /// Pointeur DSN associé
        /// </summary>
        System.Guid IdDSN { get; set; }

		/// <summary>
		/// Entité DSN associée
		/// </summary>
		[Browsable(false)]
		IDSNAncetre DSN { get; set; }
        #endregion
    }
    

    /// <summary>
    /// Conteneur des données issues des flux montants de DSN qui sont elles-mêmes composées de rubriques "DSN" et de groupes "DSN" spécifiques aux établissements
    /// </summary>
    public interface IDSNGroupeEtablissement : IDSNGroupeAncetre
    {
        #region Propriétés

        /// <summary>
        /// Pointeur vers la DSN associée
        /// </summary>
        System.Guid IdDSN { get; set; }

        /// <summary>
        /// Pointeur vers l'établissement lié
        /// </summary>
        System.Guid IdEtablissementDADSU { get; set; }

        /// <summary>
        /// Booléen traduisant le fait que le groupe n'a pas été déclaré en dépit de l'article 1 de l'arrêté "DSN"
        /// </summary>
        AlteTra.Model.DeclarationDADSU.DeclareEnum Declare { get; set; }

        /// <summary>
        /// Code établissement DADSU
        /// </summary>
        string CodeEtablissement { get; }

        /// <summary>
        /// Raison sociale établissement DADSU
        /// </summary>
        string RaisonSocialeEtablissement { get; }

        /// <summary>
        /// Liste des entités DSNGroupeDeclaration
        /// </summary>
        [Browsable(false)]
        UbiList<IDSNGroupeDeclaration> DSNGroupesDeclarations { get; }

        /// <summary>
        /// Retourne une entrée du tableau DSNGroupesDeclarations
        /// </summary>
        /// <param name="idDSN">Clé étrangère</param>
        /// <param name="instanceId">pointeur</param>
        IDSNGroupeDeclaration GetFromDSNGroupesDeclarations(System.Guid idDSN, System.Guid instanceId);

		/// <summary>
		/// Entité DSN associée
		/// </summary>
		[Browsable(false)]
		IDSNAncetre DSN { get; set; }

		/// <summary>
		/// EtablissementDADSU
		/// </summary>
		[Browsable(false)]
		AlteTra.Model.DeclarationDADSU.IEtablissementDADSU EtablissementDADSU { get; set; }
        #endregion
    }
    

    /// <summary>
    /// Valeur proposée à la saisie
    /// </summary>
    public interface IDSNGroupeSaisie
    {
        #region Propriétés

        /// <summary>
        /// Data items offered for entry in this group. The list is get-only, so callers fill or
        /// read the returned list and cannot replace it.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<IDSNRubriqueSaisie> Rubriques { get; }

        /// <summary>
        /// Group types nested under this group. Each IDSNTypeGroupeSaisie holds its own Groupes
        /// list, so entry screens form a tree: group, then group type, then groups again.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<IDSNTypeGroupeSaisie> TypeGroupes { get; }

        /// <summary>
        /// Numero de groupe
        /// </summary>
        string Numero { get; }

        /// <summary>
        /// Display label of the group. It is read-only, like Numero.
        /// </summary>
        string Libelle { get; }

        /// <summary>
        /// Nature
        /// </summary>
        string Nature { get; }

        /// <summary>
        /// Display label that goes with the Nature code above. It is read-only.
        /// </summary>
        string LibelleNature { get; }

        /// <summary>
        /// identifiant de la valeur du montant 1
        /// </summary>
        Nullable<System.Int64> Montant1Domaine { get; set; }

        /// <summary>
        /// valeur du montant 1 déclarée
        /// </summary>
        Object Montant1Stocke { get; set; }

        /// <summary>
        /// valeur du montant 1 déclarée
        /// </summary>
        Valdera.Kernel.Core.UbiVariant Montant1 { get; set; }

        /// <summary>
        /// identifiant de la valeur du montant 2
        /// </summary>
        Nullable<System.Int64> Montant2Domaine { get; set; }

        /// <summary>
        /// valeur du montant 2 déclarée
        /// </summary>
        Object Montant2Stocke { get; set; }

        /// <summary>
        /// valeur du montant 2 déclarée
        /// </summary>
        Valdera.Kernel.Core.UbiVariant Montant2 { get; set; }

        /// <summary>
        /// identifiant de la valeur du montant 3
        /// </summary>
        Nullable<System.Int64> Montant3Domaine { get; set; }

        /// <summary>
        /// valeur du montant 3 déclarée
        /// </summary>
        Object Montant3Stocke { get; set; }

        /// <summary>
        /// valeur du montant 3 déclarée
        /// </summary>
        Valdera.Kernel.Core.UbiVariant Montant3 { get; set; }

        /// <summary>
        /// identifiant de la valeur du montant 4
        /// </summary>
        Nullable<System.Int64> Montant4Domaine { get; set; }

        /// <summary>
        /// valeur du montant 4 déclarée
        /// </summary>
        Object Montant4Stocke { get; set; }

        /// <summary>
        /// valeur du montant 4 déclarée
        /// </summary>
        Valdera.Kernel.Core.UbiVariant Montant4 { get; set; }

        /// <summary>
        /// identifiant de la valeur du montant 5
        /// </summary>
        Nullable<System.Int64> Montant5Domaine { get; set; }

        /// <summary>
        /// valeur du montant 5 déclarée
        /// </summary>
        Object Montant5Stocke { get; set; }

        /// <summary>
        /// valeur du montant 5 déclarée
        /// </summary>
        Valdera.Kernel.Core.UbiVariant Montant5 { get; set; }

        /// <summary>
        /// Read-only label for the group.
        /// </summary>
        string Label { get; }

        /// <summary>
        /// Nombre de montants (non vide) parmi les 5 montants possibles
        /// </summary>
        int NbMontants { get; }

        /// <summary>
        /// Caption for Montant1. Each of the five amounts has the same three members: the domain
        /// identifier, the stored object and the UbiVariant value. Each also has its own caption.
        /// </summary>
        string LibelleMontant1 { get; }

        /// <summary>
        /// Caption for Montant2. It is read-only, like the other amount captions.
        /// </summary>
        string LibelleMontant2 { get; }

        /// <summary>
        /// Caption for Montant3. It is read-only.
        /// </summary>
        string LibelleMontant3 { get; }

        /// <summary>
        /// Caption for Montant4. It is read-only.
        /// </summary>
        string LibelleMontant4 { get; }

        /// <summary>
        /// Caption for Montant5. The fixed count of five matches the range that NbMontants counts
        /// over.
        /// </summary>
        string LibelleMontant5 { get; }

		/// <summary>
		/// Read-only group descriptor of type DSNRubriqueGroupePaie tied to this entry group.
		/// </summary>
		DSNRubriqueGroupePaie GroupeDSN { get; }

		/// <summary>
		/// Read-only descriptor of type DSNRubriqueGroupeNaturePaie tied to this entry group.
		/// </summary>
		DSNRubriqueGroupeNaturePaie GroupeNatureDADSU { get; }

		/// <summary>
		/// Read-only text that, by its name, joins the group's keys and its label.
		/// </summary>
		string ClesEtLibelle { get; }

        #endregion
    }


    /// <summary>
    /// Conteneur des données issues des flux montants de DSN qui sont elles-mêmes composées de rubriques "DSN" et de groupes "DSN" spécifiques aux salariés
    /// </summary>
    public interface IDSNGroupeSalarie : IDSNGroupeAncetre
    {
        #region Propriétés

		/// <summary>
		/// Pointeur vers la DSN associée
		/// </summary>
		System.Guid IdDSN { get; set; }

		/// <summary>
		/// Pointeur vers le salarié lié
		/// </summary>
		System.Guid IdSalarieDADSU { get; set; }

		/// <summary>
		/// Booléen traduisant le fait que le groupe n'a pas été déclaré en dépit de l'article 1 de l'arrêté "DSN"
		/// </summary>
		AlteTra.Model.DeclarationDADSU.DeclareEnum Declare { get; set; }

		/// <summary>
		/// Code salarié DADSU
		/// </summary>
		string CodeSalarie { get; }

		/// <summary>
		/// Nom salarié DADSU
		/// </summary>
		string NomSalarie { get; }

		/// <summary>
		/// Prenom salarié DADSU
		/// </summary>
		string PrenomSalarie { get; }

		/// <summary>
		/// Ne pas envoyer ce salarié
		/// </summary>
		bool NePasEnvoyer { get; set; }

        /// <summary>
        /// Liste des entités DSNGroupeSalarieContratTravail
        /// </summary>
        [Browsable(false)]
        UbiList<IDSNGroupeSalarieContratTravail> DSNGroupesSalarieContratTravail { get; }

        /// <summary>
        /// Retourne une entrée du tableau DSNGroupesSalarieContratTravail
        /// </summary>
        /// <param name="instanceId">pointeur</param>
        IDSNGroupeSalarieContratTravail GetFromDSNGroupesSalarieContratTravail(System.Guid instanceId);

		/// <summary>
		/// Référence vers la DSN
		/// </summary>
		[Browsable(false)]
		AlteTra.Model.DeclarationDSN.IDSNAncetre DSN { get; set; }

		/// <summary>
		/// SalarieDADSU
		/// </summary>
		[Browsable(false)]
		AlteTra.Model.DeclarationDADSU.ISalarieDADSU SalarieDADSU { get; set; }

		/// <summary>
		/// Ajoute une occurrence non existante dans la liste des DSNGroupesDeclarations
		/// </summary>
        /// <param name="dSNGroupeDeclaration"> La colonne DSNGroupeDeclaration de l'association</param>
		IAssociationDSNGroupeDeclarationDSNGroupeSalarie AddDSNGroupesDeclarations(IDSNGroupeDeclaration dSNGroupeDeclaration);

        /// <summary>
        /// Les classeurs DSNGroupeDeclaration associés
        /// </summary>
        [Browsable(false)]
        UbiList<IDSNGroupeDeclaration> DSNGroupesDeclarations { get; }

        /// <summary>
        /// Liste des entités AssociationDSNGroupeDeclarationDSNGroupeSalarie
        /// </summary>
        [Browsable(false)]
        UbiList<IAssociationDSNGroupeDeclarationDSNGroupeSalarie> AssociationsDSNGroupeDeclarationDSNGroupeSalarie { get; }

        /// <summary>
        /// Retourne une entrée du tableau AssociationsDSNGroupeDeclarationDSNGroupeSalarie
        /// </summary>
        /// <param name="idDSNGroupeDeclaration">pointeur</param>
        IAssociationDSNGroupeDeclarationDSNGroupeSalarie GetFromAssociationsDSNGroupeDeclarationDSNGroupeSalarie(System.Guid idDSNGroupeDeclaration);
        #endregion
    }


    /// <summary>
    /// Conteneur des données issues des fctu en mensuelle qui sont elles-mêmes composées de rubriques "DSN" et de groupes "DSN" spécifiques aux absences
    /// </summary>
    public interface IDSNGroupeSalarieAbsence : IDSNGroupeAncetre
    {
        #region Propriétés

        /// <summary>
        /// Pointeur vers le générateur pour la liaison avec les informations de DSNRubrique
        /// </summary>
        System.Guid IdDSNGroupeSalarieContratTravail { get; set; }

        /// <summary>
        /// Date de debut d'absence
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DateDebut { get; set; }

        /// <summary>
        /// Date de fin d'absence
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DateFin { get; set; }

        /// <summary>
        /// Motif
        /// </summary>
        string Motif { get; set; }

        /// <summary>
        /// Exclu / Non Exclu
        /// </summary>
        bool Exclu
        {
            get;
            set;
        }

        /// <summary>
        /// Date de validité
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DateValidite { get; set; }

        /// <summary>
        /// Durée
        /// </summary>
        decimal Duree { get; set; }

		/// <summary>
		/// DSNGroupeSalarieContratTravail
		/// </summary>
		[Browsable(false)]
		IDSNGroupeSalarieContratTravail DSNGroupeSalarieContratTravail { get; set; }
        #endregion
    }
    

    /// <summary>
    /// Conteneur des données issues des fctu en mensuelle qui sont elles-mêmes composées de rubriques "DSN" et de groupes "DSN" spécifiques aux contrats de travail d'un salarié
    /// </summary>
    public interface IDSNGroupeSalarieContratTravail : IDSNGroupeAncetre
    {
        #region Propriétés

        /// <summary>
        /// Pointeur vers le générateur pour la liaison avec les informations de DSNRubrique
        /// </summary>
        System.Guid IdDSNGroupeSalarie { get; set; }

        /// <summary>
        /// Date de debut de contrat de travail
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DateDebut { get; set; }

        /// <summary>
        /// Date de fin previsionnelle de contrat de travail
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DateFinPrevisionnelle { get; set; }

		/// <summary>
		/// Non déclaré
		/// </summary>
		bool Exclu
		{
			get;
			set;
		}

        /// <summary>
        /// Liste des entités DSNGroupeSalarieAbsence
        /// </summary>
        [Browsable(false)]
        UbiList<IDSNGroupeSalarieAbsence> DSNGroupeSalarieAbsences { get; }

        /// <summary>
        /// Retourne une entrée du tableau DSNGroupeSalarieAbsences
        /// </summary>
        /// <param name="instanceId">pointeur</param>
        IDSNGroupeSalarieAbsence GetFromDSNGroupeSalarieAbsences(System.Guid instanceId);

		/// <summary>
		/// DSNGroupeSalarie
		/// </summary>
		[Browsable(false)]
		IDSNGroupeSalarie DSNGroupeSalarie { get; set; }
        #endregion
    }
    

    /// <summary>
    /// Classe modèle correspondant aux enregistrements de Cascade des tables ESPDSN_t_DSN pour les DSN mensuelles.
    /// </summary>
    public interface IDSNMensuelle : IDSNAncetre
    {
        #region Propriétés

        /// <summary>
        /// Pointeur vers l'établissement rattaché à la DSN
        /// </summary>
        System.Guid IdEtablissement { get; set; }

        /// <summary>
        /// Numéro de la fraction
        /// </summary>
        int NumeroFraction { get; set; }

        /// <summary>
        /// Nombre de fractions de la DSN.
        /// </summary>
        int NombreFractions { get; set; }

        /// <summary>
        /// Identifiant de la première fraction de la DSN.
        /// </summary>
        System.Nullable<System.Guid> IdDSNPremiereFraction { get; set; }

        /// <summary>
        /// Fractionnement autorisé.
        /// </summary>
        bool FractionnementAutorise { get; }

        /// <summary>
        /// Type de champ déclaré.
        /// </summary>
        ChampDeclarationDSN ChampDeclaration { get; set; }

        /// <summary>
        /// Reprise de l'historique.
        /// </summary>
        bool RepriseHistorique { get; set; }

        /// <summary>
        /// DSN/DUE mensuelle déclarée au cours des deux derniers exercices (au 1er janvier de l'année N).
        /// </summary>
        System.Nullable<System.Guid> IdDSNReferenceReprise { get; set; }

        /// <summary>
        /// Date d’exigibilité des cotisations ou contributions sociales fixée par l'établissement
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DateEcheance { get; set; }

        /// <summary>
        /// Nombre de salariés de l'établissement concernés par la DSN
        /// </summary>
        int NbSalaries { get; set; }

        /// <summary>
        /// Nombre de déclaration de contrat de travail concernées du mois
        /// </summary>
        int NbContratTravail { get; set; }

        /// <summary>
        /// Nombre de déclaration de contrat à durée indéterminée concernées du mois
        /// </summary>
        int NbContratCDI { get; set; }

        /// <summary>
        /// Nombre de déclaration de contrat à durée déterminée concernées du mois
        /// </summary>
        int NbContratCDD { get; set; }

        /// <summary>
        /// Nombre de déclaration de contrat de stagiaire concernées du mois
        /// </summary>
        int NbContratStagiaire { get; set; }

        /// <summary>
        /// Nombre de déclaration de contrat d’apprentissage concernées du mois
        /// </summary>
        int NbContratApprenti { get; set; }

        /// <summary>
        /// Nombre de déclaration d’entrée de salarié en mois principal de paie
        /// </summary>
        int NbEntreeMois { get; set; }

        /// <summary>
        /// Nombre de déclaration de fin de contrat du mois
        /// </summary>
        int NbContratFinMois { get; set; }

        /// <summary>
        /// Nombre d'arrêts de travail du mois
        /// </summary>
        int NbArretTravailMois { get; set; }

        /// <summary>
        /// Nombre de suspensions de contrat du mois
        /// </summary>
        int NbSuspensionContratMois { get; set; }

        /// <summary>
        /// Nombre de bordereaux récapitulatifs de déclaration relevant de la compétence du Centre national de traitement - organismes de protection sociale (substitution d’organisme pour l’URSSAF)
        /// </summary>
        int NbBordereauxUrssaf { get; set; }

        /// <summary>
        /// Nombre d’occurrences du groupe de données "Versement individualisé organisme de protection sociale" (substitution d’organisme pour l’URSSAF)
        /// </summary>
        int NbVersementUrssaf { get; set; }

        /// <summary>
        /// Liste des codes prévoyance de l'établissement
        /// </summary>
        string PrevoyanceCode { get; set; }

        /// <summary>
        /// Liste des codes retraite complémentaire de l'établissement
        /// </summary>
        string RetraiteComplementaireCode { get; set; }

        /// <summary>
        /// Liste avec tiret séparant des codes de caisses d'un organisme pour toutes les branches confondues et toutes les associations DSN
        /// </summary>
        string CaissesBordereaux { get; set; }

        /// <summary>
        /// Liste avec tiret séparant des codes de caisses d'un organisme pour toutes les branches confondues n'ayant pas d'association DSN
        /// </summary>
        string Caisses { get; set; }

        /// <summary>
        /// Liste avec tiret séparant des codes de caisses d'un organisme pour toutes les branches confondues ayant une association DSN et sachant que des versements individualisés ont été déclares pour les salariés
        /// </summary>
        string CaissesVersements { get; set; }

        /// <summary>
        /// Liste avec tiret séparant des codes de caisses d'un organisme pour toutes les branches confondues ayant une association DSN et sachant que des versements par composants ont été déclares pour les salariés
        /// </summary>
        string CaissesVersementComposants { get; set; }

        /// <summary>
        /// Statut PAS de la DSN
        /// </summary>
        AlteTra.Model.Dossier.StatutPAS StatutPAS { get; set; }

        /// <summary>
        /// Flag pour savoir si une DSN provient d'un PASRAU ou non
        /// </summary>
        bool EstPASRAU { get; set; }

        /// <summary>
        /// Version PASRAU utilisée pour la déclaration
        /// </summary>
        VersionPASRAU VersionPASRAU { get; set; }

        /// <summary>
        /// Nature PASRAU utilisée pour la déclaration
        /// </summary>
        NaturePASRAU NaturePASRAU { get; set; }

        /// <summary>
        /// Liste des entités DSNMensuelle
        /// </summary>
        [Browsable(false)]
        UbiList<IDSNMensuelle> DSNAutresFractions { get; }

        /// <summary>
        /// Retourne une entrée du tableau DSNAutresFractions
        /// </summary>
        /// <param name="instanceId">pointeur</param>
        IDSNMensuelle GetFromDSNAutresFractions(System.Guid instanceId);

		/// <summary>
		/// DSNPremiereFraction
		/// </summary>
		[Browsable(false)]
		IDSNMensuelle DSNPremiereFraction { get; set; }
        #endregion
    }
    

    /// <summary>
    /// Elément de données fils dans la structure de la DSN
    /// </summary>
    public interface IDSNRubrique : AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable
    {
        #region Propriétés

        /// <summary>
        /// Numéro de la rubrique DSN
        /// </summary>
        string Numero { get; set; }

        /// <summary>
        /// Valeur de la rubrique DSN
        /// </summary>
        string Valeur { get; set; }

        /// <summary>
        /// Valeur déclarée
        /// </summary>
        string ValeurInitiale{ get; set; }

        /// <summary>
        /// Statut d'initialisation de la rubrique
        /// </summary>
        bool Initialisee { get; set; }

        /// <summary>
        /// Origine de la valeur
        /// </summary>
        AlteTra.Model.DeclarationDADSU.OrigineValeurDADSU OrigineValeur{ get; set; }

        /// <summary>
        /// Pointeur vers le groupe parent de la rubrique DSN
        /// </summary>
        System.Guid IdGroupeParent { get; set; }

        /// <summary>
        /// Code de la rubrique paie à l'origine de la rubrique DSN
        /// </summary>
        string CodeRubriquePaie { get; set; }

        /// <summary>
        /// Début de la période utile à la DSN
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DebutPeriode { get; set; }

        /// <summary>
        /// Date de fin de période utile à la DSN
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate FinPeriode { get; set; }

		/// <summary>
		/// Booléen permettant de forcer les montants à 0 non vide
		/// </summary>
		bool ForceMontantZeroNonVide
		{
			get;
			set;
		}

        /// <summary>
        /// Clé DSN
        /// </summary>
        System.Nullable<System.Guid> IdDSN { get; set; }

		/// <summary>
		/// Groupe parent de la rubrique
		/// </summary>
		[Browsable(false)]
		IDSNGroupeAncetre DSNGroupeParent { get; set; }
        #endregion
    }
    

    /// <summary>
    /// Valeur saisie
    /// </summary>
    public interface IDSNRubriqueSaisie
    {
        #region Propriétés

        /// <summary>
        /// Code rubrique 
        /// </summary>
        string Numero { get; }

        /// <summary>
        /// Display label of the data item. It is read-only, like Numero.
        /// </summary>
        string Libelle { get; }

        /// <summary>
        /// Domain identifier of the value. It follows the same three-member shape as the MontantN
        /// members of IDSNGroupeSaisie, with a domain, a stored object and a UbiVariant value.
        /// </summary>
        Nullable<System.Int64> ValeurDomaine { get; set; }

        /// <summary>
        /// Stored form of the value, typed as Object.
        /// </summary>
        Object ValeurStockee { get; set; }

        /// <summary>
        /// Value as a UbiVariant. It sits beside ValeurStockee, so a change to one form should be
        /// checked against the other.
        /// </summary>
        Valdera.Kernel.Core.UbiVariant Valeur { get; set; }

        /// <summary>
        /// Read-only label of the table linked to the value.
        /// </summary>
        string LibelleTable { get; }

		/// <summary>
		/// Read-only descriptor of type DSNRubriqueDonneePaie for this data item.
		/// </summary>
		DSNRubriqueDonneePaie RubriqueDSN { get; }
        #endregion
    }

    /// <summary>
    /// Sélection des honoraires à déclarer pour les bénéfciaires
    /// </summary>
    public interface IDSNSelectionHonoraire : AlteTra.Model.DeclarationDADSU.IHonoraireValeurDADSU
    {
        #region Propriétés

        /// <summary>
        /// Pointeur vers l'honoraire
        /// </summary>
        System.Guid IdHonoraireDADSU { get; set; }

        /// <summary>
        /// Pointeur vers le groupe parent
        /// </summary>
        System.Guid IdDSNGroupeBeneficiaire { get; set; }

        /// <summary>
        /// Non déclaré
        /// </summary>
        AlteTra.Model.DeclarationDADSU.DeclareEnum Declare { get; set; }

        /// <summary>
        /// Clé de groupe ancêtre DSN dupliquée
        /// </summary>
        System.Guid IdDSN { get; set; }

        /// <summary>
        /// Millésime
        /// </summary>
        System.Nullable<int> Millesime { get; set; }

		/// <summary>
		/// Groupe bénéficiaire qui contient l'honoraire
		/// </summary>
		[Browsable(false)]
		IDSNGroupeBeneficiaire DSNGroupeBeneficiaire { get; set; }
        #endregion
    }
    

    /// <summary>
    /// Classe modèle correspondant aux enregistrements de Cascade des tables ESPDSN_t_DSN pour les DSN concernant le signalement (intermittent du spectacle intènérant, DPAE).
    /// </summary>
    public interface IDSNSignalementAncetre : IDSNAncetre
    {
        #region Propriétés

        /// <summary>
        /// Pointeur sur le salarié de l'événement.
        /// </summary>
        System.Guid IdSalarie { get; set; }

        /// <summary>
        /// Pointeur sur l'événement associé.
        /// </summary>
        System.Guid IdSalarieEvenementDSN { get; set; }
        #endregion
    }

    /// <summary>
    /// Group type shown on entry screens. It holds the groups entered for this type and sets how
    /// they are displayed.
    /// </summary>
    public interface IDSNTypeGroupeSaisie
    {
        #region Propriétés
        /// <summary>
        /// Mode d'affichage des groupes saisis
        /// </summary>
        AlteTra.Model.DeclarationDADSU.TypeAffichageGroupeDADSU TypeAffichageGroupe { get; set; }

        /// <summary>
        /// Informations collectées à la saisie
        /// </summary>
        Valdera.Kernel.Collections.UbiList<IDSNGroupeSaisie> Groupes { get; }

        /// <summary>
        /// Number of the group type. It is read-only.
        /// </summary>
        string Numero { get; }

        /// <summary>
        /// Display label of the group type. It is read-only.
        /// </summary>
        string Libelle { get; }
        #endregion
    }
}
