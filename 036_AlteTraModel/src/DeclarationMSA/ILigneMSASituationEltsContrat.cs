/*
 * Declares a salarie-level MSA line of contract elements. It holds an effective date, workplace
 * department and commune, a full-time option code, a CodeCddCdi code, agreement hours, hierarchy
 * level, duration periodicity, seasonal and equivalence-hours indicators, a part-time percentage
 * and a contract duration. Each has a mirror of the same type suffixed Initial or Initiale, and
 * the employee identity comes from ILigneMSASalarie.
 */
using System;
using Valdera.Kernel.DateTime;
namespace AlteTra.Model.DeclarationMSA
{
    public interface ILigneMSASituationEltsContrat : ILigneMSASalarie, ILigneMSAAncetre, AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
    {
        #region Properties

        Valdera.Kernel.DateTime.UbiDate DateEffet { get; set; }
        /// <summary>
        /// DeptLieuTravail and CommuneLieuTravail are strings, so codes with leading zeros or
        /// letters are held as given.
        /// </summary>
        string DeptLieuTravail { get; set; }
        string CommuneLieuTravail { get; set; }
        string CodeOptionTempsPlein { get; set; }
        string CodeCddCdi { get; set; }
        System.Nullable<int> NombreHeureConvention { get; set; }
        string NiveauCoefHierarchique { get; set; }
        string PeriodiciteDureeTravail { get; set; }
        string SalarieSaisonnier { get; set; }
        string SalarieHorairesEquivalence { get; set; }
        string CodeCddCdiInitial { get; set; }
        string CodeOptionTempsPleinInitial { get; set; }
        string CommuneLieuTravailInitiale { get; set; }
        Valdera.Kernel.DateTime.UbiDate DateEffetInitiale { get; set; }
        string DeptLieuTravailInitial { get; set; }
        string NiveauCoefHierarchiqueInitial { get; set; }
        System.Nullable<int> NombreHeureConventionInitial { get; set; }
        string PeriodiciteDureeTravailInitiale { get; set; }
        string SalarieHorairesEquivalenceInitial { get; set; }
        string SalarieSaisonnierInitial { get; set; }
        /// <summary>
        /// PourcentageTempsPartiel and DureeContrat, with their mirrors, are declared after the
        /// other mirrors. Both are int?, so they take whole numbers only and null marks absence.
        /// </summary>
        System.Nullable<int> PourcentageTempsPartiel { get; set; }
        System.Nullable<int> PourcentageTempsPartielInitial { get; set; }
        System.Nullable<int> DureeContrat { get; set; }
        System.Nullable<int> DureeContratInitiale { get; set; }
        #endregion
    }
}
