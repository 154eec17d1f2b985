/*
 * Exposes one AssociationCumulRubVersion business object to reports as bindable properties: ids,
 * enums, localized enum labels, and the linked start update, end update and association as link
 * properties. Every accessor reads through AssociationCumulRubVersionInstance, the attached
 * Transactable cast with as. When nothing of that type is attached, getters fall back to
 * Guid.Empty, null or the enum default, while setters write straight through and throw. The
 * select, key check and creation overrides tie the object to PaieMainManager.PlanPaieManager, so
 * the binding framework can load or create the business object.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;

using AlteTra.Model.PlanPaie;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// These attributes link this binding object to the IAssociationCumulRubVersion model name and
	/// to AssociationCumulRubVersionBindingManager.
	/// </summary>
	[UbiDataBindingFactoryName("IAssociationCumulRubVersion")]
	[UbiDataBindingManagerType(typeof(AlteTra.Report.BindingObjects.AssociationCumulRubVersionBindingManager))]
	[Serializable]
	public sealed class AssociationCumulRubVersionBindingObject : PaieDataBindingObject
	{
		#region Constructors
		public AssociationCumulRubVersionBindingObject()
		{
		}
		#endregion

		#region Singleton attribute accessors
		/// <summary>
		/// Each read goes through the AssociationCumulRub getter, so a new link property is built
		/// on every call.
		/// </summary>
		public string CodeCumul
		{
			// Null when no association is linked.
			get { return AssociationCumulRub.SingleItem?.CodeCumul; }
		}
		#endregion

		#region IAssociationCumulRubVersion Attributes accessors
        public IAssociationCumulRubVersion AssociationCumulRubVersionInstance
        {
            get
            {
                // Null both when no business object is attached and when the attached one does not
                // implement IAssociationCumulRubVersion.
                return (Transactable as IAssociationCumulRubVersion);
            }
        }
		
        public Guid IdAssociationCumulRub
        {
            get
            {
                return AssociationCumulRubVersionInstance != null ? AssociationCumulRubVersionInstance.IdAssociationCumulRub : Guid.Empty;
            }
            set
            {
                // The setter has no null check, so setting it with no attached business object
                // throws NullReferenceException.
                AssociationCumulRubVersionInstance.IdAssociationCumulRub = value;
            }
        }
		
        public Guid IdMiseAJourPlanPaieDebut
        {
            get
            {
                return AssociationCumulRubVersionInstance != null ? AssociationCumulRubVersionInstance.IdMiseAJourPlanPaieDebut : Guid.Empty;
            }
            set
            {
                AssociationCumulRubVersionInstance.IdMiseAJourPlanPaieDebut = value;
            }
        }
		
        public Guid? IdMiseAJourPlanPaieFin
        {
            get
            {
                // The null-conditional read gives null both when the instance is missing and when
                // no end update is set, so callers cannot tell those two cases apart.
                Guid? value = AssociationCumulRubVersionInstance?.IdMiseAJourPlanPaieFin;
                return (value.HasValue ? value : null);
            }
            set
            {
                AssociationCumulRubVersionInstance.IdMiseAJourPlanPaieFin = value;
            }
        }
		
        public ElementEnum Element
        {
            get
            {
                return AssociationCumulRubVersionInstance != null ? AssociationCumulRubVersionInstance.Element : default(ElementEnum);
            }
            set
            {
                AssociationCumulRubVersionInstance.Element = value;
            }
        }
		
        public string ElementLocalizedLabel
        {
            get
            {
                // With no instance, Element returns default(ElementEnum), so the label of that
                // default value is returned rather than an empty string.
                return UbiCSharpEnum.Domain.GetEnumLabel(Element);
            }
        }
		
        public AjoutEnum Sens
        {
            get
            {
                return AssociationCumulRubVersionInstance != null ? AssociationCumulRubVersionInstance.Sens : default(AjoutEnum);
            }
            set
            {
                AssociationCumulRubVersionInstance.Sens = value;
            }
        }
		
        public string SensLocalizedLabel
        {
            get
            {
                // Same fallback as ElementLocalizedLabel: with no instance attached, this returns
                // the label of the default AjoutEnum value.
                return UbiCSharpEnum.Domain.GetEnumLabel(Sens);
            }
        }
		
		#endregion // IAssociationCumulRubVersion Attributes accessors

		#region IAssociationCumulRubVersion Associations accessors
	
        /// <summary>
        /// Factory handed to the MiseAJourPlanPaieDebut link property. It builds a new
        /// MiseAJourPlanPaie binding object around a business object from that binding object's own
        /// CreateObject.
        /// </summary>
        private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaieDebut()
        {
            MiseAJourPlanPaieBindingObject bindingObject = new MiseAJourPlanPaieBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            return bindingObject;
        }
        public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaieDebut
        {
            get
            {
				// A new link property is built on every read and holds zero or one binding object,
				// so nothing is cached between reads.
				UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> linkProperty = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(NewMiseAJourPlanPaieDebut);
				
                // The start update is read only when an instance is attached; otherwise the link
                // property comes back empty.
                IMiseAJourPlanPaie linkedItem = (AssociationCumulRubVersionInstance != null ? AssociationCumulRubVersionInstance.MiseAJourPlanPaieDebut : null);
                if (linkedItem != null)
                {
					// Initialize an object Binding to an existing object
					MiseAJourPlanPaieBindingObject newBinding = new MiseAJourPlanPaieBindingObject();
					newBinding.SetBusinessObject(linkedItem);
					linkProperty.Add(newBinding);
                }
				
                return linkProperty;
            }
        }
	
        /// <summary>
        /// Factory for the end update link property, built the same way as
        /// NewMiseAJourPlanPaieDebut.
        /// </summary>
        private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaieFin()
        {
            MiseAJourPlanPaieBindingObject bindingObject = new MiseAJourPlanPaieBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            return bindingObject;
        }
        public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaieFin
        {
            get
            {
				UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> linkProperty = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(NewMiseAJourPlanPaieFin);
				
                // Same pattern as MiseAJourPlanPaieDebut, but reading the end update, which may be
                // absent even when an instance is attached.
                IMiseAJourPlanPaie linkedItem = (AssociationCumulRubVersionInstance != null ? AssociationCumulRubVersionInstance.MiseAJourPlanPaieFin : null);
                if (linkedItem != null)
                {
					// Initialize an object Binding to an existing object
					MiseAJourPlanPaieBindingObject newBinding = new MiseAJourPlanPaieBindingObject();
					newBinding.SetBusinessObject(linkedItem);
					linkProperty.Add(newBinding);
                }
				
                return linkProperty;
            }
        }
	
        private AssociationCumulRubBindingObject NewAssociationCumulRub()
        {
            AssociationCumulRubBindingObject bindingObject = new AssociationCumulRubBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            return bindingObject;
        }
        public UbiDataBindingLinkProperty<AssociationCumulRubBindingObject> AssociationCumulRub
        {
            get
            {
				// The association link is empty when none is linked, and that is the case in which
				// CodeCumul returns null.
				UbiDataBindingLinkProperty<AssociationCumulRubBindingObject> linkProperty = new UbiDataBindingLinkProperty<AssociationCumulRubBindingObject>(NewAssociationCumulRub);
				
                IAssociationCumulRub linkedItem = (AssociationCumulRubVersionInstance != null ? AssociationCumulRubVersionInstance.AssociationCumulRub : null);
                if (linkedItem != null)
                {
					// Initialize an object Binding to an existing object
					AssociationCumulRubBindingObject newBinding = new AssociationCumulRubBindingObject();
					newBinding.SetBusinessObject(linkedItem);
					linkProperty.Add(newBinding);
                }
				
                return linkProperty;
            }
        }
		
        #endregion // IAssociationCumulRubVersion Associations accessors

		#region Accessors & methods overriden for concrete objects
        /// <summary>
        /// Same lookup as the manager's SelectObject: null without an "InstanceId" key, otherwise
        /// the plan manager's primary key lookup.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            Guid instanceId = (Guid)keys["InstanceId"];
			// Get database object (unproxied)
			return PaieMainManager.PlanPaieManager.GetAssociationCumulRubVersionByPK(instanceId);
        }
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Because && short-circuits, a missing key returns false without unboxing. A value
            // that is present but is not a Guid throws.
            return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
        }
        /// <summary>
        /// Supplies a new business object of this type from the plan manager; the New factories
        /// above call CreateObject on the linked binding types in the same way.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            // Create unproxied business object (for performance)
            return PaieMainManager.PlanPaieManager.CreateAssociationCumulRubVersion();
        }
		#endregion // Accessors & methods overriden for concrete objects
	
    }
}
