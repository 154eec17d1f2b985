/*
 * Serves calculation-settings imports to data binding. The retrieval overrides fetch business
 * objects from PaieMainManager.ImportPaieManager, NewBindingObject wraps them as
 * ParametrageCalculImportBindingObject, and the DataObjectMethod selectors narrow the base results
 * to that type. No state is kept here, so every call goes back to the import manager.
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

	public partial class ParametrageCalculImportBindingManager : DonneeImportBindingManager
	{
		public ParametrageCalculImportBindingManager() : base() {}

		public override UbiCollection AllObjects()
			{
				#region Ubi.Inst.1 : user code
				        return PaieMainManager.ImportPaieManager.GetAllParametrageCalculImports();                        
				#endregion
			}

		/// <summary>
		/// Creates a new wrapper on each call and attaches the given business object to it before
		/// returning it.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
			{
				UbiDataBindingObject bindingObj = new ParametrageCalculImportBindingObject();
				bindingObj.SetBusinessObject(transactable);
				return bindingObj;
			}

		public override Type DataBindingObjectType { get { return typeof(ParametrageCalculImportBindingObject); } }

		public override UbiCollection ObjectsSuchThat(String suchThat, String sortExpression)
			{
				#region Ubi.Inst.4 : user code
				// The caller's filter goes in as the first argument and String.Empty fills the
				// second, with the sort expression forwarded unchanged.
				return PaieMainManager.ImportPaieManager.GetParametrageCalculImports(suchThat, String.Empty, sortExpression);
				#endregion
			}

		public override UbiTransactable SelectObject(IDictionary keys)
			{
				#region Ubi.Inst.6 : user code
						// A missing InstanceId key yields null rather than an exception; a present
						// key must hold a boxed Guid, or the unboxing cast throws.
						if (keys.Contains("InstanceId") == false) return null; Guid _InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.ImportPaieManager.GetParametrageCalculImport(_InstanceId);
				#endregion
			}


		/// <summary>
		/// Each element of the base list is cast to ParametrageCalculImportBindingObject, so an
		/// element of another binding type would throw InvalidCastException.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<ParametrageCalculImportBindingObject> SelectObjects() { return base.SelectObjects().ConvertAll<ParametrageCalculImportBindingObject>(delegate(DonneeImportBindingObject item) { return (ParametrageCalculImportBindingObject)item; }); }

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new ParametrageCalculImportBindingObject Select(IDictionary keys) { return (ParametrageCalculImportBindingObject)base.Select(keys); }

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<ParametrageCalculImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression) { return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<ParametrageCalculImportBindingObject>(delegate(DonneeImportBindingObject item) { return (ParametrageCalculImportBindingObject)item; }); }

	}
