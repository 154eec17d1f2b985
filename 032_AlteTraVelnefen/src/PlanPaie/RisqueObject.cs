/*
 * Represents a risk that has versions. It holds the current version, the list of all versions and
 * sub-risk versions, and display and printing flags. It implements IEntiteVersions explicitly, so
 * generic version code works with IVersion while the public members keep the typed IRisqueVersion.
 * Lookups go straight to the version models' secondary key indexes, with this risk's InstanceId as
 * the first key. GetSousRisques filters the manager's full list with a query string. CreateVersion
 * and DeleteAllVersions are the entry points for adding and removing versions.
 */
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public sealed partial class RisqueObject : AlteTra.Velnefen.Main.PaieObject, IRisque
	{
		/// <summary>
		/// Computed on every read by the shared helper from this object and its manager; there is
		/// no setter and no stored slot.
		/// </summary>
		public bool? ForceSansDecalagePlanPaie
		{
			get { return PaieHelperObject.ForceSansDecalagePaie(this, MainManager); }
		}

		/// <summary>
		/// Queries the sub-risk version index with this risk's InstanceId first and the caller's
		/// idRisque second.
		/// </summary>
		public ISousRisqueVersion GetFromSousRisqueVersions(Guid idRisque)
		{
			UbiIndex index = World.PlanPaieModel.SousRisqueVersionModel.SecondaryKey;
			return (ISousRisqueVersion)index.GetFirstThat(MainManagerObject, InstanceId, idRisque);
		}


		/// <summary>
		/// Deletes every instance held through the Versions relation in a single bulk call, not one
		/// by one.
		/// </summary>
		public void DeleteAllVersions()
		{
			BulkDeleteRelatedInstances(this.Model.VersionsProperty);
		}

		/// <summary>
		/// Explicit implementation for generic version code. The setter casts to IRisqueVersion, so
		/// passing a version of another entity type throws InvalidCastException.
		/// </summary>
		AlteTra.Model.PlanPaie.IVersion AlteTra.Model.PlanPaie.IEntiteVersions.VersionEnCours
		{
			get { return this.VersionEnCours; }
			set { this.VersionEnCours = (IRisqueVersion)value; }
		}

		/// <summary>
		/// Wraps the typed Versions list as a list of IVersion through UbiList.Convert, so the
		/// interface never sees the concrete version type.
		/// </summary>
		Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IVersion> AlteTra.Model.PlanPaie.IEntiteVersions.Versions
		{
			get { return Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IVersion>.Convert(this.Versions); }
		}

		[Serializable()]
		public new sealed partial class Factory : RisqueModel
		{
			/// <summary>
			/// Registers RisqueObject under IRisque and attaches a context built from this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(RisqueObject), "IRisque")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new RisqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(RisqueModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so instances only come from Factory.NewInstance.
		/// </summary>
		private RisqueObject(RisqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public String Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public String Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		public bool AffichageDetailCadre
		{
			get { return this.BooleanPropertyValue(this.Model.AffichageDetailCadreProperty); }
			set { this.SetBooleanPropertyValue(this.Model.AffichageDetailCadreProperty, value); }
		}

		public bool AffichageDetailNonCadre
		{
			get { return this.BooleanPropertyValue(this.Model.AffichageDetailNonCadreProperty); }
			set { this.SetBooleanPropertyValue(this.Model.AffichageDetailNonCadreProperty, value); }
		}

		public bool ImpressionBase
		{
			get { return this.BooleanPropertyValue(this.Model.ImpressionBaseProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ImpressionBaseProperty, value); }
		}

		public bool ImpressionTauxSalarial
		{
			get { return this.BooleanPropertyValue(this.Model.ImpressionTauxSalarialProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ImpressionTauxSalarialProperty, value); }
		}

		/// <summary>
		/// The typed current version. The IEntiteVersions.VersionEnCours member above reads and
		/// writes this same property.
		/// </summary>
		public IRisqueVersion VersionEnCours
		{
			get { return (IRisqueVersion) this.GetPropertyValue(this.Model.VersionEnCoursProperty); }
			set { this.SetPropertyValue(this.Model.VersionEnCoursProperty, value); }
		}

		public bool ImpressionTauxPatronal
		{
			get { return this.BooleanPropertyValue(this.Model.ImpressionTauxPatronalProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ImpressionTauxPatronalProperty, value); }
		}

		public bool EstFiscal
		{
			get { return this.BooleanPropertyValue(this.Model.EstFiscalProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EstFiscalProperty, value); }
		}

		public UbiList<IRisqueVersion> Versions
		{
			get { return (UbiList<IRisqueVersion>) this.CollectionPropertyValue(this.Model.VersionsProperty); }
		}

		/// <summary>
		/// Keys in order: this risk's InstanceId, then the plan update id. The first match is cast
		/// to IRisqueVersion.
		/// </summary>
		public IRisqueVersion GetFromVersions(Guid idMiseAJourPlanPaie)
		{
			return (IRisqueVersion)World.PlanPaieModel.RisqueVersionModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idMiseAJourPlanPaie);
		}

		public UbiList<ISousRisqueVersion> SousRisqueVersions
		{
			get { return (UbiList<ISousRisqueVersion>) this.CollectionPropertyValue(this.Model.SousRisqueVersionsProperty); }
		}

		/// <summary>
		/// The sub-risks attached to this risk.
		/// </summary>
		public UbiList<ISousRisque> GetSousRisques()
		{
			// Builds a filter text of the form "IdRisque = " followed by InstanceId, formatted as
			// a constant by UbiGuid's default domain. The filter is applied to every sub-risk the
			// manager returns.
			return MainManager.PlanPaieManager.GetAllSousRisques().SuchThat("IdRisque = " + UbiGuid.DefaultDomain.FormatConstant(InstanceId));
		}

		/// <summary>
		/// The new version is only linked to this risk; its plan update and values are left to the caller.
		/// </summary>
		public IVersion CreateVersion(IVersion versionPrecedente)
		{
			// The manager creates the version, and the link to this risk is made by id alone; the
			// Risque object reference is not assigned here.
			IRisqueVersion risqueVersion = MainManager.PlanPaieManager.CreateRisqueVersion();
			risqueVersion.IdRisque = InstanceId;
			return risqueVersion;
		}

		private new RisqueModel Model
		{
			get { return (RisqueModel) this.GetFactory(); }
		}
	}
}
