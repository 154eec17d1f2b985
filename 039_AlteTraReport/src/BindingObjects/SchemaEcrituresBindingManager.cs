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
	/// Manager for entry schemes, exposing list and key lookups to data sources.
	/// </summary>
	public class SchemaEcrituresBindingManager : PaieDataBindingManager
	{
		public SchemaEcrituresBindingManager() : base()
		{
		}

		public override UbiDataBindingObject NewBindingObject( UbiTransactable transactable )
		{
			// No type check; a transactable that is not an ISchemaEcritures gives a wrapper whose
			// getters return empty values.
			UbiDataBindingObject bindingObject = new SchemaEcrituresBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}

		/// <summary>
		/// Returns the System type of this DataBindingObject class.
		/// </summary>
		public override Type DataBindingObjectType
		{
			get { return typeof(SchemaEcrituresBindingObject); }
		}

		/// <summary>
		/// To select the transactable wrapped by this databindingmanager.
		/// </summary>
		/// <param name="keys">Primary keys of the object to select.</param>
		/// <returns>The Transactable matching the primary key, or null when no key is given.</returns>
		public override UbiTransactable SelectObject( System.Collections.IDictionary keys )
		{
			// Same key rule as SchemaEcrituresBindingObject.SelectObject; change both together.
			if(!keys.Contains("InstanceId"))
				return null;
			Guid pkInstanceId=(Guid)keys["InstanceId"];
			return PaieMainManager.ComptabiliteManager.GetSchemaEcrituresByPK(pkInstanceId);
		}

		/// <summary>
		/// To find the list of SchemaEcritures, Datasource oriented method
		/// </summary>
		/// <returns>An IList kind of object that contains list of SchemaEcritures. </returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public List<SchemaEcrituresBindingObject> SelectObjects()
		{
			// Assumes the base list holds only SchemaEcrituresBindingObject items, or the cast
			// throws InvalidCastException.
			return (List<SchemaEcrituresBindingObject>)base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item)
			{
				return (SchemaEcrituresBindingObject)item;
			});
		}

		/// <summary>
		/// To find the SchemaEcritures, Datasource oriented method
		/// </summary>
		/// <returns>An Instance of SchemaEcritures. </returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public SchemaEcrituresBindingObject Select(IDictionary keys)
		{
			// A null base result stays null; a wrong type throws InvalidCastException.
			return (SchemaEcrituresBindingObject)base.Select(keys);
		}
	}
}
#pragma warning restore 1591
