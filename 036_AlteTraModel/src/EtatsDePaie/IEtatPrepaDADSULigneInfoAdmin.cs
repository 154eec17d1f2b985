/*
 * Declares one administrative employee row: identity, address, job, hours worked, accident-rate
 * number and period.
 */
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.EtatsDePaie
{
    public interface IEtatPrepaDADSULigneInfoAdmin
    {
        string Adresse { get; set; }
        string Matricule { get; set; }
        string NatureEmploi { get; set; }
        decimal NbHeuresTravaillees { get; set; }
        string Nom { get; set; }
        string NoSecurite { get; set; }
        string NumeroTauxAT { get; set; }
        UbiDate DebutPeriode { get; set; }
        UbiDate FinPeriode { get; set; }
        string Prenom { get; set; }
    }
}
