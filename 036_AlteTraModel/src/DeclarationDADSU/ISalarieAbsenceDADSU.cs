/*
 * One absence of an employee in a DADS-U record, linked to ISalarieDADSU by IdSalarieDADSU and
 * bounded by DateDebut and DateFin. These are the two values
 * ISalarieDADSU.GetFromSalarieAbsencesDADSU looks it up by. Duree is a decimal qualified by
 * TypeDuree and TypeValorisation, and Motif and MotifDSN are held as separate strings.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Plannings;

namespace AlteTra.Model.DeclarationDADSU
{
    public interface ISalarieAbsenceDADSU : IPaieTransactable
    {
        #region Properties

        Guid IdSalarieDADSU { get; set; }
        UbiDate DateDebut { get; set; }
        UbiDate DateFin { get; set; }
        string Motif { get; set; }
        bool Exclu { get; set; }
        decimal Duree { get; set; }
        DureeEnum TypeDuree { get; set; }
        TypeJourEnum TypeValorisation { get; set; }
        UbiDate DateValidite { get; set; }
        bool DeclarerSurPeriodeAbsence { get; set; }
        string MotifDSN { get; set; }

        [Browsable( false )]
        ISalarieDADSU SalarieDADSU { get; set; }

        #endregion Properties
    }
}
