using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using System.ComponentModel;

namespace AlteTra.Model.DeclarationDADSU
{
    /// <summary>
    /// Fee amounts paid by one establishment to one beneficiary, carrying the amount fields
    /// inherited from IHonoraireValeurDADSU.
    /// </summary>
    public interface IHonoraireDADSU : IHonoraireValeurDADSU
    {
        #region Properties

        Guid IdBeneficiaireDADSU { get; set; }
        Guid IdEtablissementDADSU { get; set; }
        UbiDate Date { get; set; }
        /// <summary>
        /// Kept apart from Date, so the date of the fee and the date it is declared can differ.
        /// </summary>
        UbiDate DateDeclaration { get; set; }

        [Browsable( false )]
        IBeneficiaireDADSU BeneficiaireDADSU { get; set; }

        [Browsable( false )]
        IEtablissementDADSU EtablissementDADSU { get; set; }

        [Browsable( false )]
         UbiList<IDADSU> DADSUs { get; }

        [Browsable( false )]
         UbiList<IDADSUHonoraireDeclare> DADSUHonorairesDeclares { get; }

        /// <summary>
        /// Read-only display text for this record.
        /// </summary>
        string Label { get; }

        /// <summary>
        /// La somme de tous les montants fiscaux de ce bénéficiaire honoraire
        /// </summary>
        decimal? TotalMontantsHonoraires { get; }

        /// <summary>
        /// La somme de tous les montants avantages de ce bénéficiaire honoraire
        /// </summary>
        decimal? TotalMontantsAvantages { get; }

        /// <summary>
        /// La somme de tous les montants d'indemnites de ce bénéficiaire honoraire
        /// </summary>
        decimal? TotalMontantsIndemnites { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns the link row recording that this fee is declared in the given declaration.
        /// </summary>
        IDADSUHonoraireDeclare AddDADSUs( IDADSU dADSU );
        IDADSUHonoraireDeclare GetFromDADSUHonorairesDeclares( Guid idDADSU );

        #endregion Methods
    }
}
