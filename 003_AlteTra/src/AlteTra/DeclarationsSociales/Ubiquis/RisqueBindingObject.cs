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
	
	#region RisqueBindingObject
	/// <summary>
	/// Classe RisqueBindingObject
	/// </summary>
	[UbiDataBindingManagerType(typeof(RisqueBindingManager)),
	UbiDataBindingFactoryName("IRisque")]
	[Serializable]
	public sealed class RisqueBindingObject : AlteTra.Orchestra.Ubiquis.PaieDataBindingObject
	{	
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public RisqueBindingObject() : base()
		{
		}
		
		/// <summary>
		/// Objet Risque
		/// </summary>
		public AlteTra.Model.PlanPaie.IRisque RisqueInstance
		{
			// Yields null when no business object is set or it is not an IRisque, so every getter
			// below guards with the null-conditional operator.
			get { return this.Transactable as AlteTra.Model.PlanPaie.IRisque;  }
		}
		/// <summary>
		/// Code
		/// </summary>
		public System.String Code
		{
			// Getters fall back to an empty string or false when no business object is attached;
			// setters have no such guard and throw NullReferenceException in that state.
			get { return this.RisqueInstance?.Code ?? "";  }
			set { this.RisqueInstance.Code = value;  }
		}
		
		/// <summary>
		/// Libellé
		/// </summary>
		public System.String Libelle
		{
			get { return this.RisqueInstance?.Libelle ?? "";  }
			set { this.RisqueInstance.Libelle = value;  }
		}
		
		/// <summary>
		/// IsAffichageDetailCadre
		/// </summary>
		public System.Boolean AffichageDetailCadre
		{
			get { return this.RisqueInstance?.AffichageDetailCadre ?? false;  }
			set { this.RisqueInstance.AffichageDetailCadre = value;  }
		}
		
		/// <summary>
		/// IsAffichageDetailNonCadre
		/// </summary>
		public System.Boolean AffichageDetailNonCadre
		{
			get { return this.RisqueInstance?.AffichageDetailNonCadre ?? false;  }
			set { this.RisqueInstance.AffichageDetailNonCadre = value;  }
		}
		
		/// <summary>
		/// IsImpressionBase
		/// </summary>
		public System.Boolean ImpressionBase
		{
			get { return this.RisqueInstance?.ImpressionBase ?? false;  }
			set { this.RisqueInstance.ImpressionBase = value;  }
		}
		
		/// <summary>
		/// IsImpressionTauxSalarial
		/// </summary>
		public System.Boolean ImpressionTauxSalarial
		{
			get { return this.RisqueInstance?.ImpressionTauxSalarial ?? false;  }
			set { this.RisqueInstance.ImpressionTauxSalarial = value;  }
		}
		
		/// <summary>
		/// RisqueVersionEnCours
		/// </summary>
		public UbiDataBindingLinkProperty<RisqueVersionBindingObject> VersionEnCours
		{
			get 
			{
				// Built without a factory delegate, unlike Versions, so a binding grid has no way
				// to create the current version through this link.
				UbiDataBindingLinkProperty<RisqueVersionBindingObject> linkProperty = new UbiDataBindingLinkProperty<RisqueVersionBindingObject>();
				// Holds zero or one item; an empty link means no current version, not a failed
				// load.
				var transactable = this.RisqueInstance?.VersionEnCours;
				if(transactable != null)
				{
					var newDataBindingObject = new RisqueVersionBindingObject();
					newDataBindingObject.SetBusinessObject(transactable);
					linkProperty.Add(newDataBindingObject);
				} 
				return linkProperty;
			} 
			
		}
		
		/// <summary>
		/// IsImpressionTauxPatronal
		/// </summary>
		public System.Boolean ImpressionTauxPatronal
		{
			get { return this.RisqueInstance?.ImpressionTauxPatronal ?? false;  }
			set { this.RisqueInstance.ImpressionTauxPatronal = value;  }
		}
		
		/// <summary>
		/// Permet de créer un objet RisqueVersion lié à l'objet métier
		/// </summary>
		public RisqueVersionBindingObject NewVersions() 
		{
			RisqueVersionBindingObject bindingObject = new RisqueVersionBindingObject();
			// CreateObject must run before the parent id is set, because IdRisque writes through
			// to the new business object and would throw on a null instance.
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			// Ties the new version to this risk by InstanceId; done on an unsaved risk, it copies
			// whatever InstanceId the base class holds at that moment.
			bindingObject.IdRisque = this.InstanceId;
			return bindingObject;
		}
		
		/// <summary>
		/// Compositions Versions
		/// </summary>
		public UbiDataBindingLinkProperty<RisqueVersionBindingObject> Versions
		{
			get 
			{
				// Passing NewVersions as the factory lets the bound list create versions already
				// linked to this risk.
				UbiDataBindingLinkProperty<RisqueVersionBindingObject> linkProperty = new UbiDataBindingLinkProperty<RisqueVersionBindingObject>(new UbiDataBindingLinkProperty<RisqueVersionBindingObject>.NewDataBindingObject(this.NewVersions));
				// A fresh wrapper is built for each item on every read, so two reads never return
				// the same binding objects.
				UbiList<AlteTra.Model.PlanPaie.IRisqueVersion> listItem = this.RisqueInstance?.Versions;
				if(listItem != null)
				{
					foreach(var transactable in listItem)
					{
						var newDataBindingObject = new RisqueVersionBindingObject();
						newDataBindingObject.SetBusinessObject(transactable);
						linkProperty.Add(newDataBindingObject);
					}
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
			
			// The explicit cast throws InvalidCastException if the key holds anything other than a
			// Guid, for example its string form.
			System.Guid instanceId = (System.Guid)keys["InstanceId"];
			return AlteTra.DeclarationsSociales.Ubiquis.PaieMainManager.PlanPaieManager.GetRisque(instanceId);
				
		}

		
		/// <summary>
		/// PK
		/// </summary>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// A missing key gives false before the cast runs; a present key of any other type than
			// Guid throws.
			return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == this.InstanceId);
		}
		
		/// <summary>
		/// Créer un objet métier
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			return AlteTra.DeclarationsSociales.Ubiquis.PaieMainManager.PlanPaieManager.CreateRisque();
		}
		
		#endregion		
	}
	#endregion

	
	#region RisqueBindingManager
	/// <summary>
	/// Classe RisqueBindingManager
	/// </summary>
	public class RisqueBindingManager : PaieDataBindingManager
	{
	
		/// <summary>
		/// Nom des champs PK
		/// </summary>
		public static System.String KeyIdRisque = "IdVariable";
		
		/// <summary>
		/// Instance un nouvel objet views
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			RisqueBindingObject bindingObject = new RisqueBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
		
		/// <summary>
		/// RisqueObjectType
		/// </summary>
		public override System.Type DataBindingObjectType
		{
			get { return typeof(RisqueBindingObject); }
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
			return AlteTra.DeclarationsSociales.Ubiquis.PaieMainManager.PlanPaieManager.GetRisque(instanceId);
		}
		
		#region DataObject method 
		/// <summary>
		/// Permet de renvoyer une liste d'objets DataBinding. 
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public System.Collections.Generic.List<RisqueBindingObject> SelectObjects()
		{
			// Each item is cast directly, so an item of another binding type throws
			// InvalidCastException instead of being skipped.
			return base.SelectObjects().ConvertAll(item => (RisqueBindingObject) item);
		}
		
		/// <summary>
		/// Permet de récupérer un Risque. 
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public RisqueBindingObject Select(System.Collections.IDictionary keys)
		{
			return (RisqueBindingObject)base.Select(keys);
		}
		#endregion 
	}
	#endregion
}
