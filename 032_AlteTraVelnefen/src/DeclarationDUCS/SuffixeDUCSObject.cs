/*
 * Abstract base for the suffix types that derive from it, each of which adds one link to another
 * record. It declares eight boolean flags, all read and written through descriptors on
 * SuffixeDUCSModel, so every derived suffix shares the same flag storage. Its factory can describe
 * the type but refuses to create instances. Concrete suffixes therefore need their own factory and
 * their own FactoryContext chained to the abstract one.
 */
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDUCS
{
	[Serializable()]
	public abstract partial class SuffixeDUCSObject : AlteTra.Velnefen.Main.PaieObject, ISuffixeDUCS
	{
		/// <summary>
		/// Not sealed, so it can be extended. It passes no interface name to the base model and
		/// sets no Context, unlike the concrete suffix factories.
		/// </summary>
		[Serializable()]
		public new class Factory : SuffixeDUCSModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SuffixeDUCSObject))
			{
			}

			/// <summary>
			/// Always throws UbiException, so a SuffixeDUCSObject can only come from a derived
			/// factory's NewInstance.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				throw new UbiException("Can't create an instance of abstract class 'SuffixeDUCSObject'");
			}

			/// <summary>
			/// Abstract, with a protected constructor, so it exists only as the base that each
			/// concrete suffix's FactoryContext chains to.
			/// </summary>
			public abstract new class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				protected FactoryContext(SuffixeDUCSModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Protected so that only derived suffix classes can call it, passing their own model.
		/// </summary>
		protected SuffixeDUCSObject(SuffixeDUCSModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public bool TauxAT
		{
			get { return this.BooleanPropertyValue(this.Model.TauxATProperty); }
			set { this.SetBooleanPropertyValue(this.Model.TauxATProperty, value); }
		}

		public bool Base
		{
			get { return this.BooleanPropertyValue(this.Model.BaseProperty); }
			set { this.SetBooleanPropertyValue(this.Model.BaseProperty, value); }
		}

		public bool BasePlafonnee
		{
			get { return this.BooleanPropertyValue(this.Model.BasePlafonneeProperty); }
			set { this.SetBooleanPropertyValue(this.Model.BasePlafonneeProperty, value); }
		}

		public bool BaseDeplafonnee
		{
			get { return this.BooleanPropertyValue(this.Model.BaseDeplafonneeProperty); }
			set { this.SetBooleanPropertyValue(this.Model.BaseDeplafonneeProperty, value); }
		}

		public bool MontantSalarial
		{
			get { return this.BooleanPropertyValue(this.Model.MontantSalarialProperty); }
			set { this.SetBooleanPropertyValue(this.Model.MontantSalarialProperty, value); }
		}

		public bool MontantPatronal
		{
			get { return this.BooleanPropertyValue(this.Model.MontantPatronalProperty); }
			set { this.SetBooleanPropertyValue(this.Model.MontantPatronalProperty, value); }
		}

		public bool MtsSalarialPatronalPlafonnes
		{
			get { return this.BooleanPropertyValue(this.Model.MtsSalarialPatronalPlafonnesProperty); }
			set { this.SetBooleanPropertyValue(this.Model.MtsSalarialPatronalPlafonnesProperty, value); }
		}

		public bool MtsSalarialPatronalDeplafonnes
		{
			get { return this.BooleanPropertyValue(this.Model.MtsSalarialPatronalDeplafonnesProperty); }
			set { this.SetBooleanPropertyValue(this.Model.MtsSalarialPatronalDeplafonnesProperty, value); }
		}

		/// <summary>
		/// Casting GetFactory() to SuffixeDUCSModel also works in derived objects, because their
		/// models are accepted wherever SuffixeDUCSModel is expected, for example by the abstract
		/// FactoryContext constructor.
		/// </summary>
		private new SuffixeDUCSModel Model
		{
			get { return (SuffixeDUCSModel) this.GetFactory(); }
		}
	}
}
