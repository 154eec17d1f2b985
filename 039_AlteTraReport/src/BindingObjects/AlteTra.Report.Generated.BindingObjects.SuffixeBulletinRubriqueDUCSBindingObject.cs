/*
 * Binds an ISuffixeBulletinRubriqueDUCS model object and extends the DUCS suffix binding with the
 * IdBulletinRubrique field and a link to the related IBulletinRubrique. The link wraps the related
 * object in a BulletinRubriqueBindingObject. The factory passed to the link builds a fresh binding
 * object around a new model object. Lookup by the "InstanceId" Guid and creation both go through
 * DeclarationDUCSManager.
 */
using System;
using System.Collections;


using System.Collections.Generic;




using AlteTra.Model.Bulletins;




using AlteTra.Model.DeclarationDUCS;








using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;







namespace AlteTra.Report.BindingObjects
{
#pragma warning disable

    [System.SerializableAttribute()]
    [Valdera.Kernel.DataBinding.UbiDataBindingManagerTypeAttribute(typeof(SuffixeBulletinRubriqueDUCSBindingManager))]
    [Valdera.Kernel.DataBinding.UbiDataBindingFactoryNameAttribute("ISuffixeBulletinRubriqueDUCS")]
    public sealed class SuffixeBulletinRubriqueDUCSBindingObject : SuffixeDUCSBindingObject
    {

        public SuffixeBulletinRubriqueDUCSBindingObject()
        {
        }


        /// <summary>
        /// Null when nothing is bound or the Transactable is not an ISuffixeBulletinRubriqueDUCS,
        /// which makes IdBulletinRubrique read Guid.Empty and its setter throw.
        /// </summary>
        public AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS SuffixeBulletinRubriqueDUCSInstance
        {
            get
            { return this.Transactable as AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS; }
        }



        public System.Guid IdBulletinRubrique
        {
            get { return this.SuffixeBulletinRubriqueDUCSInstance?.IdBulletinRubrique ?? System.Guid.Empty; }
            set { this.SuffixeBulletinRubriqueDUCSInstance.IdBulletinRubrique = value; }
        }




        /// <summary>
        /// Link factory: creates a binding object and binds it to the model object returned by that
        /// object's own CreateObject.
        /// </summary>
        private BulletinRubriqueBindingObject NewBulletinRubrique()
        {
            BulletinRubriqueBindingObject item = new BulletinRubriqueBindingObject();
            item.SetBusinessObject(item.CreateObject());

            return item;
        }

        public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<BulletinRubriqueBindingObject> BulletinRubrique
        {
            get
            {
                // Zero or one item: the related IBulletinRubrique is added only when both the
                // instance and its BulletinRubrique are non-null, and the link is rebuilt on each
                // read.
                UbiDataBindingLinkProperty<BulletinRubriqueBindingObject> link = new UbiDataBindingLinkProperty<BulletinRubriqueBindingObject>(NewBulletinRubrique);
                AlteTra.Model.Bulletins.IBulletinRubrique bulletinrubrique = this.SuffixeBulletinRubriqueDUCSInstance?.BulletinRubrique;
                if (bulletinrubrique != null)
                {
                    BulletinRubriqueBindingObject item = new BulletinRubriqueBindingObject();

                    item.SetBusinessObject(bulletinrubrique);
                    link.Add(item);
                }

                return link;
            }
        }


        /// <summary>
        /// A missing key returns null; a present value must be a boxed Guid or the cast throws.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            System.Guid id = (System.Guid)keys["InstanceId"];

            return PaieMainManager.DeclarationDUCSManager.GetSuffixeBulletinRubriqueDUCSByPK(id);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == this.InstanceId;
        }

        /// <summary>
        /// Supplies a new model object of this kind from DeclarationDUCSManager when a blank
        /// binding object needs one.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDUCSManager.CreateSuffixeBulletinRubriqueDUCS();
        }
    }
#pragma warning restore
}
