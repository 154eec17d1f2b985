/*
 * Imports the address attached to a caisse record into the payroll model. An existing address is
 * taken from the parent when that parent is an ICaisseExterne. Otherwise a new third-party address
 * is created through the tools manager and tied to the parent by its instance id. The imported
 * IDCaisse value sits in the object's property store, reached through the model that the nested
 * Factory also is. Instances come only from that Factory, because the constructor is private.
 */
namespace AlteTra.Velnefen.ImportPaie
{
	using System;
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Main;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Outils;

	/// <summary>
	/// -- Class "CaisseAdresseImportObject" (Business Layer)
	/// ------------------------------------------------------------------
	/// </summary>
	[Serializable]
	public sealed class CaisseAdresseImportObject : AdresseImportObject, ICaisseAdresseImport
	{

		#region Constructors
		//------------------------------------------------------------------
		private void _constructorUserCode()
		{
		}
        //------------------------------------------------------------------
        protected override bool VerifiePrimaryKey()
        {
            // No key check is made here, so every imported address passes it; the address is
            // matched through its parent rather than by its own fields.
            return true;
        }
        //------------------------------------------------------------------
        protected override IPaieTransactable CreatePaieObject(AlteTra.Model.Main.IPaieTransactable parent)
        {
            // The new address is linked to its owner only through IdTiers, which takes the
            // parent's InstanceId; no other imported value is set in this method.
            ITiersAdresse result = this.MainManager.OutilsManager.CreateTiersAdresse();
            result.IdTiers = parent.InstanceId;

            return result;
        }

        protected override IPaieTransactable TrouvePaieObject(AlteTra.Model.Main.IPaieTransactable parent)
        {
            // A parent of any other type yields null, so no existing address is found for it; only
            // an ICaisseExterne parent supplies its Adresse.
            AlteTra.Model.LienPaieExterne.ICaisseExterne objParent = parent as AlteTra.Model.LienPaieExterne.ICaisseExterne;
            if (objParent != null)
            {
                return objParent.Adresse;
            }
            return null;
        }
        //------------------------------------------------------------------
        #endregion

		#region Constructor
		//------------------------------------------------------------------
		private CaisseAdresseImportObject(CaisseAdresseImportModel model, UbiMainManager mainMng) :
				base(model, mainMng)
		{
			// Initialisation code must be placed in private _constructorUserCode method
			_constructorUserCode();
		}
		//------------------------------------------------------------------
		#endregion

		#region Accessors
		//------------------------------------------------------------------
        public string IDCaisse
        {
			get
			{
				// The value is kept in the generic property store under the model's
				// IDCaisseProperty rather than in a field, so both accessors go through _getModel.
				return this.StringPropertyValue(this._getModel().IDCaisseProperty);
			}
			
			set
			{
				this.SetStringPropertyValue(this._getModel().IDCaisseProperty, value);
			}
		}

        private CaisseAdresseImportModel _getModel()
        {
            // Objects made by the nested Factory receive it as their model, and Factory derives
            // from CaisseAdresseImportModel, which is what lets this cast succeed.
            return (CaisseAdresseImportModel)GetFactory();
        }

		/// <summary>
		/// Check value at FactoryContext containing model info
		/// </summary>
		private CaisseAdresseImportObject.Factory.FactoryContext _getFactoryContext()
		{
			return 
				((CaisseAdresseImportObject.Factory.FactoryContext) this.GetFactory().Context);				
		}
		//------------------------------------------------------------------
        #endregion

		#region Private and Protected Methods
		//------------------------------------------------------------------
		#endregion
			
		#region Static Factory Class
		/// <summary>
		/// This class is used to store all static methods, especially the instanciation
		/// and serialization methods. 
		/// </summary>
		[Serializable]
		public sealed class Factory : CaisseAdresseImportModel
		{
			internal Factory (AlteTra.Model.Main.PaieModel model)
	    		: base(model,
			        typeof(CaisseAdresseImportObject), "ICaisseAdresseImport")
			{
				// Each factory owns one context built with itself as model; _getFactoryContext
				// later casts Context back to this FactoryContext type.
				this.Context = new CaisseAdresseImportObject.Factory.FactoryContext(this);
			}
			
			//------------------------------------------------------------------
			/// <summary>
			/// Create a new instance for a given manager
			/// </summary>
			/// <returns>The created instance</returns>
            public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				// This is the only way to build an instance, since the constructor is private; the
				// factory passes itself in as the model.
				return  new CaisseAdresseImportObject(this, mainMng);
			}
	
			/// <summary>
			/// Factory Context used to store a factory's behaviours
			/// </summary>
			public sealed class FactoryContext : AdresseImportObject.Factory.FactoryContext
			{
				
				//------------------------------------------------------------------
				// Factory Context Constructors
				//------------------------------------------------------------------
				private void _factoryContextConstructorUserCode()
				{
				}
				
				//------------------------------------------------------------------
				internal FactoryContext(CaisseAdresseImportModel model) : 
						base(model)	
				{
					// Initialisation code must be placed in private _factoryContextConstructorUserCode 
					// method
					_factoryContextConstructorUserCode();  
				}
				
				//------------------------------------------------------------------
                public new CaisseAdresseImportModel Model  // Hide base Model Property
				{
					get
					{
						// Hiding the base property gives callers the typed model without a cast at
						// each use; the cast holds because the context is constructed from a
						// CaisseAdresseImportModel.
						return  ((CaisseAdresseImportModel)(base.Model));	
					}
				}	
				//------------------------------------------------------------------
			} // End FactoryContext

			//------------------------------------------------------------------
		} // End Factory
		#endregion	
	}
	//------------------------------------------------------------------
}
//------------------------------------------------------------------
