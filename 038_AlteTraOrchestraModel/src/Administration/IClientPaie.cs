/*
 * Models a persisted payroll client, with its identity and address fields and its relations to an
 * owning Sage client, company databases, users, received messages and ISIS products. Each
 * collection is a read-only UbiList paired with a GetFrom lookup. Messages are attached through
 * AddMessagesRecus, which returns an IAssociationClientPaieMessage for the pair.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.IsisCiel;

namespace AlteTra.Orchestra.Model.Administration
{
    [UbiPersistence]
    [UbiTransactable("", TransactionLevel.Allowed, false, true, false)]
    public interface IClientPaie : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable
    {
        #region Properties

        String Code { get; set; }

        String CodeClientSage { get; }

        String Libelle { get; set; }

        String RaisonSociale { get; set; }

        TypeMarque Marque { get; set; }


        String Adresse { get; set; }

        String Complement { get; set; }

        String CodePostal { get; set; }

        String Ville { get; set; }

        String Numero { get; set; }

        BisTerEnum? BisTer { get; set; }


        /// <summary>
        /// The owning Sage client is exposed both as this writable key and as the writable
        /// ClientSage object below.
        /// </summary>
        Guid IdClientSage { get; set; }

        String NumeroVoie { get; set; }

        /// <summary>
        /// ConnexionInterdite has no setter, so callers can read it but cannot change it through
        /// this interface.
        /// </summary>
        bool ConnexionInterdite { get; }

        #endregion
        #region Relationships

        #region BasesSocietes
        [Browsable(false)]
        UbiList<IBaseSociete> BasesSocietes { get; }
        
        IBaseSociete GetFromBasesSocietes(Guid instanceId);
        #endregion

        #region ClientSage
        [Browsable(false)]
        IClientSage ClientSage { get; set; }
        #endregion

        #region MessagesRecus
        IAssociationClientPaieMessage AddMessagesRecus(AlteTra.Orchestra.Model.Exploitation.IMessage message);

        [Browsable(false)]
        UbiList<Exploitation.IMessage> MessagesRecus { get; }
        #endregion

        #region AssociationsClientPaieMessage
        [Browsable(false)]
        UbiList<IAssociationClientPaieMessage> AssociationsClientPaieMessage { get; }
        
        /// <summary>
        /// The lookup key is the message id, not the id of the association record itself.
        /// </summary>
        IAssociationClientPaieMessage GetFromAssociationsClientPaieMessage(Guid idMessage);
        #endregion

        #region Utilisateurs
        [Browsable(false)]
        UbiList<IUtilisateur> Utilisateurs { get; }
        
        IUtilisateur GetFromUtilisateurs(Guid instanceId);
        #endregion

        #region IsisProduits
        [Browsable(false)]
        UbiList<IIsisProduit> IsisProduits { get; }
        
        IIsisProduit GetFromIsisProduits(Guid? idClientPaie);

        /// <summary>
        /// Three ways to reach ISIS products: by a nullable Guid key, the active one, or a single
        /// product.
        /// </summary>
        IIsisProduit GetIsisProduitActif();

        IIsisProduit GetIsisProduit();
        
        #endregion


        #endregion
    }
}
