using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Sql;


namespace Valdera.Kernel.Meta
{
	/// <summary>
	/// Mapping context interface
	/// </summary>
	public interface IUbiMappingContext
	{
		/// <summary>
		/// Creates a new object or return an existing one
		/// </summary>
		UbiTransactable CreateObject(UbiInterface interf);

		/// <summary>
		/// Lookups for object in the specified model, identified by its identity
		/// </summary>
		UbiTransactable LookupEditClone(UbiTransactable objToClone);

		/// <summary>
		/// Clones an object for edit or reuses an already cloned object
		/// </summary>
		UbiTransactable CloneForEdit(UbiTransactable objToClone);

		/// <summary>
		/// Adds the given object with to another object
		/// </summary>
		void Add(UbiTransactable obj, UbiTransactable nextObj);

		/// <summary>
		/// Updates the given object
		/// </summary>
		void Update(UbiTransactable obj);

		/// <summary>
		/// Returns the primary object which has been cached
		/// </summary>
		UbiTransactable PrimaryObject { get; }

		/// <summary>
		/// Returns the objects modified by the mapping context
		/// </summary>
		ICollection ModifiedObjects { get; }

		/// <summary>
		/// Returns the number of objects modified by the mapping context
		/// </summary>
		Int32 ModifiedObjectsCount { get; }

		/// <summary>
		/// Submits the results of the mapping context on the database
		/// Optionally, you can get the verification errors by checking the values of the 'errors' argument
		/// </summary>
		UbiTransactable Submit(UbiErrorContainer errors, Boolean acceptWarnings);
	}

}
