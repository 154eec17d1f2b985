/*
 * Makes MSA calculation business objects (ICalculMSA) available to data binding. The binding
 * object wraps one calculation and can fetch or create it through
 * PaieMainManager.DeclarationMSAManager. The manager wraps existing business objects in binding
 * objects and exposes typed select methods for data source controls. Both classes look objects up
 * by the "InstanceId" Guid key in the same way, so the two SelectObject bodies must stay in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Outils;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// The attributes pair this binding object with CalculMSABindingManager and register it under
    /// the factory name "ICalculMSA".
    /// </summary>
    [Serializable()]
    [UbiDataBindingManagerType(typeof(CalculMSABindingManager))]
    [UbiDataBindingFactoryName("ICalculMSA")]
    public sealed class CalculMSABindingObject : CalculDonneeBindingObject
    {
        public CalculMSABindingObject()
        { }

        /// <summary>
        /// Instance de l'objet métier courant
        /// </summary>
        public ICalculMSA CalculMSAInstance { get { return Transactable as ICalculMSA; } }

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // A missing key gives null rather than an exception. A present key must hold a boxed
            // Guid: the unboxing cast below throws InvalidCastException for any other type and
            // NullReferenceException for null.
            if (!keys.Contains("InstanceId")) return null;
            Guid keyInstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationMSAManager.GetCalculMSAByPK(keyInstanceId);
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The && short-circuits, so the Guid cast runs only when the key exists. For example,
            // values holding this object's own InstanceId give true; a missing key gives false.
            return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId);
        }

        public override UbiTransactable CreateObject()
        {
            // New business objects come from the MSA declaration manager, not from a constructor.
            return PaieMainManager.DeclarationMSAManager.CreateCalculMSA();
        }
    }

    #region Binding Manager
    public class CalculMSABindingManager : CalculDonneeBindingManager
    {
        public CalculMSABindingManager()
        { }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject DataBindingObject = new CalculMSABindingObject();
            // The new binding object is not usable until the transactable is attached, because
            // CalculMSAInstance reads it back from Transactable.
            DataBindingObject.SetBusinessObject(transactable);
            return DataBindingObject;
        }

        public override Type DataBindingObjectType { get { return typeof(CalculMSABindingObject); } }

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) return null;
            Guid keyInstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationMSAManager.GetCalculMSAByPK(keyInstanceId);
        }
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<CalculMSABindingObject> SelectObjects()
        {
            // Each item from the base list is cast. An item that is not a CalculMSABindingObject
            // makes ConvertAll throw InvalidCastException.
            return base.SelectObjects().ConvertAll<CalculMSABindingObject>(item => (CalculMSABindingObject)item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new CalculMSABindingObject Select(System.Collections.IDictionary keys)
        {
            // This hides the base Select with a typed version. The cast throws if the base returns
            // another binding type, and passes a null result through.
            return (CalculMSABindingObject)base.Select(keys);
        }
    }
    #endregion
}
