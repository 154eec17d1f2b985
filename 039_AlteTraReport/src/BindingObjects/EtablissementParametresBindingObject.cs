/*
 * Binds an establishment's parameter set to reports. It exposes the establishment id, the list of
 * parameter history entries and the linked establishment, each read through the wrapped
 * IEtablissementParametres. History entries created through the list are stamped with this
 * object's InstanceId as IdObjetPaie, tying each new entry to its parent. Selection by key is not
 * available: both the binding object's and the manager's SelectObject throw UbiException. New
 * instances come from the dossier manager's CreateEtablissementParametres.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using System.ComponentModel;

namespace AlteTra.Report.BindingObjects
{
	#region EtablissementParametresBindingObject

	/// <summary>
	/// Différentiel S3.30
	/// </summary>
	[UbiDataBindingManagerTypeAttribute(typeof(EtablissementParametresBindingManager))]
	[UbiDataBindingFactoryNameAttribute("IEtablissementParametres")]
	[Serializable]
	public sealed class EtablissementParametresBindingObject : ParametresBindingObject
	{
		/// <summary>
		/// The business object is attached later through SetBusinessObject, as the manager's
		/// NewBindingObject does.
		/// </summary>
		public EtablissementParametresBindingObject()	{}

		public IEtablissementParametres EtablissementParametresInstance
		{
			// Null when nothing is attached or the attached object is not an
			// IEtablissementParametres; the properties below guard on this.
			get {  return Transactable as IEtablissementParametres;	}
		}

		public Guid IdEtablissement
		{
			// Guid.Empty is returned when there is no wrapped instance. The setter writes straight
			// through, so a business object must be attached before assigning.
			get { return (EtablissementParametresInstance != null) ? EtablissementParametresInstance.IdEtablissement : Guid.Empty; }
			set { EtablissementParametresInstance.IdEtablissement = value; }
		}

		/// <summary>
		/// Factory for the history list. If this parameter set's InstanceId is G, an entry created
		/// here starts with IdObjetPaie = G.
		/// </summary>
		public EtablissementParametresHistoriqueBindingObject NewEtablissementParametresHistoriques()	{	EtablissementParametresHistoriqueBindingObject bo = new EtablissementParametresHistoriqueBindingObject();  bo.SetBusinessObject(bo.CreateObject());	bo.IdObjetPaie = InstanceId; return bo;	}

		public UbiDataBindingLinkProperty<EtablissementParametresHistoriqueBindingObject> EtablissementParametresHistoriques
		{
			get {
				// Rebuilt on every read with one binding object per entry of the instance's
				// history list, in list order. The collection is empty when there is no instance
				// or the list is null.
				UbiDataBindingLinkProperty<EtablissementParametresHistoriqueBindingObject> ret = new UbiDataBindingLinkProperty<EtablissementParametresHistoriqueBindingObject>(NewEtablissementParametresHistoriques);
				UbiList<IEtablissementParametresHistorique> bos = EtablissementParametresInstance != null ? EtablissementParametresInstance.EtablissementParametresHistoriques : null;
				if (bos != null)
					foreach (IEtablissementParametresHistorique bo in bos)
					{
						EtablissementParametresHistoriqueBindingObject edbo = new EtablissementParametresHistoriqueBindingObject();
						edbo.SetBusinessObject(bo);
						ret.Add(edbo);
					}
				return ret;
			}
		}

		/// <summary>
		/// Factory for the establishment link; the new binding object wraps a fresh business object
		/// from EtablissementBindingObject.CreateObject.
		/// </summary>
		private EtablissementBindingObject NewEtablissement()	{	EtablissementBindingObject bo = new EtablissementBindingObject();  bo.SetBusinessObject(bo.CreateObject());	return bo;	}

		public new UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissement
		{
			get {
				// Holds at most one item, empty when the instance or its establishment is null.
				// Declared new, so it hides the base member of the same name.
				UbiDataBindingLinkProperty<EtablissementBindingObject> ret = new UbiDataBindingLinkProperty<EtablissementBindingObject>(NewEtablissement);
				IEtablissement bo = EtablissementParametresInstance != null ? EtablissementParametresInstance.Etablissement : null;
				if (bo != null)
				{
					EtablissementBindingObject edbo = new EtablissementBindingObject();
					edbo.SetBusinessObject(bo);
					ret.Add(edbo);
				}
				return ret;
			}
		}


		// ====== Surcharges ======

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Every call throws UbiException whatever the keys hold; nothing is fetched by primary
			// key for this type.
			throw new UbiException("Invalid call to EtablissementParametresBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Works without any lookup. The result is false when "InstanceId" is absent; otherwise
			// it compares the boxed Guid with this object's InstanceId.
			return values.Contains("InstanceId") && ((Guid)values["InstanceId"])==InstanceId;
		}

		public override UbiTransactable CreateObject()
		{
			// Creation is delegated to the dossier manager, while selection by key is refused
			// above.
			return PaieMainManager.DossierManager.CreateEtablissementParametres();
		}
	}

	/// <summary>
	/// Manager associé au dba EtablissementParametresBindingObject
	/// ====== NE PAS SURCHARGER ======
	/// </summary>
	public class EtablissementParametresBindingManager : ParametresBindingManager
	{
		public EtablissementParametresBindingManager()
		{
		}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Wraps the given transactable as-is, with no type check.
			EtablissementParametresBindingObject bo = new EtablissementParametresBindingObject();
			bo.SetBusinessObject(transactable);
			return bo;
		}

		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(EtablissementParametresBindingObject);
			}
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Throws on every call, as the binding object's SelectObject does.
			throw new UbiException("Invalid call to EtablissementParametresBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new  List<EtablissementParametresBindingObject> SelectObjects()
		{
			// Each element is cast, so an element of another type makes ConvertAll throw
			// InvalidCastException.
			return base.SelectObjects().ConvertAll(new Converter <ParametresBindingObject, EtablissementParametresBindingObject>(delegate(ParametresBindingObject item) { return (EtablissementParametresBindingObject)item; }));
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new  EtablissementParametresBindingObject Select(IDictionary keys)
		{
			// The cast lets a null result through and throws for an object of another type.
			return (EtablissementParametresBindingObject)base.Select(keys);
		}
	}

	#endregion
}
