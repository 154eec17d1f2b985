#pragma warning disable 1591
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Manager for generated entries, exposing list and key lookups to data sources.
	/// </summary>
	public class PassationEcritureBindingManager : PaieDataBindingManager
	{
		public PassationEcritureBindingManager() : base()
		{
		}

		public override UbiDataBindingObject NewBindingObject( UbiTransactable transactable )
		{
			// Wraps the transactable without a type check; a non-IPassationEcriture gives a
			// wrapper whose getters return defaults.
			UbiDataBindingObject bindingObject = new PassationEcritureBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}

		/// <summary>
		/// Returns the System type of this DataBindingObject class.
		/// </summary>
		public override Type DataBindingObjectType
		{
			get { return typeof(PassationEcritureBindingObject); }
		}

		/// <summary>
		/// To select the transactable wrapped by this databindingmanager.
		/// </summary>
		/// <param name="keys">Primary keys of the object to select.</param>
		/// <returns>The Transactable matching the primary key, or null when no key is given.</returns>
		public override UbiTransactable SelectObject( System.Collections.IDictionary keys )
		{
			// Same key rule as PassationEcritureBindingObject.SelectObject; keep the two in step.
			if(!keys.Contains("InstanceId"))
				return null;
			Guid pkInstanceId=(Guid)keys["InstanceId"];
			return PaieMainManager.ComptabiliteManager.GetPassationEcritureByPK(pkInstanceId);
		}

		/// <summary>
		/// To find the list of PassationEcriture, Datasource oriented method
		/// </summary>
		/// <returns>An IList kind of object that contains list of PassationEcriture. </returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public List<PassationEcritureBindingObject> SelectObjects()
		{
			// The cast assumes every base item came from NewBindingObject; a mixed list throws
			// InvalidCastException.
			return (List<PassationEcritureBindingObject>)base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item)
			{
				return (PassationEcritureBindingObject)item;
			});
		}

		/// <summary>
		/// To find the PassationEcriture, Datasource oriented method
		/// </summary>
		/// <returns>An Instance of PassationEcriture. </returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public PassationEcritureBindingObject Select(IDictionary keys)
		{
			// A null base result passes through as null; a wrong type throws InvalidCastException.
			return (PassationEcritureBindingObject)base.Select(keys);
		}
	}
}
#pragma warning restore 1591
