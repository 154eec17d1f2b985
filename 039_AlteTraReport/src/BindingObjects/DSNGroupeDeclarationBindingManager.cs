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
    ///Classe fonctionnelle / métier gérant : DSNGroupeDeclaration
    /// </summary>
	public class DSNGroupeDeclarationBindingManager : DSNGroupeAncetreBindingManager
    {
		/// <summary>
		/// Constructor
		/// </summary>
		public DSNGroupeDeclarationBindingManager() : base ()
        {
		}
		
        
        #region IUbiDataBindingManager methods

		/// <summary>
		/// Create an empty typed databinding DSNGroupeDeclarationBindingObject object.
		/// </summary>
        public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
        {
            // Picks the concrete wrapper from the class metadata, because this wrapper type is
            // abstract and cannot be created directly; an unknown class throws.
            return DSNGroupeDeclarationBindingObject.NewConcreteDSNGroupeDeclarationBindingObject(cls);
        }
        
		/// <summary>
		/// Create a typed databinding object.
		/// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The wrapper kind comes from the record's own factory, so a monthly record gets a
            // monthly wrapper and an end-of-contract record an end-of-contract wrapper. The cast
            // throws if the record is not a declaration group.
            UbiDataBindingObject result = DSNGroupeDeclarationBindingObject.NewConcreteBindingObject ((IDSNGroupeDeclaration)transactable);
            // The concrete wrapper is created empty, so the record has to be attached before the
            // wrapper is returned.
            result.SetBusinessObject (transactable);
            return result;
        }
        
		/// <summary>
		/// Gets the type of DSNGroupeDeclarationBindingObject objects.
		/// </summary>
        public override Type DataBindingObjectType
        {
            get
            {
                return typeof (DSNGroupeDeclarationBindingObject);
            }
        }
        
		/// <summary>
        /// Récupére dans la base de donnée l'objet correspondant à la clé
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // With no "InstanceId" key, nothing is looked up and null is returned. A key whose
            // value is not a Guid makes the cast below throw.
            if ((keys.Contains("InstanceId") == false))
            {
                return null;
            }
            System.Guid instanceId = ((System.Guid)(keys["InstanceId"]));
            // The lookup covers declaration groups in general, not one concrete kind.
            return PaieMainManager.DeclarationDSNManager.GetDSNGroupeDeclarationByPK(instanceId);
        }
        #endregion
        
        /// <summary>
        /// Method that returns all objects of DSNGroupeDeclarationBindingObject type.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public List<DSNGroupeDeclarationBindingObject> SelectObjects()
        {
            // Each item is cast to the declaration wrapper; an item of another group kind in the
            // base list would throw InvalidCastException.
            return base.SelectObjects().ConvertAll<DSNGroupeDeclarationBindingObject>(
                 delegate (DSNGroupeAncetreBindingObject item)
                    {
                        return (DSNGroupeDeclarationBindingObject)item;
                    }
                );
        }
        
        /// <summary>
        /// Récupére dans la base de donnée l'objet correspondant à la clé
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public new DSNGroupeDeclarationBindingObject Select(IDictionary keys)
        {
            // Narrows the base result by a cast; a null result stays null.
            return (DSNGroupeDeclarationBindingObject)base.Select(keys);
        }
    }
}
