namespace AlteTra.Report.BindingObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;

    using AlteTra.Model.Main;
    using AlteTra.Model.DeclarationDSN;
    using AlteTra.Model.DeclarationDADSU;
    using AlteTra.Model.Salaries;

    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Meta;

    /// <summary>
    /// Classe <see cref="SalarieArretTravailDSNBindingManager"/>:
    /// Classe de type BindingManager utilisée pour fournir des services
    /// liés à l'objet de type <see cref="SalarieArretTravailDSNBindingObject"/>.
    /// </summary>
    public class SalarieArretTravailDSNBindingManager : SalarieEvenementDSNBindingManager
    {
        #region Constructeurs

        /// <summary>
        /// Le constructeur.
        /// </summary>
        public SalarieArretTravailDSNBindingManager()
            : base()
        {
        }

        #endregion Constructeurs

        #region Methodes et propriétés de la classe

        /// <summary>
        /// Counts apply the same anonymisation filter as selects, so paging totals match the rows
        /// returned.
        /// </summary>
        public override int CountObjectsSuchThat(string suchThat)
        {
            return base.CountObjectsSuchThat(FilterSuchThat(suchThat));
        }

        /// <summary>
        /// Every select path goes through here, so stoppages of anonymised employees never reach a
        /// report or screen through this manager.
        /// </summary>
        protected override IEnumerable ExecuteSelect(string suchThat, string sortExpression, string distinctOn, int maximumRows, int startRowIndex)
        {
            return base.ExecuteSelect(FilterSuchThat(suchThat), sortExpression, distinctOn, maximumRows, startRowIndex);
        }

        /// <summary>
        /// Navigates stoppage -&gt; SalarieDADSU -&gt; Salarie -&gt; EstAnonymise using model
        /// property names, so renaming a property keeps the filter valid.
        /// </summary>
        private string FilterSuchThat(string suchThat)
        {
            SalarieArretTravailDSNModel model = PaieModel.Instance.DeclarationDSNModel.SalarieArretTravailDSNModel;
            SalarieModel salarieModel = PaieModel.Instance.SalariesModel.SalarieModel;
            SalarieDADSUModel salarieDADSUModel = PaieModel.Instance.DeclarationDADSUModel.SalarieDADSUModel;
            // Example: if the names are A, B and C, the condition reads "A.B.C = FALSE".
            var condition = model.SalarieDADSUProperty.Name + "." + salarieDADSUModel.SalarieProperty.Name + "." + salarieModel.EstAnonymiseProperty.Name + " = FALSE";
            // Null or empty input gives the bare condition; otherwise the caller's filter is
            // wrapped in parentheses so an OR inside it cannot escape the anonymisation test.
            if (string.IsNullOrEmpty(suchThat))
                suchThat = condition;
            else
                suchThat = condition + " AND (" + suchThat + ")";
            return suchThat;
        }

        /// <summary>
        /// Create a new binding object instance for the specified
        /// business object instance.
        /// </summary>
        /// <param name="transactable">The business object instance.</param>
        /// <returns>The concrete binding object instance created.</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // No type check: a foreign transactable is still attached and the typed getters then
            // see null.
            UbiDataBindingObject dataBindingObject =
                new SalarieArretTravailDSNBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }
        
        /// <summary>
        /// Gets the type of binding object managed by this binding manager.
        /// </summary>
        /// <value>The type of binding object.</value>
        public override Type DataBindingObjectType
        {
            get { return typeof(SalarieArretTravailDSNBindingObject); }
        }
        
        /// <summary>
        /// Get the instance of business object <see cref="SalarieArretTravailDSN"/> object
        /// with the specified keys.
        /// </summary>
        /// <param name="keys">The keys defining the instance of business object to retrieve.</param>
        /// <returns>
        /// The instance of business object <see cref="SalarieArretTravailDSN"/>.
        /// </returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Direct lookup by key is not filtered, so an anonymised employee's stoppage is still
            // returned here.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetSalarieArretTravailDSNByPK(instanceId);
        }
        
        /// <summary>
        /// <para>Get the list instances of business objects <see cref="SalarieArretTravailDSN"/>.</para>
        /// </summary>
        /// <returns>List of instances of business objects <see cref="SalarieArretTravailDSN"/>.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<SalarieArretTravailDSNBindingObject> SelectObjects()
        {
            // Goes through ExecuteSelect, so the anonymisation filter applies; the cast assumes
            // wrappers from NewBindingObject.
            return base.SelectObjects().ConvertAll(item => (SalarieArretTravailDSNBindingObject)item);
        }
        
        /// <summary>
        /// Gets an instance of binding object <see cref="SalarieArretTravailDSNBindingObject"/>
        /// with the specified dictionary containing the keys of the referenced instance.
        /// </summary>
        /// <param name="keys">The dictionary defining the keys of the instance to retrieve.</param>
        /// <returns>The instance of binding object <see cref="SalarieArretTravailDSNBindingObject"/>.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new SalarieArretTravailDSNBindingObject Select(IDictionary keys)
        {
            // Hides the base Select; a null result stays null through the cast.
            return (SalarieArretTravailDSNBindingObject)base.Select(keys);
        }

        #endregion Methodes et propriétés de la classe
    }
}
