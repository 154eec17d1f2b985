/*
 * Exposes one complementary-elements line of the MSA declaration to report data binding. A sealed
 * binding object passes entity properties through, and a manager wraps entities and finds them by
 * key. Each property comes in a current and an Initial form, and both are read from and written to
 * the wrapped entity through the type-checked LigneMSASituationEltsComplementairesInstance.
 * Getters guard against a missing entity: dates give null via UbiDate, strings give an empty
 * string and integers give null. Setters write straight to the entity, so one must be wrapped.
 * Lookup by the "InstanceId" Guid and creation go through PaieMainManager.DeclarationMSAManager.
 */
using AlteTra.Model.DeclarationMSA;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects {

    /// <summary>
    /// Classe d'encapsulation pour l'entité métier LigneMSASituationEltsComplementaires
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(LigneMSASituationEltsComplementairesBindingManager)), UbiDataBindingFactoryName("ILigneMSASituationEltsComplementaires")]
    public sealed class LigneMSASituationEltsComplementairesBindingObject : LigneMSASalarieBindingObject {

        /// <summary>
        /// Constructeur de LigneMSASituationEltsComplementairesBindingObject
        /// </summary>
        public LigneMSASituationEltsComplementairesBindingObject() : base() { }

        /// <summary>
        /// Objet métier encapsulé
        /// </summary>
        public ILigneMSASituationEltsComplementaires LigneMSASituationEltsComplementairesInstance => this.Transactable as ILigneMSASituationEltsComplementaires;

        /// <summary>
        /// Null when nothing of this entity type is wrapped; otherwise the effective date converted
        /// by UbiDate.ToNullableDateTime. Writing converts back with FromNullableDateTime and needs
        /// a wrapped entity, or it throws NullReferenceException.
        /// </summary>
        public DateTime? DateEffet
        {
            get
            {
                // This guard is needed because the instance property yields null both for an empty
                // Transactable and for one of another type.
                if (LigneMSASituationEltsComplementairesInstance == null) return null;
                return UbiDate.ToNullableDateTime(LigneMSASituationEltsComplementairesInstance.DateEffet);
            }
            set => LigneMSASituationEltsComplementairesInstance.DateEffet = UbiDate.FromNullableDateTime(value);
        }

        /// <summary>
        /// Coalesces to an empty string, so a missing entity and a stored null read the same. Any
        /// string, null included, is written unchanged.
        /// </summary>
        public string PersonnelTechnique
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.PersonnelTechnique ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.PersonnelTechnique = value;
            }
        }

        /// <summary>
        /// Has the same empty-string fallback. Nothing checks or normalises the written value, so
        /// the entity receives exactly what the binder supplies.
        /// </summary>
        public string TopCadre
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.TopCadre ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.TopCadre = value;
            }
        }

        /// <summary>
        /// Null when no entity is wrapped, because ?. short-circuits, or when the stored value is
        /// null; otherwise the stored number, e.g. 2 reads as 2. A written null is passed to the
        /// entity as null.
        /// </summary>
        public int? CodePolyEmployeur
        {
            get
            {
                var value = this.LigneMSASituationEltsComplementairesInstance?.CodePolyEmployeur;
                return value.HasValue ? value : null;
            }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.CodePolyEmployeur = value;
            }
        }

        /// <summary>
        /// A string pass-through with the empty-string fallback. Reading a stored null and writing
        /// it back stores "", not null.
        /// </summary>
        public string PersonnelTechCUMA
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.PersonnelTechCUMA ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.PersonnelTechCUMA = value;
            }
        }

        /// <summary>
        /// Reads as an empty string when the value is unset or nothing is wrapped. The setter needs
        /// a wrapped entity; without one it throws NullReferenceException.
        /// </summary>
        public string DomicilieFiscalementHorsFR
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.DomicilieFiscalementHorsFR ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.DomicilieFiscalementHorsFR = value;
            }
        }

        /// <summary>
        /// A nullable integer read through ?.; the HasValue test keeps nulls and numbers as they
        /// are, so 0 reads as 0, not as null.
        /// </summary>
        public int? CodeClasseEtabAgricolePrive
        {
            get
            {
                var value = this.LigneMSASituationEltsComplementairesInstance?.CodeClasseEtabAgricolePrive;
                return value.HasValue ? value : null;
            }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.CodeClasseEtabAgricolePrive = value;
            }
        }

        /// <summary>
        /// Kept as a string and never parsed here; an unwrapped line reads as "".
        /// </summary>
        public string NumeroUGRattachement
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.NumeroUGRattachement ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.NumeroUGRattachement = value;
            }
        }

        /// <summary>
        /// Null for an unwrapped line or an unset code, otherwise the stored integer. No range is
        /// checked here, so any int written reaches the entity.
        /// </summary>
        public int? CodeQualite
        {
            get
            {
                var value = this.LigneMSASituationEltsComplementairesInstance?.CodeQualite;
                return value.HasValue ? value : null;
            }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.CodeQualite = value;
            }
        }

        /// <summary>
        /// The current half of a pair with CodeAGRICARetraiteAGIRCInitial. The two are separate
        /// entity fields, and setting one here leaves the other untouched.
        /// </summary>
        public int? CodeAGRICARetraiteAGIRC
        {
            get
            {
                var value = this.LigneMSASituationEltsComplementairesInstance?.CodeAGRICARetraiteAGIRC;
                return value.HasValue ? value : null;
            }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.CodeAGRICARetraiteAGIRC = value;
            }
        }

        /// <summary>
        /// Passed on as text, with no conversion in either direction; the unwrapped or null case
        /// reads as "".
        /// </summary>
        public string BeneficieLoiAubry1
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.BeneficieLoiAubry1 ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.BeneficieLoiAubry1 = value;
            }
        }

        /// <summary>
        /// Reads "" when nothing is wrapped; the write goes straight to the entity's field with no
        /// validation.
        /// </summary>
        public string EmploiOccupe
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.EmploiOccupe ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.EmploiOccupe = value;
            }
        }

        /// <summary>
        /// Same string pass-through. A bound control that writes an empty string stores "" on the
        /// entity, which reads back identically to an unset value.
        /// </summary>
        public string RetraiteEnActivite
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.RetraiteEnActivite ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.RetraiteEnActivite = value;
            }
        }

        /// <summary>
        /// Has the empty-string fallback. The Initial form, ConventionCollectiveInitiale, is a
        /// distinct property and is not updated by this setter.
        /// </summary>
        public string ConventionCollective
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.ConventionCollective ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.ConventionCollective = value;
            }
        }

        /// <summary>
        /// A string code read and written as is; the getter only substitutes "" for null.
        /// </summary>
        public string CodeSectionPrudhomale
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.CodeSectionPrudhomale ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.CodeSectionPrudhomale = value;
            }
        }

        /// <summary>
        /// The same pattern as CodeSectionPrudhomale, applied to its own entity field.
        /// </summary>
        public string CodeCollegePrudhomal
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.CodeCollegePrudhomal ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.CodeCollegePrudhomal = value;
            }
        }

        /// <summary>
        /// Independent of BeneficieLoiAubry1; each reads and writes only its own field, with "" for
        /// null.
        /// </summary>
        public string BeneficieLoiAubry2
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.BeneficieLoiAubry2 ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.BeneficieLoiAubry2 = value;
            }
        }

        /// <summary>
        /// The Initial form of BeneficieLoiAubry1, with the same empty-string fallback; writing it
        /// does not change the current value.
        /// </summary>
        public string BeneficieLoiAubry1Initial
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.BeneficieLoiAubry1Initial ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.BeneficieLoiAubry1Initial = value;
            }
        }

        /// <summary>
        /// The Initial counterpart of BeneficieLoiAubry2, handled like every string property here.
        /// </summary>
        public string BeneficieLoiAubry2Initial
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.BeneficieLoiAubry2Initial ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.BeneficieLoiAubry2Initial = value;
            }
        }

        /// <summary>
        /// Null when unwrapped or unset, otherwise the stored integer, e.g. 5 reads as 5; kept
        /// apart from CodeAGRICARetraiteAGIRC.
        /// </summary>
        public int? CodeAGRICARetraiteAGIRCInitial
        {
            get
            {
                var value = this.LigneMSASituationEltsComplementairesInstance?.CodeAGRICARetraiteAGIRCInitial;
                return value.HasValue ? value : null;
            }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.CodeAGRICARetraiteAGIRCInitial = value;
            }
        }

        /// <summary>
        /// A nullable integer with the same read path as CodeClasseEtabAgricolePrive, on the
        /// Initial field.
        /// </summary>
        public int? CodeClasseEtabAgricolePriveInitial
        {
            get
            {
                var value = this.LigneMSASituationEltsComplementairesInstance?.CodeClasseEtabAgricolePriveInitial;
                return value.HasValue ? value : null;
            }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.CodeClasseEtabAgricolePriveInitial = value;
            }
        }

        /// <summary>
        /// The Initial form of CodeCollegePrudhomal; a null stored value reads as "".
        /// </summary>
        public string CodeCollegePrudhomalInitial
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.CodeCollegePrudhomalInitial ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.CodeCollegePrudhomalInitial = value;
            }
        }

        /// <summary>
        /// Reads null for a missing entity through ?., otherwise the stored Initial code unchanged.
        /// </summary>
        public int? CodePolyEmployeurInitial
        {
            get
            {
                var value = this.LigneMSASituationEltsComplementairesInstance?.CodePolyEmployeurInitial;
                return value.HasValue ? value : null;
            }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.CodePolyEmployeurInitial = value;
            }
        }

        /// <summary>
        /// The Initial counterpart of CodeQualite; the setter needs a wrapped entity.
        /// </summary>
        public int? CodeQualiteInitial
        {
            get
            {
                var value = this.LigneMSASituationEltsComplementairesInstance?.CodeQualiteInitial;
                return value.HasValue ? value : null;
            }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.CodeQualiteInitial = value;
            }
        }

        /// <summary>
        /// A string pass-through on the Initial field, with "" substituted for null.
        /// </summary>
        public string CodeSectionPrudhomaleInitial
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.CodeSectionPrudhomaleInitial ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.CodeSectionPrudhomaleInitial = value;
            }
        }

        /// <summary>
        /// Uses the feminine suffix Initiale, unlike most Initial properties in this class; binders
        /// must use this exact name.
        /// </summary>
        public string ConventionCollectiveInitiale
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.ConventionCollectiveInitiale ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.ConventionCollectiveInitiale = value;
            }
        }

        /// <summary>
        /// Separate from DateEffet: both use the same UbiDate conversions, but each reads and
        /// writes only its own entity field.
        /// </summary>
        public DateTime? DateEffetInitiale
        {
            get
            {
                if (LigneMSASituationEltsComplementairesInstance == null) return null;
                return UbiDate.ToNullableDateTime(LigneMSASituationEltsComplementairesInstance.DateEffetInitiale);
            }
            set => LigneMSASituationEltsComplementairesInstance.DateEffetInitiale = UbiDate.FromNullableDateTime(value);
        }

        /// <summary>
        /// The Initial form of DomicilieFiscalementHorsFR, with the same empty-string fallback.
        /// </summary>
        public string DomicilieFiscalementHorsFRInitial
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.DomicilieFiscalementHorsFRInitial ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.DomicilieFiscalementHorsFRInitial = value;
            }
        }

        /// <summary>
        /// The Initial counterpart of EmploiOccupe; writing it leaves the current value untouched.
        /// </summary>
        public string EmploiOccupeInitial
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.EmploiOccupeInitial ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.EmploiOccupeInitial = value;
            }
        }

        /// <summary>
        /// Kept as an unparsed string, like NumeroUGRattachement, and reads "" when unset.
        /// </summary>
        public string NumeroUGRattachementInitial
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.NumeroUGRattachementInitial ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.NumeroUGRattachementInitial = value;
            }
        }

        /// <summary>
        /// The Initial form of PersonnelTechCUMA, handled by the common string pattern.
        /// </summary>
        public string PersonnelTechCUMAInitial
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.PersonnelTechCUMAInitial ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.PersonnelTechCUMAInitial = value;
            }
        }

        /// <summary>
        /// The Initial counterpart of PersonnelTechnique; a null stored value reads as "".
        /// </summary>
        public string PersonnelTechniqueInitial
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.PersonnelTechniqueInitial ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.PersonnelTechniqueInitial = value;
            }
        }

        /// <summary>
        /// The Initial form of RetraiteEnActivite, written to the entity unchanged.
        /// </summary>
        public string RetraiteEnActiviteInitial
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.RetraiteEnActiviteInitial ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.RetraiteEnActiviteInitial = value;
            }
        }

        /// <summary>
        /// The Initial counterpart of TopCadre, the last property of the pairs; "" for a missing
        /// entity.
        /// </summary>
        public string TopCadreInitial
        {
            get { return this.LigneMSASituationEltsComplementairesInstance?.TopCadreInitial ?? ""; }
            set
            {
                this.LigneMSASituationEltsComplementairesInstance.TopCadreInitial = value;
            }
        }

        /// <summary>
        /// Returns null with no store call when "InstanceId" is missing. Otherwise it unboxes the
        /// Guid, which throws for a value of another type or for null, and loads the entity through
        /// GetLigneMSAElementComplementaireByPK. The manager's override below performs the same
        /// lookup.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            var id = (System.Guid)keys["InstanceId"];

            var ds = PaieMainManager.DeclarationMSAManager.GetLigneMSAElementComplementaireByPK(id);
            return ds;
        }

        /// <summary>
        /// Est-ce que la clé se trouve dans l'objet métier ?
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // && short-circuits on a missing key, so no cast runs and the result is false.
            // Otherwise the result is true only for a Guid equal to this object's InstanceId.
            return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == this.InstanceId);
        }

        /// <summary>
        /// Création d'un objet transactable
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            // Obtains a new complementary-elements entity from the declaration manager; it is
            // returned, not attached to this wrapper.
            return PaieMainManager.DeclarationMSAManager.CreateLigneMSASituationEltsComplementaires();
        }
    }

    /// <summary>
    /// Binding manager pour les objets LigneMSASituationEltsComplementairesBindingObject
    /// </summary>
    public class LigneMSASituationEltsComplementairesBindingManager : LigneMSASalarieBindingManager {

        /// <summary>
        /// Constructeur de LigneMSASituationEltsComplementairesBindingManager
        /// </summary>
        public LigneMSASituationEltsComplementairesBindingManager() : base() { }

        /// <summary>
        /// Creates the concrete wrapper and passes it the given entity through SetBusinessObject
        /// before returning it.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            var instance = new LigneMSASituationEltsComplementairesBindingObject();
            instance.SetBusinessObject(transactable);
            return instance;
        }

        /// <summary>
        /// Must name the same class that NewBindingObject instantiates.
        /// </summary>
        public override System.Type DataBindingObjectType
        {
            get
            {
                return typeof(LigneMSASituationEltsComplementairesBindingObject);
            }
        }

        /// <summary>
        /// Same key handling and the same GetLigneMSAElementComplementaireByPK call as the binding
        /// object's SelectObject.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            var id = (System.Guid)keys["InstanceId"];

            var ds = PaieMainManager.DeclarationMSAManager.GetLigneMSAElementComplementaireByPK(id);
            return ds;
        }

        /// <summary>
        /// Casts every item of the base list. An empty list stays empty, and an item of another
        /// type throws InvalidCastException.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<LigneMSASituationEltsComplementairesBindingObject> SelectObjects()
        {
            return base.SelectObjects().ConvertAll((item) => (LigneMSASituationEltsComplementairesBindingObject)item);
        }

        /// <summary>
        /// Returns null when the base returns null; a wrapper of another type fails the cast with
        /// InvalidCastException.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public LigneMSASituationEltsComplementairesBindingObject Select(IDictionary keys)
        {
            return (LigneMSASituationEltsComplementairesBindingObject)base.Select(keys);
        }
    }
}
