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
    ///Classe fonctionnelle / métier gérant : DSNGroupeEtablissement
    /// </summary>
	public class DSNGroupeEtablissementBindingManager : DSNGroupeAncetreBindingManager
    {
		/// <summary>
		/// Constructor
		/// </summary>
		public DSNGroupeEtablissementBindingManager() : base ()
        {
		}
		
        
        #region IUbiDataBindingManager methods

		/// <summary>
		/// Create a typed databinding object.
		/// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Only one concrete wrapper exists for establishment groups, so it is created
            // directly.
            UbiDataBindingObject result = new DSNGroupeEtablissementBindingObject ();
            result.SetBusinessObject (transactable);
            return result;
        }
        
		/// <summary>
		/// Gets the type of DSNGroupeEtablissementBindingObject objects.
		/// </summary>
        public override Type DataBindingObjectType
        {
            get
            {
                return typeof (DSNGroupeEtablissementBindingObject);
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
            // The value must be a boxed Guid, or the cast throws.
            System.Guid instanceId = ((System.Guid)(keys["InstanceId"]));
            return PaieMainManager.DeclarationDSNManager.GetDSNGroupeEtablissementByPK(instanceId);
        }
        #endregion
        
        /// <summary>
        /// Method that returns all objects of DSNGroupeEtablissementBindingObject type.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<DSNGroupeEtablissementBindingObject> SelectObjects()
        {
            // The cast throws if the base returns another group kind.
            return base.SelectObjects().ConvertAll<DSNGroupeEtablissementBindingObject>(
                 delegate (DSNGroupeAncetreBindingObject item)
                    {
                        return (DSNGroupeEtablissementBindingObject)item;
                    }
                );
        }
        
        /// <summary>
        /// Récupére dans la base de donnée l'objet correspondant à la clé
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new DSNGroupeEtablissementBindingObject Select(IDictionary keys)
        {
            // A null base result gives null.
            return (DSNGroupeEtablissementBindingObject)base.Select(keys);
        }
    }
}
