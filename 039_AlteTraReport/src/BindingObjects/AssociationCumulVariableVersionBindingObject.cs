/*
 * Makes one version of a cumul variable association bindable by forwarding reads and writes to the
 * IAssociationCumulVariableVersion held in Transactable. Getters return Guid.Empty, null or the
 * zero enum value when no such instance is attached. Each link property builds a fresh collection
 * of zero or one child wrapper on every read, with a private New* method as its factory for
 * brand-new children. Lookup, key comparison and creation go through
 * PaieMainManager.PlanPaieManager using the "InstanceId" Guid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Report.BindingObjects
{

    /// <summary>Classe DataBindingObject d'une association entre cumul variable.</summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(AssociationCumulVariableVersionBindingManager))]
    [UbiDataBindingFactoryName("IAssociationCumulVariableVersion")]
    public sealed class AssociationCumulVariableVersionBindingObject : PaieDataBindingObject
    {

        /// <summary>Default constructor.</summary>
        public AssociationCumulVariableVersionBindingObject()
        {
        }

        /// <inheritdoc />
        public string CodeCumulVariable => AssociationCumulVariable.SingleItem?.CodeCumulVariable;

        /// <summary>Instance IAssociationCumulVariableVersion.</summary>
        public IAssociationCumulVariableVersion AssociationCumulVariableVersionInstance => Transactable as IAssociationCumulVariableVersion;

        /// <summary>Identitfiant du cumul variable.</summary>
        public Guid IdAssociationCumulVariable
        {
            // Reads fall back to Guid.Empty when Transactable is null or of another type, so an
            // unbound wrapper looks like an empty id.
            get => AssociationCumulVariableVersionInstance?.IdAssociationCumulVariable ?? Guid.Empty;
            // The setter needs an attached IAssociationCumulVariableVersion because, unlike the
            // getter, it has no null fallback.
            set => AssociationCumulVariableVersionInstance.IdAssociationCumulVariable = value;
        }

        /// <summary>Le début de mise à jour.</summary>
        public Guid IdMiseAJourPlanPaieDebut
        {
            get => AssociationCumulVariableVersionInstance?.IdMiseAJourPlanPaieDebut ?? Guid.Empty;
            set => AssociationCumulVariableVersionInstance.IdMiseAJourPlanPaieDebut = value;
        }

        /// <summary>La fin de mise à jour.</summary>
        public Guid? IdMiseAJourPlanPaieFin
        {
            // Null covers two cases the getter cannot tell apart: no attached instance, and no end
            // update set.
            get => AssociationCumulVariableVersionInstance?.IdMiseAJourPlanPaieFin;
            set => AssociationCumulVariableVersionInstance.IdMiseAJourPlanPaieFin = value;
        }

        /// <summary>Le sens de l'ajout.</summary>
        public AjoutEnum Sens
        {
            // Without an instance this is the zero value of AjoutEnum, which is also what
            // SensLocalizedLabel then labels.
            get => AssociationCumulVariableVersionInstance?.Sens ?? default(AjoutEnum);
            set => AssociationCumulVariableVersionInstance.Sens = value;
        }

        /// <summary>Représente la valeur de <see cref="Sens"/> localisée.</summary>
        public string SensLocalizedLabel => UbiCSharpEnum.Domain.GetEnumLabel(Sens);
        /// <summary>
        /// Factory for the MiseAJourPlanPaieDebut collection. It creates a new update object rather
        /// than fetching the linked one.
        /// </summary>
        private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaieDebut()
        {
            MiseAJourPlanPaieBindingObject mj = new MiseAJourPlanPaieBindingObject();
            // CreateObject is called on the wrapper before SetBusinessObject, so the wrapper
            // provides the object it then wraps.
            mj.SetBusinessObject(mj.CreateObject());
            return mj;
        }
        /// <summary>Le début de mise à jour.</summary>
		public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaieDebut
        {
            get
            {
                // A new collection is built on each read. Nothing is cached, so it always mirrors
                // the instance's current start update.
                var links = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(NewMiseAJourPlanPaieDebut);
                var obj = AssociationCumulVariableVersionInstance?.MiseAJourPlanPaieDebut;
                // The collection is empty when the instance or its start update is missing, and
                // otherwise holds one wrapper.
                if (obj != null)
                {
                    MiseAJourPlanPaieBindingObject mj = new MiseAJourPlanPaieBindingObject();
                    mj.SetBusinessObject(obj);
                    links.Add(mj);
                }
                return links;
            }
        }

        /// <summary>
        /// Factory for the MiseAJourPlanPaieFin collection. It is built the same way as
        /// NewMiseAJourPlanPaieDebut.
        /// </summary>
        private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaieFin()
        {
            MiseAJourPlanPaieBindingObject mj = new MiseAJourPlanPaieBindingObject();
            mj.SetBusinessObject(mj.CreateObject());
            return mj;
        }
        /// <summary>La fin de mise à jour.</summary>
		public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaieFin
        {
            get
            {
                // Like the start collection, this one is rebuilt per read and is empty when no end
                // update is linked.
                var links = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(NewMiseAJourPlanPaieFin);
                var obj = AssociationCumulVariableVersionInstance?.MiseAJourPlanPaieFin;
                if (obj != null)
                {
                    MiseAJourPlanPaieBindingObject mj = new MiseAJourPlanPaieBindingObject();
                    mj.SetBusinessObject(obj);
                    links.Add(mj);
                }
                return links;
            }
        }

        /// <summary>
        /// Factory for the AssociationCumulVariable collection. It wraps a new association made
        /// through its own CreateObject.
        /// </summary>
        private AssociationCumulVariableBindingObject NewAssociationCumulVariable()
        {
            AssociationCumulVariableBindingObject bd = new AssociationCumulVariableBindingObject();
            bd.SetBusinessObject(bd.CreateObject());
            return bd;
        }
        /// <summary>Classe DataBindingObject d'une association entre cumul variable.</summary>
		public UbiDataBindingLinkProperty<AssociationCumulVariableBindingObject> AssociationCumulVariable
        {
            get
            {
                var links = new UbiDataBindingLinkProperty<AssociationCumulVariableBindingObject>(NewAssociationCumulVariable);
                // CodeCumulVariable takes SingleItem from this collection, so it becomes null when
                // this reference is null.
                var obj = AssociationCumulVariableVersionInstance?.AssociationCumulVariable;
                if (obj != null)
                {
                    AssociationCumulVariableBindingObject bd = new AssociationCumulVariableBindingObject();
                    bd.SetBusinessObject(obj);
                    links.Add(bd);
                }
                return links;
            }
        }

        /// <inheritdoc />
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            //Check if keys contains PrimaryKey(s).
            if (!keys.Contains("InstanceId"))
                return null;

            // Unboxing requires a Guid. A null value or a value of another type throws here.
            var _instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetAssociationCumulVariableVersionByPK(_instanceId);
        }
        /// <inheritdoc />
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The cast runs only after Contains succeeds. The result is true only when the stored
            // Guid equals this wrapper's InstanceId.
            return values.Contains("InstanceId")  && (Guid)values["InstanceId"] == InstanceId;
        }
        /// <inheritdoc />
        public override UbiTransactable CreateObject()
        {
            // Returns an unattached object. Callers such as the New* factories attach it with
            // SetBusinessObject.
            return PaieMainManager.PlanPaieManager.CreateAssociationCumulVariableVersion();
        }
    }
}
