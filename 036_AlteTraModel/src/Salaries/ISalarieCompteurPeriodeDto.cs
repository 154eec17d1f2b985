using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Salaries
{
    /// <summary>
    /// Période des totaux suivi de compteurs ventilés en période
    /// </summary>
    public interface ISalarieCompteurPeriodeDto
    {
        /// <summary>
        /// Valeur acquise de la période
        /// </summary>
        decimal ValeurAcquise { get; set; }
        /// <summary>
        /// Valeur acquise supplémentaire de la période
        /// </summary>
        decimal ValeurAcquiseSupplementaire { get; set; }
        /// <summary>
        /// Valeur acquise totale de la période
        /// </summary>
        decimal ValeurAcquiseTotale { get; }
        /// <summary>
        /// Valeur prise de la période
        /// </summary>
        decimal ValeurPrise { get; set; }
        /// <summary>
        /// Valeur prise supplémentaire de la période
        /// </summary>
        decimal ValeurPriseSupplementaire { get; set; }
        /// <summary>
        /// Valeur prise totale de la période
        /// </summary>
        decimal ValeurPriseTotale { get; }
        /// <summary>
        /// Reste à prendre total
        /// </summary>
        decimal ResteAPrendreTotal { get; set; }
        /// <summary>
        /// Date de début de la période
        /// </summary>
        UbiDate DateDebut { get; set; }
        /// <summary>
        /// Date de fin de la période
        /// </summary>
        UbiDate DateFin { get; set; }
        /// <summary>
        /// Indice de la période
        /// </summary>
        int IndicePeriode { get; set; }
        /// <summary>
        /// Acquis disponible
        /// </summary>
        bool AcquisDisponible { get; set; }
        /// <summary>
        /// Date limite de prise
        /// </summary>
        UbiDate DateLimitePrise { get; set; }
        /// <summary>
        /// Valeur montant de la période
        /// </summary>
        decimal ValeurMontant { get; set; }

        /// <summary>
        /// Indique si l'acquis a été perdu
        /// </summary>
        bool AcquisPerdu { get; set; }
    }
}
