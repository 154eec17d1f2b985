/*
 * Declares the contract for a salarie-level MSA line about risk factors. It holds a management
 * unit, the reporting period, the dates of the exposed activity and ten numbered string factor
 * slots. Every property is declared directly next to its mirror of the same type, suffixed Initial
 * or Initiale. Extending ILigneMSASalarie gives it the employee and establishment identity, and
 * the other listed bases are already reached through that interface.
 */
using System;
using Valdera.Kernel.DateTime;
namespace AlteTra.Model.DeclarationMSA
{
    public interface ILigneMSAFacteurRisquePenibilite : ILigneMSASalarie, ILigneMSAAncetre, AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
    {
        #region Properties

        string UniteGestionMSA { get; set; }
        string UniteGestionMSAInitiale { get; set; }

        Valdera.Kernel.DateTime.UbiDate DateDebutPeriode { get; set; }
        Valdera.Kernel.DateTime.UbiDate DateDebutPeriodeInitiale { get; set; }

        Valdera.Kernel.DateTime.UbiDate DateFinPeriode { get; set; }
        Valdera.Kernel.DateTime.UbiDate DateFinPeriodeInitiale { get; set; }
        /// <summary>
        /// These activity dates are separate from the period bounds above, and this contract does
        /// not order them either.
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DateDebutActivitePenibilite { get; set; }
        Valdera.Kernel.DateTime.UbiDate DateDebutActivitePenibiliteInitiale { get; set; }
        Valdera.Kernel.DateTime.UbiDate DateFinActivitePenibilite { get; set; }
        Valdera.Kernel.DateTime.UbiDate DateFinActivitePenibiliteInitiale { get; set; }
        /// <summary>
        /// The ten slots, FacteurRisque1 to FacteurRisque10, are plain strings with no count
        /// property, so the number of filled slots is known only by reading them.
        /// </summary>
        string FacteurRisque1 { get; set; }
        string FacteurRisque1Initial { get; set; }
        string FacteurRisque2 { get; set; }
        string FacteurRisque2Initial { get; set; }
        string FacteurRisque3 { get; set; }
        string FacteurRisque3Initial { get; set; }
        string FacteurRisque4 { get; set; }
        string FacteurRisque4Initial { get; set; }
        string FacteurRisque5 { get; set; }
        string FacteurRisque5Initial { get; set; }
        string FacteurRisque6 { get; set; }
        string FacteurRisque6Initial { get; set; }
        string FacteurRisque7 { get; set; }
        string FacteurRisque7Initial { get; set; }
        string FacteurRisque8 { get; set; }
        string FacteurRisque8Initial { get; set; }
        string FacteurRisque9 { get; set; }
        string FacteurRisque9Initial { get; set; }
        string FacteurRisque10 { get; set; }
        string FacteurRisque10Initial { get; set; }
        #endregion
    }
}
