/*
 * Presents one AssociationCumulSousCumulVersion business object to reports: the association and
 * update ids, the Sens enum with its localized label, and link properties to the start update, end
 * update and parent association. All reads go through AssociationCumulSousCumulVersionInstance, an
 * as cast of the attached Transactable, so a missing or differently typed object yields
 * Guid.Empty, null, the default enum or empty links. Setters do not guard and need an attached
 * instance. The overrides at the end route primary key lookup and creation to
 * PaieMainManager.PlanPaieManager.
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
	/// These attributes tie this binding object to the IAssociationCumulSousCumulVersion model name
	/// and to its manager type.
	/// </summary>
	[UbiDataBindingFactoryName("IAssociationCumulSousCumulVersion")]
	[UbiDataBindingManagerType(typeof(AlteTra.Report.BindingObjects.AssociationCumulSousCumulVersionBindingManager))]
	[Serializable]
	public sealed class AssociationCumulSousCumulVersionBindingObject : PaieDataBindingObject
	{
		#region Constructors
		public AssociationCumulSousCumulVersionBindingObject()
		{
		}
		#endregion

		#region Singleton attribute accessors
		/// <summary>
		/// Reads through the AssociationCumulSousCumul link property, which is rebuilt on each
		/// access.
		/// </summary>
		public string CodeCumul
		{
			// Null when the version or its association is missing.
			get { return AssociationCumulSousCumul.SingleItem?.CodeCumul; }
		}
		#endregion

		#region IAssociationCumulSousCumulVersion Attributes accessors
        public IAssociationCumulSousCumulVersion AssociationCumulSousCumulVersionInstance
        {
            get
            {
                // The as cast gives null for a missing Transactable and for one of another type
                // alike.
                return (Transactable as IAssociationCumulSousCumulVersion);
            }
        }
		
        public Guid IdAssociationCumulSousCumul
        {
            get
            {
                return AssociationCumulSousCumulVersionInstance != null ? AssociationCumulSousCumulVersionInstance.IdAssociationCumulSousCumul : Guid.Empty;
            }
            set
            {
                // Throws NullReferenceException when no suitable business object is attached,
                // unlike the guarded getter.
                AssociationCumulSousCumulVersionInstance.IdAssociationCumulSousCumul = value;
            }
        }
		
        public Guid IdMiseAJourPlanPaieDebut
        {
            get
            {
                return AssociationCumulSousCumulVersionInstance != null ? AssociationCumulSousCumulVersionInstance.IdMiseAJourPlanPaieDebut : Guid.Empty;
            }
            set
            {
                AssociationCumulSousCumulVersionInstance.IdMiseAJourPlanPaieDebut = value;
            }
        }
		
        public Guid? IdMiseAJourPlanPaieFin
        {
            get
            {
                // Null covers two cases, no instance and no end update, and the return leaves that
                // value unchanged.
                Guid? value = AssociationCumulSousCumulVersionInstance?.IdMiseAJourPlanPaieFin;
                return (value.HasValue ? value : null);
            }
            set
            {
                AssociationCumulSousCumulVersionInstance.IdMiseAJourPlanPaieFin = value;
            }
        }
		
        public AjoutEnum Sens
        {
            get
            {
                return AssociationCumulSousCumulVersionInstance != null ? AssociationCumulSousCumulVersionInstance.Sens : default(AjoutEnum);
            }
            set
            {
                AssociationCumulSousCumulVersionInstance.Sens = value;
            }
        }
		
        public string SensLocalizedLabel
        {
            get
            {
                // With no instance, Sens is default(AjoutEnum), so the label of that default value
                // is returned.
                return UbiCSharpEnum.Domain.GetEnumLabel(Sens);
            }
        }
		
		#endregion // IAssociationCumulSousCumulVersion Attributes accessors

		#region IAssociationCumulSousCumulVersion Associations accessors
	
        /// <summary>
        /// Factory passed to the start update link property. It creates a fresh MiseAJourPlanPaie
        /// business object through that binding object's CreateObject.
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
				// Each read creates a new link property holding either the existing start update
				// or nothing.
				UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> linkProperty = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(NewMiseAJourPlanPaieDebut);
				
                IMiseAJourPlanPaie linkedItem = (AssociationCumulSousCumulVersionInstance != null ? AssociationCumulSousCumulVersionInstance.MiseAJourPlanPaieDebut : null);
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
        /// Factory for the end update link, built the same way as NewMiseAJourPlanPaieDebut.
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
				
                // The end update may be unset, in which case the returned link property is empty.
                IMiseAJourPlanPaie linkedItem = (AssociationCumulSousCumulVersionInstance != null ? AssociationCumulSousCumulVersionInstance.MiseAJourPlanPaieFin : null);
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
	
        private AssociationCumulSousCumulBindingObject NewAssociationCumulSousCumul()
        {
            AssociationCumulSousCumulBindingObject bindingObject = new AssociationCumulSousCumulBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            return bindingObject;
        }
        public UbiDataBindingLinkProperty<AssociationCumulSousCumulBindingObject> AssociationCumulSousCumul
        {
            get
            {
				// An empty link here makes CodeCumul return null.
				UbiDataBindingLinkProperty<AssociationCumulSousCumulBindingObject> linkProperty = new UbiDataBindingLinkProperty<AssociationCumulSousCumulBindingObject>(NewAssociationCumulSousCumul);
				
                IAssociationCumulSousCumul linkedItem = (AssociationCumulSousCumulVersionInstance != null ? AssociationCumulSousCumulVersionInstance.AssociationCumulSousCumul : null);
                if (linkedItem != null)
                {
					// Initialize an object Binding to an existing object
					AssociationCumulSousCumulBindingObject newBinding = new AssociationCumulSousCumulBindingObject();
					newBinding.SetBusinessObject(linkedItem);
					linkProperty.Add(newBinding);
                }
				
                return linkProperty;
            }
        }
		
        #endregion // IAssociationCumulSousCumulVersion Associations accessors

		#region Accessors & methods overriden for concrete objects
        /// <summary>
        /// Null without an "InstanceId" key; otherwise the plan manager looks the record up by
        /// primary key.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            Guid instanceId = (Guid)keys["InstanceId"];
			// Get database object (unproxied)
			return PaieMainManager.PlanPaieManager.GetAssociationCumulSousCumulVersionByPK(instanceId);
        }
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Compares the key against this object's InstanceId. A missing key gives false, and a
            // non-Guid value throws on unboxing.
            return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
        }
        /// <summary>
        /// Provides the new business object a fresh binding object of this type would wrap.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            // Create unproxied business object (for performance)
            return PaieMainManager.PlanPaieManager.CreateAssociationCumulSousCumulVersion();
        }
		#endregion // Accessors & methods overriden for concrete objects
	
    }
}
