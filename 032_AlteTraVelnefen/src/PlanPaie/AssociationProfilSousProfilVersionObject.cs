/*
 * Holds one dated version of a profile-to-sub-profile link: its owning link, a start and an end
 * date, and optional start and end plan update references. Every field is a property slot of the
 * model returned by GetFactory. Each reference is exposed both as a Guid id and as the referenced
 * object, through distinct model properties. The nested Factory creates instances for the
 * framework and supplies the descriptors.
 */
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public sealed partial class AssociationProfilSousProfilVersionObject : AlteTra.Velnefen.Main.PaieObject, IAssociationProfilSousProfilVersion
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationProfilSousProfilVersionModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationProfilSousProfilVersionObject), "IAssociationProfilSousProfilVersion")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationProfilSousProfilVersionObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationProfilSousProfilVersionModel model) : base(model)
				{
				}
			}
		}

		private AssociationProfilSousProfilVersionObject(AssociationProfilSousProfilVersionModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public IAssociationProfilSousProfil AssociationProfilSousProfil
		{
			get { return (IAssociationProfilSousProfil) this.GetPropertyValue(this.Model.AssociationProfilSousProfilProperty); }
			set { this.SetPropertyValue(this.Model.AssociationProfilSousProfilProperty, value); }
		}

		/// <summary>
		/// The owning link's CreatePeriodeVersion fills this id, which is what ties a newly created
		/// version to its link.
		/// </summary>
		public System.Guid IdAssociationProfilSousProfil
		{
			get { return this.GuidPropertyValue(this.Model.IdAssociationProfilSousProfilProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdAssociationProfilSousProfilProperty, value); }
		}

		/// <summary>
		/// Together with the link id and DateDebut, this is the key that the owning link's
		/// GetFromVersions uses to find a version.
		/// </summary>
		public System.Nullable<System.Guid> IdMiseAJourPlanPaieDebut
		{
			// When nothing is stored, unboxing null into Nullable<Guid> gives an empty value, not
			// Guid.Empty.
			get { return (System.Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdMiseAJourPlanPaieDebutProperty); }
			set { this.SetPropertyValue(this.Model.IdMiseAJourPlanPaieDebutProperty, value); }
		}

		public System.Nullable<System.Guid> IdMiseAJourPlanPaieFin
		{
			get { return (System.Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdMiseAJourPlanPaieFinProperty); }
			set { this.SetPropertyValue(this.Model.IdMiseAJourPlanPaieFinProperty, value); }
		}

		/// <summary>
		/// This property and IdMiseAJourPlanPaieDebut are written through different model
		/// properties, so setting one does not set the other here.
		/// </summary>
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
		/// Casts GetFactory back to the concrete model. The cast holds because NewInstance always
		/// passes this Factory.
		/// </summary>
		private new AssociationProfilSousProfilVersionModel Model
		{
			get { return (AssociationProfilSousProfilVersionModel) this.GetFactory(); }
		}
	}
}
