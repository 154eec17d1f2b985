/*
 * Wraps one cumul-rubrique association business object for reports and data binding, reaching it
 * through AssociationCumulRubInstance, which reads Transactable. When nothing is attached, the
 * business properties return an empty string, Guid.Empty or the enum default, while the setters
 * write straight to the instance. On each read, the link properties build a new
 * UbiDataBindingLinkProperty holding fresh binding objects around the related cumul, rubrique and
 * versions. SelectObject, IsPrimaryKeyInValues and CreateObject tie the wrapper to the plan-paie
 * manager for lookup by InstanceId, key matching and creation.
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
    /// DataBindingObject représentant une association cumul rubrique
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(AssociationCumulRubBindingManager))]
    [UbiDataBindingFactoryName("IAssociationCumulRub")]
    public sealed class AssociationCumulRubBindingObject : PaieDataBindingObject
    {
        public AssociationCumulRubBindingObject()
        {
        }

        /// <summary>
        /// Etiquette de la rubrique
        /// </summary>
        public string LabelRubrique
        {
            // Reads through the Rubrique link property, so each call builds a new link collection
            // and a new RubriqueBindingObject before taking the label of its single item.
            get { return Rubrique.SingleItem.Label; }
        }

        /// <summary>
        /// Etiquette du cumul
        /// </summary>
        public string LabelCumul
        {
            // Follows the same path as LabelRubrique, but through the Cumul link property, so a
            // collection and wrapper are rebuilt on every call.
            get { return Cumul.SingleItem.Label; }
        }

        /// <summary>
        /// <see cref="IAssociationCumulRub"/> instance associé.
        /// </summary>
        public AlteTra.Model.PlanPaie.IAssociationCumulRub AssociationCumulRubInstance
        {
            // The as cast yields null when nothing is attached or when the attached object is of
            // another type, and every null check below relies on this.
            get { return Transactable as AlteTra.Model.PlanPaie.IAssociationCumulRub; }
        }

        #region - Business properties -
        /// <summary>
        /// CodeCumul and CodeRubrique have no setter; they always come from the instance, while
        /// IdCumul and IdRubrique can be written.
        /// </summary>
        public  string CodeCumul
        {
            get { return AssociationCumulRubInstance != null ? AssociationCumulRubInstance.CodeCumul : ""; }
        }

        public  string CodeRubrique
        {
            get { return AssociationCumulRubInstance != null ? AssociationCumulRubInstance.CodeRubrique : ""; }
        }

        public  AlteTra.Model.PlanPaie.ElementEnum Element
        {
            get { return AssociationCumulRubInstance != null ? AssociationCumulRubInstance.Element : default(AlteTra.Model.PlanPaie.ElementEnum); }
            // Unlike the getter, the setter has no null check, so a business object must be
            // attached first or the assignment throws NullReferenceException.
            set { AssociationCumulRubInstance.Element = value; }
        }

        public  string ElementLocalizedLabel
        {
            // When no instance is attached, Element is the ElementEnum default, so this returns
            // the label of that default value.
            get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(Element); }
        }

        public  AlteTra.Model.PlanPaie.AjoutEnum Sens
        {
            get { return AssociationCumulRubInstance != null ? AssociationCumulRubInstance.Sens : default(AlteTra.Model.PlanPaie.AjoutEnum); }
            // The setter needs an attached instance, the same as Element.
            set { AssociationCumulRubInstance.Sens = value; }
        }

        public  string SensLocalizedLabel
        {
            // With no instance, Sens is the AjoutEnum default, so the label returned is that
            // default's label.
            get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(Sens); }
        }

        public  System.Guid IdCumul
        {
            get { return AssociationCumulRubInstance != null ? AssociationCumulRubInstance.IdCumul : System.Guid.Empty; }
            set { AssociationCumulRubInstance.IdCumul = value; }
        }

        public  System.Guid IdRubrique
        {
            get { return AssociationCumulRubInstance != null ? AssociationCumulRubInstance.IdRubrique : System.Guid.Empty; }
            set { AssociationCumulRubInstance.IdRubrique = value; }
        }
        #endregion

        #region - Links to business objects -
        public UbiDataBindingLinkProperty<AssociationCumulRubVersionBindingObject> VersionEnCours
        {
            get
            {
                UbiDataBindingLinkProperty<AssociationCumulRubVersionBindingObject> collection = new UbiDataBindingLinkProperty<AssociationCumulRubVersionBindingObject>();
                // Unlike Cumul, Rubrique and Versions, this collection gets no factory. It holds
                // at most one item and stays empty when there is no instance or no current
                // version.
                AlteTra.Model.PlanPaie.IAssociationCumulRubVersion instance = AssociationCumulRubInstance != null ? AssociationCumulRubInstance.VersionEnCours : null;
                if (instance != null)
                {
                    var child = new AssociationCumulRubVersionBindingObject();
                    child.SetBusinessObject(instance);
                    collection.Add(child);
                }
                return collection;
            }
        }

        /// <summary>
        /// Builds a binding object around a cumul created by the child's own CreateObject; it is
        /// handed to the Cumul link property as its factory.
        /// </summary>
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
                // A new collection and a new child wrapper are built on every read, so two reads
                // return distinct collections.
                UbiDataBindingLinkProperty<CumulBindingObject> collection = new UbiDataBindingLinkProperty<CumulBindingObject>(NewCumul);
                AlteTra.Model.PlanPaie.ICumul instance = AssociationCumulRubInstance != null ? AssociationCumulRubInstance.Cumul : null;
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
        /// Same pattern as NewCumul, but for a rubrique created through
        /// RubriqueBindingObject.CreateObject.
        /// </summary>
        private RubriqueBindingObject NewRubrique()
        {
            var child = new RubriqueBindingObject();
            child.SetBusinessObject(child.CreateObject());
            return child;
        }

        public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubrique
        {
            get
            {
                UbiDataBindingLinkProperty<RubriqueBindingObject> collection = new UbiDataBindingLinkProperty<RubriqueBindingObject>(NewRubrique);
                // Holds one wrapper when the association has a rubrique and none otherwise,
                // including when no instance is attached.
                AlteTra.Model.PlanPaie.IRubrique instance = AssociationCumulRubInstance != null ? AssociationCumulRubInstance.Rubrique : null;
                if (instance != null)
                {
                    var child = new RubriqueBindingObject();
                    child.SetBusinessObject(instance);
                    collection.Add(child);
                }
                return collection;
            }
        }

        /// <summary>
        /// This factory is public, unlike NewCumul and NewRubrique. Setting IdAssociationCumulRub
        /// to this wrapper's InstanceId ties the newly created version to this association.
        /// </summary>
        public AssociationCumulRubVersionBindingObject NewVersions()
        {
            var child = new AssociationCumulRubVersionBindingObject();
            child.SetBusinessObject(child.CreateObject());
            child.IdAssociationCumulRub = InstanceId;
            return child;
        }

        public UbiDataBindingLinkProperty<AssociationCumulRubVersionBindingObject> Versions
        {
            get
            {
                UbiDataBindingLinkProperty<AssociationCumulRubVersionBindingObject> collection = new UbiDataBindingLinkProperty<AssociationCumulRubVersionBindingObject>(NewVersions);
                // Every version in the instance's Versions list becomes one child, in list order;
                // with no instance or no list, the collection stays empty.
                Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IAssociationCumulRubVersion> instances = AssociationCumulRubInstance != null ? AssociationCumulRubInstance.Versions : null;
                if (instances != null)
                {
                    foreach (AlteTra.Model.PlanPaie.IAssociationCumulRubVersion instance in instances)
                    {
                        var child = new AssociationCumulRubVersionBindingObject();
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

            // Works like the manager's SelectObject: it returns null without an InstanceId key,
            // and a value that is not a boxed Guid makes the unboxing cast throw.
            System.Guid id = (System.Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetAssociationCumulRubByPK(id);
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The && short-circuits, so the cast only runs when the key exists. For example,
            // values holding an InstanceId equal to this wrapper's InstanceId give true, while a
            // different Guid or a missing key gives false.
            return values.Contains("InstanceId")
                   && (System.Guid)values["InstanceId"] == InstanceId;
        }

        public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
        {
            // The new association is returned unattached; to wrap it, pass it to
            // SetBusinessObject, as the factories above do for their children.
            return PaieMainManager.PlanPaieManager.CreateAssociationCumulRub();
        }
    }
}
