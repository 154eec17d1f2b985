/*
 * Declares one establishment header of the DADSU preparation: establishment and declarant
 * addresses, codes and headcount. It also holds three separate employee lists, accident-rate lines
 * and a totalisation object.
 */
using Valdera.Kernel.DateTime;
using System.Collections.Generic;

namespace AlteTra.Model.EtatsDePaie
{
    public interface IEtatPrepaDADSUEntete
    {
        string Activite { get; set; }
        string Adresse1 { get; set; }
        string Adresse2 { get; set; }
        string CodeAPE { get; set; }
        string CodeEtablissement { get; set; }
        string CodePostal { get; set; }
        UbiDate DebutPeriode { get; set; }
        UbiDate FinPeriode { get; set; }
        /// <summary>
        /// Administrative, first-amount and second-amount rows sit in three separate lists; the
        /// amount rows carry their own employee names, and nothing in these types links rows across
        /// lists.
        /// </summary>
        List<IEtatPrepaDADSULigneInfoAdmin> ListeDonneeSalarieAdmin { get; set; }

        List<IEtatPrepaDADSULigneInfoMontant1> ListeDonneeSalarieMontant1 { get; set; }

        List<IEtatPrepaDADSULigneInfoMontant2> ListeDonneeSalarieMontant2 { get; set; }

        List<IEtatPrepaDADSULigneTAT> ListeTauxAT { get; set; }
        int NombreSalaries { get; set; }
        string NomEtablissement { get; set; }
        string Siret { get; set; }
        string Ville { get; set; }
        string SiretDeclarant { get; set; }
        string Adresse1Declarant { get; set; }
        string Adresse2Declarant { get; set; }
        string CodePostalDeclarant { get; set; }
        string VilleDeclarant { get; set; }
        string ApplicationTaxeSalaire { get; set; }
        /// <summary>
        /// Nullable, so an absent tax amount stays distinct from zero.
        /// </summary>
        decimal? MontantTaxeDue { get; set; }
        string PersonneAContacter { get; set; }
        System.Guid InstanceId { get; set; }
        IEtatPrepaDADSUTotalisation Totalisation { get; set; }
    }

}
