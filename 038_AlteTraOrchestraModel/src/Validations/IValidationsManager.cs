using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Model.Validations
{
    /// <summary>
    /// Gestionnaire des Orchestra Validations
    /// </summary>
    public interface IValidationsManager : UbiManager
    {
        /// <summary>
        /// Obtient le Propriétaire Orchestra
        /// </summary>
        AlteTra.Orchestra.Model.Main.IPaieOrchestraMainManager MainManager { get; }


    }
}
