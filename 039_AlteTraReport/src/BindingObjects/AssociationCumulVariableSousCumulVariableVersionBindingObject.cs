/*
 * Exposes one version of the association between a cumul variable and a sous cumul variable to
 * data binding, reading and writing through the business object held in Transactable. Scalar
 * properties forward to the IAssociationCumulVariableSousCumulVariableVersion instance and fall
 * back to defaults when none is attached. The three link properties rebuild a collection of child
 * binding objects on every read. The private New* methods are handed to those collections as
 * factories that produce wrappers around brand-new business objects. SelectObject,
 * IsPrimaryKeyInValues and CreateObject all work on the Guid "InstanceId" and leave storage to
 * PaieMainManager.PlanPaieManager.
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

    /// <summary>Classe DataBindingObject d'une association entre cumul variable et sous cumul variable.</summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(AssociationCumulVariableSousCumulVariableVersionBindingManager))]
    [UbiDataBindingFactoryName("IAssociationCumulVariableSousCumulVariableVersion")]
    public sealed class AssociationCumulVariableSousCumulVariableVersionBindingObject : PaieDataBindingObject
    {

        /// <summary>Default constructor.</summary>
        public AssociationCumulVariableSousCumulVariableVersionBindingObject()
        {
        }

        /// <inheritdoc />
        public string CodeCumulVariable => AssociationCumulVariableSousCumulVariable.SingleItem?.CodeCumulVariable;

        /// <summary>Instance IAssociationCumulVariableSousCumulVariableVersion.</summary>
        public IAssociationCumulVariableSousCumulVariableVersion AssociationCumulVariableSousCumulVariableVersionInstance => Transactable as IAssociationCumulVariableSousCumulVariableVersion;

        /// <summary>Identitfiant de l'association entre cumul variable et sous cumul variable.</summary>
        public Guid IdAssociationCumulVariableSousCumulVariable
        {
            // Returns Guid.Empty when Transactable is null or is not an
            // IAssociationCumulVariableSousCumulVariableVersion, so an unbound wrapper reads the
            // same as an empty id.
            get => AssociationCumulVariableSousCumulVariableVersionInstance?.IdAssociationCumulVariableSousCumulVariable ?? Guid.Empty;
            // Writing needs an attached business object of the interface type, because the setter
            // has none of the getter's null fallback.
            set => AssociationCumulVariableSousCumulVariableVersionInstance.IdAssociationCumulVariableSousCumulVariable = value;
        }

        /// <summary>Le début de mise à jour.</summary>
        public Guid IdMiseAJourPlanPaieDebut
        {
            // Has the same Guid.Empty fallback as IdAssociationCumulVariableSousCumulVariable,
            // since the start update is non-nullable here.
            get => AssociationCumulVariableSousCumulVariableVersionInstance?.IdMiseAJourPlanPaieDebut ?? Guid.Empty;
            set => AssociationCumulVariableSousCumulVariableVersionInstance.IdMiseAJourPlanPaieDebut = value;
        }

        /// <summary>La fin de mise à jour.</summary>
        public Guid? IdMiseAJourPlanPaieFin
        {
            // The property is nullable, so null means either that no instance is attached or that
            // no end update is set. The getter cannot tell these two cases apart.
            get => AssociationCumulVariableSousCumulVariableVersionInstance?.IdMiseAJourPlanPaieFin;
            set => AssociationCumulVariableSousCumulVariableVersionInstance.IdMiseAJourPlanPaieFin = value;
        }

        /// <summary>Le sens de l'ajout.</summary>
        public AjoutEnum Sens
        {
            // With no instance, this yields the zero value of AjoutEnum, and SensLocalizedLabel
            // then shows the label for that zero value.
            get => AssociationCumulVariableSousCumulVariableVersionInstance?.Sens ?? default(AjoutEnum);
            set => AssociationCumulVariableSousCumulVariableVersionInstance.Sens = value;
        }

        /// <summary>Représente la valeur de <see cref="Sens"/> localisée.</summary>
        public string SensLocalizedLabel => UbiCSharpEnum.Domain.GetEnumLabel(Sens);
        /// <summary>
        /// Factory given to the MiseAJourPlanPaieDebut link collection. It returns a wrapper around
        /// a newly created update object, not the linked one.
        /// </summary>
        private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaieDebut()
        {
            MiseAJourPlanPaieBindingObject mj = new MiseAJourPlanPaieBindingObject();
            // The new wrapper supplies its own business object: CreateObject runs first, then
            // SetBusinessObject attaches the result.
            mj.SetBusinessObject(mj.CreateObject());
            return mj;
        }
        /// <summary>Le début de mise à jour.</summary>
		public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaieDebut
        {
            get
            {
                // Nothing is cached. Every read builds a new collection that reflects the
                // instance's current MiseAJourPlanPaieDebut reference.
                var links = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(NewMiseAJourPlanPaieDebut);
                var obj = AssociationCumulVariableSousCumulVariableVersionInstance?.MiseAJourPlanPaieDebut;
                // The collection stays empty when no instance or no start update is linked.
                // Otherwise it holds exactly one wrapper.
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
        /// Factory for the MiseAJourPlanPaieFin collection. It builds the same kind of wrapper as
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
                // Built on every read like MiseAJourPlanPaieDebut. It is empty whenever the end
                // update is not linked.
                var links = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(NewMiseAJourPlanPaieFin);
                var obj = AssociationCumulVariableSousCumulVariableVersionInstance?.MiseAJourPlanPaieFin;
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
        /// Factory for the AssociationCumulVariableSousCumulVariable collection. It wraps a new
        /// association created through that binding object's CreateObject.
        /// </summary>
        private AssociationCumulVariableSousCumulVariableBindingObject NewAssociationCumulVariableSousCumulVariable()
        {
            AssociationCumulVariableSousCumulVariableBindingObject bd = new AssociationCumulVariableSousCumulVariableBindingObject();
            bd.SetBusinessObject(bd.CreateObject());
            return bd;
        }
        /// <summary>Classe DataBindingObject d'une association entre cumul variable et sous cumul variable.</summary>
		public UbiDataBindingLinkProperty<AssociationCumulVariableSousCumulVariableBindingObject> AssociationCumulVariableSousCumulVariable
        {
            get
            {
                var links = new UbiDataBindingLinkProperty<AssociationCumulVariableSousCumulVariableBindingObject>(NewAssociationCumulVariableSousCumulVariable);
                // CodeCumulVariable reads SingleItem from this collection, so it is null whenever
                // this reference is null.
                var obj = AssociationCumulVariableSousCumulVariableVersionInstance?.AssociationCumulVariableSousCumulVariable;
                if (obj != null)
                {
                    AssociationCumulVariableSousCumulVariableBindingObject bd = new AssociationCumulVariableSousCumulVariableBindingObject();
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
            return PaieMainManager.PlanPaieManager.GetAssociationCumulVariableSousCumulVariableVersionByPK(_instanceId);
        }
        /// <inheritdoc />
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The && short-circuits, so the cast runs only when the key exists. The result is true
            // only when the stored Guid equals this object's InstanceId; a different Guid gives
            // false.
            return values.Contains("InstanceId")  && (Guid)values["InstanceId"] == InstanceId;
        }
        /// <inheritdoc />
        public override UbiTransactable CreateObject()
        {
            // The new object is returned without being attached to this wrapper. The factories
            // above call SetBusinessObject on it afterwards.
            return PaieMainManager.PlanPaieManager.CreateAssociationCumulVariableSousCumulVariableVersion();
        }
    }
}
