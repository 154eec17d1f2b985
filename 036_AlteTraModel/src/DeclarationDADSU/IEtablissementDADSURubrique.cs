/*
 * Ties a DADS-U rubrique (Numero, DateFinValidite, Valeur) to its owning establishment record
 * through IdEtablissementDADSU and the EtablissementDADSU reference.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU
{
    public interface IEtablissementDADSURubrique : IObjetPaieDADSURubrique
    {
        #region Properties

        Guid IdEtablissementDADSU { get; set; }

        [Browsable( false )]
        IEtablissementDADSU EtablissementDADSU { get; set; }

        #endregion Properties
    }
}
