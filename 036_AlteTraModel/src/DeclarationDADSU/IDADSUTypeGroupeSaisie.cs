using Valdera.Kernel.Collections;

namespace AlteTra.Model.DeclarationDADSU
{
    /// <summary>
    /// Interface de la classe physique DADSUTypeGroupe.
    /// </summary>
    public interface IDADSUTypeGroupeSaisie
    {
        /// <summary>
        /// Propriété physique.
        /// Type d'affichage du groupe.
        /// </summary>
        TypeAffichageGroupeDADSU TypeAffichageGroupe { get; set; }
        /// <summary>
        /// Liste de DADSUGroupeSaisie.
        /// </summary>
        UbiList<IDADSUGroupeSaisie> Groupes { get; }
        /// <summary>
        /// Propriété physique.
        /// Numéro.
        /// </summary>
        string Numero { get; }
        /// <summary>
        /// Propriété physique.
        /// Libellé.
        /// </summary>
        string Libelle { get; }
    }
}
