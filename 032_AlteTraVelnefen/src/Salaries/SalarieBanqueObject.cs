/*
 * Links an ISalarieBanque object to its model. The nested Factory is itself the
 * SalarieBanqueModel, and it is the only way to build an instance, through NewInstance and the
 * private constructor. Each property stores its value through base-class accessors keyed by a
 * descriptor from that model, not in a field.
 */
using System;
namespace AlteTra.Velnefen.Salaries
{
	[Serializable()]
	public sealed partial class SalarieBanqueObject: AlteTra.Velnefen.Outils.BanqueObject , AlteTra.Model.Salaries.ISalarieBanque 
	{
		[Serializable()]
		public sealed partial class Factory : AlteTra.Model.Salaries.SalarieBanqueModel
		{
			/// <summary>
			/// Passes the concrete type and the interface name to the model base, then attaches a
			/// context built on this factory; the context's Model casts back to this same instance.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalarieBanqueObject), "ISalarieBanque") 
			{
				this.Context = new FactoryContext(this);
			}
			
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager) 
			{
				return new SalarieBanqueObject(this, mainManager);
			}
			public sealed partial class FactoryContext :  AlteTra.Velnefen.Outils.BanqueObject.Factory.FactoryContext
			{
				internal FactoryContext(AlteTra.Model.Salaries.SalarieBanqueModel model) : base(model) 
				{					
					this.FactoryContextConstructorUserCode();
				}
				
				public new  AlteTra.Model.Salaries.SalarieBanqueModel Model
				{
					get{ return (AlteTra.Model.Salaries.SalarieBanqueModel) base.Model; }
				}
				partial void FactoryContextConstructorUserCode();
			}
		}
		
		
		
		private SalarieBanqueObject(AlteTra.Model.Salaries.SalarieBanqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager): base(model, mainManager)
		{
			this.ConstructorUserCode();
		}
		
		
		
		public System.Guid IdSalarie
		{
			get{ return this.GuidPropertyValue(this.Model.IdSalarieProperty); }
			set{ this.SetGuidPropertyValue(this.Model.IdSalarieProperty, value); }
		}
		
		public AlteTra.Model.Salaries.ISalarie Salarie
		{	
			get{ return (AlteTra.Model.Salaries.ISalarie) this.GetPropertyValue(this.Model.SalarieProperty); }
			set{ this.SetPropertyValue(this.Model.SalarieProperty, value); }
		}
		
		private AlteTra.Model.Salaries.SalarieBanqueModel Model
		{
			// The cast holds because NewInstance hands the Factory itself, a SalarieBanqueModel,
			// to the constructor as the model.
			get{ return (AlteTra.Model.Salaries.SalarieBanqueModel) this.GetFactory(); } 
		}
		private Factory.FactoryContext FactoryContext
		{
			get{ return (Factory.FactoryContext) this.GetFactory().Context; }
		}
		
		partial void ConstructorUserCode();
	}
}
