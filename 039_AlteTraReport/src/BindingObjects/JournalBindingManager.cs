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
	/// Manager the binding framework uses to wrap journals and to list or look them up for data
	/// sources.
	/// </summary>
	public class JournalBindingManager : PaieDataBindingManager
	{
		public JournalBindingManager() : base()
		{
		}

		public override UbiDataBindingObject NewBindingObject( UbiTransactable transactable )
		{
			// Wraps the given transactable as is; a null transactable gives a binding object whose
			// getters return empty values.
			UbiDataBindingObject bindingObject = new JournalBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}

		/// <summary>
		/// Returns the System type of this DataBindingObject class.
		/// </summary>
		public override Type DataBindingObjectType
		{
			get { return typeof(JournalBindingObject); }
		}

		/// <summary>
		/// To select the transactable wrapped by this databindingmanager.
		/// </summary>
		/// <param name="keys">Primary keys of the object to select.</param>
		/// <returns>The Transactable matching the primary key, or null when no key is given.</returns>
		public override UbiTransactable SelectObject( System.Collections.IDictionary keys )
		{
			// Same lookup as JournalBindingObject.SelectObject; keep both in step if the key name
			// changes.
			if(!keys.Contains("InstanceId"))
				return null;
			Guid pkInstanceId=(Guid)keys["InstanceId"];
			return PaieMainManager.ComptabiliteManager.GetJournalByPK(pkInstanceId);
		}

		/// <summary>
		/// To find the list of Journal, Datasource oriented method
		/// </summary>
		/// <returns>An IList kind of object that contains list of Journal. </returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public List<JournalBindingObject> SelectObjects()
		{
			// Each item is cast to JournalBindingObject, so the base list must hold only objects
			// built by NewBindingObject, or the cast throws InvalidCastException.
			return (List<JournalBindingObject>)base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item)
			{
				return (JournalBindingObject)item;
			});
		}

		/// <summary>
		/// To find the Journal, Datasource oriented method
		/// </summary>
		/// <returns>An Instance of Journal. </returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public JournalBindingObject Select(IDictionary keys)
		{
			// Throws InvalidCastException if the base returns a binding object of another type; a
			// null result passes through as null.
			return (JournalBindingObject)base.Select(keys);
		}
	}
}
#pragma warning restore 1591
