/*
 * Binds one history entry of an establishment parameter set to reports and exposes its parent
 * parameter set as a single-item link. The binding object and its manager both fetch entries by
 * the Guid under "InstanceId" through the dossier manager's
 * GetEtablissementParametresHistoriqueByPK. New entries come from
 * CreateEtablissementParametresHistorique. The manager's typed select methods cast the base
 * manager's results to this binding type.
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
	#region EtablissementParametresHistoriqueBindingObject

	/// <summary>
	/// Différentiel S3.30
	/// </summary>
	[UbiDataBindingManagerTypeAttribute(typeof(EtablissementParametresHistoriqueBindingManager))]
	[UbiDataBindingFactoryNameAttribute("IEtablissementParametresHistorique")]
	[Serializable]
	public sealed class EtablissementParametresHistoriqueBindingObject : HistoriqueBindingObject
	{
		/// <summary>
		/// Empty wrapper until SetBusinessObject attaches a business object.
		/// </summary>
		public EtablissementParametresHistoriqueBindingObject()	{}

		public IEtablissementParametresHistorique EtablissementParametresHistoriqueInstance
		{
			// Null when nothing is attached or the attached object is of another type.
			get {  return Transactable as IEtablissementParametresHistorique;	}
		}

		/// <summary>
		/// Factory handed to the link property; it wraps a fresh business object from
		/// EtablissementParametresBindingObject.CreateObject.
		/// </summary>
		private EtablissementParametresBindingObject NewEtablissementParametres()	{	EtablissementParametresBindingObject bo = new EtablissementParametresBindingObject();  bo.SetBusinessObject(bo.CreateObject());	return bo;	}

		public UbiDataBindingLinkProperty<EtablissementParametresBindingObject> EtablissementParametres
		{
			get {
				// A fresh collection on every read: one item when the entry has a parent parameter
				// set, otherwise empty, including when no instance is attached.
				UbiDataBindingLinkProperty<EtablissementParametresBindingObject> ret = new UbiDataBindingLinkProperty<EtablissementParametresBindingObject>(NewEtablissementParametres);
				IEtablissementParametres bo = EtablissementParametresHistoriqueInstance != null ? EtablissementParametresHistoriqueInstance.EtablissementParametres : null;
				if (bo != null)
				{
					EtablissementParametresBindingObject edbo = new EtablissementParametresBindingObject();
					edbo.SetBusinessObject(bo);
					ret.Add(edbo);
				}
				return ret;
			}
		}


		// ====== Surcharges ======

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// A missing key yields null without a lookup; a value that is not a boxed Guid makes
			// the cast throw.
			if (!keys.Contains("InstanceId")) return null;
			Guid val = (Guid)keys["InstanceId"];
			return PaieMainManager.DossierManager.GetEtablissementParametresHistoriqueByPK(val);
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Short-circuit keeps the cast from running when the key is missing. In that case the
			// result is false, otherwise it is Guid equality with InstanceId.
			return values.Contains("InstanceId") && ((Guid)values["InstanceId"])==InstanceId;
		}

		public override UbiTransactable CreateObject()
		{
			// New entries are created by the dossier manager, not constructed here.
			return PaieMainManager.DossierManager.CreateEtablissementParametresHistorique();
		}
	}

	/// <summary>
	/// Manager associé au dba EtablissementParametresHistoriqueBindingObject
	/// ====== NE PAS SURCHARGER ======
	/// </summary>
	public class EtablissementParametresHistoriqueBindingManager : HistoriqueBindingManager
	{
		public EtablissementParametresHistoriqueBindingManager()
		{
		}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// No type check on the transactable; a mismatched one leaves
			// EtablissementParametresHistoriqueInstance null.
			EtablissementParametresHistoriqueBindingObject bo = new EtablissementParametresHistoriqueBindingObject();
			bo.SetBusinessObject(transactable);
			return bo;
		}

		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(EtablissementParametresHistoriqueBindingObject);
			}
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Same key rule and lookup as the binding object's SelectObject.
			if (!keys.Contains("InstanceId")) return null;
			Guid val = (Guid)keys["InstanceId"];
			return PaieMainManager.DossierManager.GetEtablissementParametresHistoriqueByPK(val);
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new  List<EtablissementParametresHistoriqueBindingObject> SelectObjects()
		{
			// Per-element cast: any element not of this type makes ConvertAll throw
			// InvalidCastException.
			return base.SelectObjects().ConvertAll(new Converter <HistoriqueBindingObject, EtablissementParametresHistoriqueBindingObject>(delegate(HistoriqueBindingObject item) { return (EtablissementParametresHistoriqueBindingObject)item; }));
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new  EtablissementParametresHistoriqueBindingObject Select(IDictionary keys)
		{
			// The result is null when base.Select returns null; an object of another type throws
			// on the cast.
			return (EtablissementParametresHistoriqueBindingObject)base.Select(keys);
		}
	}

	#endregion
}
