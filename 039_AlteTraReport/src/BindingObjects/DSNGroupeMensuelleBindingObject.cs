/*
 * Concrete wrapper for the Mensuelle variant of a DSN declaration group.
 * DSNGroupeDeclarationBindingObject's factory picks it first, whenever the class implements
 * IDSNGroupeMensuelle, even if other interfaces also match. It inherits every declaration-group
 * property and link, and adds only a typed instance view plus its own lookup, key check and
 * creation through PaieMainManager.DeclarationDSNManager.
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
    ///Classe fonctionnelle / métier gérant : DSNGroupeMensuelle
    ///</summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof (DSNGroupeMensuelleBindingManager))]
    [UbiDataBindingFactoryName("IDSNGroupeMensuelle")]
    public sealed class DSNGroupeMensuelleBindingObject : DSNGroupeDeclarationBindingObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
		public DSNGroupeMensuelleBindingObject()
            : base()
        {
        }
        
        #region UbiDataBindingProperties
                
        public IDSNGroupeMensuelle DSNGroupeMensuelleInstance
        {
            get
            {
                // Null when nothing is bound or when the bound object is not an
                // IDSNGroupeMensuelle.
                return Transactable as IDSNGroupeMensuelle;
            }
        }
        #endregion
        
        /// <summary>
        /// Implémentation methode SelectObject.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Overrides the base lookup so keys resolve through GetDSNGroupeMensuelleByPK. A
            // missing key gives null, and a present value must be a boxed Guid.
            if ((keys.Contains("InstanceId") == false))
            {
                return null;
            }
            System.Guid instanceId = ((System.Guid)(keys["InstanceId"]));
            return PaieMainManager.DeclarationDSNManager.GetDSNGroupeMensuelleByPK(instanceId);
        }

        /// <summary>
        /// Implémentation de methode IsPrimaryKeyInValues.
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // False on a missing key; otherwise the supplied Guid must equal this object's
            // InstanceId.
            return ((values.Contains("InstanceId") == true) 
                        && (((System.Guid)(values["InstanceId"])) == InstanceId));
        }
        
        /// <summary>
        /// Implémentation de la méthode CreateObject
        /// </summary>
		public override UbiTransactable CreateObject()
        {
            // Returns a new, unbound Mensuelle business object for the caller to bind.
            return PaieMainManager.DeclarationDSNManager.CreateDSNGroupeMensuelle();
        }
    }
}
