namespace AlteTra.Report.BindingObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;

    using AlteTra.Model.DeclarationDSN;

    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Meta;

    /// <summary>
    /// Classe <see cref="ParametrageVersementBindingManager"/>:
    /// Classe de type BindingManager utilisée pour fournir des services
    /// liés à l'objet de type <see cref="ParametrageVersementBindingObject"/>.
    /// </summary>
    public class ParametrageVersementBindingManager : PaieDataBindingManager
    {
        #region Constructeurs

        /// <summary>
        /// Le constructeur.
        /// </summary>
        public ParametrageVersementBindingManager()
            : base()
        {
        }

        #endregion Constructeurs

        #region Methodes et propriétés de la classe

        /// <summary>
        /// Create a new empty binding object instance of the specified class.
        /// </summary>
        /// <param name="cls">The business object class.</param>
        /// <returns>An empty binding object instance of the specified type.</returns>
        public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
        {
            // Delegates to the abstract base factory, so an unsupported class makes this throw
            // UbiException instead of returning null.
            return ParametrageVersementBindingObject.NewConcreteParametrageVersementBindingObject(cls);
        }

        /// <summary>
        /// Create a new binding object instance for the specified
        /// business object instance.
        /// </summary>
        /// <param name="transactable">The business object instance.</param>
        /// <returns>The concrete binding object instance created.</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The cast throws InvalidCastException if the transactable is not an
            // IParametrageVersement. The factory only chooses the concrete type.
            UbiDataBindingObject dataBindingObject =
                ParametrageVersementBindingObject.NewConcreteBindingObject((IParametrageVersement)transactable);
            // Must run before any setter is used, because setters dereference the wrapped instance
            // without a null check.
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }
        
        /// <summary>
        /// Gets the type of binding object managed by this binding manager.
        /// </summary>
        /// <value>The type of binding object.</value>
        public override Type DataBindingObjectType
        {
            // Reports the abstract base type, so callers see both concrete wrappers under one
            // binding type.
            get { return typeof(ParametrageVersementBindingObject); }
        }
        
        /// <summary>
        /// Get the instance of business object <see cref="ParametrageVersement"/> object
        /// with the specified keys.
        /// </summary>
        /// <param name="keys">The keys defining the instance of business object to retrieve.</param>
        /// <returns>
        /// The instance of business object <see cref="ParametrageVersement"/>.
        /// </returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Duplicates the key lookup done by the binding object, so both must change together
            // if the key name changes.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetParametrageVersementByPK(instanceId);
        }
        
        /// <summary>
        /// <para>Get the list instances of business objects <see cref="ParametrageVersement"/>.</para>
        /// </summary>
        /// <returns>List of instances of business objects <see cref="ParametrageVersement"/>.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public List<ParametrageVersementBindingObject> SelectObjects()
        {
            // The cast assumes the base only returns wrappers built by NewBindingObject; anything
            // else throws InvalidCastException.
            return base.SelectObjects().ConvertAll(item => (ParametrageVersementBindingObject)item);
        }
        
        /// <summary>
        /// Gets an instance of binding object <see cref="ParametrageVersementBindingObject"/>
        /// with the specified dictionary containing the keys of the referenced instance.
        /// </summary>
        /// <param name="keys">The dictionary defining the keys of the instance to retrieve.</param>
        /// <returns>The instance of binding object <see cref="ParametrageVersementBindingObject"/>.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public new ParametrageVersementBindingObject Select(IDictionary keys)
        {
            // Hides the base Select with "new" so the designer sees a typed method. A null result
            // from the base passes through the cast as null.
            return (ParametrageVersementBindingObject)base.Select(keys);
        }

        #endregion Methodes et propriétés de la classe
    }
}
