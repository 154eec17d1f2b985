/*
 * Wraps one bulletin-parameters business object for data binding. IdBulletin and EstExcluPAS read
 * through to it, with default values when nothing is bound, and the related Bulletin is exposed as
 * a link property of at most one element. New objects are created through
 * PaieMainManager.BulletinsManager. Loading by key is not supported, but identity checks still
 * compare against InstanceId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI.WebControls;

using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;

using AlteTra.Model.Main;
using AlteTra.Model.Bulletins;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Délégué pour la gestion des paramètres de bulletin
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(BulletinParametresBindingManager))]
    [UbiDataBindingFactoryName("IBulletinParametres")]
    public sealed class BulletinParametresBindingObject : ParametresBindingObject
    {
        // -------------------------
        // Instance/Interface
        // -------------------------
        #region INSTANCE/INTERFACE

        public IBulletinParametres BulletinParametresInstance
        {
            // A transactable that is not an IBulletinParametres gives null here, so the getters
            // return Guid.Empty and false.
            get { return Transactable as IBulletinParametres; }
        }

        public Guid IdBulletin
        {
            get
            {
                IBulletinParametres osp = BulletinParametresInstance;
                return osp != null ? osp.IdBulletin : Guid.Empty;
            }
            set
            {
                // This setter requires a bound instance. With none, it throws
                // NullReferenceException.
                BulletinParametresInstance.IdBulletin = value;
            }
        }

        public bool EstExcluPAS
        {
            get
            {
                IBulletinParametres osp = BulletinParametresInstance;
                // Returns false when nothing is bound, the same value as a stored false.
                return osp != null ? osp.EstExcluPAS : false;
            }
            set
            {
                BulletinParametresInstance.EstExcluPAS = value;
            }
        }
        #endregion INSTANCE/INTERFACE

        #region inner member access

        /// <summary>
        /// Factory for the Bulletin link property. The new BulletinBindingObject gets its own newly
        /// created business object, and IdBulletin on this object is left unchanged.
        /// </summary>
        private BulletinBindingObject NewBulletin()
        {
            BulletinBindingObject obj = new BulletinBindingObject();
            obj.SetBusinessObject(obj.CreateObject());
            return obj;
        }
        public UbiDataBindingLinkProperty<BulletinBindingObject> Bulletin
        {
            get
            {
                UbiDataBindingLinkProperty<BulletinBindingObject> retour = new UbiDataBindingLinkProperty<BulletinBindingObject>(this.NewBulletin);

                // With no instance or no Bulletin the returned list is empty. Otherwise it holds
                // exactly one wrapped bulletin.
                IBulletin obj = this.BulletinParametresInstance != null ? this.BulletinParametresInstance.Bulletin : null;
                if (obj != null)
                {
                    BulletinBindingObject dataBindingObject = new BulletinBindingObject();
                    dataBindingObject.SetBusinessObject(obj);
                    retour.Add(dataBindingObject);
                }

                return retour;
            }
        }

        #endregion inner member access


        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Throws for every input, matching the manager's SelectObject.
            throw new UbiException("Invalid call to BulletinParametresBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // A missing "InstanceId" returns false before the cast. A present value that is not a
            // boxed Guid throws InvalidCastException.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.BulletinsManager.CreateBulletinParametres();
        }
    }
}
