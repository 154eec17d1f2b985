/*
 * Persisted extra data about one company database, keyed by IdBaseSociete, with its model version
 * and an IsDossierModelisation flag.
 */
using Valdera.Kernel.Meta;
using System;

namespace AlteTra.Orchestra.Model.Administration
{
    [UbiPersistence]
    public interface IInfosSociete : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable
    {
        #region Properties

        String VersionModele { get; set; }

        Guid IdBaseSociete { get; set; }

      

        bool IsDossierModelisation { get; set; }

        #endregion

        #region Relationships

        #endregion
    }
}
