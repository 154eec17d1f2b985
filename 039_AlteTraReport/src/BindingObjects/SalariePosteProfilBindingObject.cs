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
	/// Binding wrapper over a position profile, linking back to its position.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(SalariePosteProfilBindingManager))]
	[UbiDataBindingFactoryName("ISalariePosteProfil")]
	public sealed class SalariePosteProfilBindingObject : ProfilBindingObject
	{
		public SalariePosteProfilBindingObject() : base()
		{
		}
		
		public ISalariePosteProfil SalariePosteProfilInstance
		{
			get
			{
				return Transactable as ISalariePosteProfil;
			}
		}
		
		public Guid IdSalariePoste
		{
			get
			{
				// Guid.Empty stands for "no instance attached", not a stored key.
				return (SalariePosteProfilInstance?.IdSalariePoste ?? Guid.Empty);
			}
			set
			{
				// This setter throws when no profile is bound.
				SalariePosteProfilInstance.IdSalariePoste = value;
			}
		}
		
		
		
		/// <summary>
		/// The new position comes from SalariePosteBindingObject.CreateObject. It is not assigned
		/// to this profile.
		/// </summary>
		private SalariePosteBindingObject NewSalariePoste()
		{
			SalariePosteBindingObject _T_bo = new SalariePosteBindingObject();
			_T_bo.SetBusinessObject(_T_bo.CreateObject());
			return _T_bo;
		}
		
		
		
		/// <summary>
		/// A new list is built each read, holding zero or one position.
		/// </summary>
		public UbiDataBindingLinkProperty<SalariePosteBindingObject> SalariePoste
		{
			get
			{
				// On crée la liste à partir de la référence
				UbiDataBindingLinkProperty<SalariePosteBindingObject> _LT_result = 
					new UbiDataBindingLinkProperty<SalariePosteBindingObject>(NewSalariePoste);
				// On récupère dans l'objet à binder la reference pointée sur le transient voulu
				ISalariePoste _T_boLinked = SalariePosteProfilInstance?.SalariePoste;
				
				if (_T_boLinked != null)
				{
					SalariePosteBindingObject _T_bindingObject = new SalariePosteBindingObject();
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
			
			return PaieMainManager.SalariesManager.GetSalariePosteProfilByPK(_G_guid);
		}

		
		/// <summary>
		/// The key must be present and equal to the bound InstanceId. The cast only runs once the
		/// key is known to exist.
		/// </summary>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// On verifie que les cle primaire existent et que les valeurs sont les meme que les valeurs du binding object
			return values.Contains("InstanceId") && 
				((Guid)(values["InstanceId"])== InstanceId); 

		}

		
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.SalariesManager.CreateSalariePosteProfil();
		}
		

	}
}
