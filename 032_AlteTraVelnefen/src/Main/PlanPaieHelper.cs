/*
 * Manages period-versioned payroll objects against plan-de-paie updates.
 * PositionnePlanPaieEtDateEffetPourPeriode and PositionnePlanPaiePourPeriode pick the update in
 * force and store it in thread-level variables through PaieVariablesThread. UpdatePeriodeVersion,
 * DeletePeriodeVersion and the IsCurrentVersionFromMapper checks read that stored update back, so
 * positioning must happen before they run. Plan profiles key their versions by update, and other
 * objects key them by the effective date from RecupereDateEffet. Objects with IsFromMapper set get
 * their own rules: their current version can be locked against change, and emptying them deletes a
 * queried copy instead of the object.
 */
namespace AlteTra.Velnefen.Main
{
    using System;
    using System.Linq;
    using AlteTra.Model;
    using AlteTra.Model.Bulletins;
    using AlteTra.Model.Main;
    using AlteTra.Model.PlanPaie;
    using AlteTra.Model.Salaries;
    using AlteTra.Orchestra.Model.Administration;
    using AlteTra.Service.ControlDsn;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;
    using Valdera.Script;

    public static class PlanPaieHelper
    {
        public static readonly string SUFFIX_EXPERT          = "EXP";
        public static readonly string SUFFIX_CUSTOMERSERVICE = "CLI";

        /// <summary>
        /// Walks the updates in ascending date order, so the last match wins. An undated update is
        /// taken for both values whenever it is reached. An update dated on or before dateLegale
        /// becomes the current update, and one dated on or before dateFin becomes the unshifted
        /// update. Example: updates 1 Mar and 1 Apr with dateFin 31 Mar and dateLegale 10 Apr give
        /// 1 Apr as current and 1 Mar as unshifted. If nothing matches, both stay null.
        /// </summary>
        public static void PositionnePlanPaieEtDateEffetPourPeriode(AlteTra.Model.Main.IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin, UbiDate dateLegale)
        {
            UbiList<IMiseAJourPlanPaie> mapPlanPaie          = mainManager.PlanPaieManager.GetAllMiseAJourPlanPaies().SortedBy(CstMiseAJourPlanPaie.Date);
            IMiseAJourPlanPaie?         miseAJourPlanPaieEnCours = null;
            IMiseAJourPlanPaie?         miseAJourPlanPaieSansDecalageEnCours      = null;
            foreach (IMiseAJourPlanPaie mpp in mapPlanPaie)
            {
                if (mpp.Date == null)
                {
                    miseAJourPlanPaieEnCours = mpp;
                    miseAJourPlanPaieSansDecalageEnCours      = mpp;
                }
                else
                {
                    if (mpp.Date <= dateLegale)
                    {
                        miseAJourPlanPaieEnCours = mpp;
                    }

                    if (mpp.Date <= dateFin)
                    {
                        miseAJourPlanPaieSansDecalageEnCours      = mpp;
                    }
                }
            }

            // These thread-level values are what PaieVariablesThread.GetMiseAJourPlanPaieEnCours
            // hands back to the version methods below. dateDebut is stored as the effective date.
            AlteTra.Model.Main.PaieVariablesThread.SetMiseAJourPlanPaieEnCours(miseAJourPlanPaieEnCours);
            AlteTra.Model.Main.PaieVariablesThread.SetMiseAJourPlanPaieEnCoursSansDecalage(miseAJourPlanPaieSansDecalageEnCours);
            AlteTra.Model.Main.PaieVariablesThread.SetDateEffetEnCours(dateDebut);
        }

        // Returns true if the periode version has changed
        public static bool UpdatePeriodeVersion(IEntitePeriodeVersions entite)
        {
            // Throws before anything is touched if the current version comes from the mapper for
            // the current update.
            CheckCurrentVersionNotFromMapper(entite);

            CloneInFolderIfNeeded(entite);
            

            // The entity must also be a PaieObject; otherwise the cast throws
            // InvalidCastException.
            PaieObject                   paieObject  = (PaieObject)entite;
            AlteTra.Model.PlanPaie.IPeriodeVersion? periodeVersion = entite.VersionEnCours;
            bool                         changed     = false;
            bool                         isProfil    = paieObject.EstProfilPlanPaie();
            // A new version is needed in three cases: there is no version, a plan profile's
            // version did not start at the current update, or another object's version start
            // differs from its effective date. Example: for an ordinary object the effective date
            // is the pay month start, so a version starting 1 Mar, checked in the April pay month,
            // sets changed.
            if (periodeVersion == null)
            {
                changed = true;
            }
            else if (isProfil)
            {
                if (periodeVersion.MiseAJourPlanPaieDebut != PaieVariablesThread.GetMiseAJourPlanPaieEnCours(paieObject.MainManager))
                {
                    changed = true;
                }
            }
            else if (periodeVersion.DateDebut != RecupereDateEffet(paieObject, false))
            {
                changed = true;
            }

            if (changed)
            {
                AlteTra.Model.PlanPaie.IPeriodeVersion nPeriodeVersion = entite.CreatePeriodeVersion();

                // The new version starts as a copy of the old one. The old one is then closed
                // exactly where the new one opens, so the two abut with no gap. With no prior
                // version, a mapper object seeds the new version from its own values, and any
                // other object leaves it as created.
                if (periodeVersion != null)
                {
                    PaieHelperObject.Duplique(periodeVersion, nPeriodeVersion, null, true);

                    if (isProfil)
                    {
                        periodeVersion.MiseAJourPlanPaieFin = PaieVariablesThread.GetMiseAJourPlanPaieEnCours(paieObject.MainManager);
                    }
                    else
                    {
                        periodeVersion.DateFin = RecupereDateEffet(paieObject, false);
                    }
                }
                else
                {
                    if (paieObject.IsFromMapper)
                    {
                        PaieHelperObject.Duplique(paieObject, nPeriodeVersion, null, true);    
                    }
                }

                // Done after any change to the version set, as DeletePeriodeVersion also does
                // after a delete.
                paieObject.SetDirtyCurrentVersionInfo();
                
                
                // The opening point matches the closing point given to the previous version: the
                // current update for profiles, the effective date otherwise.
                if (isProfil)
                {
                    nPeriodeVersion.MiseAJourPlanPaieDebut = PaieVariablesThread.GetMiseAJourPlanPaieEnCours(paieObject.MainManager);
                }
                else
                {    
                    nPeriodeVersion.DateDebut              = RecupereDateEffet(paieObject, false);
                }
            }

            return changed;
        }

        /// <summary>
        /// Closes the current version at the current update (profiles) or at the effective date
        /// (others). It deletes the version if that leaves it covering nothing. Example: a version
        /// opened 1 Apr and closed in the April pay month has equal start and end and is removed.
        /// One opened 1 Mar is kept and now ends 1 Apr.
        /// </summary>
        public static void DeletePeriodeVersion(AlteTra.Model.PlanPaie.IEntitePeriodeVersions entite)
        {
            PaieObject                   paieObject = (PaieObject)entite;
            AlteTra.Model.PlanPaie.IPeriodeVersion? periodeVersion = entite.VersionEnCours;
            if (periodeVersion != null)
            {
                if (paieObject.EstProfilPlanPaie())
                {
                    periodeVersion.MiseAJourPlanPaieFin = PaieVariablesThread.GetMiseAJourPlanPaieEnCours(paieObject.MainManager);
                    int cmp = UbiDate.DefaultDomain.CompareValues(periodeVersion.MiseAJourPlanPaieDebut?.Date, periodeVersion.MiseAJourPlanPaieFin.Date);
                    // cmp >= 0 means the start update is dated on or after the end update, so the
                    // version spans no update interval.
                    if (cmp >= 0)
                    {
                        ((UbiTransactable)periodeVersion).Delete();
                        paieObject.SetDirtyCurrentVersionInfo();
                    }
                }
                else
                {
                    periodeVersion.DateFin = RecupereDateEffet(paieObject, false);
                    if (periodeVersion.DateDebut == periodeVersion.DateFin)
                    {
                        ((UbiTransactable)periodeVersion).Delete();
                        paieObject.SetDirtyCurrentVersionInfo();
                    }
                }
            }

            // Once no versions remain, the whole entity goes. A regular object deletes itself, and
            // a mapper object deletes the copy found by GetClonedFolderObject, if there is one.
            if (entite.Versions.Count == 0)
            {
                if (!paieObject.IsFromMapper)
                {
                    paieObject.Delete();
                }
                else
                {
                    PaieObject? clonedPaieObject = GetClonedFolderObject(entite);
                    if (clonedPaieObject != null)
                    {
                        clonedPaieObject.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Asserts the object comes from the mapper. It then queries current data, with the factory
        /// patcher disabled, for a record of the same factory whose primary key equals this
        /// object's InstanceId. It returns the first hit, or null when none exists.
        /// </summary>
        public static PaieObject? GetClonedFolderObject(IEntitePeriodeVersions entite)
        {
            PaieObject               paieObject = (PaieObject)entite;
            UbiBaseObject.Factory    factory    = paieObject.GetFactory();
            UbiCore.Assert(paieObject.IsFromMapper);

            SbfQueryContext              query      = new SbfQueryContext(paieObject.MainManager)
                            .SetFactoryPatcherDisabled(true)
                            .SetQueryTarget(SbfQueryContext.QueryTargetEnum.Current)
                            .SetMainFactory(factory)
                            .SetIndexToQuery(factory.PrimaryKey)
                            .SetValuesForIndex(paieObject.InstanceId)
                ;
            UbiCollection        collection = query.Query();
            if (collection.Count > 0)
            {
                return (PaieObject)collection[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null for plan profiles. For position profiles it returns the start of the
        /// current payslip, or null if there is none. Payslip profiles get the payslip start only
        /// when enDateReelle is true, and other salary profiles get null. Any other object gets the
        /// pay month start. UpdatePeriodeVersion and DeletePeriodeVersion pass false, so payslip
        /// profiles yield null there.
        /// </summary>
        public static UbiDate RecupereDateEffet(PaieObject paieObject, bool enDateReelle)
        {
            IProfil? profil = null;
            if (!paieObject.EstProfilPlanPaie(ref profil))
            {
                if (paieObject.EstProfilSalarie(ref profil))
                {
                    if (profil is ISalariePosteProfil)
                    {
                        if (((ISalariePosteProfil)profil).SalariePoste.BulletinEnCours != null)
                        {
                            return ((ISalariePosteProfil)profil).SalariePoste.BulletinEnCours.DateDebut;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else if (profil is IBulletinProfil)
                    {
                        if (enDateReelle)
                        {
                            return ((IBulletinProfil)profil).Bulletin.DateDebut;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return PaieOutils.DebutMoisPaie(paieObject.MainManager);
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Sorts the updates newest first and takes the first one dated on or before date. The
        /// result is null if every update is later. Example: updates 1 Jan, 1 Mar and 1 Jun with
        /// date 15 Apr give 1 Mar.
        /// </summary>
        public static IMiseAJourPlanPaie? GetMiseAJourPlanPaie(AlteTra.Model.Main.IPaieMainManager mainManager, UbiDate date)
        {
            return mainManager
                .PlanPaieManager
                .GetAllMiseAJourPlanPaies()
                .OrderByDescending(x => x.Date)
                .FirstOrDefault(x => x.Date <= date)
                ;
        }

        public static void PositionnePlanPaiePourPeriode(AlteTra.Model.Main.IPaieMainManager mainManager, UbiDate date)
        {
            // A null date falls back to the initial plan instead of a date search.
            if (date == null)
            {
                PaieVariablesThread.SetMiseAJourPlanPaieEnCours(mainManager.PlanPaieManager.GetPlanPaieInitial());
                return;
            }
            else
            {
                PaieVariablesThread.SetMiseAJourPlanPaieEnCours(GetMiseAJourPlanPaie(mainManager, date));    
            }
            
        }

        public static bool IsVersionValid(IEntitePeriodeVersions entite, AlteTra.Model.Main.IPaieMainManager mainManager, bool? forceSansDecalage = null)
        {
            // Repositions the thread-level update for the current pay month before reading
            // IsForCurrentPayslipVersion. The month end serves as both end and legal date, and the
            // changed thread state stays in place after the call.
            PositionnePlanPaieEtDateEffetPourPeriode(mainManager, PaieOutils.DebutMoisPaie(mainManager), PaieOutils.FinMoisPaie(mainManager), PaieOutils.FinMoisPaie(mainManager));
            return entite.IsForCurrentPayslipVersion;
        }

        /// <summary>
        /// Appends the plan manager's code suffix to a string property unless the value already
        /// ends with it, so repeated calls don't stack suffixes. Example: value PAY with suffix S
        /// becomes PAYS, and a second call leaves it unchanged. Non-string and null values are left
        /// alone.
        /// </summary>
        public static void SetCustomSuffixValue(PaieObject obj, UbiProperty prop)
        {
            // Nothing is changed for the reference base, for objects with IsFlagSage set, or
            // outside the create, fetch and modify transaction states.
            if (obj.MainManager.IsBaseDeReference() || obj.IsFlagSage)
            {
                return;
            }
            if (obj.VelnefenContext.TransactionState != UbiBaseObject.StateEnum.Create
                && obj.VelnefenContext.TransactionState != UbiBaseObject.StateEnum.Fetching
                && obj.VelnefenContext.TransactionState != UbiBaseObject.StateEnum.Modify)
            {
                return;
            }
            string suffix          = obj.MainManager.PlanPaieManager.GetCodeSuffix(obj);
            if (prop.GetInstanceValue(obj) is string propValue && !propValue.EndsWith(suffix))
            {
                prop.SetInstanceValue(obj, propValue + suffix);
            }
        }

        /// <summary>
        /// Returns false when there is no current version. For a mapper object it also returns
        /// false when the mapper version date lies between the version's update date and its
        /// querying date, inclusive. Otherwise it returns true. Example: update 1 Mar, querying 1
        /// May and mapper date 1 Apr give false.
        /// </summary>
        public static bool UseCurrentVersionInFolder(IEntiteVersions entite)
        {
            IVersion? vCourante = entite.VersionEnCours;
            if (vCourante == null)
            {
                return false;
            }

            if (((IPaieTransactable)entite).IsFromMapper)
            {
                int cmp = UbiDate.DefaultDomain.CompareValues(vCourante.MiseAJourPlanPaie.Date, entite.DateVersionFromMapper);
                if (cmp <= 0 && UbiDate.DefaultDomain.CompareValues(vCourante.DateVersionQuerying, entite.DateVersionFromMapper) >= 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same test as the IEntiteVersions overload, using the start update's date; a missing
        /// start update passes a null date to CompareValues.
        /// </summary>
        public static bool UseCurrentVersionInFolder(IEntitePeriodeVersions entite)
        {
            var vCourante = entite.VersionEnCours;
            if (vCourante == null)
            {
                return false;
            }

            if (((IPaieTransactable)entite).IsFromMapper)
            {
                var date = vCourante.MiseAJourPlanPaieDebut?.Date;
                int cmp  = UbiDate.DefaultDomain.CompareValues(date, entite.DateVersionFromMapper);
                if (cmp <= 0 && UbiDate.DefaultDomain.CompareValues(vCourante.DateVersionQuerying, entite.DateVersionFromMapper) >= 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Uses the folder version's own update when UseCurrentVersionInFolder allows it, which
        /// also guarantees VersionEnCours is not null. Otherwise a mapper object gets the update at
        /// its mapper version date, and anything else gets the initial plan.
        /// </summary>
        public static IMiseAJourPlanPaie? GetCurrentVersionMiseAJourPlanPaie(IEntiteVersions entite)
        {
            if (UseCurrentVersionInFolder(entite))
            {
                return entite.VersionEnCours.MiseAJourPlanPaie;
            }
            else if (((IPaieTransactable)entite).IsFromMapper)
            {
                return ((IPaieTransactable)entite).MainManager.PlanPaieManager.GetMiseAJourPlanPaieByDate(entite.DateVersionFromMapper);
            }
            else
            {
                return ((IPaieTransactable)entite).MainManager.PlanPaieManager.GetPlanPaieInitial();
            }
        }

        /// <summary>
        /// Differs from the IEntiteVersions overload in two ways. A version with no start update
        /// falls back to the initial plan, and a non-mapper object without a usable version yields
        /// null instead of the initial plan.
        /// </summary>
        public static IMiseAJourPlanPaie? GetCurrentVersionMiseAJourPlanPaie(IEntitePeriodeVersions entite)
        {
            if (UseCurrentVersionInFolder(entite))
            {
                return entite.VersionEnCours.MiseAJourPlanPaieDebut ?? ((IPaieTransactable)entite).MainManager.PlanPaieManager.GetPlanPaieInitial();    
            }
            else if (((IPaieTransactable)entite).IsFromMapper)
            {
                return ((IPaieTransactable)entite).MainManager.PlanPaieManager.GetMiseAJourPlanPaieByDate(entite.DateVersionFromMapper);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Null for non-mapper objects; mapper objects resolve the update at their mapper version
        /// date.
        /// </summary>
        public static IMiseAJourPlanPaie? GetMiseAJourPlanPaieByDateVersion(AlteTra.Model.Main.IPaieTransactable paieObject)
        {
            if (paieObject.IsFromMapper)
            {
                return paieObject.MainManager.PlanPaieManager.GetMiseAJourPlanPaieByDate(((PaieObject)paieObject).DateVersionFromMapper);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Resolves from the mapper end date alone, returning null when that date is null.
        /// </summary>
        public static IMiseAJourPlanPaie? GetMiseAJourPlanPaieByDateFinVersion(AlteTra.Model.Main.IPaieTransactable paieObject)
        {
            UbiDate? dateFinVersion = ((PaieObject)paieObject).DateVersionFinFromMapper;
            if (dateFinVersion != null)
            {
                return paieObject.MainManager.PlanPaieManager.GetMiseAJourPlanPaieByDate(dateFinVersion);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Edits are only restricted under the new payslip model. There, a version coming from the
        /// mapper for the current update cannot be modified.
        /// </summary>
        public static bool CanModifyCurrentVersion(IEntitePeriodeVersions entite)
        {
            PaieObject paieObject = (PaieObject)entite;
            if (!paieObject.MainManager.UseNewPayslipModel)
            {
                return true;
            }

            if (IsCurrentVersionFromMapper(entite))
            {
                return false;
            }

            return true;
        }

        public static bool CanModifyCurrentVersion(IEntiteVersions entite)
        {
            PaieObject paieObject = (PaieObject)entite;
            if (!paieObject.MainManager.UseNewPayslipModel)
            {
                return true;
            }

            if (IsCurrentVersionFromMapper(entite))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Allowed whenever a current version exists; mapper origin is not checked here.
        /// </summary>
        public static bool CanDeleteCurrentVersion(IEntitePeriodeVersions entite)
        {
            PaieObject paieObject = (PaieObject)entite;

            if (entite.VersionEnCours == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Throws with the factory name formatted into MapperVersionUnModifiable.
        /// UpdatePeriodeVersion calls this before changing anything.
        /// </summary>
        public static void CheckCurrentVersionNotFromMapper(IEntitePeriodeVersions entite)
        {
            if (IsCurrentVersionFromMapper(entite))
            {
                throw new Exception(String.Format(MsgErreursVelnefen.MapperVersionUnModifiable, ((PaieObject)entite).GetFactory().Name));
            }
        }

        public static void CheckCurrentVersionNotFromMapper(IEntiteVersions entite)
        {
            if (IsCurrentVersionFromMapper(entite))
            {
                throw new Exception(String.Format(MsgErreursVelnefen.MapperVersionUnModifiable, ((PaieObject)entite).GetFactory().Name));
            }
        }

        /// <summary>
        /// True only for a mapper object whose update at its mapper version date is the very same
        /// update stored as current. The == on interface types compares references.
        /// </summary>
        public static bool IsCurrentVersionFromMapper(IEntitePeriodeVersions entite)
        {
            PaieObject paieObject = (PaieObject)entite;
            return paieObject.IsFromMapper && GetMiseAJourPlanPaieByDateVersion(paieObject) == PaieVariablesThread.GetMiseAJourPlanPaieEnCours(paieObject.MainManager);
        }

        public static bool IsCurrentVersionFromMapper(IEntiteVersions entite)
        {
            PaieObject paieObject = (PaieObject)entite;
            return paieObject.IsFromMapper && GetMiseAJourPlanPaieByDateVersion(paieObject) == PaieVariablesThread.GetMiseAJourPlanPaieEnCours(paieObject.MainManager);
        }

        public static bool CloneInFolderIfNeeded(IEntitePeriodeVersions entite)
        {
            return false;
        }

        public static void CheckInstanceIdFromPayslipModel(PaieObject paieObject)
        {
        }
    }
}
