/*
 * Models a persisted link between one payroll client and one message. Both foreign keys are
 * writable Guids, and the client code and message code are read-only values exposed beside them.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;

namespace AlteTra.Orchestra.Model.Administration
{
    [UbiPersistence]
    [UbiTransactable(TransactionLevel.Allowed, false, true, false)]
    public interface IAssociationClientPaieMessage : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable
    {
        #region Properties

        String CodeClientPaie { get; }

        Int64 CodeMessage { get; }

        Guid IdClientPaie { get; set; }

        Guid IdMessage { get; set; }


        #endregion
        
        #region Relationships

        #region ClientPaie
        /// <summary>
        /// Browsable(false) keeps the navigation objects out of property grids. They have no
        /// setter, so the link can only be changed through IdClientPaie and IdMessage.
        /// </summary>
        [Browsable(false)]
        IClientPaie ClientPaie { get; }
        #endregion

        #region Message
        [Browsable(false)]
        Exploitation.IMessage Message { get; }
        #endregion

        #endregion

    }
}
