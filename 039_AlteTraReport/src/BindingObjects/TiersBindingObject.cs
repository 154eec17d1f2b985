/*
 * Exposes a third-party record (ITiers) to report data binding through an abstract wrapper and its
 * manager. Scalar properties read and write fields of the wrapped record, with the identifier
 * fields read through ISiretProvider. Link properties wrap the record's single address and its
 * contacts. Each link has a creation method that makes a new child record already tied to this
 * record's InstanceId. Because the wrapper is abstract, NewConcreteTiersBindingObject maps a
 * factory class to one of seven subclasses, and the manager uses it whenever it builds a wrapper.
 * Lookups by InstanceId go through PaieMainManager.OutilsManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Salaries;
using AlteTra.Model.Outils;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Abstract: the manager builds instances through NewConcreteTiersBindingObject, which picks
    /// the concrete subclass.
    /// </summary>
    [UbiDataBindingManagerType(typeof(TiersBindingManager))]
    [UbiDataBindingFactoryName("ITiers")]
    [Serializable]
    public abstract class TiersBindingObject : PaieDataBindingObject
    {
        protected TiersBindingObject()
        {
        }

        /// <summary>
        /// Null when no record is attached or when it is not an ITiers. The getters then return
        /// empty strings, while the setters need a record and dereference null without one.
        /// </summary>
        public ITiers TiersInstance { get { return Transactable as ITiers;} }

        #region Native Properties

        public string Code
        {
            get { return TiersInstance?.Code ?? ""; }
            set { TiersInstance.Code = value; }
        }

        public string RaisonSociale
        {
            get { return TiersInstance?.RaisonSociale ?? ""; }
            set { TiersInstance.RaisonSociale = value; }
        }

        public string Siret
        {
            // Reads through ISiretProvider, while the setter writes through ITiers. A null
            // TiersInstance casts to null, so the ?. and ?? give an empty string.
            get { return ((ISiretProvider) TiersInstance)?.Siret ?? ""; }
            set { TiersInstance.Siret = value; }
        }

        public string Siren
        {
            // Follows the same pattern as Siret: ISiretProvider for reading, ITiers for writing,
            // and an empty string when no record is attached.
            get { return ((ISiretProvider) TiersInstance)?.Siren ?? ""; }
            set { TiersInstance.Siren = value; }
        }

        public string Nic
        {
            get { return ((ISiretProvider) TiersInstance)?.Nic ?? ""; }
            set { TiersInstance.Nic = value; }
        }

        public string SirenStocke
        {
            // The stored variants are separate properties from Siren and Nic; each is read and
            // written on its own member.
            get { return ((ISiretProvider) TiersInstance)?.SirenStocke ?? ""; }
            set { TiersInstance.SirenStocke = value; }
        }

        public string NicStocke
        {
            get { return ((ISiretProvider) TiersInstance)?.NicStocke ?? ""; }
            set { TiersInstance.NicStocke = value; }
        }

        public string CodeInseeCommune
        {
            get { return TiersInstance?.CodeInseeCommune ?? ""; }
            set { TiersInstance.CodeInseeCommune = value; }
        }
        #endregion
        #region Bindingobject properties

        /// <summary>
        /// Creation method for the Adresse link. The new record comes from
        /// TiersAdresseBindingObject.CreateObject and is attached first, because the IdTiers setter
        /// writes through it. It then gets this record's InstanceId as its owner.
        /// </summary>
        private TiersAdresseBindingObject NewAdresse()
        {
            TiersAdresseBindingObject bindingObject = new TiersAdresseBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            bindingObject.IdTiers = InstanceId;
            return bindingObject;
        }

        public UbiDataBindingLinkProperty<TiersAdresseBindingObject> Adresse
        {
            get
            {
                // Rebuilt on each read. It holds at most one wrapper, for the record's current
                // address, and is empty when there is no record or no address.
                UbiDataBindingLinkProperty<TiersAdresseBindingObject> 
                    result = new UbiDataBindingLinkProperty<TiersAdresseBindingObject>(NewAdresse);


                ITiersAdresse bObject = (TiersInstance != null) ? TiersInstance.Adresse : null;

                if (bObject != null)
                {
                    TiersAdresseBindingObject itemBindingObject = new TiersAdresseBindingObject();
                    itemBindingObject.SetBusinessObject(bObject);
                    result.Add(itemBindingObject);
                }

                return result;
            }
        }        

        /// <summary>
        /// Creation method for TiersContacts, in the same order as NewAdresse: create the record,
        /// attach it, then link it by IdTiers to this InstanceId.
        /// </summary>
        public TiersContactBindingObject NewTiersContacts()
        {
            TiersContactBindingObject bindingObject = new TiersContactBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            bindingObject.IdTiers = InstanceId;
            return bindingObject;
        }

        public UbiDataBindingLinkProperty<TiersContactBindingObject> TiersContacts
        {
            get
            {
                // One wrapper per contact, made afresh on each read; a missing record or a missing
                // list leaves the result empty.
                UbiDataBindingLinkProperty<TiersContactBindingObject> 
                    result = new UbiDataBindingLinkProperty<TiersContactBindingObject>(NewTiersContacts);

                UbiList<ITiersContact> bObjects = (TiersInstance != null)? TiersInstance.TiersContacts : null;

                if (bObjects != null)
                {
                    foreach (ITiersContact bObject in bObjects)
                    {
                        var bindingObject = new TiersContactBindingObject();
                        bindingObject.SetBusinessObject(bObject);
                        result.Add(bindingObject);
                    }
                }

                return result;
            }
        }
        #endregion

        
        #region UbiTransactable overrides

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Returns null when the key is missing. A value that is present must be a boxed Guid,
            // or the unboxing cast throws.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

		    Guid id = (Guid) keys["InstanceId"];
    		
            return PaieMainManager.OutilsManager.GetTiersByPK(id);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The && stops before the cast when InstanceId is absent, so a missing key gives false
            // instead of an exception.
            return (values.Contains("InstanceId") && (Guid) values["InstanceId"] == InstanceId);
        }
        #endregion
        
        /// <summary>
        /// Tests run in order and the first match wins. A class implementing several of these
        /// interfaces therefore gets the earliest subclass; for example, a Type implementing both
        /// IOrganisme and ITiersDeclarant yields an OrganismeBindingObject. cls must be non-null,
        /// since cls.Type is read by the first test. The returned wrapper has no record attached.
        /// </summary>
        public static TiersBindingObject NewConcreteTiersBindingObject(UbiClass cls)
        {
            if (typeof(IOrganisme).IsAssignableFrom(cls.Type))
            {
                return new OrganismeBindingObject();
            }
            else if (typeof(ILieuTravail).IsAssignableFrom(cls.Type))
            {
                return new LieuTravailBindingObject();
            }
            else if (typeof(IBeneficiaireDADSU).IsAssignableFrom(cls.Type))
            {
                return new BeneficiaireDADSUBindingObject();
            }
            else if (typeof(ICaisseExterne).IsAssignableFrom(cls.Type))
            {
                return new CaisseExterneBindingObject();
            }
			else if (typeof(IGroupeOrganismesDUCS).IsAssignableFrom(cls.Type))
			{
				return new GroupeOrganismesDUCSBindingObject();
			}
            else if (typeof (ITiersDeclarant).IsAssignableFrom(cls.Type))
            {
                return new TiersDeclarantBindingObject();
            }
            else if (typeof (ISalarieContratTravailDSNLieuTravail).IsAssignableFrom(cls.Type))
            {
                return new SalarieContratTravailDSNLieuTravailBindingObject();
            }
            else
            {
                // Any other class, including one implementing none of the seven interfaces above,
                // ends in a UbiException that names the class.
                throw new UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
            }
        }

        /// <summary>
        /// Chooses the wrapper subclass from the record's factory class. The caller must still
        /// attach the record with SetBusinessObject.
        /// </summary>
        public static TiersBindingObject NewConcreteBindingObject(ITiers tiers)
        {
            return NewConcreteTiersBindingObject(tiers.GetFactory());
        }

    }

    /// <summary>
    /// Binding Manager Class.
    /// </summary>
    public class TiersBindingManager : PaieDataBindingManager 
    {
        /// <summary>
        /// Constructor of the <see cref="TiersBindingManager"/> class.
        /// </summary>
        public TiersBindingManager() {}

        /// <summary>
        /// Creates an empty binding object from a class object.
        /// </summary>
        /// <param name="cls">A class (<see cref="UbiClass"/>) object.</param>
        /// <returns>A new binding object (<see cref="UbiDataBindingObject"/>).</returns>
        public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
        {
            // Passes cls straight to the subclass choice, so it needs a non-null class.
            return TiersBindingObject.NewConcreteTiersBindingObject(cls);
        }

        /// <summary>
        /// Factory method to a <see cref="TiersBindingObject"/> from a <see cref="ITiers"/>.
        /// </summary>
        /// <param name="transactable">A <see cref="ITiers"/> instance.</param>
        /// <returns>A <see cref="TiersBindingObject"/> instance.</returns>
        public override UbiDataBindingObject NewBindingObject (UbiTransactable transactable)
        {
            // The cast requires an ITiers; any other transactable throws InvalidCastException
            // before the subclass is chosen.
            UbiDataBindingObject bindingObject = TiersBindingObject.NewConcreteBindingObject((ITiers)transactable);
            // The chosen wrapper comes back empty, so the record is attached here before the
            // wrapper is returned.
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }        
        /// <summary>
        /// Property that stores the type of the manager's binding object.
        /// </summary>
        public override Type DataBindingObjectType { get { return typeof(TiersBindingObject); } }
        
        /// <summary>
        /// Select a <see cref="TiersBindingObject"/> instance from a <see cref="IDictionary"/> of column values.
        /// </summary>
        /// <param name="keys">Dictionary containing a column names and their associated value.</param>
        /// <returns>A <see cref="ITiers"/> instance.</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Uses the same lookup rule as the wrapper: null without an InstanceId key, and a
            // failed cast when the value is not a Guid.
            if (!keys.Contains("InstanceId")) { return null; }

		    Guid id = (Guid) keys["InstanceId"];
    		
            return PaieMainManager.OutilsManager.GetTiersByPK(id);
        }

        /// <summary>
        /// Select a list of <see cref="TiersBindingObject"/> instances from <see cref="ITiers"/>.
        /// </summary>
        /// <returns>A list of <see cref="ITiers"/> instance.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public List<TiersBindingObject> SelectObjects()
        {
            // Each item of the base list is downcast to TiersBindingObject; an item of another
            // type would throw InvalidCastException.
            return base.SelectObjects().ConvertAll<TiersBindingObject>(
                delegate(UbiDataBindingObject item)
                {
                    return ((TiersBindingObject)item);
                });
        }

        /// <summary>
        /// Alternative select
        /// </summary>
        /// <param name="keys">Dictionary containing a column names and their associated value.</param>
        /// <returns>A <see cref="ITiers"/> instance.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public TiersBindingObject Select(IDictionary keys)
        {
            // A null from the base passes through the cast as null.
            return (TiersBindingObject) base.Select(keys);
        }       
    }
}
