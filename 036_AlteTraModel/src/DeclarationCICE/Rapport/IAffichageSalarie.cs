/*
 * Read-only view of one employee period for the CICE report, combining period dates and
 * eligibility with employee, contract and establishment details; IAffichageSalarieCumul extends it
 * with yearly amounts. Dates are nullable DateTime rather than UbiDate, and the BTP indicator is a
 * string.
 */
using System;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
    public interface IAffichageSalarie
    {
        #region Propriétés

        DateTime? DateDebutPeriode { get; }

        DateTime? DateFinPeriode { get; }

        bool PeriodeEligible { get; }

        string CodeSalarie { get; }

        string NomSalarie { get; }

        string PrenomSalarie { get; }

        string NatureContratTravailSalarie { get; }

        string IntituleContratTravailSalarie { get; }

        bool DecalagePaieDebutSalarie { get; }

        bool DecalagePaieFinSalarie { get; }

        string EstSalarieBTP { get; }

        bool SalarieEligible { get; }

        bool Simulation { get; }

        string CodeEtablissement { get; }

        string RaisonSocialeEtablissement { get; }

        #endregion Propriétés
    }
}
