/*
 * Binds for reports the single ParametrageDSNIdentiteBancaire settings object held by
 * DeclarationDSNManager, adding two fields to what its base class provides. Getters return false
 * or null when nothing is attached, while setters write straight through and need an attached
 * instance. The key-based lookups ignore their keys and return that one object. On the manager,
 * SelectSingleton wraps the object or returns null when it is absent.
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
    /// binding object class for ParametrageDSNIdentiteBancaire
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(ParametrageDSNIdentiteBancaireBindingManager))]
    [UbiDataBindingFactoryName("IParametrageDSNIdentiteBancaire")]
    public sealed class ParametrageDSNIdentiteBancaireBindingObject : ParametrageDeclarationEtablissementBindingObject
    {
        public ParametrageDSNIdentiteBancaireBindingObject()
        {
        }

        /// <summary>
        /// This is null when nothing is attached or when the attached object is not an
        /// IParametrageDSNIdentiteBancaire.
        /// </summary>
        public IParametrageDSNIdentiteBancaire ParametrageDSNIdentiteBancaireInstance
        {
            get { return Transactable as IParametrageDSNIdentiteBancaire; }
        }

        #region IParametrageDSNIdentiteBancaire Members
        public bool UI_PrendreAutreBanque
        {
            get
            {
                // An unattached wrapper reads as false, so the report cannot tell it apart from a
                // stored false.
                return ParametrageDSNIdentiteBancaireInstance == null ? false : ParametrageDSNIdentiteBancaireInstance.UI_PrendreAutreBanque;
            }

            set
            {
                ParametrageDSNIdentiteBancaireInstance.UI_PrendreAutreBanque = value;
            }
        }
        /// <summary>
        /// Nullable, so null covers both an unattached wrapper and a stored null; the setter needs
        /// an attached instance.
        /// </summary>
        public Guid? IdAutreBanqueIndemniteMaladie
        {
            get
            {
                return ParametrageDSNIdentiteBancaireInstance == null ? null : ParametrageDSNIdentiteBancaireInstance.IdAutreBanqueIndemniteMaladie;
            }

            set
            {
                ParametrageDSNIdentiteBancaireInstance.IdAutreBanqueIndemniteMaladie = value;
            }
        }
        #endregion

        /// <summary>
        /// The keys are ignored, and the result is always the manager's current settings object,
        /// possibly null.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            return PaieMainManager.DeclarationDSNManager.ParametrageDSNIdentiteBancaire;
        }
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Compares InstanceId even though SelectObject ignores it. The && keeps the Guid cast
            // from running when the key is missing.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }
        /// <summary>
        /// Creates a new settings object through DeclarationDSNManager without attaching it;
        /// SelectObject and SelectSingleton keep returning whatever object the manager holds.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDSNManager.CreateParametrageDSNIdentiteBancaire();
        }
    }
    /// <summary>
    /// objectset class for ParametrageDSNIdentiteBancaire
    /// </summary>
    public class ParametrageDSNIdentiteBancaireBindingManager : ParametrageDeclarationEtablissementBindingManager
    {
        public ParametrageDSNIdentiteBancaireBindingManager()
        {
        }
        #region SELECT_SINGLETON
        /// <summary>
        /// Returns null when the manager holds no settings object; otherwise it returns a new
        /// wrapper around that object.
        /// </summary>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public ParametrageDSNIdentiteBancaireBindingObject SelectSingleton()
        {
            IParametrageDSNIdentiteBancaire Current = PaieMainManager.DeclarationDSNManager.ParametrageDSNIdentiteBancaire;
            if (Current == null)
                return null;
            ParametrageDSNIdentiteBancaireBindingObject bo = new ParametrageDSNIdentiteBancaireBindingObject();
            bo.SetBusinessObject(Current);
            return bo;
        }
        #endregion
        /// <summary>
        /// Wraps the transactable without a type check; an object of another type leaves
        /// ParametrageDSNIdentiteBancaireInstance null, so the getters return only defaults.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject dbo = new ParametrageDSNIdentiteBancaireBindingObject();
            dbo.SetBusinessObject(transactable);
            return dbo;
        }
        public override Type DataBindingObjectType
        {
            get { return typeof(ParametrageDSNIdentiteBancaireBindingObject); }
        }
        /// <summary>
        /// Returns the same object whatever keys are passed, like the binding object's
        /// SelectObject.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            return PaieMainManager.DeclarationDSNManager.ParametrageDSNIdentiteBancaire;
        }
        #region GENERATED_BINDING
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<ParametrageDSNIdentiteBancaireBindingObject> SelectObjects()
        {
            // Casts each item from the base list; an item of another binding type throws
            // InvalidCastException.
            return base.SelectObjects().ConvertAll<ParametrageDSNIdentiteBancaireBindingObject>(item => (ParametrageDSNIdentiteBancaireBindingObject)item);	
        }

        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public new ParametrageDSNIdentiteBancaireBindingObject Select(IDictionary keys)
        {
            // Hides the base Select so callers get the typed wrapper; a null result passes through
            // the cast unchanged.
            return (ParametrageDSNIdentiteBancaireBindingObject)base.Select(keys);
        }
        #endregion
    }
}
