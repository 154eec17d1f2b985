/*
 * One dated situation change of an employee in a DADS-U record.
 * ISalarieDADSU.GetFromSalarieChangementsSituationsDADSU finds it by DateChangement, Motif and
 * MotifMSA together, so changes on the same date are told apart by their reasons.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU
{
    public interface ISalarieChangementSituationDADSU : IPaieTransactable
    {
        #region Properties

        Guid IdSalarieDADSU { get; set; }
        UbiDate DateChangement { get; set; }
        string Motif { get; set; }
        bool Exclu { get; set; }
        bool? AvecInterruption { get; set; }
        string MotifMSA { get; set; }

        [Browsable( false )]
        ISalarieDADSU SalarieDADSU { get; set; }

        #endregion Properties
    }
}
