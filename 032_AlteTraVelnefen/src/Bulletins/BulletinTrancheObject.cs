///
/// Created by the 4Dev tool 6.20.0.27750
///
using System;
using AlteTra.Velnefen.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Script;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Bulletins
{
	/// <summary>
	/// IBulletinTranche implementation
	/// </summary>
	[Serializable]
	public sealed class BulletinTrancheObject : PaieObject, Model.Bulletins.IBulletinTranche
	{
		/// <summary>
		/// The helper is kept out of serialization and recreated on first access through Helper
		/// after deserialization.
		/// </summary>
		[NonSerialized]
		private AlteTra.Model.Bulletins.BulletinTrancheHelperObject _helper;
		public AlteTra.Model.Bulletins.BulletinTrancheHelperObject Helper
		{
			get { return _helper ?? (_helper = new AlteTra.Model.Bulletins.BulletinTrancheHelperObject(this)); }
		}

		#region constructor & factory
		
		/// <summary>
		/// The constructor is private, so instances come only from Factory.NewInstance.
		/// </summary>
		private BulletinTrancheObject(Model.Bulletins.BulletinTrancheModel model, UbiMainManager mainManager)
				: base(model, mainManager)
		{
			ConstructorUserCode();
		}
		
		/// <summary>
		/// BulletinTranche Factory
		/// </summary>
		[Serializable]
		public sealed class Factory : Model.Bulletins.BulletinTrancheModel
		{
			/// <summary>
			/// Factory is both the model for BulletinTrancheObject and the creator of its
			/// instances, registered as "IBulletinTranche".
			/// </summary>
			internal Factory(Model.Main.PaieModel model)
					: base(model, typeof(BulletinTrancheObject), "IBulletinTranche")
			{
				Context = new FactoryContext(this);
			}
			
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new BulletinTrancheObject(this, mainManager);
			}
			
			/// <summary>
			/// BulletinTranche FactoryContext
			/// </summary>
			public sealed class FactoryContext : PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(Model.Bulletins.BulletinTrancheModel model)
						: base(model)
				{
					FactoryContextConstructorUserCode();
				}
				
				/// <summary>
				/// Model binding
				/// </summary>
				public new Model.Bulletins.BulletinTrancheModel Model
				{
					get
					{
						return (Model.Bulletins.BulletinTrancheModel)base.Model;
					}
				}
				
				private void FactoryContextConstructorUserCode()
				{
				}
			}
		}
		#endregion
		
		
		#region diagnostic
		#region simple properties
		/// <summary>
		/// Read-only and null when no Tranche is linked; Calcule passes it as the code for every
		/// script evaluation.
		/// </summary>
		public string CodeTranche
		{
			get
			{
				return CodeTrancheImplementation;
			}
		}
		
		public decimal Plancher
		{
			get
			{
				return DecimalPropertyValue(Model.PlancherProperty);
			}
			set
			{
				SetDecimalPropertyValue(Model.PlancherProperty, value);
			}
		}
		
		public decimal Plafond
		{
			get
			{
				return DecimalPropertyValue(Model.PlafondProperty);
			}
			set
			{
				SetDecimalPropertyValue(Model.PlafondProperty, value);
			}
		}
		
		public Guid IdBulletin
		{
			get
			{
				return GuidPropertyValue(Model.IdBulletinProperty);
			}
			set
			{
				SetGuidPropertyValue(Model.IdBulletinProperty, value);
			}
		}
		
		public Guid IdTranche
		{
			get
			{
				return GuidPropertyValue(Model.IdTrancheProperty);
			}
			set
			{
				SetGuidPropertyValue(Model.IdTrancheProperty, value);
			}
		}
		#endregion

		#region relations
		public ITranche Tranche
		{
			get
			{
				return (ITranche)GetPropertyValue(Model.TrancheProperty);
			}
			set
			{
				SetPropertyValue(Model.TrancheProperty, value);
			}
		}
		
		public Model.Bulletins.IBulletin Bulletin
		{
			get
			{
				return (Model.Bulletins.IBulletin)GetPropertyValue(Model.BulletinProperty);
			}
			set
			{
				SetPropertyValue(Model.BulletinProperty, value);
			}
		}
		#endregion

		#region transferts
		#endregion

		#region accessors
		private Model.Bulletins.BulletinTrancheModel Model
		{
			get
			{
				return (Model.Bulletins.BulletinTrancheModel)GetFactory();
			}
		}

		private BulletinTrancheObject.Factory.FactoryContext FactoryContext
		{
			get
			{
				return (BulletinTrancheObject.Factory.FactoryContext)GetFactory().Context;
			}
		}
		#endregion

		#region methods

		private void ConstructorUserCode()
		{
		}

		/// <summary>
		/// Calcule sets Plafond and Plancher independently from the tranche's scripts, evaluated
		/// against the linked Bulletin. Each bound uses its own script when present, otherwise
		/// RapportReference times its ratio script, so RapportReference may be evaluated twice.
		/// Example: RapportReference evaluating to 3000 and RapportPlafond to 4 gives Plafond
		/// 12000.
		/// </summary>
		internal void Calcule(ITranche tranche)
		{

			// A null or empty script falls back to the ratio product.
			if (!string.IsNullOrEmpty(tranche.Plafond))
			{
				// The script result is taken as the ceiling directly, with no ratio applied.
				Plafond = ScriptEngineHelper.EvalueScriptAsDecimal(tranche.Plafond, ScriptEngineHelper.TypeScriptEnum.Regle, CodeTranche, Bulletin);
			}
			else
			{
				Plafond = ScriptEngineHelper.EvalueScriptAsDecimal(tranche.RapportReference, ScriptEngineHelper.TypeScriptEnum.Regle, CodeTranche, Bulletin)
							* ScriptEngineHelper.EvalueScriptAsDecimal(tranche.RapportPlafond, ScriptEngineHelper.TypeScriptEnum.Regle, CodeTranche, Bulletin);
			}

			if (!string.IsNullOrEmpty(tranche.Plancher))
			{
				// As for Plafond, an explicit floor script takes precedence over the ratio
				// product.
				Plancher = ScriptEngineHelper.EvalueScriptAsDecimal(tranche.Plancher, ScriptEngineHelper.TypeScriptEnum.Regle, CodeTranche, Bulletin);
			}
			else
			{
				Plancher = ScriptEngineHelper.EvalueScriptAsDecimal(tranche.RapportReference, ScriptEngineHelper.TypeScriptEnum.Regle, CodeTranche, Bulletin) 
					* ScriptEngineHelper.EvalueScriptAsDecimal(tranche.RapportPlancher, ScriptEngineHelper.TypeScriptEnum.Regle, CodeTranche, Bulletin);
			}
		}
		#endregion

		#region field accessors
		private string CodeTrancheImplementation
        {
			get
            {
				// The null-conditional returns null rather than throwing when no Tranche is
				// linked.
				return Tranche?.Code;
            }
		}
        #endregion
        #endregion
    }
}
