/// UB t4
/// Velnefen
/// La classe SalarieContratTravailDSNLieuTravailObject a pour but d'implementer les comportements fonctionnels propres à la classe métier SalarieContratTravailDSNLieuTravail.
using System;

using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.DeclarationDSN
{
	/// <summary>
	/// Derives from TiersObject and adds a reference to an Ape record, by id and by object, plus a
	/// CodeAPE value computed from it.
	/// </summary>
	[Serializable]
	public sealed class SalarieContratTravailDSNLieuTravailObject:AlteTra.Velnefen.Outils.TiersObject,AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNLieuTravail
	{
		private SalarieContratTravailDSNLieuTravailObject(AlteTra.Model.DeclarationDSN.SalarieContratTravailDSNLieuTravailModel model, UbiMainManager mainManager):base(model, mainManager)
		{
			ConstructorUserCode();
		}
		/// <summary>
		/// Read-only and recomputed on every read from the current IdAPE and Ape values; nothing is
		/// stored for it.
		/// </summary>
		public string CodeAPE{
			get{
				return CodeAPEImplementation;
			}
		}

		/// <summary>
		/// Nullable id; CodeAPEImplementation reads it to decide whether an APE is present at all.
		/// </summary>
		public System.Guid? IdAPE{
			get{
				return base.NullableGuidPropertyValue(this.Model.IdAPEProperty);
			}
			set{
				base.SetGuidPropertyValue (this.Model.IdAPEProperty, value);
			}
		}

		/// <summary>
		/// Object reference stored through GetPropertyValue and SetPropertyValue; whatever value
		/// IdAPE holds is kept as a separate property.
		/// </summary>
		public AlteTra.Model.InfosGlobales.IApe Ape{
			get{
				return (AlteTra.Model.InfosGlobales.IApe) base.GetPropertyValue(this.Model.ApeProperty);
			}
			set{
				base.SetPropertyValue(this.Model.ApeProperty, value);
			}
		}

		private AlteTra.Model.DeclarationDSN.SalarieContratTravailDSNLieuTravailModel Model
		{
			get{ return (AlteTra.Model.DeclarationDSN.SalarieContratTravailDSNLieuTravailModel) GetFactory ();}
		}
		private SalarieContratTravailDSNLieuTravailObject.Factory.FactoryContext FactoryContext
		{
			get{ return (SalarieContratTravailDSNLieuTravailObject.Factory.FactoryContext) GetFactory ().Context;}
		}
		private void ConstructorUserCode()
		{
		}
		/// <summary>
		/// Example: with IdAPE null the result is null and Ape is never read; with IdAPE set the
		/// code comes from Ape.Code, so the Ape reference is dereferenced directly.
		/// </summary>
		private string CodeAPEImplementation {
			get{
						if (IdAPE != null)
							{
								return Ape.Code;
							}
			        
			return null;
						}
		}
		[Serializable]		
		public sealed class Factory : AlteTra.Model.DeclarationDSN.SalarieContratTravailDSNLieuTravailModel
		{
			/// <summary>
			/// Registers the concrete type and interface name, then attaches this class's
			/// FactoryContext so the typed cast in the object succeeds.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model)
								: base(model,typeof(SalarieContratTravailDSNLieuTravailObject),"ISalarieContratTravailDSNLieuTravail")
			{
				base.Context = new SalarieContratTravailDSNLieuTravailObject.Factory.FactoryContext(this);
			}
			/// <summary>
			/// The factory passes itself as the model, which is why the object's Model cast holds.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance ( Valdera.Kernel.Meta.UbiMainManager mainManager )
			{
				return new SalarieContratTravailDSNLieuTravailObject (this, mainManager );
			}
			/// <summary>
			/// Chains to the TiersObject context, following the class's own base type.
			/// </summary>
			public sealed class FactoryContext : AlteTra.Velnefen.Outils.TiersObject.Factory.FactoryContext
			{
				internal FactoryContext(AlteTra.Model.DeclarationDSN.SalarieContratTravailDSNLieuTravailModel model):base(model)
				{
					FactoryContextConstructorUserCode();
				}
				public  AlteTra.Model.DeclarationDSN.SalarieContratTravailDSNLieuTravailModel Model
				{
					get
					{
						return (AlteTra.Model.DeclarationDSN.SalarieContratTravailDSNLieuTravailModel)base.Model;
					}
				}
				private void FactoryContextConstructorUserCode()
				{
				}
			}
		}
	}
}
