/*
 * Lets data-bound controls use bulletin parameter objects. It builds
 * BulletinParametresBindingObject wrappers and narrows the results of ParametresBindingManager to
 * that type. Selecting a single object by key is not supported: SelectObject throws on every call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI.WebControls;

using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Bulletins;


namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Délégué de gestion des paramètres de bulletin
    /// </summary>
    public class BulletinParametresBindingManager : ParametresBindingManager
    {
        /// <summary>
        /// The wrapper reads IdBulletin and EstExcluPAS from the transactable attached here.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject BindingObject = new BulletinParametresBindingObject();
            BindingObject.SetBusinessObject(transactable);
            return BindingObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(BulletinParametresBindingObject); }
        }

        /// <summary>
        /// A ne pas utiliser car pas de primary key sur les BulletinParametres
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Throws for every input, an empty dictionary included, because no manager method
            // exists to fetch one by key.
            throw new UbiException("Invalid call to BulletinParametresBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
        }

        [System.ComponentModel.DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public List<BulletinParametresBindingObject> SelectObjects()
        {
            // The delegate is typed on ParametresBindingObject, the element type of the base list.
            // Any element that is not a BulletinParametresBindingObject makes the cast throw
            // InvalidCastException.
            return base.SelectObjects().ConvertAll<BulletinParametresBindingObject>(delegate(ParametresBindingObject item)
            {
                return (BulletinParametresBindingObject)item;
            });
        }

        [System.ComponentModel.DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public BulletinParametresBindingObject Select(IDictionary keys)
        {
            // A null from base.Select stays null after this cast. A result of another binding type
            // throws InvalidCastException.
            return (BulletinParametresBindingObject)base.Select(keys);
        }
    }
}
