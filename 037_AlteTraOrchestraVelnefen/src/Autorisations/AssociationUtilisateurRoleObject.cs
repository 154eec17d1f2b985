using AlteTra.Orchestra.Model.Autorisations;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Autorisations
{
    /// <summary>
    /// Business object linking a user to a role. Like the role to sub-role link, it is created only
    /// through its nested Factory and reached through the authorisations manager.
    /// </summary>
    [System.Serializable]
    public sealed class AssociationUtilisateurRoleObject: Main.PaieOrchestraObject, IAssociationUtilisateurRole
    {
        #region Instance constructor

        /// <devdoc>
		/// <para>Initializes a new instance of the class. made
        /// private to prevent instantiating the object from outside
        /// the runtime assembly.</para>
		/// </devdoc>
        private AssociationUtilisateurRoleObject(AssociationUtilisateurRoleModel model, UbiMainManager mainManager) : base(model, mainManager)
        {
            // Empty hook run after the base constructor, once the model and main manager are
            // bound.
            ConstructorUserCode();
        }
        #endregion unique keys constructor

        #region properties

	    /// <summary>
	    /// Read-only code computed by the helper on each read; set IdUtilisateur to change which
	    /// user this refers to.
	    /// </summary>
	    public string CodeUtilisateur
	    {
		    get
            {
                return CodeUtilisateurImplementation;
            }
	    }

	    public string CodeRole
	    {
		    get
            {
                return CodeRoleImplementation;
            }
	    }

	    /// <summary>
	    /// The link is stored as two Guid ids; Utilisateur and Role resolve through model
	    /// properties from these.
	    /// </summary>
	    public System.Guid IdUtilisateur
	    {
	        get { return GuidPropertyValue(Model.IdUtilisateurProperty); }
	        set { SetGuidPropertyValue(Model.IdUtilisateurProperty, value); }
	    }

	    public System.Guid IdRole
	    {
	        get { return GuidPropertyValue(Model.IdRoleProperty); }
	        set { SetGuidPropertyValue(Model.IdRoleProperty, value); }
	    }

	    public IRole Role
	    {
		    get { return (IRole) GetPropertyValue(Model.RoleProperty); }
	    }

	    /// <summary>
	    /// The user type belongs to the administration model, not to this authorisations area; null
	    /// passes through the cast when nothing is resolved.
	    /// </summary>
	    public Model.Administration.IUtilisateur Utilisateur
	    {
		    get { return (Model.Administration.IUtilisateur) GetPropertyValue(Model.UtilisateurProperty); }
	    }

		#endregion //properties

		#region factory related declarations

		/// <summary>
        /// Gets the model component of this component
        /// </summary>
		private AssociationUtilisateurRoleModel Model
        {
            // The factory that created this instance is its model, so the cast holds for objects
            // built by Factory.NewInstance.
            get { return(AssociationUtilisateurRoleModel) GetFactory(); }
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
        /// Typed helper hiding the base one; it relies on CreateHelper returning this exact helper
        /// type.
        /// </summary>
        public new AssociationUtilisateurRoleHelperObject Helper => GetHelper<AssociationUtilisateurRoleHelperObject>();
        protected override Model.Main.PaieOrchestraHelperObject CreateHelper()
        {
            return new AssociationUtilisateurRoleHelperObject(this);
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
        /// AssociationUtilisateurRoleObject
        /// </summary>
        [System.Serializable]
        public sealed class Factory : AssociationUtilisateurRoleModel
        {
            /// <summary>
            /// represents the inner class for a specialized Context for the
            /// Factory which is AssociationUtilisateurRoleObject.Factory
            /// </summary>
            public sealed class FactoryContext : Main.PaieOrchestraObject.Factory.FactoryContext
            {
                internal FactoryContext(AssociationUtilisateurRoleModel model) : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

				/// <summary>
                /// returns a properly casted instance of the factory to which this
                /// context is attached
                /// </summary>
                public new AssociationUtilisateurRoleModel Model
                {
                    get
                    {
                        return(AssociationUtilisateurRoleModel)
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
                base(model, typeof(AssociationUtilisateurRoleObject), "IAssociationUtilisateurRole")
            {
                // Built after the base constructor so the context can wrap the finished factory.
                Context = new AssociationUtilisateurRoleObject.Factory
                    .FactoryContext(this);
            }

            /// <summary>
            /// create a new instance of AssociationUtilisateurRoleObject
            /// </summary>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                // Sole caller of the private constructor.
                return new AssociationUtilisateurRoleObject(this, mainManager);
            }
        }

		/// <summary>
        /// computes the implementation of the CodeUtilisateurImplementation UbiFormula
        /// </summary>
		/// <remarks>
        /// code source UbiFormula Formule
        /// </remarks>
        private string CodeUtilisateurImplementation
        {
            // Delegates to the helper, so the value is computed on every access.
            get { return Helper.CodeUtilisateur; }
        }

		/// <summary>
        /// computes the implementation of the CodeRoleImplementation UbiFormula
        /// </summary>
		/// <remarks>
        /// code source UbiFormula Formule
        /// </remarks>
        private string CodeRoleImplementation
        {
            get { return Helper.CodeRole; }
        }

        #endregion private implementations
    }
}
