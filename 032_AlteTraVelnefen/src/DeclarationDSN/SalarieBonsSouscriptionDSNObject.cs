/// UB t4
/// Velnefen
/// La classe SalarieBonsSouscriptionDSNObject a pour but d'implementer les comportements fonctionnels propres à la classe métier SalarieBonsSouscriptionDSN.
using System;

using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.DeclarationDSN
{
	/// <summary>
	/// Derives from PaieObject; each value below is kept in the base property store through
	/// descriptors of SalarieBonsSouscriptionDSNModel, with no fields in this class.
	/// </summary>
	[Serializable]
	public sealed class SalarieBonsSouscriptionDSNObject:AlteTra.Velnefen.Main.PaieObject,AlteTra.Model.DeclarationDSN.ISalarieBonsSouscriptionDSN
	{
		/// <summary>
		/// Private, so only Factory.NewInstance creates instances; the base class is initialised
		/// before the empty ConstructorUserCode hook.
		/// </summary>
		private SalarieBonsSouscriptionDSNObject(AlteTra.Model.DeclarationDSN.SalarieBonsSouscriptionDSNModel model, UbiMainManager mainManager):base(model, mainManager)
		{
			ConstructorUserCode();
		}
		/// <summary>
		/// Non-nullable int read through IntPropertyValue, unlike the nullable FractionGain further
		/// down.
		/// </summary>
		public int NombreTitres{
			get{
				return base.IntPropertyValue(this.Model.NombreTitresProperty);
			}
			set{
				base.SetIntPropertyValue (this.Model.NombreTitresProperty, value);
			}
		}

		/// <summary>
		/// Non-nullable decimal read through DecimalPropertyValue; ValeurUnitaireTitres below is
		/// stored the same way.
		/// </summary>
		public decimal PrixAcquisitionTitres{
			get{
				return base.DecimalPropertyValue(this.Model.PrixAcquisitionTitresProperty);
			}
			set{
				base.SetDecimalPropertyValue (this.Model.PrixAcquisitionTitresProperty, value);
			}
		}

		public decimal ValeurUnitaireTitres{
			get{
				return base.DecimalPropertyValue(this.Model.ValeurUnitaireTitresProperty);
			}
			set{
				base.SetDecimalPropertyValue (this.Model.ValeurUnitaireTitresProperty, value);
			}
		}

		/// <summary>
		/// The only nullable numeric here: read through NullableDecimalPropertyValue, so an unset
		/// fraction reads as null, while the setter passes the nullable value to the same
		/// SetDecimalPropertyValue used by the plain decimals.
		/// </summary>
		public decimal? FractionGain{
			get{
				return base.NullableDecimalPropertyValue(this.Model.FractionGainProperty);
			}
			set{
				base.SetDecimalPropertyValue (this.Model.FractionGainProperty, value);
			}
		}

		/// <summary>
		/// Dates use the kernel's UbiDate type, read and written through the date accessors;
		/// DateDSN below follows the same pattern.
		/// </summary>
		public UbiDate DateAcquisitionTitres{
			get{
				return base.DatePropertyValue(this.Model.DateAcquisitionTitresProperty);
			}
			set{
				base.SetDatePropertyValue (this.Model.DateAcquisitionTitresProperty, value);
			}
		}

		public int DureeExerciceActivite{
			get{
				return base.IntPropertyValue(this.Model.DureeExerciceActiviteProperty);
			}
			set{
				base.SetIntPropertyValue (this.Model.DureeExerciceActiviteProperty, value);
			}
		}

		/// <summary>
		/// IdentifiantNIR, IdentifiantNTT and MatriculeSalarie are plain strings stored through the
		/// string accessors.
		/// </summary>
		public string IdentifiantNIR{
			get{
				return base.StringPropertyValue(this.Model.IdentifiantNIRProperty);
			}
			set{
				base.SetStringPropertyValue (this.Model.IdentifiantNIRProperty, value);
			}
		}

		public string IdentifiantNTT{
			get{
				return base.StringPropertyValue(this.Model.IdentifiantNTTProperty);
			}
			set{
				base.SetStringPropertyValue (this.Model.IdentifiantNTTProperty, value);
			}
		}

		public string MatriculeSalarie{
			get{
				return base.StringPropertyValue(this.Model.MatriculeSalarieProperty);
			}
			set{
				base.SetStringPropertyValue (this.Model.MatriculeSalarieProperty, value);
			}
		}

		public UbiDate DateDSN{
			get{
				return base.DatePropertyValue(this.Model.DateDSNProperty);
			}
			set{
				base.SetDatePropertyValue (this.Model.DateDSNProperty, value);
			}
		}

		/// <summary>
		/// Valid because Factory derives from SalarieBonsSouscriptionDSNModel and is the factory
		/// that builds every instance.
		/// </summary>
		private AlteTra.Model.DeclarationDSN.SalarieBonsSouscriptionDSNModel Model
		{
			get{ return (AlteTra.Model.DeclarationDSN.SalarieBonsSouscriptionDSNModel) GetFactory ();}
		}
		private SalarieBonsSouscriptionDSNObject.Factory.FactoryContext FactoryContext
		{
			get{ return (SalarieBonsSouscriptionDSNObject.Factory.FactoryContext) GetFactory ().Context;}
		}
		private void ConstructorUserCode()
		{
		}
		/// <summary>
		/// Always returns an empty string and uses none of the stored properties.
		/// </summary>
		public string Label
		{
			get
			{
				return "";
			}
		}
		[Serializable]		
		public sealed class Factory : AlteTra.Model.DeclarationDSN.SalarieBonsSouscriptionDSNModel
		{
			/// <summary>
			/// Registers the concrete type and the interface name with the base model, then
			/// attaches the context that the FactoryContext property casts back.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model)
								: base(model,typeof(SalarieBonsSouscriptionDSNObject),"ISalarieBonsSouscriptionDSN")
			{
				base.Context = new SalarieBonsSouscriptionDSNObject.Factory.FactoryContext(this);
			}
			/// <summary>
			/// The only place the private constructor is called; the factory passes itself as the
			/// model.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance ( Valdera.Kernel.Meta.UbiMainManager mainManager )
			{
				return new SalarieBonsSouscriptionDSNObject (this, mainManager );
			}
			/// <summary>
			/// Chains to the PaieObject factory context, matching the class's base type.
			/// </summary>
			public sealed class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AlteTra.Model.DeclarationDSN.SalarieBonsSouscriptionDSNModel model):base(model)
				{
					FactoryContextConstructorUserCode();
				}
				/// <summary>
				/// Exposes base.Model already cast to the concrete model type.
				/// </summary>
				public  AlteTra.Model.DeclarationDSN.SalarieBonsSouscriptionDSNModel Model
				{
					get
					{
						return (AlteTra.Model.DeclarationDSN.SalarieBonsSouscriptionDSNModel)base.Model;
					}
				}
				private void FactoryContextConstructorUserCode()
				{
				}
			}
		}
	}
}
