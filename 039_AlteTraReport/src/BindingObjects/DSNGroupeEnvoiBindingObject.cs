/*
 * Binds a DSN sending-group business object for reports, exposing its DSN identifier and the
 * parent DSN as a list of at most one entry. The class is sealed and created directly.
 * CreateObject obtains a new business object from PaieMainManager.DeclarationDSNManager, and
 * lookups by InstanceId go through the same manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using AlteTra.Model;
using AlteTra.Model.Bulletins;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using System.Collections.Generic;
using static Valdera.Kernel.Domains.UbiCSharpEnum;
using Valdera.Kernel.Collections;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDADSU;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    ///Classe fonctionnelle / métier gérant : DSNGroupeEnvoi
    ///</summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof (DSNGroupeEnvoiBindingManager))]
    [UbiDataBindingFactoryName("IDSNGroupeEnvoi")]
    public sealed class DSNGroupeEnvoiBindingObject : DSNGroupeAncetreBindingObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
		public DSNGroupeEnvoiBindingObject()
            : base()
        {
        }
        
        #region UbiDataBindingProperties
                
        public IDSNGroupeEnvoi DSNGroupeEnvoiInstance
        {
            get
            {
                // Null when nothing is bound or when the bound object is not an IDSNGroupeEnvoi;
                // the getters below test for this.
                return Transactable as IDSNGroupeEnvoi;
            }
        }
        
        /// <summary>
        /// Identifiant de la DSN.
        /// </summary>
        public System.Guid IdDSN
        {
            get
            {
                // Returns Guid.Empty when nothing is bound. The setter, by contrast, needs a bound
                // object or throws NullReferenceException.
                return DSNGroupeEnvoiInstance == null ? System.Guid.Empty : DSNGroupeEnvoiInstance.IdDSN;
            }
            set
            {
                DSNGroupeEnvoiInstance.IdDSN = value;
            }
        }
        #endregion
        
        #region Links
        
        /// <summary>
        /// aggrégation de DSNGroupeEnvoi vers DSNAncetre
        /// </summary>
        public UbiDataBindingLinkProperty<DSNAncetreBindingObject> DSN
        {
            get
            {
                UbiDataBindingLinkProperty<DSNAncetreBindingObject> result = new UbiDataBindingLinkProperty<DSNAncetreBindingObject>();
                IDSNAncetre link = (DSNGroupeEnvoiInstance == null ? null : DSNGroupeEnvoiInstance.DSN);
                if ((link != null))
                {
                    // The parent DSN is wrapped through the polymorphic factory, so the concrete
                    // DSNAncetre wrapper matches the business object; a group with no DSN gives an
                    // empty list.
                    DSNAncetreBindingObject bindingObject = DSNAncetreBindingObject.NewConcreteBindingObject(link);
                    bindingObject.SetBusinessObject(link);
                    result.Add(bindingObject);
                }
                return result;
            }
        }
        #endregion
        
        /// <summary>
        /// Implémentation methode SelectObject.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A missing InstanceId key yields null; a present value must be a boxed Guid, or the
            // cast throws.
            if ((keys.Contains("InstanceId") == false))
            {
                return null;
            }
            System.Guid instanceId = ((System.Guid)(keys["InstanceId"]));
            return PaieMainManager.DeclarationDSNManager.GetDSNGroupeEnvoiByPK(instanceId);
        }
        
        /// <summary>
        /// Implémentation de methode IsPrimaryKeyInValues.
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Compares the supplied InstanceId with this object's own. The key test runs first, so
            // a missing key returns false without casting.
            return ((values.Contains("InstanceId") == true) 
                        && (((System.Guid)(values["InstanceId"])) == InstanceId));
        }
        

        /// <summary>
        /// Implémentation de la méthode CreateObject
        /// </summary>
		public override UbiTransactable CreateObject()
        {
            // Returns a new, unbound business object that callers attach with SetBusinessObject,
            // as the creator methods in the sibling wrappers do.
            return PaieMainManager.DeclarationDSNManager.CreateDSNGroupeEnvoi();
        }
    }
}
