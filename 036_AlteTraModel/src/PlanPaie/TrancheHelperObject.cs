/*
 * Routes the reads and writes of a tranche's Plancher, Plafond and RapportReference either to
 * delegates supplied by the caller or to the tranche's current version. When AccedeEntite() is
 * true, each getter and setter only invokes its delegate. Otherwise, reads come from
 * Tranche.VersionEnCours. Writes first call CreateVersion() when that version's MiseAJourPlanPaie
 * differs from the thread's current plan update, then set the value on the version. They also pass
 * it to the setter delegate when that update has a null Date. Assigning the VersionEnCours
 * property records the plan update that later writes compare against.
 */
namespace AlteTra.Model.PlanPaie
{
    using AlteTra.Model.Main;
    using Valdera.Kernel;
    using Valdera.Kernel.Meta;
    using Valdera.Script;
    using AlteTra.Model.Dossier;

    /// <summary>
    /// Helper de Tranche.
    /// </summary>
    public sealed class TrancheHelperObject : PaieHelperObject
    {
        /// <summary>
        /// Constructeur avec aggregation de la tranche
        /// </summary>
        /// <param name="tranche"></param>
        public TrancheHelperObject(ITranche tranche)
            : base(tranche)
        {
        }

        /// <summary>
        /// Retourne le plancher de la tranche.
        /// </summary>
        /// <param name="getterDelegate"></param>
        /// <returns></returns>
        public string GetPlancher(StringGetterDelegate getterDelegate)
        {
            // When AccedeEntite() is true, the value comes from the delegate and no version is
            // consulted.
            if (this.AccedeEntite())
            {
                return getterDelegate.Invoke();
            }
            else
            {
                return this.Tranche.VersionEnCours.Plancher;
            }
        }

        /// <summary>
        /// Modifie le plancher de la tranche.
        /// </summary>
        /// <param name="setterDelegate"></param>
        /// <param name="valueToSet"></param>
        public void SetPlancher(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (this.AccedeEntite())
            {
                setterDelegate.Invoke(valueToSet);
            }
            else
            {
                // The comparison uses the thread's current plan update. When the version belongs
                // to a different update, CreateVersion() runs first, and the next line writes to
                // whatever Tranche.VersionEnCours returns after that call.
                if (this.Tranche.VersionEnCours.MiseAJourPlanPaie != PaieVariablesThread.GetMiseAJourPlanPaieEnCours(this.MainManager))
                {
                    this.CreateVersion();
                }

                // Tranche.VersionEnCours is read again after the possible CreateVersion() call, so
                // the value goes to the version that is current at this point.
                this.Tranche.VersionEnCours.Plancher = valueToSet;
                // With an undated plan update, the value is also pushed through the setter
                // delegate, so both the version and the delegate's target hold it. With a dated
                // update, only the version changes.
                if (this.Tranche.VersionEnCours.MiseAJourPlanPaie.Date == null)
                {
                    setterDelegate(valueToSet);
                }
            }
        }

        /// <summary>
        /// Retourne le plafond de la tranche.
        /// </summary>
        /// <param name="getterDelegate"></param>
        /// <returns></returns>
        public string GetPlafond(StringGetterDelegate getterDelegate)
        {
            if (this.AccedeEntite())
            {
                return getterDelegate.Invoke();
            }
            else
            {
                return this.Tranche.VersionEnCours.Plafond;
            }
        }

        /// <summary>
        /// Modifie le plafond de la tranche.
        /// </summary>
        /// <param name="setterDelegate"></param>
        /// <param name="valueToSet"></param>
        public void SetPlafond(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (this.AccedeEntite())
            {
                setterDelegate.Invoke(valueToSet);
            }
            else
            {
                // Same versioning rule as SetPlancher: CreateVersion() runs first when the
                // version's plan update differs from the thread's.
                if (this.Tranche.VersionEnCours.MiseAJourPlanPaie != PaieVariablesThread.GetMiseAJourPlanPaieEnCours(this.MainManager))
                {
                    this.CreateVersion();
                }

                this.Tranche.VersionEnCours.Plafond = valueToSet;
                if (this.Tranche.VersionEnCours.MiseAJourPlanPaie.Date == null)
                {
                    setterDelegate(valueToSet);
                }
            }
        }

        /// <summary>
        /// Getter for RapportReference that follows the GetPlancher pattern.
        /// </summary>
        public string GetRapportReference(StringGetterDelegate getterDelegate)
        {
            if (this.AccedeEntite())
            {
                return getterDelegate.Invoke();
            }
            else
            {
                return this.Tranche.VersionEnCours.RapportReference;
            }
        }

        /// <summary>
        /// Follows SetPlancher: a version is created if needed, the version is written, and the
        /// delegate is called only for an undated update.
        /// </summary>
        public void SetRapportReference(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (this.AccedeEntite())
            {
                setterDelegate.Invoke(valueToSet);
            }
            else
            {
                if (this.Tranche.VersionEnCours.MiseAJourPlanPaie != PaieVariablesThread.GetMiseAJourPlanPaieEnCours(this.MainManager))
                {
                    this.CreateVersion();
                }

                this.Tranche.VersionEnCours.RapportReference = valueToSet;
                if (this.Tranche.VersionEnCours.MiseAJourPlanPaie.Date == null)
                {
                    setterDelegate(valueToSet);
                }
            }
        }

        /// <summary>
        /// Reading returns the base helper's current version for this tranche, cast to
        /// ITrancheVersion. Assigning does not store the version. It only records
        /// value.MiseAJourPlanPaie as the thread's current plan update, which the setters above
        /// compare against.
        /// </summary>
        public ITrancheVersion VersionEnCours
        {
            get
            {
                return (ITrancheVersion)this.GetVersionEnCours(this.Tranche, this.Tranche.MainManager);
            }

            set
            {
                // Assigning null throws a NullReferenceException when MiseAJourPlanPaie is read.
                PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaie);
            }
        }

        /// <summary>
        /// Accesseur pour la tranche.
        /// </summary>
        public ITranche Tranche
        {
            get
            {
                // The cast relies on Transactable being the ITranche given to the constructor.
                return (ITranche)this.Transactable;
            }
        }
    }
}
