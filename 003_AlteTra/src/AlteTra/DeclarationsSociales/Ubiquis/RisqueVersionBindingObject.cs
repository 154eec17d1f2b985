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
	
	#region RisqueVersionBindingObject
	/// <summary>
	/// Classe RisqueVersionBindingObject
	/// </summary>
	[UbiDataBindingManagerType(typeof(RisqueVersionBindingManager)),
	UbiDataBindingFactoryName("IRisqueVersion")]
	[Serializable]
	public sealed class RisqueVersionBindingObject : AlteTra.Orchestra.Ubiquis.PaieDataBindingObject
	{	
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public RisqueVersionBindingObject() : base()
		{
		}
		
		/// <summary>
		/// Objet RisqueVersion
		/// </summary>
		public AlteTra.Model.PlanPaie.IRisqueVersion RisqueVersionInstance
		{
			// Null when nothing is bound or the bound object is not an IRisqueVersion; the
			// property getters then return defaults.
			get { return this.Transactable as AlteTra.Model.PlanPaie.IRisqueVersion;  }
		}
		
		/// <summary>
		/// IdRisque
		/// </summary>
		public System.Guid IdRisque
		{
			// Guid.Empty means the version is unbound or the link was never set, and the two cases
			// cannot be told apart.
			get { return this.RisqueVersionInstance?.IdRisque ?? System.Guid.Empty;  }
			set { this.RisqueVersionInstance.IdRisque = value;  }
		}
		
		/// <summary>
		/// IdMiseAJourPlanPaie
		/// </summary>
		public System.Guid IdMiseAJourPlanPaie
		{
			get { return this.RisqueVersionInstance?.IdMiseAJourPlanPaie ?? System.Guid.Empty;  }
			set { this.RisqueVersionInstance.IdMiseAJourPlanPaie = value;  }
		}
		
		/// <summary>
		/// AffichageDetailCadre
		/// </summary>
		public System.Boolean AffichageDetailCadre
		{
			get { return this.RisqueVersionInstance?.AffichageDetailCadre ?? false;  }
			set { this.RisqueVersionInstance.AffichageDetailCadre = value;  }
		}
		
		/// <summary>
		/// AffichageDetailNonCadre
		/// </summary>
		public System.Boolean AffichageDetailNonCadre
		{
			get { return this.RisqueVersionInstance?.AffichageDetailNonCadre ?? false;  }
			set { this.RisqueVersionInstance.AffichageDetailNonCadre = value;  }
		}
		
		/// <summary>
		/// ImpressionBase
		/// </summary>
		public System.Boolean ImpressionBase
		{
			get { return this.RisqueVersionInstance?.ImpressionBase ?? false;  }
			set { this.RisqueVersionInstance.ImpressionBase = value;  }
		}
		
		/// <summary>
		/// ImpressionTauxSalarial
		/// </summary>
		public System.Boolean ImpressionTauxSalarial
		{
			get { return this.RisqueVersionInstance?.ImpressionTauxSalarial ?? false;  }
			set { this.RisqueVersionInstance.ImpressionTauxSalarial = value;  }
		}
		
		/// <summary>
		/// ImpressionTauxPatronal
		/// </summary>
		public System.Boolean ImpressionTauxPatronal
		{
			get { return this.RisqueVersionInstance?.ImpressionTauxPatronal ?? false;  }
			set { this.RisqueVersionInstance.ImpressionTauxPatronal = value;  }
		}
		
		/// <summary>
		/// Permet de créer un objet MiseAJourPlanPaie lié à l'objet métier
		/// </summary>
		private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaie() 
		{
			MiseAJourPlanPaieBindingObject bindingObject = new MiseAJourPlanPaieBindingObject();
			// Private factory for the link below; it creates an unattached MiseAJourPlanPaie
			// because no parent id is set on it.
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
				// The factory is attached even though the link holds a single reference, so a
				// bound control can create a target in place.
				UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> linkProperty = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>.NewDataBindingObject(this.NewMiseAJourPlanPaie));
				// At most one item is added; an empty link means no plan update is referenced or
				// nothing is bound.
				var transactable = this.RisqueVersionInstance?.MiseAJourPlanPaie;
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
		/// Permet de créer un objet Risque lié à l'objet métier
		/// </summary>
		private RisqueBindingObject NewRisque() 
		{
			RisqueBindingObject bindingObject = new RisqueBindingObject();
			// The new risk is not tied back to this version; only the caller sets IdRisque
			// afterwards.
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}
		
		/// <summary>
		/// Risque
		/// </summary>
		public UbiDataBindingLinkProperty<RisqueBindingObject> Risque
		{
			get 
			{
				UbiDataBindingLinkProperty<RisqueBindingObject> linkProperty = new UbiDataBindingLinkProperty<RisqueBindingObject>(new UbiDataBindingLinkProperty<RisqueBindingObject>.NewDataBindingObject(this.NewRisque));
				// Wraps the related risk as it loads from the business object; IdRisque can be
				// read without going through this property.
				var transactable = this.RisqueVersionInstance?.Risque;
				if(transactable != null)
				{
					var newDataBindingObject = new RisqueBindingObject();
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
			
			// Any value other than a Guid under InstanceId throws during the unboxing cast.
			System.Guid instanceId = (System.Guid)keys["InstanceId"];
			return AlteTra.DeclarationsSociales.Ubiquis.PaieMainManager.PlanPaieManager.GetRisqueVersion(instanceId);
				
		}

		
		/// <summary>
		/// PK
		/// </summary>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// Compares only InstanceId; the other fields play no part in matching a row to this
			// object.
			return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == this.InstanceId);
		}
		
		/// <summary>
		/// Créer un objet métier
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			// The new version has no IdRisque yet; RisqueBindingObject.NewVersions sets it after
			// this call.
			return AlteTra.DeclarationsSociales.Ubiquis.PaieMainManager.PlanPaieManager.CreateRisqueVersion();
		}
		
		#endregion		
	}
	#endregion

	
	#region RisqueVersionBindingManager
	/// <summary>
	/// Classe RisqueVersionBindingManager
	/// </summary>
	public class RisqueVersionBindingManager : PaieDataBindingManager
	{
	
		/// <summary>
		/// Instance un nouvel objet views
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// The transactable is taken as given; a mismatched type makes RisqueVersionInstance
			// null, and every setter then throws.
			RisqueVersionBindingObject bindingObject = new RisqueVersionBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
		
		/// <summary>
		/// RisqueVersionObjectType
		/// </summary>
		public override System.Type DataBindingObjectType
		{
			get { return typeof(RisqueVersionBindingObject); }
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
			
			// Same lookup as the binding object's SelectObject; the two must stay aligned or
			// results will differ depending on which path runs.
			var instanceId = (System.Guid)keys["InstanceId"];
			return AlteTra.DeclarationsSociales.Ubiquis.PaieMainManager.PlanPaieManager.GetRisqueVersion(instanceId);
		}
		
		#region DataObject method 
		/// <summary>
		/// Permet de renvoyer une liste d'objets DataBinding. 
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public System.Collections.Generic.List<RisqueVersionBindingObject> SelectObjects()
		{
			// Casting the base list element by element means one foreign item fails the whole
			// call.
			return base.SelectObjects().ConvertAll(item => (RisqueVersionBindingObject) item);
		}
		
		/// <summary>
		/// Permet de récupérer un RisqueVersion. 
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public RisqueVersionBindingObject Select(System.Collections.IDictionary keys)
		{
			return (RisqueVersionBindingObject)base.Select(keys);
		}
		#endregion 
	}
	#endregion
}
