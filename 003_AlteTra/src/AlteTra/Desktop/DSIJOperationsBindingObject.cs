/*
 * Adapts contract-import and work-place-import records to Valdera data binding. Each manager
 * fetches lists or single records from PaieMainManager.ImportPaieManager and wraps each record in
 * a binding object through NewBindingObject. The typed Select methods hide the base ones with new
 * and cast every item the base returns, so each item has to be a wrapper of the matching type.
 * SalarieContratImportBindingManager derives from ContratImportBindingManager and replaces each
 * data-access override, while its typed Select methods chain through the parent's.
 * LieuTravailImportBindingObject exposes an ILieuTravailImport's fields as bindable strings and
 * can load or create its own record, keyed by the Guid stored under "InstanceId".
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.ImportPaie;
using AlteTra.Model;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using System.Collections;
using Valdera.Kernel.Collections;
using System.ComponentModel;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using AlteTra.DeclarationsSociales;

namespace AlteTra.Desktop
{
    /// <summary>
    /// Manager for contract imports, whose overrides replace members of DonneeImportBindingManager;
    /// the salarie manager below derives from it.
    /// </summary>
    public class ContratImportBindingManager : DonneeImportBindingManager
    {
        #region Methods

        public override UbiCollection AllObjects()
        {
            return PaieMainManager.ImportPaieManager.GetAllContratImports();
        }

        public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
        {
            // The wrapper type comes from ContratImportBindingObject.NewConcreteBindingObject,
            // applied to the import itself, unlike the other managers here, which always build one
            // fixed type; the cast throws InvalidCastException if the transactable is not an
            // IContratImport.
            Valdera.Kernel.DataBinding.UbiDataBindingObject o = ContratImportBindingObject.NewConcreteBindingObject((IContratImport)transactable);
            // The result of the factory is then bound to the same transactable that was passed in.
            o.SetBusinessObject(transactable);
            return o;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(ContratImportBindingObject); }
        }

        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // The filter and sort expressions pass through unchanged; the middle argument is
            // always string.Empty here.
            return PaieMainManager.ImportPaieManager.GetContratImports(suchThat, string.Empty, sortExpression);
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A dictionary without "InstanceId" yields null rather than an exception; if the key
            // is present and its value is not a boxed Guid, the unboxing cast below throws.
            if (!keys.Contains("InstanceId"))
                return null;
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.ImportPaieManager.GetContratImport(instanceId);
        }
        /// <summary>
        /// The false flag means this method is not advertised as the default select method, whereas
        /// the salarie manager's methods pass true.
        /// </summary>
        [DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
        public new List<ContratImportBindingObject> SelectObjects()
        {
            // Because new hides the base method, callers holding a DonneeImportBindingManager
            // reference get the untyped list; any item that is not a ContratImportBindingObject
            // makes the cast throw InvalidCastException.
            return
                base.SelectObjects().ConvertAll<ContratImportBindingObject>(delegate(DonneeImportBindingObject item) { return (ContratImportBindingObject)item; });
        }

        [DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
        public new ContratImportBindingObject Select(IDictionary keys)
        {
            // A null from the base lookup passes through the cast as null.
            return (ContratImportBindingObject)base.Select(keys);
        }

        [DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
        public new List<ContratImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {
            // The same per-item cast as SelectObjects, applied to the filtered and sorted list.
            return
                base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<ContratImportBindingObject>(delegate(DonneeImportBindingObject item) { return (ContratImportBindingObject)item; });
        }

        #endregion
    }

    /// <summary>
    /// Narrows contract imports to the salarie variants: every data-access override calls the
    /// Salarie methods of ImportPaieManager.
    /// </summary>
    public class SalarieContratImportBindingManager : ContratImportBindingManager
    {
        #region Methods

        public override UbiCollection AllObjects()
        {
            return PaieMainManager.ImportPaieManager.GetAllSalarieContratImports();
        }

        public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
        {
            // Always builds a SalarieContratImportBindingObject and skips the parent's factory, so
            // the wrappers created here match the type the Select methods below cast to.
            Valdera.Kernel.DataBinding.UbiDataBindingObject o = new SalarieContratImportBindingObject();
            o.SetBusinessObject(transactable);
            return o;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(SalarieContratImportBindingObject); }
        }

        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            return PaieMainManager.ImportPaieManager.GetSalarieContratImports(suchThat, string.Empty, sortExpression);
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.ImportPaieManager.GetSalarieContratImport(instanceId);
        }

        /// <summary>
        /// The true flag marks these as the default select methods for a data source bound to this
        /// manager.
        /// </summary>
        [DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public new List<SalarieContratImportBindingObject> SelectObjects()
        {
            // Here base is ContratImportBindingManager.SelectObjects, so each item is cast twice:
            // first to ContratImportBindingObject, then to SalarieContratImportBindingObject.
            return
                base.SelectObjects().ConvertAll<SalarieContratImportBindingObject>(delegate(ContratImportBindingObject item) { return (SalarieContratImportBindingObject)item; });
        }

        [DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public new SalarieContratImportBindingObject Select(IDictionary keys)
        {
            return (SalarieContratImportBindingObject)base.Select(keys);
        }

        [DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public new List<SalarieContratImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {
            return
                base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<SalarieContratImportBindingObject>(delegate(ContratImportBindingObject item) { return (SalarieContratImportBindingObject)item; });
        }

        #endregion
    }

    /// <summary>
    /// Registered under the factory name "ILieuTravailImport", with LieuTravailImportBindingManager
    /// as its manager; it wraps one ILieuTravailImport held in the base Transactable.
    /// </summary>
    [UbiDataBindingFactoryName("ILieuTravailImport")]
    [UbiDataBindingManagerType(typeof(LieuTravailImportBindingManager))]
    public sealed class LieuTravailImportBindingObject : DonneeImportBindingObject
    {
        #region Constructor

        public LieuTravailImportBindingObject()
            : base()
        {
        }

        #region Accessor _lieuTravailImport

        /// <summary>
        /// This is null when nothing is bound or when the bound record is another type, which is
        /// the case every getter below tests for.
        /// </summary>
        private ILieuTravailImport _lieuTravailImport
        {
            get { return this.Transactable as ILieuTravailImport; }
        }

        #endregion

        #endregion

        #region Properties

        public ILieuTravailImport LieuTravailImportInstance
        {
            get { return this.Transactable as ILieuTravailImport; }
        }

        public string Code
        {
            get
            {
                // With no bound import the getters return an empty string, but the setters
                // dereference _lieuTravailImport directly, so a value can only be assigned once a
                // record is bound.
                if (null == _lieuTravailImport)
                    return string.Empty;
                return _lieuTravailImport.Code;
            }
            set { _lieuTravailImport.Code = value; }
        }

        public string RaisonSociale
        {
            get
            {
                if (null == _lieuTravailImport)
                    return string.Empty;
                return _lieuTravailImport.RaisonSociale;
            }
            set { _lieuTravailImport.RaisonSociale = value; }
        }

        public string SIREN
        {
            get
            {
                if (null == _lieuTravailImport)
                    return string.Empty;
                return _lieuTravailImport.SIREN;
            }
            set { _lieuTravailImport.SIREN = value; }
        }

        public string NIC
        {
            get
            {
                if (null == _lieuTravailImport)
                    return string.Empty;
                return _lieuTravailImport.NIC;
            }
            set { _lieuTravailImport.NIC = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Missing "InstanceId" gives null; otherwise the record is loaded through
        /// ImportPaieManager.
        /// </summary>
        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.ImportPaieManager.GetLieuTravailImport(instanceId);
        }

        /// <summary>
        /// This is true only when the values hold "InstanceId" equal to this object's InstanceId; a
        /// dictionary with another Guid, or with no such key, gives false.
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            return values.Contains("InstanceId") &&
                (Guid)values["InstanceId"] == this.InstanceId;

        }

        /// <summary>
        /// Returns a new, unbound work-place import; bind it with SetBusinessObject, as
        /// DSIJRevenuBindingObject does with its CreateObject results.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.ImportPaieManager.CreateLieuTravailImport();
        }        

        #endregion
    }

    public class LieuTravailImportBindingManager : DonneeImportBindingManager
    {
        #region Methods

        public override UbiCollection AllObjects()
        {
            return PaieMainManager.ImportPaieManager.GetAllLieuTravailImports();
        }

        public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
        {
            // Always builds a LieuTravailImportBindingObject, which matches the casts in the typed
            // Select methods.
            Valdera.Kernel.DataBinding.UbiDataBindingObject o = new LieuTravailImportBindingObject();
            o.SetBusinessObject(transactable);
            return o;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(LieuTravailImportBindingObject); }
        }

        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            return PaieMainManager.ImportPaieManager.GetLieuTravailImports(suchThat, string.Empty, sortExpression);
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;
            Guid instanceId = (Guid)keys["InstanceId"];
            // Uses the same lookup as LieuTravailImportBindingObject.SelectObject, so the manager
            // and a single binding object resolve an id in the same way.
            return PaieMainManager.ImportPaieManager.GetLieuTravailImport(instanceId);
        }

        [DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public new List<LieuTravailImportBindingObject> SelectObjects()
        {
            // Unlike the contract manager, these methods are flagged as default select methods;
            // any base item that is not a LieuTravailImportBindingObject makes the cast throw.
            return
                base.SelectObjects().ConvertAll<LieuTravailImportBindingObject>(
                    delegate(DonneeImportBindingObject item) { return (LieuTravailImportBindingObject)item; });
        }

        [DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public new LieuTravailImportBindingObject Select(IDictionary keys)
        {
            return (LieuTravailImportBindingObject)base.Select(keys);
        }

        [DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public new List<LieuTravailImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {
            return
                base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<LieuTravailImportBindingObject>(
                    delegate(DonneeImportBindingObject item) { return (LieuTravailImportBindingObject)item; });
        }

        #endregion
    }
}
