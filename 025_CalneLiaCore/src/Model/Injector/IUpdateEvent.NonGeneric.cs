namespace CalneLia.Core.Model.Injector
{
    /// <summary>
    /// Évènement d'instruction d'actions en base de données, quel que soit le type de ses données.
    /// </summary>
    public interface IUpdateEvent
    {
    }
}
