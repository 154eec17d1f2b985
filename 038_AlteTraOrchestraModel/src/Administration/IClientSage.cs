/*
 * Models a persisted Sage client with its code, company name, logo and ISIS reference, plus a main
 * user. It also holds links to payroll clients and users, and a master/slave hierarchy between
 * Sage clients. Users are attached through AddUtilisateurs, which returns an
 * IAssociationUtilisateurClientSage, and are read back either as Utilisateurs or as the
 * association records.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using AlteTra.Orchestra.Model.IsisCiel;

namespace AlteTra.Orchestra.Model.Administration
{
    [UbiPersistence]
    [UbiTransactable(TransactionLevel.Allowed, false, true, false)]
    public interface IClientSage : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable
    {
        #region Properties

        String Code { get; set; }

        String RaisonSociale { get; set; }

        String LogoUrl { get; set; }

        String ReferenceISIS { get; set; }

        /// <summary>
        /// The key is nullable, so a Sage client may have no main user. UtilisateurPrincipal
        /// exposes the same relation as an object.
        /// </summary>
        Guid? IdUtilisateurPrincipal { get; set; }

        /// <summary>
        /// A utiliser uniquement dans le cosmos (base ibizas)
        /// </summary>
        IIsisClientCiel IsisClientCiel { get; set; }

        /// <summary>
        /// A utiliser uniquement dans le cosmos (base ibizas)
        /// </summary>
        Guid? IdIsisClientCiel { get; set; }

        /// <summary>
        /// Client sage maitre en mode isis V2
        /// </summary>
        Guid? IdClientSageMaitre { get; set; }

        /// <summary>
        /// Code du centre auquel le client sage est rattaché (utilisé par link-up)
        /// </summary>
        String IdentifiantCabinetLinkUp { get; set; }

        string CloudStorage { get; set; }

        #endregion

        #region Relationships

        #region UtilisateurPrincipal
        [Browsable(false)]
        IUtilisateur UtilisateurPrincipal { get; set; }

        #endregion

        #region ClientSageMaitre
        /// <summary>
        /// ClientSageMaitre and ClientSageEsclaves make Sage clients a self-referencing hierarchy,
        /// keyed by the nullable IdClientSageMaitre.
        /// </summary>
        [Browsable(false)]
        IClientSage ClientSageMaitre { get; set; }
        #endregion
        
        #region ClientSageEsclaves
        
        [Browsable(false)]
        UbiList<IClientSage> ClientSageEsclaves { get; }

        IClientSage GetFromClientSageEsclaves(Guid? idClientSageMaitre);

        #endregion

        #region ClientsPaie
        [Browsable(false)]
        UbiList<IClientPaie> ClientsPaie { get; }
        
        IClientPaie GetFromClientsPaie(Guid instanceId);
        #endregion

        #region Utilisateurs
        /// <summary>
        /// Adding a user returns the association record rather than the user, so callers can reach
        /// the link's own keys.
        /// </summary>
        IAssociationUtilisateurClientSage AddUtilisateurs(IUtilisateur utilisateur);

        [Browsable(false)]
        UbiList<IUtilisateur> Utilisateurs { get; }
        #endregion

        #region AssociationsUtilsateurClientSage
        [Browsable(false)]
        UbiList<IAssociationUtilisateurClientSage> AssociationsUtilsateurClientSage { get; }
        
        /// <summary>
        /// Looked up by user id, which matches IAssociationUtilisateurClientSage.IdUtilisateur.
        /// </summary>
        IAssociationUtilisateurClientSage GetFromAssociationsUtilsateurClientSage(Guid idUtilisateur);
        #endregion

        #endregion
    }
}
