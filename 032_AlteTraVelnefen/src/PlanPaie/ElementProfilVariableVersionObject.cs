/*
 * Persisted version of a profile's variable element. It holds the value in three forms (a
 * UbiVariant, a raw stored object, and a read-only domain number) plus validity dates and the plan
 * updates that open and close the version. All properties go through the model obtained from
 * GetFactory(). Instances come only from the nested Factory, because the constructor is private.
 * ValidateCompleteExpressions checks only the stored value as an expression.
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
	public sealed partial class ElementProfilVariableVersionObject : AlteTra.Velnefen.Main.PaieObject, IElementProfilVariableVersion
	{
		public IElementProfilVariable ElementProfilVariable
		{
			// Object form of the linked variable element; IdElementProfilVariable is its
			// identifier slot.
			get { return (IElementProfilVariable)this.GetPropertyValue(this.Model.ElementProfilVariableProperty); }
			set { this.SetPropertyValue(this.Model.ElementProfilVariableProperty, value); }
		}

		public Guid IdElementProfilVariable
		{
			get { return this.GuidPropertyValue(this.Model.IdElementProfilVariableProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdElementProfilVariableProperty, value); }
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

		public UbiVariant Valeur
		{
			// The variant slot is cast directly, so an empty slot reads as null.
			get { return (UbiVariant)this.GetPropertyValue(this.Model.ValeurProperty); }
			set { this.SetPropertyValue(this.Model.ValeurProperty, value); }
		}

		/// <summary>
		/// Read-only here: there is no setter, so this object never assigns the domain.
		/// </summary>
		public long? ValeurDomaine
		{
			get { return this.NullableLongPropertyValue(this.Model.ValeurDomaineProperty); }
		}

		public object ValeurStockee
		{
			// The raw stored value, returned untyped. This is the slot that
			// ValidateCompleteExpressions checks.
			get { return this.GetPropertyValue(this.Model.ValeurStockeeProperty); }
			set { this.SetPropertyValue(this.Model.ValeurStockeeProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : ElementProfilVariableVersionModel
		{
			/// <summary>
			/// Builds the factory from the pay model and then attaches a context bound to itself.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ElementProfilVariableVersionObject), "IElementProfilVariableVersion")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// The only creation path, since the object's constructor is private.
				return new ElementProfilVariableVersionObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ElementProfilVariableVersionModel model) : base(model)
				{
				}
			}
		}

		private ElementProfilVariableVersionObject(ElementProfilVariableVersionModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public IMiseAJourPlanPaie MiseAJourPlanPaieDebut
		{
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
		/// Checks the stored value expression; errors go into the container.
		/// </summary>
		public void ValidateCompleteExpressions(UbiErrorContainer errors)
		{
			// Only the stored value is checked. Valeur and ValeurDomaine are not passed to
			// ValidateExpression.
			ValidateExpression(Model.ValeurStockeeProperty, errors);
		}

		/// <summary>
		/// Typed view of the factory that every accessor relies on.
		/// </summary>
		private new ElementProfilVariableVersionModel Model
		{
			get { return (ElementProfilVariableVersionModel) this.GetFactory(); }
		}
	}
}
