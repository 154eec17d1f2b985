/*
 * Declares a step with a code, a label and an integer Ordre. It points to an IAction and an
 * ITravail through nullable Guids and hidden navigation properties, and exposes their codes
 * read-only.
 */
using System;
using System.ComponentModel;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Model.Traitements
{
    public interface IEtape : IPaieOrchestraTransactable
    {
        string Code { get; set; }
        string Libelle { get; set; }
        int Ordre { get; set; }

        string CodeAction { get; }
        string CodeTravail { get; }
        Guid? IdAction { get; set; }
        Guid? IdTravail { get; set; }

        [Browsable(false)]
        IAction Action { get; set; }

        [Browsable(false)]
        ITravail Travail { get; set; }

    }
}
