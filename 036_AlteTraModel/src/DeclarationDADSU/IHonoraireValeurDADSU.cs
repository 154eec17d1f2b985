/*
 * Eighteen nullable decimal amounts for one fee record, plus two operations over the whole set:
 * RazValeurs takes no argument, and AddValeurs takes another instance of this same interface.
 * Because every amount is nullable, an absent amount stays distinct from zero. IHonoraireDADSU
 * extends this interface, so each fee record carries these amounts directly.
 */
using AlteTra.Model.Main;
using System;

namespace AlteTra.Model.DeclarationDADSU
{
    public interface IHonoraireValeurDADSU : IPaieTransactable
    {
        #region Properties

        Decimal? Commissions { get; set; }
        Decimal? Courtages { get; set; }
        Decimal? HonorairesVacations { get; set; }
        Decimal? Ristournes { get; set; }
        Decimal? JetonsPresence { get; set; }
        Decimal? DroitsAuteur { get; set; }
        Decimal? DroitsInventeur { get; set; }
        Decimal? AutresRemunerations { get; set; }
        Decimal? RetenueImpotsRevenu { get; set; }
        Decimal? Nourriture { get; set; }
        Decimal? Logement { get; set; }
        Decimal? Voiture { get; set; }
        Decimal? NouvellesTechnologies { get; set; }
        Decimal? AutreAvantage { get; set; }
        Decimal? AllocationsForfaitaires { get; set; }
        Decimal? Remboursement { get; set; }
        Decimal? PriseEnChargeEmployeur { get; set; }
        Decimal? TVADroitsAuteurs { get; set; }

        #endregion Properties

        #region Methods

        void RazValeurs();
        void AddValeurs( IHonoraireValeurDADSU otherValeurs );

        #endregion Methods
    }
}
