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
	/// Manager for contract-termination reasons, producing MotifRuptureContratBindingObject
	/// wrappers.
	/// </summary>
	public class MotifRuptureContratBindingManager : PaieDataBindingManager
	{
		#region PaieDataBindingManager members

		/// <summary>
		/// Creates a new Data Binding Object.
		/// </summary>
		/// <returns>New Data Binding Object</returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject bindingInstance = new MotifRuptureContratBindingObject();
            bindingInstance.SetBusinessObject(transactable);
            return bindingInstance;
        }


		/// <summary>
		/// Returns the data binding object associated to the current manager.
		/// </summary>
		/// <value>The type of the data binding object.</value>
		public override Type DataBindingObjectType
		{
			get { return typeof(MotifRuptureContratBindingObject); }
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
		    return PaieMainManager.InfosGlobalesManager.GetMotifRuptureContratByPK(id);
		}

		/// <summary>
		/// Selects the Data Binding Objects.
		/// </summary>
		/// <returns>The Data Binding Objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<MotifRuptureContratBindingObject> SelectObjects()
		{
			// Hides the base method; each item must be a MotifRuptureContratBindingObject or the
			// cast throws.
			return base.SelectObjects().ConvertAll(item => (MotifRuptureContratBindingObject)item);
		}


		/// <summary>
		/// Selects the Data Binding Object corresponding to the specified keys.
		/// </summary>
		/// <param name="keys">
		///     Dictionary used to retrieve the specified business object. 
		/// </param>		
		/// <returns>A Data Binding Object</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public MotifRuptureContratBindingObject Select(IDictionary keys)
		{
			// A null result passes through; another binding type throws InvalidCastException.
			return (MotifRuptureContratBindingObject)base.Select(keys);
		}

		#endregion
	}
}
