/*
 * Holds one stored file for an employee, with its MIME type, the pay period it belongs to (period
 * kind, year and number) and an order number. No field is kept on the object: every property reads
 * and writes through the inherited typed accessors, keyed by the property descriptors of the model
 * that GetFactory returns. The nested Factory is that model. Its NewInstance is the only code here
 * that calls the private constructor.
 */
using AlteTra.Model.Main;
using AlteTra.Model.RepriseCiel;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using Sage.Shared.Core;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.RepriseCiel
{
	[Serializable()]
	public sealed partial class RepriseSalarieHistoriqueObject : AlteTra.Velnefen.Main.PaieObject, IRepriseSalarieHistorique
	{
		/// <summary>
		/// The bytes are stored and returned as a property value of the model's FichierProperty.
		/// Nothing here checks them against TypeMime.
		/// </summary>
		public byte[] Fichier
		{
			get { return this.BytesPropertyValue(this.Model.FichierProperty); }
			set { this.SetBytesPropertyValue(this.Model.FichierProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : RepriseSalarieHistoriqueModel
		{
			/// <summary>
			/// Registers the concrete object type and its interface name with the base model, then
			/// attaches a FactoryContext built on this same model.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(RepriseSalarieHistoriqueObject), "IRepriseSalarieHistorique")
			{
				this.Context = new FactoryContext(this);
			}

			/// <summary>
			/// Each call builds a new object bound to this factory and to the given manager.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new RepriseSalarieHistoriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(RepriseSalarieHistoriqueModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so instances come only through Factory.NewInstance.
		/// </summary>
		private RepriseSalarieHistoriqueObject(RepriseSalarieHistoriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public TypeReprisePeriodeEnum Periode
		{
			get { return (TypeReprisePeriodeEnum) this.EnumPropertyValue(this.Model.PeriodeProperty); }
			set { this.SetEnumPropertyValue(this.Model.PeriodeProperty, value); }
		}

		public int AnneePeriode
		{
			get { return this.IntPropertyValue(this.Model.AnneePeriodeProperty); }
			set { this.SetIntPropertyValue(this.Model.AnneePeriodeProperty, value); }
		}

		public int NumeroPeriode
		{
			get { return this.IntPropertyValue(this.Model.NumeroPeriodeProperty); }
			set { this.SetIntPropertyValue(this.Model.NumeroPeriodeProperty, value); }
		}

		public string TypeMime
		{
			get { return this.StringPropertyValue(this.Model.TypeMimeProperty); }
			set { this.SetStringPropertyValue(this.Model.TypeMimeProperty, value); }
		}

		/// <summary>
		/// Salarie and IdSalarie read two separate model properties. Setting one here does not
		/// write the other.
		/// </summary>
		public ISalarie Salarie
		{
			get { return (ISalarie) this.GetPropertyValue(this.Model.SalarieProperty); }
			set { this.SetPropertyValue(this.Model.SalarieProperty, value); }
		}

		public Guid IdSalarie
		{
			get { return this.GuidPropertyValue(this.Model.IdSalarieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalarieProperty, value); }
		}

		/// <summary>
		/// NoOrdre is a plain integer. This class neither assigns nor checks it.
		/// </summary>
		public int NoOrdre
		{
			get { return this.IntPropertyValue(this.Model.NoOrdreProperty); }
			set { this.SetIntPropertyValue(this.Model.NoOrdreProperty, value); }
		}

		/// <summary>
		/// Casts the factory to the concrete model so the property descriptors above resolve. It
		/// hides the base Model member.
		/// </summary>
		private new RepriseSalarieHistoriqueModel Model
		{
			get { return (RepriseSalarieHistoriqueModel) this.GetFactory(); }
		}
	}
}
