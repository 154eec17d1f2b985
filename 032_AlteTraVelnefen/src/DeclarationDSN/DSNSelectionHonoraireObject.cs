/*
 * Exposes the selection of one fee record for a DSN beneficiary group as a typed persistent
 * object. It derives from the DADSU fee value object, so it also carries that base's data.
 * Properties read and write through base accessors keyed by descriptors of the
 * DSNSelectionHonoraireModel that GetFactory returns. The object links the DADSU fee, the
 * beneficiary group by id and by object, and the declaration, and it records whether the fee is
 * declared and an optional year. The nested Factory creates instances and sets a context derived
 * from the DADSU fee context.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Script;
using Valdera.Security.Model;
using Valdera.Security;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class DSNSelectionHonoraireObject : AlteTra.Velnefen.DeclarationDADSU.HonoraireValeurDADSUObject, IDSNSelectionHonoraire
	{
		[Serializable()]
		public new sealed partial class Factory : DSNSelectionHonoraireModel
		{
			/// <summary>
			/// Registers the object type under IDSNSelectionHonoraire. The context is built after
			/// the base constructor, so it gets this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DSNSelectionHonoraireObject), "IDSNSelectionHonoraire")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DSNSelectionHonoraireObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDADSU.HonoraireValeurDADSUObject.Factory.FactoryContext
			{
				internal FactoryContext(DSNSelectionHonoraireModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// The constructor is private, so only the Factory can create instances.
		/// </summary>
		private DSNSelectionHonoraireObject(DSNSelectionHonoraireModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public System.Guid IdHonoraireDADSU
		{
			get { return this.GuidPropertyValue(this.Model.IdHonoraireDADSUProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdHonoraireDADSUProperty, value); }
		}

		public System.Guid IdDSNGroupeBeneficiaire
		{
			get { return this.GuidPropertyValue(this.Model.IdDSNGroupeBeneficiaireProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDSNGroupeBeneficiaireProperty, value); }
		}

		public AlteTra.Model.DeclarationDADSU.DeclareEnum Declare
		{
			get { return (AlteTra.Model.DeclarationDADSU.DeclareEnum) this.EnumPropertyValue(this.Model.DeclareProperty); }
			set { this.SetEnumPropertyValue(this.Model.DeclareProperty, value); }
		}

		/// <summary>
		/// Here IdDSN is a plain Guid, not nullable as it is in DSNRubriqueObject, so it always
		/// holds a value.
		/// </summary>
		public System.Guid IdDSN
		{
			get { return this.GuidPropertyValue(this.Model.IdDSNProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDSNProperty, value); }
		}

		/// <summary>
		/// The year is a nullable int read through the untyped accessor and cast, so it may be
		/// unset.
		/// </summary>
		public System.Nullable<int> Millesime
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.MillesimeProperty); }
			set { this.SetPropertyValue(this.Model.MillesimeProperty, value); }
		}

		/// <summary>
		/// The object link is kept beside IdDSNGroupeBeneficiaire through its own descriptor.
		/// </summary>
		public IDSNGroupeBeneficiaire DSNGroupeBeneficiaire
		{
			get { return (IDSNGroupeBeneficiaire) this.GetPropertyValue(this.Model.DSNGroupeBeneficiaireProperty); }
			set { this.SetPropertyValue(this.Model.DSNGroupeBeneficiaireProperty, value); }
		}

		private new DSNSelectionHonoraireModel Model
		{
			get { return (DSNSelectionHonoraireModel) this.GetFactory(); }
		}
	}
}
