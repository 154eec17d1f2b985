/*
 * Declares the contract for the first salarie-level wage line of an MSA declaration. It holds
 * period bounds, worked days and hours, five numbered calculation-element slots, three Top string
 * members, a SMIC amount, a management unit and an exoneration percentage. Each has a mirror of
 * the same type suffixed Initial or Initiale, listed after the current values, and NumeroOrdre has
 * none. It extends ILigneMSASalarie for the employee identity and, through ILigneMSAAncetre, can
 * be held in IMSA.LignesMSAAncetre.
 */
using System;
using Valdera.Kernel.DateTime;
namespace AlteTra.Model.DeclarationMSA
{
    public interface ILigneMSARemunerationSalaires1 : ILigneMSASalarie, ILigneMSAAncetre, AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
    {
        #region Properties

        Valdera.Kernel.DateTime.UbiDate DateDebutPeriode { get; set; }

        Valdera.Kernel.DateTime.UbiDate DateFinPeriode { get; set; }

        /// <summary>
        /// TopNeutralisationPlafond, TopFillonBonifie and TopSuspensionExoneration are typed
        /// string, not bool, so the contract does not limit them to two values.
        /// </summary>
        string TopNeutralisationPlafond { get; set; }
        /// <summary>
        /// The day and hour counts are int?, so they hold whole numbers only, and null stays
        /// distinct from zero.
        /// </summary>
        System.Nullable<int> NbJoursTravaillesPeriode { get; set; }
        System.Nullable<int> NbHeuresPeriode { get; set; }
        /// <summary>
        /// This line has five slots, against seven on ILigneMSAEtablissement. TypeElementCalculN,
        /// ValeurElementCalculN and LibelleElementCalculN with the same N form one slot.
        /// </summary>
        string TypeElementCalcul1 { get; set; }
        System.Nullable<decimal> ValeurElementCalcul1 { get; set; }
        string TypeElementCalcul2 { get; set; }
        System.Nullable<decimal> ValeurElementCalcul2 { get; set; }
        string TypeElementCalcul3 { get; set; }
        System.Nullable<decimal> ValeurElementCalcul3 { get; set; }
        string TypeElementCalcul4 { get; set; }
        System.Nullable<decimal> ValeurElementCalcul4 { get; set; }
        string TypeElementCalcul5 { get; set; }
        System.Nullable<decimal> ValeurElementCalcul5 { get; set; }
        string TopFillonBonifie { get; set; }
        string TopSuspensionExoneration { get; set; }
        /// <summary>
        /// MontantSMIC is a nullable decimal, so a missing amount is null rather than 0.
        /// </summary>
        System.Nullable<decimal> MontantSMIC { get; set; }
        string UniteGestionMSA { get; set; }
        string LibelleElementCalcul1 { get; set; }
        string LibelleElementCalcul2 { get; set; }
        string LibelleElementCalcul3 { get; set; }
        string LibelleElementCalcul4 { get; set; }
        string LibelleElementCalcul5 { get; set; }
        Valdera.Kernel.DateTime.UbiDate DateDebutPeriodeInitiale { get; set; }
        Valdera.Kernel.DateTime.UbiDate DateFinPeriodeInitiale { get; set; }
        string LibelleElementCalcul1Initial { get; set; }
        string LibelleElementCalcul2Initial { get; set; }
        string LibelleElementCalcul3Initial { get; set; }
        string LibelleElementCalcul4Initial { get; set; }
        string LibelleElementCalcul5Initial { get; set; }
        System.Nullable<decimal> MontantSMICInitial { get; set; }
        System.Nullable<int> NbHeuresPeriodeInitial { get; set; }
        System.Nullable<int> NbJoursTravaillesPeriodeInitial { get; set; }
        string TopFillonBonifieInitial { get; set; }
        string TopNeutralisationPlafondInitial { get; set; }
        string TopSuspensionExonerationInitial { get; set; }
        string TypeElementCalcul1Initial { get; set; }
        string TypeElementCalcul2Initial { get; set; }
        string TypeElementCalcul3Initial { get; set; }
        string TypeElementCalcul4Initial { get; set; }
        string TypeElementCalcul5Initial { get; set; }
        string UniteGestionMSAInitiale { get; set; }
        System.Nullable<decimal> ValeurElementCalcul1Initiale { get; set; }
        System.Nullable<decimal> ValeurElementCalcul2Initiale { get; set; }
        System.Nullable<decimal> ValeurElementCalcul3Initiale { get; set; }
        System.Nullable<decimal> ValeurElementCalcul4Initiale { get; set; }
        System.Nullable<decimal> ValeurElementCalcul5Initiale { get; set; }
        /// <summary>
        /// Paired with PourExoTOInitial, which has the same nullable decimal type.
        /// </summary>
        System.Nullable<decimal> PourcExoTO { get; set; }
        System.Nullable<decimal> PourExoTOInitial { get; set; }
        /// <summary>
        /// Declared last and without a mirror, as on ILigneMSAEtablissement.
        /// </summary>
        int NumeroOrdre { get; set; }
        #endregion
    }
}
