using AlteTra.Model.Main;

namespace AlteTra.Model.Paiements
{
    /// <summary>
    /// Paramétrage des paiements (table ParametragePaiements).
    /// </summary>
    public interface IParametragePaiements : IPaieTransactable
    {
    }
}
