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
    /// Define the binding manager for the DADSUHonoraireDeclare business object.
    /// </summary>
    public class DADSUHonoraireDeclareBindingManager : PaieDataBindingManager
    {
        #region construction

        ///<summary>
        /// Constructor
        ///</summary>
        public DADSUHonoraireDeclareBindingManager()
        {
        }

        #endregion construction

        #region imports

        /// <summary>
        /// Create a PaieDataBindingObject
        /// </summary>
        /// <param name="transactable">The business object used to set the binding.</param>
        /// <returns>DADSUHonoraireDeclareBindingObject.</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The result is always a DADSUHonoraireDeclareBindingObject, matching
            // DataBindingObjectType below.
            UbiDataBindingObject dataBindingObject = new DADSUHonoraireDeclareBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }

        #endregion imports

        /// <summary>
        /// Databinding object type access.
        /// </summary>
        public override Type DataBindingObjectType
        {
            // Must stay in step with the type built by NewBindingObject, since SelectObjects and
            // Select cast to it.
            get { return typeof (DADSUHonoraireDeclareBindingObject); }
        }

        /// <summary>
        /// SelectObject method.
        /// </summary>
        /// <param name="keys">Primary key of transactable to select.</param>
        /// <returns>The business object corresponding to the primary key.</returns>
        // PROTECTED REGION ID(Report.BindingObjects.DADSUHonoraireDeclareBindingManager.SelectObject) ENABLED START
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // There is no lookup by key for this record type, so any selection by key throws.
            throw new UbiException("Invalid call to DADSUHonoraireDeclareBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
        }

        // PROTECTED REGION END

        /// <summary>
        /// SelectObjects method to be called by the DataObject wizard.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        // PROTECTED REGION ID(Report.BindingObjects.DADSUHonoraireDeclareBindingManager.SelectObjects) ENABLED START
        public List<DADSUHonoraireDeclareBindingObject> SelectObjects()
        {
            // Each item is cast to DADSUHonoraireDeclareBindingObject, which holds as long as
            // NewBindingObject builds only that type.
            return base.SelectObjects()
                .ConvertAll(item => ((DADSUHonoraireDeclareBindingObject) item));
        }
        // PROTECTED REGION END

        /// <summary>
        /// Select method to be called by the DataObject wizard.
        /// </summary>
        /// <param name="keys">Primary key of transactable to select.</param>
        /// <returns>A DADSUHonoraireDeclareBindingObject</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        // PROTECTED REGION ID(Report.BindingObjects.DADSUHonoraireDeclareBindingManager.Select) ENABLED START
        public new DADSUHonoraireDeclareBindingObject Select(IDictionary keys)
        {
            // Hides the base Select with a typed result; a null from the base stays null after the
            // cast.
            return (DADSUHonoraireDeclareBindingObject)base.Select(keys);
        }
        // PROTECTED REGION END
    }
}
