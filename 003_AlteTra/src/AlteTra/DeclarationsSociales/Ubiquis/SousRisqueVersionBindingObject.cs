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
	
	#region SousRisqueVersionBindingObject
	/// <summary>
	/// Classe SousRisqueVersionBindingObject
	/// </summary>
	[UbiDataBindingManagerType(typeof(SousRisqueVersionBindingManager)),
	UbiDataBindingFactoryName("ISousRisqueVersion")]
	[Serializable]
	public sealed class SousRisqueVersionBindingObject : AlteTra.Orchestra.Ubiquis.PaieDataBindingObject
	{	
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public SousRisqueVersionBindingObject() : base()
		{
		}
		
		/// <summary>
		/// Objet SousRisqueVersion
		/// </summary>
		public AlteTra.Model.PlanPaie.ISousRisqueVersion SousRisqueVersionInstance
		{
			// Null when unbound or when the object is of the wrong type; the getters below return
			// Guid.Empty in that case.
			get { return this.Transactable as AlteTra.Model.PlanPaie.ISousRisqueVersion;  }
		}
		
		/// <summary>
		/// IdSousRisque
		/// </summary>
		public System.Guid IdSousRisque
		{
			get { return this.SousRisqueVersionInstance?.IdSousRisque ?? System.Guid.Empty;  }
			// Throws NullReferenceException when no business object is attached.
			set { this.SousRisqueVersionInstance.IdSousRisque = value;  }
		}
		
		/// <summary>
		/// IdMiseAJourPlanPaie
		/// </summary>
		public System.Guid IdMiseAJourPlanPaie
		{
			get { return this.SousRisqueVersionInstance?.IdMiseAJourPlanPaie ?? System.Guid.Empty;  }
			set { this.SousRisqueVersionInstance.IdMiseAJourPlanPaie = value;  }
		}
		
		/// <summary>
		/// IdRisque
		/// </summary>
		public System.Guid IdRisque
		{
			// Kept alongside IdSousRisque; nothing here checks it against the sub-risk's own
			// IdRisque.
			get { return this.SousRisqueVersionInstance?.IdRisque ?? System.Guid.Empty;  }
			set { this.SousRisqueVersionInstance.IdRisque = value;  }
		}
		
		/// <summary>
		/// Permet de créer un objet MiseAJourPlanPaie lié à l'objet métier
		/// </summary>
		private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaie() 
		{
			MiseAJourPlanPaieBindingObject bindingObject = new MiseAJourPlanPaieBindingObject();
			// The plan update is created without links; the caller has to attach it.
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}
		
		/// <summary>
		/// MiseAJourPlanPaie
		/// </summary>
		public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaie
		{
			get 
			{
				UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> linkProperty = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>.NewDataBindingObject(this.NewMiseAJourPlanPaie));
				// An empty link stands for either no business object or no referenced update.
				var transactable = this.SousRisqueVersionInstance?.MiseAJourPlanPaie;
				if(transactable != null)
				{
					var newDataBindingObject = new MiseAJourPlanPaieBindingObject();
					newDataBindingObject.SetBusinessObject(transactable);
					linkProperty.Add(newDataBindingObject);
				} 
				return linkProperty;
			} 
			
		}
		
		/// <summary>
		/// Permet de créer un objet SousRisque lié à l'objet métier
		/// </summary>
		private SousRisqueBindingObject NewSousRisque() 
		{
			SousRisqueBindingObject bindingObject = new SousRisqueBindingObject();
			// The new sub-risk has no IdRisque set, unlike versions made through
			// SousRisqueBindingObject.NewVersions.
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}
		
		/// <summary>
		/// SousRisque
		/// </summary>
		public UbiDataBindingLinkProperty<SousRisqueBindingObject> SousRisque
		{
			get 
			{
				UbiDataBindingLinkProperty<SousRisqueBindingObject> linkProperty = new UbiDataBindingLinkProperty<SousRisqueBindingObject>(new UbiDataBindingLinkProperty<SousRisqueBindingObject>.NewDataBindingObject(this.NewSousRisque));
				var transactable = this.SousRisqueVersionInstance?.SousRisque;
				if(transactable != null)
				{
					var newDataBindingObject = new SousRisqueBindingObject();
					newDataBindingObject.SetBusinessObject(transactable);
					linkProperty.Add(newDataBindingObject);
				} 
				return linkProperty;
			} 
			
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
			
			// A value of another type than Guid under InstanceId throws during the cast.
			System.Guid instanceId = (System.Guid)keys["InstanceId"];
			return AlteTra.DeclarationsSociales.Ubiquis.PaieMainManager.PlanPaieManager.GetSousRisqueVersion(instanceId);
				
		}

		
		/// <summary>
		/// PK
		/// </summary>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == this.InstanceId);
		}
		
		/// <summary>
		/// Créer un objet métier
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			// The new version starts with empty ids; SousRisqueBindingObject.NewVersions fills
			// IdSousRisque afterwards.
			return AlteTra.DeclarationsSociales.Ubiquis.PaieMainManager.PlanPaieManager.CreateSousRisqueVersion();
		}
		
		#endregion		
	}
	#endregion

	
	#region SousRisqueVersionBindingManager
	/// <summary>
	/// Classe SousRisqueVersionBindingManager
	/// </summary>
	public class SousRisqueVersionBindingManager : PaieDataBindingManager
	{
	
		/// <summary>
		/// Instance un nouvel objet views
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			SousRisqueVersionBindingObject bindingObject = new SousRisqueVersionBindingObject();
			// No type check; a transactable of the wrong type leaves SousRisqueVersionInstance
			// null.
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
		
		/// <summary>
		/// SousRisqueVersionObjectType
		/// </summary>
		public override System.Type DataBindingObjectType
		{
			get { return typeof(SousRisqueVersionBindingObject); }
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
			return AlteTra.DeclarationsSociales.Ubiquis.PaieMainManager.PlanPaieManager.GetSousRisqueVersion(instanceId);
		}
		
		#region DataObject method 
		/// <summary>
		/// Permet de renvoyer une liste d'objets DataBinding. 
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public System.Collections.Generic.List<SousRisqueVersionBindingObject> SelectObjects()
		{
			// One item of another type throws, and nothing is returned.
			return base.SelectObjects().ConvertAll(item => (SousRisqueVersionBindingObject) item);
		}
		
		/// <summary>
		/// Permet de récupérer un SousRisqueVersion. 
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public SousRisqueVersionBindingObject Select(System.Collections.IDictionary keys)
		{
			return (SousRisqueVersionBindingObject)base.Select(keys);
		}
		#endregion 
	}
	#endregion
}
