namespace AlteTra.Report.BindingObjects
{

	#region using directives

	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using AlteTra.Model;
	using AlteTra.Model.Main;
	using AlteTra.Model.InfosGlobales;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.DataBinding;
	using Valdera.Kernel.Meta;

	#endregion

	public class ConventionCollectiveBindingManager : PaieDataBindingManager
	{
        #region Member variables

        /// <summary>
        /// Key name used by callers to pass an agreement id; it differs from the "InstanceId" key
        /// that SelectObject reads.
        /// </summary>
        public static string KeyIdConventionCollective = "IdConvention";
        #endregion Member variables

        #region Methods

        /// <summary>
        /// Filtering is done entirely by the global-information service; nothing is filtered here.
        /// </summary>
        public UbiList<IConventionCollective> SelectConventionsUtiliseesOuChainees()
        {
            return PaieMainManager.InfosGlobalesManager.GetAllConventionsUtiliseesOuChainees();
        }

        /// <summary>
        /// Returns the agreements not flagged Desactivee, in the order the service returns them; an
        /// empty source gives an empty collection, never null.
        /// </summary>
        public UbiList<IConventionCollective> SelectConventionsActives()
        {
            // A fresh collection is filled so that the service's list is left unchanged.
            UbiList<IConventionCollective> collection = PaieUbiList.InfosGlobales.NewConventionCollectiveCollection();
            foreach (IConventionCollective convention in PaieMainManager.InfosGlobalesManager.GetAllConventionsCollectives())
            {
                if (!convention.Desactivee)
                {
                    collection.Add(convention);
                }
            }

            return collection;
        }
        #endregion Methods

        #region PaieDataBindingManager members

        /// <summary>
        /// Creates a new Data Binding Object.
        /// </summary>
        /// <returns>New Data Binding Object</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject bindingInstance = new ConventionCollectiveBindingObject();
            bindingInstance.SetBusinessObject(transactable);
            return bindingInstance;
        }


        /// <summary>
        /// Returns the data binding object associated to the current manager.
        /// </summary>
        /// <value>The type of the data binding object.</value>
        public override Type DataBindingObjectType
        {
            get { return typeof(ConventionCollectiveBindingObject); }
        }

        /// <summary>
        /// Select the business object corresponding to the specified keys.
        /// </summary>
        /// <param name="keys">The primary_key(s).</param>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Returns null when the key is absent, matching the binding object's own lookup.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            // Throws InvalidCastException if the value is not a boxed Guid.
            Guid id = (Guid)keys["InstanceId"];
            return PaieMainManager.InfosGlobalesManager.GetConventionCollectiveByPK(id);
        }

        /// <summary>
        /// Selects the Data Binding Objects.
        /// </summary>
        /// <returns>The Data Binding Objects.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<ConventionCollectiveBindingObject> SelectObjects()
        {
            // Hides the base method with a typed list; every item must be a
            // ConventionCollectiveBindingObject or the cast throws.
            return base.SelectObjects().ConvertAll(item => (ConventionCollectiveBindingObject)item);
        }


        /// <summary>
        /// Selects the Data Binding Object corresponding to the specified keys.
        /// </summary>
        /// <param name="keys">
        ///     Dictionary used to retrieve the specified business object. 
        /// </param>		
        /// <returns>A Data Binding Object</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public ConventionCollectiveBindingObject Select(IDictionary keys)
        {
            // Throws InvalidCastException if the base returns another binding type; a null result
            // passes through as null.
            return (ConventionCollectiveBindingObject)base.Select(keys);
        }

		#endregion
	}
}
