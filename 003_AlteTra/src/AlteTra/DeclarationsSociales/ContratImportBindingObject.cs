/*
 * Exposes an import contract to data binding by reading every property through the bound
 * Transactable, cast to IContratImport. Getters return an empty string when no IContratImport is
 * bound, while setters write straight through. Lookup by the "InstanceId" Guid goes to
 * ImportPaieManager. NewConcreteBindingObject picks the salaried or establishment subclass from
 * the contract's runtime type, which is why this class is abstract.
 */
using AlteTra.Model.ImportPaie;

namespace AlteTra.DeclarationsSociales
{
    using System;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Meta;    
    using AlteTra.Desktop;
	
	[UbiDataBindingFactoryName("IContratImport"), UbiDataBindingManagerType(typeof(ContratImportBindingManager))]
	public abstract class ContratImportBindingObject : DonneeImportBindingObject
	{
		protected ContratImportBindingObject() : base() {}

		/// <summary>
		/// The `as` cast yields null when nothing is bound or the bound object is not an
		/// IContratImport, and the getters below test for that null.
		/// </summary>
		private IContratImport _contratImport
		{
			get
			{ 
				return Transactable as IContratImport;
			}
		}
		
		public IContratImport ContratImportInstance
		{
			get
			{ 
				return Transactable as IContratImport;
			}
		}
		
		public String IDContrat
		{
			get
			{
				if (_contratImport == null) return "";
				return _contratImport.IDContrat;
			}
			set
			{
				_contratImport.IDContrat = value;
			}
		}
		
		public String IDCaisse
		{
			get
			{
				if (_contratImport == null) return "";
				return _contratImport.IDCaisse;
			}
			set
			{
				_contratImport.IDCaisse = value;
			}
		}
		
		public String NumeroAffiliation
		{
			get
			{
				if (_contratImport == null) return "";
				return _contratImport.NumeroAffiliation;
			}
			set
			{
				_contratImport.NumeroAffiliation = value;
			}
		}

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // A key set without "InstanceId" gives null instead of an exception. A value under
            // that key that is not a Guid makes the unboxing cast below throw
            // InvalidCastException.
            if (!keys.Contains("InstanceId")) return null;
			
			Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.ImportPaieManager.GetContratImport(instanceId);
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The `&&` short-circuits, so the Guid cast is only attempted when the key exists.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }

        /// <summary>
        /// Returns an empty binding object with no business object attached, so the caller must
        /// still call SetBusinessObject with the same contract.
        /// </summary>
        public static ContratImportBindingObject NewConcreteBindingObject(IContratImport contratImport)
		{
			// The salaried check runs first, so an object implementing both interfaces gets a
			// SalarieContratImportBindingObject.
			if (contratImport is ISalarieContratImport) return new SalarieContratImportBindingObject();
			if (contratImport is IEtablissementContratImport) return new EtablissementContratImportBindingObject();
			
			// This branch catches any other type and also null, because `is` is false for null; a
			// null contract appears as nothing between the quotes.
			throw new UbiException("Invalid type : '" + contratImport + "', could not create a binding object.");
		}
    }
}
