/*
 * Wraps a grid version record whose properties go through descriptors on its GrilleVersionModel,
 * read via the private Model property. Its tranches and results are looked up through secondary
 * key indexes scoped by this version's InstanceId. The nested Factory creates instances and gives
 * itself a FactoryContext, and ValidateCompleteExpressions checks the stored value through the
 * base class.
 */
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public sealed partial class GrilleVersionObject : AlteTra.Velnefen.Main.PaieObject, IGrilleVersion
	{
		/// <summary>
		/// The key is this main manager, this version's InstanceId and both line ids. The ids are
		/// passed as they are, null included, so a result is found by its pair of line ids.
		/// </summary>
		public IGrilleResultat GetFromGrilleResultats(Guid? idGrilleTrancheLigneHorizontale, Guid? idGrilleTrancheLigneVerticale)
		{
			UbiIndex index = World.PlanPaieModel.GrilleResultatModel.SecondaryKey;
			return (IGrilleResultat)index.GetFirstThat(MainManagerObject, InstanceId, idGrilleTrancheLigneHorizontale, idGrilleTrancheLigneVerticale);
		}

		/// <summary>
		/// Here instanceId is the tranche's own id, paired with this version's InstanceId as owner
		/// in the secondary key.
		/// </summary>
		public IGrilleTranche GetFromGrilleTranches(Guid instanceId)
		{
			UbiIndex index = World.PlanPaieModel.GrilleTrancheModel.SecondaryKey;
			return (IGrilleTranche)index.GetFirstThat(MainManagerObject, InstanceId, instanceId);
		}


		public IGrille Grille
		{
			get { return (IGrille)this.GetPropertyValue(this.Model.GrilleProperty); }
			set { this.SetPropertyValue(this.Model.GrilleProperty, value); }
		}

		public UbiList<IGrilleResultat> GrilleResultats
		{
			get { return (UbiList<IGrilleResultat>)this.CollectionPropertyValue(this.Model.GrilleResultatsProperty); }
		}

		public UbiList<IGrilleTranche> GrilleTranches
		{
			get { return (UbiList<IGrilleTranche>)this.CollectionPropertyValue(this.Model.GrilleTranchesProperty); }
		}

		public Guid IdGrille
		{
			get { return this.GuidPropertyValue(this.Model.IdGrilleProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdGrilleProperty, value); }
		}

		public Guid IdMiseAJourPlanPaie
		{
			get { return this.GuidPropertyValue(this.Model.IdMiseAJourPlanPaieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdMiseAJourPlanPaieProperty, value); }
		}

		public UbiVariant Valeur
		{
			get { return (UbiVariant)this.GetPropertyValue(this.Model.ValeurProperty); }
			set { this.SetPropertyValue(this.Model.ValeurProperty, value); }
		}

		/// <summary>
		/// Has no setter, so the domain can only be read through this object.
		/// </summary>
		public long? ValeurDomaine
		{
			get { return this.NullableLongPropertyValue(this.Model.ValeurDomaineProperty); }
		}

		public object ValeurStockee
		{
			get { return this.GetPropertyValue(this.Model.ValeurStockeeProperty); }
			set { this.SetPropertyValue(this.Model.ValeurStockeeProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : GrilleVersionModel
		{
			/// <summary>
			/// Context is assigned after the base constructor, since the FactoryContext is built
			/// from this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(GrilleVersionObject), "IGrilleVersion")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new GrilleVersionObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(GrilleVersionModel model) : base(model)
				{
				}
			}
		}

		private GrilleVersionObject(GrilleVersionModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// This reference and IdMiseAJourPlanPaie are separate model properties, each set on its
		/// own here.
		/// </summary>
		public IMiseAJourPlanPaie MiseAJourPlanPaie
		{
			get { return (IMiseAJourPlanPaie) this.GetPropertyValue(this.Model.MiseAJourPlanPaieProperty); }
			set { this.SetPropertyValue(this.Model.MiseAJourPlanPaieProperty, value); }
		}

		/// <summary>
		/// Checks the stored value expression; errors go into the container.
		/// </summary>
		public void ValidateCompleteExpressions(UbiErrorContainer errors)
		{
			ValidateExpression(Model.ValeurStockeeProperty, errors);
		}

		private new GrilleVersionModel Model
		{
			get { return (GrilleVersionModel) this.GetFactory(); }
		}
	}
}
