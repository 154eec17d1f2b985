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
    /// Classe <see cref="SalarieChomageSansRuptureDSNBindingManager"/>:
    /// Classe de type BindingManager utilisée pour fournir des services
    /// liés à l'objet de type <see cref="SalarieChomageSansRuptureDSNBindingObject"/>.
    /// </summary>
    public class SalarieChomageSansRuptureDSNBindingManager : SalarieEvenementDSNBindingManager
    {
        #region Constructeurs

        /// <summary>
        /// Le constructeur.
        /// </summary>
        public SalarieChomageSansRuptureDSNBindingManager()
            : base()
        {
        }

        #endregion Constructeurs

        #region Methodes et propriétés de la classe

        /// <summary>
        /// Create a new binding object instance for the specified
        /// business object instance.
        /// </summary>
        /// <param name="transactable">The business object instance.</param>
        /// <returns>The concrete binding object instance created.</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // No type check: a transactable of another type is attached anyway and the typed
            // getters then return defaults.
            UbiDataBindingObject dataBindingObject =
                new SalarieChomageSansRuptureDSNBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }
        
        /// <summary>
        /// Gets the type of binding object managed by this binding manager.
        /// </summary>
        /// <value>The type of binding object.</value>
        public override Type DataBindingObjectType
        {
            get { return typeof(SalarieChomageSansRuptureDSNBindingObject); }
        }
        
        /// <summary>
        /// Get the instance of business object <see cref="SalarieChomageSansRuptureDSN"/> object
        /// with the specified keys.
        /// </summary>
        /// <param name="keys">The keys defining the instance of business object to retrieve.</param>
        /// <returns>
        /// The instance of business object <see cref="SalarieChomageSansRuptureDSN"/>.
        /// </returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Same key rule as the binding object; change both together.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetSalarieChomageSansRuptureDSNByPK(instanceId);
        }
        
        /// <summary>
        /// <para>Get the list instances of business objects <see cref="SalarieChomageSansRuptureDSN"/>.</para>
        /// </summary>
        /// <returns>List of instances of business objects <see cref="SalarieChomageSansRuptureDSN"/>.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<SalarieChomageSansRuptureDSNBindingObject> SelectObjects()
        {
            // The cast assumes base.SelectObjects yields only wrappers from NewBindingObject;
            // unlike stoppages, no anonymisation filter is applied.
            return base.SelectObjects().ConvertAll(item => (SalarieChomageSansRuptureDSNBindingObject)item);
        }
        
        /// <summary>
        /// Gets an instance of binding object <see cref="SalarieChomageSansRuptureDSNBindingObject"/>
        /// with the specified dictionary containing the keys of the referenced instance.
        /// </summary>
        /// <param name="keys">The dictionary defining the keys of the instance to retrieve.</param>
        /// <returns>The instance of binding object <see cref="SalarieChomageSansRuptureDSNBindingObject"/>.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new SalarieChomageSansRuptureDSNBindingObject Select(IDictionary keys)
        {
            // Hides the base Select; a null result stays null through the cast.
            return (SalarieChomageSansRuptureDSNBindingObject)base.Select(keys);
        }

        #endregion Methodes et propriétés de la classe
    }
}
