/*
 * Declares a payroll-book header for one period and establishment, holding its list of
 * IEtatLivreDePaie rows.
 */
using Valdera.Kernel.DateTime;
using System.Collections.Generic;

namespace AlteTra.Model.EtatsDePaie
{
    public interface IEtatLivreDePaieEntete
    {
        UbiDate DebutPeriode { get; set; }
        UbiDate FinPeriode { get; set; }
        List<IEtatLivreDePaie> ListeEtatLivreDePaie { get; set; }
        string IntituleDossier { get; set; }
        string CodeEtablissement { get; set; }
        string RaisonSocialeEtablissement { get; set; }
    }
}
