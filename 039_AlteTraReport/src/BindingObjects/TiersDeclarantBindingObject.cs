/*
 * Binds the declaring third party. It adds its declarations contact as a link property, the id of
 * that contact, and a TiersAPrendreDUCS flag stored on the DUCS redactor parameter set instead of
 * on this object. Lookup by keys ignores the keys and returns the declarations manager's single
 * third party.
 */
namespace AlteTra.Report.BindingObjects
{
    using AlteTra.Model.Declarations;
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Meta;

    [UbiDataBindingManagerType(typeof(TiersDeclarantBindingManager)), UbiDataBindingFactoryName("ITiersDeclarant"), Serializable]
    public sealed class TiersDeclarantBindingObject : TiersBindingObject
    {
        /// <summary>
        /// Callback given to the ContactDeclarations link property. It creates a new contact
        /// business object through the binding object's CreateObject and attaches it.
        /// </summary>
        private ContactDeclarationBindingObject NewContactDeclarations()
        {
            ContactDeclarationBindingObject objA = new ContactDeclarationBindingObject();
            objA.SetBusinessObject(objA.CreateObject());
            return objA;
        }

        public override UbiTransactable CreateObject() => 
            PaieMainManager.DeclarationsManager.CreateTiersDeclarant();

        public override UbiTransactable SelectObject(IDictionary keys) => 
            PaieMainManager.DeclarationsManager.TiersDeclarant;

        public override bool IsPrimaryKeyInValues(IDictionary values) => 
            (values.Contains("InstanceId") && (((Guid) values["InstanceId"]) == base.InstanceId));

        public UbiDataBindingLinkProperty<ContactDeclarationBindingObject> ContactDeclarations
        {
            get
            {
                // Built afresh on every read. ContactDeclarations is one object, wrapped as the
                // only item, and the property stays empty when there is no business object or no
                // contact.
                UbiDataBindingLinkProperty<ContactDeclarationBindingObject> property1 = new UbiDataBindingLinkProperty<ContactDeclarationBindingObject>(new UbiDataBindingLinkProperty<ContactDeclarationBindingObject>.NewDataBindingObject(this.NewContactDeclarations));
                if (this.TiersDeclarantInstance?.ContactDeclarations != null)
                {
                    ContactDeclarationBindingObject item = new ContactDeclarationBindingObject();
                    item.SetBusinessObject(this.TiersDeclarantInstance.ContactDeclarations);
                    property1.Add(item);
                }
                return property1;
            }
        }

        public bool TiersAPrendreDUCS
        {
            // Reads and writes ParametrageDUCSRedacteur on the DUCS manager, whatever business
            // object this instance wraps. If that parameter set is null, both accessors throw
            // NullReferenceException.
            get => 
                PaieMainManager.DeclarationDUCSManager.ParametrageDUCSRedacteur.UI_PrendreTiersDeclarant;
            set => 
                PaieMainManager.DeclarationDUCSManager.ParametrageDUCSRedacteur.UI_PrendreTiersDeclarant = value;
        }

        public Guid? IdContactDeclarations
        {
            get
            {
                // Null when no business object is attached. The setter has no such check and
                // throws NullReferenceException then.
                if (this.TiersDeclarantInstance == null)
                {
                    return null;
                }
                return this.TiersDeclarantInstance.IdContactDeclarations;
            }
            set
            {
                this.TiersDeclarantInstance.IdContactDeclarations = value;
            }
        }

        public ITiersDeclarant TiersDeclarantInstance =>
            (base.Transactable as ITiersDeclarant);
    }
}
