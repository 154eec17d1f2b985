using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using AlteTra.Model.Salaries;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Binding wrapper over one contract history entry. It exposes the parent contract as a link.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(SalariePosteContratSocialHistoriqueBindingManager))]
	[UbiDataBindingFactoryName("ISalariePosteContratSocialHistorique")]
	public sealed class SalariePosteContratSocialHistoriqueBindingObject : HistoriqueBindingObject
	{
		public SalariePosteContratSocialHistoriqueBindingObject() : base()
		{
		}
		
		public ISalariePosteContratSocialHistorique SalariePosteContratSocialHistoriqueInstance
		{
			get
			{
				// The result is null when the transactable is missing or of another type. The link
				// getter handles that case.
				return Transactable as ISalariePosteContratSocialHistorique;
			}
		}
		
		/// <summary>
		/// Creates a new, unattached contract for the link's add operation. The history entry is
		/// not repointed at it.
		/// </summary>
		private SalariePosteContratSocialBindingObject NewSalariePosteContratSocial()
		{
			SalariePosteContratSocialBindingObject _T_bo = new SalariePosteContratSocialBindingObject();
			_T_bo.SetBusinessObject(_T_bo.CreateObject());
			return _T_bo;
		}
		
		
		
		/// <summary>
		/// Rebuilt on every read, with at most one item.
		/// </summary>
		public UbiDataBindingLinkProperty<SalariePosteContratSocialBindingObject> SalariePosteContratSocial
		{
			get
			{
				// On crée la liste à partir de la référence
				UbiDataBindingLinkProperty<SalariePosteContratSocialBindingObject> _LT_result = 
					new UbiDataBindingLinkProperty<SalariePosteContratSocialBindingObject>(NewSalariePosteContratSocial);
				// On récupère dans l'objet à binder la reference pointée sur le transient voulu
				ISalariePosteContratSocial _T_boLinked = SalariePosteContratSocialHistoriqueInstance?.SalariePosteContratSocial;
				
				// No parent contract gives an empty list.
				if (_T_boLinked != null)
				{
					SalariePosteContratSocialBindingObject _T_bindingObject = new SalariePosteContratSocialBindingObject();
					_T_bindingObject.SetBusinessObject(_T_boLinked);
					_LT_result.Add(_T_bindingObject);
				}
				return _LT_result;
			}
		}
		
		
		
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// On verifie que les cle primaire existent
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}
			
			// On recupere les valeurs dans le transactable de l'objet à modifier
			Guid _G_guid = (Guid)(keys["InstanceId"]);
			
			return PaieMainManager.SalariesManager.GetSalariePosteContratSocialHistoriqueByPK(_G_guid);
		}

		
		/// <summary>
		/// Compares against the bound InstanceId only when the key is present. A null value throws
		/// on the Guid unbox.
		/// </summary>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// On verifie que les cle primaire existent et que les valeurs sont les meme que les valeurs du binding object
			return values.Contains("InstanceId") && 
				((Guid)(values["InstanceId"])== InstanceId); 

		}

		
		/// <summary>
		/// The new history entry has no owner set. The contract's
		/// NewSalariePosteContratSocialHistoriques sets IdObjetPaie afterwards.
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.SalariesManager.CreateSalariePosteContratSocialHistorique();
		}
		

	}
}
