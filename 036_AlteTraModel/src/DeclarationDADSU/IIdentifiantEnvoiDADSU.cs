/*
 * A send identifier string paired with the UbiTimestamp of its creation, held as an
 * IPaieTransactable entity.
 */
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDADSU
{
    public interface IIdentifiantEnvoiDADSU : IPaieTransactable
    {
        #region Properties

        string Identifiant { get; set; }
        UbiTimestamp CreationStamp { get; set; }

        #endregion Properties
    }
}
