/*
 * Carries the settings fed into a regularisation calculation: the period bounds, the declaration
 * period, the item to regularise, and the calculation identifiers.
 */
using System;

using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
	/// Informations à injecter dans les calculs des régularisations avant calcul
    /// </summary>
    [Serializable]
    public class CreationDSNRegularisationsParametres
    {
        #region Propriétés de CreationDSNRegularisationsParametres

        public UbiDate DateDebutPeriode { get; set; }

        public UbiDate DateFinPeriode { get; set; }

        public UbiDate PeriodeDeclaration { get; set; }

        public string RubriqueAReguler { get; set; }

        public Guid IdCalculDSN { get; set; }

        public string CodeRubriqueDSN { get; set; }

        public Guid? IdCalculRegularisationDSN { get; set; }

        public bool AlreadyCreate { get; set; }

        #endregion

        /// <summary>
        /// Only the period bounds are set here; AlreadyCreate starts false,
        /// IdCalculRegularisationDSN null and IdCalculDSN empty until the caller fills them.
        /// </summary>
        public CreationDSNRegularisationsParametres(UbiDate dateDebutPeriode, UbiDate dateFinPeriode)
        {
            DateDebutPeriode = dateDebutPeriode;
            DateFinPeriode = dateFinPeriode;
        }
    }
}
