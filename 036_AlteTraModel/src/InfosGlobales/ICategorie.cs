using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
    /// <summary>
    /// Catégorie socio-professionelle applicable aux salariés.
    /// @since 4.2 Passage de codes catégorielle en A99, B99, C99 au lieu de 1.1, 1.2, 1.3.
    /// @stereotype { entity, guidrule, standard, query, propertiesdescription }
    /// @key { PK_Categorie, CONST, InstanceId }
    /// @key { SK_Categorie, CONST, Code }
    /// @property { Identifiant_fiche, Hidden, guid, id_fiche, required }
    /// @property { Code, string(3), sagevista }
    /// @property { Libelle, string(100), sagevista }
    /// @property { Type, TypeStatutConventionnelEnum }
    /// @property { StatutConventionnel, string(10) }
    /// @property { StatutCategoriel, string(5) }
    /// @property { DureeMensuelleDeTravail, Float }
    /// @property { Unite, string(10) }
    /// @property { Desactive, bool }
    /// </summary>
    public interface ICategorie : IPaieTransactable
    {
        #region Properties
        /// @summary Code de catégorie
        string Code { get; set; }
        /// @summary Libellé
        string Libelle { get; set; }
        /// <summary>
        /// Type du statut conventionnel associée.
        /// </summary>
        TypeStatutConventionnelEnum? Type { get; set; }
        /// <summary>
        /// Statut conventionnel.
        /// </summary>
        string StatutConventionnel { get; set; }
        /// <summary>
        /// Statut catégoriel.
        /// </summary>
        string StatutCategoriel { get; set; }
        /// <summary>
        /// Durée de travail.
        /// </summary>
        decimal? DureeMensuelleDeTravail { get; set; }
        /// <summary>
        /// Unité.
        /// </summary>
        string Unite { get; set; }
        /// <summary>
        /// Desactive.
        /// </summary>
        bool Desactive { get; set; }
        #endregion Properties

        #region Methods
        /// @since 4.9 Ajout de l'import DSN.
        string GetWarningMessage(bool forRapportAnomalieDsn);
        #endregion //Methods
    }
}
