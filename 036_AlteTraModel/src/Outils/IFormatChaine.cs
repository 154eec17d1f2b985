/*
 * Declares a payroll transactable record that ties a string format to one entity property.
 * NomEntite and NomPropriete name the target, Formatage holds the format, and Incrementation and
 * DerniereValeur hold the increment flag and the last value.
 */
using AlteTra.Model.Main;

namespace AlteTra.Model.Outils
{
    /// <summary>
    /// Records are fetched by the NomEntite and NomPropriete pair through
    /// IOutilsManager.GetFormatChaineBySK, and made with CreateFormatChaine.
    /// </summary>
    public interface IFormatChaine : IPaieTransactable
    {
        #region BSP Field : NomEntite ( Valid formula)

        /// <summary>
        /// Nom Entité
        /// </summary>
        string NomEntite {get; set;}

        #endregion

        #region BSP Field : NomPropriete ( Valid formula)

        /// <summary>
        /// Nom Propriété
        /// </summary>
        string NomPropriete {get; set;}

        #endregion

        #region BSP Field : Incrementation ( Valid formula)

        /// <summary>
        /// Incrémentation
        /// </summary>
        bool Incrementation {get; set;}

        #endregion

        #region BSP Field : Formatage ( Valid formula)

        /// <summary>
        /// Formatage
        /// </summary>
        string Formatage { get; set; }

        #endregion

        #region BSP Field : DerniereValeur ( Valid formula)

        /// <summary>
        /// Derniere Valeur
        /// </summary>
        string DerniereValeur { get; set; }

        #endregion
    }
}
