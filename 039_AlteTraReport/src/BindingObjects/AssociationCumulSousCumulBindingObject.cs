/*
 * Wraps one cumul-sous-cumul association for reports and data binding, reaching it through
 * AssociationCumulSousCumulInstance. When nothing is attached, reads return an empty string,
 * Guid.Empty or the enum default, while setters write directly to the instance. The Cumul and
 * SousCumul links both produce CumulBindingObject wrappers, one for each end of the association,
 * and Versions and VersionEnCours wrap its version records. Lookup by InstanceId, key matching and
 * creation go through the plan-paie manager, and editing is reported as allowed in every state.
 */
using System;
using System.Collections;
using System.Linq;
using AlteTra.Model;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// DataBindingObject représentant une association cumul sous-cumul
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(AssociationCumulSousCumulBindingManager))]
    [UbiDataBindingFactoryName("IAssociationCumulSousCumul")]
    public sealed class AssociationCumulSousCumulBindingObject : PaieDataBindingObject
    {
        public AssociationCumulSousCumulBindingObject()
        {
        }

        /// <summary>
        /// <see cref="IAssociationCumulSousCumul"/> instance associé.
        /// </summary>
        public AlteTra.Model.PlanPaie.IAssociationCumulSousCumul AssociationCumulSousCumulInstance
        {
            // This is null when nothing is attached or when the attached object has another type,
            // which is why each getter checks it.
            get { return Transactable as AlteTra.Model.PlanPaie.IAssociationCumulSousCumul; }
        }

        #region - Business properties -
        /// <summary>
        /// Returns the IsEditCommandValid value.
        /// Returns true if this value can be edited.
        /// </summary>
        public override bool IsEditCommandValid
        {
            get
            {
                // Returns true whatever the state, including when no instance is attached.
                return true;
            }
        }

        public  string CodeCumul
        {
            get { return AssociationCumulSousCumulInstance != null ? AssociationCumulSousCumulInstance.CodeCumul : ""; }
        }

        public  string CodeSousCumul
        {
            // CodeCumul and CodeSousCumul have no setter; only Sens and the two ids can be written
            // through this wrapper.
            get { return AssociationCumulSousCumulInstance != null ? AssociationCumulSousCumulInstance.CodeSousCumul : ""; }
        }

        public  AlteTra.Model.PlanPaie.AjoutEnum Sens
        {
            get { return AssociationCumulSousCumulInstance != null ? AssociationCumulSousCumulInstance.Sens : default(AlteTra.Model.PlanPaie.AjoutEnum); }
            // The setter has no null check, so a business object must be attached first or the
            // assignment throws NullReferenceException.
            set { AssociationCumulSousCumulInstance.Sens = value; }
        }

        public  string SensLocalizedLabel
        {
            // With no instance, Sens is the AjoutEnum default, so the label returned is that
            // default's label.
            get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(Sens); }
        }

        public  System.Guid IdCumul
        {
            get { return AssociationCumulSousCumulInstance != null ? AssociationCumulSousCumulInstance.IdCumul : System.Guid.Empty; }
            // Like the Sens setter, this needs an attached instance, and so does IdSousCumul.
            set { AssociationCumulSousCumulInstance.IdCumul = value; }
        }

        public  System.Guid IdSousCumul
        {
            get { return AssociationCumulSousCumulInstance != null ? AssociationCumulSousCumulInstance.IdSousCumul : System.Guid.Empty; }
            set { AssociationCumulSousCumulInstance.IdSousCumul = value; }
        }
        #endregion

        #region - Links to business objects -
        public UbiDataBindingLinkProperty<AssociationCumulSousCumulVersionBindingObject> VersionEnCours
        {
            get
            {
                UbiDataBindingLinkProperty<AssociationCumulSousCumulVersionBindingObject> collection = new UbiDataBindingLinkProperty<AssociationCumulSousCumulVersionBindingObject>();
                // Unlike the other links, no factory is given here. The collection has one item
                // when a current version exists and none otherwise.
                AlteTra.Model.PlanPaie.IAssociationCumulSousCumulVersion instance = AssociationCumulSousCumulInstance != null ? AssociationCumulSousCumulInstance.VersionEnCours : null;
                if (instance != null)
                {
                    var child = new AssociationCumulSousCumulVersionBindingObject();
                    child.SetBusinessObject(instance);
                    collection.Add(child);
                }
                return collection;
            }
        }

        private CumulBindingObject NewCumul()
        {
            var child = new CumulBindingObject();
            child.SetBusinessObject(child.CreateObject());
            return child;
        }

        public UbiDataBindingLinkProperty<CumulBindingObject> Cumul
        {
            get
            {
                // Both Cumul and SousCumul rebuild their collection and child wrapper on every
                // read, so two reads return distinct collections.
                UbiDataBindingLinkProperty<CumulBindingObject> collection = new UbiDataBindingLinkProperty<CumulBindingObject>(NewCumul);
                AlteTra.Model.PlanPaie.ICumul instance = AssociationCumulSousCumulInstance != null ? AssociationCumulSousCumulInstance.Cumul : null;
                if (instance != null)
                {
                    var child = new CumulBindingObject();
                    child.SetBusinessObject(instance);
                    collection.Add(child);
                }
                return collection;
            }
        }

        /// <summary>
        /// Has the same body as NewCumul: a sub-cumul is created as an ordinary cumul through
        /// CumulBindingObject.CreateObject.
        /// </summary>
        private CumulBindingObject NewSousCumul()
        {
            var child = new CumulBindingObject();
            child.SetBusinessObject(child.CreateObject());
            return child;
        }

        public UbiDataBindingLinkProperty<CumulBindingObject> SousCumul
        {
            get
            {
                UbiDataBindingLinkProperty<CumulBindingObject> collection = new UbiDataBindingLinkProperty<CumulBindingObject>(NewSousCumul);
                // Reads the instance's SousCumul rather than Cumul; both are ICumul, so the
                // compiler would not catch the two being mixed up.
                AlteTra.Model.PlanPaie.ICumul instance = AssociationCumulSousCumulInstance != null ? AssociationCumulSousCumulInstance.SousCumul : null;
                if (instance != null)
                {
                    var child = new CumulBindingObject();
                    child.SetBusinessObject(instance);
                    collection.Add(child);
                }
                return collection;
            }
        }

        /// <summary>
        /// This factory is public, and setting IdAssociationCumulSousCumul to this wrapper's
        /// InstanceId ties the newly created version to this association.
        /// </summary>
        public AssociationCumulSousCumulVersionBindingObject NewVersions()
        {
            var child = new AssociationCumulSousCumulVersionBindingObject();
            child.SetBusinessObject(child.CreateObject());
            child.IdAssociationCumulSousCumul = InstanceId;
            return child;
        }

        public UbiDataBindingLinkProperty<AssociationCumulSousCumulVersionBindingObject> Versions
        {
            get
            {
                UbiDataBindingLinkProperty<AssociationCumulSousCumulVersionBindingObject> collection = new UbiDataBindingLinkProperty<AssociationCumulSousCumulVersionBindingObject>(NewVersions);
                Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IAssociationCumulSousCumulVersion> instances = AssociationCumulSousCumulInstance != null ? AssociationCumulSousCumulInstance.Versions : null;
                if (instances != null)
                {
                    // Makes one child per version, in the order of the instance's Versions list;
                    // with no instance, the collection stays empty.
                    foreach (AlteTra.Model.PlanPaie.IAssociationCumulSousCumulVersion instance in instances)
                    {
                        var child = new AssociationCumulSousCumulVersionBindingObject();
                        child.SetBusinessObject(instance);
                        collection.Add(child);
                    }
                }
                return collection;
            }
        }
        #endregion

        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            System.Guid id = (System.Guid)keys["InstanceId"];
            // Returns null without an InstanceId key, and a value that is not a boxed Guid makes
            // the unboxing cast throw.
            return PaieMainManager.PlanPaieManager.GetAssociationCumulSousCumulByPK(id);
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // Short-circuits, so the cast runs only when the key exists, and the result is true
            // only if that Guid equals this wrapper's InstanceId.
            return values.Contains("InstanceId")
                   && (System.Guid)values["InstanceId"] == InstanceId;
        }

        public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
        {
            // The new association is returned unattached, so a caller must pass it to
            // SetBusinessObject to wrap it, as the New factories do for their children.
            return PaieMainManager.PlanPaieManager.CreateAssociationCumulSousCumul();
        }
    }
}
