/*
 * Binding manager for SalariePosteParametres records, built on the parameters binding manager. It
 * wraps business objects in SalariePosteParametresBindingObject instances and casts the base
 * selection results to that type for data source controls, but it offers no lookup by key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;

using DataObjAttrib = global::System.ComponentModel.DataObjectMethodAttribute;
using DataObjAttribType = global::System.ComponentModel.DataObjectMethodType;

public class SalariePosteParametresBindingManager : ParametresBindingManager
{
	#region Constructors
	public SalariePosteParametresBindingManager() {}

	#endregion

	#region Methods

	public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
	{
		SalariePosteParametresBindingObject bindObj = new SalariePosteParametresBindingObject();
		bindObj.SetBusinessObject(transactable);
		return bindObj;
	}

	public override Type DataBindingObjectType {
		get { return typeof(SalariePosteParametresBindingObject); }
	}

	public override UbiTransactable SelectObject(IDictionary keys) {
		// Every call throws UbiException whatever the keys, so key lookup is not available for
		// this type.
		throw new UbiException("Invalid call to SalariePosteParametresBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
	}

	#region Declared methods
	[DataObjAttrib(DataObjAttribType.Select, true)]
	public List<SalariePosteParametresBindingObject> SelectObjects() {
		// Default Select method for designers; each base item must be a
		// SalariePosteParametresBindingObject, or the cast throws.
		return base.SelectObjects().ConvertAll(delegate(ParametresBindingObject item) { return (SalariePosteParametresBindingObject)item; });
	}

	[DataObjAttrib(DataObjAttribType.Select, true)]
	public SalariePosteParametresBindingObject Select(IDictionary keys) {
		return (SalariePosteParametresBindingObject)base.Select(keys);
	}
	#endregion

	#endregion
}
