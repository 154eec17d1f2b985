/*
 * Feeds SalarieDSIJ records from the DSIJ declaration manager to data-bound report sources.
 * AllObjects and ObjectsSuchThat fetch the raw collections, and NewBindingObject wraps each
 * record. The typed Select methods are marked as select methods for data source designers; they
 * run the base selection and cast its wrappers to SalarieDSIJBindingObject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// DataBindingManager class that provides manipulation of AlteTra.Model.DeclarationDSIJ.ISalarieDSIJ objects
	/// </summary>
	public class SalarieDSIJBindingManager : PaieDataBindingManager
	{
		public SalarieDSIJBindingManager() : base()
		{}

		public override UbiCollection AllObjects()
		{
			return PaieMainManager.DeclarationDSIJManager.GetAllSalarieDSIJs();
		}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject newobj = new SalarieDSIJBindingObject();
			(newobj as SalarieDSIJBindingObject).SetBusinessObject(transactable);
			return newobj;
		}

		public override Type DataBindingObjectType
		{
			get { return typeof(SalarieDSIJBindingObject); }
		}

		public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
		{
			return PaieMainManager.DeclarationDSIJManager.GetSalarieDSIJs(suchThat, string.Empty, sortExpression);
		}

		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<SalarieDSIJBindingObject> SelectObjects()
		{
			// Items are cast to this type because NewBindingObject only builds
			// SalarieDSIJBindingObject.
			return base.SelectObjects().ConvertAll<SalarieDSIJBindingObject>(delegate(UbiDataBindingObject item)
			{ 
				return (SalarieDSIJBindingObject) item;
			});
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// No InstanceId key selects nothing; a value that is not a Guid, null included, makes
			// the unboxing cast throw.
			if (!keys.Contains("InstanceId")) return null;
			Guid guid = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDSIJManager.GetSalarieDSIJByPK(guid);
		}

		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public SalarieDSIJBindingObject Select(IDictionary keys)
		{
			// A null result passes through the cast; a wrapper of any other type would throw
			// InvalidCastException.
			return (SalarieDSIJBindingObject) base.Select(keys);
		}


		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<SalarieDSIJBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
		{
			// ConvertAll returns a new list in the same order, and each element goes through the
			// same cast as in SelectObjects.
			return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<SalarieDSIJBindingObject>(delegate(UbiDataBindingObject item)
			{ 
				return (SalarieDSIJBindingObject) item;
			});
		}

	}
}
