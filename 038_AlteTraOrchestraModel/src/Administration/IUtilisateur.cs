using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.Autorisations;
using AlteTra.Orchestra.Model.IsisCiel;

namespace AlteTra.Orchestra.Model.Administration
{
    /// <summary>
    /// Persistent user account of the central store: identity, password state, payroll client,
    /// roles, Sage clients, sent messages and consents.
    /// </summary>
    [UbiPersistence]
    [UbiTransactable(TransactionLevel.Allowed, false, true, false)]
    public interface IUtilisateur : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable
    {
        #region Properties

        String Code { get; set; }

        String Nom { get; set; }

        String Prenom { get; set; }

        /// <summary>
        /// Password hash (UbiPassword.EncryptPassword).
        /// </summary>
        String MotPasse { get; set; }

        TypeUtilisateur TypeUtilisateur { get; set; }

        String Theme { get; set; }

        String CodeClientPaie { get; }

        TypeCivilite Civilite { get; set; }

        String Telephone { get; set; }

        String Email { get; set; }

        Guid? IdClientPaie { get; set; }

        UbiDate DateDerniereConnexion { get; set; }

        long? IDProduitIsisInscription { get; set; }

        bool Suspendu { get; set; }

        TypeClientEnum TypeClient { get; set; }

        bool UtilisateurAccesRestreint { get; set; }

        UbiTimestamp LastPasswordUpdate { get; set; }

        bool NeedPasswordUpdate { get; set; }

        String LastPasswords { get; set; }

        int PasswordErrorCount { get; set; }

        bool IsGrantedAccessDS { get; set; }

        bool IsGrantedAccessScriptEditor { get; set; }

        String SageCloudId { get; set; }

        bool ForcerMigration { get; set; }

        #endregion

        #region Linked objects

        UbiList<IRole> Roles { get; }

        UbiList<IAssociationUtilisateurRole> AssociationsUtilisateurRole { get; }

        UbiList<IClientSage> ClientsSage { get; }

        UbiList<IAssociationUtilisateurClientSage> AssociationsUtilsateurClientSage { get; }

        IClientPaie ClientPaie { get; }

        UbiList<AlteTra.Orchestra.Model.Exploitation.IMessage> MessagesEmis { get; }

        UbiList<IConsentement> Consentement { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Gives a user without a cloud identity a new password and mails it.
        /// </summary>
        void ReinitialisationMotPasse(TypeMarque marque);

        /// <summary>
        /// Whether the user may sign in with this password (not suspended and the password matches).
        /// </summary>
        bool ConnexionAutorisee(string motPasse);

        #endregion
    }
}
