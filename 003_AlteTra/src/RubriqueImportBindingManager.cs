/*
 * Serves payroll item imports to data binding by sending every query to
 * PaieMainManager.ImportPaieManager and wrapping results as RubriqueImportBindingObject instances.
 * The manager itself holds no state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using Valdera.Kernel;
using Valdera.Kernel.Reflection;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

	public partial class RubriqueImportBindingManager : DonneeImportBindingManager
	{
		public RubriqueImportBindingManager() : base() {}

		public override UbiCollection AllObjects()
			{
				#region Ubi.Inst.1 : user code
				        return PaieMainManager.ImportPaieManager.GetAllRubriqueImports();                        
				#endregion
			}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
			{
				// A fresh wrapper is built for each business object, so two calls for the same
				// object give two distinct binding objects.
				UbiDataBindingObject bindingObj = new RubriqueImportBindingObject();
				bindingObj.SetBusinessObject(transactable);
				return bindingObj;
			}

		public override Type DataBindingObjectType { get { return typeof(RubriqueImportBindingObject); } }

		public override UbiCollection ObjectsSuchThat(String suchThat, String sortExpression)
			{
				#region Ubi.Inst.4 : user code
				// String.Empty is sent as the second query argument; only the filter and the sort
				// expression come from the caller.
				return PaieMainManager.ImportPaieManager.GetRubriqueImports(suchThat, String.Empty, sortExpression);
				#endregion
			}

		public override UbiTransactable SelectObject(IDictionary keys)
			{
				#region Ubi.Inst.6 : user code
						// Lookup is by InstanceId alone: without that key the result is null, and
						// a present value is unboxed as Guid.
						if (keys.Contains("InstanceId") == false) return null; Guid _InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.ImportPaieManager.GetRubriqueImport(_InstanceId);
				#endregion
			}


		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<RubriqueImportBindingObject> SelectObjects() { return base.SelectObjects().ConvertAll<RubriqueImportBindingObject>(delegate(DonneeImportBindingObject item) { return (RubriqueImportBindingObject)item; }); }

		/// <summary>
		/// Casts the single base result; a null from the base passes through the cast as null.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new RubriqueImportBindingObject Select(IDictionary keys) { return (RubriqueImportBindingObject)base.Select(keys); }

		/// <summary>
		/// Filters with the given values and sort, then casts each element of the base list to the
		/// derived binding type.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<RubriqueImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression) { return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<RubriqueImportBindingObject>(delegate(DonneeImportBindingObject item) { return (RubriqueImportBindingObject)item; }); }

	}
