/*
 * Declares a service with a settable code and label, both plain strings.
 */
namespace AlteTra.Model.Dossier
{
    using AlteTra.Model.Main;
    using Valdera.Kernel.Meta;

    public partial interface IService : IPaieTransactable
    {
        string Code { get; set; }

        string Libelle { get; set; }
    }
}
