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
    /// Classe <see cref="SalarieAmorcageDonneesVariablesDSNBindingManager"/>:
    /// Classe de type BindingManager utilisée pour fournir des services
    /// liés à l'objet de type <see cref="SalarieAmorcageDonneesVariablesDSNBindingObject"/>.
    /// </summary>
    public class SalarieAmorcageDonneesVariablesDSNBindingManager : SalarieEvenementDSNBindingManager
    {
        #region Constructeurs

        /// <summary>
        /// Le constructeur.
        /// </summary>
        public SalarieAmorcageDonneesVariablesDSNBindingManager()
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
            // No type check is made: a transactable of another type is still attached, and the
            // typed getters then see a null instance.
            UbiDataBindingObject dataBindingObject =
                new SalarieAmorcageDonneesVariablesDSNBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }
        
        /// <summary>
        /// Gets the type of binding object managed by this binding manager.
        /// </summary>
        /// <value>The type of binding object.</value>
        public override Type DataBindingObjectType
        {
            // Reports the sealed concrete type, unlike the payment-settings manager, which reports
            // an abstract base.
            get { return typeof(SalarieAmorcageDonneesVariablesDSNBindingObject); }
        }
        
        /// <summary>
        /// Get the instance of business object <see cref="SalarieAmorcageDonneesVariablesDSN"/> object
        /// with the specified keys.
        /// </summary>
        /// <param name="keys">The keys defining the instance of business object to retrieve.</param>
        /// <returns>
        /// The instance of business object <see cref="SalarieAmorcageDonneesVariablesDSN"/>.
        /// </returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Same key rule as the binding object; keep the two in step.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetSalarieAmorcageDonneesVariablesDSN(instanceId);
        }
        
        /// <summary>
        /// <para>Get the list instances of business objects <see cref="SalarieAmorcageDonneesVariablesDSN"/>.</para>
        /// </summary>
        /// <returns>List of instances of business objects <see cref="SalarieAmorcageDonneesVariablesDSN"/>.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<SalarieAmorcageDonneesVariablesDSNBindingObject> SelectObjects()
        {
            // The cast assumes base.SelectObjects only yields wrappers from NewBindingObject.
            return base.SelectObjects().ConvertAll(item => (SalarieAmorcageDonneesVariablesDSNBindingObject)item);
        }
        
        /// <summary>
        /// Gets an instance of binding object <see cref="SalarieAmorcageDonneesVariablesDSNBindingObject"/>
        /// with the specified dictionary containing the keys of the referenced instance.
        /// </summary>
        /// <param name="keys">The dictionary defining the keys of the instance to retrieve.</param>
        /// <returns>The instance of binding object <see cref="SalarieAmorcageDonneesVariablesDSNBindingObject"/>.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new SalarieAmorcageDonneesVariablesDSNBindingObject Select(IDictionary keys)
        {
            // Hides the base Select; a null result stays null through the cast.
            return (SalarieAmorcageDonneesVariablesDSNBindingObject)base.Select(keys);
        }

        #endregion Methodes et propriétés de la classe
    }
}
