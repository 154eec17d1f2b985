using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.DeclarationDADSU;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;


namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Define the binding manager for the DADSUHonoraire business object.
    /// </summary>
    public class DADSUHonoraireBindingManager : HonoraireValeurDADSUBindingManager
    {
        #region construction

        ///<summary>
        /// Constructor
        ///</summary>
        public DADSUHonoraireBindingManager()
        {
        }

        #endregion construction

        #region imports

        /// <summary>
        /// Create a PaieDataBindingObject
        /// </summary>
        /// <param name="transactable">The business object used to set the binding.</param>
        /// <returns>DADSUHonoraireBindingObject.</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The returned object wraps the given business object as is; a null transactable
            // yields a binding object whose accessors fall back to defaults.
            UbiDataBindingObject dataBindingObject = new DADSUHonoraireBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }

        #endregion imports

        /// <summary>
        /// Databinding object type access.
        /// </summary>
        public override Type DataBindingObjectType
        {
            get { return typeof (DADSUHonoraireBindingObject); }
        }

        /// <summary>
        /// SelectObject method.
        /// </summary>
        /// <param name="keys">Primary key of transactable to select.</param>
        /// <returns>The business object corresponding to the primary key.</returns>
        // PROTECTED REGION ID(Report.BindingObjects.DADSUHonoraireBindingManager.SelectObject) ENABLED START
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A key set without "InstanceId" selects nothing and returns null instead of throwing.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            // The cast assumes the key holds a boxed Guid; any other type or a null value throws
            // InvalidCastException or NullReferenceException.
            Guid deplacementId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDADSUManager.GetDADSUHonoraireByPk(deplacementId);
        }

        // PROTECTED REGION END

        /// <summary>
        /// SelectObjects method to be called by the DataObject wizard.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        // PROTECTED REGION ID(Report.BindingObjects.DADSUHonoraireBindingManager.SelectObjects) ENABLED START
        public List<DADSUHonoraireBindingObject> SelectObjects()
        {
            // Each item from the base list is cast, so this throws if the base manager ever builds
            // a binding object of another type.
            return base.SelectObjects()
                .ConvertAll(item => ((DADSUHonoraireBindingObject) item));
        }
        // PROTECTED REGION END

        /// <summary>
        /// Select method to be called by the DataObject wizard.
        /// </summary>
        /// <param name="keys">Primary key of transactable to select.</param>
        /// <returns>A DADSUHonoraireBindingObject</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        // PROTECTED REGION ID(Report.BindingObjects.DADSUHonoraireBindingManager.Select) ENABLED START
        public new DADSUHonoraireBindingObject Select(IDictionary keys)
        {
            // Hides the base Select with a typed result; a null from the base passes through the
            // cast as null.
            return (DADSUHonoraireBindingObject)base.Select(keys);
        }
        // PROTECTED REGION END
    }
}
