/*
 * Wraps one event nature for reports and data binding, reading and writing its fields through
 * NatureEvenementInstance. When nothing is attached, the getters fall back to an empty string,
 * false, 0, null or the enum default, while the setters write straight to the instance. On each
 * read, the MotifAbsenceDADSU link builds a fresh wrapper around the related absence reason.
 * SelectObject, IsPrimaryKeyInValues and CreateObject connect the wrapper to the plannings manager
 * for lookup by InstanceId, key matching and creation.
 */
using System;
using System.Collections;
using System.Linq;
using AlteTra.Model.Main;
using AlteTra.Model.Plannings;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.DeclarationDADSU;

namespace AlteTra.Report.BindingObjects
{
    [Serializable]
    [UbiDataBindingManagerType(typeof(NatureEvenementBindingManager))]
    [UbiDataBindingFactoryName("INatureEvenement")]
    public sealed class NatureEvenementBindingObject : PaieDataBindingObject
    {
        public NatureEvenementBindingObject()
        {
        }

        public AlteTra.Model.Plannings.INatureEvenement NatureEvenementInstance
        {
            // This is null when nothing is attached or when the attached object is of another
            // type, and every getter checks it first.
            get { return Transactable as AlteTra.Model.Plannings.INatureEvenement; }
        }

        #region - Business properties -
        public  string Code
        {
            get { return NatureEvenementInstance != null ? NatureEvenementInstance.Code : ""; }
            // The setters in this region have no null check, so a business object must be attached
            // or the assignment throws NullReferenceException.
            set { NatureEvenementInstance.Code = value; }
        }

        public  string Libelle
        {
            get { return NatureEvenementInstance != null ? NatureEvenementInstance.Libelle : ""; }
            set { NatureEvenementInstance.Libelle = value; }
        }

        public  string Couleur
        {
            get { return NatureEvenementInstance != null ? NatureEvenementInstance.Couleur : ""; }
            set { NatureEvenementInstance.Couleur = value; }
        }

        public  bool ValoriseeHeure
        {
            get { return NatureEvenementInstance != null ? NatureEvenementInstance.ValoriseeHeure : default(bool); }
            set { NatureEvenementInstance.ValoriseeHeure = value; }
        }

        public  bool ValoriseeJour
        {
            get { return NatureEvenementInstance != null ? NatureEvenementInstance.ValoriseeJour : default(bool); }
            set { NatureEvenementInstance.ValoriseeJour = value; }
        }

        public  bool ValoriseeMontant
        {
            get { return NatureEvenementInstance != null ? NatureEvenementInstance.ValoriseeMontant : default(bool); }
            set { NatureEvenementInstance.ValoriseeMontant = value; }
        }

        public  AlteTra.Model.Plannings.TypeJourEnum TypeValorisationJours
        {
            get { return NatureEvenementInstance != null ? NatureEvenementInstance.TypeValorisationJours : default(AlteTra.Model.Plannings.TypeJourEnum); }
            set { NatureEvenementInstance.TypeValorisationJours = value; }
        }

        public  string TypeValorisationJoursLocalizedLabel
        {
            // With no instance, TypeValorisationJours is the TypeJourEnum default, so this gives
            // that default's label.
            get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(TypeValorisationJours); }
        }

        public  bool Utilisee
        {
            get { return NatureEvenementInstance != null ? NatureEvenementInstance.Utilisee : default(bool); }
            // Utilisee is the flag that
            // NatureEvenementBindingManager.SelectNaturesEvenementUtilisees filters on.
            set { NatureEvenementInstance.Utilisee = value; }
        }

        public  int DecalageConges
        {
            // Falls back to 0 when nothing is attached.
            get { return NatureEvenementInstance != null ? NatureEvenementInstance.DecalageConges : 0; }
            set { NatureEvenementInstance.DecalageConges = value; }
        }

        public System.Guid? IdMotifAbsenceDADSU
        {
            // Because the property is nullable, it returns null rather than Guid.Empty when there
            // is no instance.
            get { return NatureEvenementInstance != null ? NatureEvenementInstance.IdMotifAbsenceDADSU : null; }
            set { NatureEvenementInstance.IdMotifAbsenceDADSU = value; }
        }

        public string CodeMotifAbsenceDADSU
        {
            get { return NatureEvenementInstance != null ? NatureEvenementInstance.CodeMotifAbsenceDADSU : ""; }
            set { NatureEvenementInstance.CodeMotifAbsenceDADSU = value; }
        }

        public string CodeMotifAbsenceDSN
        {
            get { return NatureEvenementInstance != null ? NatureEvenementInstance.CodeMotifAbsenceDSN : ""; }
            set { NatureEvenementInstance.CodeMotifAbsenceDSN = value; }
        }
        #endregion

        #region - Links to business objects -
        /// <summary>
        /// Creates a binding object around an absence reason made by the child's own CreateObject;
        /// it is handed to the link below as its factory.
        /// </summary>
        private MotifAbsenceDADSUBindingObject NewMotifAbsenceDADSU()
        {
            var child = new MotifAbsenceDADSUBindingObject();
            child.SetBusinessObject(child.CreateObject());
            return child;
        }

        public UbiDataBindingLinkProperty<MotifAbsenceDADSUBindingObject> MotifAbsenceDADSU
        {
            get
            {
                // A new collection is built on every read; it holds one wrapper when the nature
                // has an absence reason and none otherwise, including when no instance is
                // attached.
                UbiDataBindingLinkProperty<MotifAbsenceDADSUBindingObject> collection = new UbiDataBindingLinkProperty<MotifAbsenceDADSUBindingObject>(NewMotifAbsenceDADSU);
                AlteTra.Model.DeclarationDADSU.IMotifAbsenceDADSU instance = NatureEvenementInstance != null ? NatureEvenementInstance.MotifAbsenceDADSU : null;
                if (instance != null)
                {
                    var child = new MotifAbsenceDADSUBindingObject();
                    child.SetBusinessObject(instance);
                    collection.Add(child);
                }
                return collection;
            }
        }
        #endregion

        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Returns null without an InstanceId key, and a value that is not a boxed Guid makes
            // the unboxing cast throw.
            if (!keys.Contains("InstanceId"))
                return null;

            System.Guid id = (System.Guid)keys["InstanceId"];
            return PaieMainManager.PlanningsManager.GetNatureEvenementByPK(id);
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The cast runs only when the key exists, and the result is true only when that Guid
            // equals this wrapper's InstanceId.
            return values.Contains("InstanceId")
                   && (System.Guid)values["InstanceId"] == InstanceId;
        }

        public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
        {
            // The new nature is returned unattached, so pass it to SetBusinessObject to bind it.
            return PaieMainManager.PlanningsManager.CreateNatureEvenement();
        }
    }
}
