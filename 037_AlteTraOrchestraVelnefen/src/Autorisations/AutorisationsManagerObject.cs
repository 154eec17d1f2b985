using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Orchestra.Model.Autorisations;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
namespace AlteTra.Orchestra.Velnefen.Autorisations
{
    /// <summary>
    /// Manager for rights, roles and their link objects. Reads and creation go through the generic
    /// instance services of the base manager; the three rights operations below split on layer,
    /// running locally in the module implementation and through the PaieOrchestra relay elsewhere.
    /// </summary>
    [System.Serializable]
    public sealed class AutorisationsManagerObject : PaieOrchestraManagerObject, IAutorisationsManager
    {
        #region Instance constructor

        /// <devdoc>
		/// <para>Initializes a new instance of the class. made
        /// private to prevent instantiating the object from outside
        /// the runtime assembly.</para>
		/// </devdoc>
        private AutorisationsManagerObject(AutorisationsManagerModel model, UbiMainManager mainManager) :
            base(model, mainManager)
        {
            CommonInitializations(mainManager);
        }

		private void CommonInitializations(UbiMainManager mainManager)
        {
            ConstructorUserCode();
        }
        #endregion unique keys constructor

        #region implementation of IAutorisationsManager

        public void InitialiseDroits()
        {
            // Only the module implementation layer loads the rights itself; any other layer
            // forwards the call, so the loading code never runs on the client side.
            if (Layer == UbiBaseObject.LayerEnum.ModuleImplementation)
            {
                InitialiseDroitsImplementation();
            }
            else
            {
                // No return value: on the proxy side the call only triggers the load on the other
                // end.
                ProxyContext.Relay.GetSubRelay<PaieOrchestraRelay>().AutorisationsManagerInitialiseDroits();
            }
        }

        /// <summary>
        /// Looks up the right attached to an entity; the result is null when no right matches,
        /// since the local path returns the first element of a possibly empty list.
        /// </summary>
        public IDroit GetDroitEntite(string nomEntite)
        {
            if (Layer == UbiBaseObject.LayerEnum.ModuleImplementation)
            {
                return GetDroitEntiteImplementation(nomEntite);
            }

            return ProxyContext.Relay.GetSubRelay<PaieOrchestraRelay>().AutorisationsManagerGetDroitEntite(nomEntite);
        }
        /// <summary>
        /// Same layer split as GetDroitEntite, keyed on both the entity and the property name.
        /// </summary>
        public IDroit GetDroitPropriete(string nomEntite, string nomPropriete)
        {
            if (Layer == UbiBaseObject.LayerEnum.ModuleImplementation)
            {
                return GetDroitProprieteImplementation(nomEntite, nomPropriete);
            }

            return ProxyContext.Relay.GetSubRelay<PaieOrchestraRelay>().AutorisationsManagerGetDroitPropriete(nomEntite, nomPropriete);
        }
        public UbiList<IDroit> GetAllDroits()
        {
            // The cast relies on the base returning a list typed for the rights collection.
            return (UbiList<IDroit>)GetAllInstances(Model.ColDroitProperty);
        }

        /// <param name="queryContext">
        /// the query error context allowing to access and act upon
        /// query errors.
        /// </param>
        /// <remarks>
        /// code source SbfQueryContext Fonction
        /// </remarks>
        public UbiList<IDroit> GetAllDroits(SbfQueryContext queryContext)
        {
            return (UbiList<IDroit>)GetAllInstances(queryContext, Model.ColDroitProperty);
        }
        /// <summary>
        /// Looks up by the secondary key index, not the Guid; use GetDroit for the primary key.
        /// </summary>
        public IDroit GetDroitBySK(string code)
        {
            return (IDroit)GetInstanceFromIndex(Model.DroitModel.SecondaryKey, code);
        }
        /// <summary>
        /// The three strings are passed through as query text; the local rights lookups below pass
        /// empty strings for no distinct and no sort.
        /// </summary>
        public UbiList<IDroit> GetDroits(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDroit>)GetAllInstances(Model.ColDroitProperty, suchThat, distinctOn, sortedBy);
        }

        /// <param name="queryContext">
        /// the query error context allowing to access and act upon
        /// query errors.
        /// </param>
        /// <remarks>
        /// code source SbfQueryContext Fonction
        /// </remarks>
        public UbiList<IDroit> GetDroits(SbfQueryContext queryContext, string suchThat, string distinctOn
            , string sortedBy)
        {
            return (UbiList<IDroit>)GetAllInstances(queryContext, Model.ColDroitProperty, suchThat, distinctOn
                , sortedBy);
        }

        /// <summary>
        /// <para>
        /// Define a service to delete the instance passed as an
        /// argument. The delete returns a boolean indicating the
        /// execution status of the request, so that a failing deletion
        /// for a specific business reason can be dealt with outside of
        /// an exception handling mechanism.
        /// </para>
        /// <para>
        /// An error container is passed as an argument to store the
        /// error messages in all cases, weither business error or
        /// exception, so that the final client can show an error
        /// message in all cases.
        /// </para>
        /// </summary>
        ///
        /// <param name="errorContainer">
        /// The container of all errors that occured during the delete
        /// action.
        /// </param>
        ///
        /// <returns>true if the instance was successfully deleted</returns>
        public bool DeleteDroit(IDroit droit, UbiErrorContainer errorContainer)
        {
            // A null argument is rejected by assertion before the cast, rather than reaching
            // Delete.
            UbiCore.Assert(droit != null);
            // Failures are reported through the return value and errorContainer, so callers must
            // check both instead of relying on an exception.
            return Delete((UbiBaseObject)droit, errorContainer);
        }

        /// <summary>
        /// returns the instance with the passed unique identifier. If
        /// there is no instance with such an id, the method returns
        /// null.
        /// </summary>
        /// <param name="instanceId">
        /// The instance id is returned by the instance id property of
        /// an instance.
        /// </param>
        ///
        /// <returns>the instance with the passed unique identifier</returns>
        public IDroit GetDroit(System.Guid instanceId)
        {
            return (IDroit) GetInstanceFromPK(Model.DroitModel, instanceId);
        }
        public UbiList<IRole> GetAllRoles()
        {
            return (UbiList<IRole>)GetAllInstances(Model.ColRoleProperty);
        }

        /// <param name="queryContext">
        /// the query error context allowing to access and act upon
        /// query errors.
        /// </param>
        /// <remarks>
        /// code source SbfQueryContext Fonction
        /// </remarks>
        public UbiList<IRole> GetAllRoles(SbfQueryContext queryContext)
        {
            return (UbiList<IRole>)GetAllInstances(queryContext, Model.ColRoleProperty);
        }
        /// <summary>
        /// Secondary-key lookup by code, separate from the Guid lookup in GetRole.
        /// </summary>
        public IRole GetRoleBySK(string code)
        {
            return (IRole)GetInstanceFromIndex(Model.RoleModel.SecondaryKey, code);
        }
        public UbiList<IRole> GetRoles(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IRole>)GetAllInstances(Model.ColRoleProperty, suchThat, distinctOn, sortedBy);
        }

        /// <param name="queryContext">
        /// the query error context allowing to access and act upon
        /// query errors.
        /// </param>
        /// <remarks>
        /// code source SbfQueryContext Fonction
        /// </remarks>
        public UbiList<IRole> GetRoles(SbfQueryContext queryContext, string suchThat, string distinctOn
            , string sortedBy)
        {
            return (UbiList<IRole>)GetAllInstances(queryContext, Model.ColRoleProperty, suchThat, distinctOn
                , sortedBy);
        }

        /// <summary>
        /// <para>
        /// Define a service to delete the instance passed as an
        /// argument. The delete returns a boolean indicating the
        /// execution status of the request, so that a failing deletion
        /// for a specific business reason can be dealt with outside of
        /// an exception handling mechanism.
        /// </para>
        /// <para>
        /// An error container is passed as an argument to store the
        /// error messages in all cases, weither business error or
        /// exception, so that the final client can show an error
        /// message in all cases.
        /// </para>
        /// </summary>
        ///
        /// <param name="errorContainer">
        /// The container of all errors that occured during the delete
        /// action.
        /// </param>
        ///
        /// <returns>true if the instance was successfully deleted</returns>
        public bool DeleteRole(IRole role, UbiErrorContainer errorContainer)
        {
            // The same null precondition as DeleteDroit applies to roles.
            UbiCore.Assert(role != null);
            return Delete((UbiBaseObject)role, errorContainer);
        }

        /// <summary>
        /// returns the instance with the passed unique identifier. If
        /// there is no instance with such an id, the method returns
        /// null.
        /// </summary>
        /// <param name="instanceId">
        /// The instance id is returned by the instance id property of
        /// an instance.
        /// </param>
        ///
        /// <returns>the instance with the passed unique identifier</returns>
        public IRole GetRole(System.Guid instanceId)
        {
            return (IRole) GetInstanceFromPK(Model.RoleModel, instanceId);
        }

        /// <summary>
        /// returns the instance with the passed unique identifier. If
        /// there is no instance with such an id, the method returns
        /// null.
        /// </summary>
        /// <param name="instanceId">
        /// The instance id is returned by the instance id property of
        /// an instance.
        /// </param>
        ///
        /// <returns>the instance with the passed unique identifier</returns>
        public IAssociationRoleDroit GetAssociationRoleDroit(System.Guid instanceId)
        {
            return (IAssociationRoleDroit) GetInstanceFromPK(Model.AssociationRoleDroitModel, instanceId);
        }

        /// <summary>
        /// returns the instance with the passed unique identifier. If
        /// there is no instance with such an id, the method returns
        /// null.
        /// </summary>
        /// <param name="instanceId">
        /// The instance id is returned by the instance id property of
        /// an instance.
        /// </param>
        ///
        /// <returns>the instance with the passed unique identifier</returns>
        public IAssociationRoleSousRole GetAssociationRoleSousRole(System.Guid instanceId)
        {
            return (IAssociationRoleSousRole) GetInstanceFromPK(Model.AssociationRoleSousRoleModel, instanceId);
        }

        /// <summary>
        /// returns the instance with the passed unique identifier. If
        /// there is no instance with such an id, the method returns
        /// null.
        /// </summary>
        /// <param name="instanceId">
        /// The instance id is returned by the instance id property of
        /// an instance.
        /// </param>
        ///
        /// <returns>the instance with the passed unique identifier</returns>
        public IAssociationUtilisateurRole GetAssociationUtilisateurRole(System.Guid instanceId)
        {
            return (IAssociationUtilisateurRole) GetInstanceFromPK(Model.AssociationUtilisateurRoleModel, instanceId);
        }
        /// <summary>
        /// Creation methods return a new instance from the matching sub-factory; they do not look
        /// up or reuse existing objects.
        /// </summary>
        public IDroit CreateDroit()
        {
            return (IDroit) CreateInstance(Model.DroitModel);
        }
        public IRole CreateRole()
        {
            return (IRole) CreateInstance(Model.RoleModel);
        }
        public IAssociationRoleDroit CreateAssociationRoleDroit()
        {
            return (IAssociationRoleDroit) CreateInstance(Model.AssociationRoleDroitModel);
        }
        public IAssociationRoleSousRole CreateAssociationRoleSousRole()
        {
            return (IAssociationRoleSousRole) CreateInstance(Model.AssociationRoleSousRoleModel);
        }
        public IAssociationUtilisateurRole CreateAssociationUtilisateurRole()
        {
            return (IAssociationUtilisateurRole) CreateInstance(Model.AssociationUtilisateurRoleModel);
        }
		#endregion implementation of IAutorisationsManager
        #region implementation of Valdera.Kernel.Base.UbiManager

        /// <summary>
        /// Only forwards to the base; this manager keeps no state of its own to release.
        /// </summary>
        public override void ReleaseMemory()
        {
            base.ReleaseMemory();
        }

        #endregion implementation of Valdera.Kernel.Base.UbiManager
		#region factory related declarations
		/// <summary>
        /// Gets the model component of this component
        /// </summary>
		private AutorisationsManagerModel Model
        {
            get { return (AutorisationsManagerModel) GetFactory(); }
        }
        #endregion factory related declarations

        #region user section 2 - protect your code here

        private void ConstructorUserCode()
        {
        }

        #endregion user section 2

        #region instance variables
        #region common variables
        #endregion common variables

        #region accessor methods
        #endregion accessor methods

        #region Embedded Indexed Property implementation

        #endregion Embedded Indexed Property implementation

        #endregion instance variables

        #region private implementations

        /// <summary>
        /// represents the inner class for the factory of the
        /// AutorisationsManagerObject
        /// </summary>
        [System.Serializable]
        public sealed class Factory : AutorisationsManagerModel
        {
            /// <summary>
            /// initialize a Factory instance.
            /// </summary>
            public Factory(PaieOrchestraModel model) : base(model, typeof(AutorisationsManagerObject),
                "AutorisationsManager", "AutorisationsManager")
            {
                // The factory registers itself under the name AutorisationsManager, used for both
                // name arguments.
                ConstructorUserCode();
            }
            /// <summary>
            /// Hides the base property with the concrete factory type; the setter is private so
            /// only InitSubFactories assigns it, which keeps the casts in the getters valid.
            /// </summary>
            public new DroitObject.Factory DroitModel
            {
                get
                {
                    return (DroitObject.Factory)base.DroitModel;
                }
                private set
                {
                    base.DroitModel = value;
                }
            }
            public new RoleObject.Factory RoleModel
            {
                get
                {
                    return (RoleObject.Factory)base.RoleModel;
                }
                private set
                {
                    base.RoleModel = value;
                }
            }
            public new AssociationRoleDroitObject.Factory AssociationRoleDroitModel
            {
                get
                {
                    return (AssociationRoleDroitObject.Factory)base.AssociationRoleDroitModel;
                }
                private set
                {
                    base.AssociationRoleDroitModel = value;
                }
            }
            public new AssociationRoleSousRoleObject.Factory AssociationRoleSousRoleModel
            {
                get
                {
                    return (AssociationRoleSousRoleObject.Factory)base.AssociationRoleSousRoleModel;
                }
                private set
                {
                    base.AssociationRoleSousRoleModel = value;
                }
            }
            public new AssociationUtilisateurRoleObject.Factory AssociationUtilisateurRoleModel
            {
                get
                {
                    return (AssociationUtilisateurRoleObject.Factory)base.AssociationUtilisateurRoleModel;
                }
                private set
                {
                    base.AssociationUtilisateurRoleModel = value;
                }
            }


            /// <summary>
            /// Creates one sub-factory for each object type. The typed getters cast these values,
            /// so each must be assigned an instance of the matching Factory class, all sharing the
            /// same world object.
            /// </summary>
            protected override void InitSubFactories()
            {
                DroitModel = new DroitObject.Factory((PaieOrchestraModel)WorldObject);
                RoleModel = new RoleObject.Factory((PaieOrchestraModel)WorldObject);
                AssociationRoleDroitModel = new AssociationRoleDroitObject.Factory((PaieOrchestraModel)WorldObject);
                AssociationRoleSousRoleModel = new AssociationRoleSousRoleObject.Factory((PaieOrchestraModel)WorldObject);
                AssociationUtilisateurRoleModel = new AssociationUtilisateurRoleObject.Factory((PaieOrchestraModel)WorldObject);
            }

            /// <summary>
            /// create a new instance of AutorisationsManagerObject
            /// </summary>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                return new AutorisationsManagerObject(this, mainManager);
            }

            private void ConstructorUserCode()
            {
            }
        }

        /// <summary>
        /// Fills the rights list from this application's authorisations manager through the main
        /// manager, not necessarily from this instance.
        /// </summary>
        private void InitialiseDroitsImplementation()
        {
            ListeDroits.Remplit(MainManager.AutorisationsManager);
        }
        private IDroit GetDroitEntiteImplementation(string nomEntite)
        {
            // Builds a query script matching the entity name; if several rights match, only the
            // first in the unsorted result is returned.
            var droitCritere = CstDroit.ScriptEgalEntite(nomEntite);
            return GetDroits(droitCritere, "", "").FirstElement;
        }
        private IDroit GetDroitProprieteImplementation(string nomEntite, string nomPropriete)
        {
            // The script matches on both the entity and the property, with no sort order, so the
            // first match is returned, or null when the list is empty.
            var droitCritere = CstDroit.ScriptEgalPropriete(nomEntite, nomPropriete);
            return GetDroits(droitCritere, "", "").FirstElement;
        }

        private void PrivateInitialiseDroits()
        {
            ListeDroits.Remplit(MainManager.AutorisationsManager);
        }

        private IDroit PrivateGetDroitEntite(string nomEntite)
        {
            var droitCritere = CstDroit.ScriptEgalEntite(nomEntite);
            return GetDroits(droitCritere , "", "").FirstElement;
        }

        private IDroit PrivateGetDroitPropriete(string nomEntite, string nomPropriete)
        {
            var droitCritere = CstDroit.ScriptEgalPropriete(nomEntite, nomPropriete);
            return GetDroits(droitCritere, "", "").FirstElement;
        }

        #endregion private implementations
    }
}
