using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using Valdera.Kernel.Core;

namespace AlteTra.Model.DeclarationDADSU
{
    /// <summary>
    /// Interface de la classe métier DADSURubrique.
    /// </summary>
    public interface IDADSURubriqueSaisie
    {
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Valeur.
        /// </summary>
        long? ValeurDomaine { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Valeur physique.
        /// </summary>
        object ValeurStockee { get; set; }
        /// <summary>
        /// Propriété physique.
        /// Valeur.
        /// </summary>
        UbiVariant Valeur { get; set; }
        /// <summary>
        /// Numéro.
        /// </summary>
        string Numero { get; }
        /// <summary>
        /// Libellé.
        /// </summary>
        string Libelle { get; }
        /// <summary>
        /// Propriété physique.
        /// Libéllé de la table.
        /// </summary>
        string LibelleTable { get; }
        /// <summary>
        /// Rubrique DADSU.
        /// </summary>
        RubriqueDonneePaie RubriqueDADSU { get; }
    }
}
