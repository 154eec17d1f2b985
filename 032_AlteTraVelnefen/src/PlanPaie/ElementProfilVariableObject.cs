/*
 * Represents a payroll element that links a profile to a variable by id and holds a value for that
 * pair, with the value kept in period versions. Reads and writes of Valeur pass through GetValeur
 * and SetValeur. These choose between the entity's own stored value and the current version, based
 * on AccedeEntite, ModifieEntite and the thread-wide processing type in PaieVariablesThread.
 * Setting VersionEnCours stores nothing on this object; it moves the thread's current plan update
 * or effective date instead. The nested Factory builds instances and registers the validation rule
 * for the value expression.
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
	public sealed class ElementProfilVariableObject : PaieObject, IElementProfilVariable
	{
		private ElementProfilVariableObject(ElementProfilVariableModel model, UbiMainManager mainManager) : base(model, mainManager)
		{
			this.ConstructorUserCode();
		}

		public string CodeProfil
		{
			get
			{
				return this.CodeProfilImplementation;
			}
		}

		public TypeProfilEnum TypeProfil
		{
			get
			{
				return ((TypeProfilEnum)(EnumPropertyValue(this.Model.TypeProfilProperty)));
			}
			set
			{
				SetEnumPropertyValue(this.Model.TypeProfilProperty, value);
			}
		}

		public string CodeVariable
		{
			get
			{
				return this.CodeVariableImplementation;
			}
		}

		/// <summary>
		/// Entity-level value built from the variable's domain and the stored part; only the
		/// delegates in ValeurImplementation use it, so callers of Valeur never reach it directly.
		/// </summary>
		private UbiVariant ValeurDataAccess
		{
			get
			{
				return (VariantPropertyValue(ValeurDomaine, ValeurStockee));
			}
			set
			{
				SetVariantPropertyValue(value, Model.ValeurDomaineProperty, Model.ValeurStockeeProperty);
			}
		}

		public UbiVariant Valeur
		{
			get
			{
				return this.ValeurImplementation;
			}
			set
			{
				this.ValeurImplementation = value;
			}
		}

		public object ValeurStockee
		{
			get
			{
				return (VariantValuePropertyValue(ValeurDomaine, Model.ValeurStockeeProperty));
			}
			set
			{
				SetVariantValuePropertyValue(ValeurDomaine, Model.ValeurStockeeProperty, value);
			}
		}

		public Guid IdProfil
		{
			get
			{
				return (GuidPropertyValue(Model.IdProfilProperty));
			}
			set
			{
				SetGuidPropertyValue(Model.IdProfilProperty, value);
			}
		}

		public Guid IdVariable
		{
			get
			{
				return (GuidPropertyValue(Model.IdVariableProperty));
			}
			set
			{
				SetGuidPropertyValue(Model.IdVariableProperty, value);
			}
		}

		public IElementProfilVariableVersion VersionEnCours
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

		/// <summary>
		/// Not stored on this element: it is read from the linked Variable, so ValeurStockee and
		/// ValeurDataAccess interpret the stored value in that variable's domain.
		/// </summary>
		public Nullable<long> ValeurDomaine
		{
			get
			{
				return this.ValeurDomaineImplementation;
			}
		}

		public IVariable Variable
		{
			get
			{
				return ((IVariable)(GetPropertyValue(Model.VariableProperty)));
			}
		}

		public IProfil Profil
		{
			get
			{
				return ((IProfil)(GetPropertyValue(Model.ProfilProperty)));
			}
		}

		public UbiList<IElementProfilVariableVersion> Versions
		{
			get
			{
				return (UbiList<IElementProfilVariableVersion>)(CollectionPropertyValue(Model.VersionsProperty));
			}
		}

		/// <summary>
		/// Searches the version model's secondary key with this element's id, the starting plan
		/// update id and the start date, and returns the first matching version.
		/// </summary>
		public IElementProfilVariableVersion GetFromVersions(Nullable<Guid> idMiseAJourPlanPaieDebut, UbiDate dateDebut)
		{
			UbiIndex sk = World.PlanPaieModel.ElementProfilVariableVersionModel.SecondaryKey;
			return ((IElementProfilVariableVersion)(sk.GetFirstThat(MainManagerObject, InstanceId, idMiseAJourPlanPaieDebut, dateDebut)));
		}
#region GeneratedModelAccessors

		private AlteTra.Model.PlanPaie.ElementProfilVariableModel Model
		{
			get
			{
				return ((AlteTra.Model.PlanPaie.ElementProfilVariableModel)(GetFactory()));
			}
		}

		private ElementProfilVariableObject.Factory.FactoryContext FactoryContext
		{
			get
			{
				return ((ElementProfilVariableObject.Factory.FactoryContext)(GetFactory().Context));
			}
		}

#endregion

		private void ConstructorUserCode()
		{
		}

		/// <summary>
		/// Cache for GetTypeProfil; once filled, later calls return it without reading Profil
		/// again.
		/// </summary>
		private TypeProfilEnum? _typeProfil;

		protected override TypeProfilEnum? GetTypeProfil()
		{
			if (!_typeProfil.HasValue)
			{
				_typeProfil = this.Profil.TypeProfil;
			}
			return _typeProfil.Value;
		}

		#region IEntitePeriodeVersions Members

		/// <summary>
		/// The setter casts, so assigning a non-null IPeriodeVersion that is not an
		/// IElementProfilVariableVersion throws InvalidCastException.
		/// </summary>
		IPeriodeVersion IEntitePeriodeVersions.VersionEnCours
		{
			get { return this.VersionEnCours; }
			set { this.VersionEnCours = (IElementProfilVariableVersion)value; }
		}

		UbiList<IPeriodeVersion> IEntitePeriodeVersions.Versions
		{
			get { return UbiList<IPeriodeVersion>.Convert(Versions); }
		}

        #endregion

        #region Creation

        /// <summary>
        /// The new version is only linked to this element through its id; this method does not add
        /// it to Versions.
        /// </summary>
        public IPeriodeVersion CreatePeriodeVersion()
		{
			IElementProfilVariableVersion elementProfilVariableVersion = MainManager.PlanPaieManager.CreateElementProfilVariableVersion();

			elementProfilVariableVersion.IdElementProfilVariable = this.InstanceId;

			return elementProfilVariableVersion;
		}

		#endregion

		#region ObjectValidation

		public void ValidateCompleteExpressions(UbiErrorContainer errors)
		{
			// With no value or no domain descriptor there is no expression to check, so validation
			// is skipped.
			if (this.Valeur == null || this.Valeur.DomainDescriptor == null)
			{
				return;
			}

			ValidateExpression(Model.ValeurStockeeProperty, errors);
		}

		/// <summary>
		/// Expressions are checked only in interactive processing, and errors go into the
		/// container; the method itself always returns true.
		/// </summary>
		internal bool ValideObjet(UbiErrorContainer errorContainer)
		{
			if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.Interactif)
			{
				this.ValidateCompleteExpressions(errorContainer);
			}

			return true;
		}

		#endregion

		private UbiVariant GetValeur(PaieHelperObject.UbiVariantGetterDelegate getterDelegate)
		{
			// When the entity may be accessed, the value comes from the entity field through the
			// delegate; otherwise it comes from the current version.
			if (this.AccedeEntite())
			{
				return getterDelegate();
			}
			else
			{
				return VersionEnCours.Valeur;
			}
		}

		private void SetValeur(PaieHelperObject.UbiVariantSetterDelegate setterDelegate, UbiVariant valueToSet)
		{
			// In mechanisation the value is written straight to the entity, with no version
			// handling.
			if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.Mecanisation)
			{
				setterDelegate(valueToSet);
				return;
			}
			else if (IsFromMapper && VersionEnCours == null && Valeur == valueToSet && PlanPaieHelper.IsCurrentVersionFromMapper(this))
			{
				return;
			}

			// Writing the same value to the current version again would create or update a version
			// for nothing, so it returns early.
			if (VersionEnCours != null && VersionEnCours.Valeur == valueToSet)
			{
				return;
			}

			// VersionEnCours is dereferenced right after, so this call must leave a current
			// version in place.
			UpdatePeriodeVersion();
			VersionEnCours.Valeur = valueToSet;

			// The entity field is updated only when ModifieEntite allows it, so the version always
			// gets the value but the entity may not.
			if (ModifieEntite())
			{
				setterDelegate(valueToSet);
			}
		}

		private UbiVariant ValeurImplementation
		{
			get
			{
				PaieHelperObject.UbiVariantGetterDelegate getterDelegate =
					delegate
					{
						return ValeurDataAccess;
					};

				return this.GetValeur(getterDelegate);
			}
			set
			{
				PaieHelperObject.UbiVariantSetterDelegate setterDelegate =
					delegate(UbiVariant valueToSet)
					{
		        SetVariantPropertyValue(valueToSet, Model.ValeurDomaineProperty, Model.ValeurStockeeProperty);
					};

				this.SetValeur(setterDelegate, value);
			}
		}
		private string CodeProfilImplementation
		{
			get
			{
				// A missing profile yields null instead of dereferencing Profil.
				if (this.IdProfil == Guid.Empty)
				{
					return null;
				}

				return this.Profil.GetCode();
			}
		}

		private string CodeVariableImplementation
		{
			get
			{
				if (this.IdVariable == Guid.Empty)
				{
					return null;
				}

				return this.Variable.Code;
			}
		}

		private IElementProfilVariableVersion VersionEnCoursImplementation
		{
			get
			{
				return (IElementProfilVariableVersion)this.GetVersionPeriodeEnCours();
			}
			set
			{
				// Plan-payroll profiles move the thread's current plan update; others move the
				// thread's effective date. The value is dereferenced, so null is not accepted.
				if (this.EstProfilPlanPaie())
				{
					PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaieDebut);
				}
				else
				{
					PaieVariablesThread.SetDateEffetEnCours(value.DateDebut);
				}
			}
		}

		private Nullable<long> ValeurDomaineImplementation
		{
			get
			{
				return Variable.ValeurDomaine;
			}
		}

		#region Nested type: Factory

		[Serializable()]
		public sealed class Factory : ElementProfilVariableModel, IUbiExtendedIndirectionFactory, IMasterDataFactory
		{
			internal Factory(PaieModel model) : base(model, typeof(ElementProfilVariableObject), "IElementProfilVariable")
			{
				base.Context = new Factory.FactoryContext(this);
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new ElementProfilVariableObject(this, mainManager);
			}
			#region Nested type: FactoryContext

			public sealed new class FactoryContext : PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ElementProfilVariableModel model) : base(model)
				{
					this.FactoryContextConstructorUserCode();
				}

				public new AlteTra.Model.PlanPaie.ElementProfilVariableModel Model
				{
					get
					{
						return ((AlteTra.Model.PlanPaie.ElementProfilVariableModel)(base.Model));
					}
				}

				private void FactoryContextConstructorUserCode()
				{
					// Hooks the instance-level ValideObjet into the Valide rule so the base
					// payroll object runs it during validation.
					this.AjouteRegleObjet(PaieObject.Factory.FactoryContext.ReglesObjet.Valide, this.ValideObjet);
				}

				private bool ValideObjet(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
				{
					return ((ElementProfilVariableObject)paieInstance).ValideObjet(errorContainer);
				}
			}

			#endregion
		}

		#endregion
	}
}
