/*
 * Declares one line of a charges statement: organisation, DUCS and item codes, base, rates and
 * amounts, labels, a rate-change date and regularisation flags.
 */
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.EtatsDePaie
{
    public interface IEtatChargesRubrique
    {
        string CodeOrganisme { get; set; }
        string CodeDUCS { get; set; }
        string CodeRubrique { get; set; }

        decimal Base { get; set; }

        decimal TauxSalarial { get; set; }

        decimal MontantSalarial { get; set; }

        decimal TauxPatronal { get; set; }

        decimal MontantPatronal { get; set; }

        string LibelleRubrique { get; set; }

        int Effectif { get; set; }

        decimal MontantGlobal { get; set; }

        decimal TauxGlobal { get; set; }

        string CodeEtablissement { get; set; }

        string RaisonSocialeEtablissement { get; set; }

        string RaisonSocialeOrganisme { get; set; }

        string LibelleCodeDUCS { get; set; }

        /// <summary>
        /// Date at which the rate on this line changed.
        /// </summary>
        UbiDate DateChangementTaux { get; set; }

        /// <summary>
        /// A byte, so ordering values range from 0 to 255.
        /// </summary>
        byte Ordre { get; set; }

        /// <summary>
        /// Two independent flags, one for a regularisation and one for its cancellation.
        /// </summary>
        bool Regularisation { get; set; }

        bool AnnulationRegularisation { get; set; }

        /// <summary>
        /// Read-only back-reference to the owning charges statement.
        /// </summary>
        IEtatCharges EtatCharges { get;}
    }
}
