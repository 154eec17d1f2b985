/*
 * Represents one version of a rubrique, holding the version's links and its formula texts: each
 * property reads or writes a typed slot of the model through the base object's accessors. The
 * nested Factory is itself the model. It builds the FactoryContext from itself and creates every
 * instance in NewInstance, passing itself as the model, which is what the private Model property
 * later casts GetFactory() back to. VerificationFormuleEtScripts runs ValidateExpression over the
 * five formula properties and gathers the errors in the caller's container.
 */
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using Sage.Shared.Core;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public sealed partial class RubriqueVersionObject : AlteTra.Velnefen.Main.PaieObject, IRubriqueVersion
	{
		[Serializable()]
		public new sealed partial class Factory : RubriqueVersionModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(RubriqueVersionObject), "IRubriqueVersion")
			{
				// The context wraps this same factory, so the model, the context and the objects
				// created below all share one instance.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// The constructor is private, so this method is the only shown way to create the
				// object, and it always binds the object to this factory.
				return new RubriqueVersionObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(RubriqueVersionModel model) : base(model)
				{
				}
			}
		}

		private RubriqueVersionObject(RubriqueVersionModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdMiseAJourPlanPaie
		{
			// Guid values go through dedicated Guid accessors, while the reference properties
			// below use the untyped GetPropertyValue and a cast.
			get { return this.GuidPropertyValue(this.Model.IdMiseAJourPlanPaieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdMiseAJourPlanPaieProperty, value); }
		}

		public ISousRisque SousRisque
		{
			get { return (ISousRisque) this.GetPropertyValue(this.Model.SousRisqueProperty); }
			set { this.SetPropertyValue(this.Model.SousRisqueProperty, value); }
		}

		public IRubrique Rubrique
		{
			get { return (IRubrique) this.GetPropertyValue(this.Model.RubriqueProperty); }
			set { this.SetPropertyValue(this.Model.RubriqueProperty, value); }
		}

		public IMiseAJourPlanPaie MiseAJourPlanPaie
		{
			get { return (IMiseAJourPlanPaie) this.GetPropertyValue(this.Model.MiseAJourPlanPaieProperty); }
			set { this.SetPropertyValue(this.Model.MiseAJourPlanPaieProperty, value); }
		}

		/// <summary>
		/// Base and the four rate and amount properties hold formula text as strings, and these
		/// five are the ones VerificationFormuleEtScripts checks.
		/// </summary>
		public String Base
		{
			get { return this.StringPropertyValue(this.Model.BaseProperty); }
			set { this.SetStringPropertyValue(this.Model.BaseProperty, value); }
		}

		public String TauxSalarial
		{
			get { return this.StringPropertyValue(this.Model.TauxSalarialProperty); }
			set { this.SetStringPropertyValue(this.Model.TauxSalarialProperty, value); }
		}

		public String MontantSalarial
		{
			get { return this.StringPropertyValue(this.Model.MontantSalarialProperty); }
			set { this.SetStringPropertyValue(this.Model.MontantSalarialProperty, value); }
		}

		public String TauxPatronal
		{
			get { return this.StringPropertyValue(this.Model.TauxPatronalProperty); }
			set { this.SetStringPropertyValue(this.Model.TauxPatronalProperty, value); }
		}

		public String MontantPatronal
		{
			get { return this.StringPropertyValue(this.Model.MontantPatronalProperty); }
			set { this.SetStringPropertyValue(this.Model.MontantPatronalProperty, value); }
		}

		public Guid IdRubrique
		{
			get { return this.GuidPropertyValue(this.Model.IdRubriqueProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdRubriqueProperty, value); }
		}

		/// <summary>
		/// Unlike IdRubrique, this id is nullable; a null stored value unboxes to a
		/// Nullable&lt;Guid&gt; without a value, not to Guid.Empty.
		/// </summary>
		public Nullable<Guid> IdSousRisque
		{
			get { return (Nullable<Guid>) this.GetPropertyValue(this.Model.IdSousRisqueProperty); }
			set { this.SetPropertyValue(this.Model.IdSousRisqueProperty, value); }
		}

		/// <summary>
		/// Checks the base, rate and amount formulas; errors go into the container.
		/// </summary>
		public void VerificationFormuleEtScripts(UbiErrorContainer errors)
		{
			// All five checks write into the one container the caller passed in.
			ValidateExpression(Model.BaseProperty, errors);
			ValidateExpression(Model.TauxSalarialProperty, errors);
			ValidateExpression(Model.MontantSalarialProperty, errors);
			ValidateExpression(Model.TauxPatronalProperty, errors);
			ValidateExpression(Model.MontantPatronalProperty, errors);
		}

		private new RubriqueVersionModel Model
		{
			// The cast holds for objects built by Factory.NewInstance, because Factory derives
			// from RubriqueVersionModel and passes itself as the model.
			get { return (RubriqueVersionModel) this.GetFactory(); }
		}
	}
}
