/*
 * Records one user's answer to a consent request: the TypeConsentement, the version answered, its
 * date, and the Accepte flag. The user is linked both by IdUtilisateur and by the writable
 * Utilisateur object.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

namespace AlteTra.Orchestra.Model.Administration
{
    [UbiPersistence]
    [UbiTransactable("", TransactionLevel.Allowed, false, false, false, false)]
    public interface IConsentement : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable
    {
        #region Properties

        String VersionAcceptee { get; set; }

        UbiDate DateConsentement { get; set; }

        Guid IdUtilisateur { get; set; }

        TypeConsentement TypeConsentement { get; set; }

        bool Accepte { get; set; }


        #endregion
        
        #region Relationships

        #region Utilisateur
        [Browsable(false)]
        IUtilisateur Utilisateur { get; set; }
        #endregion

        #endregion

    }
}
