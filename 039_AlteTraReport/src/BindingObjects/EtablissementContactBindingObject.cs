/*
 * Binds an etablissement contact. It exposes the e-mail, phone and fax read through the contact's
 * Adresse object, the DUCS contact flag, the owning etablissement's id, and that etablissement as
 * a link property. IsDeleteCommandValid reads the linked etablissement's contact count and allows
 * deletion only when that count is above one. CreateObject and SelectObject get contacts from the
 * dossier manager.
 */
namespace AlteTra.Report.BindingObjects
{
    using AlteTra.Model.Dossier;
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Meta;

    [UbiDataBindingManagerType(typeof(EtablissementContactBindingManager)), UbiDataBindingFactoryName("IEtablissementContact"), Serializable]
    public sealed class EtablissementContactBindingObject : PersonneBindingObject
    {
        /// <summary>
        /// Callback given to the Etablissement link property. It creates a new etablissement
        /// business object through the binding object's CreateObject and attaches it.
        /// </summary>
        private EtablissementBindingObject NewEtablissement()
        {
            EtablissementBindingObject objA = new EtablissementBindingObject();
            objA.SetBusinessObject(objA.CreateObject());
            return objA;
        }

        public override UbiTransactable CreateObject() => 
            PaieMainManager.DossierManager.CreateEtablissementContact();

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            return PaieMainManager.DossierManager.GetEtablissementContactByPK((Guid) keys["InstanceId"]);
        }

        /// <summary>
        /// True only if "InstanceId" is present and matches this instance's id; a non-Guid value
        /// throws on the cast.
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values) => 
            (values.Contains("InstanceId") && (((Guid) values["InstanceId"]) == base.InstanceId));

        public string Email
        {
            get
            {
                // Email, Telephone1 and Fax all read through Adresse. With no contact or no
                // address they return null, and their setters drop the value without error in the
                // same case.
                if ((this.EtablissementContactInstance == null) || (this.EtablissementContactInstance.Adresse == null))
                {
                    return null;
                }
                return this.EtablissementContactInstance.Adresse.Email;
            }
            set
            {
                if ((this.EtablissementContactInstance != null) && (this.EtablissementContactInstance.Adresse != null))
                {
                    this.EtablissementContactInstance.Adresse.Email = value;
                }
            }
        }

        public string Telephone1
        {
            get
            {
                if ((this.EtablissementContactInstance == null) || (this.EtablissementContactInstance.Adresse == null))
                {
                    return null;
                }
                return this.EtablissementContactInstance.Adresse.Telephone1;
            }
            set
            {
                if ((this.EtablissementContactInstance != null) && (this.EtablissementContactInstance.Adresse != null))
                {
                    this.EtablissementContactInstance.Adresse.Telephone1 = value;
                }
            }
        }

        public bool EstContactDUCS
        {
            get
            {
                // The getter falls back to false when no contact is attached. The setter, unlike
                // the address fields, is not guarded and throws NullReferenceException then.
                if (this.EtablissementContactInstance != null)
                {
                    return this.EtablissementContactInstance.EstContactDUCS;
                }
                return false;
            }
            set
            {
                this.EtablissementContactInstance.EstContactDUCS = value;
            }
        }

        public string Fax
        {
            get
            {
                if ((this.EtablissementContactInstance == null) || (this.EtablissementContactInstance.Adresse == null))
                {
                    return null;
                }
                return this.EtablissementContactInstance.Adresse.Fax;
            }
            set
            {
                if ((this.EtablissementContactInstance != null) && (this.EtablissementContactInstance.Adresse != null))
                {
                    this.EtablissementContactInstance.Adresse.Fax = value;
                }
            }
        }

        public UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissement
        {
            get
            {
                // A new link property is built on each read. It holds one item wrapping the
                // contact's etablissement, or none when there is no contact or no etablissement.
                UbiDataBindingLinkProperty<EtablissementBindingObject> property1 = new UbiDataBindingLinkProperty<EtablissementBindingObject>(new UbiDataBindingLinkProperty<EtablissementBindingObject>.NewDataBindingObject(this.NewEtablissement));
                if (this.EtablissementContactInstance?.Etablissement != null)
                {
                    EtablissementBindingObject item = new EtablissementBindingObject();
                    item.SetBusinessObject(this.EtablissementContactInstance.Etablissement);
                    property1.Add(item);
                }
                return property1;
            }
        }

        public override bool IsDeleteCommandValid
        {
            get
            {
                // Goes through the Etablissement property, so this check builds a new link
                // property and binding object each time. A null SingleItem gives false.
                EtablissementBindingObject singleItem = this.Etablissement.SingleItem;
                // Deletion is allowed only when the etablissement has more than one contact. A
                // count of 2 gives true and a count of 1 gives false.
                if ((singleItem != null) && ((singleItem.EtablissementContacts.Count > 1)))
                {
                    return true;
                }
                return false;
            }
        }

        public Guid IdEtablissement
        {
            get
            {
                // Guid.Empty stands for "no contact attached" on read. The setter has no null
                // check and throws NullReferenceException without a contact.
                if (this.EtablissementContactInstance == null)
                {
                    return Guid.Empty;
                }
                return this.EtablissementContactInstance.IdEtablissement;
            }
            set
            {
                this.EtablissementContactInstance.IdEtablissement = value;
            }
        }

        public IEtablissementContact EtablissementContactInstance =>
            (base.Transactable as IEtablissementContact);
    }
}
