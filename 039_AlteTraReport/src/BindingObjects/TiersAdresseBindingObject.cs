using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using AlteTra.Model.Salaries;
using AlteTra.Model.Outils;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Address wrapper tied to a third party through IdTiers; getters return defaults with no
    /// record, setters need one.
    /// </summary>
    [UbiDataBindingManagerType(typeof(TiersAdresseBindingManager))]
    [UbiDataBindingFactoryName("ITiersAdresse")]
    [Serializable]
    public sealed class TiersAdresseBindingObject : AdresseBindingObject
    {
        public TiersAdresseBindingObject()
        {
        }

        public ITiersAdresse TiersAdresseInstance { get { return Transactable as ITiersAdresse;} }

        public Guid IdTiers
        {
            // Guid.Empty is the no-record fallback and is indistinguishable from an unset owner.
            get { return TiersAdresseInstance != null ? TiersAdresseInstance.IdTiers : Guid.Empty; }
            set { TiersAdresseInstance.IdTiers = value; }
        }    

        public UbiDataBindingLinkProperty<TiersBindingObject> Tiers
		{
		    get
		    {
			    // No factory is passed, so new third parties cannot be added through this link.
			    UbiDataBindingLinkProperty<TiersBindingObject> result = new UbiDataBindingLinkProperty<TiersBindingObject>();
			    
			    ITiers bObject = (TiersAdresseInstance != null) ? TiersAdresseInstance.Tiers : null;

			    if (bObject != null)
			    {
			        // Third party is abstract; the concrete wrapper comes from the record's real
			        // type and an unlisted type throws UbiException.
			        var bindingObject = TiersBindingObject.NewConcreteBindingObject(bObject);
				    // The factory only returns an empty wrapper, so the record must be attached
				    // here.
				    bindingObject.SetBusinessObject(bObject);
				    result.Add(bindingObject);
			    }

			    return result;
		    }
		}

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

		    // The value must be a Guid; anything else makes the cast throw.
		    Guid id = (Guid) keys["InstanceId"];
    		
            return PaieMainManager.OutilsManager.GetTiersAdresseByPK(id);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            return (values.Contains("InstanceId") && (Guid) values["InstanceId"] == InstanceId);
        }

        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.OutilsManager.CreateTiersAdresse();            
        }        
    }

    /// <summary>
    /// Binding Manager Class.
    /// </summary>
    public class TiersAdresseBindingManager : AdresseBindingManager 
    {
        /// <summary>
        /// Constructor of the <see cref="TiersAdresseBindingManager"/> class.
        /// </summary>
        public TiersAdresseBindingManager() {}
        
        /// <summary>
        /// Factory method to a <see cref="TiersAdresseBindingObject"/> from a <see cref="ITiersAdresse"/>.
        /// </summary>
        /// <param name="transactable">A <see cref="ITiersAdresse"/> instance.</param>
        /// <returns>A <see cref="TiersAdresseBindingObject"/> instance.</returns>
        public override UbiDataBindingObject NewBindingObject (UbiTransactable transactable)
        {
            UbiDataBindingObject bindingObject = new TiersAdresseBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <summary>
        /// Property that stores the type of the manager's binding object.
        /// </summary>
        public override Type DataBindingObjectType { get { return typeof(TiersAdresseBindingObject); } }
        
        /// <summary>
        /// Select a <see cref="TiersAdresseBindingObject"/> instance from a <see cref="IDictionary"/> of column values.
        /// </summary>
        /// <param name="keys">Dictionary containing a column names and their associated value.</param>
        /// <returns>A <see cref="ITiersAdresse"/> instance.</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) { return null; }

		    Guid id = (Guid) keys["InstanceId"];
    		
            return PaieMainManager.OutilsManager.GetTiersAdresseByPK(id);
        }

        /// <summary>
        /// Select a list of <see cref="TiersAdresseBindingObject"/> instances from <see cref="ITiersAdresse"/>.
        /// </summary>
        /// <returns>A list of <see cref="ITiersAdresse"/> instance.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<TiersAdresseBindingObject> SelectObjects()
        {
            // The base list is typed on the address wrapper; only objects built by
            // NewBindingObject survive the downcast.
            return base.SelectObjects().ConvertAll<TiersAdresseBindingObject>(
                delegate(AdresseBindingObject item)
                {
                    return ((TiersAdresseBindingObject) item);
                });
        }

        /// <summary>
        /// Alternative select
        /// </summary>
        /// <param name="keys">Dictionary containing a column names and their associated value.</param>
        /// <returns>A <see cref="ITiersAdresse"/> instance.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public TiersAdresseBindingObject Select(IDictionary keys)
        {
            return (TiersAdresseBindingObject) base.Select(keys);
        }       
    }
}
