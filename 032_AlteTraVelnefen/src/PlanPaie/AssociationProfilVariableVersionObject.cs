/*
 * Holds one dated version of a profile-to-variable link: the owning link, a start and an end date,
 * and optional start and end plan update references. Every field is read and written as a property
 * slot of the model returned by GetFactory. Each reference is available both as a Guid id and as
 * the referenced object, through distinct model properties, so one can be set without the other.
 * The nested Factory creates instances for the framework and supplies the property descriptors.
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
	public sealed partial class AssociationProfilVariableVersionObject : AlteTra.Velnefen.Main.PaieObject, IAssociationProfilVariableVersion
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationProfilVariableVersionModel
		{
			/// <summary>
			/// Registers the concrete type and the interface name with the base model, then builds
			/// the context around this same factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationProfilVariableVersionObject), "IAssociationProfilVariableVersion")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationProfilVariableVersionObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationProfilVariableVersionModel model) : base(model)
				{
				}
			}
		}

		private AssociationProfilVariableVersionObject(AssociationProfilVariableVersionModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public IAssociationProfilVariable AssociationProfilVariable
		{
			get { return (IAssociationProfilVariable) this.GetPropertyValue(this.Model.AssociationProfilVariableProperty); }
			set { this.SetPropertyValue(this.Model.AssociationProfilVariableProperty, value); }
		}

		/// <summary>
		/// Ties this version to its owning link by id. The object form above is stored through a
		/// separate model property.
		/// </summary>
		public System.Guid IdAssociationProfilVariable
		{
			get { return this.GuidPropertyValue(this.Model.IdAssociationProfilVariableProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdAssociationProfilVariableProperty, value); }
		}

		public System.Nullable<System.Guid> IdMiseAJourPlanPaieDebut
		{
			// A stored null unboxes to an empty Nullable<Guid>, so an unset start update reads as
			// no value rather than as Guid.Empty.
			get { return (System.Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdMiseAJourPlanPaieDebutProperty); }
			set { this.SetPropertyValue(this.Model.IdMiseAJourPlanPaieDebutProperty, value); }
		}

		public System.Nullable<System.Guid> IdMiseAJourPlanPaieFin
		{
			// The same null rule applies here. A version with no end update reads as an empty
			// value.
			get { return (System.Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdMiseAJourPlanPaieFinProperty); }
			set { this.SetPropertyValue(this.Model.IdMiseAJourPlanPaieFinProperty, value); }
		}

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

		/// <summary>
		/// DateDebut and DateFin are separate date slots. Nothing in this class checks their order.
		/// </summary>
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
		/// Casts GetFactory back to the concrete model. This holds because NewInstance always hands
		/// this Factory, an AssociationProfilVariableVersionModel, to the constructor.
		/// </summary>
		private new AssociationProfilVariableVersionModel Model
		{
			get { return (AssociationProfilVariableVersionModel) this.GetFactory(); }
		}
	}
}
