/*
 * Binds for reports the single ParametrageDSNEmetteur settings object held by
 * DeclarationDSNManager. The binding object adds only the typed instance and inherits its other
 * members from its base class. Both SelectObject overrides ignore their keys and return that one
 * object. The manager also offers SelectSingleton, which wraps the object or returns null when it
 * does not exist.
 */
using System;
using System.Collections; // IDictionary
using System.Collections.Generic; // List

using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Report.BindingObjects
{  
    /// <summary>
    /// binding object class for ParametrageDSNEmetteur
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(ParametrageDSNEmetteurBindingManager))]
    [UbiDataBindingFactoryName("IParametrageDSNEmetteur")]
    public sealed class ParametrageDSNEmetteurBindingObject : ParametrageDeclarationEtablissementBindingObject
    {
        public ParametrageDSNEmetteurBindingObject()
        {
        }

        /// <summary>
        /// This is null when nothing is attached or when the attached object is not an
        /// IParametrageDSNEmetteur.
        /// </summary>
        public IParametrageDSNEmetteur ParametrageDSNEmetteurInstance
        {
            get { return Transactable as IParametrageDSNEmetteur; }
        }
  
        /// <summary>
        /// The keys are ignored: whatever is passed, the result is the manager's current
        /// ParametrageDSNEmetteur, which may be null.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            return PaieMainManager.DeclarationDSNManager.ParametrageDSNEmetteur;
        }
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Unlike SelectObject, this does compare InstanceId. The && keeps the Guid cast from
            // running when the key is absent.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDSNManager.CreateParametrageDSNEmetteur();
        }    
    }
    /// <summary>
    /// objectset class for ParametrageDSNEmetteur
    /// </summary>
    public class ParametrageDSNEmetteurBindingManager : ParametrageDeclarationEtablissementBindingManager
    {
        public ParametrageDSNEmetteurBindingManager()
        {
        }
        #region SELECT_SINGLETON
        /// <summary>
        /// Returns null rather than a wrapper around nothing when no settings object exists, so
        /// callers can tell the two cases apart.
        /// </summary>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public ParametrageDSNEmetteurBindingObject SelectSingleton()
        {
            IParametrageDSNEmetteur Current = PaieMainManager.DeclarationDSNManager.ParametrageDSNEmetteur;
            if (Current == null)
                return null;
            ParametrageDSNEmetteurBindingObject bo = new ParametrageDSNEmetteurBindingObject();
            bo.SetBusinessObject(Current);
            return bo;
        }
        #endregion
        /// <summary>
        /// Wraps the given transactable without checking its type.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject dbo = new ParametrageDSNEmetteurBindingObject();
            dbo.SetBusinessObject(transactable);
            return dbo;
        }
        public override Type DataBindingObjectType
        {
            get { return typeof(ParametrageDSNEmetteurBindingObject); }
        }
        public override UbiTransactable SelectObject(IDictionary keys)
        {            
            // Returns the same object for every key set, matching the binding object's
            // SelectObject.
            return PaieMainManager.DeclarationDSNManager.ParametrageDSNEmetteur;
        }       
        #region GENERATED_BINDING
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<ParametrageDSNEmetteurBindingObject> SelectObjects()
        {
            // Casts each item from the base list; an item of another binding type throws
            // InvalidCastException.
            return base.SelectObjects().ConvertAll<ParametrageDSNEmetteurBindingObject>(item => (ParametrageDSNEmetteurBindingObject)item);	
        }

        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public new ParametrageDSNEmetteurBindingObject Select(IDictionary keys)
        {
            return (ParametrageDSNEmetteurBindingObject)base.Select(keys);
        }
        #endregion
    }
}
