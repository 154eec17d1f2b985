/*
 * Models a persisted link between one user and one Sage client, the record type that
 * IClientSage.AddUtilisateurs returns. The two Guid keys are writable and the matching codes are
 * read-only.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;

namespace AlteTra.Orchestra.Model.Administration
{
    [UbiPersistence]
    [UbiTransactable(TransactionLevel.Allowed, false, true, false)]
    public interface IAssociationUtilisateurClientSage : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable
    {
        #region Properties

        String CodeUtilisateur { get; }

        String CodeClientSage { get; }

        Guid IdUtilisateur { get; set; }

        Guid IdClientSage { get; set; }


        #endregion

        #region Relationships

        #region Utilisateur
        /// <summary>
        /// Hidden from property grids and get-only, so on this interface the pair can only be
        /// changed through IdUtilisateur and IdClientSage.
        /// </summary>
        [Browsable(false)]
        IUtilisateur Utilisateur { get; }
        #endregion

        #region ClientSage
        [Browsable(false)]
        IClientSage ClientSage { get; }
        #endregion

        #endregion
    }
}
