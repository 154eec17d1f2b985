using AlteTra.Orchestra.Model.Autorisations;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Autorisations
{
    /// <summary>
    /// Business object linking a role to one of its sub-roles. It is built only through its nested
    /// Factory, which the authorisations manager factory registers, so callers obtain it through
    /// CreateAssociationRoleSousRole or a lookup rather than a constructor.
    /// </summary>
    [System.Serializable]
    public sealed class AssociationRoleSousRoleObject: Main.PaieOrchestraObject, IAssociationRoleSousRole
    {
        #region Instance constructor

        /// <devdoc>
		/// <para>Initializes a new instance of the class. made
        /// private to prevent instantiating the object from outside
        /// the runtime assembly.</para>
		/// </devdoc>
        private AssociationRoleSousRoleObject(AssociationRoleSousRoleModel model, UbiMainManager mainManager) : base(model, mainManager)
        {
            // Empty hook run after the base constructor has bound the model and main manager, so
            // any code placed there can already read property values.
            ConstructorUserCode();
        }
        #endregion unique keys constructor

        #region properties

	    /// <summary>
	    /// Read-only; the value comes from the helper rather than a stored property, so it cannot
	    /// be assigned and follows the linked role.
	    /// </summary>
	    public string CodeRole
	    {
		    get
            {
                return CodeRoleImplementation;
            }
	    }

	    public string CodeSousRole
	    {
		    get
            {
                return CodeSousRoleImplementation;
            }
	    }

	    /// <summary>
	    /// The link itself is held as the two Guid identifiers; Role and SousRole are read from
	    /// model properties, so changing an id here is what changes which role the navigation
	    /// properties resolve.
	    /// </summary>
	    public System.Guid IdRole
	    {
	        get { return GuidPropertyValue(Model.IdRoleProperty); }
	        set { SetGuidPropertyValue(Model.IdRoleProperty, value); }
	    }

	    public System.Guid IdSousRole
	    {
	        get { return GuidPropertyValue(Model.IdSousRoleProperty); }
	        set { SetGuidPropertyValue(Model.IdSousRoleProperty, value); }
	    }

	    /// <summary>
	    /// Cast to IRole on read; the value may be null when no role matches IdRole, and the cast
	    /// lets null through.
	    /// </summary>
	    public IRole Role
	    {
		    get { return (IRole) GetPropertyValue(Model.RoleProperty); }
	    }

	    /// <summary>
	    /// Same type as Role: a sub-role is itself a role, which is why both ends of the link are
	    /// IRole.
	    /// </summary>
	    public IRole SousRole
	    {
		    get { return (IRole) GetPropertyValue(Model.SousRoleProperty); }
	    }

		#endregion //properties

		#region factory related declarations

		/// <summary>
        /// Gets the model component of this component
        /// </summary>
		private AssociationRoleSousRoleModel Model
        {
            // The factory that built this instance doubles as its model, so this cast always holds
            // for objects created through Factory.NewInstance.
            get { return(AssociationRoleSousRoleModel) GetFactory(); }
        }

		/// <summary>
        /// Gives access to the factory context as an attribute of the
        /// component.
        /// </summary>
        private Factory.FactoryContext FactoryContext
        {
            get { return (Factory.FactoryContext) GetFactory().Context; }
        }

        #endregion Factory related declarations

        #region user section 2 - protect your code here

        private void ConstructorUserCode()
        {
        }

        #endregion user section 2

        /// <summary>
        /// Hides the base Helper with the typed helper; GetHelper is expected to call CreateHelper
        /// below, which is why that override must return this exact type or the cast fails.
        /// </summary>
        public new AssociationRoleSousRoleHelperObject Helper => GetHelper<AssociationRoleSousRoleHelperObject>();
        protected override Model.Main.PaieOrchestraHelperObject CreateHelper()
        {
            return new AssociationRoleSousRoleHelperObject(this);
        }

        #region instance variables

        #region common variables
        #endregion common variables
            
        #region applicative variables

		#region accessor methods
        #endregion accessor methods

        #region UbiFormula variables
		#region accessor methods
        #endregion accessor methods
        #endregion UbiFormula variables
        #endregion applicative variables
        #endregion instance variables

		#region instance variables internal accessors

        #endregion instance variables internal accessors
		#region Embedded UbiFormula implementation

        #endregion Embedded UbiFormula implementation

        #region private implementations

        /// <summary>
        /// represents the inner class for the factory of the
        /// AssociationRoleSousRoleObject
        /// </summary>
        [System.Serializable]
        public sealed class Factory : AssociationRoleSousRoleModel
        {
            /// <summary>
            /// represents the inner class for a specialized Context for the
            /// Factory which is AssociationRoleSousRoleObject.Factory
            /// </summary>
            public sealed class FactoryContext : Main.PaieOrchestraObject.Factory.FactoryContext
            {
                internal FactoryContext(AssociationRoleSousRoleModel model) : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

				/// <summary>
                /// returns a properly casted instance of the factory to which this
                /// context is attached
                /// </summary>
                public new AssociationRoleSousRoleModel Model
                {
                    get
                    {
                        return(AssociationRoleSousRoleModel)
                            base.Model;
                    }
                }
                #region user section 4 - protect your code here

                private void FactoryContextConstructorUserCode()
                {
                }

                #endregion user section 4
            
            }

            /// <summary>
            /// initialize a Factory instance.
            /// </summary>
            internal Factory(Model.Main.PaieOrchestraModel model) :
                base(model, typeof(AssociationRoleSousRoleObject), "IAssociationRoleSousRole")
            {
                // The context is created after the base constructor so it can receive this fully
                // registered factory.
                Context = new AssociationRoleSousRoleObject.Factory
                    .FactoryContext(this);
            }

            /// <summary>
            /// create a new instance of AssociationRoleSousRoleObject
            /// </summary>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                // The only place the private constructor is called; the factory passes itself as
                // the model.
                return new AssociationRoleSousRoleObject(this, mainManager);
            }
        }

		/// <summary>
        /// computes the implementation of the CodeRoleImplementation UbiFormula
        /// </summary>
		/// <remarks>
        /// code source UbiFormula Formule
        /// </remarks>
        private string CodeRoleImplementation
        {
            // Delegates to the helper, so the code is computed on every read, not cached in the
            // object.
            get { return Helper.CodeRole; }
        }

		/// <summary>
        /// computes the implementation of the CodeSousRoleImplementation UbiFormula
        /// </summary>
		/// <remarks>
        /// code source UbiFormula Formule
        /// </remarks>
        private string CodeSousRoleImplementation
        {
            get { return Helper.CodeSousRole; }
        }

        #endregion private implementations
    }
}
