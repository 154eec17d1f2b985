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
using AlteTra.DeclarationsSociales.Ubiquis;
using AlteTra.Orchestra;
using DeclarationsSociales.Objects;
using Isis;




namespace DeclarationsSocialesProtocolGenerated
{
	/// <summary>
    /// Classe de l’objet de liaison de données correspondant à l’objet métier <see cref="AlteTra.Orchestra.Model.Administration.IClientPaie"/>.
	/// </summary>
	[UbiDataBindingManagerType(typeof (ClientPaieBindingManager))]
	[UbiDataBindingFactoryName("IClientPaie")]
	[Serializable]
	public sealed class ClientPaieBindingObject : PaieOrchestraDataBindingObject
	{
		/// <summary>
		/// Instancie un nouvel objet de liaison de données.
		/// </summary>
		public ClientPaieBindingObject()
		{ /* Constructeur par défaut implicite. */ }

		/// <summary>
		/// L’objet métier <see cref="AlteTra.Orchestra.Model.Administration.IClientPaie"/> associé.
		/// </summary>
        public IClientPaie ClientPaieInstance
        {
			get 
			{
                // Null when no business object is set or it is not an IClientPaie; every getter
                // below checks this and falls back to a default.
                return base.Transactable as IClientPaie;
			}
		}

#region Properties

		/// <summary>
		/// Accesseur sur la propriété Code.
		/// </summary>
		public System.String Code
		{
			get 
			{
                // A missing instance and a null Code both read as an empty string, so bound
                // controls never receive null; the two cases cannot be told apart here.
                return ClientPaieInstance == null || ClientPaieInstance.Code == null ? String.Empty : ClientPaieInstance.Code;
			}
			set 
			{
                // The setter does not check ClientPaieInstance, so writing before a business
                // object is set throws a NullReferenceException.
                ClientPaieInstance.Code = value;
			}
		}

		/// <summary>
		/// Get accessor on property CodeClientSage.
		/// </summary>
		public System.String CodeClientSage
		{
			get 
			{
                // Read-only here, unlike IdClientSage, which has a setter.
                return ClientPaieInstance == null || ClientPaieInstance.CodeClientSage == null ? String.Empty : ClientPaieInstance.CodeClientSage;
			}
		}

		/// <summary>
		/// Accesseur sur la propriété Libelle.
		/// </summary>
		public System.String Libelle
		{
			get 
			{
                return ClientPaieInstance == null || ClientPaieInstance.Libelle == null ? String.Empty : ClientPaieInstance.Libelle;
			}
			set 
			{
                ClientPaieInstance.Libelle = value;
			}
		}

		/// <summary>
		/// Accesseur sur la propriété RaisonSociale.
		/// </summary>
		public System.String RaisonSociale
		{
			get 
			{
                return ClientPaieInstance == null || ClientPaieInstance.RaisonSociale == null ? String.Empty : ClientPaieInstance.RaisonSociale;
			}
			set 
			{
                ClientPaieInstance.RaisonSociale = value;
			}
		}

		/// <summary>
		/// Accesseur sur la propriété Marque.
		/// </summary>
		public TypeMarque Marque
		{
			get 
			{
                // With no instance this yields the enum value 0, whatever member that is, not an
                // unset marker.
                return ClientPaieInstance == null ? 0 : ClientPaieInstance.Marque;
			}
			set 
			{
                ClientPaieInstance.Marque = value;
			}
		}

		/// <summary>
        /// Accesseur sur la propriété <see cref="Marque"/>.
		/// </summary>
		public System.String MarqueLocalizedLabel
		{
			get
			{
                // The label follows Marque, so with no instance it is the label of value 0.
                return Domain.GetEnumLabel(Marque);
            }
		}

		/// <summary>
		/// Accesseur sur la propriété Adresse.
		/// </summary>
		public System.String Adresse
		{
			get 
			{
                return ClientPaieInstance == null || ClientPaieInstance.Adresse == null ? String.Empty : ClientPaieInstance.Adresse;
			}
			set 
			{
                ClientPaieInstance.Adresse = value;
			}
		}

		/// <summary>
		/// Accesseur sur la propriété Complement.
		/// </summary>
		public System.String Complement
		{
			get 
			{
                return ClientPaieInstance == null || ClientPaieInstance.Complement == null ? String.Empty : ClientPaieInstance.Complement;
			}
			set 
			{
                ClientPaieInstance.Complement = value;
			}
		}

		/// <summary>
		/// Accesseur sur la propriété CodePostal.
		/// </summary>
		public System.String CodePostal
		{
			get 
			{
                return ClientPaieInstance == null || ClientPaieInstance.CodePostal == null ? String.Empty : ClientPaieInstance.CodePostal;
			}
			set 
			{
                ClientPaieInstance.CodePostal = value;
			}
		}

		/// <summary>
		/// Accesseur sur la propriété Ville.
		/// </summary>
		public System.String Ville
		{
			get 
			{
                return ClientPaieInstance == null || ClientPaieInstance.Ville == null ? String.Empty : ClientPaieInstance.Ville;
			}
			set 
			{
                ClientPaieInstance.Ville = value;
			}
		}

		/// <summary>
		/// Accesseur sur la propriété Numero.
		/// </summary>
		public System.String Numero
		{
			get 
			{
                return ClientPaieInstance == null || ClientPaieInstance.Numero == null ? String.Empty : ClientPaieInstance.Numero;
			}
			set 
			{
                ClientPaieInstance.Numero = value;
			}
		}

		/// <summary>
		/// Accesseur sur la propriété BisTer.
		/// </summary>
		public System.Nullable<BisTerEnum> BisTer
		{
			get 
			{
				// Unlike the string getters, a missing instance or missing value gives null rather
				// than a default, so "no bis/ter" stays distinct from any member.
				return (ClientPaieInstance == null || ClientPaieInstance.BisTer == null ? null : (BisTerEnum) ClientPaieInstance.BisTer);
			}
			set 
			{
                ClientPaieInstance.BisTer = value;
			}
		}

		/// <summary>
        /// Accesseur sur la propriété <see cref="BisTer"/>.
		/// </summary>
        public string BisTerLocalizedLabel
        {
			get
			{
                // Gets a nullable argument; its result when BisTer is null depends on
                // Domain.GetEnumLabel.
                return Domain.GetEnumLabel(BisTer);
            }
		}

		/// <summary>
		/// Get accessor on property IdClientSage.
		/// </summary>
		public System.Guid IdClientSage
		{
			get 
			{
                // Guid.Empty stands for "no instance"; it is also what an unlinked record would
                // show.
                return ClientPaieInstance == null ? System.Guid.Empty : ClientPaieInstance.IdClientSage;
			}
			set 
			{
                ClientPaieInstance.IdClientSage = value;
			}
		}

		/// <summary>
		/// Accesseur sur la propriété NumeroVoie.
		/// </summary>
		public System.String NumeroVoie
		{
			get 
			{
                return ClientPaieInstance == null || ClientPaieInstance.NumeroVoie == null ? String.Empty : ClientPaieInstance.NumeroVoie;
			}
			set 
			{
                ClientPaieInstance.NumeroVoie = value;
			}
		}

		/// <summary>
		/// Accesseur sur la propriété ConnexionInterdite.
		/// </summary>
		public System.Boolean ConnexionInterdite
		{
			get 
			{
                // Read-only: a missing instance reports access as not forbidden (false).
                return ClientPaieInstance == null ? false : ClientPaieInstance.ConnexionInterdite;
			}
		}

#endregion

#region Liens

		/// <summary>
		/// Réalise l’instanciation d’une liaison de données Association vers la propriété de lien 'BasesSocietes'.
		/// </summary>
		/// <returns>Une nouvelle instance d’objet métier <see cref="BaseSocieteBindingObject"/> associée à l’association.</returns>
		public BaseSocieteBindingObject NewBasesSocietes()
		{
			// The new wrapper gets a fresh business object from CreateObject before the foreign
			// key is set, since the IdClientPaie setter writes through to that object.
			BaseSocieteBindingObject baseSocieteBindingObject = new BaseSocieteBindingObject();
			baseSocieteBindingObject.SetBusinessObject(baseSocieteBindingObject.CreateObject());
			// Links the child to this client through InstanceId; if this client is not yet saved,
			// the child takes whatever InstanceId currently holds.
			baseSocieteBindingObject.IdClientPaie = InstanceId;
			return baseSocieteBindingObject;
		}

		/// <summary>
		/// Accesseur sur le lien 'BasesSocietes'.
		/// </summary>
		public UbiDataBindingLinkProperty<BaseSocieteBindingObject> BasesSocietes
		{
			get 
            {
				// A new list on every read: wrappers are rebuilt each time, so edits to the list
				// itself are not kept between reads. The factory lets a bound grid add rows
				// through NewBasesSocietes.
				UbiDataBindingLinkProperty<BaseSocieteBindingObject> newList = new UbiDataBindingLinkProperty<BaseSocieteBindingObject>(NewBasesSocietes);
				// A missing instance or missing collection gives an empty list, never null.
				UbiList<IBaseSociete> linkObjectList = ClientPaieInstance == null ? null : ClientPaieInstance.BasesSocietes;
				if (linkObjectList != null)
				    foreach (IBaseSociete linkObject in linkObjectList)
				    {
					    BaseSocieteBindingObject bdo = new BaseSocieteBindingObject();
					    bdo.SetBusinessObject(linkObject);
					    newList.Add(bdo);
				    }
			    return newList;
            }
		}


		/// <summary>
		/// Private and sets no key: the link is held on this side (the IdClientSage field), so the
		/// new parent is not tied back to this client.
		/// </summary>
		private ClientSageBindingObject NewClientSage()
		{
			ClientSageBindingObject clientSageBindingObject = new ClientSageBindingObject();
			clientSageBindingObject.SetBusinessObject(clientSageBindingObject.CreateObject());
			return clientSageBindingObject;
		}

		/// <summary>
		/// Accesseur sur le lien 'ClientSage'.
		/// </summary>
		public UbiDataBindingLinkProperty<ClientSageBindingObject> ClientSage
		{
			get 
			{
				// Wraps a single reference as a list of zero or one item so it binds like the
				// collection links.
				UbiDataBindingLinkProperty<ClientSageBindingObject> newList = new UbiDataBindingLinkProperty<ClientSageBindingObject>(NewClientSage);
				IClientSage linkObject = ClientPaieInstance == null ? null : ClientPaieInstance.ClientSage;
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
		/// Accesseur sur le lien 'MessagesRecus'.
		/// </summary>
		public UbiDataBindingLinkProperty<MessageBindingObject> MessagesRecus
		{
			get 
            {
				// No factory is passed, so this list offers no way to create a new message from
				// here.
				UbiDataBindingLinkProperty<MessageBindingObject> newList = new UbiDataBindingLinkProperty<MessageBindingObject>();
				UbiList<global::AlteTra.Orchestra.Model.Exploitation.IMessage> linkObjectList = ClientPaieInstance == null ? null : ClientPaieInstance.MessagesRecus;
				if (linkObjectList != null)
				    foreach (global::AlteTra.Orchestra.Model.Exploitation.IMessage linkObject in linkObjectList)
				    {
					    MessageBindingObject bdo = new MessageBindingObject();
					    bdo.SetBusinessObject(linkObject);
					    newList.Add(bdo);
				    }
			    return newList;
            }
		}

		/// <summary>
		/// Réalise l’instanciation d’une liaison de données Association vers la propriété de lien 'AssociationsClientPaieMessage'.
		/// </summary>
		/// <returns>Une nouvelle instance d’objet métier <see cref="AssociationClientPaieMessageBindingObject"/> associée à l’association.</returns>
		public AssociationClientPaieMessageBindingObject NewAssociationsClientPaieMessage()
		{
			AssociationClientPaieMessageBindingObject associationClientPaieMessageBindingObject = new AssociationClientPaieMessageBindingObject();
			associationClientPaieMessageBindingObject.SetBusinessObject(associationClientPaieMessageBindingObject.CreateObject());
			// Same order as NewBasesSocietes: create the business object first, then set the
			// foreign key.
			associationClientPaieMessageBindingObject.IdClientPaie = InstanceId;
			return associationClientPaieMessageBindingObject;
		}

		/// <summary>
		/// Accesseur sur le lien 'AssociationsClientPaieMessage'.
		/// </summary>
		public UbiDataBindingLinkProperty<AssociationClientPaieMessageBindingObject> AssociationsClientPaieMessage
		{
			get 
            {
				UbiDataBindingLinkProperty<AssociationClientPaieMessageBindingObject> newList = new UbiDataBindingLinkProperty<AssociationClientPaieMessageBindingObject>(NewAssociationsClientPaieMessage);
				UbiList<IAssociationClientPaieMessage> linkObjectList = ClientPaieInstance == null ? null : ClientPaieInstance.AssociationsClientPaieMessage;
				if (linkObjectList != null)
				    foreach (IAssociationClientPaieMessage linkObject in linkObjectList)
				    {
					    AssociationClientPaieMessageBindingObject bdo = new AssociationClientPaieMessageBindingObject();
					    bdo.SetBusinessObject(linkObject);
					    newList.Add(bdo);
				    }
			    return newList;
            }
		}

		/// <summary>
		/// Réalise l’instanciation d’une liaison de données Association vers la propriété de lien 'Utilisateurs'.
		/// </summary>
		/// <returns>Une nouvelle instance d’objet métier <see cref="UtilisateurBindingObject"/> associée à l’association.</returns>
		public UtilisateurBindingObject NewUtilisateurs()
		{
			UtilisateurBindingObject utilisateurBindingObject = new UtilisateurBindingObject();
			utilisateurBindingObject.SetBusinessObject(utilisateurBindingObject.CreateObject());
			// The new user is tied to this client through IdClientPaie.
			utilisateurBindingObject.IdClientPaie = InstanceId;
			return utilisateurBindingObject;
		}

		/// <summary>
		/// Accesseur sur le lien 'Utilisateurs'.
		/// </summary>
		public UbiDataBindingLinkProperty<UtilisateurBindingObject> Utilisateurs
		{
			get 
            {
				UbiDataBindingLinkProperty<UtilisateurBindingObject> newList = new UbiDataBindingLinkProperty<UtilisateurBindingObject>(NewUtilisateurs);
				UbiList<IUtilisateur> linkObjectList = ClientPaieInstance == null ? null : ClientPaieInstance.Utilisateurs;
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
		/// Réalise l’instanciation d’une liaison de données Association vers la propriété de lien 'IsisProduits'.
		/// </summary>
		/// <returns>Une nouvelle instance d’objet métier <see cref="IsisProduitBindingObject"/> associée à l’association.</returns>
		public IsisProduitBindingObject NewIsisProduits()
		{
			IsisProduitBindingObject isisProduitBindingObject = new IsisProduitBindingObject();
			isisProduitBindingObject.SetBusinessObject(isisProduitBindingObject.CreateObject());
			// The new product is tied to this client through IdClientPaie.
			isisProduitBindingObject.IdClientPaie = InstanceId;
			return isisProduitBindingObject;
		}

		/// <summary>
		/// Accesseur sur le lien 'IsisProduits'.
		/// </summary>
		public UbiDataBindingLinkProperty<IsisProduitBindingObject> IsisProduits
		{
			get 
            {
				UbiDataBindingLinkProperty<IsisProduitBindingObject> newList = new UbiDataBindingLinkProperty<IsisProduitBindingObject>(NewIsisProduits);
				UbiList<global::AlteTra.Orchestra.Model.IsisCiel.IIsisProduit> linkObjectList = ClientPaieInstance == null ? null : ClientPaieInstance.IsisProduits;
				if (linkObjectList != null)
				    foreach (global::AlteTra.Orchestra.Model.IsisCiel.IIsisProduit linkObject in linkObjectList)
				    {
					    IsisProduitBindingObject bdo = new IsisProduitBindingObject();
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
/// <returns>Le service persistant  <see cref="AlteTra.Orchestra.Model.Administration.IClientPaie"/>.</returns>
public override UbiTransactable SelectObject(IDictionary keys)
{
// A key set without "InstanceId" returns null instead of throwing.
if (!keys.Contains("InstanceId"))
return null;

// Direct cast: a value stored as a string or any non-Guid type throws InvalidCastException, and
// null throws NullReferenceException.
System.Guid instanceId = (System.Guid) keys["InstanceId"];
// Reads from the persistent context, bypassing the cache.
return PaieOrchestraMainManager.AdministrationManager.GetClientPaie(instanceId);
}

/// <summary>
/// Permet de vérifier qu’un jeu de clés contient la clé de l’instance courante.
/// </summary>
/// <param name="values">Le dictionnaire des valeurs.</param>
/// <returns>Vrai si la clé est contenue dans les valeurs fournies.</returns>
public override bool IsPrimaryKeyInValues(IDictionary values)
{
// The short-circuit means the cast is only tried when the key exists; a non-Guid value still
// throws.
return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"]) == InstanceId;
}

/// <summary>
/// Permet de créer une nouvelle instance vide du métaobjet sous-jacent depuis son contexte persistant.
/// </summary>
/// <returns>L’instance nouvellement fabriquée au travers du service métier <see cref="AlteTra.Orchestra.Model.Administration.IClientPaie"/>.</returns>
public override UbiTransactable CreateObject()
{
// Each call returns a new empty instance; the link factories above depend on it.
return PaieOrchestraMainManager.AdministrationManager.CreateClientPaie();
}

	}

	/// <summary>
	/// Gestionnaire de liaison de données de l’objet métier <see cref="AlteTra.Orchestra.Model.Administration.IClientPaie"/>.
	/// </summary>
	public class ClientPaieBindingManager : PaieOrchestraDataBindingManager
	{
		/// <summary>
		/// Fabrique de l’objet de liaison de données attaché à l’objet métier <see cref="AlteTra.Orchestra.Model.Administration.IClientPaie"/>.
		/// </summary>
		/// <param name="transactable">L’objet métier associé à lier.</param>
		/// <returns>
		/// Une instance de <see cref="UbiDataBindingObject"/> enveloppant l’objet métier.
		/// </returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			ClientPaieBindingObject bindingObject = new ClientPaieBindingObject();
			// The transactable is not type-checked; if it is not an IClientPaie,
			// ClientPaieInstance is null and getters give defaults while setters throw.
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}

		/// <summary>
		/// Retourne le type <see cref="ClientPaieBindingObject"/>.
		/// </summary>
		public override Type DataBindingObjectType
		{
			get { return typeof(ClientPaieBindingObject); }
		}
		/// <summary>
		/// Permet de sélectionner si possible un métaobjet dans son contexte persistant - sans utiliser le cache.
		/// </summary>
		/// <param name="keys">Le dictionnaire des identifiants servant de clé de recherche.</param>
		/// <returns>Le service persistant  <see cref="AlteTra.Orchestra.Model.Administration.IClientPaie"/>.</returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;

			System.Guid instanceId = (System.Guid) keys["InstanceId"];
			// Same lookup as ClientPaieBindingObject.SelectObject; both must change together.
			return PaieOrchestraMainManager.AdministrationManager.GetClientPaie(instanceId);
		}

		/// <summary>
		/// Retourne la liste des liens de données pour des objets métier <see cref="ClientPaieBindingObject"/>
		/// sollicités par un contrôle source de données.
		/// </summary>
		/// <returns>La liste des liaisons de données de type <see cref="ClientPaieBindingObject"/> correspondant aux clés de recherches fournies.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<ClientPaieBindingObject> SelectObjects()
		{
			// The cast throws if the base returns a wrapper of another type.
			return base.SelectObjects().ConvertAll<ClientPaieBindingObject>(delegate(UbiDataBindingObject item) { return (ClientPaieBindingObject)item; }
			       );
		}

		/// <summary>
		/// Retourne le lien de données pour un objet métier <see cref="ClientPaieBindingObject"/>
		/// sollicité par un contrôle source de données.
		/// </summary>
		/// <param name="keys">Les clés de recherche éventuelle.</param>
		/// <returns>La liaison de données de type <see cref="ClientPaieBindingObject"/> correspondante aux clés de recherche fournies.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new ClientPaieBindingObject Select(IDictionary keys)
		{
			// Hides the base Select with a typed result; calls made through the base type skip
			// this cast.
			return (ClientPaieBindingObject) base.Select(keys);
		}


	}
}
