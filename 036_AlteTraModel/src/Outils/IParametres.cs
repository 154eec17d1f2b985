/*
 * Declares the default payroll settings and the enums they use. Most settings come as a pair: a
 * non-nullable property and a nullable ...Stocke twin of the same type, so the twin can hold null
 * where the main property always has a value. ProprieteEnum names the settings that the generic
 * ProprieteStockeeIsNull and ReinitialiseProprieteStockee accept, beside a dedicated Reinitialise
 * method for most of them. The three UbiCalendar properties have matching Get methods that take
 * optional DateTime bounds, and ResetCalendriers sits beside them.
 */
using System;
using System.ComponentModel;
using Sage.Shared.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Paiements;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Outils
{
    public interface IParametres : IPaieTransactable, ILogHistoryValueProvider
    {
        // Décalage de la paie
        bool CalculDecalageDesactive
        {
            get;
            set;
        }

        /// <summary>
        /// ProprieteEnum has a member of the same name, which is the value ProprieteStockeeIsNull
        /// and ReinitialiseProprieteStockee take for this setting.
        /// </summary>
        bool? CalculDecalageDesactiveStocke 
        { 
            get; 
            set; 
        }
        
        // Mode de paiement utilisé par défaut
        ModePaiementEnum ModePaiement
        {
            get;
            set;
        }

        ModePaiementEnum? ModePaiementStocke
        {
            get;
            set;
        }

        // Périodicité du paiement mensuel utilisée par défaut
        PeriodiciteMensuelleEnum PaiementPeriodicite
        {
            get;
            set;
        }

        PeriodiciteMensuelleEnum? PaiementPeriodiciteStockee
        {
            get;
            set;
        }

        // Jour de periodicité mensuelle du paiement utilisé par défaut
        int PaiementJours
        {
            get;
            set;
        }

        /// <summary>
        /// int? lets the twin be null where int cannot; this interface sets no range for the day
        /// number.
        /// </summary>
        int? PaiementJoursStockes
        {
            get;
            set;
        }

        MoisEnum MoisConges
        {
            get;
            set;
        }

        MoisEnum? MoisCongesStocke
        {
            get;
            set;
        }
        
        // Jours de travail (ouvert, fermé, férié) utilisés par défaut
        JourOuvertEnum TravailLundi
        {
            get;
            set;
        }

        JourOuvertEnum TravailMardi
        {
            get;
            set;
        }

        JourOuvertEnum TravailMercredi
        {
            get;
            set;
        }

        JourOuvertEnum TravailJeudi
        {
            get;
            set;
        }

        JourOuvertEnum TravailVendredi
        {
            get;
            set;
        }

        JourOuvertEnum TravailSamedi
        {
            get;
            set;
        }

        JourOuvertEnum TravailDimanche
        {
            get;
            set;
        }

        /// <summary>
        /// The nullable day twins start from Dimanche while the main properties start from Lundi;
        /// declaration order has no effect, each twin matches its same-named day.
        /// </summary>
        JourOuvertEnum? TravailDimancheStocke
        {
            get;
            set;
        }
        JourOuvertEnum? TravailLundiStocke
        {
            get;
            set;
        }
        JourOuvertEnum? TravailMardiStocke
        {
            get;
            set;
        }
        JourOuvertEnum? TravailMercrediStocke
        {
            get;
            set;
        }
        JourOuvertEnum? TravailJeudiStocke
        {
            get;
            set;
        }
        JourOuvertEnum? TravailVendrediStocke
        {
            get;
            set;
        }
        JourOuvertEnum? TravailSamediStocke
        {
            get;
            set;
        }

        /// <summary>
        /// Get-only with no range; GetCalendrierJoursOuvres and its siblings below take optional
        /// bounds.
        /// </summary>
        UbiCalendar CalendrierJoursOuvres
        {
            get;
        }

        UbiCalendar CalendrierJoursOuvrables
        {
            get;
        }

        UbiCalendar CalendrierJoursFeries
        {
            get;
        }

        // Nombre d'heures travaillées par jour utilisé par défaut
        decimal NbHeuresTravailleesJour
        {
            get;
            set;
        }

        decimal? NbHeuresTravailleesJourStocke
        {
            get;
            set;
        }
        
        // Calcul des congés utilisé par défaut
        CalculCongesPayesEnum CalculCongesPayes
        {
            get;
            set;
        }

        CalculCongesPayesEnum? CalculCongesPayesStocke
        {
            get;
            set;
        }
        
        // Identifiant de l'instance de convention collective utilisée par défaut
        Guid? IdConventionCollectivePrincipale
        {
            get;
            set;
        }

        /// <summary>
        /// Here both the main id and its twin are Guid?, so null is possible on either side;
        /// ReinitialiseConventionCollectivePrincipale is the dedicated reset for this pair.
        /// </summary>
        Guid? IdConventionCollectivePrincipaleStockee
        {
            get;
            set;
        }

        [Browsable(false)]
        IConventionCollective ConventionCollectivePrincipale
        {
            get;
            set;
        }

        // Attributs permettant de tester si un jeu de valeurs par défaut est valide
        bool DecalagePaie
        {
            // No setter, unlike CalculDecalageDesactive, and no Stocke twin or ProprieteEnum
            // member.
            get;
        }

        /// <summary>
        /// Read-only here, with no twin and no ProprieteEnum member.
        /// </summary>
        int NbJoursOuvresSemaine
        {
            get;
        }

        int NbJoursOuvrablesSemaine
        {
            get;
        }
        
        /// <summary>
        /// Settable, but has no Stocke twin.
        /// </summary>
        bool EntiteValide
        {
            get;
            set;
        }
        
        // Format d'affichage des soldes des congés dans les bulletins papier
        FormatCongesBulletinEnum FormatCongesBulletin
        {
            get;
            set;
        }

        /// <summary>
        /// Of the reset members, only ReinitialiseProprieteStockee can name this setting, through
        /// ProprieteEnum.FormatCongesBulletin; there is no ReinitialiseFormatCongesBulletin.
        /// </summary>
        FormatCongesBulletinEnum? FormatCongesBulletinStocke
        {
            get;
            set;
        } 

        // Indicateur d'envoi d'une DUCS Urssaf
        bool EnvoiDUCSUrssaf
        {
            get;
            set;
        }

        // Indicateurs d'activation ou non des contrôles sur le suivi du salarié
        bool ControleETAOrganismeSS
        {
            get;
            set;
        }

        /// <summary>
        /// None of the ControleETA and ControleSAL settings has a ProprieteEnum member, so the
        /// generic ProprieteStockeeIsNull and ReinitialiseProprieteStockee cannot name them; their
        /// twins are read and written directly.
        /// </summary>
        bool? ControleETAOrganismeSSStocke
        {
            get;
            set;
        }

        bool ControleETANoAffiliation
        {
            get;
            set;
        }

        bool? ControleETANoAffiliationStocke
        {
            get;
            set;
        }

        bool ControleETAEffectif
        {
            get;
            set;
        }

        bool? ControleETAEffectifStocke
        {
            get;
            set;
        }

        bool ControleETATauxContributionTransport
        {
            get;
            set;
        }

        bool? ControleETATauxContributionTransportStocke
        {
            get;
            set;
        }

        bool ControleETATauxAT
        {
            get;
            set;
        }

        bool? ControleETATauxATStocke
        {
            get;
            set;
        }

        // Indicateurs d'activation ou non des contrôles sur la situation du salarié
        bool ControleSALTauxAT
        {
            get;
            set;
        }

        bool? ControleSALTauxATStocke
        {
            get;
            set;
        }

        bool ControleSALContratParticulierApprentis
        {
            get;
            set;
        }

        bool? ControleSALContratParticulierApprentisStocke
        {
            get;
            set;
        }

        bool ControleSALContratParticulierCIE
        {
            get;
            set;
        }

        bool? ControleSALContratParticulierCIEStocke
        {
            get;
            set;
        }
        
        bool ControleSALProfilApprentis
        {
            get;
            set;
        }

        bool? ControleSALProfilApprentisStocke
        {
            get;
            set;
        }

        bool AccesDUCSRetraite
        {
            get;
            set;
        }

        bool EnvoiDUCSRetraite
        {
            get;
            set;
        }

        string DIFOrganismeOPCA
        {
            get;
            set;
        }

        /// <summary>
        /// The twin stays string because string already admits null.
        /// </summary>
        string DIFOrganismeOPCAStocke
        {
            get;
            set;
        }

        bool PaiementDernierBulletin
        {
            get;
            set;
        }

        bool? PaiementDernierBulletinStocke
        {
            get;
            set;
        }

        EcheanceExigibiliteDSNEnum EcheanceExigibiliteDSN
        {
            get;
            set;
        }

        /// <summary>
        /// Declared before its main property; member order in an interface has no effect.
        /// </summary>
        bool? EnvoiBulletinParMailStocke
        {
            get;
            set;
        }

        bool EnvoiBulletinParMail
        {
            get;
            set;
        }

        /// <summary>
        /// Fifteen dedicated resets follow; their names match ProprieteEnum members except the
        /// convention reset, whose enum member is IdConventionCollectivePrincipale.
        /// </summary>
        void ReinitialiseCalculDecalageDesactive();

        void ReinitialiseModePaiement();

        void ReinitialisePaiementPeriodicite();

        void ReinitialisePaiementJours();

        void ReinitialiseTravailLundi();

        void ReinitialiseTravailMardi();

        void ReinitialiseTravailMercredi();

        void ReinitialiseTravailJeudi();

        void ReinitialiseTravailVendredi();

        void ReinitialiseTravailSamedi();

        void ReinitialiseTravailDimanche();

        void ReinitialiseNbHeuresTravailleesJour();

        void ReinitialiseMoisConges();

        void ReinitialiseCalculCongesPayes();

        void ReinitialiseConventionCollectivePrincipale();

        /// <summary>
        /// Takes a ProprieteEnum; Aucune, the enum's 0 and so the default of an unset field, has no
        /// matching property in this interface.
        /// </summary>
        bool ProprieteStockeeIsNull(ProprieteEnum propriete);

        void ReinitialiseProprieteStockee(ProprieteEnum propriete);

        /// <summary>
        /// Both bounds are DateTime?, so either may be null; NbJoursFeriesOuverts below requires
        /// both bounds and returns an int.
        /// </summary>
        UbiCalendar GetCalendrierJoursOuvres(DateTime? dateDebut, DateTime? dateFin);

        UbiCalendar GetCalendrierJoursOuvrables(DateTime? dateDebut, DateTime? dateFin);

        UbiCalendar GetCalendrierJoursFeries(DateTime? dateDebut, DateTime? dateFin);

        int NbJoursFeriesOuverts(DateTime dateDebut, DateTime dateFin);

        void ResetCalendriers();
    }

    /// <summary>
    /// Stored as Int16, matching the short base type: Ouvert 0, Ferme 1, Ferie 2. Ouvrable is a
    /// second name for 2, so a switch cannot list both Ferie and Ouvrable as cases, and ToString or
    /// Enum.GetName for 2 may give either name.
    /// </summary>
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(OutilsBaseStrings))]
    [EnumOrderedMembers]
    public enum JourOuvertEnum : short
    {
        [EnumMemberPosition(0)]
        Ouvert,

        [EnumMemberPosition(1)]
        Ferme,

        [EnumMemberPosition(2)]
        Ferie,
        Ouvrable = Ferie,
    }

    /// <summary>
    /// No explicit values: Aucune is 0 and the rest count up in order, so TravailDimance is 13 and
    /// FormatCongesBulletin 16. Inserting a member shifts every later value. Unlike its neighbours
    /// it has no EnumSqlType attribute.
    /// </summary>
    public enum ProprieteEnum
    {
        Aucune,

        CalculDecalageDesactive,

        ModePaiement,

        PaiementPeriodicite,

        PaiementJours,

        MoisConges,

        CalculCongesPayes,

        TravailLundi,

        TravailMardi,

        TravailMercredi,

        TravailJeudi,

        TravailVendredi,

        TravailSamedi,

        TravailDimance,
       
        NbHeuresTravailleesJour,

        IdConventionCollectivePrincipale,

        FormatCongesBulletin,
        /// <summary>
        /// Second name for 13, equal to TravailDimance.
        /// </summary>
        TravailDimanche = TravailDimance,
    }

    /// <summary>
    /// Dimanche 0 through Samedi 6, the same numbering as System.DayOfWeek, so a cast between the
    /// two maps each day to the same day.
    /// </summary>
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(OutilsBaseStrings))]
    [EnumOrderedMembers]
    public enum JourSemaineEnum : short
    {
        [EnumMemberPosition(0)]
        Dimanche,

        [EnumMemberPosition(1)]
        Lundi,

        [EnumMemberPosition(2)]
        Mardi,

        [EnumMemberPosition(3)]
        Mercredi,

        [EnumMemberPosition(4)]
        Jeudi,

        [EnumMemberPosition(5)]
        Vendredi,

        [EnumMemberPosition(6)]
        Samedi
    }
}
