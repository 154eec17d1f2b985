using System;
using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Collections;

namespace AlteTra.DeclarationsSociales.Ubiquis
{	
	#region Règles de conventions syntaxique appliquées pour la génération
	/* 
	 * Nom des champs respectent des conventions syntaxiques pour faciliter le développement.
	 * 
	 * Prefix : Id indique une liaison sans chargement
	 * Prefix : Instance indique une liaison avec chargement 
	 * Prefix : Is indique un booléen 
	 * Fin :	 GetTransactable (méthode de récupération de l'objet métier)
	 * 
	 */ 
	#endregion //Règles de conventions syntaxiques appliquées pour la génération
	
	#region SousRisqueBindingObject
	/// <summary>
	/// Classe SousRisqueBindingObject
	/// </summary>
	[UbiDataBindingManagerType(typeof(SousRisqueBindingManager)),
	UbiDataBindingFactoryName("ISousRisque")]
	[Serializable]
	public sealed class SousRisqueBindingObject : AlteTra.Orchestra.Ubiquis.PaieDataBindingObject
	{	
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public SousRisqueBindingObject() : base()
		{
		}
		
		/// <summary>
		/// Objet SousRisque
		/// </summary>
		public AlteTra.Model.PlanPaie.ISousRisque SousRisqueInstance
		{
			// Null if nothing is bound or the type does not match; each getter then returns its
			// default.
			get { return this.Transactable as AlteTra.Model.PlanPaie.ISousRisque;  }
		}
		/// <summary>
		/// Code
		/// </summary>
		public System.String Code
		{
			get { return this.SousRisqueInstance?.Code ?? "";  }
			set { this.SousRisqueInstance.Code = value;  }
		}
		
		/// <summary>
		/// Libellé
		/// </summary>
		public System.String Libelle
		{
			get { return this.SousRisqueInstance?.Libelle ?? "";  }
			set { this.SousRisqueInstance.Libelle = value;  }
		}
		
		/// <summary>
		/// IdRisque
		/// </summary>
		public System.Guid IdRisque
		{
			// The parent risk id is stored as a plain Guid; the Risque link below reads the loaded
			// object instead.
			get { return this.SousRisqueInstance?.IdRisque ?? System.Guid.Empty;  }
			set { this.SousRisqueInstance.IdRisque = value;  }
		}
		
		/// <summary>
		/// SousRisqueVersionEnCours
		/// </summary>
		public UbiDataBindingLinkProperty<SousRisqueVersionBindingObject> VersionEnCours
		{
			get 
			{
				// No creation delegate is passed, so this link is only for showing the current
				// version.
				UbiDataBindingLinkProperty<SousRisqueVersionBindingObject> linkProperty = new UbiDataBindingLinkProperty<SousRisqueVersionBindingObject>();
				var transactable = this.SousRisqueInstance?.VersionEnCours;
				if(transactable != null)
				{
					var newDataBindingObject = new SousRisqueVersionBindingObject();
					newDataBindingObject.SetBusinessObject(transactable);
					linkProperty.Add(newDataBindingObject);
				} 
				return linkProperty;
			} 
			
		}
		
		/// <summary>
		/// Risque
		/// </summary>
		public UbiDataBindingLinkProperty<RisqueBindingObject> Risque
		{
			get 
			{
				// Read-only link to the parent risk; without a factory, a bound control cannot
				// create a risk from here.
				UbiDataBindingLinkProperty<RisqueBindingObject> linkProperty = new UbiDataBindingLinkProperty<RisqueBindingObject>();
				var transactable = this.SousRisqueInstance?.Risque;
				if(transactable != null)
				{
					var newDataBindingObject = new RisqueBindingObject();
					newDataBindingObject.SetBusinessObject(transactable);
					linkProperty.Add(newDataBindingObject);
				} 
				return linkProperty;
			} 
			
		}
		
		/// <summary>
		/// Permet de créer un objet SousRisqueVersion lié à l'objet métier
		/// </summary>
		public SousRisqueVersionBindingObject NewVersions() 
		{
			SousRisqueVersionBindingObject bindingObject = new SousRisqueVersionBindingObject();
			// The business object has to exist before IdSousRisque is assigned, because that
			// setter writes through to it.
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			bindingObject.IdSousRisque = this.InstanceId;
			return bindingObject;
		}
		
		/// <summary>
		/// Compositions Versions
		/// </summary>
		public UbiDataBindingLinkProperty<SousRisqueVersionBindingObject> Versions
		{
			get 
			{
				// The factory makes rows added through binding carry this sub-risk's InstanceId.
				UbiDataBindingLinkProperty<SousRisqueVersionBindingObject> linkProperty = new UbiDataBindingLinkProperty<SousRisqueVersionBindingObject>(new UbiDataBindingLinkProperty<SousRisqueVersionBindingObject>.NewDataBindingObject(this.NewVersions));
				UbiList<AlteTra.Model.PlanPaie.ISousRisqueVersion> listItem = this.SousRisqueInstance?.Versions;
				if(listItem != null)
				{
					foreach(var transactable in listItem)
					{
						var newDataBindingObject = new SousRisqueVersionBindingObject();
						newDataBindingObject.SetBusinessObject(transactable);
						linkProperty.Add(newDataBindingObject);
					}
				} 
				return linkProperty;
			} 
			
		}
		
		/// <summary>
		/// Permet de créer un objet Rubrique lié à l'objet métier
		/// </summary>
		public RubriqueBindingObject NewRubriques() 
		{
			RubriqueBindingObject bindingObject = new RubriqueBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			// Only the link back to this sub-risk is set; the new Rubrique is not added to any
			// list shown here.
			bindingObject.IdSousRisque = this.InstanceId;
			return bindingObject;
		}

		#region DataBindingObject Calcules	
		#endregion	

		#region Méthodes référencées à mixer
		/// <summary>
		/// Retourne l'objet métier de l'objet 
		/// </summary>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			//Primary key(s) (in order)
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}
			
			// Throws InvalidCastException for a key that is present but not a Guid.
			System.Guid instanceId = (System.Guid)keys["InstanceId"];
			return AlteTra.DeclarationsSociales.Ubiquis.PaieMainManager.PlanPaieManager.GetSousRisque(instanceId);
				
		}

		
		/// <summary>
		/// PK
		/// </summary>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// Checking the key first avoids a KeyNotFound path, but the cast still throws on a
			// value of another type.
			return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == this.InstanceId);
		}
		
		/// <summary>
		/// Créer un objet métier
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			return AlteTra.DeclarationsSociales.Ubiquis.PaieMainManager.PlanPaieManager.CreateSousRisque();
		}
		
		#endregion		
	}
	#endregion

	
	#region SousRisqueBindingManager
	/// <summary>
	/// Classe SousRisqueBindingManager
	/// </summary>
	public class SousRisqueBindingManager : PaieDataBindingManager
	{
	
		/// <summary>
		/// Instance un nouvel objet views
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			SousRisqueBindingObject bindingObject = new SousRisqueBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
		
		/// <summary>
		/// SousRisqueObjectType
		/// </summary>
		public override System.Type DataBindingObjectType
		{
			get { return typeof(SousRisqueBindingObject); }
		}
		/// <summary>
		/// Retourne l'objet métier de l'objet 
		/// </summary>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			//Primary key(s) (in order);
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}
			
			var instanceId = (System.Guid)keys["InstanceId"];
			return AlteTra.DeclarationsSociales.Ubiquis.PaieMainManager.PlanPaieManager.GetSousRisque(instanceId);
		}
		
		#region DataObject method 
		/// <summary>
		/// Permet de renvoyer une liste d'objets DataBinding. 
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public System.Collections.Generic.List<SousRisqueBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll(item => (SousRisqueBindingObject) item);
		}
		
		/// <summary>
		/// Permet de récupérer un SousRisque. 
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public SousRisqueBindingObject Select(System.Collections.IDictionary keys)
		{
			return (SousRisqueBindingObject)base.Select(keys);
		}
		#endregion 
	}
	#endregion
}
