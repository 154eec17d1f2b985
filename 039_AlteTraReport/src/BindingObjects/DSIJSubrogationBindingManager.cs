using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// BindingManager of IDSIJSubrogation entity.
    /// </summary>
    public class DSIJSubrogationBindingManager : PaieDataBindingManager
    {
        /// <summary>
        /// Default ctor.
        /// </summary>
        public DSIJSubrogationBindingManager() { }

        /// <summary>
        /// Returns all objects.
        /// </summary>
        public override Valdera.Kernel.Collections.UbiCollection AllObjects()
        {
            // Returns every subrogation record, with no filter.
            return PaieMainManager.DeclarationDSIJManager.GetAllDSIJSubrogations();
        }



        /// <summary>
        /// Returns a new data binding object which wraps around its business object.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The wrapper is bound before it is returned, so getters and setters work on it at
            // once.
            UbiDataBindingObject dataBindingObject = new DSIJSubrogationBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }

        /// <summary>
        /// Returns the type of the managed data binding object.
        /// </summary>
        public override Type DataBindingObjectType
        {
            // Must match the type NewBindingObject builds, because the Select methods cast to it.
            get { return typeof(DSIJSubrogationBindingObject); }
        }

        /// <summary>
        /// Returns a collection of objects constrained by a fragment of a O/R mapper query.
        /// </summary>
        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // The query fragment is forwarded as is, with an empty second argument.
            return PaieMainManager.DeclarationDSIJManager.GetDSIJSubrogations(suchThat, String.Empty, sortExpression);
        }

        /// <summary>
        /// Returns the object whose primary key is given in the dictionary.
        /// </summary>
        /// <param name="keys">
        /// this dictionary must contain the value of this entity's primary key
        /// under the "InstanceId" key.
        /// </param>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // A missing key gives null rather than an exception. A present key must hold a Guid.
            if (keys.Contains("InstanceId"))
            {
                Guid primaryKey = (Guid)keys["InstanceId"];
                return PaieMainManager.DeclarationDSIJManager.GetDSIJSubrogationByPK(primaryKey);
            }
            return null;
        }


        #region ObjectDataSource related methods
        /// <summary>
        /// Returns all objects to ObjectDataSource.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<DSIJSubrogationBindingObject> SelectObjects()
        {
            // The direct cast assumes every item came from NewBindingObject.
            return base.SelectObjects().ConvertAll<DSIJSubrogationBindingObject>(
                delegate(UbiDataBindingObject item) { return (DSIJSubrogationBindingObject)item; } );
        }

        /// <summary>
        /// Returns the first object to ObjectDataSource.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public DSIJSubrogationBindingObject Select(IDictionary keys)
        {
            // The cast holds only for this type or null.
            return (DSIJSubrogationBindingObject)base.Select(keys);
        }

        /// <summary>
        /// Returns a collection of passing objects to ObjectDataSource.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<DSIJSubrogationBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {
            // Same direct per-item cast as SelectObjects.
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<DSIJSubrogationBindingObject>(
            delegate(UbiDataBindingObject item) { return (DSIJSubrogationBindingObject)item; }); ;
        }
        #endregion

    }
}
