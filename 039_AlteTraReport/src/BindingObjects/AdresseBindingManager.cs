/*
 * Supplies the data-binding layer with address binding objects. It picks the concrete subclass for
 * an address class or business object, binds the business object to it, and loads a single address
 * by its InstanceId key through OutilsManager. The typed Select and SelectObjects wrappers re-type
 * the base class's selection as AdresseBindingObject for data-source designers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.Outils;

namespace AlteTra.Report.BindingObjects
{
    //Ubiquis.CodeGenerator v2.0.0,CSharp
    //Ubiquis.CodeGenerator v2.0.0,NetAdministrable
    //Ubiquis.CodeGenerator v2.0.0,BindingObjectManager
	public class AdresseBindingManager : PaieDataBindingManager
	{
		public AdresseBindingManager() : base()
		{}

		// --- NewEmptyBindingObject ---

		public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
		{
			return AdresseBindingObject.NewConcreteAdresseBindingObject(cls);
		}

		/// <summary>
		/// Casts to IAdresse first, so any other transactable throws InvalidCastException. The
		/// static factory returns an unbound object, which is why SetBusinessObject is called
		/// before returning.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject dro = AdresseBindingObject.NewConcreteBindingObject((IAdresse)transactable);
			dro.SetBusinessObject(transactable);
			return dro;
		}

		public override System.Type DataBindingObjectType
		{
			get{ return typeof(AdresseBindingObject); }
		}

		#region DataBinding methods

		/// <summary>
		/// Returns null when the dictionary has no InstanceId entry. Otherwise the value must be a
		/// Guid, or the cast throws.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
			    return null;
			Guid id = (System.Guid)keys["InstanceId"];
			return PaieMainManager.OutilsManager.GetAdresseByPK(id);
		}

		/// <summary>
		/// The false argument marks this as a non-default select method for designers. The concrete
		/// managers pass true instead.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public System.Collections.Generic.List<AdresseBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll<AdresseBindingObject>(item => (AdresseBindingObject)item);
		}

		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public AdresseBindingObject Select(IDictionary keys)
		{
			return (AdresseBindingObject)base.Select(keys);
		}
		#endregion
	}
}
