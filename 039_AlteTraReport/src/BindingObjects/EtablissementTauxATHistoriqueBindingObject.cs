/*
 * Binds one history entry of an establishment's AT rate record (EtablissementTauxAT) to reports
 * and exposes that parent record as a single-item link. Lookups by the Guid under "InstanceId" go
 * through GetEtablissementTauxATHistoriqueByPK, from both the binding object and its manager.
 * Creation goes through CreateEtablissementTauxATHistorique. The manager casts the base manager's
 * selections to this binding type.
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
	#region EtablissementTauxATHistoriqueBindingObject

	/// <summary>
	/// Différentiel S3.30
	/// </summary>
	[UbiDataBindingManagerTypeAttribute(typeof(EtablissementTauxATHistoriqueBindingManager))]
	[UbiDataBindingFactoryNameAttribute("IEtablissementTauxATHistorique")]
	[Serializable]
	public sealed class EtablissementTauxATHistoriqueBindingObject : HistoriqueBindingObject
	{
		/// <summary>
		/// The business object is attached afterwards through SetBusinessObject.
		/// </summary>
		public EtablissementTauxATHistoriqueBindingObject()	{}

		public IEtablissementTauxATHistorique EtablissementTauxATHistoriqueInstance
		{
			// Null when nothing is attached or the attached object is not an
			// IEtablissementTauxATHistorique.
			get {  return Transactable as IEtablissementTauxATHistorique;	}
		}

		/// <summary>
		/// Factory given to the link property: a new rate binding object around a fresh business
		/// object from that class's CreateObject.
		/// </summary>
		private EtablissementTauxATBindingObject NewEtablissementTauxAT()	{	EtablissementTauxATBindingObject bo = new EtablissementTauxATBindingObject();  bo.SetBusinessObject(bo.CreateObject());	return bo;	}

		public UbiDataBindingLinkProperty<EtablissementTauxATBindingObject> EtablissementTauxAT
		{
			get {
				// Rebuilt on each read. It holds the parent rate record when the wrapped entry has
				// one and is empty when the entry or its parent is null.
				UbiDataBindingLinkProperty<EtablissementTauxATBindingObject> ret = new UbiDataBindingLinkProperty<EtablissementTauxATBindingObject>(NewEtablissementTauxAT);
				IEtablissementTauxAT bo = EtablissementTauxATHistoriqueInstance != null ? EtablissementTauxATHistoriqueInstance.EtablissementTauxAT : null;
				if (bo != null)
				{
					EtablissementTauxATBindingObject edbo = new EtablissementTauxATBindingObject();
					edbo.SetBusinessObject(bo);
					ret.Add(edbo);
				}
				return ret;
			}
		}


		// ====== Surcharges ======

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Null is returned when "InstanceId" is missing. The value must be a boxed Guid for
			// the cast to succeed.
			if (!keys.Contains("InstanceId")) return null;
			Guid val = (Guid)keys["InstanceId"];
			return PaieMainManager.DossierManager.GetEtablissementTauxATHistoriqueByPK(val);
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Returns false for a missing key without casting. Otherwise it is true only for the
			// same Guid as this object's InstanceId.
			return values.Contains("InstanceId") && ((Guid)values["InstanceId"])==InstanceId;
		}

		public override UbiTransactable CreateObject()
		{
			// The dossier manager supplies new entries.
			return PaieMainManager.DossierManager.CreateEtablissementTauxATHistorique();
		}
	}

	/// <summary>
	/// Manager associé au dba EtablissementTauxATHistoriqueBindingObject
	/// ====== NE PAS SURCHARGER ======
	/// </summary>
	public class EtablissementTauxATHistoriqueBindingManager : HistoriqueBindingManager
	{
		public EtablissementTauxATHistoriqueBindingManager()
		{
		}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Wraps the transactable with no type check.
			EtablissementTauxATHistoriqueBindingObject bo = new EtablissementTauxATHistoriqueBindingObject();
			bo.SetBusinessObject(transactable);
			return bo;
		}

		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(EtablissementTauxATHistoriqueBindingObject);
			}
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Identical key handling to the binding object's SelectObject.
			if (!keys.Contains("InstanceId")) return null;
			Guid val = (Guid)keys["InstanceId"];
			return PaieMainManager.DossierManager.GetEtablissementTauxATHistoriqueByPK(val);
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new  List<EtablissementTauxATHistoriqueBindingObject> SelectObjects()
		{
			// Each element is cast, so a foreign type in the base list throws
			// InvalidCastException.
			return base.SelectObjects().ConvertAll(new Converter <HistoriqueBindingObject, EtablissementTauxATHistoriqueBindingObject>(delegate(HistoriqueBindingObject item) { return (EtablissementTauxATHistoriqueBindingObject)item; }));
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new  EtablissementTauxATHistoriqueBindingObject Select(IDictionary keys)
		{
			// A null from the base passes through; a mismatched type throws.
			return (EtablissementTauxATHistoriqueBindingObject)base.Select(keys);
		}
	}

	#endregion
}
