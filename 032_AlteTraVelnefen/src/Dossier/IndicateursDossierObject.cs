namespace AlteTra.Velnefen.Dossier
{
    using System;
    using AlteTra.Model.Dossier;
    using AlteTra.Model.Main;
    using AlteTra.Velnefen.Main;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;

/// <summary>
/// <p>
/// The <c>IndicateursDossierObject</c> type : BSV metaclass <c>'IIndicateursDossier'</c> instances implementation.
/// </p>
/// <p>
/// Keep in mind that serializing a TimeSpan under Mono is producing something like 'System.TimeSpan+serialization_data', while this is expected to be 'System.TimeSpan'.
/// </p>
/// <p>
/// No aspect associated with this type.
/// </p>
/// </summary>
    [Serializable()]
    public sealed class IndicateursDossierObject : PaieObject, IIndicateursDossier
    {
        /// <summary>
        /// <p>
        /// IndicateursDossier constructor.
        /// </p>
        /// </summary>
        private IndicateursDossierObject(IndicateursDossierModel model, UbiMainManager mainManager) : 
                base(model, mainManager)
        {
            // Runs after the base constructor has bound this object to its model and main manager,
            // so code added to the user-code hook can already access properties.
            this.ConstructorUserCode();
        }
		
        /// <summary>
        /// The payroll totals and the absence and leave figures are non-nullable decimals. An unset
        /// value cannot be told apart from a real zero here, unlike the headcount and payslip
        /// counts below.
        /// </summary>
        public System.Decimal MasseSalarialeCourante
        {
            get
            {
                return base.DecimalPropertyValue(this.Model.MasseSalarialeCouranteProperty);
            }
            set
            {
                base.SetDecimalPropertyValue(this.Model.MasseSalarialeCouranteProperty, value);
            }
        }

        public System.Decimal MasseSalarialePrecedente
        {
            get
            {
                return base.DecimalPropertyValue(this.Model.MasseSalarialePrecedenteProperty);
            }
            set
            {
                base.SetDecimalPropertyValue(this.Model.MasseSalarialePrecedenteProperty, value);
            }
        }

        /// <summary>
        /// The headcounts are nullable, so an indicator that was never computed reads as null
        /// rather than zero. Callers comparing the current and previous periods must handle null on
        /// either side.
        /// </summary>
        public System.Nullable<System.Int64> EffectifPeriodeCourante
        {
            get
            {
                return base.NullableLongPropertyValue(this.Model.EffectifPeriodeCouranteProperty);
            }
            set
            {
                // The value is passed through as nullable, so assigning null clears the stored
                // headcount instead of writing zero.
                base.SetLongPropertyValue(this.Model.EffectifPeriodeCouranteProperty, value);
            }
        }

        public System.Nullable<System.Int64> EffectifPeriodePrecedente
        {
            get
            {
                return base.NullableLongPropertyValue(this.Model.EffectifPeriodePrecedenteProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.EffectifPeriodePrecedenteProperty, value);
            }
        }

        public System.Nullable<System.Int64> SalariesSortis
        {
            get
            {
                return base.NullableLongPropertyValue(this.Model.SalariesSortisProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.SalariesSortisProperty, value);
            }
        }

        public System.Nullable<System.Int64> SalariesEntres
        {
            get
            {
                return base.NullableLongPropertyValue(this.Model.SalariesEntresProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.SalariesEntresProperty, value);
            }
        }

        public System.Decimal AbsencePeriodeEnCours
        {
            get
            {
                return base.DecimalPropertyValue(this.Model.AbsencePeriodeEnCoursProperty);
            }
            set
            {
                base.SetDecimalPropertyValue(this.Model.AbsencePeriodeEnCoursProperty, value);
            }
        }

        public System.Decimal AbsencePeriodePrecedente
        {
            get
            {
                return base.DecimalPropertyValue(this.Model.AbsencePeriodePrecedenteProperty);
            }
            set
            {
                base.SetDecimalPropertyValue(this.Model.AbsencePeriodePrecedenteProperty, value);
            }
        }

        public System.Decimal CongesPeriodeEnCours
        {
            get
            {
                return base.DecimalPropertyValue(this.Model.CongesPeriodeEnCoursProperty);
            }
            set
            {
                base.SetDecimalPropertyValue(this.Model.CongesPeriodeEnCoursProperty, value);
            }
        }

        public System.Decimal CongesPeriodePrecedente
        {
            get
            {
                return base.DecimalPropertyValue(this.Model.CongesPeriodePrecedenteProperty);
            }
            set
            {
                base.SetDecimalPropertyValue(this.Model.CongesPeriodePrecedenteProperty, value);
            }
        }

        /// <summary>
        /// A null count means the figure has not been filled in. A count of zero means the figure
        /// is known and no employee was absent.
        /// </summary>
        public System.Nullable<System.Int64> NombreSalariesAbsents
        {
            get
            {
                return base.NullableLongPropertyValue(this.Model.NombreSalariesAbsentsProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.NombreSalariesAbsentsProperty, value);
            }
        }

        public System.Nullable<System.Int64> NombreSalariesEnConges
        {
            get
            {
                return base.NullableLongPropertyValue(this.Model.NombreSalariesEnCongesProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.NombreSalariesEnCongesProperty, value);
            }
        }

        /// <summary>
        /// The payslip counters are nullable, like the headcounts. A dashboard showing "to
        /// calculate", "calculated", "printed", "validated" and "available" must treat null
        /// separately from zero.
        /// </summary>
        public System.Nullable<System.Int64> NombreBulletinACalculer
        {
            get
            {
                return base.NullableLongPropertyValue(this.Model.NombreBulletinACalculerProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.NombreBulletinACalculerProperty, value);
            }
        }

        public System.Nullable<System.Int64> NombreBulletinsCalcules
        {
            get
            {
                return base.NullableLongPropertyValue(this.Model.NombreBulletinsCalculesProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.NombreBulletinsCalculesProperty, value);
            }
        }

        public System.Nullable<System.Int64> NombreBulletinsEdites
        {
            get
            {
                return base.NullableLongPropertyValue(this.Model.NombreBulletinsEditesProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.NombreBulletinsEditesProperty, value);
            }
        }

        /// <summary>
        /// The update date is held as free text and is not parsed or checked here. LastUpdate is
        /// the typed timestamp, and nothing in this class keeps the two in step.
        /// </summary>
        public System.String DateMiseAjour
        {
            get
            {
                return base.StringPropertyValue(this.Model.DateMiseAjourProperty);
            }
            set
            {
                base.SetStringPropertyValue(this.Model.DateMiseAjourProperty, value);
            }
        }

        public System.Nullable<System.Int64> NombreBulletinsValides
        {
            get
            {
                return base.NullableLongPropertyValue(this.Model.NombreBulletinsValidesProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.NombreBulletinsValidesProperty, value);
            }
        }

        public System.Nullable<System.Int64> NombreBulletinsDisponibles
        {
            get
            {
                return base.NullableLongPropertyValue(this.Model.NombreBulletinsDisponiblesProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.NombreBulletinsDisponiblesProperty, value);
            }
        }

/// <summary>
/// <p>
/// Retourne le nombre de signalements d'arrêts de travail en preparation
/// </p>
/// </summary>
        public System.Int64 DsnArretTravailEnPreparation
        {
            // Unlike the nullable counters above, this getter uses LongPropertyValue and not
            // NullableLongPropertyValue, so its result always has a value.
            get
            {
                return base.LongPropertyValue(this.Model.DsnArretTravailEnPreparationProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.DsnArretTravailEnPreparationProperty, value);
            }
        }

/// <summary>
/// <p>
/// Retourne le nombre de signalements d'arrêts de travail en cours de calcul pour le paramétrage du dossier
/// </p>
/// </summary>
        public System.Int64 DsnArretTravailEnCours
        {
            get
            {
                return base.LongPropertyValue(this.Model.DsnArretTravailEnCoursProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.DsnArretTravailEnCoursProperty, value);
            }
        }

/// <summary>
/// <p>
/// Retourne le nombre de signalements d'arrêts de travail rattachées au paramétrage du dossier rejetés applicatifs
/// </p>
/// </summary>
        public System.Int64 DsnArretTravailRejetees
        {
            get
            {
                return base.LongPropertyValue(this.Model.DsnArretTravailRejeteesProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.DsnArretTravailRejeteesProperty, value);
            }
        }

/// <summary>
/// <p>
/// Retourne le nombre de signalements d'arrêts de travail rattachées au paramétrage du dossier et acceptés
/// </p>
/// </summary>
        public System.Int64 DsnArretTravailAcceptees
        {
            get
            {
                return base.LongPropertyValue(this.Model.DsnArretTravailAccepteesProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.DsnArretTravailAccepteesProperty, value);
            }
        }

/// <summary>
/// <p>
/// Retourne le nombre de DSN mensuelles en preparation ou generées non envoyées
/// </p>
/// </summary>
        public System.Int64 DsnMensuelleEnPreparation
        {
            get
            {
                return base.LongPropertyValue(this.Model.DsnMensuelleEnPreparationProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.DsnMensuelleEnPreparationProperty, value);
            }
        }

/// <summary>
/// <p>
/// Retourne le nombre de DSN mensuelles en cours
/// </p>
/// </summary>
        public System.Int64 DsnMensuelleEnCours
        {
            get
            {
                return base.LongPropertyValue(this.Model.DsnMensuelleEnCoursProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.DsnMensuelleEnCoursProperty, value);
            }
        }

/// <summary>
/// <p>
/// Retourne le nombre de DSN mensuelles rejettes applicatifs
/// </p>
/// </summary>
        public System.Int64 DsnMensuelleRejetees
        {
            get
            {
                return base.LongPropertyValue(this.Model.DsnMensuelleRejeteesProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.DsnMensuelleRejeteesProperty, value);
            }
        }

/// <summary>
/// <p>
/// Retourne le nombre de DSN mensuelles acceptées
/// </p>
/// </summary>
        public System.Int64 DsnMensuelleAcceptees
        {
            get
            {
                return base.LongPropertyValue(this.Model.DsnMensuelleAccepteesProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.DsnMensuelleAccepteesProperty, value);
            }
        }

/// <summary>
/// <p>
/// Retourne le nombre de signalements de fins de contrats en preparation
/// </p>
/// </summary>
        public System.Int64 DsnFinContratEnPreparation
        {
            get
            {
                return base.LongPropertyValue(this.Model.DsnFinContratEnPreparationProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.DsnFinContratEnPreparationProperty, value);
            }
        }

/// <summary>
/// <p>
/// Retourne le nombre signalements de fins de contrats en cours
/// </p>
/// </summary>
        public System.Int64 DsnFinContratEnCours
        {
            get
            {
                return base.LongPropertyValue(this.Model.DsnFinContratEnCoursProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.DsnFinContratEnCoursProperty, value);
            }
        }

/// <summary>
/// <p>
/// Retourne le nombre de signalements d'arrêts de travail rattachées au paramétrage du dossier et avec anomalies
/// </p>
/// </summary>
        public System.Int64 DsnArretTravailAnomalies
        {
            get
            {
                return base.LongPropertyValue(this.Model.DsnArretTravailAnomaliesProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.DsnArretTravailAnomaliesProperty, value);
            }
        }

/// <summary>
/// <p>
/// Retourne le nombre de signalements de fins de contrats avec anomalies
/// </p>
/// </summary>
        public System.Int64 DsnFinContratAnomalies
        {
            get
            {
                return base.LongPropertyValue(this.Model.DsnFinContratAnomaliesProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.DsnFinContratAnomaliesProperty, value);
            }
        }

/// <summary>
/// <p>
/// Retourne le nombre de signalements de déclarations mensuelles rattachées au paramétrage du dossier et avec anomalies
/// </p>
/// </summary>
        public System.Int64 DsnMensuelleAnomalies
        {
            get
            {
                return base.LongPropertyValue(this.Model.DsnMensuelleAnomaliesProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.DsnMensuelleAnomaliesProperty, value);
            }
        }

/// <summary>
/// <p>
/// Retourne le nombre de signalements de fins de contrats rejetées applicatifs
/// </p>
/// </summary>
        public System.Int64 DsnFinContratRejetees
        {
            get
            {
                return base.LongPropertyValue(this.Model.DsnFinContratRejeteesProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.DsnFinContratRejeteesProperty, value);
            }
        }

        /// <summary>
        /// A typed timestamp that can be null when no update has been recorded.
        /// </summary>
        public UbiTimestamp LastUpdate
        {
            get
            {
                return base.TimestampPropertyValue(this.Model.LastUpdateProperty);
            }
            set
            {
                base.SetTimestampPropertyValue(this.Model.LastUpdateProperty, value);
            }
        }

/// <summary>
/// <p>
/// Retourne le nombre de signalements de fins de contrats rattachées au paramétrage du dossier et acceptés
/// </p>
/// </summary>
        public System.Int64 DsnFinContratAcceptees
        {
            get
            {
                return base.LongPropertyValue(this.Model.DsnFinContratAccepteesProperty);
            }
            set
            {
                base.SetLongPropertyValue(this.Model.DsnFinContratAccepteesProperty, value);
            }
        }

        /// <summary>
        /// Each object's factory is its model, so this cast holds for every instance built by
        /// Factory.NewInstance below.
        /// </summary>
        private IndicateursDossierModel Model
        {
            get
            {
                return ((IndicateursDossierModel)(this.GetFactory()));
            }
        }

        /// <summary>
        /// The factory constructor always sets its context to a Factory.FactoryContext, so this
        /// cast cannot fail for objects made by that factory.
        /// </summary>
        private Factory.FactoryContext FactoryContext
        {
            get
            {
                return ((Factory.FactoryContext)(this.GetFactory().Context));
            }
        }

/// <summary>
/// <p>
/// IndicateursDossier constructor user code.
/// </p>
/// </summary>
        private void ConstructorUserCode()
        {
            // AD_START AD_USERCODE4
            // AD_END_USERCODE
        }

/// <summary>
/// <p>
/// The <c>IndicateursDossierObject.Factory</c> type : BSV metaclass <c>'IIndicateursDossier'</c> associated factory.
/// </p>
/// </summary>
        [Serializable()]
        public sealed class Factory : IndicateursDossierModel
        {
            /// <summary>
            /// <p>
            /// IndicateursDossier factory constructor.
            /// </p>
            /// </summary>
            internal Factory(PaieModel model) : 
                    base(model, typeof(IndicateursDossierObject), "IIndicateursDossier")
            {
                // The context is created after the base model constructor has run and is given
                // this factory, so FactoryContext.Model resolves to this factory.
                base.Context = new FactoryContext(this);
            }

/// <summary>
/// <p>
/// Returns a new <c>IndicateursDossier</c> instance built upon this factory.
/// </p>
/// </summary>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                // This is the only path to the private constructor, so every
                // IndicateursDossierObject is tied to a Factory.
                return new IndicateursDossierObject(this, mainManager);
            }

/// <summary>
/// <p>
/// The <c>IndicateursDossierObject.Factory.FactoryContext</c> type : BSV metaclass <c>'IIndicateursDossier'</c> associated factory context.
/// </p>
/// <p>
/// No BC2 implementation associated with BSV metaclass <c>'IIndicateursDossier'</c>.
/// </p>
/// <p>
/// No aspect associated with this type.
/// </p>
/// </summary>
            public sealed class FactoryContext : PaieObject.Factory.FactoryContext
            {
                internal FactoryContext(IndicateursDossierModel model) : 
                        base(model)
                {
                    FactoryContextConstructorUserCode();
                }

                /// <summary>
                /// The base Model is cast to the specific model type. This holds because the
                /// constructor only accepts an IndicateursDossierModel.
                /// </summary>
                public IndicateursDossierModel Model
                {
                    get
                    {
                        return ((IndicateursDossierModel)(base.Model));
                    }
                }

/// <summary>
/// <p>
/// IndicateursDossier factory context constructor user code.
/// </p>
/// </summary>
                private void FactoryContextConstructorUserCode()
                {
                    // AD_START AD_USERCODE1
                    // AD_END_USERCODE
                }
            }
        }
    }
}
