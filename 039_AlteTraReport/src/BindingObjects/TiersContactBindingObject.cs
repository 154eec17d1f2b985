/*
 * Extends PersonneBindingObject with the contact's parent third party: the IdTiers value and a
 * Tiers link property. Accessors read through TiersContactInstance, an as cast of the attached
 * Transactable, and give Guid.Empty or an empty link when nothing suitable is attached. The
 * overrides route lookup and creation to PaieMainManager.OutilsManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

using AlteTra.Model.Outils;

namespace AlteTra.Report.BindingObjects
{
    [UbiDataBindingFactoryName("ITiersContact")]
    [UbiDataBindingManagerType(typeof(AlteTra.Report.BindingObjects.TiersContactBindingManager))]
    [Serializable]
    public sealed class TiersContactBindingObject : PersonneBindingObject
    {
        #region Constructors
        public TiersContactBindingObject()
        {
        }
        #endregion

        #region ITiersContact Associations accessors
        public ITiersContact TiersContactInstance
        {
            get
            {
                return (Transactable as ITiersContact);
            }
        }

        public Guid IdTiers
        {
            get
            {
                // Guid.Empty when no contact is attached, so an unset id and a missing object look
                // alike.
                return TiersContactInstance != null ? TiersContactInstance.IdTiers : Guid.Empty;
            }
            set
            {
                // Throws NullReferenceException when no contact is attached.
                TiersContactInstance.IdTiers = value;
            }
        }
		
        public UbiDataBindingLinkProperty<TiersBindingObject> Tiers
        {
            get
            {
				// Built without a factory delegate, unlike the plan binding objects' link
				// properties, and rebuilt on every read.
				UbiDataBindingLinkProperty<TiersBindingObject> linkProperty = new UbiDataBindingLinkProperty<TiersBindingObject>();
				
                ITiers linkedItem = (TiersContactInstance != null ? TiersContactInstance.Tiers : null);
                if (linkedItem != null)
                {
					// Initialize an object Binding to an existing object
					TiersBindingObject newBinding = TiersBindingObject.NewConcreteBindingObject(linkedItem);
					newBinding.SetBusinessObject(linkedItem);
					linkProperty.Add(newBinding);
                }
				
                return linkProperty;
            }
        }
		
        #endregion // ITiersContact Associations accessors

		#region Accessors & methods overriden for concrete objects
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            Guid instanceId = (Guid)keys["InstanceId"];
			// Get database object (unproxied)
			return PaieMainManager.OutilsManager.GetTiersContact(instanceId);
        }
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // False when the key is missing; a non-Guid value throws on unboxing.
            return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
        }
        public override UbiTransactable CreateObject()
        {
            // Create unproxied business object (for performance)
            return PaieMainManager.OutilsManager.CreateTiersContact();
        }
		#endregion // Accessors & methods overriden for concrete objects
	
    }
}
