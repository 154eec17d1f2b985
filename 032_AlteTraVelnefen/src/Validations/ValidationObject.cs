/*
 * Exposes a validation record as typed properties, each getter and setter reading or writing a
 * value through PaieObject's property helpers, keyed by a descriptor held on the ValidationModel
 * that built the object. The constructor is private, so instances come from the nested Factory.
 * NewInstance passes the factory itself as the model, and the Model property casts GetFactory()
 * back to ValidationModel to reach those descriptors. Enum values go through the generic enum
 * helpers and are cast back to Traitement or ModeValidation on read. Libelle is recomputed on
 * every read.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.Validations;
using AlteTra.Velnefen.Main;
using Sage.Shared.Core;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Validations
{
	[Serializable()]
	public sealed partial class ValidationObject : AlteTra.Velnefen.Main.PaieObject, IValidation
	{
		[Serializable()]
		public new sealed partial class Factory : ValidationModel
		{
			/// <summary>
			/// Registers ValidationObject as the type this model builds, under the name
			/// IValidation, and binds a FactoryContext to this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ValidationObject), "IValidation")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ValidationObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ValidationModel model) : base(model)
				{
				}
			}
		}

		private ValidationObject(ValidationModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Traitement TraitementValide
		{
			// The stored enum value is cast directly, so a stored number outside Traitement's
			// members comes back as an unnamed Traitement value rather than failing.
			get { return (Traitement) this.EnumPropertyValue(this.Model.TraitementValideProperty); }
			set { this.SetEnumPropertyValue(this.Model.TraitementValideProperty, value); }
		}

		public bool BlocageSage
		{
			get { return this.BooleanPropertyValue(this.Model.BlocageSageProperty); }
			set { this.SetBooleanPropertyValue(this.Model.BlocageSageProperty, value); }
		}

		/// <summary>
		/// ModeSage and ModeExpert share the ModeValidation type but are read and written through
		/// separate property descriptors.
		/// </summary>
		public ModeValidation ModeSage
		{
			get { return (ModeValidation) this.EnumPropertyValue(this.Model.ModeSageProperty); }
			set { this.SetEnumPropertyValue(this.Model.ModeSageProperty, value); }
		}

		public bool NotificationSage
		{
			get { return this.BooleanPropertyValue(this.Model.NotificationSageProperty); }
			set { this.SetBooleanPropertyValue(this.Model.NotificationSageProperty, value); }
		}

		public bool BlocageExpert
		{
			get { return this.BooleanPropertyValue(this.Model.BlocageExpertProperty); }
			set { this.SetBooleanPropertyValue(this.Model.BlocageExpertProperty, value); }
		}

		public ModeValidation ModeExpert
		{
			get { return (ModeValidation) this.EnumPropertyValue(this.Model.ModeExpertProperty); }
			set { this.SetEnumPropertyValue(this.Model.ModeExpertProperty, value); }
		}

		public bool NotificationExpert
		{
			get { return this.BooleanPropertyValue(this.Model.NotificationExpertProperty); }
			set { this.SetBooleanPropertyValue(this.Model.NotificationExpertProperty, value); }
		}

		public string Libelle
		{
			// A result: the label of the validated step, as the helper names it.
			get { return new ValidationHelperObject(this).Libelle; }
		}

		/// <summary>
		/// Hides the base Model with the narrower type; the cast holds because the private
		/// constructor is called only from Factory.NewInstance, which passes a ValidationModel.
		/// </summary>
		private new ValidationModel Model
		{
			get { return (ValidationModel) this.GetFactory(); }
		}
	}
}
