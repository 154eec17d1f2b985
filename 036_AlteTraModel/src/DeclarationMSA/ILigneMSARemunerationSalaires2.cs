/*
 * Declares the contract for the second salarie-level wage line of an MSA declaration. It holds a
 * management unit, period bounds and four numbered remuneration groups. Group N combines
 * TypeRemunerationN, TauxMajorationN, NbHeuresSupplementairesN and MontantRemunerationN.
 * PourcHeuresSupplementaires is declared once, between TypeRemuneration4 and
 * NbHeuresSupplementaires4. Current values come first and their mirrors of the same type, suffixed
 * Initial or Initiale, come after. It extends ILigneMSASalarie for the employee identity.
 */
using System;
using Valdera.Kernel.DateTime;
namespace AlteTra.Model.DeclarationMSA
{
    public interface ILigneMSARemunerationSalaires2 : ILigneMSASalarie, ILigneMSAAncetre, AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
    {
        #region Properties

        string UniteGestionMSA { get; set; }

        Valdera.Kernel.DateTime.UbiDate DateDebutPeriode { get; set; }

        Valdera.Kernel.DateTime.UbiDate DateFinPeriode { get; set; }

        string TypeRemuneration1 { get; set; }

        /// <summary>
        /// TauxMajoration2 is declared here, among group 1, because group membership follows the
        /// trailing digit, not the declaration order.
        /// </summary>
        System.Nullable<decimal> TauxMajoration1 { get; set; }

        System.Nullable<decimal> TauxMajoration2 { get; set; }

        /// <summary>
        /// Hour counts are int? while rates and amounts are decimal?, so overtime hours carry no
        /// fractions and null stays distinct from zero.
        /// </summary>
        System.Nullable<int> NbHeuresSupplementaires1 { get; set; }

        System.Nullable<decimal> MontantRemuneration1 { get; set; }

        string TypeRemuneration2 { get; set; }

        System.Nullable<int> NbHeuresSupplementaires2 { get; set; }

        System.Nullable<decimal> MontantRemuneration2 { get; set; }

        string TypeRemuneration3 { get; set; }

        System.Nullable<decimal> TauxMajoration3 { get; set; }

        System.Nullable<int> NbHeuresSupplementaires3 { get; set; }

        System.Nullable<decimal> MontantRemuneration3 { get; set; }

        string TypeRemuneration4 { get; set; }

        /// <summary>
        /// This int? percentage has no digit and a single instance, unlike the numbered group
        /// members around it.
        /// </summary>
        System.Nullable<int> PourcHeuresSupplementaires { get; set; }

        System.Nullable<int> NbHeuresSupplementaires4 { get; set; }

        System.Nullable<decimal> MontantRemuneration4 { get; set; }
        Valdera.Kernel.DateTime.UbiDate DateDebutPeriodeInitiale { get; set; }
        Valdera.Kernel.DateTime.UbiDate DateFinPeriodeInitiale { get; set; }
        System.Nullable<decimal> MontantRemuneration1Initial { get; set; }
        System.Nullable<decimal> MontantRemuneration2Initial { get; set; }
        System.Nullable<decimal> MontantRemuneration3Initial { get; set; }
        System.Nullable<decimal> MontantRemuneration4Initial { get; set; }
        System.Nullable<int> NbHeuresSupplementaires1Initial { get; set; }
        System.Nullable<int> NbHeuresSupplementaires2Initial { get; set; }
        System.Nullable<int> NbHeuresSupplementaires3Initial { get; set; }
        System.Nullable<int> NbHeuresSupplementaires4Initial { get; set; }
        System.Nullable<int> PourcHeuresSupplementairesInitial { get; set; }
        System.Nullable<decimal> TauxMajoration1Initial { get; set; }
        System.Nullable<decimal> TauxMajoration2Initial { get; set; }
        System.Nullable<decimal> TauxMajoration3Initial { get; set; }
        /// <summary>
        /// TauxMajoration4 is the current value for group 4 even though it is listed among the
        /// mirrors; TauxMajoration4Initial, right below, is its mirror.
        /// </summary>
        System.Nullable<decimal> TauxMajoration4 { get; set; }
        System.Nullable<decimal> TauxMajoration4Initial { get; set; }
        string TypeRemuneration1Initial { get; set; }
        string TypeRemuneration2Initial { get; set; }
        string TypeRemuneration3Initial { get; set; }
        string TypeRemuneration4Initial { get; set; }
        /// <summary>
        /// This mirror is spelled UniteGestionMSAInitial, whereas the other line interfaces use
        /// UniteGestionMSAInitiale.
        /// </summary>
        string UniteGestionMSAInitial { get; set; }
        #endregion
    }
}
