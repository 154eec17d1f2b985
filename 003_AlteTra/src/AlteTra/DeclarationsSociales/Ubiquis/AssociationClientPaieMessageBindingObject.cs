using System;
using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Collections;
using AlteTra.Model.PlanPaie;
using AlteTra.Orchestra;
using DeclarationsSocialesProtocolGenerated;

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

	#region AssociationClientPaieMessageBindingObject
	/// <summary>
	/// Classe AssociationClientPaieMessageBindingObject
	/// </summary>
	[UbiDataBindingManagerType(typeof(AssociationClientPaieMessageBindingManager)),
	UbiDataBindingFactoryName("IAssociationClientPaieMessage")]
	[Serializable]
	public sealed class AssociationClientPaieMessageBindingObject : PaieOrchestraDataBindingObject 
	{
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public AssociationClientPaieMessageBindingObject() : base()
		{
		}
		
		/// <summary>
		/// LabelClientPaie
		/// </summary>
		public  System.String LabelClientPaie 
		{ 
			get 
			{
				// Each read of ClientPaie builds a new link and wrapper, so this getter creates up
				// to four of them.
				if ( this.ClientPaie.SingleItem == null )
				{
					return "";
				}
				else
				{
					// Example: code A1, Sage code 42 and label Nord give "A1 (42Nord)"; the Sage
					// code and label are joined with no separator.
					return this.ClientPaie.SingleItem.Code + " (" + this.ClientPaie.SingleItem.CodeClientSage + this.ClientPaie.SingleItem.Libelle + ")";
				}
			}
		}
		
		/// <summary>
		/// Objet AssociationClientPaieMessage
		/// </summary>
		public AlteTra.Orchestra.Model.Administration.IAssociationClientPaieMessage AssociationClientPaieMessageInstance
		{
			get { return this.Transactable as AlteTra.Orchestra.Model.Administration.IAssociationClientPaieMessage;  }
		}
		/// <summary>
		/// CodeClientPaie
		/// </summary>
		public System.String CodeClientPaie
		{
			// Read-only: the code is shown for display and changing it has to go through
			// IdClientPaie.
			get { return this.AssociationClientPaieMessageInstance?.CodeClientPaie ?? "";  }
		}
		
		/// <summary>
		/// CodeMessage
		/// </summary>
		public System.Int64 CodeMessage
		{
			// Returns 0 when unbound, which cannot be told apart from a message whose code is 0.
			get { return this.AssociationClientPaieMessageInstance?.CodeMessage ?? 0;  }
		}
		
		/// <summary>
		/// IdClientPaie
		/// </summary>
		public System.Guid IdClientPaie
		{
			get { return this.AssociationClientPaieMessageInstance?.IdClientPaie ?? System.Guid.Empty;  }
			// Throws NullReferenceException when no business object is attached.
			set { this.AssociationClientPaieMessageInstance.IdClientPaie = value;  }
		}
		
		/// <summary>
		/// IdMessage
		/// </summary>
		public System.Guid IdMessage
		{
			get { return this.AssociationClientPaieMessageInstance?.IdMessage ?? System.Guid.Empty;  }
			set { this.AssociationClientPaieMessageInstance.IdMessage = value;  }
		}
		
		/// <summary>
		/// Permet de créer un objet ClientPaie lié à l'objet métier
		/// </summary>
		private ClientPaieBindingObject NewClientPaie() 
		{
			ClientPaieBindingObject bindingObject = new ClientPaieBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}
		
		/// <summary>
		/// ClientPaie
		/// </summary>
		public UbiDataBindingLinkProperty<ClientPaieBindingObject> ClientPaie
		{
			get 
			{
				// Factory creates an unattached ClientPaie; IdClientPaie is not updated to point
				// at it.
				UbiDataBindingLinkProperty<ClientPaieBindingObject> linkProperty = new UbiDataBindingLinkProperty<ClientPaieBindingObject>(new UbiDataBindingLinkProperty<ClientPaieBindingObject>.NewDataBindingObject(this.NewClientPaie));
				var transactable = this.AssociationClientPaieMessageInstance?.ClientPaie;
				if(transactable != null)
				{
					var newDataBindingObject = new ClientPaieBindingObject();
					newDataBindingObject.SetBusinessObject(transactable);
					linkProperty.Add(newDataBindingObject);
				} 
				return linkProperty;
			} 
			
		}
		
		/// <summary>
		/// Permet de créer un objet Message lié à l'objet métier
		/// </summary>
		private MessageBindingObject NewMessage() 
		{
			MessageBindingObject bindingObject = new MessageBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}
		
		/// <summary>
		/// Message
		/// </summary>
		public UbiDataBindingLinkProperty<MessageBindingObject> Message
		{
			get 
			{
				// The same holds for Message: a created message is not linked until IdMessage is
				// set.
				UbiDataBindingLinkProperty<MessageBindingObject> linkProperty = new UbiDataBindingLinkProperty<MessageBindingObject>(new UbiDataBindingLinkProperty<MessageBindingObject>.NewDataBindingObject(this.NewMessage));
				var transactable = this.AssociationClientPaieMessageInstance?.Message;
				if(transactable != null)
				{
					var newDataBindingObject = new MessageBindingObject();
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
			
			System.Guid instanceId = (System.Guid)keys["InstanceId"];
			// Looked up through the Orchestra administration manager, not the payroll plan manager
			// used by the other binding objects.
			return PaieOrchestraMainManager.AdministrationManager.GetAssociationClientPaieMessage(instanceId);
				
		}

		
		/// <summary>
		/// PK
		/// </summary>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// Any value of another type than Guid under InstanceId throws instead of returning
			// false.
			return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == this.InstanceId);
		}
		
		/// <summary>
		/// Créer un objet métier
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			return PaieOrchestraMainManager.AdministrationManager.CreateAssociationClientPaieMessage();
		}
		
		#endregion		
	}
	#endregion

	

}
