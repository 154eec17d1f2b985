/*
 * Represents the link between a profile and a sub-profile, with a priority and a profile type for
 * each side, whose values change over dated versions. The versions are separate objects found
 * through the version model's secondary index, keyed by this link's id, a starting plan update id
 * and a start date, and one of them can be held as the current version. The period-versions
 * interface lets generic code read or switch the current version, list all versions and create a
 * new one. The nested Factory creates instances and provides the property descriptors that each
 * accessor reads through GetFactory.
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
	public sealed partial class AssociationProfilSousProfilObject : AlteTra.Velnefen.Main.PaieObject, IAssociationProfilSousProfil
	{
		/// <summary>
		/// Returns the first entry of the version model's SecondaryKey index that matches this
		/// link's InstanceId, then the given start update id, which may be null, then the start
		/// date, in that key order, cast to the version interface.
		/// </summary>
		public IAssociationProfilSousProfilVersion GetFromVersions(System.Nullable<System.Guid> idMiseAJourPlanPaieDebut, UbiDate dateDebut)
		{
			UbiIndex index = World.PlanPaieModel.AssociationProfilSousProfilVersionModel.SecondaryKey;
			return (IAssociationProfilSousProfilVersion)index.GetFirstThat(MainManagerObject, InstanceId, idMiseAJourPlanPaieDebut, dateDebut);
		}


		AlteTra.Model.PlanPaie.IPeriodeVersion AlteTra.Model.PlanPaie.IEntitePeriodeVersions.VersionEnCours
		{
			get { return this.VersionEnCours; }
			// The assigned value is cast to IAssociationProfilSousProfilVersion, so a period
			// version of any other entity type throws InvalidCastException.
			set { this.VersionEnCours = (IAssociationProfilSousProfilVersion)value; }
		}

		Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IPeriodeVersion> AlteTra.Model.PlanPaie.IEntitePeriodeVersions.Versions
		{
			// Converts the typed versions collection into a list of the base period-version
			// interface, for generic callers.
			get { return Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IPeriodeVersion>.Convert(this.Versions); }
		}
		public AlteTra.Model.PlanPaie.IPeriodeVersion CreatePeriodeVersion()
		{
			// The new version is only linked to this association; its period and values are left to the caller.
			IAssociationProfilSousProfilVersion periodeVersion = MainManager.PlanPaieManager.CreateAssociationProfilSousProfilVersion();
			periodeVersion.IdAssociationProfilSousProfil = InstanceId;
			return periodeVersion;
		}

		[Serializable()]
		public new sealed partial class Factory : AssociationProfilSousProfilModel
		{
			/// <summary>
			/// Passes the concrete type and the interface name to the base model, then attaches a
			/// context built on this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationProfilSousProfilObject), "IAssociationProfilSousProfil")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationProfilSousProfilObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationProfilSousProfilModel model) : base(model)
				{
				}
			}
		}

		private AssociationProfilSousProfilObject(AssociationProfilSousProfilModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string CodeProfil
		{
			get { return this.StringPropertyValue(this.Model.CodeProfilProperty); }
		}

		public string CodeSousProfil
		{
			get { return this.StringPropertyValue(this.Model.CodeSousProfilProperty); }
		}

		public IProfil Profil
		{
			get { return (IProfil) this.GetPropertyValue(this.Model.ProfilProperty); }
		}

		/// <summary>
		/// Typed as IProfilModele, unlike Profil, which is an IProfil. It is read-only and follows
		/// IdSousProfil.
		/// </summary>
		public IProfilModele SousProfil
		{
			get { return (IProfilModele) this.GetPropertyValue(this.Model.SousProfilProperty); }
		}

		public UbiList<IAssociationProfilSousProfilVersion> Versions
		{
			get { return (UbiList<IAssociationProfilSousProfilVersion>) this.CollectionPropertyValue(this.Model.VersionsProperty); }
		}

		public System.Guid IdProfil
		{
			get { return this.GuidPropertyValue(this.Model.IdProfilProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdProfilProperty, value); }
		}

		public System.Guid IdSousProfil
		{
			get { return this.GuidPropertyValue(this.Model.IdSousProfilProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSousProfilProperty, value); }
		}

		public int Priorite
		{
			get { return this.IntPropertyValue(this.Model.PrioriteProperty); }
			set { this.SetIntPropertyValue(this.Model.PrioriteProperty, value); }
		}

		public TypeProfilEnum TypeProfil
		{
			get { return (TypeProfilEnum) this.EnumPropertyValue(this.Model.TypeProfilProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeProfilProperty, value); }
		}

		/// <summary>
		/// Uses the same enum as TypeProfil but is a separate stored property, so the profile and
		/// the sub-profile each keep their own type.
		/// </summary>
		public TypeProfilEnum TypeSousProfil
		{
			get { return (TypeProfilEnum) this.EnumPropertyValue(this.Model.TypeSousProfilProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeSousProfilProperty, value); }
		}

		public IAssociationProfilSousProfilVersion VersionEnCours
		{
			get { return (IAssociationProfilSousProfilVersion) this.GetPropertyValue(this.Model.VersionEnCoursProperty); }
			set { this.SetPropertyValue(this.Model.VersionEnCoursProperty, value); }
		}

		/// <summary>
		/// Casts GetFactory back to the concrete model. This holds because NewInstance always
		/// passes this Factory, which derives from AssociationProfilSousProfilModel.
		/// </summary>
		private new AssociationProfilSousProfilModel Model
		{
			get { return (AssociationProfilSousProfilModel) this.GetFactory(); }
		}
	}
}
