/*
 * Binds a DADS-U rubrique to one employee record. ISalarieDADSU.GetFromSalarieDADSURubriques finds
 * it by Numero and DateFinValidite.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU
{
    public interface ISalarieDADSURubrique : IObjetPaieDADSURubrique
    {
        #region Properties

        Guid IdSalarieDADSU { get; set; }

        [Browsable( false )]
        ISalarieDADSU SalarieDADSU { get; set; }

        #endregion Properties
    }
}
