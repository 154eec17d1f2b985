/*
 * Declares a change-tracking record kept as a payroll transactable. For one property on a named
 * screen, it holds the old and new values as strings, the user's Guid, the root object's Guid and
 * name, an optional sub-object's name and Guid, and a UbiTimestamp. ProprieteDisplayName,
 * AncienneValeurDisplayValue and NouvelleValeurDisplayValue have getters only, so callers cannot
 * set them through this interface. IOutilsManager creates these rows with CreateLogTracking and
 * finds them by Guid or through the NomEcran and IdUtilisateur indexes.
 */
using System;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Outils
{
    /// <summary>
    /// IdRootObjet is a non-nullable Guid and so always holds a value, possibly Guid.Empty, while
    /// IdSousObjet is Guid? and can be null. Both value fields are plain strings, so any property
    /// type must be turned into text before it is stored here.
    /// </summary>
    public interface ILogTracking : IPaieTransactable
    {
        #region BSP Field : NomEcran ( Valid formula)

        /// <summary>
        /// Nom Ecran
        /// </summary>
        string NomEcran {get; set;}

        #endregion

        #region BSP Field : NomPropriete ( Valid formula)

        /// <summary>
        /// PropertyName
        /// </summary>
        string NomPropriete {get; set;}

        #endregion

        #region BSP Field : AncienneValeur ( Valid formula)

        /// <summary>
        /// AncienneValeur
        /// </summary>
        string AncienneValeur {get; set;}

        #endregion

        #region BSP Field : NouvelleValeur ( Valid formula)

        /// <summary>
        /// NouvelleValeur
        /// </summary>
        string NouvelleValeur {get; set;}

        #endregion

        #region BSP Field : IdUtilisateur ( Valid formula)

        /// <summary>
        /// IdUtilisateur
        /// </summary>
        Guid IdUtilisateur {get; set;}

        #endregion

        #region BSP Field : IdRootObjet ( Valid formula)

        /// <summary>
        /// Identifiant Objet Root
        /// </summary>
        Guid IdRootObjet {get; set;}

        #endregion

        #region BSP Field : RootObjet ( Valid formula)

        /// <summary>
        /// RootObjet
        /// </summary>
        string RootObjet {get; set;}

        #endregion

        #region BSP Field : Horodatage ( Valid formula)

        /// <summary>
        /// Horodatage
        /// </summary>
        UbiTimestamp Horodatage {get; set;}

        #endregion

        #region BSP Field : SousObjet ( Valid formula)

        /// <summary>
        /// SousObjet
        /// </summary>
        string SousObjet { get; set; }

        #endregion

        #region BSP Field : IdSousObjet ( Valid formula)

        /// <summary>
        /// Identifiant Objet
        /// </summary>
        Guid? IdSousObjet { get; set; }

        #endregion

        #region BSP Field : LibellePropriete ( Valid formula)

        /// <summary>
        /// Libellé de la propriété
        /// </summary>
        string LibellePropriete { get; set; }

        #endregion

        #region BSP Field : ProprieteDisplayName ( Valid formula)

        /// <summary>
        /// ProprieteDisplayName
        /// </summary>
        string ProprieteDisplayName { get; }

        #endregion

        #region BSP Field : AncienneValeurDisplayValue ( Valid formula)

        /// <summary>
        /// AncienneValeurDisplayValue
        /// </summary>
        string AncienneValeurDisplayValue { get; }

        #endregion

        #region BSP Field : NouvelleValeurDisplayValue ( Valid formula)

        /// <summary>
        /// NouvelleValeurDisplayValue
        /// </summary>
        string NouvelleValeurDisplayValue { get; }

        #endregion

    }
}
