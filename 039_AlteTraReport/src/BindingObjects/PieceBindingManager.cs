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
	/// Manager for accounting pieces, exposing list and key lookups to data sources.
	/// </summary>
	public class PieceBindingManager : PaieDataBindingManager
	{
		public PieceBindingManager() : base()
		{
		}

		public override UbiDataBindingObject NewBindingObject( UbiTransactable transactable )
		{
			// Wraps the given transactable without a type check; a wrong type gives a wrapper
			// whose getters return defaults.
			UbiDataBindingObject bindingObject = new PieceBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}

		/// <summary>
		/// Returns the System type of this DataBindingObject class.
		/// </summary>
		public override Type DataBindingObjectType
		{
			get { return typeof(PieceBindingObject); }
		}

		/// <summary>
		/// To select the transactable wrapped by this databindingmanager.
		/// </summary>
		/// <param name="keys">Primary keys of the object to select.</param>
		/// <returns>The Transactable matching the primary key, or null when no key is given.</returns>
		public override UbiTransactable SelectObject( System.Collections.IDictionary keys )
		{
			// Same key rule as PieceBindingObject.SelectObject; keep the two in step.
			if(!keys.Contains("InstanceId"))
				return null;
			Guid pkInstanceId=(Guid)keys["InstanceId"];
			return PaieMainManager.ComptabiliteManager.GetPieceByPK(pkInstanceId);
		}

		/// <summary>
		/// To find the list of Piece, Datasource oriented method
		/// </summary>
		/// <returns>An IList kind of object that contains list of Piece. </returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public List<PieceBindingObject> SelectObjects()
		{
			// Each base item must be a PieceBindingObject, or the cast throws
			// InvalidCastException.
			return (List<PieceBindingObject>)base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item)
			{
				return (PieceBindingObject)item;
			});
		}

		/// <summary>
		/// To find the Piece, Datasource oriented method
		/// </summary>
		/// <returns>An Instance of Piece. </returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public PieceBindingObject Select(IDictionary keys)
		{
			// A null result passes through; a wrong type throws InvalidCastException.
			return (PieceBindingObject)base.Select(keys);
		}
	}
}
#pragma warning restore 1591
