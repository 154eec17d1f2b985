/*
 * Concrete wrapper for the FinContrat variant of a DSN declaration group.
 * DSNGroupeDeclarationBindingObject's factory chooses it when the class implements
 * IDSNGroupeFinContrat, and it is the third interface checked there. It inherits every
 * declaration-group property and link, and adds only a typed instance view plus its own lookup,
 * key check and creation through PaieMainManager.DeclarationDSNManager.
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
    ///Classe fonctionnelle / métier gérant : DSNGroupeFinContrat
    ///</summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof (DSNGroupeFinContratBindingManager))]
    [UbiDataBindingFactoryName("IDSNGroupeFinContrat")]
    public sealed class DSNGroupeFinContratBindingObject : DSNGroupeDeclarationBindingObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
		public DSNGroupeFinContratBindingObject()
            : base()
        {
        }
        
        #region UbiDataBindingProperties
                
        public IDSNGroupeFinContrat DSNGroupeFinContratInstance
        {
            get
            {
                // Null when nothing is bound or when the bound object is not an
                // IDSNGroupeFinContrat.
                return Transactable as IDSNGroupeFinContrat;
            }
        }
        #endregion
        
        /// <summary>
        /// Implémentation methode SelectObject.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Overrides the base lookup so keys resolve through GetDSNGroupeFinContratByPK. A
            // missing key gives null, and a present value must be a boxed Guid.
            if ((keys.Contains("InstanceId") == false))
            {
                return null;
            }
            System.Guid instanceId = ((System.Guid)(keys["InstanceId"]));
            return PaieMainManager.DeclarationDSNManager.GetDSNGroupeFinContratByPK(instanceId);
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
            // Returns a new, unbound FinContrat business object for the caller to bind.
            return PaieMainManager.DeclarationDSNManager.CreateDSNGroupeFinContrat();
        }
    }
}
