/*
 * Defines the ISalariePieceJointe object. Its nested Factory is both the SalariePieceJointeModel
 * schema and, through NewInstance and the private constructor, the only way to create one. The
 * properties hold a long Id, an IdSalarie Guid and an ISalarie reference, raw bytes in Fichier,
 * text for TypeMime, Libelle and NomFichier, and a TypePieceJointeEnum. Each reads and writes
 * through PaieObject's typed accessors keyed by model descriptors, not through fields.
 */
using System;
namespace AlteTra.Velnefen.Salaries
{
	[Serializable()]
	public sealed partial class SalariePieceJointeObject: AlteTra.Velnefen.Main.PaieObject , AlteTra.Model.Salaries.ISalariePieceJointe 
	{
		[Serializable()]
		public sealed partial class Factory : AlteTra.Model.Salaries.SalariePieceJointeModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalariePieceJointeObject), "ISalariePieceJointe") 
			{
				// The context is created after the base constructor has run, so it wraps a fully
				// constructed model.
				this.Context = new FactoryContext(this);
			}
			
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager) 
			{
				return new SalariePieceJointeObject(this, mainManager);
			}
			public sealed partial class FactoryContext :  AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AlteTra.Model.Salaries.SalariePieceJointeModel model) : base(model) 
				{					
					this.FactoryContextConstructorUserCode();
				}
				
				public new  AlteTra.Model.Salaries.SalariePieceJointeModel Model
				{
					get{ return (AlteTra.Model.Salaries.SalariePieceJointeModel) base.Model; }
				}
				partial void FactoryContextConstructorUserCode();
			}
		}
		
		
		
		private SalariePieceJointeObject(AlteTra.Model.Salaries.SalariePieceJointeModel model, Valdera.Kernel.Meta.UbiMainManager mainManager): base(model, mainManager)
		{
			this.ConstructorUserCode();
		}
		
		
		
		public long Id
		{	
			// Id is a long, unlike the Guid IdSalarie, so it goes through the long accessors.
			get{ return this.LongPropertyValue(this.Model.IdProperty); }
			set{ this.SetLongPropertyValue(this.Model.IdProperty, value); }
		}
		
		public System.Guid IdSalarie
		{
			get{ return this.GuidPropertyValue(this.Model.IdSalarieProperty); }
			set{ this.SetGuidPropertyValue(this.Model.IdSalarieProperty, value); }
		}
		
		public byte[] Fichier
		{	
			// The byte array goes through the byte-array accessors rather than the untyped
			// GetPropertyValue.
			get{ return this.BytesPropertyValue(this.Model.FichierProperty); }
			set{ this.SetBytesPropertyValue(this.Model.FichierProperty, value); }
		}
		
		public string TypeMime
		{	
			get{ return this.StringPropertyValue(this.Model.TypeMimeProperty); }
			set{ this.SetStringPropertyValue(this.Model.TypeMimeProperty, value); }
		}
		
		public string Libelle
		{	
			get{ return this.StringPropertyValue(this.Model.LibelleProperty); }
			set{ this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}
		
		public AlteTra.Model.Salaries.TypePieceJointeEnum TypePiece
		{	
			// The getter casts the value returned by EnumPropertyValue to TypePieceJointeEnum.
			get{ return (AlteTra.Model.Salaries.TypePieceJointeEnum) this.EnumPropertyValue(this.Model.TypePieceProperty); }
			set{ this.SetEnumPropertyValue(this.Model.TypePieceProperty, value); }
		}
		
		public string NomFichier
		{	
			get{ return this.StringPropertyValue(this.Model.NomFichierProperty); }
			set{ this.SetStringPropertyValue(this.Model.NomFichierProperty, value); }
		}
		
		public AlteTra.Model.Salaries.ISalarie Salarie
		{	
			get{ return (AlteTra.Model.Salaries.ISalarie) this.GetPropertyValue(this.Model.SalarieProperty); }
			set{ this.SetPropertyValue(this.Model.SalarieProperty, value); }
		}
		
		private AlteTra.Model.Salaries.SalariePieceJointeModel Model
		{
			get{ return (AlteTra.Model.Salaries.SalariePieceJointeModel) this.GetFactory(); } 
		}
		private Factory.FactoryContext FactoryContext
		{
			// Reads the context the Factory set in its constructor, cast to this class's own
			// FactoryContext type.
			get{ return (Factory.FactoryContext) this.GetFactory().Context; }
		}
		
		partial void ConstructorUserCode();
	}
}
