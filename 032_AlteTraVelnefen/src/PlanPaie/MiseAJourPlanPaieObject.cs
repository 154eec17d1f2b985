/*
 * Represents a plan update record with a date, two texts and six collections of versions, one per
 * element kind, each with a lookup by version id. Every lookup asks that version model's
 * IdxMiseAJourPlanPaieIndex for the first entry keyed by this main manager, this update's
 * InstanceId and the version's id. A version is therefore found only among those tied to this
 * update. Properties go through descriptors on the MiseAJourPlanPaieModel, read via the private
 * Model property.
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
	public sealed partial class MiseAJourPlanPaieObject : AlteTra.Velnefen.Main.PaieObject, IMiseAJourPlanPaie
	{
		[Serializable()]
		public new sealed partial class Factory : MiseAJourPlanPaieModel
		{
			/// <summary>
			/// Context is assigned after the base constructor, since the FactoryContext is built
			/// from this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(MiseAJourPlanPaieObject), "IMiseAJourPlanPaie")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new MiseAJourPlanPaieObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(MiseAJourPlanPaieModel model) : base(model)
				{
				}
			}
		}

		private MiseAJourPlanPaieObject(MiseAJourPlanPaieModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Read and written as a UbiDate through the base object's date accessors.
		/// </summary>
		public UbiDate Date
		{
			get { return this.DatePropertyValue(this.Model.DateProperty); }
			set { this.SetDatePropertyValue(this.Model.DateProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		public string Description
		{
			get { return this.StringPropertyValue(this.Model.DescriptionProperty); }
			set { this.SetStringPropertyValue(this.Model.DescriptionProperty, value); }
		}

		/// <summary>
		/// The version lists have no setter; they come from collection descriptors and are cast to
		/// their typed form on each read.
		/// </summary>
		public UbiList<IRubriqueVersion> RubriqueVersions
		{
			get { return (UbiList<IRubriqueVersion>) this.CollectionPropertyValue(this.Model.RubriqueVersionsProperty); }
		}

		/// <summary>
		/// Uses the version model's IdxMiseAJourPlanPaieIndex rather than a secondary key, so the
		/// key is the owning update plus the version's instanceId. The first match is cast to
		/// IRubriqueVersion.
		/// </summary>
		public IRubriqueVersion GetFromRubriqueVersions(Guid instanceId)
		{
			return (IRubriqueVersion)World.PlanPaieModel.RubriqueVersionModel.IdxMiseAJourPlanPaieIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		public UbiList<IVariableVersion> VariableVersions
		{
			get { return (UbiList<IVariableVersion>) this.CollectionPropertyValue(this.Model.VariableVersionsProperty); }
		}

		public IVariableVersion GetFromVariableVersions(Guid instanceId)
		{
			// Same index pattern, through the variable version model.
			return (IVariableVersion)World.PlanPaieModel.VariableVersionModel.IdxMiseAJourPlanPaieIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		public UbiList<ITrancheVersion> TrancheVersions
		{
			get { return (UbiList<ITrancheVersion>) this.CollectionPropertyValue(this.Model.TrancheVersionsProperty); }
		}

		public ITrancheVersion GetFromTrancheVersions(Guid instanceId)
		{
			// Same index pattern, with ITrancheVersion as the result type.
			return (ITrancheVersion)World.PlanPaieModel.TrancheVersionModel.IdxMiseAJourPlanPaieIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		public UbiList<ICompteurVersion> CompteurVersions
		{
			get { return (UbiList<ICompteurVersion>) this.CollectionPropertyValue(this.Model.CompteurVersionsProperty); }
		}

		public ICompteurVersion GetFromCompteurVersions(Guid instanceId)
		{
			return (ICompteurVersion)World.PlanPaieModel.CompteurVersionModel.IdxMiseAJourPlanPaieIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		public UbiList<IGrilleVersion> GrilleVersions
		{
			get { return (UbiList<IGrilleVersion>) this.CollectionPropertyValue(this.Model.GrilleVersionsProperty); }
		}

		public IGrilleVersion GetFromGrilleVersions(Guid instanceId)
		{
			// Same pattern, through the grid version model's index.
			return (IGrilleVersion)World.PlanPaieModel.GrilleVersionModel.IdxMiseAJourPlanPaieIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		public UbiList<IRisqueVersion> RisqueVersions
		{
			get { return (UbiList<IRisqueVersion>) this.CollectionPropertyValue(this.Model.RisqueVersionsProperty); }
		}

		public IRisqueVersion GetFromRisqueVersions(Guid instanceId)
		{
			return (IRisqueVersion)World.PlanPaieModel.RisqueVersionModel.IdxMiseAJourPlanPaieIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		public UbiList<ISousRisqueVersion> SousRisqueVersions
		{
			get { return (UbiList<ISousRisqueVersion>) this.CollectionPropertyValue(this.Model.SousRisqueVersionsProperty); }
		}

		public ISousRisqueVersion GetFromSousRisqueVersions(Guid instanceId)
		{
			// Same pattern for the sixth kind, through the SousRisqueVersion model's index.
			return (ISousRisqueVersion)World.PlanPaieModel.SousRisqueVersionModel.IdxMiseAJourPlanPaieIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		/// <summary>
		/// Integer identifier kept alongside the transactable identity; the model does not store it.
		/// </summary>
		public int Id { get; set; }

		/// <summary>
		/// Hides the base Model with the typed factory that every descriptor above comes from.
		/// </summary>
		private new MiseAJourPlanPaieModel Model
		{
			get { return (MiseAJourPlanPaieModel) this.GetFactory(); }
		}
	}
}
