/*
 * Declares the contract for an establishment-level line of an MSA declaration. It covers
 * establishment identifiers, a reporting period, total wages, seven numbered calculation-element
 * slots and a headcount, and each of these has a mirror of the same type suffixed Initial or
 * Initiale. Through ILigneMSAAncetre an implementation fits in the IMSA.LignesMSAAncetre list next
 * to the salarie-level lines. Unlike those lines it does not extend ILigneMSASalarie, so it
 * declares IdentifiantEtablissement and CodeActiviteProfessionnelle itself, with the same names
 * and types.
 */
using System;
using Valdera.Kernel.DateTime;
namespace AlteTra.Model.DeclarationMSA
{
    public interface ILigneMSAEtablissement : ILigneMSAAncetre, AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
    {
        #region Properties
        /// <summary>
        /// Declared here with the same name and string type as in ILigneMSASalarie, which this
        /// interface does not extend.
        /// </summary>
        string IdentifiantEtablissement { get; set; }
        string CodeActiviteProfessionnelle { get; set; }
        string UniteGestionMSA { get; set; }

        /// <summary>
        /// Both period bounds are kernel UbiDate values, and nothing in this contract requires the
        /// start to come before the end.
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DateDebutPeriode { get; set; }

        Valdera.Kernel.DateTime.UbiDate DateFinPeriode { get; set; }

        /// <summary>
        /// This is a non-nullable decimal, so the contract cannot mark the total as absent, unlike
        /// the nullable element values and EffectifCICE.
        /// </summary>
        decimal TotalSalaires { get; set; }
        /// <summary>
        /// Members that share a trailing digit describe one slot: TypeElementCalculN,
        /// ValeurElementCalculN and, further down, LibelleElementCalculN, for N from 1 to 7.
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
        string TypeElementCalcul6 { get; set; }
        System.Nullable<decimal> ValeurElementCalcul6 { get; set; }
        string TypeElementCalcul7 { get; set; }
        System.Nullable<decimal> ValeurElementCalcul7 { get; set; }
        System.Nullable<int> EffectifCICE { get; set; }


        /// <summary>
        /// Code and RaisonSociale also appear on IMSAEtablissement under the same names and types.
        /// </summary>
        string Code { get; set; }

        string RaisonSociale { get; set; }
        string LibelleElementCalcul1 { get; set; }
        string LibelleElementCalcul2 { get; set; }
        string LibelleElementCalcul3 { get; set; }
        string LibelleElementCalcul4 { get; set; }
        string LibelleElementCalcul5 { get; set; }
        string LibelleElementCalcul6 { get; set; }
        string LibelleElementCalcul7 { get; set; }
        /// <summary>
        /// Each mirror from here on keeps its counterpart's exact type, nullability included, so
        /// EffectifCICEInitial is int? like EffectifCICE and TotalSalairesInitial is decimal like
        /// TotalSalaires.
        /// </summary>
        string CodeInitial { get; set; }
        string CodeActiviteProfessionnelleInitial { get; set; }
        Valdera.Kernel.DateTime.UbiDate DateDebutPeriodeInitiale { get; set; }
        Valdera.Kernel.DateTime.UbiDate DateFinPeriodeInitiale { get; set; }
        System.Nullable<int> EffectifCICEInitial { get; set; }
        string IdentifiantEtablissementInitial { get; set; }
        string LibelleElementCalcul1Initial { get; set; }
        string LibelleElementCalcul2Initial { get; set; }
        string LibelleElementCalcul3Initial { get; set; }
        string LibelleElementCalcul4Initial { get; set; }
        string LibelleElementCalcul5Initial { get; set; }
        string LibelleElementCalcul6Initial { get; set; }
        string LibelleElementCalcul7Initial { get; set; }
        string RaisonSocialeInitiale { get; set; }
        decimal TotalSalairesInitial { get; set; }
        string TypeElementCalcul1Initial { get; set; }
        string TypeElementCalcul2Initial { get; set; }
        string TypeElementCalcul3Initial { get; set; }
        string TypeElementCalcul4Initial { get; set; }
        string TypeElementCalcul5Initial { get; set; }
        string TypeElementCalcul6Initial { get; set; }
        string TypeElementCalcul7Initial { get; set; }
        string UniteGestionMSAInitiale { get; set; }
        System.Nullable<decimal> ValeurElementCalcul1Initiale { get; set; }
        System.Nullable<decimal> ValeurElementCalcul2Initiale { get; set; }
        System.Nullable<decimal> ValeurElementCalcul3Initiale { get; set; }
        System.Nullable<decimal> ValeurElementCalcul4Initiale { get; set; }
        System.Nullable<decimal> ValeurElementCalcul5Initiale { get; set; }
        System.Nullable<decimal> ValeurElementCalcul6Initiale { get; set; }
        System.Nullable<decimal> ValeurElementCalcul7Initiale { get; set; }
        /// <summary>
        /// NumeroOrdre has no Initial mirror; IMSA and ILigneMSARemunerationSalaires1 also declare
        /// an int NumeroOrdre.
        /// </summary>
        int NumeroOrdre { get; set; }
        #endregion
    }
}
