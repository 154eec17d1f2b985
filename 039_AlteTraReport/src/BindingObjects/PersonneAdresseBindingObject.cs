/*
 * Exposes a person's address record to report data binding. A sealed wrapper reads and writes the
 * person id through the attached IPersonneAdresse, and builds link properties for the address
 * history entries and for the owning person. A manager creates wrappers, looks records up by their
 * InstanceId key and lists them. Lookups and new records both go through
 * PaieMainManager.OutilsManager. Getters fall back to defaults when no record is attached, but
 * setters write straight to the record, so a record must be attached before any value is set.
 */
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
    [UbiDataBindingManagerType(typeof(PersonneAdresseBindingManager))]
    [UbiDataBindingFactoryName("IPersonneAdresse")]
    [Serializable]
    public sealed class PersonneAdresseBindingObject : AdresseBindingObject
    {
        public PersonneAdresseBindingObject()
        {
        }

        /// <summary>
        /// Null when no business object is attached or when it is not an IPersonneAdresse; every
        /// getter below checks for that case.
        /// </summary>
        public IPersonneAdresse PersonneAdresseInstance { get { return Transactable as IPersonneAdresse;} }

        public Guid IdPersonne
        {
            get { return PersonneAdresseInstance != null ? PersonneAdresseInstance.IdPersonne : Guid.Empty; }
            // Requires an attached record: with none, the setter dereferences null.
            set { PersonneAdresseInstance.IdPersonne = value; }
        }

        /// <summary>
        /// Creation method for the history link. It makes a fresh record through the wrapper's own
        /// CreateObject and attaches it before setting IdObjetPaie, because that setter writes
        /// through the attached record. It then ties the entry to this address by its InstanceId.
        /// </summary>
        public SalarieAdresseHistoriqueBindingObject NewSalarieAdresseHistoriques()
        {
            var bindingObject = new SalarieAdresseHistoriqueBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            bindingObject.IdObjetPaie = InstanceId;
            return bindingObject;
        }

        public UbiDataBindingLinkProperty<SalarieAdresseHistoriqueBindingObject> SalarieAdresseHistoriques
        {
            get
            {
                // Built anew on each read with NewSalarieAdresseHistoriques as its creation
                // method, so wrappers are not kept between reads.
                UbiDataBindingLinkProperty<SalarieAdresseHistoriqueBindingObject> 
                    result = new UbiDataBindingLinkProperty<SalarieAdresseHistoriqueBindingObject>(NewSalarieAdresseHistoriques);

                UbiList<ISalarieAdresseHistorique> bObjects = (PersonneAdresseInstance != null)? PersonneAdresseInstance.SalarieAdresseHistoriques : null;

                // A missing record or a missing list leaves the result empty rather than null;
                // otherwise each history entry gets its own wrapper.
                if (bObjects != null)
                {
                    foreach (ISalarieAdresseHistorique bObject in bObjects)
                    {
                        var bindingObject = new SalarieAdresseHistoriqueBindingObject();
                        bindingObject.SetBusinessObject(bObject);
                        result.Add(bindingObject);
                    }
                }

                return result;
            }
        }

        public UbiDataBindingLinkProperty<PersonneBindingObject> Personne
		{
		    get
		    {
			    // Built without a creation method, unlike the history link, and holds at most one
			    // wrapper.
			    UbiDataBindingLinkProperty<PersonneBindingObject> result = new UbiDataBindingLinkProperty<PersonneBindingObject>();
			    
			    IPersonne bObject = (PersonneAdresseInstance != null) ? PersonneAdresseInstance.Personne : null;

			    if (bObject != null)
			    {
			        // The person wrapper class is abstract, so its concrete subclass is picked
			        // from the person's factory class. That factory returns a wrapper with no
			        // record, hence the separate SetBusinessObject call on the next line.
			        var bindingObject = PersonneBindingObject.NewConcreteBindingObject(bObject);
				    bindingObject.SetBusinessObject(bObject);
				    result.Add(bindingObject);
			    }

			    return result;
		    }
		}

    
        
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Without an InstanceId key there is nothing to look up. When the key is present, its
            // value must be a boxed Guid or the cast throws.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

		    Guid id = (Guid) keys["InstanceId"];
    		
            return PaieMainManager.OutilsManager.GetPersonneAdresseByPK(id);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The && short-circuits, so the Guid cast runs only when the key exists; a missing key
            // gives false.
            return (values.Contains("InstanceId") && (Guid) values["InstanceId"] == InstanceId);
        }

        public override UbiTransactable CreateObject()
        {
            // New records come from OutilsManager; the person wrapper's NewAdresse reaches this
            // through CreateObject.
            return PaieMainManager.OutilsManager.CreatePersonneAdresse();            
        }        
    }

    /// <summary>
    /// Binding Manager Class.
    /// </summary>
    public class PersonneAdresseBindingManager : AdresseBindingManager 
    {
        /// <summary>
        /// Constructor of the <see cref="PersonneAdresseBindingManager"/> class.
        /// </summary>
        public PersonneAdresseBindingManager() {}
        
        /// <summary>
        /// Factory method to a <see cref="PersonneAdresseBindingObject"/> from a <see cref="IPersonneAdresse"/>.
        /// </summary>
        /// <param name="transactable">A <see cref="IPersonneAdresse"/> instance.</param>
        /// <returns>A <see cref="PersonneAdresseBindingObject"/> instance.</returns>
        public override UbiDataBindingObject NewBindingObject (UbiTransactable transactable)
        {
            // Attaches the given record as it is, with no type check. A record that is not an
            // IPersonneAdresse leaves PersonneAdresseInstance null, so the getters then return
            // their defaults.
            UbiDataBindingObject bindingObject = new PersonneAdresseBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <summary>
        /// Property that stores the type of the manager's binding object.
        /// </summary>
        public override Type DataBindingObjectType { get { return typeof(PersonneAdresseBindingObject); } }
        
        /// <summary>
        /// Select a <see cref="PersonneAdresseBindingObject"/> instance from a <see cref="IDictionary"/> of column values.
        /// </summary>
        /// <param name="keys">Dictionary containing a column names and their associated value.</param>
        /// <returns>A <see cref="IPersonneAdresse"/> instance.</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Uses the same rule as the wrapper's SelectObject: null when InstanceId is absent,
            // and an invalid cast when its value is not a Guid.
            if (!keys.Contains("InstanceId")) { return null; }

		    Guid id = (Guid) keys["InstanceId"];
    		
            return PaieMainManager.OutilsManager.GetPersonneAdresseByPK(id);
        }

        /// <summary>
        /// Select a list of <see cref="PersonneAdresseBindingObject"/> instances from <see cref="IPersonneAdresse"/>.
        /// </summary>
        /// <returns>A list of <see cref="IPersonneAdresse"/> instance.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<PersonneAdresseBindingObject> SelectObjects()
        {
            // The base address manager returns address wrappers, and each one is downcast here. An
            // item of another address kind would throw InvalidCastException.
            return base.SelectObjects().ConvertAll<PersonneAdresseBindingObject>(
                delegate(AdresseBindingObject item)
                {
                    return ((PersonneAdresseBindingObject) item);
                });
        }

        /// <summary>
        /// Alternative select
        /// </summary>
        /// <param name="keys">Dictionary containing a column names and their associated value.</param>
        /// <returns>A <see cref="IPersonneAdresse"/> instance.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public PersonneAdresseBindingObject Select(IDictionary keys)
        {
            // A null result from the base passes through the cast as null.
            return (PersonneAdresseBindingObject) base.Select(keys);
        }       
    }
}
