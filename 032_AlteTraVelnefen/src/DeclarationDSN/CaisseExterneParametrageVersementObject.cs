/*
 * Specialises ParametrageVersementObject for an external fund by adding a reference to an
 * ICaisseExterne and its Guid id. Both values live in the base property store, keyed by
 * descriptors of CaisseExterneParametrageVersementModel that are reached by casting GetFactory().
 * The nested Factory is that model and is the only code that builds instances, which is why the
 * cast always succeeds.
 */
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Schema;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class CaisseExterneParametrageVersementObject : AlteTra.Velnefen.DeclarationDSN.ParametrageVersementObject, ICaisseExterneParametrageVersement
	{
		public ICaisseExterne CaisseExterne
		{
			get { return (ICaisseExterne)this.GetPropertyValue(((CaisseExterneParametrageVersementModel)this.GetFactory()).CaisseExterneProperty); }
			set { this.SetPropertyValue(((CaisseExterneParametrageVersementModel)this.GetFactory()).CaisseExterneProperty, value); }
		}

		/// <summary>
		/// The id and the CaisseExterne reference are two separate model properties, and setting
		/// one here does not update the other.
		/// </summary>
		public Guid IdCaisseExterne
		{
			get { return this.GuidPropertyValue(((CaisseExterneParametrageVersementModel)this.GetFactory()).IdCaisseExterneProperty); }
			set { this.SetGuidPropertyValue(((CaisseExterneParametrageVersementModel)this.GetFactory()).IdCaisseExterneProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : CaisseExterneParametrageVersementModel
		{
			/// <summary>
			/// The factory registers this type under ICaisseExterneParametrageVersement, and its
			/// FactoryContext derives from the ParametrageVersementObject context so the context
			/// hierarchy follows the class hierarchy.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CaisseExterneParametrageVersementObject), "ICaisseExterneParametrageVersement")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CaisseExterneParametrageVersementObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDSN.ParametrageVersementObject.Factory.FactoryContext
			{
				internal FactoryContext(CaisseExterneParametrageVersementModel model) : base(model)
				{
				}
			}
		}

		private CaisseExterneParametrageVersementObject(CaisseExterneParametrageVersementModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new CaisseExterneParametrageVersementModel Model
		{
			// This is the same model the property accessors above reach through their own cast of
			// GetFactory().
			get { return (CaisseExterneParametrageVersementModel) this.GetFactory(); }
		}
	}
}
