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

	/// <summary>
	/// Manager for agreement profiles; it derives from ProfilBindingManager, so shared profile
	/// behaviour comes from that base.
	/// </summary>
	public class ConventionCollectiveProfilBindingManager : ProfilBindingManager
	{
		#region PaieDataBindingManager members

		/// <summary>
		/// Creates a new Data Binding Object.
		/// </summary>
		/// <returns>New Data Binding Object</returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject bindingInstance = new ConventionCollectiveProfilBindingObject();
            bindingInstance.SetBusinessObject(transactable);
            return bindingInstance;
        }


		/// <summary>
		/// Returns the data binding object associated to the current manager.
		/// </summary>
		/// <value>The type of the data binding object.</value>
		public override Type DataBindingObjectType
		{
			get { return typeof(ConventionCollectiveProfilBindingObject); }
		}

		/// <summary>
		/// Select the business object corresponding to the specified keys.
		/// </summary>
		/// <param name="keys">The primary_key(s).</param>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Without an "InstanceId" key no lookup runs and null is returned.
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}

			// Throws InvalidCastException if the value is not a boxed Guid.
			Guid id = (Guid)keys["InstanceId"];
		    return PaieMainManager.InfosGlobalesManager.GetConventionCollectiveProfilByPK(id);
		}

		/// <summary>
		/// Selects the Data Binding Objects.
		/// </summary>
		/// <returns>The Data Binding Objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<ConventionCollectiveProfilBindingObject> SelectObjects()
		{
			// Hides the base method; each item must be a ConventionCollectiveProfilBindingObject
			// or the cast throws.
			return base.SelectObjects().ConvertAll(item => (ConventionCollectiveProfilBindingObject)item);
		}


		/// <summary>
		/// Selects the Data Binding Object corresponding to the specified keys.
		/// </summary>
		/// <param name="keys">
		///     Dictionary used to retrieve the specified business object. 
		/// </param>		
		/// <returns>A Data Binding Object</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public ConventionCollectiveProfilBindingObject Select(IDictionary keys)
		{
			// A null result passes through; a different binding type throws InvalidCastException.
			return (ConventionCollectiveProfilBindingObject)base.Select(keys);
		}

		#endregion
	}
}
