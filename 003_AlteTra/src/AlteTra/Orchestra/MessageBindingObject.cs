using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Service;
using Valdera.Kernel.DataBinding;
using AlteTra.Orchestra.Model;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Exploitation;
using AlteTra.DeclarationsSociales.Ubiquis;
using DeclarationsSociales.Objects;
using DeclarationsSocialesProtocolGenerated;

namespace AlteTra.Orchestra
{

    #region MessageBindingObject

    /// <summary>
    /// Classe BindingObject sur la business class Message.
    /// </summary>
    [Serializable]
    [UbiDataBindingFactoryName("IMessage")]
    [UbiDataBindingManagerType(typeof(MessageBindingManager))]
    public sealed class MessageBindingObject : PaieOrchestraDataBindingObject
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut de la classe MessageBindingObject.
        /// </summary>
        public MessageBindingObject()
        {
        }
        #endregion

        #region Transactable

        /// <summary>
        /// Retourne une instance du BO représenté par ce BindingObject.
        /// </summary>
        public IMessage MessageInstance
        {
            get
            {
                // Null when nothing is bound or the record is not an IMessage; the getters fall
                // back to defaults while the setters throw.
                return this.Transactable as IMessage;
            }
        }
        #endregion

        #region Propriétés

        /// <summary>
        /// CodeEmetteur
        /// </summary>
        public string CodeEmetteur
        {
            // Read-only: the sender code comes from the business object and cannot be edited
            // through this binding.
            get => MessageInstance?.CodeEmetteur ?? "";
        }

        /// <summary>
        /// Objet
        /// </summary>
        public string Objet
        {
            get => MessageInstance?.Objet ?? "";
            set => MessageInstance.Objet = value;
        }

        /// <summary>
        /// Texte
        /// </summary>
        public string Texte
        {
            get => MessageInstance?.Texte ?? "";
            set => MessageInstance.Texte = value;
        }

        /// <summary>
        /// DateEnvoi
        /// </summary>
        public DateTime? DateEnvoi
        {
            // Dates are converted between the UbiDate storage type and nullable DateTime; an
            // unbound message reads as null rather than as a default date.
            get => MessageInstance == null ? null : UbiDate.ToNullableDateTime(MessageInstance.DateEnvoi);
            // A null value passes through FromNullableDateTime, so clearing the control also
            // clears the stored date.
            set => MessageInstance.DateEnvoi = UbiDate.FromNullableDateTime(value);
        }

        /// <summary>
        /// DateLecture
        /// </summary>
        public DateTime? DateLecture
        {
            get => MessageInstance == null ? null : UbiDate.ToNullableDateTime(MessageInstance.DateLecture);
            set => MessageInstance.DateLecture = UbiDate.FromNullableDateTime(value);
        }

        /// <summary>
        /// DateTraitement
        /// </summary>
        public DateTime? DateTraitement
        {
            get => MessageInstance == null ? null : UbiDate.ToNullableDateTime(MessageInstance.DateTraitement);
            set => MessageInstance.DateTraitement = UbiDate.FromNullableDateTime(value);
        }

        /// <summary>
        /// Statut
        /// </summary>
        public TypeStatutEnum Statut
        {
            // With no bound message the status reads as the enum value 0, which may not match any
            // named member.
            get => MessageInstance?.Statut ?? 0;
            set => MessageInstance.Statut = value;
        }

        /// <summary>
        /// Libellé localisé de Statut
        /// </summary>
        public String StatutLocalizedLabel
        {
            // The label is computed from Statut on every read, so it follows status changes
            // without being stored.
            get => UbiCSharpEnum.Domain.GetEnumLabel(this.Statut);
        }


        /// <summary>
        /// Id
        /// </summary>
        public Int64 Id
        {
            // Reads 0 when unbound; since a setter exists, a control can overwrite the stored
            // number.
            get => MessageInstance?.Id ?? 0L;
            set => MessageInstance.Id = value;
        }

        /// <summary>
        /// TypeDestinataire
        /// </summary>
        public TypeDestinataireMsg TypeDestinataire
        {
            get => MessageInstance?.TypeDestinataire ?? 0;
            set => MessageInstance.TypeDestinataire = value;
        }

        /// <summary>
        /// Libellé localisé de TypeDestinataire
        /// </summary>
        public String TypeDestinataireLocalizedLabel
        {
            get => UbiCSharpEnum.Domain.GetEnumLabel(this.TypeDestinataire);
        }


        /// <summary>
        /// IdEmetteur
        /// </summary>
        public Guid IdEmetteur
        {
            // Guid.Empty stands for an unbound message, not for a sender that has been chosen.
            get => MessageInstance?.IdEmetteur ?? Guid.Empty;
            set => MessageInstance.IdEmetteur = value;
        }

        /// <summary>
        /// IntituleEmetteur
        /// </summary>
        public string IntituleEmetteur
        {
            // Read-only, like CodeEmetteur; the sender name is taken from the business object.
            get => MessageInstance?.IntituleEmetteur ?? "";
        }

        /// <summary>
        /// TelephoneEmetteur
        /// </summary>
        public string TelephoneEmetteur
        {
            get => MessageInstance?.TelephoneEmetteur ?? "";
            set => MessageInstance.TelephoneEmetteur = value;
        }

        /// <summary>
        /// Type
        /// </summary>
        public TypeMessageEnum Type
        {
            get => MessageInstance?.Type ?? 0;
            set => MessageInstance.Type = value;
        }

        /// <summary>
        /// Libellé localisé de Type
        /// </summary>
        public String TypeLocalizedLabel
        {
            get => UbiCSharpEnum.Domain.GetEnumLabel(this.Type);
        }

        
        /// <summary>
        /// Private factory for the Emetteur link: it creates a new user record with no link back to
        /// this message, so adding a row does not set IdEmetteur.
        /// </summary>
        private UtilisateurBindingObject NewEmetteur()
        {
            var dataBindingObject = new UtilisateurBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());

            return dataBindingObject;
        }

        /// <summary>
        /// Emetteur
        /// </summary>
        public UbiDataBindingLinkProperty<UtilisateurBindingObject> Emetteur
        {
            get
            {
                // The sender is single-valued, but it is exposed as a list holding at most one
                // item so it can bind like the other links.
                UbiDataBindingLinkProperty<UtilisateurBindingObject> uDataBindingLinkProperty = new UbiDataBindingLinkProperty<UtilisateurBindingObject>(new UbiDataBindingLinkProperty<UtilisateurBindingObject>.NewDataBindingObject(NewEmetteur));
                IUtilisateur obj = MessageInstance?.Emetteur;
                if(obj != null)
                {
                    var dataBindingObject = new UtilisateurBindingObject();
                    dataBindingObject.SetBusinessObject(obj);

                    uDataBindingLinkProperty.Add(dataBindingObject);
                }
                return uDataBindingLinkProperty;
            }
        }

        /// <summary>
        /// Factory for the attachments list: each new attachment is created already pointing at
        /// this message through IdMessage.
        /// </summary>
        public PieceJointeBindingObject NewPiecesJointes()
        {
            var dataBindingObject = new PieceJointeBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            // The business object is attached first so that the IdMessage setter has an instance
            // to write to.
            dataBindingObject.IdMessage = this.InstanceId;

            return dataBindingObject;
        }

        /// <summary>
        /// PiecesJointes
        /// </summary>
        public UbiDataBindingLinkProperty<PieceJointeBindingObject> PiecesJointes
        {
            get
            {
                UbiDataBindingLinkProperty<PieceJointeBindingObject> uDataBindingLinkProperty = new UbiDataBindingLinkProperty<PieceJointeBindingObject>(new UbiDataBindingLinkProperty<PieceJointeBindingObject>.NewDataBindingObject(NewPiecesJointes));
                UbiList<IPieceJointe> uList = MessageInstance?.PiecesJointes;
                if(uList != null)
                {
                    foreach(IPieceJointe obj in uList)
                    {
                        var dataBindingObject = new PieceJointeBindingObject();
                        dataBindingObject.SetBusinessObject(obj);
                        uDataBindingLinkProperty.Add(dataBindingObject);
                    }
                }
                return uDataBindingLinkProperty;
            }
        }

        /// <summary>
        /// ClientPaies
        /// </summary>
        public UbiDataBindingLinkProperty<ClientPaieBindingObject> ClientPaies
        {
            get
            {
                // No factory is passed, so the bound control cannot create client rows here; links
                // are made through AssociationsClientPaieMessage.
                UbiDataBindingLinkProperty<ClientPaieBindingObject> uDataBindingLinkProperty = new UbiDataBindingLinkProperty<ClientPaieBindingObject>();
                UbiList<IClientPaie> uList = MessageInstance?.ClientPaies;
                if(uList != null)
                {
                    foreach(IClientPaie obj in uList)
                    {
                        var dataBindingObject = new ClientPaieBindingObject();
                        dataBindingObject.SetBusinessObject(obj);
                        uDataBindingLinkProperty.Add(dataBindingObject);
                    }
                }
                return uDataBindingLinkProperty;
            }
        }

        public AssociationClientPaieMessageBindingObject NewAssociationsClientPaieMessage()
        {
            var dataBindingObject = new AssociationClientPaieMessageBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            // The new association starts linked to this message, with the client still to be set.
            dataBindingObject.IdMessage = this.InstanceId;

            return dataBindingObject;
        }

        /// <summary>
        /// AssociationsClientPaieMessage
        /// </summary>
        public UbiDataBindingLinkProperty<AssociationClientPaieMessageBindingObject> AssociationsClientPaieMessage
        {
            get
            {
                UbiDataBindingLinkProperty<AssociationClientPaieMessageBindingObject> uDataBindingLinkProperty = new UbiDataBindingLinkProperty<AssociationClientPaieMessageBindingObject>(new UbiDataBindingLinkProperty<AssociationClientPaieMessageBindingObject>.NewDataBindingObject(NewAssociationsClientPaieMessage));
                UbiList<IAssociationClientPaieMessage> uList = MessageInstance?.AssociationsClientPaieMessage;
                if(uList != null)
                {
                    foreach(IAssociationClientPaieMessage obj in uList)
                    {
                        var dataBindingObject = new AssociationClientPaieMessageBindingObject();
                        dataBindingObject.SetBusinessObject(obj);
                        uDataBindingLinkProperty.Add(dataBindingObject);
                    }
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

            // Messages are found through the exploitation manager, not the authorizations manager
            // used for roles.
            return PaieOrchestraMainManager.ExploitationManager.GetMessage(id);
        }

        /// <summary>
        /// Vérifie si les clés primaires sont contenues dans le dictionnaire fourni.
        /// </summary>
        /// <param name="values">Dictionnaire contenant les clés.</param>
        /// <returns>True si les clés primaires sont contenues dans le dictionnaire, false sinon.</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Rows match only on InstanceId; other fields in values do not matter.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }

        /// <summary>
        /// Crée un transactable et le retourne.
        /// </summary>
        /// <returns>Le transactable.</returns>
        public override UbiTransactable CreateObject()
        {
            // Creation goes through the exploitation manager; the record is unbound until
            // SetBusinessObject is called.
            return PaieOrchestraMainManager.ExploitationManager.CreateMessage();
        }
        #endregion
    }
    #endregion

    #region MessageBindingManager

    /// <summary>
    /// Classe BindingManager sur la business class Message.
    /// </summary>
    public class MessageBindingManager : PaieOrchestraDataBindingManager
    {
        #region Constructors

        /// <summary>
        /// Constructeur par défaut de la classe MessageBindingManager.
        /// </summary>
        public MessageBindingManager()
        {
        }
        #endregion

        #region Base Methods

        /// <summary>
        /// Lie un MessageBindingObject à un Message.
        /// </summary>
        /// <param name="transactable">L’objet BO à lier.</param>
        /// <returns>Le BindingObject.</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Binds whatever record is supplied; a record that is not an IMessage leaves
            // MessageInstance null.
            MessageBindingObject dataBindingObject = new MessageBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }

        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(MessageBindingObject);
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

            return PaieOrchestraMainManager.ExploitationManager.GetMessage(id);
        }
        #endregion

        #region Select

        /// <summary>
        /// Sélectionne les objets métier.
        /// </summary>
        /// <returns>Liste d'objets MessageBindingObject.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<MessageBindingObject> SelectObjects()
        {
            // The cast assumes the base returns only MessageBindingObject items.
            return base.SelectObjects().ConvertAll(item => (MessageBindingObject)item);
        }

        /// <summary>
        /// Sélectionne un objet métier.
        /// </summary>
        /// <param name="keys">Clés de sélection de l'objet.</param>
        /// <returns>Un objet MessageBindingObject.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public MessageBindingObject Select(IDictionary keys)
        {
            return (MessageBindingObject)base.Select(keys);
        }
        #endregion
    }
    #endregion
}
