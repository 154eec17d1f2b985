/*
 * Defines the ISalarieEnfant object and its nested Factory. The Factory is also the
 * SalarieEnfantModel schema, and it is the only creator, through NewInstance, because the
 * constructor is private. Every property reads and writes through typed accessors inherited from
 * PaieObject, each keyed by a descriptor on the model, so values are kept by those accessors
 * rather than in fields. The object holds both an IdSalarie Guid and an ISalarie reference, each
 * on its own descriptor.
 */
using System;
namespace AlteTra.Velnefen.Salaries
{
	[Serializable()]
	public sealed partial class SalarieEnfantObject: AlteTra.Velnefen.Main.PaieObject , AlteTra.Model.Salaries.ISalarieEnfant 
	{
		[Serializable()]
		public sealed partial class Factory : AlteTra.Model.Salaries.SalarieEnfantModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalarieEnfantObject), "ISalarieEnfant") 
			{
				this.Context = new FactoryContext(this);
			}
			
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager) 
			{
				// Passing this factory as the model is what lets the Model property below cast
				// GetFactory() back to SalarieEnfantModel.
				return new SalarieEnfantObject(this, mainManager);
			}
			public sealed partial class FactoryContext :  AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AlteTra.Model.Salaries.SalarieEnfantModel model) : base(model) 
				{					
					this.FactoryContextConstructorUserCode();
				}
				
				public new  AlteTra.Model.Salaries.SalarieEnfantModel Model
				{
					get{ return (AlteTra.Model.Salaries.SalarieEnfantModel) base.Model; }
				}
				partial void FactoryContextConstructorUserCode();
			}
		}
		
		
		
		private SalarieEnfantObject(AlteTra.Model.Salaries.SalarieEnfantModel model, Valdera.Kernel.Meta.UbiMainManager mainManager): base(model, mainManager)
		{
			// ConstructorUserCode runs after the base constructor; if no other part of the partial
			// class implements it, the call does nothing.
			this.ConstructorUserCode();
		}
		
		
		
		public string Prenom
		{	
			get{ return this.StringPropertyValue(this.Model.PrenomProperty); }
			set{ this.SetStringPropertyValue(this.Model.PrenomProperty, value); }
		}
		
		public string Nom
		{	
			get{ return this.StringPropertyValue(this.Model.NomProperty); }
			set{ this.SetStringPropertyValue(this.Model.NomProperty, value); }
		}
		
		public Valdera.Kernel.DateTime.UbiDate DateNaissance
		{	
			get{ return this.DatePropertyValue(this.Model.DateNaissanceProperty); }
			set{ this.SetDatePropertyValue(this.Model.DateNaissanceProperty, value); }
		}
		
		public AlteTra.Model.Outils.SexeEnum Sexe
		{	
			// The getter casts what EnumPropertyValue returns to SexeEnum; the setter hands the
			// enum to the base unchanged.
			get{ return (AlteTra.Model.Outils.SexeEnum) this.EnumPropertyValue(this.Model.SexeProperty); }
			set{ this.SetEnumPropertyValue(this.Model.SexeProperty, value); }
		}
		
		public int Numero
		{	
			get{ return this.IntPropertyValue(this.Model.NumeroProperty); }
			set{ this.SetIntPropertyValue(this.Model.NumeroProperty, value); }
		}
		
		public bool ACharge
		{	
			get{ return this.BooleanPropertyValue(this.Model.AChargeProperty); }
			set{ this.SetBooleanPropertyValue(this.Model.AChargeProperty, value); }
		}
		
		public System.Guid IdSalarie
		{
			get{ return this.GuidPropertyValue(this.Model.IdSalarieProperty); }
			set{ this.SetGuidPropertyValue(this.Model.IdSalarieProperty, value); }
		}
		
		/// <summary>
		/// Set separately from IdSalarie: each has its own descriptor, and nothing in this class
		/// keeps the two in step.
		/// </summary>
		public AlteTra.Model.Salaries.ISalarie Salarie
		{	
			get{ return (AlteTra.Model.Salaries.ISalarie) this.GetPropertyValue(this.Model.SalarieProperty); }
			set{ this.SetPropertyValue(this.Model.SalarieProperty, value); }
		}
		
		private AlteTra.Model.Salaries.SalarieEnfantModel Model
		{
			get{ return (AlteTra.Model.Salaries.SalarieEnfantModel) this.GetFactory(); } 
		}
		private Factory.FactoryContext FactoryContext
		{
			get{ return (Factory.FactoryContext) this.GetFactory().Context; }
		}
		
		partial void ConstructorUserCode();
	}
}
