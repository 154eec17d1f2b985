using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Service;
using Valdera.Kernel.DataBinding;
using AlteTra.Orchestra.Model;
using AlteTra.Orchestra.Model.Exploitation;

namespace AlteTra.Orchestra
{

    #region PieceJointeBindingObject

    /// <summary>
    /// Classe BindingObject sur la business class PieceJointe.
    /// </summary>
    [Serializable]
    [UbiDataBindingFactoryName("IPieceJointe")]
    [UbiDataBindingManagerType(typeof(PieceJointeBindingManager))]
    public sealed class PieceJointeBindingObject : PaieOrchestraDataBindingObject
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut de la classe PieceJointeBindingObject.
        /// </summary>
        public PieceJointeBindingObject()
        {
        }
        #endregion

        #region Transactable

        /// <summary>
        /// Retourne une instance du BO représenté par ce BindingObject.
        /// </summary>
        public IPieceJointe PieceJointeInstance
        {
            get
            {
                // Null when unbound or when the record is not an IPieceJointe; the setters then
                // throw NullReferenceException.
                return this.Transactable as IPieceJointe;
            }
        }
        #endregion

        #region Propriétés

        /// <summary>
        /// Id
        /// </summary>
        public Int64 Id
        {
            get => PieceJointeInstance?.Id ?? 0L;
            set => PieceJointeInstance.Id = value;
        }

        /// <summary>
        /// Commentaire
        /// </summary>
        public string Commentaire
        {
            get => PieceJointeInstance?.Commentaire ?? "";
            set => PieceJointeInstance.Commentaire = value;
        }

        /// <summary>
        /// TypeMime
        /// </summary>
        public string TypeMime
        {
            get => PieceJointeInstance?.TypeMime ?? "";
            set => PieceJointeInstance.TypeMime = value;
        }

        /// <summary>
        /// Fichier
        /// </summary>
        public Byte[] Fichier
        {
            // Unlike the text fields, an unbound attachment gives null here, not an empty array;
            // bound controls must accept null content.
            get => PieceJointeInstance?.Fichier ?? null;
            set => PieceJointeInstance.Fichier = value;
        }

        /// <summary>
        /// CodeMessage
        /// </summary>
        public Int64 CodeMessage
        {
            // Read-only: the message code is derived by the business object, while the link itself
            // is changed through IdMessage.
            get => PieceJointeInstance?.CodeMessage ?? 0L;
        }

        /// <summary>
        /// IdMessage
        /// </summary>
        public Guid IdMessage
        {
            get => PieceJointeInstance?.IdMessage ?? Guid.Empty;
            // Setting this moves the attachment to another message; NewPiecesJointes relies on it
            // to link new attachments.
            set => PieceJointeInstance.IdMessage = value;
        }

        /// <summary>
        /// NomOrigineFichier
        /// </summary>
        public string NomOrigineFichier
        {
            get => PieceJointeInstance?.NomOrigineFichier ?? "";
            set => PieceJointeInstance.NomOrigineFichier = value;
        }

        
        /// <summary>
        /// Private factory for the Message link: it creates a new message not tied to this
        /// attachment, so IdMessage is not updated.
        /// </summary>
        private MessageBindingObject NewMessage()
        {
            var dataBindingObject = new MessageBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());

            return dataBindingObject;
        }

        /// <summary>
        /// Message
        /// </summary>
        public UbiDataBindingLinkProperty<MessageBindingObject> Message
        {
            get
            {
                // The parent message is a single item exposed as a list of at most one, matching
                // the other link properties.
                UbiDataBindingLinkProperty<MessageBindingObject> uDataBindingLinkProperty = new UbiDataBindingLinkProperty<MessageBindingObject>(new UbiDataBindingLinkProperty<MessageBindingObject>.NewDataBindingObject(NewMessage));
                IMessage obj = PieceJointeInstance?.Message;
                if(obj != null)
                {
                    var dataBindingObject = new MessageBindingObject();
                    dataBindingObject.SetBusinessObject(obj);

                    uDataBindingLinkProperty.Add(dataBindingObject);
                }
                return uDataBindingLinkProperty;
            }
        }

        #endregion

        #region Base Methods

        /// <summary>
        /// Détecte si une instance est contenue dans le dictionnaire fourni par les clés.
        /// </summary>
        /// <param name="keys">Le dictionnaire contenant les clés.</param>
        /// <returns>Transactable contenu dans le dictionnaire fourni par les clés, null sinon.</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if(!keys.Contains("InstanceId"))
                return null;

            Guid id = (Guid)keys["InstanceId"];

            // An unknown id returns whatever GetPieceJointe gives for a missing record; no check
            // is made here.
            return PaieOrchestraMainManager.ExploitationManager.GetPieceJointe(id);
        }

        /// <summary>
        /// Vérifie si les clés primaires sont contenues dans le dictionnaire fourni.
        /// </summary>
        /// <param name="values">Dictionnaire contenant les clés.</param>
        /// <returns>True si les clés primaires sont contenues dans le dictionnaire, false sinon.</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The key must be present and hold a boxed Guid equal to this attachment's InstanceId.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }

        /// <summary>
        /// Crée un transactable et le retourne.
        /// </summary>
        /// <returns>Le transactable.</returns>
        public override UbiTransactable CreateObject()
        {
            return PaieOrchestraMainManager.ExploitationManager.CreatePieceJointe();
        }
        #endregion
    }
    #endregion

    #region PieceJointeBindingManager

    /// <summary>
    /// Classe BindingManager sur la business class PieceJointe.
    /// </summary>
    public class PieceJointeBindingManager : PaieOrchestraDataBindingManager
    {
        #region Constructors

        /// <summary>
        /// Constructeur par défaut de la classe PieceJointeBindingManager.
        /// </summary>
        public PieceJointeBindingManager()
        {
        }
        #endregion

        #region Base Methods

        /// <summary>
        /// Lie un PieceJointeBindingObject à un PieceJointe.
        /// </summary>
        /// <param name="transactable">L’objet BO à lier.</param>
        /// <returns>Le BindingObject.</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // No type check is made on the record; a non-attachment gives an object whose instance
            // reads as null.
            PieceJointeBindingObject dataBindingObject = new PieceJointeBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }

        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(PieceJointeBindingObject);
            }
        }

        /// <summary>
        /// Détecte si une instance est contenue dans le dictionnaire fourni par les clés.
        /// </summary>
        /// <param name="keys">Le dictionnaire contenant les clés.</param>
        /// <returns>Transactable contenu dans le dictionnaire fourni par les clés, null sinon.</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if(!keys.Contains("InstanceId"))
                return null;

            Guid id = (Guid)keys["InstanceId"];

            return PaieOrchestraMainManager.ExploitationManager.GetPieceJointe(id);
        }
        #endregion

        #region Select

        /// <summary>
        /// Sélectionne les objets métier.
        /// </summary>
        /// <returns>Liste d'objets PieceJointeBindingObject.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<PieceJointeBindingObject> SelectObjects()
        {
            // Every item from the base must be a PieceJointeBindingObject, or ConvertAll throws
            // InvalidCastException.
            return base.SelectObjects().ConvertAll(item => (PieceJointeBindingObject)item);
        }

        /// <summary>
        /// Sélectionne un objet métier.
        /// </summary>
        /// <param name="keys">Clés de sélection de l'objet.</param>
        /// <returns>Un objet PieceJointeBindingObject.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public PieceJointeBindingObject Select(IDictionary keys)
        {
            return (PieceJointeBindingObject)base.Select(keys);
        }
        #endregion
    }
    #endregion
}
