/*
 * A company-specific pay profile whose two values, a company id and a company reference, are not
 * held in fields but read and written through the framework's property store. Each accessor finds
 * its property descriptor by casting GetFactory() to SocieteProfilModel, so every instance must
 * come from a factory of that model. The nested Factory is the only way to build one, through
 * NewInstance, because the constructor is private. The Factory also installs its own
 * FactoryContext when it is constructed.
 */
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Dossier
{
	[Serializable()]
	public sealed partial class SocieteProfilObject : AlteTra.Velnefen.PlanPaie.ProfilObject, ISocieteProfil
	{
		public Guid IdSociete
		{
			get { return this.GuidPropertyValue(((SocieteProfilModel)this.GetFactory()).IdSocieteProperty); }
			// Nothing in this class keeps IdSociete and Societe in step: each setter writes only
			// its own descriptor.
			set { this.SetGuidPropertyValue(((SocieteProfilModel)this.GetFactory()).IdSocieteProperty, value); }
		}

		public ISociete Societe
		{
			get { return (ISociete)this.GetPropertyValue(((SocieteProfilModel)this.GetFactory()).SocieteProperty); }
			set { this.SetPropertyValue(((SocieteProfilModel)this.GetFactory()).SocieteProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : SocieteProfilModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SocieteProfilObject), "ISocieteProfil")
			{
				// The context receives this factory as its model, so it is created only after the
				// base constructor has finished.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// The new object is tied to this factory, which is what makes the
				// SocieteProfilModel casts in the accessors succeed.
				return new SocieteProfilObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.PlanPaie.ProfilObject.Factory.FactoryContext
			{
				internal FactoryContext(SocieteProfilModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so instances come only from Factory.NewInstance.
		/// </summary>
		private SocieteProfilObject(SocieteProfilModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// Typed view of the same factory, hiding the inherited Model.
		/// </summary>
		private new SocieteProfilModel Model
		{
			get { return (SocieteProfilModel) this.GetFactory(); }
		}
	}
}
