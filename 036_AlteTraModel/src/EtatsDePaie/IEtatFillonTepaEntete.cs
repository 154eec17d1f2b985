/*
 * Declares one establishment header of that statement: period, establishment code and name, an
 * instance id and its list of employee rows.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.EtatsDePaie
{
    public interface IEtatFillonTepaEntete
    {
        UbiDate DebutPeriode { get; set; }
        UbiDate FinPeriode { get; set; }
        string CodeEtablissement { get; set; }
        string RaisonSocialeEtablissement { get; set; }
        Guid InstanceId { get; set; }
        List<IEtatFillonTepaSalarie> ListeDonneesSalarie { get; set; }

        /// <summary>
        /// These three rates sit on the header rather than on each employee row in
        /// ListeDonneesSalarie.
        /// </summary>
        decimal TxHsStruct { get; set; }

        decimal TxHsStructSecondTx { get; set; }

        decimal TxhrsSupAutre { get; set; }
    }
}
