/*
 * History row for an ISalariePosteCICE, combining IHistorique with IPaieTransactable and pointing
 * back to its owner.
 */
using System.ComponentModel;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationCICE
{
    public interface ISalariePosteCICEHistorique : IHistorique, IPaieTransactable
    {
        [Browsable(false)]
        ISalariePosteCICE SalariePosteCICE { get; set; }
    }
}
