/*
 * Binds a bank record belonging to an organisme to reports. It adds the organisme id and a
 * single-item organisme link on top of the base bank binding. Both the binding object and the
 * manager fetch records by the Guid under "InstanceId" through the dossier manager's
 * GetOrganismeBanque, and new records come from CreateOrganismeBanque. The manager casts base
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
	#region OrganismeBanqueBindingObject

	/// <summary>
	/// Différentiel S3.30
	/// </summary>
	[UbiDataBindingManagerTypeAttribute(typeof(OrganismeBanqueBindingManager))]
	[UbiDataBindingFactoryNameAttribute("IOrganismeBanque")]
	[Serializable]
	public sealed class OrganismeBanqueBindingObject : BanqueBindingObject
	{
		/// <summary>
		/// Attach the business object afterwards with SetBusinessObject.
		/// </summary>
		public OrganismeBanqueBindingObject()	{}

		public IOrganismeBanque OrganismeBanqueInstance
		{
			// Null if nothing is attached or the attached object is not an IOrganismeBanque.
			get {  return Transactable as IOrganismeBanque;	}
		}

		public Guid IdOrganisme
		{
			// Guid.Empty when there is no wrapped instance. The setter writes straight to the
			// instance, so one must be attached first.
			get { return (OrganismeBanqueInstance != null) ? OrganismeBanqueInstance.IdOrganisme : Guid.Empty; }
			set { OrganismeBanqueInstance.IdOrganisme = value; }
		}

		/// <summary>
		/// Factory for the organisme link, wrapping a fresh business object from
		/// OrganismeBindingObject.CreateObject.
		/// </summary>
		private OrganismeBindingObject NewOrganisme()	{	OrganismeBindingObject bo = new OrganismeBindingObject();  bo.SetBusinessObject(bo.CreateObject());	return bo;	}

		public new UbiDataBindingLinkProperty<OrganismeBindingObject> Organisme
		{
			get {
				// At most one item, built on each read and empty when the instance or its
				// organisme is null. Declared new, so callers typed as the base class see the base
				// member.
				UbiDataBindingLinkProperty<OrganismeBindingObject> ret = new UbiDataBindingLinkProperty<OrganismeBindingObject>(NewOrganisme);
				IOrganisme bo = OrganismeBanqueInstance != null ? OrganismeBanqueInstance.Organisme : null;
				if (bo != null)
				{
					OrganismeBindingObject edbo = new OrganismeBindingObject();
					edbo.SetBusinessObject(bo);
					ret.Add(edbo);
				}
				return ret;
			}
		}


		// ====== Surcharges ======

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Without the key nothing is looked up and null is returned; a value that is not a
			// Guid makes the cast throw.
			if (!keys.Contains("InstanceId")) return null;
			Guid val = (Guid)keys["InstanceId"];
			return PaieMainManager.DossierManager.GetOrganismeBanque(val);
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// False when the key is absent, checked before the cast. Otherwise the result is
			// equality with this object's InstanceId.
			return values.Contains("InstanceId") && ((Guid)values["InstanceId"])==InstanceId;
		}

		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DossierManager.CreateOrganismeBanque();
		}
	}

	/// <summary>
	/// Manager associé au dba OrganismeBanqueBindingObject
	/// ====== NE PAS SURCHARGER ======
	/// </summary>
	public class OrganismeBanqueBindingManager : BanqueBindingManager
	{
		public OrganismeBanqueBindingManager()
		{
		}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// No type check; a transactable of another type leaves OrganismeBanqueInstance null.
			OrganismeBanqueBindingObject bo = new OrganismeBanqueBindingObject();
			bo.SetBusinessObject(transactable);
			return bo;
		}

		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(OrganismeBanqueBindingObject);
			}
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Same key rule and GetOrganismeBanque lookup as the binding object.
			if (!keys.Contains("InstanceId")) return null;
			Guid val = (Guid)keys["InstanceId"];
			return PaieMainManager.DossierManager.GetOrganismeBanque(val);
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new  List<OrganismeBanqueBindingObject> SelectObjects()
		{
			// Any element that is not an OrganismeBanqueBindingObject makes ConvertAll throw
			// InvalidCastException.
			return base.SelectObjects().ConvertAll(new Converter <BanqueBindingObject, OrganismeBanqueBindingObject>(delegate(BanqueBindingObject item) { return (OrganismeBanqueBindingObject)item; }));
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new  OrganismeBanqueBindingObject Select(IDictionary keys)
		{
			// Null passes through the cast; another type throws.
			return (OrganismeBanqueBindingObject)base.Select(keys);
		}
	}

	#endregion
}
