/*
 * Wraps an IAssociationEtablissementOrganismeHistorique business object, taken from Transactable,
 * so its organismes, validity dates and establishment can be read and written through data
 * binding. Getters fall back to "", null or Guid.Empty when no business object of that type is
 * set, but setters use the instance directly. The Etablissement link property exposes the related
 * establishment as a list of at most one freshly built binding object. The manager class builds
 * binding objects around existing transactables and looks them up by an "InstanceId" Guid key
 * through PaieMainManager.DossierManager, then casts the base selection results to this concrete
 * type.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

using AlteTra.Model.Dossier;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// The attributes tie this binding object to
    /// AssociationEtablissementOrganismeHistoriqueBindingManager and to a factory name that matches
    /// the interface it wraps.
    /// </summary>
    [Serializable()]
    [UbiDataBindingManagerType(typeof(AssociationEtablissementOrganismeHistoriqueBindingManager))]
    [UbiDataBindingFactoryName("IAssociationEtablissementOrganismeHistorique")]
    public sealed class AssociationEtablissementOrganismeHistoriqueBindingObject : PaieDataBindingObject
    {
        public AssociationEtablissementOrganismeHistoriqueBindingObject()
        {
        }

        public IAssociationEtablissementOrganismeHistorique AssociationEtablissementOrganismeHistoriqueInstance
        {
            get
            {
                // The result is null both when no business object is set and when the one set is
                // of another type, which is why every getter below checks for null first.
                return Transactable as IAssociationEtablissementOrganismeHistorique;
            }
        }
        

        public string Organismes
        {
            get
            {
                // Returns "" both when there is no business object and when its Organismes value
                // is null. The setter has no such guard and throws NullReferenceException when no
                // business object is set.
                return AssociationEtablissementOrganismeHistoriqueInstance?.Organismes ?? "";
            }
            set
            {
                AssociationEtablissementOrganismeHistoriqueInstance.Organismes = value;
            }
        }
        

        public Nullable<DateTime> DateDebut
        {
            get
            {
                // The kernel date value is converted with ToNullableDateTime on read and
                // FromNullableDateTime on write. Without a business object the getter yields null,
                // while the setter throws.
                return AssociationEtablissementOrganismeHistoriqueInstance == null ? null : AssociationEtablissementOrganismeHistoriqueInstance.DateDebut.ToNullableDateTime();
            }
            set
            {
                AssociationEtablissementOrganismeHistoriqueInstance.DateDebut = value.FromNullableDateTime();
            }
        }
        

        public Nullable<DateTime> DateFinValidite
        {
            get
            {
                return AssociationEtablissementOrganismeHistoriqueInstance == null ? null : AssociationEtablissementOrganismeHistoriqueInstance.DateFinValidite.ToNullableDateTime();
            }
            set
            {
                AssociationEtablissementOrganismeHistoriqueInstance.DateFinValidite = value.FromNullableDateTime();
            }
        }
        
        public Guid IdEtablissement
        {
            get
            {
                // Guid.Empty stands in for a missing business object, so callers cannot tell "no
                // instance" from an empty id.
                return AssociationEtablissementOrganismeHistoriqueInstance == null ? Guid.Empty : AssociationEtablissementOrganismeHistoriqueInstance.IdEtablissement;
            }
            set
            {
                AssociationEtablissementOrganismeHistoriqueInstance.IdEtablissement = value;
            }
        }
        
        /// <summary>
        /// Used as the new-item delegate of the Etablissement link property. CreateObject is called
        /// on the new binding object itself, and its result becomes that object's business object.
        /// </summary>
        private EtablissementBindingObject NewEtablissement()
        {
            EtablissementBindingObject newBindingObject = new EtablissementBindingObject();
            newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
            return newBindingObject;
        }

        public UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissement
        {
            get
            {
                // A new linker and a new wrapper are built on every read, so two reads never
                // return the same objects. The list stays empty when there is no business object
                // or when its Etablissement is null.
                UbiDataBindingLinkProperty<EtablissementBindingObject> linker = new UbiDataBindingLinkProperty<EtablissementBindingObject>(new UbiDataBindingLinkProperty<EtablissementBindingObject>.NewDataBindingObject(NewEtablissement));
                IEtablissement managedTransactable = AssociationEtablissementOrganismeHistoriqueInstance == null ? null : AssociationEtablissementOrganismeHistoriqueInstance.Etablissement;
                if (managedTransactable != null)
                {
                    var newBindingObject = new EtablissementBindingObject();
                    newBindingObject.SetBusinessObject(managedTransactable);

                    linker.Add(newBindingObject);
                }
                return linker;
            }
        }
        
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A missing "InstanceId" key gives null rather than an exception. A value that is not
            // a Guid fails the unboxing cast, and a null value fails it with a
            // NullReferenceException.
            if (!keys.Contains("InstanceId"))
                return null;
            else
            {
                Guid InstanceId = (Guid)keys["InstanceId"];
                return PaieMainManager.DossierManager.GetAssociationEtablissementOrganismeHistorique(InstanceId);
            }
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // True only when the key exists and its Guid equals this object's InstanceId. The &&
            // stops evaluation before the cast when the key is absent.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            // Builds a new, unsaved business object through the dossier manager. Callers such as
            // link-property factories then pass it to SetBusinessObject.
            return PaieMainManager.DossierManager.CreateAssociationEtablissementOrganismeHistorique();
        }
    }

    public class AssociationEtablissementOrganismeHistoriqueBindingManager : PaieDataBindingManager
    {
        public AssociationEtablissementOrganismeHistoriqueBindingManager() { }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // No type check is made here, so a transactable of another type gives a binding object
            // whose AssociationEtablissementOrganismeHistoriqueInstance is null.
            UbiDataBindingObject bindingObject = new AssociationEtablissementOrganismeHistoriqueBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(AssociationEtablissementOrganismeHistoriqueBindingObject);
            }
        }

        /// <summary>
        /// Same "InstanceId" lookup as the binding object's own SelectObject, with the same null
        /// result when the key is missing.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;
            else
            {
                Guid InstanceId = (Guid)keys["InstanceId"];
                return PaieMainManager.DossierManager.GetAssociationEtablissementOrganismeHistorique(InstanceId);  
            }
        }
	
        /// <summary>
        /// The true argument marks this method as the default Select method for design-time data
        /// sources. Each base item is cast, so an item of another binding type would throw
        /// InvalidCastException.
        /// </summary>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public new List<AssociationEtablissementOrganismeHistoriqueBindingObject> SelectObjects()
        {
            return base.SelectObjects().ConvertAll<AssociationEtablissementOrganismeHistoriqueBindingObject>(delegate(UbiDataBindingObject item) { return (AssociationEtablissementOrganismeHistoriqueBindingObject)item; });
        }

        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public new AssociationEtablissementOrganismeHistoriqueBindingObject Select(IDictionary keys)
        {
            // The single-item result of base.Select is cast to the concrete type. A result of
            // another binding type would throw.
            return (AssociationEtablissementOrganismeHistoriqueBindingObject)base.Select(keys);
        }
    }
}
