/*
 * DADSU calculation item: a transactable ICalculDonnee that exposes a get-only associated rubric
 * number.
 */
using Valdera.Kernel.Meta;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU
{
    public interface ICalculDADSU : 
        ICalculDonnee,
        IPaieTransactable
    {
        string NumeroRubriqueAssociee { get; }
    }
}
