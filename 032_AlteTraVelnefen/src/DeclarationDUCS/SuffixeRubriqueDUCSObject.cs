/*
 * Provides the DUCS suffix attached to a pay-plan rubrique. It inherits the boolean flags of
 * SuffixeDUCSObject and adds a Guid id with an IRubrique reference. The construction path is the
 * same as for the other concrete suffixes: the private constructor is reached only through
 * Factory.NewInstance, and the factory's context chains to the abstract suffix context.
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
	public sealed partial class SuffixeRubriqueDUCSObject : SuffixeDUCSObject, ISuffixeRubriqueDUCS
	{
		public Guid IdRubrique
		{
			get { return this.GuidPropertyValue(this.Model.IdRubriqueProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdRubriqueProperty, value); }
		}

		/// <summary>
		/// Stored separately from IdRubrique. The fully qualified name is needed because
		/// AlteTra.Model.PlanPaie is not imported.
		/// </summary>
		public AlteTra.Model.PlanPaie.IRubrique Rubrique
		{
			get { return (AlteTra.Model.PlanPaie.IRubrique) this.GetPropertyValue(this.Model.RubriqueProperty); }
			set { this.SetPropertyValue(this.Model.RubriqueProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : SuffixeRubriqueDUCSModel
		{
			/// <summary>
			/// Names the interface ISuffixeRubriqueDUCS for the base model, then sets the context
			/// once the base model exists.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SuffixeRubriqueDUCSObject), "ISuffixeRubriqueDUCS")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SuffixeRubriqueDUCSObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : SuffixeDUCSObject.Factory.FactoryContext
			{
				internal FactoryContext(SuffixeRubriqueDUCSModel model) : base(model)
				{
				}
			}
		}

		private SuffixeRubriqueDUCSObject(SuffixeRubriqueDUCSModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new SuffixeRubriqueDUCSModel Model
		{
			get { return (SuffixeRubriqueDUCSModel) this.GetFactory(); }
		}
	}
}
