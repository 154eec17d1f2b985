/*
 * Imports one LieuTravail row into the dossier model and matches existing records by Code. The key
 * check requires a non-empty Code. The lookup goes through the dossier manager's
 * GetLieuTravailBySK with that Code, and a record created here gets the same Code.
 * RemplitPaieObject copies RaisonSociale, SIREN and NIC onto the target held in Transactable.
 * TransfertSousObjets finds the matching address import in a shared dictionary keyed by Code and
 * hands it that same target as its parent. All imported values live in the model-driven property
 * store, and instances come only from the nested Factory.
 */
namespace AlteTra.Velnefen.ImportPaie
{
	using System;
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using AlteTra.Model.ImportPaie;
using AlteTra.Velnefen.ImportPaie.ImportHelpers;
using AlteTra.Model.Main;

	/// <summary>
	/// -- Class "LieuTravailImportObject" (Business Layer)
	/// ------------------------------------------------------------------
	/// </summary>
	[Serializable]
	public sealed class LieuTravailImportObject : DonneeImportObject, ILieuTravailImport
	{

        #region Constructors
        //------------------------------------------------------------------
        private void _constructorUserCode()
		{
        }
        //------------------------------------------------------------------
        #endregion

		#region Public Methodss
        protected override bool VerifiePrimaryKey()
        {
            // Code is the only key: null or "" fails the check, while for example "A1" passes.
            // Both the lookup and the creation below depend on it, so an empty code would leave
            // nothing to match on.
            return (  !(string.IsNullOrEmpty(this.Code))  );
        }

        protected override AlteTra.Model.Main.IPaieTransactable CreatePaieObject(AlteTra.Model.Main.IPaieTransactable parent)
        {
            // Only Code is set on creation; the descriptive fields are written in
            // RemplitPaieObject, so a new record and a found one have their fields set by the same
            // code.
            AlteTra.Model.Dossier.ILieuTravail paieObject = this.MainManager.DossierManager.CreateLieuTravail();
            paieObject.Code = this.Code;
            return  paieObject;
        }

        protected override AlteTra.Model.Main.IPaieTransactable TrouvePaieObject(AlteTra.Model.Main.IPaieTransactable parent)
        {
            // The parent is ignored: a LieuTravail is looked up globally by its Code, not beneath
            // the object passed in.
            return  this.MainManager.DossierManager.GetLieuTravailBySK(this.Code);
        }

        protected override void RemplitPaieObject()
        {
            // The cast requires Transactable to be an ILieuTravail, as the objects returned by the
            // two methods above are; any other type throws InvalidCastException.
            AlteTra.Model.Dossier.ILieuTravail paieObject = (AlteTra.Model.Dossier.ILieuTravail)(this.Transactable);
            // Each field passes the imported value together with the current one to SetString, and
            // the result replaces the field. How blank or unchanged values are treated is
            // therefore decided in SetString, alike for all three fields.
            paieObject.RaisonSociale = this.SetString(this.RaisonSociale, paieObject.RaisonSociale);
            paieObject.Siren = this.SetString(this.SIREN, paieObject.Siren);
            paieObject.Nic = this.SetString(this.NIC, paieObject.Nic);
        }


        protected override void TransfertSousObjets()
        {
            LieuTravailAdresseImportObject adresse;
            // The shared dictionary links address imports to locations by the same Code. With no
            // entry, TryGetValue sets adresse to null and no address is transferred. With Code
            // "A1" and an entry under "A1", that address is transferred with this location's
            // Transactable as its parent.
            ImportHelper.LieuxTravailAdresseImport.TryGetValue(Code, out adresse);
            if (adresse != null)
                adresse.TransfertPaie(Transactable);
        }
        //------------------------------------------------------------------
        #endregion
		
		#region Constructor			
		//------------------------------------------------------------------
		private LieuTravailImportObject(LieuTravailImportModel model, UbiMainManager mainMng) : 
				base(model, mainMng)
		{
			// Initialisation code must be placed in private _constructorUserCode method
			_constructorUserCode();
		}
		//------------------------------------------------------------------
		#endregion

		#region Accessors
		//------------------------------------------------------------------
		public  string Code
		{
			get
			{
				// All four accessors read and write the property store through descriptors on the
				// model rather than backing fields, so every one of them depends on _getModel.
				return this.StringPropertyValue(this._getModel().CodeProperty);
			}
			
			set
			{
				this.SetStringPropertyValue(this._getModel().CodeProperty, value);
			}
		}
		//------------------------------------------------------------------
		public  string RaisonSociale
		{
			get
			{
				return this.StringPropertyValue(this._getModel().RaisonSocialeProperty);
			}
			
			set
			{
				this.SetStringPropertyValue(this._getModel().RaisonSocialeProperty, value);
			}
		}
		//------------------------------------------------------------------
		public  string SIREN
		{
			get
			{
				return this.StringPropertyValue(this._getModel().SIRENProperty);
			}
			
			set
			{
				this.SetStringPropertyValue(this._getModel().SIRENProperty, value);
			}
		}
		//------------------------------------------------------------------
		public  string NIC
		{
			get
			{
				return this.StringPropertyValue(this._getModel().NICProperty);
			}
			
			set
			{
				this.SetStringPropertyValue(this._getModel().NICProperty, value);
			}
		}
		//------------------------------------------------------------------
		/// <summary>
		/// Check value at FactoryContext containing model info
		/// </summary>
		private LieuTravailImportObject.Factory.FactoryContext _getFactoryContext()
		{
			return 
				((LieuTravailImportObject.Factory.FactoryContext) this.GetFactory().Context);				
		}

        private LieuTravailImportModel _getModel()
        {
            // The cast is valid because the nested Factory, itself a LieuTravailImportModel, is
            // what NewInstance passes as the model.
            return (LieuTravailImportModel)this.GetFactory();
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
		public sealed class Factory : LieuTravailImportModel
		{
			internal Factory (AlteTra.Model.Main.PaieModel model)
	    		: base(model,
			        typeof(LieuTravailImportObject), "ILieuTravailImport")
			{
				// Each factory owns one context built with itself as model; _getFactoryContext
				// relies on Context being this type.
				this.Context = new LieuTravailImportObject.Factory.FactoryContext(this);
			}
			
			//------------------------------------------------------------------
			/// <summary>
			/// Create a new instance for a given manager
			/// </summary>
			/// <returns>The created instance</returns>
            public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				// This is the only way to build an instance, since the constructor is private.
				return  new LieuTravailImportObject(this, mainMng);
			}
	
			/// <summary>
			/// Factory Context used to store a factory's behaviours
			/// </summary>
			public sealed class FactoryContext : DonneeImportObject.Factory.FactoryContext
			{
				
				//------------------------------------------------------------------
				// Factory Context Constructors
				//------------------------------------------------------------------
				private void _factoryContextConstructorUserCode()
				{
				}
				
				//------------------------------------------------------------------
				internal FactoryContext(LieuTravailImportModel model) : 
						base(model)	
				{
					// Initialisation code must be placed in private _factoryContextConstructorUserCode 
					// method
					_factoryContextConstructorUserCode();  
				}
				
				//------------------------------------------------------------------
				public new LieuTravailImportModel Model  // Hide base Model Property
				{
					get
					{
						// The cast holds because the context is only constructed from a
						// LieuTravailImportModel, so callers get the typed model directly.
						return  ((LieuTravailImportModel)(base.Model));	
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
