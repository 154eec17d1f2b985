namespace AlteTra.Model.Dossier
{
    using AlteTra.Model.Main;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;

    public partial interface IIndicateursDossier : IPaieTransactable
    {
        /// <summary>
        /// Dashboard payroll totals for the current and previous period, for comparison.
        /// </summary>
        decimal MasseSalarialeCourante { get; set; }

        decimal MasseSalarialePrecedente { get; set; }

        /// <summary>
        /// Nullable counts: null means no value is set, which is not the same as zero.
        /// </summary>
        long? EffectifPeriodeCourante { get; set; }

        long? EffectifPeriodePrecedente { get; set; }

        long? SalariesSortis { get; set; }

        long? SalariesEntres { get; set; }

        decimal AbsencePeriodeEnCours { get; set; }

        decimal AbsencePeriodePrecedente { get; set; }

        decimal CongesPeriodeEnCours { get; set; }

        decimal CongesPeriodePrecedente { get; set; }
        
        long? NombreSalariesAbsents { get; set; }
        
        long? NombreSalariesEnConges { get; set; }
        
        long? NombreBulletinACalculer { get; set; }
        
        long? NombreBulletinsCalcules { get; set; }

        long? NombreBulletinsEdites { get; set; }
        
        /// <summary>
        /// Stored as a string rather than a date, unlike LastUpdate.
        /// </summary>
        string DateMiseAjour { get; set; }

        long? NombreBulletinsValides { get; set; }
        
        long? NombreBulletinsDisponibles { get; set; }

        /// <summary>
        ///     Gets or sets le nombre de DSN arrêt de travail en cours de préparation.
        /// </summary>
        long DsnArretTravailEnPreparation { get; set; }
        
        /// <summary>
        ///     Gets or sets le nombre de DSN arrêt de travail en cours
        /// </summary>
        long DsnArretTravailEnCours { get; set; }
        
        /// <summary>
        ///     Gets or sets le nombre de DSN arrêt de travail rejetées.
        /// </summary>
        long DsnArretTravailRejetees { get; set; }
        
        /// <summary>
        ///     Gets or sets le nombre de DSN arrêt de travail acceptées.
        /// </summary>
        long DsnArretTravailAcceptees { get; set; }
        
        /// <summary>
        ///     Gets or sets le nombre de DSN mensuelles en cours de préparation.
        /// </summary>
        long DsnMensuelleEnPreparation { get; set; }
        
        /// <summary>
        ///     Gets or sets le nombre de DSN mensuelles en cours.
        /// </summary>
        long DsnMensuelleEnCours { get; set; }
        
        /// <summary>
        ///     Gets or sets le nombre de DSN mensuelles rejetées.
        /// </summary>
        long DsnMensuelleRejetees { get; set; }
        
        /// <summary>
        ///     Gets or sets le nombre de DSN mensuelles acceptées.
        /// </summary>
        long DsnMensuelleAcceptees { get; set; }
        
        /// <summary>
        ///     Gets or sets le nombre de DSN fin de contrat en préparation.
        /// </summary>
        long DsnFinContratEnPreparation { get; set; }
        
        /// <summary>
        ///     Gets or sets le nombre de DSN fin de contrat en cours
        /// </summary>
        long DsnFinContratEnCours { get; set; }
        
        /// <summary>
        ///     Gets or sets le nombre de DSN arrêt de travail en anomalies
        /// </summary>
        long DsnArretTravailAnomalies { get; set; }
        
        /// <summary>
        ///     Gets or sets le nombre de DSN fin de contrat en anomalies
        /// </summary>
        long DsnFinContratAnomalies { get; set; }

        /// <summary>
        ///     Gets or sets le nombre de DSN mensuelles en anomalies
        /// </summary>
        long DsnMensuelleAnomalies { get; set; }

        /// <summary>
        ///     Gets or sets le nombre de DSN Fin de contrat rejetées.
        /// </summary>
        long DsnFinContratRejetees { get; set; }

        /// <summary>
        /// Gets or sets la date du dernier rafraichissement.
        /// </summary>
        UbiTimestamp LastUpdate { get; set; }

        /// <summary>
        ///     Gets or sets le nombre de DSN fin de contrat acceptées.
        /// </summary>
        long DsnFinContratAcceptees { get; set; }
    }
}
