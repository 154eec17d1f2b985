/*
 * Represents a link between a profile and a variable in the pay plan, along with its dated
 * versions. Simple properties read and write through the property descriptors of the model that
 * built the instance. Codes and the profile type are derived from the linked Profil and Variable.
 * The current version is read through the base class, and assigning it moves the thread-wide pay
 * context instead of storing anything. The nested Factory creates instances, and its context
 * subscribes to changes of TypeProfil so that a period version is set up when none is current.
 */
namespace AlteTra.Velnefen.PlanPaie
{
    using System;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.DateTime;


    using AlteTra.Velnefen.Main;
    using AlteTra.Model;
    using AlteTra.Model.Main;
    using AlteTra.Model.PlanPaie;

	using Valdera.Security.Model;

    [Serializable]
    public sealed class AssociationProfilVariableObject : PaieObject, IAssociationProfilVariable
    {
        /// <summary>
        /// Cache for the TypeProfil smart property, filled on the first call to GetTypeProfil and
        /// not reset anywhere in this class.
        /// </summary>
        private TypeProfilEnum? _typeProfil;

        #region Properties
        #region Getters & Setters
        public String CodeProfil
        {
            get
            {
                return CodeProfilImplementation;
            }
        }

        public TypeProfilEnum TypeProfil
        {
            get
            {
                return (TypeProfilEnum)EnumPropertyValue(Model.TypeProfilProperty);
            }
            set
            {
                // Setting this raises the OnAfterSet event registered in FactoryContext, which
                // leads to OnAfterSetTypeProfil on this instance.
                SetEnumPropertyValue(Model.TypeProfilProperty,value);
            }
        }

        public String CodeVariable
        {
            get
            {
                return CodeVariableImplementation;
            }
        }

        public System.Guid IdProfil
        {
            get
            {
                // Guid.Empty means no profile is linked, and CodeProfilImplementation relies on
                // that.
                return GuidPropertyValue(Model.IdProfilProperty); 
            }
            set
            {
                SetGuidPropertyValue(Model.IdProfilProperty, value); 
            }
        }

        public System.Guid IdVariable
        {
            get
            {
                return GuidPropertyValue(Model.IdVariableProperty); 
            }
            set
            {
                SetGuidPropertyValue(Model.IdVariableProperty, value); 
            }
        }

        public IAssociationProfilVariableVersion VersionEnCours
        {
            get
            {
                return VersionEnCoursImplementation;
            }
            set
            {
                // The setter does not store the version: it moves PaieVariablesThread to that
                // version's period, so the getter then resolves it.
                VersionEnCoursImplementation = value;
            }
        }

        public IVariable Variable
        {
            get
            { 
                return (IVariable)GetPropertyValue(Model.VariableProperty);
            }
        }
        
        public IProfil Profil
        {
            get
            { 
                return (IProfil)GetPropertyValue(Model.ProfilProperty);
            }
        }
        
        public UbiList<IAssociationProfilVariableVersion> Versions
        {
            get
            { 
                return (UbiList<IAssociationProfilVariableVersion>)CollectionPropertyValue(Model.VersionsProperty);
            }
        }
        
        #endregion
       #endregion


        #region Methods
        /// <summary>
        /// Looks up a version through the version model's secondary index. The key order must
        /// follow that index: this association's InstanceId, the starting plan update id (which may
        /// be null), then the start date. The first entry that matches is returned.
        /// </summary>
        public IAssociationProfilVariableVersion GetFromVersions( System.Nullable<Guid> idMiseAJourPlanPaieDebut, UbiDate dateDebut )
        {
            UbiIndex index = World.PlanPaieModel.AssociationProfilVariableVersionModel.SecondaryKey;
            
            object[] keys = new object[]
                {
                    InstanceId,
                    idMiseAJourPlanPaieDebut,
                    dateDebut
                };

            return (IAssociationProfilVariableVersion)index.GetFirstThat(MainManagerObject, keys );
        }
        #endregion 

		#region BaseObject
        private AssociationProfilVariableModel Model
        { 
            get
            {
                // Factory derives from AssociationProfilVariableModel, so this cast holds for
                // instances built by Factory.NewInstance.
                return (AssociationProfilVariableModel)GetFactory();
            }
        }

        private Factory.FactoryContext FactoryContext
        {
            get
            {
                // This context is the one created in the Factory constructor.
                return (Factory.FactoryContext)GetFactory().Context;
            }
        }
        #endregion

        #region Constructeurs
        /// <summary>
        /// Private, so instances come only from Factory.NewInstance.
        /// </summary>
        private AssociationProfilVariableObject(AssociationProfilVariableModel model, UbiMainManager mainManager): 
            base(model, mainManager)
        {
           ConstructorUserCode();
        }

        private void ConstructorUserCode()
        {
        }
        #endregion

		#region Factory
        [Serializable]
        public sealed class Factory: AssociationProfilVariableModel, IUbiExtendedIndirectionFactory
        {
            internal Factory ( PaieModel model ) :
                    base(model, typeof(AssociationProfilVariableObject), "IAssociationProfilVariable")
            {
               // Creating the context registers the TypeProfil handler, once for each factory.
               Context = new FactoryContext (this);
            }

            public override UbiBaseObject NewInstance (UbiMainManager mainManager)
            {
                return new AssociationProfilVariableObject(this, mainManager);
            }

            public sealed class FactoryContext : PaieObject.Factory.FactoryContext
            {
                internal FactoryContext (AssociationProfilVariableModel model) :
                    base(model)
                {
                    // Every instance built by this model passes TypeProfil assignments through
                    // this handler.
                    model.TypeProfilProperty.OnAfterSet += OnAfterSetEventHandlerForTypeProfil;
           
                    FactoryContextConstructorUserCode();
                }
                
                /// <summary>
                /// Assumes the event is raised only on AssociationProfilVariableObject instances,
                /// because of the cast.
                /// </summary>
                private void OnAfterSetEventHandlerForTypeProfil(UbiTransactable instance)
                {
                    ((AssociationProfilVariableObject)instance).OnAfterSetTypeProfil();
                }
                
                public AssociationProfilVariableModel Model
                { 
                    get
                    {
                        return (AssociationProfilVariableModel)base.Model;
                    }
                }

                private void FactoryContextConstructorUserCode()
                {
                }
            }
        }
		#endregion
        #region Implementation de Ipt
        #region TypePeriode
        /// <summary>
        /// Exposes the typed VersionEnCours under the generic period-version interface.
        /// </summary>
        AlteTra.Model.PlanPaie.IPeriodeVersion IEntitePeriodeVersions.VersionEnCours
        {
            get { return this.VersionEnCours; }
            // A value that is not an IAssociationProfilVariableVersion throws InvalidCastException
            // here.
            set { this.VersionEnCours = (IAssociationProfilVariableVersion)value; }
        }

        UbiList<IPeriodeVersion> IEntitePeriodeVersions.Versions
        {
            // Produces a list typed on the base interface from the typed Versions collection.
            get { return UbiList<Model.PlanPaie.IPeriodeVersion>.Convert(this.Versions); }
        }

        /// <inheritdoc cref="IEntitePeriodeVersions.CreatePeriodeVersion()" />
        public IPeriodeVersion CreatePeriodeVersion()
        {
            // The new version is linked only by its id. It is not added to Versions here.
            IAssociationProfilVariableVersion periodeVersion = MainManager.PlanPaieManager.CreateAssociationProfilVariableVersion();
            periodeVersion.IdAssociationProfilVariable = InstanceId;
            return periodeVersion;

        }
        #endregion

        #endregion
        #region Smart properties
        //A nethode which calculate the value of smart property called TypeProfil.
        protected override AlteTra.Model.PlanPaie.TypeProfilEnum? GetTypeProfil()
        {
            // Lazy: the profile's type is read once and then served from the cache, so later
            // changes on the profile are not picked up.
            if(!_typeProfil.HasValue)
            {
                _typeProfil = Profil.TypeProfil;
            }
             return _typeProfil.Value;
        }
        //Smart property.
        private String CodeProfilImplementation
        {
            get
            {
                // Example: when IdProfil is Guid.Empty the result is null, and Profil is never
                // read.
                if (IdProfil != Guid.Empty) { return Profil.GetCode(); }
                else { return null; }
            }
        }
        //Smart property.
        private String CodeVariableImplementation
        {
            get
            {
                // As for the profile code, an empty IdVariable gives null without touching
                // Variable.
                if (IdVariable != Guid.Empty) { return Variable.Code; }
                else { return null; }
            }
        }
        //Smart property.
        private IAssociationProfilVariableVersion VersionEnCoursImplementation
        {
            get
            {
                return (IAssociationProfilVariableVersion)GetVersionPeriodeEnCours();
            }
            set
            {
                // Pay-plan profiles position the thread on the version's starting plan update, and
                // other profiles on its start date. A null value throws NullReferenceException on
                // either path.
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
        //Next method is called in OnAfterSet event of associated field.
        private void OnAfterSetTypeProfil()
        {
            // Skipped during DsnReference processing. Otherwise a period version is prepared only
            // when no version is current for the thread's context.
            if (PaieVariablesThread.TypeTraitement != TypeTraitementEnum.DsnReference && VersionEnCours == null)
            {
                UpdatePeriodeVersion();
            }
        }
        #endregion
    }
}
