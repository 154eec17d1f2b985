/*
 * Links a CumulVariable to a sub CumulVariable with a direction in Sens, and keeps dated versions
 * of that link. GetFromVersions finds a version by its start plan update through the version
 * model's secondary key. The explicit IEntitePeriodeVersions members and CreatePeriodeVersion let
 * generic period code read, switch and create versions as IPeriodeVersion values. Codes and linked
 * objects are read-only, while ids and Sens are writable. All of them go through the base
 * PaieObject store using descriptors from the model, the same Factory that built the instance.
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
	public sealed partial class AssociationCumulVariableSousCumulVariableObject : AlteTra.Velnefen.Main.PaieObject, IAssociationCumulVariableSousCumulVariable
	{
		public IAssociationCumulVariableSousCumulVariableVersion GetFromVersions(System.Guid idMiseAJourPlanPaieDebut)
		{
			UbiIndex index = World.PlanPaieModel.AssociationCumulVariableSousCumulVariableVersionModel.SecondaryKey;
			// The key is searched with this association's InstanceId and the start update id. Only
			// the first matching version is returned, cast to the version interface.
			return (IAssociationCumulVariableSousCumulVariableVersion)index.GetFirstThat(MainManagerObject, InstanceId, idMiseAJourPlanPaieDebut);
		}


		AlteTra.Model.PlanPaie.IPeriodeVersion AlteTra.Model.PlanPaie.IEntitePeriodeVersions.VersionEnCours
		{
			get { return this.VersionEnCours; }
			// Assigning a version of another entity type through the interface throws
			// InvalidCastException at this cast, while null is accepted.
			set { this.VersionEnCours = (IAssociationCumulVariableSousCumulVariableVersion)value; }
		}

		Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IPeriodeVersion> AlteTra.Model.PlanPaie.IEntitePeriodeVersions.Versions
		{
			// Converts the typed Versions list to the IPeriodeVersion list type on every read.
			get { return Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IPeriodeVersion>.Convert(this.Versions); }
		}
		public AlteTra.Model.PlanPaie.IPeriodeVersion CreatePeriodeVersion()
		{
			// The new version is only linked to this association; its period and values are left to the caller.
			IAssociationCumulVariableSousCumulVariableVersion periodeVersion = MainManager.PlanPaieManager.CreateAssociationCumulVariableSousCumulVariableVersion();
			periodeVersion.IdAssociationCumulVariableSousCumulVariable = InstanceId;
			return periodeVersion;
		}

		[Serializable()]
		public new sealed partial class Factory : AssociationCumulVariableSousCumulVariableModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationCumulVariableSousCumulVariableObject), "IAssociationCumulVariableSousCumulVariable")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationCumulVariableSousCumulVariableObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationCumulVariableSousCumulVariableModel model) : base(model)
				{
				}
			}
		}

		private AssociationCumulVariableSousCumulVariableObject(AssociationCumulVariableSousCumulVariableModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// The codes and the two CumulVariable objects have no setter; the link is written through
		/// IdCumulVariable and IdSousCumulVariable.
		/// </summary>
		public string CodeCumulVariable
		{
			get { return this.StringPropertyValue(this.Model.CodeCumulVariableProperty); }
		}

		public string CodeSousCumulVariable
		{
			get { return this.StringPropertyValue(this.Model.CodeSousCumulVariableProperty); }
		}

		/// <summary>
		/// SousCumulVariable and CumulVariable share the ICumulVariable type and differ only by
		/// descriptor, so the compiler cannot catch the two being swapped.
		/// </summary>
		public ICumulVariable SousCumulVariable
		{
			get { return (ICumulVariable) this.GetPropertyValue(this.Model.SousCumulVariableProperty); }
		}

		public ICumulVariable CumulVariable
		{
			get { return (ICumulVariable) this.GetPropertyValue(this.Model.CumulVariableProperty); }
		}

		public UbiList<IAssociationCumulVariableSousCumulVariableVersion> Versions
		{
			get { return (UbiList<IAssociationCumulVariableSousCumulVariableVersion>) this.CollectionPropertyValue(this.Model.VersionsProperty); }
		}

		public System.Guid IdCumulVariable
		{
			get { return this.GuidPropertyValue(this.Model.IdCumulVariableProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCumulVariableProperty, value); }
		}

		public System.Guid IdSousCumulVariable
		{
			get { return this.GuidPropertyValue(this.Model.IdSousCumulVariableProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSousCumulVariableProperty, value); }
		}

		public AjoutEnum Sens
		{
			get { return (AjoutEnum) this.EnumPropertyValue(this.Model.SensProperty); }
			set { this.SetEnumPropertyValue(this.Model.SensProperty, value); }
		}

		public IAssociationCumulVariableSousCumulVariableVersion VersionEnCours
		{
			get { return (IAssociationCumulVariableSousCumulVariableVersion) this.GetPropertyValue(this.Model.VersionEnCoursProperty); }
			// Stored apart from Versions, with no check here that the assigned version belongs to
			// that list.
			set { this.SetPropertyValue(this.Model.VersionEnCoursProperty, value); }
		}

		private new AssociationCumulVariableSousCumulVariableModel Model
		{
			// The factory that built the object is its model, so this cast holds for instances
			// from Factory.NewInstance.
			get { return (AssociationCumulVariableSousCumulVariableModel) this.GetFactory(); }
		}
	}
}
