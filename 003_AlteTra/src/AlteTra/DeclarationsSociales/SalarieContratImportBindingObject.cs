/*
 * Salaried-employee form of the import contract binding object. It adds CodeSalarie on top of the
 * base contract fields and reads it through Transactable cast to ISalarieContratImport, returning
 * "" when nothing of that type is bound. It also sends selection and creation to the
 * salaried-specific ImportPaieManager calls instead of the generic contract ones.
 */
using AlteTra.Model.ImportPaie;

namespace AlteTra.DeclarationsSociales
{
    using System;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Meta;    
    using AlteTra.Desktop;
	
	[UbiDataBindingFactoryName("ISalarieContratImport") , UbiDataBindingManagerType(typeof(SalarieContratImportBindingManager))]
	public sealed class SalarieContratImportBindingObject : ContratImportBindingObject
	{
		public SalarieContratImportBindingObject() : base() {}

		/// <summary>
		/// The base class's own cast property is private, so this class needs its own cast to reach
		/// CodeSalarie.
		/// </summary>
		private ISalarieContratImport _salarieContratImport
		{
			get
			{ 
				return Transactable as ISalarieContratImport;
			}
		}
		
		public ISalarieContratImport SalarieContratImportInstance
		{
			get
			{ 
				return Transactable as ISalarieContratImport;
			}
		}
		
		public String CodeSalarie
		{
			get
			{
				if (_salarieContratImport == null) return "";
				return _salarieContratImport.CodeSalarie;
			}
			set
			{
				_salarieContratImport.CodeSalarie = value;
			}
		}

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) return null;
			
			Guid instanceId = (Guid)keys["InstanceId"];
            // Overrides the base lookup so the InstanceId resolves through GetSalarieContratImport
            // instead of GetContratImport.
            return PaieMainManager.ImportPaieManager.GetSalarieContratImport(instanceId);
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            // Gives the base class a concrete creation path, which the abstract base does not
            // define itself.
            return PaieMainManager.ImportPaieManager.CreateSalarieContratImport();
        }
    }
}
