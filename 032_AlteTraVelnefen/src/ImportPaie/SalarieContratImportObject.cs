/*
 * Wraps one imported contract row that links a parent payroll object to an external fund, looked
 * up from IDCaisse. The primary key check and the creation step both resolve IDCaisse through
 * ImportHelper.GetPKCaisseExterne. Creation builds an ISalarieContratExterne holding the parent's
 * InstanceId and the resolved fund key. Instances are made only through the nested Factory, which
 * also serves as the model that typed properties such as CodeSalarie read from and write to.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Script;
using AlteTra.Model.Main;
using AlteTra.Model;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.ImportPaie;
using AlteTra.Velnefen.ImportPaie.ImportHelpers;

namespace AlteTra.Velnefen.ImportPaie
{
	/// <summary>
	/// Description of SalarieContratImportObject.
	/// </summary>
	[Serializable]	
	public sealed class SalarieContratImportObject : ContratImportObject, ISalarieContratImport
	{
		// Constructeur avec contexte de la factoty
		private void _constructorUserCode() 
		{
		}
		
		/// <summary>
		/// The check passes only when IDCaisse resolves to a key; CreatePaieObject repeats the same
		/// lookup and reads it without a guard.
		/// </summary>
		protected override bool VerifiePrimaryKey()
		{
			return ImportHelper.GetPKCaisseExterne(IDCaisse, MainManager).HasValue;
		}
		
		/// <summary>
		/// Nullable .Value throws when the lookup finds no key, so this only succeeds for a row
		/// whose VerifiePrimaryKey result is true.
		/// </summary>
		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			ISalarieContratExterne salExt = MainManager.LienPaieExterneManager.CreateSalarieContratExterne();
			
			salExt.IdSalarie = parent.InstanceId;
			salExt.IdCaisseExterne = ImportHelper.GetPKCaisseExterne(IDCaisse, MainManager).Value;
			
			return salExt;
		}
		
		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			ISalarieContratExterne salExt = null;
			
			Nullable<Guid> ParentInstanceId = ImportHelper.GetPKCaisseExterne(IDCaisse, MainManager);
			
			return salExt;
			
		}
		
		/// <summary>
		/// Private, so NewInstance is the only way in; it passes the factory itself as the model,
		/// which _getModel later casts back.
		/// </summary>
		private SalarieContratImportObject(AlteTra.Model.ImportPaie.SalarieContratImportModel model, UbiMainManager mainMng) : base(model, mainMng) 
		{
			_constructorUserCode();
		}
		
		/// <summary>
		/// The value is held by the model's CodeSalarieProperty, not by a field of this object.
		/// </summary>
		public string CodeSalarie {
			get { return StringPropertyValue(_getModel().CodeSalarieProperty); }
			set { SetStringPropertyValue(_getModel().CodeSalarieProperty, value); }
		}
		
		// Type de la Factory correspondant √† l'objet
		private Model.ImportPaie.SalarieContratImportModel _getModel() { return (Model.ImportPaie.SalarieContratImportModel) GetFactory(); }
		
		// Raccourci pour acc√©der au contexte de la factory
		private Factory.FactoryContext _getFactoryContext() { return (Factory.FactoryContext)GetFactory().Context; }
		
		[Serializable]
		public sealed class Factory: AlteTra.Model.ImportPaie.SalarieContratImportModel 
		{
			/// <summary>
			/// The context gets a reference back to this factory; _getFactoryContext reads it
			/// through GetFactory().Context.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AlteTra.Velnefen.ImportPaie.SalarieContratImportObject), "ISalarieContratImport") 
			{
				// Ancien util du manager global, maintenant on passe par le contexte qui contient le manager global 
				Context = new AlteTra.Velnefen.ImportPaie.SalarieContratImportObject.Factory.FactoryContext(this);
			}
			
			public override UbiBaseObject NewInstance(UbiMainManager mainMng) 
			{
				return new AlteTra.Velnefen.ImportPaie.SalarieContratImportObject(this, mainMng);
			}
			
			public sealed new class FactoryContext : AlteTra.Velnefen.ImportPaie.ContratImportObject.Factory.FactoryContext 
			{
				// Constructeur avec contexte de la factoty
				private void _factoryContextConstructorUserCode() 
				{
				}
				
				internal FactoryContext(AlteTra.Model.ImportPaie.SalarieContratImportModel model) : base(model) 
				{
					_factoryContextConstructorUserCode();
				}
				
				/// <summary>
				/// Hides the base Model with the narrower type, casting base.Model on each read.
				/// </summary>
				public new AlteTra.Model.ImportPaie.SalarieContratImportModel Model {
					get { return (AlteTra.Model.ImportPaie.SalarieContratImportModel) base.Model; }
				}
			}
		}
	}
}
