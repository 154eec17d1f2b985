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
    ///Classe fonctionnelle / métier gérant : DSNGroupeEnvoi
    /// </summary>
	public class DSNGroupeEnvoiBindingManager : DSNGroupeAncetreBindingManager
    {
		/// <summary>
		/// Constructor
		/// </summary>
		public DSNGroupeEnvoiBindingManager() : base ()
        {
		}
		
        
        #region IUbiDataBindingManager methods

		/// <summary>
		/// Create a typed databinding object.
		/// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The sending group has a single concrete wrapper, so no kind choice is needed here,
            // unlike the declaration manager.
            UbiDataBindingObject result = new DSNGroupeEnvoiBindingObject ();
            // The record is attached without a type check; a record of another kind makes the
            // typed properties give null or defaults.
            result.SetBusinessObject (transactable);
            return result;
        }
        
		/// <summary>
		/// Gets the type of DSNGroupeEnvoiBindingObject objects.
		/// </summary>
        public override Type DataBindingObjectType
        {
            get
            {
                return typeof (DSNGroupeEnvoiBindingObject);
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
            // A value that is not a Guid throws on the unboxing cast.
            System.Guid instanceId = ((System.Guid)(keys["InstanceId"]));
            return PaieMainManager.DeclarationDSNManager.GetDSNGroupeEnvoiByPK(instanceId);
        }
        #endregion
        
        /// <summary>
        /// Method that returns all objects of DSNGroupeEnvoiBindingObject type.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<DSNGroupeEnvoiBindingObject> SelectObjects()
        {
            // Every item must be a sending group wrapper, or the cast throws InvalidCastException.
            return base.SelectObjects().ConvertAll<DSNGroupeEnvoiBindingObject>(
                 delegate (DSNGroupeAncetreBindingObject item)
                    {
                        return (DSNGroupeEnvoiBindingObject)item;
                    }
                );
        }
        
        /// <summary>
        /// Récupére dans la base de donnée l'objet correspondant à la clé
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new DSNGroupeEnvoiBindingObject Select(IDictionary keys)
        {
            // A null result from the base passes through as null.
            return (DSNGroupeEnvoiBindingObject)base.Select(keys);
        }
    }
}
