/*
 * Exposes one contract-elements line of the MSA declaration to report data binding. A sealed
 * binding object passes the entity's workplace, working-time, contract-type and duration values
 * through, and a manager builds wrappers and finds entities by key. Each value has an Initial
 * counterpart stored in a separate entity field. Getters read through the type-checked
 * LigneMSASituationEltsContratInstance and fall back to null or an empty string when nothing of
 * this type is wrapped. Setters need a wrapped entity. Lookup by the "InstanceId" Guid and
 * creation go through PaieMainManager.DeclarationMSAManager.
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
    /// Classe d'encapsulation pour l'entité métier LigneMSASituationEltsContrat
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(LigneMSASituationEltsContratBindingManager)), UbiDataBindingFactoryName("ILigneMSASituationEltsContrat")]
    public sealed class LigneMSASituationEltsContratBindingObject : LigneMSASalarieBindingObject {

        /// <summary>
        /// Constructeur de LigneMSASituationEltsContratBindingObject
        /// </summary>
        public LigneMSASituationEltsContratBindingObject() : base() { }

        /// <summary>
        /// Objet métier encapsulé
        /// </summary>
        public ILigneMSASituationEltsContrat LigneMSASituationEltsContratInstance => this.Transactable as ILigneMSASituationEltsContrat;

        /// <summary>
        /// Null when no contract entity is wrapped; otherwise the effective date converted by
        /// UbiDate. Writing converts back and throws NullReferenceException when nothing is
        /// wrapped.
        /// </summary>
        public DateTime? DateEffet
        {
            get
            {
                // This guard runs before the conversion, since the as-cast yields null for an
                // empty or differently typed Transactable.
                if (LigneMSASituationEltsContratInstance == null) return null;
                return UbiDate.ToNullableDateTime(LigneMSASituationEltsContratInstance.DateEffet);
            }
            set => LigneMSASituationEltsContratInstance.DateEffet = UbiDate.FromNullableDateTime(value);
        }

        /// <summary>
        /// Held as a string and never parsed, so its format is whatever the entity stores; "" when
        /// unset or unwrapped.
        /// </summary>
        public string DeptLieuTravail
        {
            get { return this.LigneMSASituationEltsContratInstance?.DeptLieuTravail ?? ""; }
            set
            {
                this.LigneMSASituationEltsContratInstance.DeptLieuTravail = value;
            }
        }

        /// <summary>
        /// Same pass-through as DeptLieuTravail; the two location parts are independent fields and
        /// are not checked against each other here.
        /// </summary>
        public string CommuneLieuTravail
        {
            get { return this.LigneMSASituationEltsContratInstance?.CommuneLieuTravail ?? ""; }
            set
            {
                this.LigneMSASituationEltsContratInstance.CommuneLieuTravail = value;
            }
        }

        /// <summary>
        /// A string code with the empty-string fallback, written unchanged.
        /// </summary>
        public string CodeOptionTempsPlein
        {
            get { return this.LigneMSASituationEltsContratInstance?.CodeOptionTempsPlein ?? ""; }
            set
            {
                this.LigneMSASituationEltsContratInstance.CodeOptionTempsPlein = value;
            }
        }

        /// <summary>
        /// Read and written as text; the getter's only transformation is null to "".
        /// </summary>
        public string CodeCddCdi
        {
            get { return this.LigneMSASituationEltsContratInstance?.CodeCddCdi ?? ""; }
            set
            {
                this.LigneMSASituationEltsContratInstance.CodeCddCdi = value;
            }
        }

        /// <summary>
        /// Typed int?, so only whole numbers can be bound. The result is null when nothing is
        /// wrapped or the value is unset, otherwise the stored number, e.g. 35 reads as 35.
        /// </summary>
        public int? NombreHeureConvention
        {
            get
            {
                var value = this.LigneMSASituationEltsContratInstance?.NombreHeureConvention;
                return value.HasValue ? value : null;
            }
            set
            {
                this.LigneMSASituationEltsContratInstance.NombreHeureConvention = value;
            }
        }

        /// <summary>
        /// Kept as a string, so no numeric conversion happens here.
        /// </summary>
        public string NiveauCoefHierarchique
        {
            get { return this.LigneMSASituationEltsContratInstance?.NiveauCoefHierarchique ?? ""; }
            set
            {
                this.LigneMSASituationEltsContratInstance.NiveauCoefHierarchique = value;
            }
        }

        /// <summary>
        /// A string pass-through; the getter substitutes "" for null.
        /// </summary>
        public string PeriodiciteDureeTravail
        {
            get { return this.LigneMSASituationEltsContratInstance?.PeriodiciteDureeTravail ?? ""; }
            set
            {
                this.LigneMSASituationEltsContratInstance.PeriodiciteDureeTravail = value;
            }
        }

        /// <summary>
        /// Passed on as text with no boolean conversion; "" for a missing entity.
        /// </summary>
        public string SalarieSaisonnier
        {
            get { return this.LigneMSASituationEltsContratInstance?.SalarieSaisonnier ?? ""; }
            set
            {
                this.LigneMSASituationEltsContratInstance.SalarieSaisonnier = value;
            }
        }

        /// <summary>
        /// Same handling as SalarieSaisonnier, on its own entity field.
        /// </summary>
        public string SalarieHorairesEquivalence
        {
            get { return this.LigneMSASituationEltsContratInstance?.SalarieHorairesEquivalence ?? ""; }
            set
            {
                this.LigneMSASituationEltsContratInstance.SalarieHorairesEquivalence = value;
            }
        }

        /// <summary>
        /// The Initial form of CodeCddCdi. Writing the current code does not update it, and it does
        /// not update the current code.
        /// </summary>
        public string CodeCddCdiInitial
        {
            get { return this.LigneMSASituationEltsContratInstance?.CodeCddCdiInitial ?? ""; }
            set
            {
                this.LigneMSASituationEltsContratInstance.CodeCddCdiInitial = value;
            }
        }

        /// <summary>
        /// The Initial counterpart of CodeOptionTempsPlein, with the same empty-string fallback.
        /// </summary>
        public string CodeOptionTempsPleinInitial
        {
            get { return this.LigneMSASituationEltsContratInstance?.CodeOptionTempsPleinInitial ?? ""; }
            set
            {
                this.LigneMSASituationEltsContratInstance.CodeOptionTempsPleinInitial = value;
            }
        }

        /// <summary>
        /// Uses the suffix Initiale; binders must use this exact property name.
        /// </summary>
        public string CommuneLieuTravailInitiale
        {
            get { return this.LigneMSASituationEltsContratInstance?.CommuneLieuTravailInitiale ?? ""; }
            set
            {
                this.LigneMSASituationEltsContratInstance.CommuneLieuTravailInitiale = value;
            }
        }

        /// <summary>
        /// Separate from DateEffet; the same UbiDate conversions apply to its own field.
        /// </summary>
        public DateTime? DateEffetInitiale
        {
            get
            {
                if (LigneMSASituationEltsContratInstance == null) return null;
                return UbiDate.ToNullableDateTime(LigneMSASituationEltsContratInstance.DateEffetInitiale);
            }
            set => LigneMSASituationEltsContratInstance.DateEffetInitiale = UbiDate.FromNullableDateTime(value);
        }

        /// <summary>
        /// The Initial form of DeptLieuTravail, a string with "" for null.
        /// </summary>
        public string DeptLieuTravailInitial
        {
            get { return this.LigneMSASituationEltsContratInstance?.DeptLieuTravailInitial ?? ""; }
            set
            {
                this.LigneMSASituationEltsContratInstance.DeptLieuTravailInitial = value;
            }
        }

        /// <summary>
        /// The Initial counterpart of NiveauCoefHierarchique, written unchanged.
        /// </summary>
        public string NiveauCoefHierarchiqueInitial
        {
            get { return this.LigneMSASituationEltsContratInstance?.NiveauCoefHierarchiqueInitial ?? ""; }
            set
            {
                this.LigneMSASituationEltsContratInstance.NiveauCoefHierarchiqueInitial = value;
            }
        }

        /// <summary>
        /// Reads null when unwrapped or unset, otherwise the stored Initial hours as an integer.
        /// </summary>
        public int? NombreHeureConventionInitial
        {
            get
            {
                var value = this.LigneMSASituationEltsContratInstance?.NombreHeureConventionInitial;
                return value.HasValue ? value : null;
            }
            set
            {
                this.LigneMSASituationEltsContratInstance.NombreHeureConventionInitial = value;
            }
        }

        /// <summary>
        /// The Initial form of PeriodiciteDureeTravail, with the empty-string fallback.
        /// </summary>
        public string PeriodiciteDureeTravailInitiale
        {
            get { return this.LigneMSASituationEltsContratInstance?.PeriodiciteDureeTravailInitiale ?? ""; }
            set
            {
                this.LigneMSASituationEltsContratInstance.PeriodiciteDureeTravailInitiale = value;
            }
        }

        /// <summary>
        /// The Initial counterpart of SalarieHorairesEquivalence.
        /// </summary>
        public string SalarieHorairesEquivalenceInitial
        {
            get { return this.LigneMSASituationEltsContratInstance?.SalarieHorairesEquivalenceInitial ?? ""; }
            set
            {
                this.LigneMSASituationEltsContratInstance.SalarieHorairesEquivalenceInitial = value;
            }
        }

        /// <summary>
        /// The Initial counterpart of SalarieSaisonnier; a null stored value reads as "".
        /// </summary>
        public string SalarieSaisonnierInitial
        {
            get { return this.LigneMSASituationEltsContratInstance?.SalarieSaisonnierInitial ?? ""; }
            set
            {
                this.LigneMSASituationEltsContratInstance.SalarieSaisonnierInitial = value;
            }
        }

        /// <summary>
        /// A nullable integer that is not scaled here, e.g. a stored 80 reads as 80. No range check
        /// limits what the setter passes on.
        /// </summary>
        public int? PourcentageTempsPartiel
        {
            get
            {
                var value = this.LigneMSASituationEltsContratInstance?.PourcentageTempsPartiel;
                return value.HasValue ? value : null;
            }
            set
            {
                this.LigneMSASituationEltsContratInstance.PourcentageTempsPartiel = value;
            }
        }

        /// <summary>
        /// The Initial form of PourcentageTempsPartiel, with the same null handling.
        /// </summary>
        public int? PourcentageTempsPartielInitial
        {
            get
            {
                var value = this.LigneMSASituationEltsContratInstance?.PourcentageTempsPartielInitial;
                return value.HasValue ? value : null;
            }
            set
            {
                this.LigneMSASituationEltsContratInstance.PourcentageTempsPartielInitial = value;
            }
        }

        /// <summary>
        /// Null when nothing is wrapped or no duration is stored, otherwise the stored integer; the
        /// unit is whatever the entity uses.
        /// </summary>
        public int? DureeContrat
        {
            get
            {
                var value = this.LigneMSASituationEltsContratInstance?.DureeContrat;
                return value.HasValue ? value : null;
            }
            set
            {
                this.LigneMSASituationEltsContratInstance.DureeContrat = value;
            }
        }

        /// <summary>
        /// The Initial counterpart of DureeContrat, read and written on a separate field.
        /// </summary>
        public int? DureeContratInitiale
        {
            get
            {
                var value = this.LigneMSASituationEltsContratInstance?.DureeContratInitiale;
                return value.HasValue ? value : null;
            }
            set
            {
                this.LigneMSASituationEltsContratInstance.DureeContratInitiale = value;
            }
        }

        /// <summary>
        /// Returns null without a store call when "InstanceId" is missing. Otherwise it unboxes the
        /// Guid, which throws on a null or non-Guid value, and loads the entity by primary key,
        /// exactly as the manager's override does.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            var id = (System.Guid)keys["InstanceId"];

            var ds = PaieMainManager.DeclarationMSAManager.GetLigneMSASituationEltsContratByPK(id);
            return ds;
        }

        /// <summary>
        /// Est-ce que la clé se trouve dans l'objet métier ?
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The missing-key case returns false before the cast. Otherwise the result is true
            // only when the stored Guid matches this object's InstanceId.
            return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == this.InstanceId);
        }

        /// <summary>
        /// Création d'un objet transactable
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            // Delegates creation of a new contract-elements entity to the declaration manager.
            return PaieMainManager.DeclarationMSAManager.CreateLigneMSASituationEltsContrat();
        }
    }

    /// <summary>
    /// Binding manager pour les objets LigneMSASituationEltsContratBindingObject
    /// </summary>
    public class LigneMSASituationEltsContratBindingManager : LigneMSASalarieBindingManager {

        /// <summary>
        /// Constructeur de LigneMSASituationEltsContratBindingManager
        /// </summary>
        public LigneMSASituationEltsContratBindingManager() : base() { }

        /// <summary>
        /// Wraps an existing entity in a new binding object through SetBusinessObject.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            var instance = new LigneMSASituationEltsContratBindingObject();
            instance.SetBusinessObject(transactable);
            return instance;
        }

        /// <summary>
        /// Must match the class built by NewBindingObject.
        /// </summary>
        public override System.Type DataBindingObjectType
        {
            get
            {
                return typeof(LigneMSASituationEltsContratBindingObject);
            }
        }

        /// <summary>
        /// Mirrors the binding object's SelectObject, so the two lookups stay consistent.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            var id = (System.Guid)keys["InstanceId"];

            var ds = PaieMainManager.DeclarationMSAManager.GetLigneMSASituationEltsContratByPK(id);
            return ds;
        }

        /// <summary>
        /// Casts each base item to the contract binding type. An empty list yields an empty list,
        /// and a foreign item throws InvalidCastException.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<LigneMSASituationEltsContratBindingObject> SelectObjects()
        {
            return base.SelectObjects().ConvertAll((item) => (LigneMSASituationEltsContratBindingObject)item);
        }

        /// <summary>
        /// Null from the base passes through; a wrapper of another type fails the cast.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public LigneMSASituationEltsContratBindingObject Select(IDictionary keys)
        {
            return (LigneMSASituationEltsContratBindingObject)base.Select(keys);
        }
    }
}
