/*
 * Declares a history entry for a salarie poste social contract, combining IHistorique with
 * IPaieTransactable and exposing only a back-reference to its owning contract.
 */
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.Outils;
using AlteTra.Model.Main;

namespace AlteTra.Model.Salaries
{
    public interface ISalariePosteContratSocialHistorique : IHistorique, IPaieTransactable
    {
        [Browsable(false)]
        ISalariePosteContratSocial SalariePosteContratSocial { get; set; }


    }
}
