/*
 * One row of amounts for an employee line of a CICE declaration: gross pay, hours, SMIC,
 * remuneration, abatement and aid figures, with month, projection, regularisation and Ex2012
 * variants. Every amount is decimal?, so a missing value stays distinct from zero.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationCICE
{
    public interface ICICESalarieBulletin : IPaieTransactable
    {
        Guid IdCICESalarie { get; set; }

        decimal? Brut { get; set; }

        decimal? BrutMois { get; set; }

        decimal? BrutProjection { get; set; }

        decimal? SMICSalarie { get; set; }

        decimal? SMICHoraire { get; set; }

        decimal? NombreHeures { get; set; }

        decimal? HoraireMois { get; set; }

        decimal? HoraireBase { get; set; }

        decimal? CoefficientAbsences { get; set; }

        decimal? SalairePercuAvecAbsence { get; set; }

        decimal? SalairePercuSansAbsence { get; set; }

        decimal? HoraireProjection { get; set; }

        decimal? MajorationHrsMois { get; set; }

        decimal? MajorationHrsProjection { get; set; }

        decimal? MasseSalariale { get; set; }

        decimal? Remuneration { get; set; }

        decimal? RemunerationMois { get; set; }

        decimal? RemunerationProjection { get; set; }

        decimal? TauxAbattement { get; set; }

        decimal? BrutAbattu { get; set; }

        decimal? BrutNonAbattu { get; set; }

        decimal? AideEtat { get; set; }

        decimal? RegulBrut { get; set; }

        decimal? RegulNombreHeures { get; set; }

        decimal? RegulRemuneration { get; set; }

        /// <summary>
        /// TypeValeur and the four fields below are the lookup values of
        /// GetFromCICESalarieBulletins; TypeValeurCICE has Paie, Projection, Saisie and two
        /// correction kinds, so rows with equal dates are told apart by their type.
        /// </summary>
        TypeValeurCICE TypeValeur { get; set; }

        UbiDate DateDebutBulletin { get; set; }

        UbiDate DateFinBulletin { get; set; }

        UbiDate DateValiditeBulletin { get; set; }

        /// <summary>
        /// Nullable and part of the lookup, so null and zero are different values here.
        /// </summary>
        int? NumeroBulletin { get; set; }

        decimal? Ex2012Brut { get; set; }

        decimal? Ex2012NombreHeures { get; set; }

        decimal? Ex2012Remuneration { get; set; }

        bool EstMoisRegularisation { get; set; }

        [Browsable(false)]
        ICICESalarie CICESalarie { get; set; }
    }
}
