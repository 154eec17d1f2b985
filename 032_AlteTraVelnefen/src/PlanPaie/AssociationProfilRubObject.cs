/*
 * Represents the link between a Profil and a Rubrique, whose values change over dated versions.
 * The versions are separate version objects found through the version model's secondary index,
 * keyed by this link's id, a starting plan update id and a start date, and one of them can be held
 * as the current version. Through the period-versions interface, generic code can read and switch
 * the current version, list the versions and create a new one without knowing the concrete type.
 * The nested Factory creates instances and supplies the property descriptors that every accessor
 * reads.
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
	public sealed partial class AssociationProfilRubObject : AlteTra.Velnefen.Main.PaieObject, IAssociationProfilRub
	{
		/// <summary>
		/// Takes the first entry of the version model's SecondaryKey index that matches this link's
		/// InstanceId, then the given start update id, then the start date, in that key order. The
		/// start update id may be null, and the result is cast to the version interface.
		/// </summary>
		public IAssociationProfilRubVersion GetFromVersions(System.Nullable<System.Guid> idMiseAJourPlanPaieDebut, UbiDate dateDebut)
		{
			UbiIndex index = World.PlanPaieModel.AssociationProfilRubVersionModel.SecondaryKey;
			return (IAssociationProfilRubVersion)index.GetFirstThat(MainManagerObject, InstanceId, idMiseAJourPlanPaieDebut, dateDebut);
		}


		AlteTra.Model.PlanPaie.IPeriodeVersion AlteTra.Model.PlanPaie.IEntitePeriodeVersions.VersionEnCours
		{
			get { return this.VersionEnCours; }
			// The value is cast to the concrete version interface, so assigning a period version
			// that belongs to another entity type throws InvalidCastException.
			set { this.VersionEnCours = (IAssociationProfilRubVersion)value; }
		}

		Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IPeriodeVersion> AlteTra.Model.PlanPaie.IEntitePeriodeVersions.Versions
		{
			// Converts the typed versions collection into a list of the base period-version
			// interface, for callers that only know the generic interface.
			get { return Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IPeriodeVersion>.Convert(this.Versions); }
		}
		public AlteTra.Model.PlanPaie.IPeriodeVersion CreatePeriodeVersion()
		{
			// The new version is only linked to this association; its period and values are left to the caller.
			IAssociationProfilRubVersion periodeVersion = MainManager.PlanPaieManager.CreateAssociationProfilRubVersion();
			periodeVersion.IdAssociationProfilRub = InstanceId;
			return periodeVersion;
		}

		[Serializable()]
		public new sealed partial class Factory : AssociationProfilRubModel
		{
			/// <summary>
			/// Passes the concrete type and the interface name to the base model, then builds the
			/// context around this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationProfilRubObject), "IAssociationProfilRub")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationProfilRubObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationProfilRubModel model) : base(model)
				{
				}
			}
		}

		private AssociationProfilRubObject(AssociationProfilRubModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string CodeProfil
		{
			get { return this.StringPropertyValue(this.Model.CodeProfilProperty); }
		}

		public string CodeRubrique
		{
			get { return this.StringPropertyValue(this.Model.CodeRubriqueProperty); }
		}

		/// <summary>
		/// Profil and Rubrique can only be read here. The link is changed through IdProfil and
		/// IdRubrique, which are separate model properties.
		/// </summary>
		public IProfil Profil
		{
			get { return (IProfil) this.GetPropertyValue(this.Model.ProfilProperty); }
		}

		public IRubrique Rubrique
		{
			get { return (IRubrique) this.GetPropertyValue(this.Model.RubriqueProperty); }
		}

		public UbiList<IAssociationProfilRubVersion> Versions
		{
			get { return (UbiList<IAssociationProfilRubVersion>) this.CollectionPropertyValue(this.Model.VersionsProperty); }
		}

		public System.Guid IdProfil
		{
			get { return this.GuidPropertyValue(this.Model.IdProfilProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdProfilProperty, value); }
		}

		public System.Guid IdRubrique
		{
			get { return this.GuidPropertyValue(this.Model.IdRubriqueProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdRubriqueProperty, value); }
		}

		public TypeProfilEnum TypeProfil
		{
			get { return (TypeProfilEnum) this.EnumPropertyValue(this.Model.TypeProfilProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeProfilProperty, value); }
		}

		public IAssociationProfilRubVersion VersionEnCours
		{
			get { return (IAssociationProfilRubVersion) this.GetPropertyValue(this.Model.VersionEnCoursProperty); }
			set { this.SetPropertyValue(this.Model.VersionEnCoursProperty, value); }
		}

		/// <summary>
		/// Casts GetFactory back to the concrete model. This works because NewInstance always hands
		/// this Factory, an AssociationProfilRubModel, to the constructor.
		/// </summary>
		private new AssociationProfilRubModel Model
		{
			get { return (AssociationProfilRubModel) this.GetFactory(); }
		}
	}
}
