using System;
using AlteTra.Model.Main;
using Sage.Shared.Core;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Outils
{
    /// <summary>
    /// One historised value of a property of a payroll object, valid up to DateFinValidite;
    /// DateDebutValidite is read-only and follows from the history.
    /// </summary>
    public interface IHistorique : IPaieTransactable
    {
        #region BSP Field : IdObjetPaie ( Valid formula)

        /// <summary>
        /// Id de l'Objet Origine possédant l'historique
        /// </summary>
        Guid IdObjetPaie { get; set; }

        #endregion

        #region BSP Field : NomPropriete ( Valid formula)

        /// <summary>
        /// Nom de la propriété historisée
        /// </summary>
        string NomPropriete { get; set; }

        #endregion

        #region BSP Field : ValeurStockee ( Valid formula)

        /// <summary>
        /// La valeur pour la période sous sa forme brute en base.
        /// </summary>
        object ValeurStockee { get; set; }

        #endregion

        #region BSP Field : ValeurDomaine ( Valid formula)

        /// <summary>
        /// ValeurDomaine
        /// </summary>
        long? ValeurDomaine { get; set; }

        #endregion

        #region BSP Field : Valeur ( Valid formula)

        /// <summary>
        /// Valeur
        /// </summary>
        UbiVariant Valeur { get; set; }

        #endregion

        #region BSP Field : DateFinValidite ( Valid formula)

        /// <summary>
        /// Date fin validité
        /// </summary>
        UbiDate DateFinValidite { get; set; }

        #endregion

        #region BSP Field : LibellePropriete ( Valid formula)

        /// <summary>
        /// Valeur du Libellé de la propriété
        /// </summary>
        string LibellePropriete { get; }

        #endregion

        #region BSP Field : DateDebutValidite ( Valid formula)

        /// <summary>
        /// Date début validité
        /// </summary>
        UbiDate DateDebutValidite { get; }

        #endregion
    }
}
