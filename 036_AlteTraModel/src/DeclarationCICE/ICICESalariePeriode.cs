/*
 * Dated period of an employee line, found by its start and end dates through
 * GetFromCICESalariePeriodes, with an optional presence percentage and an Exclu flag.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationCICE
{
    public interface ICICESalariePeriode : IPaieTransactable
    {
        Guid IdCICESalarie { get; set; }

        UbiDate DateDebut { get; set; }

        UbiDate DateFin { get; set; }

        int? PourcentagePresence { get; set; }

        int? IdentifiantMemePeriode { get; set; }

        bool Exclu { get; set; }

        [Browsable(false)]
        ICICESalarie CICESalarie { get; set; }
    }
}
