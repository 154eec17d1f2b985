using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using System;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDADSU
{
    /// <summary>
    /// Interface de la classe métier DADSU.
    /// </summary>
    public interface IDADSU : IPaieTransactable
	{
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// La date de début.
        /// </summary>
        UbiDate DateDebut { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// La date de fin.
        /// </summary>
        UbiDate DateFin { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// La version.
        /// </summary>
        VersionDADSU Version { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Le statut.
        /// </summary>
        StatutDADSU Statut { get; set; }
        /// <summary>
        /// Libellé.
        /// </summary>
        string Libelle { get; }
        /// <summary>
        /// Message.
        /// </summary>
        MessageDADSU Message { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Le type de déclaration.
        /// </summary>
        TypeDeclarationDADSU TypeDeclaration { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id du salarié.
        /// </summary>
        Nullable<Guid> IdSalarie { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Numéro de fraction.
        /// </summary>
        int NumeroFraction { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Périodicité.
        /// </summary>
        PeriodiciteDADSU Periodicite { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Nombre de fractions.
        /// </summary>
        int NombreFractions { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Date de début corrective.
        /// </summary>
        UbiDate DateDebutCorrective { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Date de fin corrective.
        /// </summary>
        UbiDate DateFinCorrective { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Numéro d'ordre.
        /// </summary>
        int NumeroOrdre { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Permet de vérifier si la DADSU est initialisée ou non.
        /// </summary>
        bool Initialisee { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id de la DADSU précédente.
        /// </summary>
        Nullable<Guid> IdDADSUPrecedente { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Indique si la DADSU est nouvelle en IHM.
        /// </summary>
        bool UI_Nouvelle { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Indique si la DADSU est terminée en IHM.
        /// </summary>
        bool UI_Terminee { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id de l'établissement de la DADSU.
        /// </summary>
        Nullable<Guid> IdEtablissement { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id de la 1ère fraction de la DADSU.
        /// </summary>
        Nullable<Guid> IdDADSUPremiereFraction { get; set; }
        /// <summary>
        /// Description de la DADSU.
        /// </summary>
        string Description { get; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Indique si on veut calculer les honoraires ou non.
        /// </summary>
        bool AvecHonoraires { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Version interne de la DADSU.
        /// </summary>
        int VersionInterne { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Indique si la DADSU a été importée ou non.
        /// </summary>
        bool ImportV08R10 { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Indique si le fichier a été stocké ou non.
        /// </summary>
        bool EnvoiNonStocke { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// La date de fin de contrat pour l'AED.
        /// </summary>
        UbiDate AEDDateFinContrat { get; set; }
        /// <summary>
        /// Matricule salarié.
        /// </summary>
        string MatriculeSalarie { get; }
        /// <summary>
        /// Nom salarié.
        /// </summary>
        string NomSalarie { get; }
        /// <summary>
        /// Prénom salarié.
        /// </summary>
        string PrenomSalarie { get; }
        /// <summary>
        /// Heure de création de la DADSU.
        /// </summary>
        UbiTime HeureCreation { get; set; }
        /// <summary>
        /// Heure de dernière modification de la DADSU.
        /// </summary>
        UbiTime HeureModification { get; set; }
        /// <summary>
        /// Date d'envoi de la DADSU.
        /// </summary>
        UbiDate DateEnvoi { get; set; }
        /// <summary>
        /// Heure d'envoi de la DADSU.
        /// </summary>
        UbiTime HeureEnvoi { get; set; }
        /// <summary>
        /// Propriété correspondant à l'année de la norme de la déclaration.
        /// </summary>
        int NormeAnnee { get; }
        /// <summary>
        /// Propriété correspondant au libellé de la norme de la déclaration.
        /// </summary>
        string NormeLibelle { get; }
        /// <summary>
        /// Motif de rupture pour l'AED.
        /// </summary>
        string AEDMotifRupture { get; set; }
        /// <summary>
        /// Date de notification de la rupture pour l'AED.
        /// </summary>
        UbiDate AEDDateNotificationRupture { get; set; }
        /// <summary>
        /// Type du 1er préavis pour l'AED.
        /// </summary>
        string AEDPreavis1_Type { get; set; }
        /// <summary>
        /// Début du 1er préavis pour l'AED.
        /// </summary>
        UbiDate AEDPreavis1_Debut { get; set; }
        /// <summary>
        /// Fin du 1er préavis pour l'AED.
        /// </summary>
        UbiDate AEDPreavis1_Fin { get; set; }
        /// <summary>
        /// Date d'engagement du licenciement pour l'AED.
        /// </summary>
        UbiDate AEDDateEngagementLicenciement { get; set; }
        /// <summary>
        /// Versement d'une indemnité transactionnelle pour l'AED.
        /// </summary>
        Nullable<bool> AEDVersementIndemniteTransactionnelle { get; set; }
        /// <summary>
        /// Motif de dépôt.
        /// </summary>
        string MotifDepot { get; set; }

        // Hidden properties
        /// <summary>
        /// Liste DADSURubrique.
        /// </summary>
        [Browsable(false)]
        UbiList<IDADSURubrique> DADSURubriques { get; }
        /// <summary>
        /// Méthode permettant de récupérer un DADSURubrique en fonction de critères.
        /// </summary>
        /// <param name="position"></param>
        /// <param name="instanceId"></param>
        /// <returns>DADSURubrique</returns>
        IDADSURubrique GetFromDADSURubriques(string position, Guid instanceId);
        /// <summary>
        /// Méthode permettant de supprimer toutes les DADSURubrique.
        /// </summary>
        void DeleteAllDADSURubriques();
        /// <summary>
        /// Salarié en cours d'analyse.
        /// </summary>
        [Browsable(false)]
        ISalarie Salarie { get; set; }
        /// <summary>
        /// Ajout d'un DADSUSalarie.
        /// </summary>
        /// <param name="salarieDADSU"></param>
        /// <returns>DADSUSalarie</returns>
        IDADSUSalarie AddSalariesDADSU(ISalarieDADSU salarieDADSU);
        /// <summary>
        /// Liste pour les salariés virtuels.
        /// </summary>
        [Browsable(false)]
        UbiList<ISalarieDADSU> SalariesDADSU { get; }
        /// <summary>
        /// Liste DADSUSalarie.
        /// </summary>
        [Browsable(false)]
        UbiList<IDADSUSalarie> DADSUSalaries { get; }
        /// <summary>
        /// Méthode permettant de récupérer un DADSUSalarie en fonction de l'Id.
        /// </summary>
        /// <param name="idSalarieDADSU"></param>
        /// <returns>DADSUSalarie</returns>
        IDADSUSalarie GetFromDADSUSalaries(Guid idSalarieDADSU);
        /// <summary>
        /// Ajout d'un DADSUEtablissement.
        /// </summary>
        /// <param name="etablissementDADSU"></param>
        /// <returns>DADSUEtablissement</returns>
        IDADSUEtablissement AddEtablissementsDADSU(IEtablissementDADSU etablissementDADSU);
        /// <summary>
        /// Liste pour les établissements virtuels.
        /// </summary>
        [Browsable(false)]
        UbiList<IEtablissementDADSU> EtablissementsDADSU { get; }
        /// <summary>
        /// Liste DADSUEtablissement.
        /// </summary>
        [Browsable(false)]
        UbiList<IDADSUEtablissement> DADSUEtablissements { get; }
        /// <summary>
        /// Méthode permettant de récupérer un DADSUEtablissement en fonction de l'Id.
        /// </summary>
        /// <param name="idEtablissementDADSU"></param>
        /// <returns>DADSUEtablissement</returns>
        IDADSUEtablissement GetFromDADSUEtablissements(Guid idEtablissementDADSU);

        // Hidden properties
        /// <summary>
        /// Correspond à la DADSU suivante à celle en cours d'analyse.
        /// </summary>
        [Browsable(false)]
        IDADSU DADSUSuivante { get; set; }
        // Hidden properties
        /// <summary>
        /// Liste DADSU.
        /// </summary>
        [Browsable(false)]
        UbiList<IDADSU> DADSUAutresFractions { get; }
        /// <summary>
        /// Méthode permettant de récupérer un DADSU en fonction de l'Id.
        /// </summary>
        /// <param name="instanceId"></param>
        /// <returns>DADSU</returns>
        IDADSU GetFromDADSUAutresFractions(Guid instanceId);
        /// <summary>
        /// Liste DADSUGroupe.
        /// </summary>
        [Browsable(false)]
        UbiList<IDADSUGroupe> DADSUGroupes { get; }
        /// <summary>
        /// Méthode permettant de récupérer un DADSUGroupe en fonction de critères.
        /// </summary>
        /// <param name="numero"></param>
        /// <param name="cle"></param>
        /// <returns>DADSUGroupe</returns>
        IDADSUGroupe GetFromDADSUGroupes(string numero, string cle);
        /// <summary>
        /// Méthode permettant de supprimer toutes les DADSUGroupe.
        /// </summary>
        void DeleteAllDADSUGroupes();

        /// <summary>
        /// Ajout d'un DADSUHonoraireDeclare.
        /// </summary>
        /// <param name="honoraireDADSU"></param>
        /// <returns>DADSUHonoraireDeclare</returns>
        IDADSUHonoraireDeclare AddHonoraireDADSUs(IHonoraireDADSU honoraireDADSU);
        /// <summary>
        /// Liste DADSUHonoraireDeclare virtuels.
        /// </summary>
        [Browsable(false)]
        UbiList<IHonoraireDADSU> HonoraireDADSUs { get; }
        /// <summary>
        /// Liste DADSUHonoraireDeclare.
        /// </summary>
        [Browsable(false)]
        UbiList<IDADSUHonoraireDeclare> DADSUHonorairesDeclares { get; }
        /// <summary>
        /// Méthode permettant de récupérer un DADSUHonoraireDeclare en fonction de critères.
        /// </summary>
        /// <param name="idHonoraireDADSU"></param>
        /// <returns>DADSUHonoraireDeclare</returns>
        IDADSUHonoraireDeclare GetFromDADSUHonorairesDeclares(Guid idHonoraireDADSU);

        // Hidden properties
        /// <summary>
        /// Correspond à la DADSU précédente à celle en cours d'analyse.
        /// </summary>
        [Browsable(false)]
        IDADSU DADSUPrecedente { get; set; }
        // Hidden properties
        /// <summary>
        /// Correspond à la 1ère fraction de la DADSU.
        /// </summary>
        [Browsable(false)]
        IDADSU DADSUPremiereFraction { get; set; }

        /// <summary>
        /// Méthode pour faire l'envoi EDI des NIR.
        /// </summary>
        /// <param name="flux"></param>
        /// <param name="errorContainer"></param>
        /// <param name="reel"></param>
        void EnvoiEDI(string flux, ref UbiErrorContainer errorContainer, bool reel);
        /// <summary>
        /// Permet de flaguer le statut de la DADSU.
        /// </summary>
        /// <param name="nouveauStatut"></param>
        /// <param name="avecEnvoiFlux"></param>
        void FlagueStatut(StatutDADSU nouveauStatut, bool avecEnvoiFlux);
        /// <summary>
        /// Ajout de l'Id d'envoi dans le message.
        /// </summary>
        /// <param name="idEnvoi"></param>
        void AjoutIdEnvoi(string idEnvoi);
    }
}
