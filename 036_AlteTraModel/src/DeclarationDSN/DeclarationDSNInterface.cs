/*
 * Declares the property and lookup contracts for DSN-related persisted records: send identifiers,
 * per-establishment settings (CVAE dates, declared contact, bank details, payments), control
 * reports, employee events, share, option and subscription grants, employment contracts, and OPS
 * payments. Most interfaces derive from IPaieTransactable, and the four event kinds (data priming,
 * work stoppage, unemployment without break, contract end) share ISalarieEvenementDSN, which ties
 * each event to an ISalarieDADSU through both an id and an association. Related records are linked
 * in pairs, a Guid key next to a navigation property, and child collections are exposed read-only
 * with a GetFrom lookup beside them. Several members use the enumerations
 * NatureAmorcageDonneesDSN, MotifArretTravailDSN and OptionCodeContexte.
 */
using System;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Declarations;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Dossier;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// Records an identifier sent for a DSN, with its instance Guid, a creation timestamp and the
    /// DSN ancestor it belongs to.
    /// </summary>
    public interface IIdentifiantEnvoi : IPaieTransactable
    {
        System.String Identifiant
        {
            get;
            set;
        }

        /// <summary>
        /// Not nullable, so every identifier record carries an instance Guid, even if it is only
        /// Guid.Empty.
        /// </summary>
        System.Guid InstanceIdDSN { get; set; }

        UbiTimestamp CreationStamp
        {
            get;
            set;
        }

        /// <summary>
        /// Browsable(false) keeps this association out of designers and property grids; only the
        /// scalar members show there.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        IDSNAncetre DSNAncetre { get; set; }
    }

    /// <summary>
    /// Holds a validity window given by two UbiDate bounds; nothing in the contract enforces
    /// DateDebut before DateFin.
    /// </summary>
    public interface IParametrageDSNCVAE : IPaieTransactable
    {
        UbiDate DateDebut
        {
            get;
            set;
        }

        UbiDate DateFin
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Chooses the declared contact, either the emitter (PrendreEmetteur) or another contact
    /// referenced by IdAutreContactDeclare.
    /// </summary>
    public interface IParametrageDSNContactDeclare : IPaieTransactable
    {
        bool PrendreEmetteur
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so a setting may reference no alternative contact at all.
        /// </summary>
        Guid? IdAutreContactDeclare
        {
            get;
            set;
        }

        bool UI_PrendreAutreContactDeclare
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only collection: there is no setter, so callers change the list's contents and
        /// never replace the list itself.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        UbiList<IAutreContactDeclareCRM> AutresContactsDeclaresCRM
        {
            get;
        }

        /// <summary>
        /// Looks up one contact from the collection by a Guid; the parameter is named after the
        /// setting's own id, not the contact's.
        /// </summary>
        IAutreContactDeclareCRM GetFromAutresContactsDeclaresCRM(Guid idParametrageDSNContactDeclare);

        UbiList<IAutreContactDeclareCRM> GetListeAutreContactDeclareCRM();
    }

    /// <summary>
    /// Bank settings for sickness payments, built on the establishment declaration base rather than
    /// directly on IPaieTransactable.
    /// </summary>
    public interface IParametrageDSNIdentiteBancaire : IParametrageDeclarationEtablissement
    {
        bool UI_PrendreAutreBanque
        {
            get;
            set;
        }

        /// <summary>
        /// Optional key of the alternative bank, which GetAutreBanque resolves into an
        /// IAutreBanqueIndemniteMaladie.
        /// </summary>
        Guid? IdAutreBanqueIndemniteMaladie
        {
            get;
            set;
        }

        IAutreBanqueIndemniteMaladie GetAutreBanque();
    }
    /// <summary>
    /// Bank settings that also carry a payment type, with the alternative bank given both as an
    /// optional key and as an association.
    /// </summary>
    public interface IParametrageDSNIdentiteBancaireSpecifique : IParametrageDeclarationEtablissement
    {
        Guid? IdAutreBanque
        {
            get;
            set;
        }

        bool UI_PrendreAutreBanque
        {
            get;
            set;
        }

        TypePaiementDSN TypePaiement
        {
            get;
            set;
        }

        [System.ComponentModel.Browsable(false)]
        IAutreBanqueDSN AutreBanqueDSN
        {
            get;
            set;
        }

        /// <summary>
        /// Resolves the alternative bank from a Guid argument, whereas GetAutreBanque on the
        /// sickness-payment settings takes no argument.
        /// </summary>
        IAutreBanqueDSN GetAutreBanque(Guid idParametrageDSNIdentiteBancaireSpecifique);
    }

    /// <summary>
    /// Payment settings; every member except the population strings is nullable, so each one may be
    /// left unset.
    /// </summary>
    public interface IParametrageVersement : IPaieTransactable
    {
        Guid? IdEtablissementPayeur
        {
            get;
            set;
        }

        PeriodiciteEnum? Periodicite
        {
            get;
            set;
        }

        bool? DetailEtablissements
        {
            get;
            set;
        }

        bool? DetailMensuel
        {
            get;
            set;
        }

        string CodePopulation
        {
            get;
            set;
        }

        string TypePopulation
        {
            get;
            set;
        }

        /// <summary>
        /// A byte, so a value above 255 cannot be stored; the contract itself sets no narrower
        /// range.
        /// </summary>
        byte? JourPaiement
        {
            get;
            set;
        }

        MoisPaiementEnum? MoisPaiement
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Outcome of a DSN control run: when it ran, anomaly counts split into blocking and
    /// non-blocking, the raw output bytes and its duration.
    /// </summary>
    public interface IRapportControleDsn : IPaieTransactable
    {
        UbiTimestamp DateControle
        {
            get;
            set;
        }

        /// <summary>
        /// Int64 counters, so large anomaly counts do not overflow a 32-bit range.
        /// </summary>
        Int64 NombreAnomaliesBloquantes
        {
            get;
            set;
        }

        Int64 NombreAnomaliesNonBloquantes
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable Boolean gives three states: passed, failed, or not set.
        /// </summary>
        Boolean? IsOk
        {
            get;
            set;
        }

        /// <summary>
        /// Raw bytes kept as received; the contract gives them no structure.
        /// </summary>
        byte[] DonneesBrutes
        {
            get;
            set;
        }

        /// <summary>
        /// IdDsn is an optional key, while DSNAncetre below is the navigable association.
        /// </summary>
        Guid? IdDsn
        {
            get;
            set;
        }

        Double DureeControle
        {
            get;
            set;
        }

        [System.ComponentModel.Browsable(false)]
        IDSNAncetre DSNAncetre
        {
            get;
            set;
        }

        /// <summary>
        /// Indication sur la validité du premier rapport de contrôle
        /// </summary>
        bool EstToujoursValide();
    }

    /// <summary>
    /// Share grants reported for an employee, identified by matricule, NIR and NTT and dated by
    /// DateDSN.
    /// </summary>
    public interface ISalarieActionsDSN : IPaieTransactable
    {
        string Label { get; }

        ActionCodeContexte CodeContexte
        {
            get;
            set;
        }

        int NombreActions
        {
            get;
            set;
        }

        decimal ValeurUnitaireAction
        {
            get;
            set;
        }

        /// <summary>
        /// Optional fraction; null means no value was given, which is not the same as zero.
        /// </summary>
        decimal? FractionGainAcquisitionFr
        {
            get;
            set;
        }

        UbiDate DateAttribution
        {
            get;
            set;
        }

        UbiDate DateAcquisitionDefinitive
        {
            get;
            set;
        }

        String MatriculeSalarie
        {
            get;
            set;
        }

        String IdentifiantNIR
        {
            get;
            set;
        }

        String IdentifiantNTT
        {
            get;
            set;
        }

        UbiDate DateDSN
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Data-priming event for an employee; NatureAmorcage takes one of the NatureAmorcageDonneesDSN
    /// values 1 to 8, each with its own display position.
    /// </summary>
    public interface ISalarieAmorcageDonneesVariablesDSN : IPaieTransactable, ISalarieEvenementDSN
    {
        NatureAmorcageDonneesDSN NatureAmorcage
        {
            get;
            set;
        }

        UbiDate DateEvenement
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Work-stoppage event covering stoppage, resumption, subrogation window, prolongation and the
    /// link to a preceding stoppage record.
    /// </summary>
    public interface ISalarieArretTravailDSN : IPaieTransactable, ISalarieEvenementDSN
    {
        UbiDate DernierJourTravaille
        {
            get;
            set;
        }

        /// <summary>
        /// Takes MotifArretTravailDSN values 1 to 19; MotifReprise below is kept as free text, not
        /// as an enumeration.
        /// </summary>
        MotifArretTravailDSN MotifArret
        {
            get;
            set;
        }

        String MotifReprise
        {
            get;
            set;
        }

        UbiDate DateFinPrevisionnelle
        {
            get;
            set;
        }

        bool Subrogation
        {
            get;
            set;
        }

        UbiDate DateReprise
        {
            get;
            set;
        }

        UbiDate DateValidite
        {
            get;
            set;
        }

        bool Prolongation
        {
            get;
            set;
        }

        bool RepriseAnticipee
        {
            get;
            set;
        }

        UbiDate DateDebutSubrogation
        {
            get;
            set;
        }

        UbiDate DateFinSubrogation
        {
            get;
            set;
        }

        string IDArretTravail
        {
            get;
            set;
        }

        /// <summary>
        /// Identifiant unique du SalarieDSNArretTravail et du SalarieDSNArretTravailRepri s'ils sont liés.
        /// </summary>
        System.Nullable<System.Guid> IdUniqueArretTravail { get; set; }

        /// <summary>
        /// Nullable Guid that lets a stoppage point to an earlier one, forming a chain that can
        /// start with no predecessor.
        /// </summary>
        System.Nullable<System.Guid> IdSalarieArretTravailDSNPrecedent
        {
            get;
            set;
        }

        UbiDate DateDebut
        {
            get;
            set;
        }

        bool DeclarerSurPeriodeArret
        {
            get;
            set;
        }

        bool NePasSignalerReprise
        {
            get;
            set;
        }

        UbiDate DateAccident
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Subscription warrants for an employee: number of titles, acquisition price, unit value and
    /// an optional gain fraction.
    /// </summary>
    public interface ISalarieBonsSouscriptionDSN : IPaieTransactable
    {
        string Label { get; }

        int NombreTitres
        {
            get;
            set;
        }

        decimal PrixAcquisitionTitres
        {
            get;
            set;
        }

        decimal ValeurUnitaireTitres
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable like FractionGainAcquisitionFr on shares: null means absent, not zero.
        /// </summary>
        decimal? FractionGain
        {
            get;
            set;
        }

        UbiDate DateAcquisitionTitres
        {
            get;
            set;
        }

        int DureeExerciceActivite
        {
            get;
            set;
        }

        String IdentifiantNIR
        {
            get;
            set;
        }

        String IdentifiantNTT
        {
            get;
            set;
        }

        String MatriculeSalarie
        {
            get;
            set;
        }

        UbiDate DateDSN
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Unemployment-without-break event, with its own identifier, validity date and a start, end
    /// and expected resumption date.
    /// </summary>
    public interface ISalarieChomageSansRuptureDSN : IPaieTransactable, ISalarieEvenementDSN
    {
        UbiDate DernierJourTravaille
        {
            get;
            set;
        }

        string IDChomage
        {
            get;
            set;
        }

        UbiDate DateValidite
        {
            get;
            set;
        }

        UbiDate DateDebut
        {
            get;
            set;
        }

        UbiDate DateFin
        {
            get;
            set;
        }

        UbiDate DateReprisePrevue
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Employment contract declared for an employee, with start, planned end, break and last-worked
    /// dates, plus history, hardship and workplace data.
    /// </summary>
    public interface ISalarieContratTravailDSN : IPaieTransactable
    {
        /// <summary>
        /// Non-nullable key that goes with the SalarieDADSU association at the end of this
        /// interface.
        /// </summary>
        Guid IdSalarieDADSU
        {
            get;
            set;
        }

        String IDContratTravail
        {
            get;
            set;
        }

        UbiDate DateDebut
        {
            get;
            set;
        }

        UbiDate DateFinPrevisionnelle
        {
            get;
            set;
        }

        UbiDate DateRupture
        {
            get;
            set;
        }

        String MotifRupture
        {
            get;
            set;
        }

        UbiDate DernierJourTravaille
        {
            get;
            set;
        }

        UbiDate DateEmbauche
        {
            get;
            set;
        }

        String NumeroContrat
        {
            get;
            set;
        }

        String CddDerog
        {
            get;
            set;
        }

        /// <summary>
        /// Optional workplace key; the workplace itself is reachable through
        /// SalarieContratTravailDSNLieuTravail.
        /// </summary>
        Guid? IdLieuTravail
        {
            get;
            set;
        }

        String MaintienAffiliation
        {
            get;
            set;
        }

        String MotifRuptureDSN
        {
            get;
            set;
        }

        bool RefusCDI { get; set; }

        /// <summary>
        /// Finds a history entry by the changed property's name and the date its validity ends.
        /// </summary>
        ISalarieContratTravailDSNHistorique GetFromSalarieContratTravailDSNHistoriques(string nomPropriete, UbiDate dateFinValidite);

        /// <summary>
        /// The two arguments match the Annee and FacteurPenibilite members of
        /// ISalarieContratTravailDSNPenibilite, which together identify one hardship entry.
        /// </summary>
        ISalarieContratTravailDSNPenibilite GetFromSalarieContratTravailDSNPenibilite(UbiDate annee, string facteurPenibilite);

        /// <summary>
        /// Read-only list that the GetFromSalarieContratTravailDSNHistoriques lookup above
        /// searches.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        UbiList<ISalarieContratTravailDSNHistorique> SalarieContratTravailDSNHistoriques
        {
            get;
        }

        [System.ComponentModel.Browsable(false)]
        UbiList<ISalarieContratTravailDSNPenibilite> SalarieContratTravailDSNPenibilite
        {
            get;
        }

        [System.ComponentModel.Browsable(false)]
        ISalarieContratTravailDSNLieuTravail SalarieContratTravailDSNLieuTravail
        {
            get;
            set;
        }

        #region Associations

        [System.ComponentModel.Browsable(false)]
        ISalarieDADSU SalarieDADSU
        {
            get;
            set;
        }

        #endregion Associations
    }

    /// <summary>
    /// A history entry of a contract; it adds only the back-reference to its owning contract to the
    /// IHistorique base.
    /// </summary>
    public interface ISalarieContratTravailDSNHistorique : IHistorique
    {
        #region Associations

        [System.ComponentModel.Browsable(false)]
        ISalarieContratTravailDSN SalarieContratTravailDSN
        {
            get;
            set;
        }

        #endregion Associations
    }

    /// <summary>
    /// Workplace of a contract, typed as a third party that also provides a SIRET, with an APE code
    /// taken from the Ape association.
    /// </summary>
    public interface ISalarieContratTravailDSNLieuTravail : ITiers, ISiretProvider
    {
        /// <summary>
        /// Declared with new and getter only, so a read through this interface type binds to this
        /// member rather than any same-named inherited one.
        /// </summary>
        new string CodeAPE { get; }

        System.Nullable<System.Guid> IdAPE { get; set; }

        #region Associations

        [System.ComponentModel.Browsable(false)]
        IApe Ape
        {
            get;
            set;
        }

        #endregion Associations
    }

    /// <summary>
    /// Hardship factor for one year of a contract; IDContratDSN is the key and
    /// SalarieContratTravailDSN the association to that contract.
    /// </summary>
    public interface ISalarieContratTravailDSNPenibilite : IPaieTransactable
    {
        UbiDate Annee
        {
            get;
            set;
        }

        String FacteurPenibilite
        {
            get;
            set;
        }

        Guid IDContratDSN
        {
            get;
            set;
        }

        #region Associations

        [System.ComponentModel.Browsable(false)]
        ISalarieContratTravailDSN SalarieContratTravailDSN
        {
            get;
            set;
        }

        #endregion Associations
    }

    /// <summary>
    /// Base shared by the four event kinds: owning employee, an exclusion flag, a do-not-report
    /// flag and read-only name, matricule and date-taken-into-account values.
    /// </summary>
    public interface ISalarieEvenementDSN : IPaieTransactable
    {
        /// <summary>
        /// Spelled IdSalarieDadsu here but IdSalarieDADSU on the contract, so searches by member
        /// name must match both spellings.
        /// </summary>
        Guid IdSalarieDadsu
        {
            get;
            set;
        }

        bool Exclu
        {
            get;
            set;
        }

        /// <summary>
        /// Getter only: these label and name values are read from the record, never assigned
        /// through this contract.
        /// </summary>
        String LabelNomPrenomSalarie { get; }

        String LabelMatriculeSalarie { get; }

        bool NePasSignaler
        {
            get;
            set;
        }

        String NomSalarie { get; }

        String PrenomSalarie { get; }

        /// <summary>
        /// Gets the date de prise en compte.
        /// </summary>
        /// <value>The date de prise en compte.</value>
        UbiDate DatePriseEnCompte { get; }

        [System.ComponentModel.Browsable(false)]
        AlteTra.Model.DeclarationDADSU.ISalarieDADSU SalarieDADSU
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Contract-end event referencing its contract by key; the two FCTU strings hold the former
    /// establishment SIRET and contract number.
    /// </summary>
    public interface ISalarieFinContratDSN : ISalarieEvenementDSN
    {
        Guid IdSalarieContratTravailDSN
        {
            get;
            set;
        }

        /// <summary>
        /// Boolean on the event with the same name as the FinContratUnique nature (value 7) in
        /// NatureDSN.
        /// </summary>
        bool FinContratUnique
        {
            get;
            set;
        }

        UbiDate DateMoisPrincipalDSN
        {
            get;
            set;
        }

        string AncienSiretEtabFCTU
        {
            get;
            set;
        }

        string AncienNumeroContratFCTU
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Stock options reported for an employee: grant and exercise dates, option count, unit value,
    /// subscription price and an optional gain fraction.
    /// </summary>
    public interface ISalarieOptionsDSN : IPaieTransactable
    {
        string Label { get; }

        UbiDate DateLeveeOption
        {
            get;
            set;
        }

        UbiDate DateAttribution
        {
            get;
            set;
        }

        UbiDate DateDSN
        {
            get;
            set;
        }

        decimal? FractionGainLeveeOption
        {
            get;
            set;
        }

        int NombreOptions
        {
            get;
            set;
        }

        decimal ValeurUnitaireAction
        {
            get;
            set;
        }

        decimal PrixSouscriptionTitres
        {
            get;
            set;
        }

        String IdentifiantNIR
        {
            get;
            set;
        }

        String IdentifiantNTT
        {
            get;
            set;
        }

        String MatriculeSalarie
        {
            get;
            set;
        }

        /// <summary>
        /// OptionCodeContexte is stored as a two-character string, "01", "02" or "03", through its
        /// EnumMemberSqlValue attributes.
        /// </summary>
        OptionCodeContexte CodeContexte { get; set; }
    }

    /// <summary>
    /// OPS payment line: origin DSN and establishment, paying establishment, organisation type,
    /// periodicity, attachment period, amount and due date.
    /// </summary>
    public interface IVersementOpsDSN : IPaieTransactable
    {
        Guid IdDsnOrigine
        {
            get;
            set;
        }

        TypeOrganismeEnum TypeOrganisme
        {
            get;
            set;
        }

        PeriodiciteEnum Periodicite
        {
            get;
            set;
        }

        string CodePopulation
        {
            get;
            set;
        }

        string CodeDelegataireGestion
        {
            get;
            set;
        }

        string IdOps
        {
            get;
            set;
        }

        UbiDate DebutPeriodeRattachement
        {
            get;
            set;
        }

        UbiDate FinPeriodeRattachement
        {
            get;
            set;
        }

        decimal Montant
        {
            get;
            set;
        }

        UbiDate DateEcheancePaiement
        {
            get;
            set;
        }

        Guid IdEtablissementPayeur
        {
            get;
            set;
        }

        Guid IdEtablissementOrigine
        {
            get;
            set;
        }

        UbiDate DateDsnOrigine
        {
            get;
            set;
        }

        Guid? IdSalarie
        {
            get;
            set;
        }

        /// <summary>
        /// Optional key of the ancestor DSN group, next to the DSNGroupeAncetre association at the
        /// end.
        /// </summary>
        Guid? IdDSNGroupeAncetreOrigine
        {
            get;
            set;
        }

        string EntiteAffectation
        {
            get;
            set;
        }

        string ReferenceContrat
        {
            get;
            set;
        }

        string TypePopulation
        {
            get;
            set;
        }

        string CodeCotisation
        {
            get;
            set;
        }

        Guid? IdCotisationEtablissementDSN
        {
            get;
            set;
        }

        UbiDate DateDeclarationCotisation
        {
            get;
            set;
        }

        Guid? IdEtablissementDeclarant
        {
            get;
            set;
        }

        string IntituleContrat
        {
            get;
            set;
        }

        /// <summary>
        /// Marks the line as PASRAU, the declarations that NaturePASRAU classifies.
        /// </summary>
        bool EstPASRAU
        {
            get;
            set;
        }

        /// <summary>
        /// Adds a paying ancestor and returns the association object, which links this line to that
        /// IDSNAncetre.
        /// </summary>
        IAssociationVersementOpsDSNToDSNAncetre AddDSNAncetrePayeurs(IDSNAncetre dSNAncetre);

        [System.ComponentModel.Browsable(false)]
        UbiList<IDSNAncetre> DSNAncetrePayeurs
        {
            get;
        }

        /// <summary>
        /// Association records that GetFromAssociationsVersementOpsDSN searches by the ancestor's
        /// Guid.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        UbiList<IAssociationVersementOpsDSNToDSNAncetre> AssociationsVersementOpsDSN { get; }

        IAssociationVersementOpsDSNToDSNAncetre GetFromAssociationsVersementOpsDSN(Guid idDSNAncetre);

        /// <summary>
        /// One declaring ancestor, kept apart from the list of paying ancestors above.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        IDSNAncetre DSNAncetreDeclarant
        {
            get;
            set;
        }

        [System.ComponentModel.Browsable(false)]
        IDSNGroupeAncetre DSNGroupeAncetre
        {
            get;
            set;
        }
    }
}
