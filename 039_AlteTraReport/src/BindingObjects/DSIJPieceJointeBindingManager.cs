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
    /// BindingManager of IDSIJPieceJointe entity.
    /// </summary>
    public class DSIJPieceJointeBindingManager : PaieDataBindingManager
    {
        /// <summary>
        /// Default ctor.
        /// </summary>
        public DSIJPieceJointeBindingManager() { }

        /// <summary>
        /// Returns all objects.
        /// </summary>
        public override Valdera.Kernel.Collections.UbiCollection AllObjects()
        {
            // Returns every attachment record, with no filter.
            return PaieMainManager.DeclarationDSIJManager.GetAllDSIJPieceJointes();
        }



        /// <summary>
        /// Returns a new data binding object which wraps around its business object.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Bound immediately, so the returned wrapper is never empty.
            UbiDataBindingObject dataBindingObject = new DSIJPieceJointeBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }

        /// <summary>
        /// Returns the type of the managed data binding object.
        /// </summary>
        public override Type DataBindingObjectType
        {
            // Must match NewBindingObject's type for the casts below to succeed.
            get { return typeof(DSIJPieceJointeBindingObject); }
        }

        /// <summary>
        /// Returns a collection of objects constrained by a fragment of a O/R mapper query.
        /// </summary>
        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // The fragment is forwarded unchanged, with an empty second argument.
            return PaieMainManager.DeclarationDSIJManager.GetDSIJPieceJointes(suchThat, String.Empty, sortExpression);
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
            // A missing key yields null. The value under "InstanceId" must be a boxed Guid.
            if (keys.Contains("InstanceId"))
            {
                Guid primaryKey = (Guid)keys["InstanceId"];
                return PaieMainManager.DeclarationDSIJManager.GetDSIJPieceJointe(primaryKey);
            }
            return null;
        }


        #region ObjectDataSource related methods
        /// <summary>
        /// Returns all objects to ObjectDataSource.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<DSIJPieceJointeBindingObject> SelectObjects()
        {
            // Each item is cast directly, assuming all were produced by NewBindingObject.
            return base.SelectObjects().ConvertAll<DSIJPieceJointeBindingObject>(
                delegate(UbiDataBindingObject item) { return (DSIJPieceJointeBindingObject)item; } );
        }

        /// <summary>
        /// Returns the first object to ObjectDataSource.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public DSIJPieceJointeBindingObject Select(IDictionary keys)
        {
            // The cast holds only for this type or null.
            return (DSIJPieceJointeBindingObject)base.Select(keys);
        }

        /// <summary>
        /// Returns a collection of passing objects to ObjectDataSource.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<DSIJPieceJointeBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {
            // Same per-item cast on the filtered result.
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<DSIJPieceJointeBindingObject>(
            delegate(UbiDataBindingObject item) { return (DSIJPieceJointeBindingObject)item; }); ;
        }
        #endregion

    }
}
