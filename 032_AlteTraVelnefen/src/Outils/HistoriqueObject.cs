/*
 * Exposes a stored history entry that links a property name of the object identified by
 * IdObjetPaie to a value and validity dates. Every accessor goes through the inherited property
 * helpers with descriptors from HistoriqueModel. The value is held in two underlying properties, a
 * nullable long and an object, which Valeur presents as one variant. The class is abstract, and
 * its Factory refuses to create instances.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Velnefen.Main;
using Sage.Shared.Core;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Outils
{
	[Serializable()]
	public abstract partial class HistoriqueObject : AlteTra.Velnefen.Main.PaieObject, IHistorique
	{
		[Serializable()]
		public new class Factory : HistoriqueModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(HistoriqueObject))
			{
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Always throws, since the type is abstract.
				throw new UbiException("Can't create an instance of abstract class 'HistoriqueObject'");
			}

			public abstract new class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				protected FactoryContext(HistoriqueModel model) : base(model)
				{
				}
			}
		}

		protected HistoriqueObject(HistoriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdObjetPaie
		{
			get { return this.GuidPropertyValue(this.Model.IdObjetPaieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdObjetPaieProperty, value); }
		}

		public string NomPropriete
		{
			get { return this.StringPropertyValue(this.Model.NomProprieteProperty); }
			set { this.SetStringPropertyValue(this.Model.NomProprieteProperty, value); }
		}

		public object ValeurStockee
		{
			get { return this.GetPropertyValue(this.Model.ValeurStockeeProperty); }
			set { this.SetPropertyValue(this.Model.ValeurStockeeProperty, value); }
		}

		public long? ValeurDomaine
		{
			get { return this.NullableLongPropertyValue(this.Model.ValeurDomaineProperty); }
			set { this.SetLongPropertyValue(this.Model.ValeurDomaineProperty, value); }
		}

		/// <summary>
		/// The getter merges ValeurDomaine and ValeurStockee into one UbiVariant. The setter writes
		/// the variant back through both descriptors. Both raw properties are public too, so
		/// writing either one directly changes what Valeur returns.
		/// </summary>
		public UbiVariant Valeur
		{
			get { return this.VariantPropertyValue(ValeurDomaine, ValeurStockee); }
			set { this.SetVariantPropertyValue(value, this.Model.ValeurDomaineProperty, this.Model.ValeurStockeeProperty); }
		}

		public UbiDate DateFinValidite
		{
			get { return this.DatePropertyValue(this.Model.DateFinValiditeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinValiditeProperty, value); }
		}

		/// <summary>
		/// LibellePropriete and DateDebutValidite have getters only and cannot be assigned through
		/// this class.
		/// </summary>
		public string LibellePropriete
		{
			get { return this.StringPropertyValue(this.Model.LibelleProprieteProperty); }
		}

		public UbiDate DateDebutValidite
		{
			get { return this.DatePropertyValue(this.Model.DateDebutValiditeProperty); }
		}

		/// <summary>
		/// The cast throws if the factory is not a HistoriqueModel, which the nested Factory always
		/// is.
		/// </summary>
		private new HistoriqueModel Model
		{
			get { return (HistoriqueModel) this.GetFactory(); }
		}
	}
}
