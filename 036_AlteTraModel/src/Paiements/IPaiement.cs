/*
 * A payment run for a DateDebut to DateFin period, with a TypePaiementEnum and an execution date.
 * It holds a list of IPaiementEmetteur, fetched one at a time by instance id through
 * GetFromPaiementsEmetteur.
 */
using System;
using System.ComponentModel;
using Sage.Shared.Core;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Paiements
{
    public interface IPaiement : IPaieTransactable
    {
        UbiDate DateDebut
        {
            get;
            set;
        }

        UbiDate DateFin
        {
            get;
            set;
        }

        TypePaiementEnum TypePaiement
        {
            get;
            set;
        }

        UbiDate DateExecution
        {
            get;
            set;
        }

        [Browsable(false)]
        UbiList<IPaiementEmetteur> PaiementsEmetteur
        {
            get;
        }

        IPaiementEmetteur GetFromPaiementsEmetteur(System.Guid instanceId);        
    }

    /// <summary>
    /// Acompte 0, Salaire 1; VIR here is another name for Salaire, whereas ModePaiementEnum.VIR
    /// equals Virement (0).
    /// </summary>
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(PaiementsBaseStrings))]
    [EnumOrderedMembers]
    public enum TypePaiementEnum : short
    {
        [EnumMemberPosition(0)]
        Acompte,
        [EnumMemberPosition(1)]
        Salaire,
        VIR = Salaire,        
    }
}
