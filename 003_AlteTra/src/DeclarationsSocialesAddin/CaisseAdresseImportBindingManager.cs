/*
 * Serves caisse address import records to data-bound controls. Lookups go to
 * PaieMainManager.ImportPaieManager: AllObjects returns every record, ObjectsSuchThat returns a
 * filtered and sorted set, and SelectObject returns one record by the Guid under InstanceId.
 * NewBindingObject and DataBindingObjectType tie those records to
 * CaisseAdresseImportBindingObject. The DataObjectMethod members call the base selection methods
 * and cast each result so callers get that concrete type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;

using AlteTra.Orchestra.Velnefen;
using AlteTra.Model.ImportPaie;

using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;

namespace DeclarationsSocialesAddin
{
	public class CaisseAdresseImportBindingManager 
        : AdresseImportBindingManager
	{

        #region AllObjects

        public override UbiCollection AllObjects()
        {
            return PaieMainManager.ImportPaieManager.GetAllCaisseAdresseImports();
        }
        
			/// <summary>
			/// Creates the concrete wrapper and attaches the given record, which its properties
			/// read and write through; without this step IDCaisse reads as an empty string.
			/// </summary>
			public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
			{
				UbiDataBindingObject dataBindingObject = new CaisseAdresseImportBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
			}

			public override Type DataBindingObjectType
			{
            get { return typeof(CaisseAdresseImportBindingObject); }
			}
        #endregion

		#region Paiement Members

        #region ObjectsSuchThat
        public override Valdera.Kernel.Collections.UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // The filter and sort expressions are forwarded unchanged, and the middle argument is
            // always String.Empty here.
            return PaieMainManager.ImportPaieManager.GetCaisseAdresseImports(suchThat, String.Empty, sortExpression);
        }

        #endregion

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // A missing InstanceId key yields null rather than an exception. A present key whose
            // value is null or not a Guid makes the unboxing cast below throw.
            if (!keys.Contains("InstanceId"))
                return null;

            var searchPrimaryKey = (Guid)keys["InstanceId"];
            return PaieMainManager.ImportPaieManager.GetCaisseAdresseImport(searchPrimaryKey);
        }

        #endregion Paiement Members

        #region Accesseurs DataBind

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<CaisseAdresseImportBindingObject> SelectObjects()
        {
            // Each base result is cast to the concrete type, and ConvertAll throws
            // InvalidCastException if any item is some other AdresseImportBindingObject.
            return base.SelectObjects().ConvertAll(delegate(AdresseImportBindingObject item)
            {
                return (CaisseAdresseImportBindingObject)item;
            });
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new CaisseAdresseImportBindingObject Select(IDictionary keys)
        {
            return (CaisseAdresseImportBindingObject)base.Select(keys);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<CaisseAdresseImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll(delegate(AdresseImportBindingObject item)
            {
                return (CaisseAdresseImportBindingObject)item;
            });
        }

        #endregion
	}

}
