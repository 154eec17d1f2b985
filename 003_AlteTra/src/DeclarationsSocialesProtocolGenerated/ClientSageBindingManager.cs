using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using static Valdera.Kernel.Domains.UbiCSharpEnum;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.DataBindings.Model;
using DeclarationsSociales.Objects;




namespace DeclarationsSocialesProtocolGenerated
{
	/// <summary>
    /// Classe de l’objet de liaison de données correspondant à l’objet métier <see cref="AlteTra.Orchestra.Model.Administration.IClientSage"/>.
	/// </summary>
	[UbiDataBindingManagerType(typeof (ClientSageBindingManager))]
	[UbiDataBindingFactoryName("IClientSage")]
	[Serializable]
	public sealed class ClientSageBindingObject : PaieOrchestraDataBindingObject
	{
		/// <summary>
		/// Instancie un nouvel objet de liaison de données.
		/// </summary>
		public ClientSageBindingObject()
		{ /* Constructeur par défaut implicite. */ }

		/// <summary>
		/// L’objet métier <see cref="AlteTra.Orchestra.Model.Administration.IClientSage"/> associé.
		/// </summary>
        public IClientSage ClientSageInstance
        {
			get 
			{
                // Null when no business object is set or it is not an IClientSage; getters fall
                // back to defaults, setters do not.
                return base.Transactable as IClientSage;
			}
		}

#region Properties

		/// <summary>
		/// Get accessor on property Code.
		/// </summary>
		public System.String Code
		{
			get 
			{
                // A missing instance and a null Code both read as an empty string.
                return ClientSageInstance == null || ClientSageInstance.Code == null ? String.Empty : ClientSageInstance.Code;
			}
			set 
			{
                // Throws NullReferenceException when no business object is set.
                ClientSageInstance.Code = value;
			}
		}

		/// <summary>
		/// Get accessor on property RaisonSociale.
		/// </summary>
		public System.String RaisonSociale
		{
			get 
			{
                return ClientSageInstance == null || ClientSageInstance.RaisonSociale == null ? String.Empty : ClientSageInstance.RaisonSociale;
			}
			set 
			{
                ClientSageInstance.RaisonSociale = value;
			}
		}

		/// <summary>
		/// Accesseur sur la propriété LogoUrl.
		/// </summary>
		public System.String LogoUrl
		{
			get 
			{
                return ClientSageInstance == null || ClientSageInstance.LogoUrl == null ? String.Empty : ClientSageInstance.LogoUrl;
			}
			set 
			{
                ClientSageInstance.LogoUrl = value;
			}
		}

		/// <summary>
		/// Get accessor on property ReferenceISIS.
		/// </summary>
		public System.String ReferenceISIS
		{
			get 
			{
                return ClientSageInstance == null || ClientSageInstance.ReferenceISIS == null ? String.Empty : ClientSageInstance.ReferenceISIS;
			}
			set 
			{
                ClientSageInstance.ReferenceISIS = value;
			}
		}

		/// <summary>
		/// Accesseur sur la propriété IdUtilisateurPrincipal.
		/// </summary>
		public System.Nullable<System.Guid> IdUtilisateurPrincipal
		{
			get 
			{
                // Stays nullable: with no instance it is null, not Guid.Empty.
                return ClientSageInstance == null ? null : ClientSageInstance.IdUtilisateurPrincipal;
			}
			set 
			{
                ClientSageInstance.IdUtilisateurPrincipal = value;
			}
		}

#endregion

#region Liens

		/// <summary>
		/// Accesseur sur le lien 'IsisClientCiel'.
		/// </summary>
		public UbiDataBindingLinkProperty<IsisClientCielBindingObject> IsisClientCiel
		{
			get 
            {
				// No factory: the linked record can only be shown here, not created.
				UbiDataBindingLinkProperty<IsisClientCielBindingObject> newList = new UbiDataBindingLinkProperty<IsisClientCielBindingObject>();
				// Zero or one item, depending on whether the reference is set.
				global::AlteTra.Orchestra.Model.IsisCiel.IIsisClientCiel linkObject = ClientSageInstance == null ? null : ClientSageInstance.IsisClientCiel;
				if (linkObject != null) 
				{
					IsisClientCielBindingObject bdo = new IsisClientCielBindingObject();
					bdo.SetBusinessObject(linkObject);
					newList.Add(bdo);
				}
			 	return newList;
            }
		}

		/// <summary>
		/// Get accessor on property IdIsisClientCiel.
		/// </summary>
		public System.Nullable<System.Guid> IdIsisClientCiel
		{
			get 
			{
                // The id of the IsisClientCiel link; null when there is no instance.
                return ClientSageInstance == null ? null : ClientSageInstance.IdIsisClientCiel;
			}
			set 
			{
                ClientSageInstance.IdIsisClientCiel = value;
			}
		}

		/// <summary>
		/// Get accessor on property IdClientSageMaitre.
		/// </summary>
		public System.Nullable<System.Guid> IdClientSageMaitre
		{
			get 
			{
                // Null means this account has no master account, as far as this wrapper shows.
                return ClientSageInstance == null ? null : ClientSageInstance.IdClientSageMaitre;
			}
			set 
			{
                ClientSageInstance.IdClientSageMaitre = value;
			}
		}

		/// <summary>
		/// Accesseur sur la propriété IdentifiantCabinetLinkUp.
		/// </summary>
		public System.String IdentifiantCabinetLinkUp
		{
			get 
			{
                return ClientSageInstance == null || ClientSageInstance.IdentifiantCabinetLinkUp == null ? String.Empty : ClientSageInstance.IdentifiantCabinetLinkUp;
			}
			set 
			{
                ClientSageInstance.IdentifiantCabinetLinkUp = value;
			}
		}

		/// <summary>
		/// Get accessor on property CloudStorage.
		/// </summary>
		public System.String CloudStorage
		{
			get 
			{
                return ClientSageInstance == null || ClientSageInstance.CloudStorage == null ? String.Empty : ClientSageInstance.CloudStorage;
			}
			set 
			{
                ClientSageInstance.CloudStorage = value;
			}
		}


		/// <summary>
		/// Private and sets no key, so the new user is not attached as principal user; that would
		/// need IdUtilisateurPrincipal set.
		/// </summary>
		private UtilisateurBindingObject NewUtilisateurPrincipal()
		{
			UtilisateurBindingObject utilisateurBindingObject = new UtilisateurBindingObject();
			utilisateurBindingObject.SetBusinessObject(utilisateurBindingObject.CreateObject());
			return utilisateurBindingObject;
		}

		/// <summary>
		/// Accesseur sur le lien 'UtilisateurPrincipal'.
		/// </summary>
		public UbiDataBindingLinkProperty<UtilisateurBindingObject> UtilisateurPrincipal
		{
			get 
			{
				UbiDataBindingLinkProperty<UtilisateurBindingObject> newList = new UbiDataBindingLinkProperty<UtilisateurBindingObject>(NewUtilisateurPrincipal);
				IUtilisateur linkObject = ClientSageInstance == null ? null : ClientSageInstance.UtilisateurPrincipal;
				if (linkObject != null) 
				{
					UtilisateurBindingObject bdo = new UtilisateurBindingObject();
					bdo.SetBusinessObject(linkObject);
					newList.Add(bdo);
				}
			 	return newList;
			}
		}


		/// <summary>
		/// Sets no key; to link it, its InstanceId must be assigned to IdClientSageMaitre here.
		/// </summary>
		private ClientSageBindingObject NewClientSageMaitre()
		{
			ClientSageBindingObject clientSageBindingObject = new ClientSageBindingObject();
			clientSageBindingObject.SetBusinessObject(clientSageBindingObject.CreateObject());
			return clientSageBindingObject;
		}

		/// <summary>
		/// Accesseur sur le lien 'ClientSageMaitre'.
		/// </summary>
		public UbiDataBindingLinkProperty<ClientSageBindingObject> ClientSageMaitre
		{
			get 
			{
				UbiDataBindingLinkProperty<ClientSageBindingObject> newList = new UbiDataBindingLinkProperty<ClientSageBindingObject>(NewClientSageMaitre);
				IClientSage linkObject = ClientSageInstance == null ? null : ClientSageInstance.ClientSageMaitre;
				if (linkObject != null) 
				{
					ClientSageBindingObject bdo = new ClientSageBindingObject();
					bdo.SetBusinessObject(linkObject);
					newList.Add(bdo);
				}
			 	return newList;
			}
		}

		/// <summary>
		/// Réalise l’instanciation d’une liaison de données Association vers la propriété de lien 'ClientSageEsclaves'.
		/// </summary>
        /// <returns>Une nouvelle instance d’objet métier <see cref="ClientSageBindingObject"/> associée à l’association.</returns>
        public ClientSageBindingObject NewClientSageEsclaves()
        {
            ClientSageBindingObject clientSageBindingObject = new ClientSageBindingObject();
            clientSageBindingObject.SetBusinessObject(clientSageBindingObject.CreateObject());
            // Makes this account the master of the new one; the reverse of ClientSageMaitre.
            clientSageBindingObject.IdClientSageMaitre = InstanceId;
            return clientSageBindingObject;
        }

		/// <summary>
		/// Accesseur sur le lien 'ClientSageEsclaves'.
		/// </summary>
        public UbiDataBindingLinkProperty<ClientSageBindingObject> ClientSageEsclaves
		{
			get 
            {
				// Rebuilt on every read, like the other link lists.
				UbiDataBindingLinkProperty<ClientSageBindingObject> newList = new UbiDataBindingLinkProperty<ClientSageBindingObject>(NewClientSageEsclaves);
                UbiList<IClientSage> linkObjectList = ClientSageInstance == null ? null : ClientSageInstance.ClientSageEsclaves;
				if (linkObjectList != null)
				    foreach (IClientSage linkObject in linkObjectList)
				    {
					    ClientSageBindingObject bdo = new ClientSageBindingObject();
					    bdo.SetBusinessObject(linkObject);
					    newList.Add(bdo);
				    }
			    return newList;
            }
		}

		/// <summary>
		/// Réalise l’instanciation d’une liaison de données Association vers la propriété de lien 'ClientsPaie'.
		/// </summary>
		/// <returns>Une nouvelle instance d’objet métier <see cref="ClientPaieBindingObject"/> associée à l’association.</returns>
		public ClientPaieBindingObject NewClientsPaie()
		{
			ClientPaieBindingObject clientPaieBindingObject = new ClientPaieBindingObject();
			clientPaieBindingObject.SetBusinessObject(clientPaieBindingObject.CreateObject());
			// Links the new payroll client to this account through IdClientSage.
			clientPaieBindingObject.IdClientSage = InstanceId;
			return clientPaieBindingObject;
		}

		/// <summary>
		/// Accesseur sur le lien 'ClientsPaie'.
		/// </summary>
		public UbiDataBindingLinkProperty<ClientPaieBindingObject> ClientsPaie
		{
			get 
			{
				UbiDataBindingLinkProperty<ClientPaieBindingObject> newList = new UbiDataBindingLinkProperty<ClientPaieBindingObject>(NewClientsPaie);
				UbiList<IClientPaie> linkObjectList = ClientSageInstance == null ? null : ClientSageInstance.ClientsPaie;
				if (linkObjectList != null)
				    foreach (IClientPaie linkObject in linkObjectList)
				    {
					    ClientPaieBindingObject bdo = new ClientPaieBindingObject();
					    bdo.SetBusinessObject(linkObject);
					    newList.Add(bdo);
				    }
			    return newList;
			}
		}

		/// <summary>
		/// Accesseur sur le lien 'Utilisateurs'.
		/// </summary>
		public UbiDataBindingLinkProperty<UtilisateurBindingObject> Utilisateurs
		{
			get 
            {
				// No factory: users are added here only through AssociationsUtilsateurClientSage,
				// or through ClientPaie.Utilisateurs.
				UbiDataBindingLinkProperty<UtilisateurBindingObject> newList = new UbiDataBindingLinkProperty<UtilisateurBindingObject>();
				UbiList<IUtilisateur> linkObjectList = ClientSageInstance == null ? null : ClientSageInstance.Utilisateurs;
				if (linkObjectList != null)
				    foreach (IUtilisateur linkObject in linkObjectList)
				    {
					    UtilisateurBindingObject bdo = new UtilisateurBindingObject();
					    bdo.SetBusinessObject(linkObject);
					    newList.Add(bdo);
				    }
			    return newList;
            }
		}

		/// <summary>
		/// Réalise l’instanciation d’une liaison de données Association vers la propriété de lien 'AssociationsUtilsateurClientSage'.
		/// </summary>
		/// <returns>Une nouvelle instance d’objet métier <see cref="AssociationUtilisateurClientSageBindingObject"/> associée à l’association.</returns>
		public AssociationUtilisateurClientSageBindingObject NewAssociationsUtilsateurClientSage()
		{
			AssociationUtilisateurClientSageBindingObject associationUtilisateurClientSageBindingObject = new AssociationUtilisateurClientSageBindingObject();
			associationUtilisateurClientSageBindingObject.SetBusinessObject(associationUtilisateurClientSageBindingObject.CreateObject());
			// The association gets this account's key; the user side is left for the caller to
			// set.
			associationUtilisateurClientSageBindingObject.IdClientSage = InstanceId;
			return associationUtilisateurClientSageBindingObject;
		}

		/// <summary>
		/// Accesseur sur le lien 'AssociationsUtilsateurClientSage'.
		/// </summary>
		public UbiDataBindingLinkProperty<AssociationUtilisateurClientSageBindingObject> AssociationsUtilsateurClientSage
		{
			get 
            {
				UbiDataBindingLinkProperty<AssociationUtilisateurClientSageBindingObject> newList = new UbiDataBindingLinkProperty<AssociationUtilisateurClientSageBindingObject>(NewAssociationsUtilsateurClientSage);
				UbiList<IAssociationUtilisateurClientSage> linkObjectList = ClientSageInstance == null ? null : ClientSageInstance.AssociationsUtilsateurClientSage;
				if (linkObjectList != null)
				    foreach (IAssociationUtilisateurClientSage linkObject in linkObjectList)
				    {
					    AssociationUtilisateurClientSageBindingObject bdo = new AssociationUtilisateurClientSageBindingObject();
					    bdo.SetBusinessObject(linkObject);
					    newList.Add(bdo);
				    }
			    return newList;
            }
		}

#endregion
/// <summary>
/// Permet de sélectionner si possible un métaobjet dans son contexte persistant - sans utiliser le cache.
/// </summary>
/// <param name="keys">Le dictionnaire des identifiants servant de clé de recherche.</param>
/// <returns>Le service persistant  <see cref="AlteTra.Orchestra.Model.Administration.IClientSage"/>.</returns>
public override UbiTransactable SelectObject(IDictionary keys)
{
// A key set without "InstanceId" returns null.
if (!keys.Contains("InstanceId"))
return null;

// Throws if the value is missing or not a boxed Guid.
System.Guid instanceId = (System.Guid) keys["InstanceId"];
return PaieOrchestraMainManager.AdministrationManager.GetClientSage(instanceId);
}

/// <summary>
/// Permet de vérifier qu’un jeu de clés contient la clé de l’instance courante.
/// </summary>
/// <param name="values">Le dictionnaire des valeurs.</param>
/// <returns>Vrai si la clé est contenue dans les valeurs fournies.</returns>
public override bool IsPrimaryKeyInValues(IDictionary values)
{
// The cast is only tried when the key exists.
return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"]) == InstanceId;
}

/// <summary>
/// Permet de créer une nouvelle instance vide du métaobjet sous-jacent depuis son contexte persistant.
/// </summary>
/// <returns>L’instance nouvellement fabriquée au travers du service métier <see cref="AlteTra.Orchestra.Model.Administration.IClientSage"/>.</returns>
public override UbiTransactable CreateObject()
{
// Each call returns a new empty instance; the New* factories above depend on it.
return PaieOrchestraMainManager.AdministrationManager.CreateClientSage();
}

	}

	/// <summary>
	/// Gestionnaire de liaison de données de l’objet métier <see cref="AlteTra.Orchestra.Model.Administration.IClientSage"/>.
	/// </summary>
	public class ClientSageBindingManager : PaieOrchestraDataBindingManager
	{
		/// <summary>
		/// Fabrique de l’objet de liaison de données attaché à l’objet métier <see cref="AlteTra.Orchestra.Model.Administration.IClientSage"/>.
		/// </summary>
		/// <param name="transactable">L’objet métier associé à lier.</param>
		/// <returns>
		/// Une instance de <see cref="UbiDataBindingObject"/> enveloppant l’objet métier.
		/// </returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			ClientSageBindingObject bindingObject = new ClientSageBindingObject();
			// No type check: a non-IClientSage transactable makes ClientSageInstance null.
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}

		/// <summary>
		/// Retourne le type <see cref="ClientSageBindingObject"/>.
		/// </summary>
		public override Type DataBindingObjectType
		{
			get { return typeof(ClientSageBindingObject); }
		}
		/// <summary>
		/// Permet de sélectionner si possible un métaobjet dans son contexte persistant - sans utiliser le cache.
		/// </summary>
		/// <param name="keys">Le dictionnaire des identifiants servant de clé de recherche.</param>
		/// <returns>Le service persistant  <see cref="AlteTra.Orchestra.Model.Administration.IClientSage"/>.</returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;

			System.Guid instanceId = (System.Guid) keys["InstanceId"];
			// Duplicates ClientSageBindingObject.SelectObject; keep them in step.
			return PaieOrchestraMainManager.AdministrationManager.GetClientSage(instanceId);
		}

		/// <summary>
		/// Retourne la liste des liens de données pour des objets métier <see cref="ClientSageBindingObject"/>
		/// sollicités par un contrôle source de données.
		/// </summary>
		/// <returns>La liste des liaisons de données de type <see cref="ClientSageBindingObject"/> correspondant aux clés de recherches fournies.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<ClientSageBindingObject> SelectObjects()
		{
			// Throws InvalidCastException if the base returns another wrapper type.
			return base.SelectObjects().ConvertAll<ClientSageBindingObject>(delegate(UbiDataBindingObject item) { return (ClientSageBindingObject)item; }
			       );
		}

		/// <summary>
		/// Retourne le lien de données pour un objet métier <see cref="ClientSageBindingObject"/>
		/// sollicité par un contrôle source de données.
		/// </summary>
		/// <param name="keys">Les clés de recherche éventuelle.</param>
		/// <returns>La liaison de données de type <see cref="ClientSageBindingObject"/> correspondante aux clés de recherche fournies.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new ClientSageBindingObject Select(IDictionary keys)
		{
			// Hides, not overrides, the base Select; callers holding the base type get the untyped
			// result.
			return (ClientSageBindingObject) base.Select(keys);
		}


	}
}
