/*
 * Represents one cumul line of a bulletin in the Valdera meta model. Stored values are read and
 * written through property descriptors from the factory model, and behaviour is delegated to a
 * helper built on first use. The nested Factory creates instances through NewInstance, because the
 * constructor is private. The calculation hooks and the static routines all forward to
 * BulletinCumulHelperObject.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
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
	public sealed partial class BulletinCumulObject : AlteTra.Velnefen.Main.PaieObject, IBulletinCumul
	{
		/// <summary>
		/// Forwards both the rubrique and its association to the helper, which holds the logic.
		/// </summary>
		public void AjouteRubrique(IBulletinRubrique bulletinRubrique, IAssociationCumulRub association)
		{
			this.Helper.AjouteRubrique(bulletinRubrique, association);
		}

		public void DebutDuCalcul()
		{
			this.Helper.DebutDuCalcul();
		}

		public void FinDuCalcul()
		{
			this.Helper.FinDuCalcul();
		}


		/// <summary>
		/// The helper is not serialized. After deserialization _helper is null, and the Helper
		/// getter rebuilds it on first access.
		/// </summary>
		[NonSerialized]
		private AlteTra.Model.Bulletins.BulletinCumulHelperObject _helper;
		public AlteTra.Model.Bulletins.BulletinCumulHelperObject Helper
		{
			// Built once per object on first access with this as its owner; later reads return the
			// same helper.
			get { return _helper ?? (_helper = new AlteTra.Model.Bulletins.BulletinCumulHelperObject(this)); }
		}

		[Serializable()]
		public new sealed partial class Factory : BulletinCumulModel
		{
			/// <summary>
			/// Registers the runtime type BulletinCumulObject under the interface name
			/// "IBulletinCumul". The context is created in the body because it needs the already
			/// constructed factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(BulletinCumulObject), "IBulletinCumul")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// The private constructor makes this method the only way to create instances.
				return new BulletinCumulObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(BulletinCumulModel model) : base(model)
				{
				}
			}
		}

		private BulletinCumulObject(BulletinCumulModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Unlike the stored properties, the code comes from the helper rather than from a model
		/// descriptor.
		/// </summary>
		public string CodeCumul
		{
			get { return this.Helper.CodeCumul; }
		}

		public decimal Valeur
		{
			get { return this.DecimalPropertyValue(this.Model.ValeurProperty); }
			set { this.SetDecimalPropertyValue(this.Model.ValeurProperty, value); }
		}

		/// <summary>
		/// ValeurMensuelle, ValeurTrimestrielle and ValeurAnnuelle have no setter, so this class
		/// cannot change them; only Valeur is writable.
		/// </summary>
		public decimal ValeurMensuelle
		{
			get { return this.DecimalPropertyValue(this.Model.ValeurMensuelleProperty); }
		}

		public decimal ValeurTrimestrielle
		{
			get { return this.DecimalPropertyValue(this.Model.ValeurTrimestrielleProperty); }
		}

		public decimal ValeurAnnuelle
		{
			get { return this.DecimalPropertyValue(this.Model.ValeurAnnuelleProperty); }
		}

		public Guid IdBulletin
		{
			get { return this.GuidPropertyValue(this.Model.IdBulletinProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdBulletinProperty, value); }
		}

		public Guid IdCumul
		{
			get { return this.GuidPropertyValue(this.Model.IdCumulProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCumulProperty, value); }
		}

		/// <summary>
		/// The two static wrappers expose the helper's static routines at internal scope without
		/// creating an instance.
		/// </summary>
		internal static decimal ValeurBulletinCumulSelonSens(IBulletinCumul bulletinCumul)
		{
			return BulletinCumulHelperObject.ValeurBulletinCumul_SelonSens(bulletinCumul);
		}

		internal static decimal RecupereRubriquePourAjout(IBulletinRubrique bulletinRubrique, IAssociationCumulRub association)
		{
			return BulletinCumulHelperObject.RecupereRubriquePourAjout(bulletinRubrique, association);
		}

		public decimal Valeur_SelonSens
		{
			get { return this.Helper.Valeur_SelonSens; }
		}

		public ICumul Cumul
		{
			get { return (ICumul) this.GetPropertyValue(this.Model.CumulProperty); }
			set { this.SetPropertyValue(this.Model.CumulProperty, value); }
		}

		public IBulletin Bulletin
		{
			get { return (IBulletin) this.GetPropertyValue(this.Model.BulletinProperty); }
			set { this.SetPropertyValue(this.Model.BulletinProperty, value); }
		}

		/// <summary>
		/// Hides the base Model so that descriptor lookups use BulletinCumulModel. It casts the
		/// factory again on every access.
		/// </summary>
		private new BulletinCumulModel Model
		{
			get { return (BulletinCumulModel) this.GetFactory(); }
		}
	}
}
