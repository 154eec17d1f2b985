/*
 * Presents a salaried position's social contract to data binding by reading its Transactable as
 * ISalariePosteContratSocial. Scalar getters return Guid.Empty or null when nothing is attached,
 * and setters write straight through. Each link property builds a new UbiDataBindingLinkProperty
 * on every read, with a factory method for new items. It is filled with fresh binding objects
 * around the linked models: zero or one for DossierContratSocial and SalariePoste, and one per
 * entry for the historiques. SelectObject, IsPrimaryKeyInValues and CreateObject tie the object to
 * the salaries manager by InstanceId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using AlteTra.Model.Dossier;
using AlteTra.Model.Salaries;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Points to SalariePosteContratSocialBindingManager, whose NewBindingObject creates this same
	/// type.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(SalariePosteContratSocialBindingManager))]
	[UbiDataBindingFactoryName("ISalariePosteContratSocial")]
	public sealed class SalariePosteContratSocialBindingObject : ContratSocialBindingObject
	{
		public SalariePosteContratSocialBindingObject() : base()
		{
		}
		
		public ISalariePosteContratSocial SalariePosteContratSocialInstance
		{
			get
			{
				// The as cast gives null for a transactable of another type instead of throwing,
				// so the getters fall back.
				return Transactable as ISalariePosteContratSocial;
			}
		}
		
		public Guid IdSalariePoste
		{
			get
			{
				// Guid.Empty stands for both "no instance" and an unset id.
				return (SalariePosteContratSocialInstance?.IdSalariePoste ?? Guid.Empty);
			}
			set
			{
				SalariePosteContratSocialInstance.IdSalariePoste = value;
			}
		}
		
		
		
		public Guid IdDossierContratSocial
		{
			get
			{
				return (SalariePosteContratSocialInstance?.IdDossierContratSocial ?? Guid.Empty);
			}
			set
			{
				SalariePosteContratSocialInstance.IdDossierContratSocial = value;
			}
		}
		
		
		
		public Nullable<int> NombreAdultes
		{
			get
			{
				// The nullable passes through unchanged, so null can mean no instance or no stored
				// count.
				return SalariePosteContratSocialInstance?.NombreAdultes;
			}
			set
			{
				// Like every setter here, this throws NullReferenceException when no instance is
				// attached.
				SalariePosteContratSocialInstance.NombreAdultes = value;
			}
		}
		
		
		
		public Nullable<int> NombreAutres
		{
			get
			{
				return SalariePosteContratSocialInstance?.NombreAutres;
			}
			set
			{
				SalariePosteContratSocialInstance.NombreAutres = value;
			}
		}
		
		
		
		public Nullable<int> NombreEnfants
		{
			get
			{
				return SalariePosteContratSocialInstance?.NombreEnfants;
			}
			set
			{
				SalariePosteContratSocialInstance.NombreEnfants = value;
			}
		}
		
		
		
		public Nullable<int> NombreAyantsDroitCalculCotisation
		{
			get
			{
				return SalariePosteContratSocialInstance?.NombreAyantsDroitCalculCotisation;
			}
			set
			{
				SalariePosteContratSocialInstance.NombreAyantsDroitCalculCotisation = value;
			}
		}
		
		
		
		/// <summary>
		/// Factory handed to the link property: it creates a new model through the dossier binding
		/// object's own CreateObject and wraps it.
		/// </summary>
		private DossierContratSocialBindingObject NewDossierContratSocial()
		{
			DossierContratSocialBindingObject _T_bo = new DossierContratSocialBindingObject();
			_T_bo.SetBusinessObject(_T_bo.CreateObject());
			return _T_bo;
		}
		
		
		
		/// <summary>
		/// Rebuilt on each read, so two reads return distinct collections, and adding to one does
		/// not change the model.
		/// </summary>
		public UbiDataBindingLinkProperty<DossierContratSocialBindingObject> DossierContratSocial
		{
			get
			{
				// On crée la liste à partir de la référence
				UbiDataBindingLinkProperty<DossierContratSocialBindingObject> _LT_result = 
					new UbiDataBindingLinkProperty<DossierContratSocialBindingObject>(NewDossierContratSocial);
				// On récupère dans l'objet à binder la reference pointée sur le transient voulu
				IDossierContratSocial _T_boLinked = SalariePosteContratSocialInstance?.DossierContratSocial;
				
				// A null link or no instance leaves the collection empty instead of holding a null
				// entry.
				if (_T_boLinked != null)
				{
					DossierContratSocialBindingObject _T_bindingObject = new DossierContratSocialBindingObject();
					_T_bindingObject.SetBusinessObject(_T_boLinked);
					_LT_result.Add(_T_bindingObject);
				}
				return _LT_result;
			}
		}
		
		
		
		/// <summary>
		/// Public, unlike the other factories, and it sets IdObjetPaie to this object's InstanceId,
		/// so a new historique points back to this contract.
		/// </summary>
		public SalariePosteContratSocialHistoriqueBindingObject NewSalariePosteContratSocialHistoriques()
		{
			SalariePosteContratSocialHistoriqueBindingObject _T_bo = new SalariePosteContratSocialHistoriqueBindingObject();
			_T_bo.SetBusinessObject(_T_bo.CreateObject());
			_T_bo.IdObjetPaie = InstanceId;
			return _T_bo;
		}
		
		
		
		public UbiDataBindingLinkProperty<SalariePosteContratSocialHistoriqueBindingObject> SalariePosteContratSocialHistoriques
		{
			get
			{
				// On crée la liste à partir de la référence
				UbiDataBindingLinkProperty<SalariePosteContratSocialHistoriqueBindingObject> _LT_result = 
					new UbiDataBindingLinkProperty<SalariePosteContratSocialHistoriqueBindingObject>(NewSalariePosteContratSocialHistoriques);
				// On récupère dans l'objet à binder la reference pointée sur le transient voulu
				UbiList<ISalariePosteContratSocialHistorique> _L_boList = SalariePosteContratSocialInstance?.SalariePosteContratSocialHistoriques;
				
				// A null list gives an empty collection, and items keep the list's enumeration
				// order.
				if (_L_boList != null)
				{
					foreach (ISalariePosteContratSocialHistorique _T_boLinked in _L_boList)
					{
						SalariePosteContratSocialHistoriqueBindingObject _T_bindingObject = new SalariePosteContratSocialHistoriqueBindingObject();
						_T_bindingObject.SetBusinessObject(_T_boLinked);
						_LT_result.Add(_T_bindingObject);
					}
				}
				return _LT_result;
			}
		}
		
		
		
		/// <summary>
		/// Factory for the SalariePoste link: it creates a new position through
		/// SalariePosteBindingObject.CreateObject.
		/// </summary>
		private SalariePosteBindingObject NewSalariePoste()
		{
			SalariePosteBindingObject _T_bo = new SalariePosteBindingObject();
			_T_bo.SetBusinessObject(_T_bo.CreateObject());
			return _T_bo;
		}
		
		
		
		public UbiDataBindingLinkProperty<SalariePosteBindingObject> SalariePoste
		{
			get
			{
				// On crée la liste à partir de la référence
				UbiDataBindingLinkProperty<SalariePosteBindingObject> _LT_result = 
					new UbiDataBindingLinkProperty<SalariePosteBindingObject>(NewSalariePoste);
				// On récupère dans l'objet à binder la reference pointée sur le transient voulu
				ISalariePoste _T_boLinked = SalariePosteContratSocialInstance?.SalariePoste;
				
				if (_T_boLinked != null)
				{
					SalariePosteBindingObject _T_bindingObject = new SalariePosteBindingObject();
					_T_bindingObject.SetBusinessObject(_T_boLinked);
					// The linked position is wrapped in a new binding object each time, so its
					// identity is not kept across reads.
					_LT_result.Add(_T_bindingObject);
				}
				return _LT_result;
			}
		}
		
		
		
		/// <summary>
		/// Returns null when InstanceId is missing, and throws InvalidCastException when it holds a
		/// non-Guid.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// On verifie que les cle primaire existent
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}
			
			// On recupere les valeurs dans le transactable de l'objet à modifier
			Guid _G_guid = (Guid)(keys["InstanceId"]);
			
			return PaieMainManager.SalariesManager.GetSalariePosteContratSocialByPk(_G_guid);
		}

		
		/// <summary>
		/// The &amp;&amp; short-circuits, so the cast runs only when the key exists: a missing key
		/// gives false, and a matching Guid gives true.
		/// </summary>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// On verifie que les cle primaire existent et que les valeurs sont les meme que les valeurs du binding object
			return values.Contains("InstanceId") && 
				((Guid)(values["InstanceId"])== InstanceId); 

		}

		
		/// <summary>
		/// The New factories rely on this call to produce fresh models from the salaries manager.
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.SalariesManager.CreateSalariePosteContratSocial();
		}
		

	}
}
