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
    /// Define the binding manager for the DADSUSalarieContratOrganisme business object.
    /// </summary>
    public class DADSUSalarieContratOrganismeBindingManager : PaieDataBindingManager
    {
        #region construction

        ///<summary>
        /// Constructor
        ///</summary>
        public DADSUSalarieContratOrganismeBindingManager()
        {
        }

        #endregion construction

        #region imports

        /// <summary>
        /// Create a PaieDataBindingObject
        /// </summary>
        /// <param name="transactable">The business object used to set the binding.</param>
        /// <returns>DADSUSalarieContratOrganismeBindingObject.</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The result is always a DADSUSalarieContratOrganismeBindingObject, matching
            // DataBindingObjectType below.
            UbiDataBindingObject dataBindingObject = new DADSUSalarieContratOrganismeBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }

        #endregion imports

        /// <summary>
        /// Databinding object type access.
        /// </summary>
        public override Type DataBindingObjectType
        {
            // Must match the type built by NewBindingObject, since SelectObjects and Select cast
            // to it.
            get { return typeof (DADSUSalarieContratOrganismeBindingObject); }
        }

        /// <summary>
        /// SelectObject method.
        /// </summary>
        /// <param name="keys">Primary key of transactable to select.</param>
        /// <returns>The business object corresponding to the primary key.</returns>
        // PROTECTED REGION ID(Report.BindingObjects.DADSUSalarieContratOrganismeBindingManager.SelectObject) ENABLED START
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A key set without "InstanceId" returns null instead of throwing.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            // The value under "InstanceId" must be a boxed Guid or the cast throws.
            Guid deplacementId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDADSUManager.GetDADSUSalarieContratOrganismeByPK(deplacementId);
        }

        // PROTECTED REGION END

        /// <summary>
        /// SelectObjects method to be called by the DataObject wizard.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        // PROTECTED REGION ID(Report.BindingObjects.DADSUSalarieContratOrganismeBindingManager.SelectObjects) ENABLED START
        public List<DADSUSalarieContratOrganismeBindingObject> SelectObjects()
        {
            // Each item is cast; this holds while NewBindingObject builds only this binding type.
            return base.SelectObjects()
                .ConvertAll(item => ((DADSUSalarieContratOrganismeBindingObject) item));
        }
        // PROTECTED REGION END

        /// <summary>
        /// Select method to be called by the DataObject wizard.
        /// </summary>
        /// <param name="keys">Primary key of transactable to select.</param>
        /// <returns>A DADSUSalarieContratOrganismeBindingObject</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        // PROTECTED REGION ID(Report.BindingObjects.DADSUSalarieContratOrganismeBindingManager.Select) ENABLED START
        public DADSUSalarieContratOrganismeBindingObject Select(IDictionary keys)
        {
            // A null from the base stays null after the cast.
            return (DADSUSalarieContratOrganismeBindingObject)base.Select(keys);
        }
        // PROTECTED REGION END
    }
}
