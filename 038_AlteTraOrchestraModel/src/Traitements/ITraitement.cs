/*
 * Declares a treatment entity with a code, a label and its Parametres held as one string.
 */
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Model.Traitements
{
    public interface ITraitement : IPaieOrchestraTransactable
    {
        string Code { get; set; }
        string Libelle { get; set; }
        string Parametres { get; set; }
    }
}
