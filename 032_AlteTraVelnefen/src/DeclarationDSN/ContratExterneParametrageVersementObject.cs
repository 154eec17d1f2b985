/*
 * Specialises ParametrageVersementObject for an external contract by adding a reference to an
 * IContratExterne and its Guid id. Both values are stored in the base property store, keyed by
 * descriptors of ContratExterneParametrageVersementModel that are reached by casting GetFactory().
 * The nested Factory is that model and is the only code that creates instances, so that cast
 * cannot fail.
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
	public sealed partial class ContratExterneParametrageVersementObject : AlteTra.Velnefen.DeclarationDSN.ParametrageVersementObject, IContratExterneParametrageVersement
	{
		public IContratExterne ContratExterne
		{
			get { return (IContratExterne)this.GetPropertyValue(((ContratExterneParametrageVersementModel)this.GetFactory()).ContratExterneProperty); }
			set { this.SetPropertyValue(((ContratExterneParametrageVersementModel)this.GetFactory()).ContratExterneProperty, value); }
		}

		/// <summary>
		/// The Guid id and the ContratExterne reference are separate model properties, and setting
		/// one here leaves the other unchanged.
		/// </summary>
		public Guid IdContratExterne
		{
			get { return this.GuidPropertyValue(((ContratExterneParametrageVersementModel)this.GetFactory()).IdContratExterneProperty); }
			set { this.SetGuidPropertyValue(((ContratExterneParametrageVersementModel)this.GetFactory()).IdContratExterneProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : ContratExterneParametrageVersementModel
		{
			/// <summary>
			/// The factory registers this type under IContratExterneParametrageVersement, and its
			/// context derives from the ParametrageVersementObject factory context, in parallel
			/// with the class hierarchy.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ContratExterneParametrageVersementObject), "IContratExterneParametrageVersement")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ContratExterneParametrageVersementObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDSN.ParametrageVersementObject.Factory.FactoryContext
			{
				internal FactoryContext(ContratExterneParametrageVersementModel model) : base(model)
				{
				}
			}
		}

		private ContratExterneParametrageVersementObject(ContratExterneParametrageVersementModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new ContratExterneParametrageVersementModel Model
		{
			// This resolves the same model that the property accessors above reach through their
			// own casts.
			get { return (ContratExterneParametrageVersementModel) this.GetFactory(); }
		}
	}
}
