using System;
using System.ComponentModel;
using System.Xml.Serialization;
using AlteTra.Model.Main;
using AlteTra.Model.InfosGlobales;

namespace AlteTra.Model.Outils
{
    /// <summary>
    /// Postal address with contact details; the country comes from IdPays and Pays, and CodePays is
    /// read-only.
    /// </summary>
    public interface IAdresse : IPaieTransactable
    {
        #region BSP Field : Adresse ( Valid formula)

        /// <summary>
        /// L'adresse
        /// </summary>
        string Adresse { get; set; }

        #endregion

        #region BSP Field : Complement ( Valid formula)

        /// <summary>
        /// Le complément d'adresse
        /// </summary>
        string Complement { get; set; }

        #endregion

        #region BSP Field : CodePostal ( Valid formula)

        /// <summary>
        /// Le code postal
        /// </summary>
        string CodePostal { get; set; }

        #endregion

        #region BSP Field : Ville ( Valid formula)

        /// <summary>
        /// Ville
        /// </summary>
        string Ville { get; set; }

        #endregion

        #region BSP Field : CodePays ( Valid formula)

        /// <summary>
        /// Code pays
        /// </summary>
        string CodePays { get; }

        #endregion

        #region BSP Field : Telephone1 ( Valid formula)

        /// <summary>
        /// Téléphone 1
        /// </summary>
        string Telephone1 { get; set; }

        #endregion

        #region BSP Field : Telephone2 ( Valid formula)

        /// <summary>
        /// Téléphone 2
        /// </summary>
        string Telephone2 { get; set; }

        #endregion

        #region BSP Field : Fax ( Valid formula)

        /// <summary>
        /// Fax
        /// </summary>
        string Fax { get; set; }

        #endregion

        #region BSP Field : Email ( Valid formula)

        /// <summary>
        /// Email
        /// </summary>
        string Email { get; set; }

        #endregion

        #region BSP Field : SiteInternet ( Valid formula)
        
        /// <summary>
        /// Site internet
        /// </summary>
        string SiteInternet { get; set; }

        #endregion

        #region BSP Field : BureauDistributeur ( Valid formula)

        /// <summary>
        /// Bureau distributeur
        /// </summary>
        string BureauDistributeur { get; set; }

        #endregion

        #region BSP Field : CodeHexacle ( Valid formula)

        /// <summary>
        /// Code HEXACLE
        /// </summary>
        string CodeHexacle { get; set; }

        #endregion

        #region BSP Field : CodeInseeCommune ( Valid formula)

        /// <summary>
        /// Code INSEE Commune
        /// </summary>
        string CodeInseeCommune { get; set; }

        #endregion

        #region BSP Field : Numero ( Valid formula)

        /// <summary>
        /// Numero
        /// </summary>
        string Numero { get; set; }

        #endregion

        #region BSP Field : BisTer ( Valid formula)

        /// <summary>
        /// Bis, Ter
        /// </summary>
        BisTerEnum BisTer { get; set; }

        #endregion

        #region BSP Field : IdPays ( Valid formula)

        /// <summary>
        /// Code du pays associé à l'adresse
        /// </summary>
        Guid? IdPays { get; set; }

        #endregion

        /// <summary>
        /// Hides the Pays member of a base type with the IPays type; it is hidden from property
        /// grids.
        /// </summary>
        [Browsable(false)]
        new IPays Pays { get; set; }

        #region BSP Field : NumeroVoie ( Valid formula)

        /// <summary>
        /// Street number.
        /// </summary>
        string NumeroVoie { get; set; }

        #endregion

        #region BSP Field : CodeDistributionEtranger ( Valid formula)

        /// <summary>
        /// Foreign distribution code.
        /// </summary>
        string CodeDistributionEtranger { get; set; }


        #endregion
    }
}
