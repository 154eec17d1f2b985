/*
 * Wraps one ICaisseAdresseImport business object for data binding and exposes its IDCaisse field.
 * The wrapped object is read from Transactable through an as cast, so a wrapper that is unattached
 * or holds another type sees null. The overrides give the binding framework its hooks: fetching by
 * InstanceId, matching a key dictionary against this instance, and creating a fresh record through
 * ImportPaieManager.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using AlteTra.Orchestra.Model;
using AlteTra.Model.ImportPaie;

using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;

namespace DeclarationsSocialesAddin
{
	[UbiDataBindingManagerType(typeof(CaisseAdresseImportBindingManager))]
	[UbiDataBindingFactoryName("ICaisseAdresseImport")]
    public sealed class CaisseAdresseImportBindingObject : AdresseImportBindingObject
    {
        #region Constructeurs

        public CaisseAdresseImportBindingObject()
            : base()
        {

        }

        #endregion

        #region Accesseurs

        private ICaisseAdresseImport _caisseAdresseImport
        {
            get { return Transactable as ICaisseAdresseImport; }
        }

        public ICaisseAdresseImport CaisseAdresseImportInstance
        {
            get { return Transactable as ICaisseAdresseImport; }
        }

        #endregion AccesseursAccesseurs

		#region database fields properties
	    public string IDCaisse
	    {
			// Unlike the getter, the setter has no null check, so it needs an attached
			// ICaisseAdresseImport.
			set
			{
				_caisseAdresseImport.IDCaisse = value; 
			}
			get
			{
                if (_caisseAdresseImport == null)
                    return "";
				return  _caisseAdresseImport.IDCaisse;
			}
	    }

		#endregion database fields properties


		#region Implémentations UbiDataBindingObject

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            var searchPrimaryKey = (Guid)keys["InstanceId"];
            return PaieMainManager.ImportPaieManager.GetCaisseAdresseImport(searchPrimaryKey);
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The && short-circuits, so a missing key returns false without casting, while a
            // present key holding a non-Guid value throws.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;

        }

        public override UbiTransactable CreateObject()
        {
            // Returns the new record without attaching it to this wrapper.
            return PaieMainManager.ImportPaieManager.CreateCaisseAdresseImport();
        }

		#endregion Implémentations UbiDataBindingObject
    }

}
