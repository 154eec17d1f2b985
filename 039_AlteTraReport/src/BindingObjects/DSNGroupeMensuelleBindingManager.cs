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
    ///Classe fonctionnelle / métier gérant : DSNGroupeMensuelle
    /// </summary>
	public class DSNGroupeMensuelleBindingManager : DSNGroupeDeclarationBindingManager
    {
		/// <summary>
		/// Constructor
		/// </summary>
		public DSNGroupeMensuelleBindingManager() : base ()
        {
		}
		
        
        #region IUbiDataBindingManager methods

		/// <summary>
		/// Create a typed databinding object.
		/// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Always makes a monthly wrapper, without checking the kind of the record.
            UbiDataBindingObject result = new DSNGroupeMensuelleBindingObject ();
            result.SetBusinessObject (transactable);
            return result;
        }
        
		/// <summary>
		/// Gets the type of DSNGroupeMensuelleBindingObject objects.
		/// </summary>
        public override Type DataBindingObjectType
        {
            get
            {
                return typeof (DSNGroupeMensuelleBindingObject);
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
            // A value that is not a Guid throws on the cast.
            return PaieMainManager.DeclarationDSNManager.GetDSNGroupeMensuelleByPK(instanceId);
        }
        #endregion
        
        /// <summary>
        /// Method that returns all objects of DSNGroupeMensuelleBindingObject type.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<DSNGroupeMensuelleBindingObject> SelectObjects()
        {
            // Items from the base that are not monthly wrappers throw on the cast.
            return base.SelectObjects().ConvertAll<DSNGroupeMensuelleBindingObject>(
                 delegate (DSNGroupeDeclarationBindingObject item)
                    {
                        return (DSNGroupeMensuelleBindingObject)item;
                    }
                );
        }
        
        /// <summary>
        /// Récupére dans la base de donnée l'objet correspondant à la clé
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new DSNGroupeMensuelleBindingObject Select(IDictionary keys)
        {
            // A null base result gives null; a wrapper of another kind throws on the cast.
            return (DSNGroupeMensuelleBindingObject)base.Select(keys);
        }
    }
}
