/*
 * Represents a payroll band with code, label, floor, ceiling and ratio expressions, where floor,
 * ceiling and reference ratio are versioned by plan update. Each of those three goes through a
 * Get/Set pair that reads either the entity field or the current version. On write, that pair
 * creates a version for the thread's current plan update when needed, then copies the value onto
 * the entity if ModifieEntite allows. After the band is added, a first version is built from its
 * current values. The factory context registers rules that validate expressions interactively and
 * refuse deletion of a band still in use, and a commit invalidates the calculation engine's
 * compilation.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public sealed class TrancheObject : PaieObject, ITranche
	{
		private TrancheObject(TrancheModel model, UbiMainManager mainManager) : base(model, mainManager)
		{
			this.ConstructorUserCode();
		}

		public string Code
		{
			get
			{
				return (StringPropertyValue(Model.CodeProperty));
			}
			set
			{
				SetStringPropertyValue(Model.CodeProperty, value);
			}
		}

		public string Libelle
		{
			get
			{
				return (StringPropertyValue(Model.LibelleProperty));
			}
			set
			{
				SetStringPropertyValue(Model.LibelleProperty, value);
			}
		}

		/// <summary>
		/// Direct entity field for the floor; only the delegates in PlancherImplementation and
		/// callers inside this class reach it.
		/// </summary>
		private string PlancherDataAccess
		{
			get
			{
				return (StringPropertyValue(Model.PlancherProperty));
			}
			set
			{
				SetStringPropertyValue(Model.PlancherProperty, value);
			}
		}

		public string Plancher
		{
			get
			{
				return this.PlancherImplementation;
			}
			set
			{
				this.PlancherImplementation = value;
			}
		}

		private string PlafondDataAccess
		{
			get
			{
				return (StringPropertyValue(Model.PlafondProperty));
			}
			set
			{
				SetStringPropertyValue(Model.PlafondProperty, value);
			}
		}

		public string Plafond
		{
			get
			{
				return this.PlafondImplementation;
			}
			set
			{
				this.PlafondImplementation = value;
			}
		}

		/// <summary>
		/// The floor and ceiling ratios are read and written straight on the entity and are not
		/// versioned.
		/// </summary>
		public string RapportPlancher
		{
			get
			{
				return (StringPropertyValue(Model.RapportPlancherProperty));
			}
			set
			{
				SetStringPropertyValue(Model.RapportPlancherProperty, value);
			}
		}

		public string RapportPlafond
		{
			get
			{
				return (StringPropertyValue(Model.RapportPlafondProperty));
			}
			set
			{
				SetStringPropertyValue(Model.RapportPlafondProperty, value);
			}
		}

		private string RapportReferenceDataAccess
		{
			get
			{
				return (StringPropertyValue(Model.RapportReferenceProperty));
			}
			set
			{
				SetStringPropertyValue(Model.RapportReferenceProperty, value);
			}
		}

		public string RapportReference
		{
			get
			{
				return this.RapportReferenceImplementation;
			}
			set
			{
				this.RapportReferenceImplementation = value;
			}
		}

		public ITrancheVersion VersionEnCours
		{
			get
			{
				return this.VersionEnCoursImplementation;
			}
			set
			{
				this.VersionEnCoursImplementation = value;
			}
		}

		public bool EstFiscal
		{
			get
			{
				return (BooleanPropertyValue(Model.EstFiscalProperty));
			}
			set
			{
				SetBooleanPropertyValue(Model.EstFiscalProperty, value);
			}
		}

		public UbiList<ITrancheVersion> Versions
		{
			get
			{
				return (UbiList<ITrancheVersion>)(CollectionPropertyValue(Model.VersionsProperty));
			}
		}

		/// <summary>
		/// Searches the version model's secondary key with this band's id and the given plan update
		/// id, and returns the first matching version.
		/// </summary>
		public ITrancheVersion GetFromVersions(Guid idMiseAJourPlanPaie)
		{
			UbiIndex sk = World.PlanPaieModel.TrancheVersionModel.SecondaryKey;
			return ((ITrancheVersion)(sk.GetFirstThat(MainManagerObject, InstanceId, idMiseAJourPlanPaie)));
		}
#region GeneratedModelAccessors

		private AlteTra.Model.PlanPaie.TrancheModel Model
		{
			get
			{
				return ((AlteTra.Model.PlanPaie.TrancheModel)(GetFactory()));
			}
		}

		private TrancheObject.Factory.FactoryContext FactoryContext
		{
			get
			{
				return ((TrancheObject.Factory.FactoryContext)(GetFactory().Context));
			}
		}

#endregion

		private void ConstructorUserCode()
		{
		}

		public Nullable<bool> ForceSansDecalagePlanPaie
		{
			get
			{
				// Delegates entirely to PaieHelperObject with this band and its main manager.
				return PaieHelperObject.ForceSansDecalagePaie(this, MainManager);
			}
		}

		private string GetPlancher(PaieHelperObject.StringGetterDelegate getterDelegate)
		{
			// When the entity may be accessed, the floor is read from the entity field; otherwise
			// it comes from the current version.
			if (this.AccedeEntite())
			{
				return getterDelegate();
			}
			else
			{
				return VersionEnCours.Plancher;
			}
		}

		private void SetPlancher(PaieHelperObject.StringSetterDelegate setterDelegate, string valueToSet)
		{
			// Mechanisation writes straight to the entity and skips the version and mapper checks.
			if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.Mecanisation)
			{
				setterDelegate(valueToSet);
				return;
			}

			// Runs before any version is created or written, so a refused change leaves the band
			// untouched.
			PlanPaieHelper.CheckCurrentVersionNotFromMapper(this);

			// Example: the current version belongs to plan update A while the thread is on update
			// B, so a new version is created and receives the floor. If both are A, the existing
			// version is overwritten.
			if (VersionEnCours == null || VersionEnCours.MiseAJourPlanPaie != PaieVariablesThread.GetMiseAJourPlanPaieEnCours(this.MainManager))
			{
				this.CreateVersion();
			}
			VersionEnCours.Plancher = valueToSet;

			// The version always receives the value; the entity field follows only when
			// ModifieEntite allows it.
			if (ModifieEntite())
			{
				setterDelegate(valueToSet);
			}
		}

		private string PlancherImplementation
		{
			get
			{
				PaieHelperObject.StringGetterDelegate getterDelegate =
					delegate
					{
						return PlancherDataAccess;
					};

				return this.GetPlancher(getterDelegate);
			}
			set
			{
				PaieHelperObject.StringSetterDelegate setterDelegate =
					delegate(string valueToSet)
					{
		        PlancherDataAccess = valueToSet;
					};

				this.SetPlancher(setterDelegate, value);
			}
		}

		private string GetPlafond(PaieHelperObject.StringGetterDelegate getterDelegate)
		{
			// Same choice as GetPlancher, applied to the ceiling.
			if (this.AccedeEntite())
			{
				return getterDelegate();
			}
			else
			{
				return VersionEnCours.Plafond;
			}
		}

		/// <summary>
		/// Same steps as SetPlancher: direct write in mechanisation, otherwise mapper check,
		/// version for the current plan update, then an optional entity write.
		/// </summary>
		private void SetPlafond(PaieHelperObject.StringSetterDelegate setterDelegate, string valueToSet)
		{
			if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.Mecanisation)
			{
				setterDelegate(valueToSet);
				return;
			}

			PlanPaieHelper.CheckCurrentVersionNotFromMapper(this);

			if (VersionEnCours == null || VersionEnCours.MiseAJourPlanPaie != PaieVariablesThread.GetMiseAJourPlanPaieEnCours(this.MainManager))
			{
				this.CreateVersion();
			}
			VersionEnCours.Plafond = valueToSet;

			if (ModifieEntite())
			{
				setterDelegate(valueToSet);
			}
		}

		private string PlafondImplementation
		{
			get
			{
				PaieHelperObject.StringGetterDelegate getterDelegate =
					delegate
					{
						return PlafondDataAccess;
					};

				return this.GetPlafond(getterDelegate);
			}
			set
			{
				PaieHelperObject.StringSetterDelegate setterDelegate =
					delegate(string valueToSet)
					{
		        PlafondDataAccess = valueToSet;
					};

				this.SetPlafond(setterDelegate, value);
			}
		}

		private string GetRapportReference(PaieHelperObject.StringGetterDelegate getterDelegate)
		{
			// Same choice as GetPlancher, applied to the reference ratio.
			if (this.AccedeEntite())
			{
				return getterDelegate();
			}
			else
			{
				return VersionEnCours.RapportReference;
			}
		}

		/// <summary>
		/// Same steps as SetPlancher, applied to the reference ratio.
		/// </summary>
		private void SetRapportReference(PaieHelperObject.StringSetterDelegate setterDelegate, string valueToSet)
		{
			if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.Mecanisation)
			{
				setterDelegate(valueToSet);
				return;
			}

			PlanPaieHelper.CheckCurrentVersionNotFromMapper(this);

			if (VersionEnCours == null || VersionEnCours.MiseAJourPlanPaie != PaieVariablesThread.GetMiseAJourPlanPaieEnCours(this.MainManager))
			{
				this.CreateVersion();
			}
			VersionEnCours.RapportReference = valueToSet;

			if (ModifieEntite())
			{
				setterDelegate(valueToSet);
			}
		}

		private string RapportReferenceImplementation
		{
			get
			{
				PaieHelperObject.StringGetterDelegate getterDelegate =
					delegate
					{
						return RapportReferenceDataAccess;
					};

				return this.GetRapportReference(getterDelegate);
			}
			set
			{
				PaieHelperObject.StringSetterDelegate setterDelegate =
					delegate(string valueToSet)
					{
		        RapportReferenceDataAccess = valueToSet;
					};

				this.SetRapportReference(setterDelegate, value);
			}
		}

		private ITrancheVersion VersionEnCoursImplementation
		{
			get
			{
				// The current version comes from the base lookup for this band and its main
				// manager.
				return (ITrancheVersion)(GetVersionEnCours(this, MainManager));
			}
			set
			{
				// Stores nothing on the band; it moves the thread's current plan update to the
				// version's one. A null value is dereferenced and throws.
				PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaie);
			}
		}

		#region IEntiteVersions Members

		IVersion IEntiteVersions.VersionEnCours
		{
			get { return this.VersionEnCours; }
			// Casts, so a non-null IVersion that is not an ITrancheVersion throws
			// InvalidCastException.
			set { this.VersionEnCours = (ITrancheVersion)value;	}
		}

		UbiList<IVersion> IEntiteVersions.Versions
		{
			get { return UbiList<IVersion>.Convert(Versions); }
		}

		#endregion

		#region Creation

		/// <summary>
		/// The created version is only linked to this band by id; it is not added to Versions here.
		/// </summary>
		public IVersion CreateVersion(IVersion versionPrecedente)
		{
			ITrancheVersion trancheVersion = MainManager.PlanPaieManager.CreateTrancheVersion();

			trancheVersion.IdTranche = InstanceId;

			return trancheVersion;
		}

		#endregion

		#region ObjectValidation

		/// <summary>
		/// Every expression property of the band is checked, versioned or not, and errors
		/// accumulate in the container.
		/// </summary>
		public void ValidateCompleteExpressions(UbiErrorContainer errors)
		{
			ValidateExpression(Model.PlafondProperty, errors);
			ValidateExpression(Model.PlancherProperty, errors);
			ValidateExpression(Model.RapportPlafondProperty, errors);
			ValidateExpression(Model.RapportPlancherProperty, errors);
			ValidateExpression(Model.RapportReferenceProperty, errors);
		}

		/// <summary>
		/// Prépare et ajoute une ligne de version à la version model. Si l'objet provient du
		/// mecanisateur, la version ne doit pas être ajoutée.Il y aura déjà toutes les versions
		/// des plans de rétablissement
		/// </summary>
		private void AddTrancheVersion()
		{
			if (PaieVariablesThread.TypeTraitement != TypeTraitementEnum.Mecanisation)
			{
				// Only a band with no versions yet gets one, so adding a band that already carries
				// versions leaves them as they are.
				if (Versions.Count == 0)
				{
					ITrancheVersion trancheVersion = MainManager.PlanPaieManager.CreateTrancheVersion();
					trancheVersion.IdTranche = InstanceId;
					// The first version is attached to the plan update returned for a null key.
					trancheVersion.IdMiseAJourPlanPaie = MainManager.PlanPaieManager.GetMiseAJourPlanPaieBySK(null).InstanceId;
					// Values are read through the public properties, so they follow the same
					// entity-or-version choice as any other read.
					trancheVersion.Plancher = Plancher;
					trancheVersion.Plafond = Plafond;
					trancheVersion.RapportReference = RapportReference;
					Versions.Add(trancheVersion);
				}
			}

		}

		public override void AfterAdd()
		{
			this.AddTrancheVersion();
		}

		internal bool ObjetValide(UbiErrorContainer errorContainer)
		{
			// Expressions are checked only in interactive processing; the rule always returns
			// true.
			if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.Interactif)
			{
				this.ValidateCompleteExpressions(errorContainer);
			}

			return true;
		}

		private bool AucunBulletin()
		{
			return MainManagerObject.BulletinsManagerObject.GetFirstBulletinValide(this) == null;
		}

		internal bool ObjetSupprimable(UbiErrorContainer errorContainer)
		{
			// A band used by any valid payslip is refused first; the rubrique check runs only when
			// none is found.
			if (!AucunBulletin())
			{
				errorContainer.AddError(this, String.Empty, MsgErreursVelnefen.SuppressionTrancheUtilisee);
				return false;
			}

			// A band referenced by a rubrique cannot be deleted either; each refusal adds one
			// error and returns false.
			if (MainManager.PlanPaieManager.ExisteRubriqueByIdTranche(this.InstanceId))
			{
				errorContainer.AddError(this, String.Empty, MsgErreursVelnefen.SuppressionTrancheAffectee);
				return false;
			}

			return true;
		}

		#endregion

		protected override void PrepareForCommit(UbiErrorContainer errorContainer)
		{
			// The base preparation runs first, then the calculation engine's compilation is
			// invalidated so it no longer reflects the old band values.
			base.PrepareForCommit(errorContainer);

			MainManager.PlanPaieManager.CalculationEngine.InvalidateCompilation();
		}

		[Serializable()]
		public sealed class Factory : TrancheModel, IMasterDataFactory
		{
			internal Factory(PaieModel model) : base(model, typeof(TrancheObject), "ITranche")
			{
				base.Context = new Factory.FactoryContext(this);
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new TrancheObject(this, mainManager);
			}

			#region Nested type: FactoryContext

			public sealed new class FactoryContext : PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(TrancheModel model) : base(model)
				{
					this.FactoryContextConstructorUserCode();
				}

				public new AlteTra.Model.PlanPaie.TrancheModel Model
				{
					get
					{
						return ((AlteTra.Model.PlanPaie.TrancheModel)(base.Model));
					}
				}

				private void FactoryContextConstructorUserCode()
				{
					// Registers the instance methods as the Valide and Supprimable rules that the
					// base payroll object runs.
					this.AjouteRegleObjet(PaieObject.Factory.FactoryContext.ReglesObjet.Valide, this.ObjetValide);
					this.AjouteRegleObjet(PaieObject.Factory.FactoryContext.ReglesObjet.Supprimable, this.ObjetSupprimable);
				}

				private bool ObjetValide(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
				{
					return ((TrancheObject)paieInstance).ObjetValide(errorContainer);
				}

				private bool ObjetSupprimable(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
				{
					return ((TrancheObject)paieInstance).ObjetSupprimable(errorContainer);
				}
			}

			#endregion
		}
	}
}
