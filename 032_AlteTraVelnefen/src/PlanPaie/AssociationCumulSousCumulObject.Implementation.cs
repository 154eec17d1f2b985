/*
 * Handles the period-versioned Sens of an association between a cumul and a sous-cumul. Reads use
 * the stored column when AccedeEntite() is true, and otherwise use the current period version.
 * Writes update that version first and also the column when ModifieEntite() is true.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Security.Model;
using AlteTra.Velnefen.Main;
using AlteTra.Model;
using AlteTra.Model.Main;
namespace AlteTra.Velnefen.PlanPaie {
    public sealed partial class AssociationCumulSousCumulObject : PaieObject, AlteTra.Model.PlanPaie.IAssociationCumulSousCumul {
        private void ConstructorUserCode() {
        }
        /// <summary>
        /// The setter cast throws InvalidCastException for any IPeriodeVersion that is not an
        /// IAssociationCumulSousCumulVersion.
        /// </summary>
        AlteTra.Model.PlanPaie.IPeriodeVersion AlteTra.Model.PlanPaie.IEntitePeriodeVersions.VersionEnCours {
            get {
                return this.VersionEnCours;
            }
            set {
                this.VersionEnCours = ((AlteTra.Model.PlanPaie.IAssociationCumulSousCumulVersion)(value));
            }
        }
        Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IPeriodeVersion> AlteTra.Model.PlanPaie.IEntitePeriodeVersions.Versions {
            get {
                return Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IPeriodeVersion>.Convert(this.Versions);
            }
        }
        /// <summary>
        /// The caller receives a version tied to this association only by its InstanceId.
        /// </summary>
        public AlteTra.Model.PlanPaie.IPeriodeVersion CreatePeriodeVersion() {
            AlteTra.Model.PlanPaie.IAssociationCumulSousCumulVersion periodeVersion = this.MainManager.PlanPaieManager.CreateAssociationCumulSousCumulVersion();
            periodeVersion.IdAssociationCumulSousCumul = this.InstanceId;
            return periodeVersion;
        }
        /// <summary>
        /// Without entity access, the value comes from VersionEnCours, which must then exist.
        /// </summary>
        private AlteTra.Model.PlanPaie.AjoutEnum GetSens(AlteTra.Model.Main.PaieHelperObject.EnumGetterDelegate getterDelegate) {
            if (this.AccedeEntite()) {
                return ((AlteTra.Model.PlanPaie.AjoutEnum)(getterDelegate()));
            }
            return this.VersionEnCours.Sens;
        }
        /// <summary>
        /// A mapper commit writes the column directly. Otherwise two early returns skip versioning
        /// when the value is unchanged, either for a mapper-sourced object without a version or
        /// against the current version.
        /// </summary>
        private void SetSens(AlteTra.Model.Main.PaieHelperObject.EnumSetterDelegate setterDelegate, AlteTra.Model.PlanPaie.AjoutEnum valueToSet) {
            if ((PaieVariablesThread.TypeTraitement == AlteTra.Model.Main.TypeTraitementEnum.CommitFromMapper)) {
                setterDelegate(valueToSet);
                return;
            }
            if ((this.IsFromMapper && ((this.VersionEnCours == null) && (this.Sens == valueToSet)))) {
                if (AlteTra.Velnefen.Main.PlanPaieHelper.IsCurrentVersionFromMapper(this)) {
                    return;
                }
            }
            if (((this.VersionEnCours != null) && (this.VersionEnCours.Sens == valueToSet))) {
                return;
            }
            // This must run before VersionEnCours is written on the next line.
            this.UpdatePeriodeVersion();
            this.VersionEnCours.Sens = valueToSet;
            // Otherwise the new Sens exists only in the version.
            if (this.ModifieEntite()) {
                setterDelegate(valueToSet);
            }
        }
        /// <summary>
        /// The System.Enum delegates let GetSens and SetSens reach SensDataAccess; the setter casts
        /// back to AjoutEnum.
        /// </summary>
        private AlteTra.Model.PlanPaie.AjoutEnum SensImplementation {
            get {
                return this.GetSens(delegate() {
                    return this.SensDataAccess;
                });
            }
            set {
                this.SetSens(delegate(System.Enum valueToSet) {
                    this.SensDataAccess = ((AlteTra.Model.PlanPaie.AjoutEnum)(valueToSet));
                }, value);
            }
        }
        /// <summary>
        /// An empty-Guid IdCumul yields null instead of navigating Cumul.
        /// </summary>
        private string CodeCumulImplementation {
            get {
                if ((this.IdCumul == default(System.Guid))) {
                    return default(string);
                }
                return this.Cumul.Code;
            }
        }
        /// <summary>
        /// The same null rule applies to IdSousCumul.
        /// </summary>
        private string CodeSousCumulImplementation {
            get {
                if ((this.IdSousCumul == default(System.Guid))) {
                    return default(string);
                }
                return this.SousCumul.Code;
            }
        }
        private AlteTra.Model.PlanPaie.IAssociationCumulSousCumulVersion VersionEnCoursImplementation {
            get {
                // Unlike the rubrique association, the lookup here takes no argument.
                return ((AlteTra.Model.PlanPaie.IAssociationCumulSousCumulVersion)(this.GetVersionPeriodeEnCours()));
            }
            // Nothing is stored on the instance. The static per-thread current plan update is set
            // from the version, so null is not accepted.
            set {
                AlteTra.Model.Main.PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaieDebut);
            }
        }
    }
}
