/*
 * Stores one record that links a profile (IdProfil) to a counter (IdCompteur) and keeps a set of
 * values for it: ValeurAcquise, ValeurPrise, their Supplementaire variants, DureeDePrise,
 * DelaiDePrise and MoisInitialisation. Reads of these values go either to the record's own stored
 * columns or to the version returned by VersionEnCours, as AccedeEntite decides. Writes from the
 * user interface (TypeTraitement FROMUI) go straight to the column. Other writes first update the
 * current period version and then write the column only when ModifieEntite allows it. The nested
 * Factory doubles as the property model and is the only code that creates instances. Assigning
 * VersionEnCours stores nothing; it only sets thread-wide values in PaieVariablesThread.
 */
using System;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieHelperObject;

namespace AlteTra.Velnefen.PlanPaie
{
    [System.Serializable()]
    public sealed class ElementProfilCompteurObject : PaieObject, IElementProfilCompteur
    {
        /// <summary>
        /// Used only by the setters, as the last condition of their first early-return guard in the
        /// non-UI path.
        /// </summary>
        private bool IsCurrentVersionFromMapper() => PlanPaieHelper.IsCurrentVersionFromMapper(this);

        #region Membres

        #region Class Factory

        /// <summary>
        /// Because the factory derives from ElementProfilCompteurModel, the object that creates
        /// instances is also the property model that the Model property of each instance casts
        /// GetFactory() back to.
        /// </summary>
        [System.Serializable()]
        public sealed class Factory : ElementProfilCompteurModel, IUbiExtendedIndirectionFactory, IMasterDataFactory
        {
            #region Constructeurs
            /// <summary>
            /// Passes the runtime type and the interface name to the base model, then builds a
            /// FactoryContext around itself, so the context's Model refers back to this factory.
            /// </summary>
            internal Factory(PaieModel model)
                : base(model, typeof(ElementProfilCompteurObject), "IElementProfilCompteur")
            {
                this.Context = new FactoryContext(this);
            }
            #endregion

            #region NewInstance
            [System.Diagnostics.DebuggerNonUserCode]
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                // The constructor is private, so instances can only be created here, and each one
                // receives this factory as its model.
                return new ElementProfilCompteurObject(this, mainManager);
            }
            #endregion

            #region Class FactoryContext
            /// <summary>
            /// Carries the model for code that works with the factory's Context; the instance reads
            /// it through its FactoryContext property.
            /// </summary>
            public sealed class FactoryContext : PaieObject.Factory.FactoryContext
            {
                #region Constructeurs
                internal FactoryContext(ElementProfilCompteurModel model)
                    : base(model)
                {
                    // Empty hook that runs after the base context has been initialised.
                    FactoryContextConstructorUserCode();
                }
                #endregion

                #region Model properties
            	/// <summary>
            	/// Hides the base Model with a typed version; the cast holds because the only
            	/// constructor takes an ElementProfilCompteurModel.
            	/// </summary>
            	public new ElementProfilCompteurModel Model
                {
                    [System.Diagnostics.DebuggerNonUserCode()]
            		get { return (ElementProfilCompteurModel)base.Model; }
            	}
                #endregion

                #region UserCode

                private void FactoryContextConstructorUserCode()
                {
                }

                #endregion UserCode

            }
            #endregion
        }
        #endregion

        #region Constructeurs

        /// <summary>
        /// Private, so only Factory.NewInstance can build an instance; ConstructorUserCode runs
        /// after the base constructor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private ElementProfilCompteurObject(ElementProfilCompteurModel model, UbiMainManager mainManager) : base(model, mainManager)
        {
            ConstructorUserCode();
        }
        #endregion


        #region Model properties
        [System.Diagnostics.DebuggerNonUserCode()]
        private ElementProfilCompteurModel Model
	    {
		    // Every property descriptor used below (such as TypeProfilProperty) is read through
		    // this cast of the factory.
		    get { return (ElementProfilCompteurModel) this.GetFactory(); }
	    }
        #endregion

        #region Factory Context properties

        private Factory.FactoryContext FactoryContext
        {
            get
            {
                // Casts the factory's Context to the nested FactoryContext type, the type the
                // Factory constructor creates.
                return (Factory.FactoryContext)GetFactory().Context;
            }
        }
        #endregion

        #endregion

        #region Membres de IElementProfilCompteur

        #region Propriétés "du contexte batch" (blindées avec PaieVariablesThread)

        #region CodeProfil
        /// <summary>
        /// Read-only and computed from IdProfil on each call; it is null while no profile id is
        /// set.
        /// </summary>
        public string CodeProfil
        {
        	get
        	{
                return CodeProfilImplementation;
        	}
        }
        #endregion CodeProfil

        #region TypeProfil
        public TypeProfilEnum TypeProfil
        {
        	get
        	{
        		// Unlike the Valeur properties, TypeProfil is read from and written to the
        		// record's column directly, with no version routing.
        		return (TypeProfilEnum)EnumPropertyValue(this.Model.TypeProfilProperty);
        	}
        	set
        	{
        		SetEnumPropertyValue(this.Model.TypeProfilProperty, value);
        	}
        }
        #endregion TypeProfil

        #region CodeCompteur
        public string CodeCompteur
        {
        	get
        	{
                return CodeCompteurImplementation;
            }
        }
        #endregion CodeCompteur

        #region ValeurAcquise
        /// <summary>
        /// Raw column access that bypasses the version and mode logic; it is reached only through
        /// the delegates built in ValeurAcquiseImplementation.
        /// </summary>
        private string ValeurAcquiseDataAccess
        {
            get
            {
                return StringPropertyValue(this.Model.ValeurAcquiseProperty);
            }
            set
            {
                this.SetStringPropertyValue(this.Model.ValeurAcquiseProperty, value);
            }
        }

        /// <summary>
        /// The public entry point; every read and write passes through GetValeurAcquise and
        /// SetValeurAcquise.
        /// </summary>
        public string ValeurAcquise
        {
            get
            {
                return ValeurAcquiseImplementation;
            }
            set
            {
                ValeurAcquiseImplementation = value;
            }
        }
        #endregion

        #region ValeurPrise
        /// <summary>
        /// Raw column accessor for ValeurPrise, reached only through the delegates in
        /// ValeurPriseImplementation.
        /// </summary>
        private string ValeurPriseDataAccess
        {
            get
            {
                return StringPropertyValue(this.Model.ValeurPriseProperty);
            }
            set
            {
                this.SetStringPropertyValue(this.Model.ValeurPriseProperty, value);
            }
        }

        public string ValeurPrise
        {
            get
            {
                return ValeurPriseImplementation;
            }
            set
            {
                ValeurPriseImplementation = value;
            }
        }
        #endregion

        #region ValeurAcquiseSupplementaire
        /// <summary>
        /// Raw column accessor for ValeurAcquiseSupplementaire, reached only through the delegates
        /// in its Implementation property.
        /// </summary>
        private string ValeurAcquiseSupplementaireDataAccess
        {
            get
            {
                return StringPropertyValue(this.Model.ValeurAcquiseSupplementaireProperty);
            }
            set
            {
                this.SetStringPropertyValue(this.Model.ValeurAcquiseSupplementaireProperty, value);
            }
        }

        public string ValeurAcquiseSupplementaire
        {
            get
            {
                return ValeurAcquiseSupplementaireImplementation;
            }
            set
            {
                ValeurAcquiseSupplementaireImplementation = value;
            }
        }
        #endregion

        #region ValeurPriseSupplementaire
        /// <summary>
        /// Raw column accessor for ValeurPriseSupplementaire, reached only through the delegates in
        /// its Implementation property.
        /// </summary>
        private string ValeurPriseSupplementaireDataAccess
        {
            get
            {
                return StringPropertyValue(this.Model.ValeurPriseSupplementaireProperty);
            }
            set
            {
                this.SetStringPropertyValue(this.Model.ValeurPriseSupplementaireProperty, value);
            }
        }

        public string ValeurPriseSupplementaire
        {
            get
            {
                return ValeurPriseSupplementaireImplementation;
            }
            set
            {
                ValeurPriseSupplementaireImplementation = value;
            }
        }
        #endregion

        #endregion Propriétés "du contexte batch" (blindées avec PaieVariablesThread)

        #region Propriétés "du contexte d'acquisition"

        #region IdProfil
        /// <summary>
        /// Stored directly; Guid.Empty means no profile is linked, which makes CodeProfil return
        /// null without reading Profil.
        /// </summary>
        public System.Guid IdProfil
        {
        	get
        	{
        		return GuidPropertyValue(this.Model.IdProfilProperty);
        	}
        	set
        	{
        		SetGuidPropertyValue(this.Model.IdProfilProperty, value);
        	}
        }
        #endregion IdProfil

        #region IdCompteur
        /// <summary>
        /// Stored directly; Guid.Empty means no counter is linked, which makes CodeCompteur return
        /// null without reading Compteur.
        /// </summary>
        public System.Guid IdCompteur
        {
        	get
        	{
        		return GuidPropertyValue(this.Model.IdCompteurProperty);
        	}
        	set
        	{
        		SetGuidPropertyValue(this.Model.IdCompteurProperty, value);
        	}
        }
        #endregion IdCompteur

        #region DureeDePrise
        /// <summary>
        /// Raw nullable column accessor; SetDureeDePrise also uses it directly to store null from
        /// the UI.
        /// </summary>
        private System.Nullable<int> DureeDePriseDataAccess
        {
            get
            {
                return NullableIntPropertyValue(this.Model.DureeDePriseProperty);
            }
            set
            {
                this.SetIntPropertyValue(this.Model.DureeDePriseProperty, value);
            }
        }

        /// <summary>
        /// Routed through GetDureeDePrise and SetDureeDePrise, like the string values.
        /// </summary>
        public System.Nullable<int> DureeDePrise
        {
            get
            {
                return DureeDePriseImplementation;
            }
            set
            {
                DureeDePriseImplementation = value;
            }
        }
        #endregion

        #region VersionEnCours

        /// <summary>
        /// Reading this returns the version for the current period. Writing to it only sets the
        /// thread-wide period variables, so later reads resolve against that period.
        /// </summary>
        public IElementProfilCompteurVersion VersionEnCours
        {
            get
            {
                return VersionEnCoursImplementation;
            }
            set
            {
                VersionEnCoursImplementation = value;
            }
        }
        #endregion

        #region DelaiDePrise

        /// <summary>
        /// Raw nullable column accessor; SetDelaiDePrise also uses it directly to store null from
        /// the UI.
        /// </summary>
        private System.Nullable<int> DelaiDePriseDataAccess
        {
            get
            {
                return NullableIntPropertyValue(this.Model.DelaiDePriseProperty);
            }
            set
            {
                this.SetIntPropertyValue(this.Model.DelaiDePriseProperty, value);
            }
        }

        public System.Nullable<int> DelaiDePrise
        {
            get
            {
                return DelaiDePriseImplementation;
            }
            set
            {
                DelaiDePriseImplementation = value;
            }
        }
        #endregion

        #region MoisInitialisation
        /// <summary>
        /// Matches MoisInitialisationDataAccess's getter so that GetMoisInitialisation can take it
        /// as a delegate.
        /// </summary>
        private delegate System.Nullable<MoisEnum> NullableMoisEnumGetterDelegate();

        private System.Nullable<MoisEnum> MoisInitialisationDataAccess
        {
            get
            {
                return (MoisEnum?)EnumPropertyValue(this.Model.MoisInitialisationProperty);
            }
            set
            {
                this.SetEnumPropertyValue(this.Model.MoisInitialisationProperty, value);
            }
        }

        /// <summary>
        /// Routed through GetMoisInitialisation and SetMoisInitialisation, like the other tracked
        /// values.
        /// </summary>
        public System.Nullable<MoisEnum> MoisInitialisation
        {
            get
            {
                return MoisInitialisationImplementation;
            }
            set
            {
                MoisInitialisationImplementation = value;
            }
        }
        #endregion

        #region Properties compute

        /// <summary>
        /// Looked up from CompteurProperty on each read; CodeCompteur reads it only when IdCompteur
        /// is not Guid.Empty.
        /// </summary>
        public AlteTra.Model.PlanPaie.ICompteur Compteur
        {
            get
            {
                return (AlteTra.Model.PlanPaie.ICompteur)GetPropertyValue(this.Model.CompteurProperty);
            }
        }

        /// <summary>
        /// Looked up from ProfilProperty on each read; CodeProfil reads it only when IdProfil is
        /// not Guid.Empty.
        /// </summary>
        public AlteTra.Model.PlanPaie.IProfil Profil
        {
            get
            {
                return (AlteTra.Model.PlanPaie.IProfil)GetPropertyValue(this.Model.ProfilProperty);
            }
        }

        #endregion Properties compute

        #endregion Propriétés "du contexte d'acquisition"

        #region Properties Tracking

        #region Versions
        /// <summary>
        /// The collection of period versions held under VersionsProperty;
        /// IEntitePeriodeVersions.Versions exposes it to code that works on any IPeriodeVersion.
        /// </summary>
        public UbiList<IElementProfilCompteurVersion> Versions
        {
        	get
        	{
        		return (UbiList<IElementProfilCompteurVersion>) CollectionPropertyValue(this.Model.VersionsProperty);
        	}
        }
        #endregion Versions

        #region Indexers

        #region GetFromVersions
        /// <summary>
        /// Retourne la version de type ElementProfilCompteurVersion de l'objet ElementProfilCompteur, en 
        /// utilisant l'index secondaire des versions
        /// </summary>
        /// <remarks>voir la propriété implémentée
        /// </remarks>
        public IElementProfilCompteurVersion GetFromVersions(System.Nullable<Guid> idMiseAJourPlanPaieDebut, UbiDate dateDebut)
        {
            // Uses the secondary key of the version model, not the Versions collection, so the
            // lookup goes through the index.
            UbiIndex index = World.PlanPaieModel.ElementProfilCompteurVersionModel.SecondaryKey;
            // Returns the first version that matches this record's InstanceId together with the
            // given start update id, which may be null, and the given start date.
            return (IElementProfilCompteurVersion) index.GetFirstThat(MainManagerObject,InstanceId, idMiseAJourPlanPaieDebut, dateDebut);
        }
        #endregion
        #endregion Indexers

        #endregion Properties Tracking

        #endregion

        #region UserCode

        #region ConstructorUserCode

        private void ConstructorUserCode()
        {
        }
        #endregion ConstructorUserCode
        
        #region BusinessUserCode

        #region AfterCommit
		/// <summary>
		/// Adds nothing to the base commit handling; it only forwards the transaction state.
		/// </summary>
		protected override void AfterCommit(StateEnum transactionState)
		{
			base.AfterCommit(transactionState);
		}
        #endregion AfterCommit

        #region Setteurs et getteurs

        #region CodeProfil
        private string CodeProfilImplementation
        {
            get
            {
                // Guards against an unset profile so that Profil is only read when an id exists.
                if (IdProfil == Guid.Empty)
                {
                    return null;
                }

                return Profil.GetCode();
            }
        }
        #endregion CodeProfil

        #region CodeCompteur
        private string CodeCompteurImplementation
        {
            get
            {
                // Same guard for the counter: an empty IdCompteur gives null instead of reading
                // Compteur.
                if (IdCompteur == Guid.Empty)
                {
                    return null;
                }

                return Compteur.Code;
            }
        }
        #endregion CodeCompteur

        #region VersionEnCours
        private IElementProfilCompteurVersion VersionEnCoursImplementation
        {
            get
            {
                // The version comes from the base GetVersionPeriodeEnCours, which resolves it from
                // the current thread context, and is then cast to the version interface.
                return (IElementProfilCompteurVersion)GetVersionPeriodeEnCours();
            }
            set
            {
                // Définition des variables de threads si nécessaire                
                if (EstProfilPlanPaie())
                {
                    PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaieDebut);
                }
                else
                {
                    PaieVariablesThread.SetDateEffetEnCours(value.DateDebut);
                }
            }
        }
        #endregion

        #region ValeurAcquise

        private string GetValeurAcquise(StringGetterDelegate getterDelegate)
        {
            // When AccedeEntite is true the stored column is returned through the delegate;
            // otherwise the current version's value is returned.
            if (this.AccedeEntite())
            {
                return getterDelegate();
            }
            else
            {
                return VersionEnCours.ValeurAcquise;
            }
        }

        private void SetValeurAcquise(StringSetterDelegate setterDelegate, string valueToSet)
        {
            // UI edits bypass versioning and write the column at once, whatever version is
            // current.
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.FROMUI)
            {
                setterDelegate(valueToSet);
            }            
            else
            {
                // Cas (marginal) où on remet la valeur d'origine de l'objet (valeur charge) via le mapper, tracking instancié, liste des versions non instancié
                if (this.IsFromMapper && this.VersionEnCours == null && this.ValeurAcquise == valueToSet && this.IsCurrentVersionFromMapper())
                {
                    return;
                }

                // Cas où on reset la valeur avec la valeur de la periode en cours (tracking)
                if (this.VersionEnCours != null && this.VersionEnCours.ValeurAcquise == valueToSet)
                {
                    return;
                }

                // Called before the write, so the assignment on the next line goes to the version
                // VersionEnCours returns after the update, not the one read in the guards above.
                this.UpdatePeriodeVersion();
                this.VersionEnCours.ValeurAcquise = valueToSet;

                // The version always receives the new value, but the column is written only when
                // ModifieEntite allows it.
                if (this.ModifieEntite())
                {
                    setterDelegate(valueToSet);
                }
            }
        }

        private string ValeurAcquiseImplementation
        {
            get
            {
                // The anonymous delegates wrap the raw accessor, so the shared get and set logic
                // never names the column itself.
                return GetValeurAcquise(delegate { return ValeurAcquiseDataAccess; });
            }
            set
            {
                SetValeurAcquise(delegate(string valueToSet) { ValeurAcquiseDataAccess = valueToSet; }, value);
            }
        }

        #endregion

        #region ValeurPrise
        private string GetValeurPrise(StringGetterDelegate getterDelegate)
        {
            // Same routing as GetValeurAcquise: the column when AccedeEntite is true, otherwise
            // the current version's ValeurPrise.
            if (this.AccedeEntite())
            {
                return getterDelegate();
            }
            else
            {
                return VersionEnCours.ValeurPrise;
            }
        }

        private void SetValeurPrise(StringSetterDelegate setterDelegate, string valueToSet)
        {
            // Same rules as SetValeurAcquise: UI writes go straight to the column, and other
            // writes are skipped when nothing changes, then go to the version and, if
            // ModifieEntite allows, to the column.
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.FROMUI)
            {
                setterDelegate(valueToSet);
            }            
            else
            {
                // Cas (marginal) où on remet la valeur d'origine de l'objet (valeur charge) via le mapper, tracking instancié, liste des versions non instancié
                if (this.IsFromMapper && this.VersionEnCours == null && this.ValeurPrise == valueToSet && this.IsCurrentVersionFromMapper())
                {
                    return;
                }

                // Cas où on reset la valeur avec la valeur de la periode en cours (tracking)
                if (this.VersionEnCours != null && this.VersionEnCours.ValeurPrise == valueToSet)
                {
                    return;
                }

                // The version is updated before VersionEnCours.ValeurPrise is written, for the
                // same reason as in SetValeurAcquise.
                this.UpdatePeriodeVersion();
                this.VersionEnCours.ValeurPrise = valueToSet;

                if (this.ModifieEntite())
                {
                    setterDelegate(valueToSet);
                }
            }
        }

        private string ValeurPriseImplementation
        {
            get
            {
                // Passes the raw ValeurPriseDataAccess getter to the shared routing method.
                return GetValeurPrise(delegate { return ValeurPriseDataAccess; });
            }
            set
            {
                SetValeurPrise(delegate(string valueToSet) { ValeurPriseDataAccess = valueToSet; }, value);
            }
        }

        #endregion

        #region ValeurAcquiseSupplementaire

        private string GetValeurAcquiseSupplementaire(StringGetterDelegate getterDelegate)
        {
            // Routes a read of ValeurAcquiseSupplementaire to the column or to the current
            // version, depending on AccedeEntite.
            if (this.AccedeEntite())
            {
                return getterDelegate();
            }
            else
            {
                return VersionEnCours.ValeurAcquiseSupplementaire;
            }
        }

        private void SetValeurAcquiseSupplementaire(StringSetterDelegate setterDelegate, string valueToSet)
        {
            // Follows the same sequence as the other string setters, applied to
            // ValeurAcquiseSupplementaire.
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.FROMUI)
            {
                setterDelegate(valueToSet);
            }            
            else
            {
                // Cas (marginal) où on remet la valeur d'origine de l'objet (valeur charge) via le mapper, tracking instancié, liste des versions non instancié
                if (this.IsFromMapper && this.VersionEnCours == null && this.ValeurAcquiseSupplementaire == valueToSet && this.IsCurrentVersionFromMapper())
                {
                    return;
                }

                // Cas où on reset la valeur avec la valeur de la periode en cours (tracking)
                if (this.VersionEnCours != null && this.VersionEnCours.ValeurAcquiseSupplementaire == valueToSet)
                {
                    return;
                }

                // The version is updated before the write so that the value lands on the version
                // current after the update.
                this.UpdatePeriodeVersion();
                this.VersionEnCours.ValeurAcquiseSupplementaire = valueToSet;

                if (this.ModifieEntite())
                {
                    setterDelegate(valueToSet);
                }
            }
        }

        private string ValeurAcquiseSupplementaireImplementation
        {
            get
            {
                // Wraps the raw accessor in delegates for the shared get and set methods.
                return GetValeurAcquiseSupplementaire(delegate { return ValeurAcquiseSupplementaireDataAccess; });
            }
            set
            {
                SetValeurAcquiseSupplementaire(delegate(string valueToSet) { ValeurAcquiseSupplementaireDataAccess = valueToSet; }, value);
            }
        }

        #endregion

        #region ValeurPriseSupplementaire

        private string GetValeurPriseSupplementaire(StringGetterDelegate getterDelegate)
        {
            // Routes a read of ValeurPriseSupplementaire to the column or to the current version,
            // depending on AccedeEntite.
            if (this.AccedeEntite())
            {
                return getterDelegate();
            }
            else
            {
                return VersionEnCours.ValeurPriseSupplementaire;
            }
        }

        private void SetValeurPriseSupplementaire(StringSetterDelegate setterDelegate, string valueToSet)
        {
            // Follows the same sequence as the other string setters, applied to
            // ValeurPriseSupplementaire.
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.FROMUI)
            {
                setterDelegate(valueToSet);
            }            
            else
            {
                // Cas (marginal) où on remet la valeur d'origine de l'objet (valeur charge) via le mapper, tracking instancié, liste des versions non instancié
                if (this.IsFromMapper && this.VersionEnCours == null && this.ValeurPriseSupplementaire == valueToSet && this.IsCurrentVersionFromMapper())
                {
                    return;
                }

                // Cas où on reset la valeur avec la valeur de la periode en cours (tracking)
                if (this.VersionEnCours != null && this.VersionEnCours.ValeurPriseSupplementaire == valueToSet)
                {
                    return;
                }

                // The version is updated before the write so that the value lands on the version
                // current after the update.
                this.UpdatePeriodeVersion();
                this.VersionEnCours.ValeurPriseSupplementaire = valueToSet;

                if (this.ModifieEntite())
                {
                    setterDelegate(valueToSet);
                }
            }
        }

        private string ValeurPriseSupplementaireImplementation
        {
            get
            {
                // Wraps the raw accessor in delegates for the shared get and set methods.
                return GetValeurPriseSupplementaire(delegate { return ValeurPriseSupplementaireDataAccess; });
            }
            set
            {
                SetValeurPriseSupplementaire(delegate(string valueToSet) { ValeurPriseSupplementaireDataAccess = valueToSet; }, value);
            }
        }
        #endregion

        #region DureeDePrise
        /// <summary>
        /// Get Duree de prise
        /// </summary>
        private System.Nullable<int> GetDureeDePrise(NullableInt32GetterDelegate getterDelegate)
        {
            // Same routing as the string values, returning a nullable int from the column or from
            // the current version.
            if (this.AccedeEntite())
            {
                return getterDelegate();
            }
            else
            {
				return VersionEnCours.DureeDePrise;
            }

        }

        /// <summary>
        /// Set Duree de prise
        /// </summary>        
        private void SetDureeDePrise(Int32SetterDelegate setterDelegate, System.Nullable<int> valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.FROMUI)
            {
                // A null DureeDePrise coming from the user interface clears the entity column.
                if (valueToSet.HasValue)
                {
                    setterDelegate(valueToSet.Value);
                }
                else
                {
                    DureeDePriseDataAccess = null;
                }
            }
            else
            {
                // Cas (marginal) où on remet la valeur d'origine de l'objet (valeur charge) via le mapper, tracking instancié, liste des versions non instancié
                if (this.IsFromMapper && this.VersionEnCours == null && this.DureeDePrise == valueToSet && this.IsCurrentVersionFromMapper())
                {
                    return;
                }

                // Cas où on reset la valeur avec la valeur de la periode en cours (tracking)
                if (this.VersionEnCours != null && this.VersionEnCours.DureeDePrise == valueToSet)
                {
                    return;
                }

                // Updates the period version first, then writes the version, then writes the
                // column only if ModifieEntite allows it.
                this.UpdatePeriodeVersion();
                this.VersionEnCours.DureeDePrise = valueToSet;
                
                if (this.ModifieEntite())
                {
                    setterDelegate(valueToSet.Value);
                }
            }
        }

        /// <summary>
        /// Get / Set Duree de prise
        /// </summary>
        private System.Nullable<int> DureeDePriseImplementation
        {
            get
            {
                return GetDureeDePrise(delegate { return DureeDePriseDataAccess; });
            }
            set
            {
                // The lambda's int parameter converts implicitly to int? when it is stored through
                // DureeDePriseDataAccess.
                SetDureeDePrise(delegate(int valueToSet) { DureeDePriseDataAccess = valueToSet; }, value);
            }
        }
        #endregion

        #region Implémentation de IEntitePeriodeVersions

        /// <summary>
        /// Explicit implementation for code that handles any versioned entity. The setter's cast
        /// throws InvalidCastException if a version of another type is assigned.
        /// </summary>
        IPeriodeVersion IEntitePeriodeVersions.VersionEnCours
        {
            get { return VersionEnCours; }
            set { VersionEnCours = (IElementProfilCompteurVersion)value; }
        }

        UbiList<IPeriodeVersion> IEntitePeriodeVersions.Versions
        {
            // Exposes Versions typed as IPeriodeVersion for code that works on any versioned
            // entity.
            get { return UbiList<IPeriodeVersion>.Convert(Versions); }
        }

        /// <summary>
        /// Creates a new version through PlanPaieManager and links it back to this record through
        /// IdElementProfilCompteur. It does not add the version to Versions here.
        /// </summary>
        public IPeriodeVersion CreatePeriodeVersion()
        {
            IElementProfilCompteurVersion newBO = MainManager.PlanPaieManager.CreateElementProfilCompteurVersion();
            newBO.IdElementProfilCompteur = this.InstanceId;
            return newBO;
        }
        #endregion
        #region DelaiDePrise
        /// <summary>
        /// Get Delai de prise
        /// </summary>
        private System.Nullable<int> GetDelaiDePrise(NullableInt32GetterDelegate getterDelegate)
        {
            // Routes a read of DelaiDePrise to the column or to the current version, depending on
            // AccedeEntite.
            if (this.AccedeEntite())
            {
                return getterDelegate();
            }
            else
            {
				return VersionEnCours.DelaiDePrise;
            }

        }

        /// <summary>
        /// Set Delai de prise
        /// </summary>        
        private void SetDelaiDePrise(Int32SetterDelegate setterDelegate, System.Nullable<int> valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.FROMUI)
            {
                // A null DelaiDePrise coming from the user interface clears the entity column.
                if (valueToSet.HasValue)
                {
                    setterDelegate(valueToSet.Value);
                }
                else
                {
                    DelaiDePriseDataAccess = null;
                }
            }
            else
            {
                // Cas (marginal) où on remet la valeur d'origine de l'objet (valeur charge) via le mapper, tracking instancié, liste des versions non instancié
                if (this.IsFromMapper && this.VersionEnCours == null && this.DelaiDePrise == valueToSet && this.IsCurrentVersionFromMapper())
                {
                    return;
                }

                // Cas où on reset la valeur avec la valeur de la periode en cours (tracking)
                if (this.VersionEnCours != null && this.VersionEnCours.DelaiDePrise == valueToSet)
                {
                    return;
                }

                // The version is updated before the write and receives the value first; the column
                // follows only when ModifieEntite allows it.
                this.UpdatePeriodeVersion();
                this.VersionEnCours.DelaiDePrise = valueToSet;
                
                if (this.ModifieEntite())
                {
                    setterDelegate(valueToSet.Value);
                }
            }
        }

        /// <summary>
        /// Get / Set Delai de prise
        /// </summary>
        private System.Nullable<int> DelaiDePriseImplementation
        {
            get
            {
                return GetDelaiDePrise(delegate { return DelaiDePriseDataAccess; });
            }
            set
            {
                // The lambda's int parameter converts implicitly to int? when it is stored through
                // DelaiDePriseDataAccess.
                SetDelaiDePrise(delegate(int valueToSet) { DelaiDePriseDataAccess = valueToSet; }, value);
            }
        }
        #endregion
        #region MoisInitialisation
        /// <summary>
        /// Get Mois d'initialisation
        /// </summary>
        private System.Nullable<MoisEnum> GetMoisInitialisation(NullableMoisEnumGetterDelegate getterDelegate)
        {
            // Returns the stored month or the current version's month, depending on AccedeEntite;
            // the typed delegate declared above makes this possible.
            if (this.AccedeEntite())
            {
                return getterDelegate();
            }
            else
            {
				return VersionEnCours.MoisInitialisation;
            }

        }

        /// <summary>
        /// Set Mois d'initialisation
        /// </summary>        
        private void SetMoisInitialisation(EnumSetterDelegate setterDelegate, System.Nullable<MoisEnum> valueToSet)
        {
            // Unlike the int setters, no null branch is needed here, because the setter delegate
            // takes Enum and can receive null.
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.FROMUI)
            {
                // A null month boxes to a null Enum, which clears the entity column.
                setterDelegate(valueToSet);
            }
            else
            {
                // Cas (marginal) où on remet la valeur d'origine de l'objet (valeur charge) via le mapper, tracking instancié, liste des versions non instancié
                if (this.IsFromMapper && this.VersionEnCours == null && this.MoisInitialisation == valueToSet && this.IsCurrentVersionFromMapper())
                {
                    return;
                }

                // Cas où on reset la valeur avec la valeur de la periode en cours (tracking)
                if (this.VersionEnCours != null && this.VersionEnCours.MoisInitialisation == valueToSet)
                {
                    return;
                }

                // The version is updated before the write so that the value lands on the version
                // current after the update.
                this.UpdatePeriodeVersion();
                this.VersionEnCours.MoisInitialisation = valueToSet;
                
                if (this.ModifieEntite())
                {
                    setterDelegate(valueToSet.Value);
                }
            }
        }

        /// <summary>
        /// Get / Set Mois d'initialisation
        /// </summary>
        private System.Nullable<MoisEnum> MoisInitialisationImplementation
        {
            get
            {
                return GetMoisInitialisation(delegate { return MoisInitialisationDataAccess; });
            }
            set
            {
                // The value is boxed to Enum for the delegate, and the lambda casts it back to
                // MoisEnum? before storing it.
                SetMoisInitialisation(delegate(Enum valueToSet) { MoisInitialisationDataAccess = (MoisEnum?)valueToSet; }, value);
            }
        }
        #endregion
        #endregion Setteurs et getteurs


        #endregion BusinessUserCode

        #endregion UserCode

    }
}
