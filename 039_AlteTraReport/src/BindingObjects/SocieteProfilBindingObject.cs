/*
 * Binds one company profile for reports, extending the generic profile binding object with the
 * company it belongs to. IdSociete reads and writes the foreign key on the bound ISocieteProfil,
 * falling back to Guid.Empty when nothing is bound. The Societe link property wraps the linked
 * company in a SocieteBindingObject. Lookup and creation go through the dossier manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel;
using Valdera.Kernel.Domains;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Report.BindingObjects
{
	[Serializable]
	[UbiDataBindingManagerType(typeof(SocieteProfilBindingManager))]
	[UbiDataBindingFactoryName("ISocieteProfil")]
	public sealed class SocieteProfilBindingObject : ProfilBindingObject
	{
		#region Constructor

		public SocieteProfilBindingObject()
		{
		}

		#endregion

        #region Properties

		public ISocieteProfil SocieteProfilInstance
		{
			get { return this.Transactable as ISocieteProfil; }
		}

		public System.Guid IdSociete {
			get { return SocieteProfilInstance?.IdSociete ?? System.Guid.Empty; }
			// Writes need a bound ISocieteProfil, otherwise the setter throws
			// NullReferenceException.
			set { SocieteProfilInstance.IdSociete = value; }
		}

		/// <summary>
		/// This factory is given to the Societe link property. It binds a new SocieteBindingObject
		/// to whatever that object's CreateObject returns.
		/// </summary>
		private AlteTra.Report.BindingObjects.SocieteBindingObject NewSociete()
		{
			AlteTra.Report.BindingObjects.SocieteBindingObject res = new AlteTra.Report.BindingObjects.SocieteBindingObject();
			res.SetBusinessObject(res.CreateObject());
			return res;
		}
		public UbiDataBindingLinkProperty<AlteTra.Report.BindingObjects.SocieteBindingObject> Societe
		{
			get
			{
			  // A fresh link property on each read means earlier returned lists are never updated
			  // or reused.
			  UbiDataBindingLinkProperty<AlteTra.Report.BindingObjects.SocieteBindingObject> lp = new UbiDataBindingLinkProperty<AlteTra.Report.BindingObjects.SocieteBindingObject>(new UbiDataBindingLinkProperty<AlteTra.Report.BindingObjects.SocieteBindingObject>.NewDataBindingObject(NewSociete));
			  // At most one company is added: the profile's own. An unbound profile, or one
			  // without a company, gives an empty list.
			  if( SocieteProfilInstance?.Societe != null)
			  {
				AlteTra.Report.BindingObjects.SocieteBindingObject bo = new AlteTra.Report.BindingObjects.SocieteBindingObject();
				bo.SetBusinessObject(SocieteProfilInstance?.Societe);
				lp.Add(bo);
			  }
			  return lp;
			}
		}

		#endregion

		#region base override

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			System.Guid instanceId;
			if(!keys.Contains("InstanceId")) return null;
			instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.DossierManager.GetSocieteProfilByPK(instanceId);
		}

		public override System.Boolean IsPrimaryKeyInValues(IDictionary values)
		{
			// Returns false if "InstanceId" is missing. A present value is unboxed as a Guid, so a
			// value of another type throws.
			return ( values.Contains("InstanceId") && ((System.Guid)values["InstanceId"])== this.InstanceId );
		}

		public override UbiTransactable CreateObject()
		{
			// The profile is created by the dossier manager, matching where SelectObject looks
			// profiles up.
			return PaieMainManager.DossierManager.CreateSocieteProfil();
		}

		#endregion

	}
}
