/// UB t4
/// Velnefen
/// La classe DSNGroupeBeneficiaireObject a pour but d'implementer les comportements fonctionnels propres à la classe métier DSNGroupeBeneficiaire.
using System;

using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.DeclarationDSN
{
	/// <summary>
	/// Sealed and serializable; the private constructor means instances are only created through
	/// the nested Factory, which also serves as the model that describes the stored properties.
	/// </summary>
	[Serializable]
	public sealed class DSNGroupeBeneficiaireObject:DSNGroupeAncetreObject,AlteTra.Model.DeclarationDSN.IDSNGroupeBeneficiaire
	{
		/// <summary>
		/// Hands the model and manager to the base class first, so property storage is ready before
		/// the empty ConstructorUserCode hook runs.
		/// </summary>
		private DSNGroupeBeneficiaireObject(AlteTra.Model.DeclarationDSN.DSNGroupeBeneficiaireModel model, UbiMainManager mainManager):base(model, mainManager)
		{
			ConstructorUserCode();
		}
		/// <summary>
		/// No backing field: the value is read and written through the base property store, keyed
		/// by the IdDSN descriptor of this object's model.
		/// </summary>
		public System.Guid IdDSN{
			get{
				return base.GuidPropertyValue(this.Model.IdDSNProperty);
			}
			set{
				base.SetGuidPropertyValue (this.Model.IdDSNProperty, value);
			}
		}

		public System.Guid IdBeneficiaireDADSU{
			get{
				return base.GuidPropertyValue(this.Model.IdBeneficiaireDADSUProperty);
			}
			set{
				base.SetGuidPropertyValue (this.Model.IdBeneficiaireDADSUProperty, value);
			}
		}

		/// <summary>
		/// Reading through NullableIntPropertyValue means an unset year comes back as null rather
		/// than zero; the setter passes the nullable value straight to SetIntPropertyValue.
		/// </summary>
		public int? Millesime{
			get{
				return base.NullableIntPropertyValue(this.Model.MillesimeProperty);
			}
			set{
				base.SetIntPropertyValue (this.Model.MillesimeProperty, value);
			}
		}

		/// <summary>
		/// Read-only: there is no setter, so callers change the collection through the returned
		/// list rather than by replacing it.
		/// </summary>
		public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IDSNSelectionHonoraire> DSNSelectionHonoraires{
			get{
				return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IDSNSelectionHonoraire>) base.CollectionPropertyValue(this.Model.DSNSelectionHonorairesProperty);
			}
		}
		/// <summary>
		/// Searches the secondary-key index of the DSNSelectionHonoraire model, keyed on this
		/// object's InstanceId and the requested id, rather than walking the DSNSelectionHonoraires
		/// list, and returns the first match cast to the interface.
		/// </summary>
		public  AlteTra.Model.DeclarationDSN.IDSNSelectionHonoraire GetFromDSNSelectionHonoraires(System.Guid instanceId)
		{
			Valdera.Kernel.Meta.UbiIndex dSNSelectionHonorairesProperty = this.World.DeclarationDSNModel.DSNSelectionHonoraireModel.SecondaryKey;

			return (AlteTra.Model.DeclarationDSN.IDSNSelectionHonoraire)dSNSelectionHonorairesProperty.GetFirstThat(this.MainManagerObject,this.InstanceId,instanceId);
		}

		public AlteTra.Model.DeclarationDSN.IDSNAncetre DSNAncetre{
			get{
				return (AlteTra.Model.DeclarationDSN.IDSNAncetre) base.GetPropertyValue(this.Model.DSNAncetreProperty);
			}
			set{
				base.SetPropertyValue(this.Model.DSNAncetreProperty, value);
			}
		}

		/// <summary>
		/// Factory derives from DSNGroupeBeneficiaireModel, so for any instance built by
		/// Factory.NewInstance the factory itself is the model and this cast holds.
		/// </summary>
		private AlteTra.Model.DeclarationDSN.DSNGroupeBeneficiaireModel Model
		{
			get{ return (AlteTra.Model.DeclarationDSN.DSNGroupeBeneficiaireModel) GetFactory ();}
		}
		private DSNGroupeBeneficiaireObject.Factory.FactoryContext FactoryContext
		{
			get{ return (DSNGroupeBeneficiaireObject.Factory.FactoryContext) GetFactory ().Context;}
		}
		private void ConstructorUserCode()
		{
		}
		[Serializable]		
		public sealed class Factory : AlteTra.Model.DeclarationDSN.DSNGroupeBeneficiaireModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model)
								: base(model,typeof(DSNGroupeBeneficiaireObject),"IDSNGroupeBeneficiaire")
			{
				// The Context must be set here because the object's FactoryContext property reads
				// GetFactory().Context and casts it to this nested type.
				base.Context = new DSNGroupeBeneficiaireObject.Factory.FactoryContext(this);
			}
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance ( Valdera.Kernel.Meta.UbiMainManager mainManager )
			{
				return new DSNGroupeBeneficiaireObject (this, mainManager );
			}
			/// <summary>
			/// Derives from the ancestor's context, mirroring the class's own inheritance from
			/// DSNGroupeAncetreObject.
			/// </summary>
			public sealed class FactoryContext : AlteTra.Velnefen.DeclarationDSN.DSNGroupeAncetreObject.Factory.FactoryContext
			{
				internal FactoryContext(AlteTra.Model.DeclarationDSN.DSNGroupeBeneficiaireModel model):base(model)
				{
					FactoryContextConstructorUserCode();
				}
				public  AlteTra.Model.DeclarationDSN.DSNGroupeBeneficiaireModel Model
				{
					get
					{
						return (AlteTra.Model.DeclarationDSN.DSNGroupeBeneficiaireModel)base.Model;
					}
				}
				private void FactoryContextConstructorUserCode()
				{
				}
			}
		}
	}
}
