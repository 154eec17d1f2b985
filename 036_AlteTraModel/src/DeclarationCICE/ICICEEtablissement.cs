/*
 * Establishment line of a CICE declaration; it points to its parent both by IdCICE and through the
 * CICE reference.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationCICE
{
    public interface ICICEEtablissement : IPaieTransactable
    {
        string Code { get; set; }

        string RaisonSociale { get; set; }

        Guid IdEtablissement { get; set; }

        Guid IdCICE { get; set; }

        [Browsable(false)]
        ICICE CICE { get; set; }
    }
}
