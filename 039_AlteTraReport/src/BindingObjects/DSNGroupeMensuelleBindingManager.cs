using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using AlteTra.Model;
using AlteTra.Model.Absences;
using AlteTra.Model.Bulletins;
using AlteTra.Model.ConfigurationProduit;
using AlteTra.Model.Constantes;
using AlteTra.Model.Dictionnaire;
using AlteTra.Model.Evenements;
using AlteTra.Model.Evolutions;
using AlteTra.Model.Exceptions;
using AlteTra.Model.Interimaires;
using AlteTra.Model.NonEncoreIntegre;
using AlteTra.Model.Rubriques;
using AlteTra.Report.Model;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.ObjectRelational;
using Valdera.Kernel.Qrl;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Domains.UbiCSharpEnum;
using Valdera.Kernel.Collections;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDADSU;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Valdera.Kernel.Imports;
using AlteTra.Model.UEmploi;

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
