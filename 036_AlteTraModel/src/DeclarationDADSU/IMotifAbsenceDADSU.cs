/*
 * Code and label pair for an absence reason, as an IPaieTransactable entity.
 */
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU
{
    public interface IMotifAbsenceDADSU : IPaieTransactable
    {
        #region Properties

        string Code { get; set; }
        string Libelle { get; set; }

        #endregion Properties
    }
}
