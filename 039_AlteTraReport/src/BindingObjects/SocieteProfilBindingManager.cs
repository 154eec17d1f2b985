/*
 * Serves SocieteProfil records to report binding on top of the generic profile manager. It wraps
 * business objects in SocieteProfilBindingObject and fetches one by "InstanceId" through the
 * dossier manager rather than the global-information manager. Its typed selection methods narrow
 * the base class's ProfilBindingObject results.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model;

namespace AlteTra.Report.BindingObjects
{
	public class SocieteProfilBindingManager : ProfilBindingManager
	{
		#region Constructor

		/// <summary>
		/// Constructeur par defaut.
		/// </summary>
		public SocieteProfilBindingManager() : base() {}

		#endregion

		#region Public methods

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject dataBindingObject = new SocieteProfilBindingObject();
			dataBindingObject.SetBusinessObject(transactable);
			return dataBindingObject;
		}

		#endregion

		#region Properties

		public override Type DataBindingObjectType
		{
			get { return typeof(SocieteProfilBindingObject); }
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			System.Guid instanceId;
			// Without "InstanceId" the result is null. With it, the value must unbox to Guid, and
			// the record is looked up in the dossier manager.
			if(!keys.Contains("InstanceId")) return null;
			instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.DossierManager.GetSocieteProfilByPK(instanceId);
		}

		#endregion

		#region Members

		#region Methods

		/// <summary>
		/// Retourne la liste des SocieteProfilBindingObject de l'instance.
		/// </summary>
		/// <returns>Liste des SocieteProfilBindingObject</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public List<SocieteProfilBindingObject> SelectObjects()
		{
			// The base class returns ProfilBindingObject items, so each is cast down. A profile
			// that is not a SocieteProfilBindingObject throws InvalidCastException.
			return base.SelectObjects().ConvertAll(new Converter<ProfilBindingObject, SocieteProfilBindingObject>(
				delegate(ProfilBindingObject item)
				{
					return (SocieteProfilBindingObject)item;
				}));
		}

		/// <summary>
		/// Selectionne un objet.
		/// </summary>
		/// <returns>Renvoi un objet SocieteProfilBindingObject.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new SocieteProfilBindingObject Select(IDictionary keys)
		{
		  // Because this is declared with "new", code holding a ProfilBindingManager reference
		  // calls the base Select instead.
		  return (SocieteProfilBindingObject)base.Select(keys);
		}

		#endregion

		#endregion

	}
}
