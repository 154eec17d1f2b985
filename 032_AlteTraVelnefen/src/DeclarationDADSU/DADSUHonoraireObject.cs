/*
 * Records one fee declared for the DADS-U, tying a declaration's establishment link to a
 * beneficiary, on top of the shared fee-value object. Both ends can be set by identifier or by
 * reference. The label and the beneficiary's SIRET are read-only values from the model's
 * descriptors. The nested Factory is the only creator of instances and binds each one to a main
 * manager.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDADSU
{
	[Serializable()]
	public sealed partial class DADSUHonoraireObject : AlteTra.Velnefen.DeclarationDADSU.HonoraireValeurDADSUObject, IDADSUHonoraire
	{
		[Serializable()]
		public new sealed partial class Factory : DADSUHonoraireModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DADSUHonoraireObject), "IDADSUHonoraire")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DADSUHonoraireObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDADSU.HonoraireValeurDADSUObject.Factory.FactoryContext
			{
				internal FactoryContext(DADSUHonoraireModel model) : base(model)
				{
				}
			}
		}

		private DADSUHonoraireObject(DADSUHonoraireModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdDADSUEtablissement
		{
			// Points at the declaration-establishment link, typed IDADSUEtablissement in
			// DADSUEtablissement below, not at the establishment itself.
			get { return this.GuidPropertyValue(this.Model.IdDADSUEtablissementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDADSUEtablissementProperty, value); }
		}

		public Guid IdBeneficiaireDADSU
		{
			get { return this.GuidPropertyValue(this.Model.IdBeneficiaireDADSUProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdBeneficiaireDADSUProperty, value); }
		}

		public DeclareEnum Declare
		{
			// Cast from the raw enum value to DeclareEnum on each read. DADSUEtablissementObject
			// holds a Declare of the same type for the whole link.
			get { return (DeclareEnum) this.EnumPropertyValue(this.Model.DeclareProperty); }
			set { this.SetEnumPropertyValue(this.Model.DeclareProperty, value); }
		}

		public string Label
		{
			get { return this.StringPropertyValue(this.Model.LabelProperty); }
		}

		public string SIRETBeneficiaire
		{
			// Label and SIRETBeneficiaire have no setter; they are read from model descriptors and
			// can't be written through this object.
			get { return this.StringPropertyValue(this.Model.SIRETBeneficiaireProperty); }
		}

		public IDADSUEtablissement DADSUEtablissement
		{
			get { return (IDADSUEtablissement) this.GetPropertyValue(this.Model.DADSUEtablissementProperty); }
			set { this.SetPropertyValue(this.Model.DADSUEtablissementProperty, value); }
		}

		public IBeneficiaireDADSU BeneficiaireDADSU
		{
			// Stored through the generic accessor and cast to IBeneficiaireDADSU on read, which
			// fails with InvalidCastException for any other stored type.
			get { return (IBeneficiaireDADSU) this.GetPropertyValue(this.Model.BeneficiaireDADSUProperty); }
			set { this.SetPropertyValue(this.Model.BeneficiaireDADSUProperty, value); }
		}

		private new DADSUHonoraireModel Model
		{
			get { return (DADSUHonoraireModel) this.GetFactory(); }
		}
	}
}
