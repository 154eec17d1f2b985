/*
 * Declares a history entry owned by a salarie poste, combining IHistorique with IPaieTransactable
 * and adding only the back-reference to that poste.
 */
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.Outils;
using AlteTra.Model.Main;

namespace AlteTra.Model.Salaries
{
    public interface ISalariePosteHistorique : IHistorique, IPaieTransactable
    {
        [Browsable(false)]
        ISalariePoste SalariePoste { get; set; }


    }
}
