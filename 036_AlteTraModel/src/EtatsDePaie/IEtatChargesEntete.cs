/*
 * Declares the header of one charges-statement block: period, dossier title, establishment,
 * headcounts and salary payment date, plus its item lines.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.EtatsDePaie
{
    public interface IEtatChargesEntete
    {
        UbiDate DebutPeriode { get; set; }
        UbiDate FinPeriode { get; set; }
        string IntituleDossier { get; set; }
        int NbSalAssDernierJourPeriode { get; set; }
        int NbSalAssRemuneresPeriode { get; set; }
        int NbHommesPeriode { get; set; }
        int NbFemmesPeriode { get; set; }
        UbiDate DateVersementSalaire { get; set; }
        /// <summary>
        /// Get-only, so the list instance cannot be replaced through this interface.
        /// </summary>
        UbiList<IEtatChargesRubrique> EtatChargesRubrique { get;}
        string CodeEtablissement { get; set; }
    }
}
