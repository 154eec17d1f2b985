/*
 * Links a CumulVariable to a Variable with a direction in Sens, and keeps a history of dated
 * versions of that link. Through the explicit IEntitePeriodeVersions members, generic period code
 * sees the current version and the version list as IPeriodeVersion values. CreatePeriodeVersion
 * lets that code add new versions. Codes and linked objects are read-only here, while the ids and
 * Sens are writable. Every value goes through the base PaieObject store, with descriptors from the
 * model, which is the Factory that built the instance.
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
	public sealed partial class AssociationCumulVariableObject : AlteTra.Velnefen.Main.PaieObject, IAssociationCumulVariable
	{
		AlteTra.Model.PlanPaie.IPeriodeVersion AlteTra.Model.PlanPaie.IEntitePeriodeVersions.VersionEnCours
		{
			get { return this.VersionEnCours; }
			// The setter casts to IAssociationCumulVariableVersion, so assigning a version of
			// another entity type throws InvalidCastException; null passes through.
			set { this.VersionEnCours = (IAssociationCumulVariableVersion)value; }
		}

		Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IPeriodeVersion> AlteTra.Model.PlanPaie.IEntitePeriodeVersions.Versions
		{
			// For callers of the interface, the typed Versions list is re-typed through
			// UbiList.Convert on every read.
			get { return Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IPeriodeVersion>.Convert(this.Versions); }
		}
		public AlteTra.Model.PlanPaie.IPeriodeVersion CreatePeriodeVersion()
		{
			// The new version is only linked to this association; its period and values are left to the caller.
			IAssociationCumulVariableVersion periodeVersion = MainManager.PlanPaieManager.CreateAssociationCumulVariableVersion();
			// The link is made by id, using InstanceId, rather than by setting the
			// AssociationCumulVariable object reference.
			periodeVersion.IdAssociationCumulVariable = InstanceId;
			return periodeVersion;
		}

		[Serializable()]
		public new sealed partial class Factory : AssociationCumulVariableModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationCumulVariableObject), "IAssociationCumulVariable")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationCumulVariableObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationCumulVariableModel model) : base(model)
				{
				}
			}
		}

		private AssociationCumulVariableObject(AssociationCumulVariableModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// This member and the three below have no setter; the link is written through
		/// IdCumulVariable and IdVariable.
		/// </summary>
		public string CodeCumulVariable
		{
			get { return this.StringPropertyValue(this.Model.CodeCumulVariableProperty); }
		}

		public string CodeVariable
		{
			get { return this.StringPropertyValue(this.Model.CodeVariableProperty); }
		}

		public ICumulVariable CumulVariable
		{
			get { return (ICumulVariable) this.GetPropertyValue(this.Model.CumulVariableProperty); }
		}

		public IVariable Variable
		{
			get { return (IVariable) this.GetPropertyValue(this.Model.VariableProperty); }
		}

		public UbiList<IAssociationCumulVariableVersion> Versions
		{
			get { return (UbiList<IAssociationCumulVariableVersion>) this.CollectionPropertyValue(this.Model.VersionsProperty); }
		}

		public IAssociationCumulVariableVersion GetFromVersions(System.Guid idMiseAJourPlanPaieDebut)
		{
			// Searches the version model's secondary key with this association's InstanceId and
			// the given start update id. GetFirstThat yields a single version, the first match
			// found.
			return (IAssociationCumulVariableVersion)World.PlanPaieModel.AssociationCumulVariableVersionModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idMiseAJourPlanPaieDebut);
		}

		public System.Guid IdCumulVariable
		{
			get { return this.GuidPropertyValue(this.Model.IdCumulVariableProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCumulVariableProperty, value); }
		}

		public System.Guid IdVariable
		{
			get { return this.GuidPropertyValue(this.Model.IdVariableProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdVariableProperty, value); }
		}

		public AjoutEnum Sens
		{
			get { return (AjoutEnum) this.EnumPropertyValue(this.Model.SensProperty); }
			set { this.SetEnumPropertyValue(this.Model.SensProperty, value); }
		}

		public IAssociationCumulVariableVersion VersionEnCours
		{
			get { return (IAssociationCumulVariableVersion) this.GetPropertyValue(this.Model.VersionEnCoursProperty); }
			// VersionEnCours is stored apart from Versions, and nothing here checks that the
			// assigned version is in that list.
			set { this.SetPropertyValue(this.Model.VersionEnCoursProperty, value); }
		}

		private new AssociationCumulVariableModel Model
		{
			get { return (AssociationCumulVariableModel) this.GetFactory(); }
		}
	}
}
