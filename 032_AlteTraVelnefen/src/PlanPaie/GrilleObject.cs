/*
 * Represents a two-dimensional grid: horizontal and vertical tranches, comparison operators,
 * tested values and a result value, each in variant, stored and domain form. Properties read or
 * write slots of the GrilleModel returned by GetFactory(). GetFromVersions finds a version through
 * the version model's secondary key, using the grid id and a plan update id. Copying goes to a
 * helper that is built lazily and not serialized. Expression validation walks every version with
 * its tranches and results. CreateVersion makes a version linked only by the grid id.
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
	public sealed partial class GrilleObject : AlteTra.Velnefen.Main.PaieObject, IGrille
	{
		public bool? ForceSansDecalagePlanPaie
		{
			// Answers through PaieHelperObject with this grid and its manager. The bool? result
			// may be null.
			get { return PaieHelperObject.ForceSansDecalagePaie(this, MainManager); }
		}

		public IGrilleVersion GetFromVersions(Guid idMiseAJourPlanPaie)
		{
			// The secondary key is searched with the grid id first, then the plan update id. The
			// arguments must stay in that order.
			UbiIndex index = World.PlanPaieModel.GrilleVersionModel.SecondaryKey;
			// The result of the index lookup is cast straight to IGrilleVersion.
			return (IGrilleVersion)index.GetFirstThat(MainManagerObject, InstanceId, idMiseAJourPlanPaie);
		}


		public string Code
		{
			// Each access casts GetFactory() again rather than going through the Model property;
			// both return the same factory.
			get { return this.StringPropertyValue(((GrilleModel)this.GetFactory()).CodeProperty); }
			set { this.SetStringPropertyValue(((GrilleModel)this.GetFactory()).CodeProperty, value); }
		}

		public string Description
		{
			get { return this.StringPropertyValue(((GrilleModel)this.GetFactory()).DescriptionProperty); }
			set { this.SetStringPropertyValue(((GrilleModel)this.GetFactory()).DescriptionProperty, value); }
		}

		public IGrilleTranche GrilleTrancheHorizontale
		{
			// Read-only: the tranche is exposed without a setter.
			get { return (IGrilleTranche)this.GetPropertyValue(((GrilleModel)this.GetFactory()).GrilleTrancheHorizontaleProperty); }
		}

		public IGrilleTranche GrilleTrancheVerticale
		{
			get { return (IGrilleTranche)this.GetPropertyValue(((GrilleModel)this.GetFactory()).GrilleTrancheVerticaleProperty); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(((GrilleModel)this.GetFactory()).LibelleProperty); }
			set { this.SetStringPropertyValue(((GrilleModel)this.GetFactory()).LibelleProperty, value); }
		}

		public TypeOperateurEnum OperateurHorizontal
		{
			// The enum slot is cast to TypeOperateurEnum on every read.
			get { return (TypeOperateurEnum)this.EnumPropertyValue(((GrilleModel)this.GetFactory()).OperateurHorizontalProperty); }
			set { this.SetEnumPropertyValue(((GrilleModel)this.GetFactory()).OperateurHorizontalProperty, value); }
		}

		public TypeOperateurEnum OperateurVertical
		{
			get { return (TypeOperateurEnum)this.EnumPropertyValue(((GrilleModel)this.GetFactory()).OperateurVerticalProperty); }
			set { this.SetEnumPropertyValue(((GrilleModel)this.GetFactory()).OperateurVerticalProperty, value); }
		}

		public UbiVariant Valeur
		{
			get { return (UbiVariant)this.GetPropertyValue(((GrilleModel)this.GetFactory()).ValeurProperty); }
			set { this.SetPropertyValue(((GrilleModel)this.GetFactory()).ValeurProperty, value); }
		}

		public long? ValeurDomaine
		{
			get { return this.NullableLongPropertyValue(((GrilleModel)this.GetFactory()).ValeurDomaineProperty); }
			set { this.SetLongPropertyValue(((GrilleModel)this.GetFactory()).ValeurDomaineProperty, value); }
		}

		public object ValeurStockee
		{
			get { return this.GetPropertyValue(((GrilleModel)this.GetFactory()).ValeurStockeeProperty); }
			set { this.SetPropertyValue(((GrilleModel)this.GetFactory()).ValeurStockeeProperty, value); }
		}

		public UbiVariant ValeurTesteeHorizontale
		{
			// The tested values come in three forms (variant, domain number and raw stored
			// object), each kept in its own slot.
			get { return (UbiVariant)this.GetPropertyValue(((GrilleModel)this.GetFactory()).ValeurTesteeHorizontaleProperty); }
			set { this.SetPropertyValue(((GrilleModel)this.GetFactory()).ValeurTesteeHorizontaleProperty, value); }
		}

		public long? ValeurTesteeHorizontaleDomaine
		{
			get { return this.NullableLongPropertyValue(((GrilleModel)this.GetFactory()).ValeurTesteeHorizontaleDomaineProperty); }
			set { this.SetLongPropertyValue(((GrilleModel)this.GetFactory()).ValeurTesteeHorizontaleDomaineProperty, value); }
		}

		public object ValeurTesteeHorizontaleStockee
		{
			get { return this.GetPropertyValue(((GrilleModel)this.GetFactory()).ValeurTesteeHorizontaleStockeeProperty); }
			set { this.SetPropertyValue(((GrilleModel)this.GetFactory()).ValeurTesteeHorizontaleStockeeProperty, value); }
		}

		public UbiVariant ValeurTesteeVerticale
		{
			get { return (UbiVariant)this.GetPropertyValue(((GrilleModel)this.GetFactory()).ValeurTesteeVerticaleProperty); }
			set { this.SetPropertyValue(((GrilleModel)this.GetFactory()).ValeurTesteeVerticaleProperty, value); }
		}

		public long? ValeurTesteeVerticaleDomaine
		{
			get { return this.NullableLongPropertyValue(((GrilleModel)this.GetFactory()).ValeurTesteeVerticaleDomaineProperty); }
			set { this.SetLongPropertyValue(((GrilleModel)this.GetFactory()).ValeurTesteeVerticaleDomaineProperty, value); }
		}

		public object ValeurTesteeVerticaleStockee
		{
			get { return this.GetPropertyValue(((GrilleModel)this.GetFactory()).ValeurTesteeVerticaleStockeeProperty); }
			set { this.SetPropertyValue(((GrilleModel)this.GetFactory()).ValeurTesteeVerticaleStockeeProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : GrilleModel
		{
			/// <summary>
			/// Builds the factory from the pay model and then attaches a context bound to itself.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(GrilleObject), "IGrille")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// The only creation path, since the grid's constructor is private.
				return new GrilleObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(GrilleModel model) : base(model)
				{
				}
			}
		}

		private GrilleObject(GrilleModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// Excluded from serialization. After deserialization the field is null and Helper rebuilds
		/// it.
		/// </summary>
		[NonSerialized]
		private AlteTra.Model.PlanPaie.GrilleHelperObject _helper;
		private AlteTra.Model.PlanPaie.GrilleHelperObject Helper
		{
			// Created on first use and then reused for the life of this instance.
			get { return _helper ?? (_helper = new AlteTra.Model.PlanPaie.GrilleHelperObject(this)); }
		}

		/// <summary>
		/// The tranches of the current version: the horizontal one first, then the vertical one.
		/// </summary>
		public UbiList<IGrilleTranche> GrilleTranches
		{
			// Null, not an empty list, when there is no current version.
			get { return this.VersionEnCours == null ? null : this.VersionEnCours.GrilleTranches; }
		}

		public void Recopie(Guid idGrille)
		{
			// The helper built around this grid does the whole job.
			this.Helper.Recopie(idGrille);
		}

		/// <summary>
		/// Checks the expressions of every version of the grid, of its tranches and of its results.
		/// </summary>
		public void ValidateCompleteExpressions(UbiErrorContainer errors)
		{
			// The foreach loops cast each element to the concrete object type, so an element of
			// another class would throw InvalidCastException. For each version, the version is
			// checked first, then its tranches, then its results, all into one container.
			foreach (GrilleVersionObject version in this.Versions)
			{
				version.ValidateCompleteExpressions(errors);
				foreach (GrilleTrancheObject grilleTranche in version.GrilleTranches)
					grilleTranche.ValidateCompleteExpressions(errors);
				foreach (GrilleResultatObject resultat in version.GrilleResultats)
					resultat.ValidateCompleteExpressions(errors);
			}
		}

		/// <summary>
		/// The new version is only linked to this grid; its plan update and values are left to the caller.
		/// </summary>
		public IVersion CreateVersion(IVersion versionPrecedente)
		{
			// Only IdGrille links the new version to this grid. VersionEnCours and Versions are
			// not changed here.
			IGrilleVersion grilleVersion = MainManager.PlanPaieManager.CreateGrilleVersion();
			grilleVersion.IdGrille = InstanceId;
			return grilleVersion;
		}

		private new GrilleModel Model
		{
			// Typed view of the factory, used by the members that do not cast GetFactory()
			// themselves.
			get { return (GrilleModel) this.GetFactory(); }
		}
	}
}
