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
	/// Manager for generated pieces, exposing list and key lookups to data sources.
	/// </summary>
	public class PassationPieceBindingManager : PaieDataBindingManager
	{
		public PassationPieceBindingManager() : base()
		{
		}

		public override UbiDataBindingObject NewBindingObject( UbiTransactable transactable )
		{
			// No type check is made; a non-IPassationPiece transactable gives a wrapper whose
			// getters return defaults.
			UbiDataBindingObject bindingObject = new PassationPieceBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}

		/// <summary>
		/// Returns the System type of this DataBindingObject class.
		/// </summary>
		public override Type DataBindingObjectType
		{
			get { return typeof(PassationPieceBindingObject); }
		}

		/// <summary>
		/// To select the transactable wrapped by this databindingmanager.
		/// </summary>
		/// <param name="keys">Primary keys of the object to select.</param>
		/// <returns>The Transactable matching the primary key, or null when no key is given.</returns>
		public override UbiTransactable SelectObject( System.Collections.IDictionary keys )
		{
			// Same key rule as PassationPieceBindingObject.SelectObject; change both together.
			if(!keys.Contains("InstanceId"))
				return null;
			Guid pkInstanceId=(Guid)keys["InstanceId"];
			return PaieMainManager.ComptabiliteManager.GetPassationPieceByPK(pkInstanceId);
		}

		/// <summary>
		/// To find the list of PassationPiece, Datasource oriented method
		/// </summary>
		/// <returns>An IList kind of object that contains list of PassationPiece. </returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public List<PassationPieceBindingObject> SelectObjects()
		{
			// Assumes every base item is a PassationPieceBindingObject; otherwise the cast throws
			// InvalidCastException.
			return (List<PassationPieceBindingObject>)base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item)
			{
				return (PassationPieceBindingObject)item;
			});
		}

		/// <summary>
		/// To find the PassationPiece, Datasource oriented method
		/// </summary>
		/// <returns>An Instance of PassationPiece. </returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public PassationPieceBindingObject Select(IDictionary keys)
		{
			// A null base result stays null; a wrong type throws InvalidCastException.
			return (PassationPieceBindingObject)base.Select(keys);
		}
	}
}
#pragma warning restore 1591
