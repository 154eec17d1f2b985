using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using AlteTra.Model;
using AlteTra.Model.Bulletins;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using System.Collections.Generic;
using System.ComponentModel;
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
    /// </summary>
	public class DSNGroupeFinContratBindingManager : DSNGroupeDeclarationBindingManager
    {
		/// <summary>
		/// Constructor
		/// </summary>
		public DSNGroupeFinContratBindingManager() : base ()
        {
		}
		
        
        #region IUbiDataBindingManager methods

		/// <summary>
		/// Create a typed databinding object.
		/// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Always makes an end-of-contract wrapper, whatever the record's kind. The declaration
            // manager's version of this method chooses the kind from the record.
            UbiDataBindingObject result = new DSNGroupeFinContratBindingObject ();
            result.SetBusinessObject (transactable);
            return result;
        }
        
		/// <summary>
		/// Gets the type of DSNGroupeFinContratBindingObject objects.
		/// </summary>
        public override Type DataBindingObjectType
        {
            get
            {
                return typeof (DSNGroupeFinContratBindingObject);
            }
        }
        
		/// <summary>
        /// Récupére dans la base de donnée l'objet correspondant à la clé
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if ((keys.Contains("InstanceId") == false))
            {
                return null;
            }
            System.Guid instanceId = ((System.Guid)(keys["InstanceId"]));
            // Same key rule as the other managers. This lookup is limited to the end-of-contract
            // kind.
            return PaieMainManager.DeclarationDSNManager.GetDSNGroupeFinContratByPK(instanceId);
        }
        #endregion
        
        /// <summary>
        /// Method that returns all objects of DSNGroupeFinContratBindingObject type.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<DSNGroupeFinContratBindingObject> SelectObjects()
        {
            // The base returns declaration wrappers. Any item that is not an end-of-contract
            // wrapper makes the cast throw.
            return base.SelectObjects().ConvertAll<DSNGroupeFinContratBindingObject>(
                 delegate (DSNGroupeDeclarationBindingObject item)
                    {
                        // Casting a monthly wrapper here would throw InvalidCastException.
                        return (DSNGroupeFinContratBindingObject)item;
                    }
                );
        }
        
        /// <summary>
        /// Récupére dans la base de donnée l'objet correspondant à la clé
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new DSNGroupeFinContratBindingObject Select(IDictionary keys)
        {
            // A null base result is passed through; a wrapper of another kind throws on the cast.
            return (DSNGroupeFinContratBindingObject)base.Select(keys);
        }
    }
}
