/*
 * Represents a pay-plan element that links one profile to one rubric and holds its calculation
 * fields: base, salary and employer rates and amounts, regularisation date, assiette and label.
 * Each versioned public property goes through a private *Implementation property, which calls a
 * Get/Set pair. Reads return the entity's own stored value when AccedeEntite() is true, and
 * otherwise the matching field of the current period version. Writes update the current version,
 * after UpdatePeriodeVersion, and also copy to entity storage when ModifieEntite() is true. The
 * nested Factory builds instances and owns a typed FactoryContext.
 */
using AlteTra.Model.Main;
using System;
using System.Text;
using AlteTra.Velnefen.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using AlteTra.CalculsDADSU;
using Valdera.Kernel.Core;
using AlteTra.Orchestra.Model;
using System.Data.SqlTypes;
using Valdera.Kernel.Collections;
using AlteTra.Model;
using AlteTra.HelperSystem.Model;
using Valdera.Kernel.Security;
using AlteTra.HelperSystem;
using Valdera.Kernel;
using static AlteTra.Model.Main.PaieHelperObject;
using Getter = AlteTra.Model.Main.PaieHelperObject.UbiDateGetterDelegate;

namespace AlteTra.Velnefen.PlanPaie
{
    /// <summary>
    /// Pay-plan element tying a profile to a rubric. It implements IEntitePeriodeVersions so that
    /// generic period-version code can read and set its current version and list its versions
    /// without knowing the concrete version type.
    /// </summary>
    [Serializable]
    public sealed class ElementProfilRubObject : PaieObject
                                                , IElementProfilRub
                                                , IEntitePeriodeVersions
    {
        /// <summary>
        /// Cache for GetTypeProfil. It is filled from Profil.TypeProfil on the first call and then
        /// returned on later calls without reading the profile again.
        /// </summary>
        private TypeProfilEnum ? _typeProfil;
        /// <summary>
        /// Private so that instances are created through Factory.NewInstance, which passes the
        /// factory itself as the model.
        /// </summary>
        private ElementProfilRubObject(ElementProfilRubModel model, UbiMainManager mainManager) : base(model, mainManager)
        {
            ConstructorUserCode();
        }

        #region Default Implementation - Do not modify

        #region IElementProfilRub members

        /// <summary>
        /// Not versioned. It is derived from the linked profile and is null when no profile id is
        /// set.
        /// </summary>
        public string CodeProfil
        {
            get{return CodeProfilImplementation;}
        }

        /// <summary>
        /// Read and written directly on the entity's enum property, with no period versioning,
        /// unlike the string fields below.
        /// </summary>
        public TypeProfilEnum TypeProfil
        {
            get{return (TypeProfilEnum)EnumPropertyValue(Model.TypeProfilProperty);}
            set{SetEnumPropertyValue(Model.TypeProfilProperty, value);}
        }

        public string CodeRubrique
        {
            get{return CodeRubriqueImplementation;}
        }

        /// <summary>
        /// Raw entity storage for Base that skips the version logic. It is reached only through the
        /// lambdas handed to GetBase and SetBase, so those methods decide when the entity copy is
        /// read or written.
        /// </summary>
        private string BaseDataAccess
        {
            get{return StringPropertyValue(Model.BaseProperty);}
            set{SetStringPropertyValue(Model.BaseProperty, value);}
        }

        /// <summary>
        /// Versioned value: a read may come from the entity or from VersionEnCours, and a write may
        /// create or update a period version.
        /// </summary>
        public string Base
        {
            get{return BaseImplementation;}
            set{BaseImplementation = value;}
        }

        private string TauxSalarialDataAccess
        {
            get{return StringPropertyValue(Model.TauxSalarialProperty);}
            set{SetStringPropertyValue(Model.TauxSalarialProperty, value);}
        }

        public string TauxSalarial
        {
            get{return TauxSalarialImplementation;}
            set{TauxSalarialImplementation = value;}
        }

        private string MontantPatronalDataAccess
        {
            get{return StringPropertyValue(Model.MontantPatronalProperty);}
            set{SetStringPropertyValue(Model.MontantPatronalProperty, value);}
        }

        public string MontantPatronal
        {
            get{return MontantPatronalImplementation;}
            set{MontantPatronalImplementation = value;}
        }

        private string MontantSalarialDataAccess
        {
            get{return StringPropertyValue(Model.MontantSalarialProperty);}
            set{SetStringPropertyValue(Model.MontantSalarialProperty, value);}
        }

        public string MontantSalarial
        {
            get{return MontantSalarialImplementation;}
            set{MontantSalarialImplementation = value;}
        }

        private string TauxPatronalDataAccess
        {
            get{return StringPropertyValue(Model.TauxPatronalProperty);}
            set{SetStringPropertyValue(Model.TauxPatronalProperty, value);}
        }

        public string TauxPatronal
        {
            get{return TauxPatronalImplementation;}
            set{TauxPatronalImplementation = value;}
        }

        private UbiDate DateRegularisationDataAccess
        {
            get{return DatePropertyValue(Model.DateRegularisationProperty);}
            set{SetDatePropertyValue(Model.DateRegularisationProperty, value);}
        }

        public UbiDate DateRegularisation
        {
            get{return DateRegularisationImplementation;}
            set{DateRegularisationImplementation = value;}
        }

        private string AssietteDataAccess
        {
            get{return StringPropertyValue(Model.AssietteProperty);}
            set{SetStringPropertyValue(Model.AssietteProperty, value);}
        }

        public string Assiette
        {
            get{return AssietteImplementation;}
            set{AssietteImplementation = value;}
        }

        /// <summary>
        /// The profile and rubric ids are stored directly on the entity. An empty Guid makes
        /// CodeProfil and CodeRubrique return null.
        /// </summary>
        public Guid IdProfil
        {
            get{return GuidPropertyValue(Model.IdProfilProperty);}
            set{SetGuidPropertyValue(Model.IdProfilProperty, value);}
        }

        public Guid IdRubrique
        {
            get{return GuidPropertyValue(Model.IdRubriqueProperty);}
            set{SetGuidPropertyValue(Model.IdRubriqueProperty, value);}
        }

        /// <summary>
        /// Resolved from the period versions on each read. Assigning it changes thread-level period
        /// state rather than a field of this object.
        /// </summary>
        public IElementProfilRubVersion VersionEnCours
        {
            get{return VersionEnCoursImplementation;}
            set{VersionEnCoursImplementation = value;}
        }

        private string LibelleDataAccess
        {
            get{return StringPropertyValue(Model.LibelleProperty);}
            set{SetStringPropertyValue(Model.LibelleProperty, value);}
        }

        public string Libelle
        {
            get{return LibelleImplementation;}
            set{LibelleImplementation = value;}
        }

        /// <summary>
        /// Navigation to the linked rubric through the model property. VersionEnCours reads its
        /// ForceSansDecalagePlanPaie flag.
        /// </summary>
        public IRubrique Rubrique
        {
            get{return (IRubrique)GetPropertyValue(Model.RubriqueProperty);}
        }

        public IProfil Profil
        {
            get{return (IProfil)GetPropertyValue(Model.ProfilProperty);}
        }

        /// <summary>
        /// All period versions of this element, cast to the typed list held by the model's Versions
        /// collection.
        /// </summary>
        public UbiList<IElementProfilRubVersion> Versions
        {
            get{return (UbiList<IElementProfilRubVersion>)CollectionPropertyValue(Model.VersionsProperty);}
        }

        /// <summary>
        /// Looks up a version through the version model's secondary key, built from this element's
        /// InstanceId, the starting plan-update id and the start date. It returns the first match
        /// as an element version, or whatever GetFirstThat yields when nothing matches.
        /// </summary>
        public IElementProfilRubVersion GetFromVersions(Guid ? idMiseAJourPlanPaieDebut, UbiDate dateDebut)
        {
            var index = World.PlanPaieModel.ElementProfilRubVersionModel.SecondaryKey;
            return (IElementProfilRubVersion)index.GetFirstThat(MainManagerObject, InstanceId, idMiseAJourPlanPaieDebut, dateDebut);
        }
        #endregion

        #region Others members
        /// <summary>
        /// The factory of this object is its ElementProfilRubModel, so this cast gives typed access
        /// to the property descriptors.
        /// </summary>
        private ElementProfilRubModel Model
        {
            get{return ((ElementProfilRubModel)(GetFactory()));}
        }
        /// <summary>
        /// Hides the base FactoryContext with the typed context created in the Factory constructor.
        /// </summary>
        private new Factory.FactoryContext FactoryContext
        {
            get{return (Factory.FactoryContext)(GetFactory().Context);}
        }

        private void ConstructorUserCode()
        {
        }
        #endregion

        #region Behaviors implementation
        protected override void AfterCommit(UbiBaseObject.StateEnum transactionState)
        {
            base.AfterCommit(transactionState);
        }

        /// <summary>
        /// Reads the profile's type once and caches it in _typeProfil, so repeated calls cost a
        /// single profile access.
        /// </summary>
        protected override TypeProfilEnum? GetTypeProfil()
        {
            if (_typeProfil == null)
            {
                _typeProfil = Profil.TypeProfil;
            }

            return _typeProfil.Value;
        }

        #region Base

        /// <summary>
        /// When AccedeEntite() is true, the getter lambda reads the entity storage. Otherwise the
        /// value comes from the current period version.
        /// </summary>
        private string GetBase(StringGetterDelegate getterDelegate)
        {
            if(AccedeEntite())
            {
                return getterDelegate.Invoke();
            }

            return this.VersionEnCours.Base;
        }

        /// <summary>
        /// Guards run in order: copy processing first, then the mapper no-op, then the
        /// unchanged-value check. Example: if VersionEnCours.Base is "X", setting "X" returns at
        /// the third guard and creates no version. Setting "Y" runs UpdatePeriodeVersion, writes
        /// "Y" to the version, and writes the entity only if ModifieEntite() is true.
        /// </summary>
        private void SetBase(StringSetterDelegate setterDelegate, string valueToSet)
        {
            // While copying the pay plan into a bulletin model, the value goes straight to entity
            // storage and no version is touched.
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.RecopiePlanPaieDansModeleDeBulletin)
            {
                setterDelegate.Invoke(valueToSet);
                return;
            }

            // A mapper assigning the value already present, with no current version, is treated as
            // a no-op, so loading data does not create a period version.
            if (IsFromMapper && this.VersionEnCours == null && Base == valueToSet && PlanPaieHelper.IsCurrentVersionFromMapper(this))
                return;

            // Skips the write when the current version already holds this value, which avoids
            // opening a new period version for a non-change.
            if (this.VersionEnCours is not null && this.VersionEnCours.Base == valueToSet)            
                return;
            
            // Must come before the next line: the guards above let a null VersionEnCours through,
            // and this call is what the write below relies on to have a version in place.
            UpdatePeriodeVersion();
            this.VersionEnCours.Base = valueToSet;
            // The version is updated in every case that reaches this point. The entity's own
            // column is also written only when ModifieEntite() allows it.
            if (ModifieEntite())
            {
                setterDelegate.Invoke(valueToSet);
            }
        }

        private string BaseImplementation
        {
            get{return this.GetBase(() => BaseDataAccess);}
            set{this.SetBase((valueToSet) => {BaseDataAccess = valueToSet;}, value);}
        }

        #endregion

        #region TauxSalarial

        /// <summary>
        /// Same read rule as Base: entity storage when AccedeEntite() is true, current version
        /// otherwise.
        /// </summary>
        private string GetTauxSalarial(StringGetterDelegate getterDelegate)
        {
            if(AccedeEntite())
            {
                return getterDelegate.Invoke();
            }

            return this.VersionEnCours.TauxSalarial;
        }

        /// <summary>
        /// Same guard order and write path as SetBase, applied to the salary rate.
        /// </summary>
        private void SetTauxSalarial(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.RecopiePlanPaieDansModeleDeBulletin)
            {
                setterDelegate.Invoke(valueToSet);
                return;
            }

            if (IsFromMapper && this.VersionEnCours == null && TauxSalarial == valueToSet && PlanPaieHelper.IsCurrentVersionFromMapper(this))
                return;

            if (this.VersionEnCours is not null && this.VersionEnCours.TauxSalarial == valueToSet)            
                return;
            
            // Must run before VersionEnCours is dereferenced on the next line, for the same reason
            // as in SetBase.
            UpdatePeriodeVersion();
            this.VersionEnCours.TauxSalarial = valueToSet;
            if (ModifieEntite())
            {
                setterDelegate.Invoke(valueToSet);
            }
        }

        private string TauxSalarialImplementation
        {
            get{return this.GetTauxSalarial(() => TauxSalarialDataAccess);}
            set{this.SetTauxSalarial((valueToSet) => {TauxSalarialDataAccess = valueToSet;}, value);}
        }

        #endregion

        #region MontantPatronal

        /// <summary>
        /// Same read rule as Base, for the employer amount.
        /// </summary>
        private string GetMontantPatronal(StringGetterDelegate getterDelegate)
        {
            if(AccedeEntite())
            {
                return getterDelegate.Invoke();
            }

            return this.VersionEnCours.MontantPatronal;
        }

        /// <summary>
        /// Same guard order and write path as SetBase, applied to the employer amount.
        /// </summary>
        private void SetMontantPatronal(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.RecopiePlanPaieDansModeleDeBulletin)
            {
                setterDelegate.Invoke(valueToSet);
                return;
            }

            if (IsFromMapper && this.VersionEnCours == null && MontantPatronal == valueToSet && PlanPaieHelper.IsCurrentVersionFromMapper(this))
                return;

            if (this.VersionEnCours is not null && this.VersionEnCours.MontantPatronal == valueToSet)            
                return;
            
            UpdatePeriodeVersion();
            this.VersionEnCours.MontantPatronal = valueToSet;
            if (ModifieEntite())
            {
                setterDelegate.Invoke(valueToSet);
            }
        }

        private string MontantPatronalImplementation
        {
            get{return this.GetMontantPatronal(() => MontantPatronalDataAccess);}
            set{this.SetMontantPatronal((valueToSet) => {MontantPatronalDataAccess = valueToSet;}, value);}
        }

        #endregion

        #region MontantSalarial

        /// <summary>
        /// Same read rule as Base, for the salary amount.
        /// </summary>
        private string GetMontantSalarial(StringGetterDelegate getterDelegate)
        {
            if(AccedeEntite())
            {
                return getterDelegate.Invoke();
            }

            return this.VersionEnCours.MontantSalarial;
        }

        /// <summary>
        /// Same guard order and write path as SetBase, applied to the salary amount.
        /// </summary>
        private void SetMontantSalarial(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.RecopiePlanPaieDansModeleDeBulletin)
            {
                setterDelegate.Invoke(valueToSet);
                return;
            }

            if (IsFromMapper && this.VersionEnCours == null && MontantSalarial == valueToSet && PlanPaieHelper.IsCurrentVersionFromMapper(this))
                return;

            if (this.VersionEnCours is not null && this.VersionEnCours.MontantSalarial == valueToSet)            
                return;
            
            UpdatePeriodeVersion();
            this.VersionEnCours.MontantSalarial = valueToSet;
            if (ModifieEntite())
            {
                setterDelegate.Invoke(valueToSet);
            }
        }

        private string MontantSalarialImplementation
        {
            get{return this.GetMontantSalarial(() => MontantSalarialDataAccess);}
            set{this.SetMontantSalarial((valueToSet) => {MontantSalarialDataAccess = valueToSet;}, value);}
        }

        #endregion

        #region TauxPatronal

        /// <summary>
        /// Same read rule as Base, for the employer rate.
        /// </summary>
        private string GetTauxPatronal(StringGetterDelegate getterDelegate)
        {
            if(AccedeEntite())
            {
                return getterDelegate.Invoke();
            }

            return this.VersionEnCours.TauxPatronal;
        }

        /// <summary>
        /// Same guard order and write path as SetBase, applied to the employer rate.
        /// </summary>
        private void SetTauxPatronal(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.RecopiePlanPaieDansModeleDeBulletin)
            {
                setterDelegate.Invoke(valueToSet);
                return;
            }

            if (IsFromMapper && this.VersionEnCours == null && TauxPatronal == valueToSet && PlanPaieHelper.IsCurrentVersionFromMapper(this))
                return;

            if (this.VersionEnCours is not null && this.VersionEnCours.TauxPatronal == valueToSet)            
                return;
            
            UpdatePeriodeVersion();
            this.VersionEnCours.TauxPatronal = valueToSet;
            if (ModifieEntite())
            {
                setterDelegate.Invoke(valueToSet);
            }
        }

        private string TauxPatronalImplementation
        {
            get{return this.GetTauxPatronal(() => TauxPatronalDataAccess);}
            set{this.SetTauxPatronal((valueToSet) => {TauxPatronalDataAccess = valueToSet;}, value);}
        }

        #endregion

        #region DateRegularisation

        /// <summary>
        /// Getter is the file's alias for PaieHelperObject.UbiDateGetterDelegate. Apart from the
        /// date type, this method follows the string getters.
        /// </summary>
        private UbiDate GetDateRegularisation(Getter getterDelegate)
        {
            if(AccedeEntite())
            {
                return getterDelegate.Invoke();
            }

            return this.VersionEnCours.DateRegularisation;
        }

        /// <summary>
        /// Date counterpart of SetBase. Equality in both guards uses UbiDate's == comparison.
        /// </summary>
        private void SetDateRegularisation(PaieHelperObject.UbiDateSetterDelegate setterDelegate, UbiDate valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.RecopiePlanPaieDansModeleDeBulletin)
            {
                setterDelegate.Invoke(valueToSet);
                return;
            }

            if (IsFromMapper && this.VersionEnCours == null && DateRegularisation == valueToSet && PlanPaieHelper.IsCurrentVersionFromMapper(this))
                return;

            if (this.VersionEnCours is not null && this.VersionEnCours.DateRegularisation == valueToSet)            
                return;
            
            UpdatePeriodeVersion();
            this.VersionEnCours.DateRegularisation = valueToSet;
            if (ModifieEntite())
            {
                setterDelegate.Invoke(valueToSet);
            }
        }

        private UbiDate DateRegularisationImplementation
        {
            get{return GetDateRegularisation(() => DateRegularisationDataAccess);}
            set{SetDateRegularisation((valueToSet) => {DateRegularisationDataAccess = valueToSet;}, value);}
        }

        #endregion

        #region Assiette

        /// <summary>
        /// Same read rule as Base, for the assiette.
        /// </summary>
        private string GetAssiette(StringGetterDelegate getterDelegate)
        {
            if(AccedeEntite())
            {
                return getterDelegate.Invoke();
            }

            return this.VersionEnCours.Assiette;
        }

        /// <summary>
        /// Same guard order and write path as SetBase, applied to the assiette.
        /// </summary>
        private void SetAssiette(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.RecopiePlanPaieDansModeleDeBulletin)
            {
                setterDelegate.Invoke(valueToSet);
                return;
            }

            if (IsFromMapper && this.VersionEnCours == null && Assiette == valueToSet && PlanPaieHelper.IsCurrentVersionFromMapper(this))
                return;

            if (this.VersionEnCours is not null && this.VersionEnCours.Assiette == valueToSet)            
                return;
            
            UpdatePeriodeVersion();
            this.VersionEnCours.Assiette = valueToSet;
            if (ModifieEntite())
            {
                setterDelegate.Invoke(valueToSet);
            }
        }

        private string AssietteImplementation
        {
            get{return this.GetAssiette(() => AssietteDataAccess);}
            set{this.SetAssiette((valueToSet) => {AssietteDataAccess = valueToSet;}, value);}
        }

        #endregion

        #region Libelle

        /// <summary>
        /// Same read rule as Base, for the label.
        /// </summary>
        private string GetLibelle(StringGetterDelegate getterDelegate)
        {
            if(AccedeEntite())
            {
                return getterDelegate.Invoke();
            }

            return this.VersionEnCours.Libelle;
        }

        /// <summary>
        /// Same guard order and write path as SetBase, applied to the label.
        /// </summary>
        private void SetLibelle(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.RecopiePlanPaieDansModeleDeBulletin)
            {
                setterDelegate.Invoke(valueToSet);
                return;
            }

            if (IsFromMapper && this.VersionEnCours == null && Libelle == valueToSet && PlanPaieHelper.IsCurrentVersionFromMapper(this))
                return;

            if (this.VersionEnCours is not null && this.VersionEnCours.Libelle == valueToSet)            
                return;
            
            UpdatePeriodeVersion();
            this.VersionEnCours.Libelle = valueToSet;
            if (ModifieEntite())
            {
                setterDelegate.Invoke(valueToSet);
            }
        }

        private string LibelleImplementation
        {
            get{return this.GetLibelle(() => LibelleDataAccess);}
            set{this.SetLibelle((valueToSet) => {LibelleDataAccess = valueToSet;}, value);}
        }
        #endregion
        #endregion

        #region Composites Members
        /// <summary>
        /// Returns null for an empty IdProfil instead of reading Profil, and otherwise asks the
        /// profile for its code.
        /// </summary>
        private string CodeProfilImplementation
        {
            get
            {
                if (IdProfil == Guid.Empty)
                {
                    return null;
                }

                return Profil.GetCode();
            }
        }

        /// <summary>
        /// Returns null for an empty IdRubrique, and otherwise returns the linked rubric's Code.
        /// </summary>
        private string CodeRubriqueImplementation
        {
            get
            {
                if (IdRubrique == Guid.Empty)
                {
                    return null;
                }

                return Rubrique.Code;
            }
        }

        private IElementProfilRubVersion VersionEnCoursImplementation
        {
            get
            {
                // A null ForceSansDecalagePlanPaie on the rubric counts as false, and the flag is
                // passed to GetVersionPeriodeEnCours to choose the current version.
                var forceSansDecalagePaie = Rubrique.ForceSansDecalagePlanPaie ?? false;
                return (IElementProfilRubVersion) this.GetVersionPeriodeEnCours(forceSansDecalagePaie);
            }
            // Nothing is stored on this object. A pay-plan profile records the version's starting
            // plan-update id in PaieVariablesThread, and any other profile records the version's
            // start date.
            set
            {
                if (this.EstProfilPlanPaie())
                {
                    PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaieDebut);
                    return;
                }

                PaieVariablesThread.SetDateEffetEnCours(value.DateDebut);
            }
        }

        /// <summary>
        /// Explicit interface bridge to the typed VersionEnCours. The cast in the setter throws
        /// InvalidCastException if a version of another type is passed.
        /// </summary>
        IPeriodeVersion IEntitePeriodeVersions.VersionEnCours
        {
            get { return VersionEnCours; }
            set { VersionEnCours = (IElementProfilRubVersion)value; }
        }

        /// <summary>
        /// Exposes the typed Versions list as a list of IPeriodeVersion for the interface, built
        /// with UbiList.Convert.
        /// </summary>
        UbiList<IPeriodeVersion> IEntitePeriodeVersions.Versions => UbiList<IPeriodeVersion>.Convert(Versions);
        #endregion

        #region PlanPaieObject

        /// <summary>
        /// Creates a new version through the plan-paie manager and links it to this element by
        /// InstanceId. This method does not add it to Versions.
        /// </summary>
        public IPeriodeVersion CreatePeriodeVersion()
        {
            var version = MainManager.PlanPaieManager.CreateElementProfilRubVersion();
            version.IdElementProfilRub = this.InstanceId;
            return version;
        }

        #endregion

        /// <summary>
        /// Runs expression validation on six of the string properties in turn (base, both rates,
        /// both amounts and the label), adding any problems to the shared error container.
        /// </summary>
        public void ValidateCompleteExpressions(UbiErrorContainer errors)
        {
            ValidateExpression(Model.BaseProperty, errors);
            ValidateExpression(Model.TauxSalarialProperty, errors);
            ValidateExpression(Model.TauxPatronalProperty, errors);
            ValidateExpression(Model.MontantPatronalProperty, errors);
            ValidateExpression(Model.MontantSalarialProperty, errors);
            ValidateExpression(Model.LibelleProperty, errors);
        }

        #region Factory Implementation

        /// <summary>
        /// The model type doubles as the factory. It registers ElementProfilRubObject under the
        /// interface name IElementProfilRub and sets its own typed FactoryContext as Context.
        /// </summary>
        [Serializable]
        public sealed class Factory : ElementProfilRubModel
        {
            internal Factory(PaieModel model) : base(model, typeof(ElementProfilRubObject), "IElementProfilRub")
            {
                base.Context = new FactoryContext(this);
            }

            /// <summary>
            /// The only place the private constructor is called, with this factory passed as the
            /// model.
            /// </summary>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                return new ElementProfilRubObject(this, mainManager);
            }

            /// <summary>
            /// Typed factory context whose Model property returns the ElementProfilRubModel passed
            /// to its constructor.
            /// </summary>
            public sealed new class FactoryContext : PaieObject.Factory.FactoryContext
            {
                internal FactoryContext(ElementProfilRubModel model) : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

                public new ElementProfilRubModel Model
                {
                    get{return (ElementProfilRubModel)(base.Model);}
                }

                private void FactoryContextConstructorUserCode()
                {
                }

            }
        }

        #endregion

        #endregion
    }
}
