/*
 * Code and label for a situation-change reason, plus a nullable AvecInterruptionDefaut, which
 * matches the nullable AvecInterruption on ISalarieChangementSituationDADSU.
 */
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU
{
    public interface IMotifChangementSituationDADSU : IPaieTransactable
    {
        #region Properties

        string Code { get; set; }
        string Libelle { get; set; }
        bool? AvecInterruptionDefaut { get; set; }

        #endregion Properties
    }
}
