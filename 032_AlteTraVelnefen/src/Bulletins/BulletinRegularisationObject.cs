/*
 * Exposes one payroll regularisation line as a typed object. Each property reads and writes its
 * value through a property descriptor held on the model, and the class declares no instance field.
 * The nested Factory is itself the model: NewInstance passes the factory into the private
 * constructor, and the private Model property casts GetFactory() back to that type to reach the
 * descriptors. The ids and the matching references are separate model properties, each read and
 * set on its own. These cover the bulletin in error, the corrective bulletin, the rubric line in
 * error and the regularisation.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Script;

namespace AlteTra.Velnefen.Bulletins
{
	[Serializable()]
	public sealed partial class BulletinRegularisationObject : AlteTra.Velnefen.Main.PaieObject, IBulletinRegularisation
	{
		[Serializable()]
		public new sealed partial class Factory : BulletinRegularisationModel
		{
			/// <summary>
			/// Registers the factory under the name of the interface the created object implements.
			/// It then gives the factory a context built around itself; this can only happen in the
			/// body, once the base constructor has run and this instance exists.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(BulletinRegularisationObject), "IBulletinRegularisation")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// The constructor is private, so the factory is the only shown way to create the
				// object. The factory passes itself as the model, which is what lets the Model
				// property cast back to BulletinRegularisationModel.
				return new BulletinRegularisationObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(BulletinRegularisationModel model) : base(model)
				{
				}
			}
		}

		private BulletinRegularisationObject(BulletinRegularisationModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdBulletinCorrectif
		{
			get { return this.GuidPropertyValue(this.Model.IdBulletinCorrectifProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdBulletinCorrectifProperty, value); }
		}

		/// <summary>
		/// This is the only nullable id in the class.
		/// BulletinRubriqueObject.GetFromBulletinRegularisations compares against it with a Guid?
		/// key, so an entry whose value here is null is matched by a null key and never by a real
		/// id.
		/// </summary>
		public Guid? IdBulletinRubriqueEnErreur
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdBulletinRubriqueEnErreurProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdBulletinRubriqueEnErreurProperty, value); }
		}

		public decimal Base
		{
			get { return this.DecimalPropertyValue(this.Model.BaseProperty); }
			set { this.SetDecimalPropertyValue(this.Model.BaseProperty, value); }
		}

		public decimal TauxSalarial
		{
			get { return this.DecimalPropertyValue(this.Model.TauxSalarialProperty); }
			set { this.SetDecimalPropertyValue(this.Model.TauxSalarialProperty, value); }
		}

		public decimal TauxPatronal
		{
			get { return this.DecimalPropertyValue(this.Model.TauxPatronalProperty); }
			set { this.SetDecimalPropertyValue(this.Model.TauxPatronalProperty, value); }
		}

		public Guid IdRegularisation
		{
			get { return this.GuidPropertyValue(this.Model.IdRegularisationProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdRegularisationProperty, value); }
		}

		public Guid IdBulletinEnErreur
		{
			get { return this.GuidPropertyValue(this.Model.IdBulletinEnErreurProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdBulletinEnErreurProperty, value); }
		}

		public decimal ValeurSalariale
		{
			get { return this.DecimalPropertyValue(this.Model.ValeurSalarialeProperty); }
			set { this.SetDecimalPropertyValue(this.Model.ValeurSalarialeProperty, value); }
		}

		public decimal ValeurPatronale
		{
			get { return this.DecimalPropertyValue(this.Model.ValeurPatronaleProperty); }
			set { this.SetDecimalPropertyValue(this.Model.ValeurPatronaleProperty, value); }
		}

		public decimal Rnf
		{
			get { return this.DecimalPropertyValue(this.Model.RnfProperty); }
			set { this.SetDecimalPropertyValue(this.Model.RnfProperty, value); }
		}

		public decimal RnfIjss
		{
			get { return this.DecimalPropertyValue(this.Model.RnfIjssProperty); }
			set { this.SetDecimalPropertyValue(this.Model.RnfIjssProperty, value); }
		}

		public decimal TauxPas
		{
			get { return this.DecimalPropertyValue(this.Model.TauxPasProperty); }
			set { this.SetDecimalPropertyValue(this.Model.TauxPasProperty, value); }
		}

		public IBulletin BulletinEnErreur
		{
			get { return (IBulletin) this.GetPropertyValue(this.Model.BulletinEnErreurProperty); }
			set { this.SetPropertyValue(this.Model.BulletinEnErreurProperty, value); }
		}

		public IBulletin BulletinCorrectif
		{
			get { return (IBulletin) this.GetPropertyValue(this.Model.BulletinCorrectifProperty); }
			set { this.SetPropertyValue(this.Model.BulletinCorrectifProperty, value); }
		}

		public IBulletinRubrique BulletinRubriqueEnErreur
		{
			get { return (IBulletinRubrique) this.GetPropertyValue(this.Model.BulletinRubriqueEnErreurProperty); }
			set { this.SetPropertyValue(this.Model.BulletinRubriqueEnErreurProperty, value); }
		}

		public IRegularisation Regularisation
		{
			get { return (IRegularisation) this.GetPropertyValue(this.Model.RegularisationProperty); }
			set { this.SetPropertyValue(this.Model.RegularisationProperty, value); }
		}

		/// <summary>
		/// Hides the base Model with the concrete model type so each accessor can reach its typed
		/// descriptor. The cast relies on GetFactory returning the Factory given at construction,
		/// which is a BulletinRegularisationModel.
		/// </summary>
		private new BulletinRegularisationModel Model
		{
			get { return (BulletinRegularisationModel) this.GetFactory(); }
		}
	}
}
