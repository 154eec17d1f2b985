/*
 * Binds the company parameter set to reports. The dossier manager holds that set as a single
 * SocieteParametres instance. Every selection path, including SelectObject on either class and the
 * manager's SelectSingleton, returns that one instance and ignores any keys. The binding object
 * adds the company id and a single-item company link. The manager also offers typed list and key
 * selects that cast the base manager's results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using System.ComponentModel;

namespace AlteTra.Report.BindingObjects
{
	#region SocieteParametresBindingObject

	/// <summary>
	/// ====== NE PAS MODIFIER ======
	/// </summary>
	[UbiDataBindingManagerTypeAttribute(typeof(SocieteParametresBindingManager))]
	[UbiDataBindingFactoryNameAttribute("ISocieteParametres")]
	[Serializable]
	public sealed class SocieteParametresBindingObject : ParametresBindingObject
	{
		/// <summary>
		/// The business object is attached later through SetBusinessObject.
		/// </summary>
		public SocieteParametresBindingObject()	{}

		public ISocieteParametres SocieteParametresInstance
		{
			// Null if nothing is attached or the object is not an ISocieteParametres.
			get {  return Transactable as ISocieteParametres;	}
		}

		public Guid IdSociete
		{
			// Guid.Empty without an instance; the setter requires an attached instance.
			get { return (SocieteParametresInstance != null) ? SocieteParametresInstance.IdSociete : Guid.Empty; }
			set { SocieteParametresInstance.IdSociete = value; }
		}

		/// <summary>
		/// Factory for the company link, wrapping a fresh business object from
		/// SocieteBindingObject.CreateObject.
		/// </summary>
		private SocieteBindingObject NewSociete()	{	SocieteBindingObject bo = new SocieteBindingObject();  bo.SetBusinessObject(bo.CreateObject());	return bo;	}

		public new UbiDataBindingLinkProperty<SocieteBindingObject> Societe
		{
			get {
				// Holds at most one item and is empty when the instance or its company is null.
				// Declared new, it hides the base member of the same name.
				UbiDataBindingLinkProperty<SocieteBindingObject> ret = new UbiDataBindingLinkProperty<SocieteBindingObject>(NewSociete);
				ISociete bo = SocieteParametresInstance != null ? SocieteParametresInstance.Societe : null;
				if (bo != null)
				{
					SocieteBindingObject edbo = new SocieteBindingObject();
					edbo.SetBusinessObject(bo);
					ret.Add(edbo);
				}
				return ret;
			}
		}


		// ====== Surcharges ======

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// The keys are never read: any dictionary, even an empty one, returns the dossier
			// manager's single SocieteParametres.
			return PaieMainManager.DossierManager.SocieteParametres;
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Still compares "InstanceId" when present and returns false when absent, even though
			// selection ignores keys.
			return values.Contains("InstanceId") && ((Guid)values["InstanceId"])==InstanceId;
		}

		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DossierManager.CreateSocieteParametres();
		}
	}

	/// <summary>
	/// ====== NE PAS MODIFIER ======
	/// Manager associé au dba SocieteParametresBindingObject
	/// ====== NE PAS SURCHARGER ======
	/// </summary>
	public class SocieteParametresBindingManager : ParametresBindingManager
	{
		public SocieteParametresBindingManager()
		{
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public  SocieteParametresBindingObject SelectSingleton()
		{
			// Returns null when the dossier manager has no SocieteParametres; otherwise it returns
			// a new binding object wrapping it on each call.
			ISocieteParametres bo = PaieMainManager.DossierManager.SocieteParametres;
			if (bo == null) return null;
			SocieteParametresBindingObject edbo = new SocieteParametresBindingObject();
			edbo.SetBusinessObject(bo);
			return edbo;
		}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Wraps the transactable without checking its type.
			SocieteParametresBindingObject bo = new SocieteParametresBindingObject();
			bo.SetBusinessObject(transactable);
			return bo;
		}

		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(SocieteParametresBindingObject);
			}
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Keys are ignored here as well, so every call returns the same singleton.
			return PaieMainManager.DossierManager.SocieteParametres;
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new  List<SocieteParametresBindingObject> SelectObjects()
		{
			// Each element is cast, so any element of another type makes ConvertAll throw
			// InvalidCastException.
			return base.SelectObjects().ConvertAll(new Converter <ParametresBindingObject, SocieteParametresBindingObject>(delegate(ParametresBindingObject item) { return (SocieteParametresBindingObject)item; }));
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new  SocieteParametresBindingObject Select(IDictionary keys)
		{
			// A null result passes through the cast; another type throws.
			return (SocieteParametresBindingObject)base.Select(keys);
		}
	}

	#endregion
}
