/*
 * Handles the period-versioned Sens and Element values of an association between a cumul and a
 * rubrique. Reads use the entity's stored column when AccedeEntite() is true, and otherwise use
 * the current period version. Writes update the current version and also the stored column when
 * ModifieEntite() is true. Typed versions are also exposed to the generic IEntitePeriodeVersions
 * interface.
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
    public sealed partial class AssociationCumulRubObject : PaieObject, AlteTra.Model.PlanPaie.IAssociationCumulRub {
        private void ConstructorUserCode() {
        }
        /// <summary>
        /// The setter casts to IAssociationCumulRubVersion, so an IPeriodeVersion of another type
        /// throws InvalidCastException.
        /// </summary>
        AlteTra.Model.PlanPaie.IPeriodeVersion AlteTra.Model.PlanPaie.IEntitePeriodeVersions.VersionEnCours {
            get {
                return this.VersionEnCours;
            }
            set {
                this.VersionEnCours = ((AlteTra.Model.PlanPaie.IAssociationCumulRubVersion)(value));
            }
        }
        /// <summary>
        /// Exposes the typed Versions list as IPeriodeVersion items for generic period-version
        /// code.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IPeriodeVersion> AlteTra.Model.PlanPaie.IEntitePeriodeVersions.Versions {
            get {
                return Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IPeriodeVersion>.Convert(this.Versions);
            }
        }
        /// <summary>
        /// The new version is linked to this association only through IdAssociationCumulRub =
        /// InstanceId.
        /// </summary>
        public AlteTra.Model.PlanPaie.IPeriodeVersion CreatePeriodeVersion() {
            AlteTra.Model.PlanPaie.IAssociationCumulRubVersion periodeVersion = this.MainManager.PlanPaieManager.CreateAssociationCumulRubVersion();
            periodeVersion.IdAssociationCumulRub = this.InstanceId;
            return periodeVersion;
        }
        /// <summary>
        /// Base defaults come first; Element is then set through the versioned Element setter, not
        /// written straight to the column.
        /// </summary>
        public override void FillDefaultValues() {
            base.FillDefaultValues();
            this.Element = AlteTra.Model.PlanPaie.ElementEnum.AMalin;
        }
        /// <summary>
        /// The delegate reads the stored column; without entity access the value comes from
        /// VersionEnCours, which must then be non-null.
        /// </summary>
        private AlteTra.Model.PlanPaie.ElementEnum GetElement(AlteTra.Model.Main.PaieHelperObject.EnumGetterDelegate getterDelegate) {
            if (this.AccedeEntite()) {
                return ((AlteTra.Model.PlanPaie.ElementEnum)(getterDelegate()));
            }
            return this.VersionEnCours.Element;
        }
        /// <summary>
        /// A CommitFromMapper pass writes the column and bypasses versioning. The two early returns
        /// below mean an unchanged value never triggers a version update.
        /// </summary>
        private void SetElement(AlteTra.Model.Main.PaieHelperObject.EnumSetterDelegate setterDelegate, AlteTra.Model.PlanPaie.ElementEnum valueToSet) {
            if ((PaieVariablesThread.TypeTraitement == AlteTra.Model.Main.TypeTraitementEnum.CommitFromMapper)) {
                setterDelegate(valueToSet);
                return;
            }
            // The object was loaded by the mapper, has no current version, and already holds this
            // value; skip when the helper reports the current version as mapper-sourced.
            if ((this.IsFromMapper && ((this.VersionEnCours == null) && (this.Element == valueToSet)))) {
                if (AlteTra.Velnefen.Main.PlanPaieHelper.IsCurrentVersionFromMapper(this)) {
                    return;
                }
            }
            if (((this.VersionEnCours != null) && (this.VersionEnCours.Element == valueToSet))) {
                return;
            }
            // This must precede the next line, which writes through VersionEnCours.
            this.UpdatePeriodeVersion();
            this.VersionEnCours.Element = valueToSet;
            // Otherwise the change is kept only in the version.
            if (this.ModifieEntite()) {
                setterDelegate(valueToSet);
            }
        }
        /// <summary>
        /// Delegates typed on System.Enum let the shared get/set logic reach ElementDataAccess; the
        /// setter casts back to ElementEnum.
        /// </summary>
        private AlteTra.Model.PlanPaie.ElementEnum ElementImplementation {
            get {
                return this.GetElement(delegate() {
                    return this.ElementDataAccess;
                });
            }
            set {
                this.SetElement(delegate(System.Enum valueToSet) {
                    this.ElementDataAccess = ((AlteTra.Model.PlanPaie.ElementEnum)(valueToSet));
                }, value);
            }
        }
        private AlteTra.Model.PlanPaie.AjoutEnum GetSens(AlteTra.Model.Main.PaieHelperObject.EnumGetterDelegate getterDelegate) {
            if (this.AccedeEntite()) {
                return ((AlteTra.Model.PlanPaie.AjoutEnum)(getterDelegate()));
            }
            return this.VersionEnCours.Sens;
        }
        /// <summary>
        /// Same order of steps as SetElement, applied to Sens.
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
            this.UpdatePeriodeVersion();
            this.VersionEnCours.Sens = valueToSet;
            if (this.ModifieEntite()) {
                setterDelegate(valueToSet);
            }
        }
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
        /// Returns null while IdCumul is the empty Guid, so Cumul is navigated only once an id is
        /// set.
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
        /// Same rule on the IdRubrique side.
        /// </summary>
        private string CodeRubriqueImplementation {
            get {
                if ((this.IdRubrique == default(System.Guid))) {
                    return default(string);
                }
                return this.Rubrique.Code;
            }
        }
        /// <summary>
        /// The lookup receives ForceCumulRubriqueSansDecalagePaie, computed from this association's
        /// Cumul.
        /// </summary>
        private AlteTra.Model.PlanPaie.IAssociationCumulRubVersion VersionEnCoursImplementation {
            get {
                return ((AlteTra.Model.PlanPaie.IAssociationCumulRubVersion)(this.GetVersionPeriodeEnCours(AlteTra.Model.Main.PaieHelperObject.ForceCumulRubriqueSansDecalagePaie(this.Cumul, this.MainManager))));
            }
            // Nothing is stored on the object. The version's MiseAJourPlanPaieDebut becomes the
            // static per-thread current plan update, so value must be non-null.
            set {
                AlteTra.Model.Main.PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaieDebut);
            }
        }
    }
}
