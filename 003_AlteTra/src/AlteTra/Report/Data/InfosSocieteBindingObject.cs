/*
 * Binds an IInfosSociete business object for reports, exposing VersionModele and IdBaseSociete
 * with defaults when no object is bound. Instances are found and created through
 * PaieOrchestraMainManager.AdministrationManager. InfosSocieteBindingManager wraps transactables
 * in InfosSocieteBindingObject and offers typed Select methods keyed on InstanceId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AlteTra.Report.Data
{
    #region class InfosSocieteBindingObject
    /// <summary>
    /// Sealed wrapper registered by its attributes with InfosSocieteBindingManager and the factory
    /// name "IInfosSociete".
    /// </summary>
    [Serializable]
    [global::Valdera.Kernel.DataBinding.UbiDataBindingManagerType(typeof(InfosSocieteBindingManager))]
    [global::Valdera.Kernel.DataBinding.UbiDataBindingFactoryName("IInfosSociete")]
    public sealed class InfosSocieteBindingObject : PaieOrchestraDataBindingObject
    {
        #region constructor

        public InfosSocieteBindingObject() : base()
        {
        }
        #endregion

        #region properties

#pragma warning disable 109
        /// <summary>
        /// Null when nothing is bound or when the transactable is not an IInfosSociete.
        /// </summary>
        public new AlteTra.Orchestra.Model.Administration.IInfosSociete InfosSocieteInstance
        {
            get { return this.Transactable as AlteTra.Orchestra.Model.Administration.IInfosSociete; }
        }
#pragma warning restore

        /// <summary>
        /// Reads "" without a bound object. The setter, like the one for IdBaseSociete, needs a
        /// bound object and throws NullReferenceException otherwise.
        /// </summary>
        public System.String VersionModele
        {
            get { return this.InfosSocieteInstance?.VersionModele ?? ""; }
            set { InfosSocieteInstance.VersionModele = value; }
        }

        /// <summary>
        /// Reads Guid.Empty when unbound.
        /// </summary>
        public System.Guid IdBaseSociete
        {
            get { return this.InfosSocieteInstance?.IdBaseSociete ?? System.Guid.Empty; }
            set { InfosSocieteInstance.IdBaseSociete = value; }
        }
        #endregion

        /// <summary>
        /// A missing "InstanceId" gives null; a present value that is not a boxed Guid makes the
        /// cast throw.
        /// </summary>
        public override global::Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (!keys.Contains ("InstanceId")) return null;
            System.Guid instanceIdKey = ((System.Guid) keys["InstanceId"]);
            return PaieOrchestraMainManager.AdministrationManager.GetInfosSociete(instanceIdKey);

        }
        /// <summary>
        /// Matches only when the key is present and equals this object's InstanceId.
        /// </summary>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == this.InstanceId);
        }

        /// <summary>
        /// New business objects come from AdministrationManager on PaieOrchestraMainManager, not
        /// from the PaieMainManager used by the other bindings here.
        /// </summary>
        public override global::Valdera.Kernel.Meta.UbiTransactable CreateObject ()
        {
            return PaieOrchestraMainManager.AdministrationManager.CreateInfosSociete();
        }
    }
    #endregion

    #region BindingManager InfosSocieteBindingManager
    /// <summary>
    /// Provide method to manage InfosSocieteBindingObject implementation<br />
    /// Description : Informations sur la société
    /// </summary>
    public class InfosSocieteBindingManager : PaieOrchestraDataBindingManager
    {
        public InfosSocieteBindingManager()
            : base()
        {
        }

        /// <summary>
        /// Wraps any transactable without a type check.
        /// </summary>
        public override  global::Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(global::Valdera.Kernel.Meta.UbiTransactable transactable )
        {
            InfosSocieteBindingObject bindingObject = new InfosSocieteBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(global::AlteTra.Report.Data.InfosSocieteBindingObject); }
        }

        /// <summary>
        /// Richieval d'un InfosSocieteBindingObject par la clef
        /// </summary>
        public override global::Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {

            // Repeats the binding object's SelectObject lookup with the same key rule.
            if (!keys.Contains ("InstanceId")) return null;

            System.Guid instanceIdKey = ((System.Guid) keys["InstanceId"]);
            return PaieOrchestraMainManager.AdministrationManager.GetInfosSociete(instanceIdKey);

        }

        /// <summary>
        /// Récuperation de tous les InfosSociete
        /// </summary>
        [global::System.ComponentModel.DataObjectMethod(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public new List<InfosSocieteBindingObject> SelectObjects()
        {
            // Casts each base result; an item of another type throws InvalidCastException.
            return base.SelectObjects().ConvertAll(item => (InfosSocieteBindingObject)item);
        }

        /// <summary>
        /// Récupération d'un InfosSociete par la clef
        /// </summary>
        [global::System.ComponentModel.DataObjectMethod(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public new InfosSocieteBindingObject Select(System.Collections.IDictionary keys)
        {
            // Returns null unchanged when base.Select finds nothing.
            return (InfosSocieteBindingObject)base.Select(keys);
        }
    }
    #endregion
}
