/*
 * Represents one variable-cumul line of a bulletin in the Valdera meta model. Its values go
 * through descriptors of BulletinCumulVariableModel, and the calculation hooks forward to a helper
 * built on first use. It follows the same factory pattern as BulletinCumulObject but has no
 * rubrique-adding method, and its code is a stored property rather than a helper value.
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
	public sealed partial class BulletinCumulVariableObject : AlteTra.Velnefen.Main.PaieObject, IBulletinCumulVariable
	{
		/// <summary>
		/// Forwarded unchanged to the helper, as is FinDuCalcul below.
		/// </summary>
		public void DebutDuCalcul()
		{
			this.Helper.DebutDuCalcul();
		}

		public void FinDuCalcul()
		{
			this.Helper.FinDuCalcul();
		}


		/// <summary>
		/// Not serialized. A deserialized object gets a new helper on its first Helper access,
		/// because _helper is null at that point.
		/// </summary>
		[NonSerialized]
		private AlteTra.Model.Bulletins.BulletinCumulVariableHelperObject _helper;
		public AlteTra.Model.Bulletins.BulletinCumulVariableHelperObject Helper
		{
			get { return _helper ?? (_helper = new AlteTra.Model.Bulletins.BulletinCumulVariableHelperObject(this)); }
		}

		[Serializable()]
		public new sealed partial class Factory : BulletinCumulVariableModel
		{
			/// <summary>
			/// Registers BulletinCumulVariableObject under "IBulletinCumulVariable" and builds its
			/// context once the factory exists.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(BulletinCumulVariableObject), "IBulletinCumulVariable")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Instances come only from here, since the constructor is private.
				return new BulletinCumulVariableObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(BulletinCumulVariableModel model) : base(model)
				{
				}
			}
		}

		private BulletinCumulVariableObject(BulletinCumulVariableModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Read-only and stored through the model descriptor, unlike CodeCumul, which the sibling
		/// class takes from its helper.
		/// </summary>
		public string CodeCumulVariable
		{
			get { return this.StringPropertyValue(this.Model.CodeCumulVariableProperty); }
		}

		public decimal Valeur
		{
			get { return this.DecimalPropertyValue(this.Model.ValeurProperty); }
			set { this.SetDecimalPropertyValue(this.Model.ValeurProperty, value); }
		}

		public Guid IdBulletin
		{
			get { return this.GuidPropertyValue(this.Model.IdBulletinProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdBulletinProperty, value); }
		}

		/// <summary>
		/// The id and the CumulVariable reference below use separate descriptors, and nothing in
		/// this class keeps the two in step.
		/// </summary>
		public Guid IdCumulVariable
		{
			get { return this.GuidPropertyValue(this.Model.IdCumulVariableProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCumulVariableProperty, value); }
		}

		public ICumulVariable CumulVariable
		{
			get { return (ICumulVariable) this.GetPropertyValue(this.Model.CumulVariableProperty); }
			set { this.SetPropertyValue(this.Model.CumulVariableProperty, value); }
		}

		public IBulletin Bulletin
		{
			get { return (IBulletin) this.GetPropertyValue(this.Model.BulletinProperty); }
			set { this.SetPropertyValue(this.Model.BulletinProperty, value); }
		}

		/// <summary>
		/// Hides the base Model with BulletinCumulVariableModel by casting the factory on each
		/// access; every property above depends on it.
		/// </summary>
		private new BulletinCumulVariableModel Model
		{
			get { return (BulletinCumulVariableModel) this.GetFactory(); }
		}
	}
}
