/*
 * Common shape of DADS-U rubrique entries: a number, a validity end date and a string value. Both
 * the establishment and the employee rubrique interfaces extend it.
 */
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU
{
    public interface IObjetPaieDADSURubrique : IPaieTransactable
    {
        #region Properties

        string Numero { get; set; }
        UbiDate DateFinValidite { get; set; }
        string Valeur { get; set; }

        #endregion Properties
    }
}
