using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDADSU;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Define the binding manager for the DADSUSalarie business object.
    /// </summary>
    public class DADSUSalarieBindingManager : PaieDataBindingManager
    {
        #region construction

        ///<summary>
        /// Constructor
        ///</summary>
        public DADSUSalarieBindingManager()
        {
        }

        #endregion construction

        #region imports

        /// <summary>
        /// Create a PaieDataBindingObject
        /// </summary>
        /// <param name="transactable">The business object used to set the binding.</param>
        /// <returns>DADSUSalarieBindingObject.</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The result is always a DADSUSalarieBindingObject, matching DataBindingObjectType
            // below.
            UbiDataBindingObject dataBindingObject = new DADSUSalarieBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }

        #endregion imports

        /// <summary>
        /// Databinding object type access.
        /// </summary>
        public override Type DataBindingObjectType
        {
            // Must stay in step with NewBindingObject, since SelectObjects and Select cast to this
            // type.
            get { return typeof (DADSUSalarieBindingObject); }
        }

        /// <summary>
        /// SelectObject method.
        /// </summary>
        /// <param name="keys">Primary key of transactable to select.</param>
        /// <returns>The business object corresponding to the primary key.</returns>
        // PROTECTED REGION ID(Report.BindingObjects.DADSUSalarieBindingManager.SelectObject) ENABLED START
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A key set without "InstanceId" returns null rather than throwing.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            // The cast throws when "InstanceId" holds something other than a Guid.
            Guid deplacementId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDADSUManager.GetDADSUSalarieByPK(deplacementId);
        }

        // PROTECTED REGION END

        /// <summary>
        /// SelectObjects method to be called by the DataObject wizard.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        // PROTECTED REGION ID(Report.BindingObjects.DADSUSalarieBindingManager.SelectObjects) ENABLED START
        public List<DADSUSalarieBindingObject> SelectObjects()
        {
            // The cast holds only while NewBindingObject builds DADSUSalarieBindingObject items.
            return base.SelectObjects()
                .ConvertAll(item => ((DADSUSalarieBindingObject) item));
        }
        // PROTECTED REGION END

        /// <summary>
        /// Select method to be called by the DataObject wizard.
        /// </summary>
        /// <param name="keys">Primary key of transactable to select.</param>
        /// <returns>A DADSUSalarieBindingObject</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        // PROTECTED REGION ID(Report.BindingObjects.DADSUSalarieBindingManager.Select) ENABLED START
        public DADSUSalarieBindingObject Select(IDictionary keys)
        {
            // A null from the base stays null after the cast.
            return (DADSUSalarieBindingObject)base.Select(keys);
        }
        // PROTECTED REGION END
    }
}
