/*
 * Persisted version of a profile's pay item element. Base, assessment, rates, amounts and label
 * are kept as strings, alongside the regularisation date, the validity dates and the plan updates
 * that open and close the version. Every property reads or writes a slot of the model returned by
 * GetFactory(). Instances come only from the nested Factory, because the constructor is private.
 * ValidateCompleteExpressions runs the inherited expression check on six of these strings and
 * collects the problems in a caller-supplied container.
 */
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public sealed partial class ElementProfilRubVersionObject : AlteTra.Velnefen.Main.PaieObject, IElementProfilRubVersion
	{
		public string Assiette
		{
			// The assessment string is stored like the other values but is not among those
			// ValidateCompleteExpressions checks.
			get { return this.StringPropertyValue(this.Model.AssietteProperty); }
			set { this.SetStringPropertyValue(this.Model.AssietteProperty, value); }
		}

		public string Base
		{
			get { return this.StringPropertyValue(this.Model.BaseProperty); }
			set { this.SetStringPropertyValue(this.Model.BaseProperty, value); }
		}

		/// <summary>
		/// A UbiDate slot, read and written like DateDebut and DateFin.
		/// </summary>
		public UbiDate DateRegularisation
		{
			get { return this.DatePropertyValue(this.Model.DateRegularisationProperty); }
			set { this.SetDatePropertyValue(this.Model.DateRegularisationProperty, value); }
		}

		public IElementProfilRub ElementProfilRub
		{
			// Object form of the linked element; IdElementProfilRub is the separate identifier
			// slot.
			get { return (IElementProfilRub)this.GetPropertyValue(this.Model.ElementProfilRubProperty); }
			set { this.SetPropertyValue(this.Model.ElementProfilRubProperty, value); }
		}

		public Guid IdElementProfilRub
		{
			get { return this.GuidPropertyValue(this.Model.IdElementProfilRubProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdElementProfilRubProperty, value); }
		}

		public Guid? IdMiseAJourPlanPaieDebut
		{
			// Nullable: null when no starting plan update is recorded.
			get { return this.NullableGuidPropertyValue(this.Model.IdMiseAJourPlanPaieDebutProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdMiseAJourPlanPaieDebutProperty, value); }
		}

		public Guid? IdMiseAJourPlanPaieFin
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdMiseAJourPlanPaieFinProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdMiseAJourPlanPaieFinProperty, value); }
		}

		public string Libelle
		{
			// The label is stored as a string and validated as an expression, like the amounts.
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		public string MontantPatronal
		{
			// Employer and employee amounts and rates are separate string slots, each checked on
			// its own by ValidateCompleteExpressions.
			get { return this.StringPropertyValue(this.Model.MontantPatronalProperty); }
			set { this.SetStringPropertyValue(this.Model.MontantPatronalProperty, value); }
		}

		public string MontantSalarial
		{
			get { return this.StringPropertyValue(this.Model.MontantSalarialProperty); }
			set { this.SetStringPropertyValue(this.Model.MontantSalarialProperty, value); }
		}

		public string TauxPatronal
		{
			get { return this.StringPropertyValue(this.Model.TauxPatronalProperty); }
			set { this.SetStringPropertyValue(this.Model.TauxPatronalProperty, value); }
		}

		public string TauxSalarial
		{
			get { return this.StringPropertyValue(this.Model.TauxSalarialProperty); }
			set { this.SetStringPropertyValue(this.Model.TauxSalarialProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : ElementProfilRubVersionModel
		{
			/// <summary>
			/// Builds the factory from the pay model and then gives it a context bound to itself.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ElementProfilRubVersionObject), "IElementProfilRubVersion")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// The only creation path, since the object's constructor is private.
				return new ElementProfilRubVersionObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ElementProfilRubVersionModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so the Factory above is the only creator.
		/// </summary>
		private ElementProfilRubVersionObject(ElementProfilRubVersionModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public IMiseAJourPlanPaie MiseAJourPlanPaieDebut
		{
			// Object form of the starting plan update, next to its identifier slot
			// IdMiseAJourPlanPaieDebut.
			get { return (IMiseAJourPlanPaie) this.GetPropertyValue(this.Model.MiseAJourPlanPaieDebutProperty); }
			set { this.SetPropertyValue(this.Model.MiseAJourPlanPaieDebutProperty, value); }
		}

		public IMiseAJourPlanPaie MiseAJourPlanPaieFin
		{
			get { return (IMiseAJourPlanPaie) this.GetPropertyValue(this.Model.MiseAJourPlanPaieFinProperty); }
			set { this.SetPropertyValue(this.Model.MiseAJourPlanPaieFinProperty, value); }
		}

		public UbiDate DateDebut
		{
			get { return this.DatePropertyValue(this.Model.DateDebutProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutProperty, value); }
		}

		public UbiDate DateFin
		{
			get { return this.DatePropertyValue(this.Model.DateFinProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinProperty, value); }
		}

		/// <summary>
		/// Checks the base, rate, amount and label expressions; errors go into the container.
		/// </summary>
		public void ValidateCompleteExpressions(UbiErrorContainer errors)
		{
			// Each check gets the same container, so errors from all six properties collect
			// together. The order is base, employee rate, employer rate, employer amount, employee
			// amount, label.
			ValidateExpression(Model.BaseProperty, errors);
			ValidateExpression(Model.TauxSalarialProperty, errors);
			ValidateExpression(Model.TauxPatronalProperty, errors);
			ValidateExpression(Model.MontantPatronalProperty, errors);
			ValidateExpression(Model.MontantSalarialProperty, errors);
			ValidateExpression(Model.LibelleProperty, errors);
		}

		/// <summary>
		/// Typed view of the factory. Both the accessors and ValidateCompleteExpressions depend on
		/// its property descriptors.
		/// </summary>
		private new ElementProfilRubVersionModel Model
		{
			get { return (ElementProfilRubVersionModel) this.GetFactory(); }
		}
	}
}
