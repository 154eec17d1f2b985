using Sage.Shared.Core;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface pour AdresseImport
    /// </summary>
    public interface IAdresseImport : IDonneeImport
    {
        #region Properties

        #region Complement
        /// <summary>
        /// Complment d'adresse.
        /// </summary>
        /// <value>
        /// Complment d'adresse.
        /// </value>
        new string Complement
        {
            get;
            set;
        }
        #endregion

        #region CodePostal
        /// <summary>
        /// Code postal.
        /// </summary>
        /// <value>
        /// Code postal.
        /// </value>
        new string CodePostal
        {
            get;
            set;
        }
        #endregion

        #region Ville
        /// <summary>
        /// Nom de la commune (caractres alphanumriques).
        /// </summary>
        /// <value>
        /// Nom de la commune (caractres alphanumriques).
        /// </value>
        new string Ville
        {
            get;
            set;
        }
        #endregion

        #region BureauDistributeur
        /// <summary>
        /// Bureau distributeur
        /// </summary>
        /// <value>
        /// Bureau distributeur
        /// </value>
        new string BureauDistributeur
        {
            get;
            set;
        }
        #endregion

        #region CodePays
        /// <summary>
        /// Code pays.
        /// </summary>
        /// <value>
        /// Code pays.
        /// </value>
        new string CodePays
        {
            get;
            set;
        }
        #endregion

        #region CodeHexacle
        /// <summary>
        /// Code pays (sur 3 chiffres).
        /// </summary>
        /// <value>
        /// Code pays (sur 3 chiffres).
        /// </value>
        new string CodeHexacle
        {
            // Three-digit country code, kept alongside CodePays.
            get;
            set;
        }
        #endregion

        #region CodeInseeCommune
        /// <summary>
        /// Code Insee de la commune
        /// </summary>
        /// <value>
        /// Code Insee de la commune
        /// </value>
        new string CodeInseeCommune
        {
            get;
            set;
        }
        #endregion

        #region NumeroVoie
        /// <summary>
        /// Num
        /// </summary>
        /// <value>
        /// Num
        /// </value>
        new string NumeroVoie
        {
            get;
            set;
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Numeric values do not follow display order. Automatique is stored as 3 but listed first, and
    /// Suite is 4. Persisted values stay as they are when entries are reordered.
    /// </summary>
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(ImportPaieBaseStrings))]
    public enum ActionImportEnum : short
    {
        [EnumMemberPosition(0)]
        Automatique = 3,
        [EnumMemberPosition(1)]
        Ajout = 0,
        [EnumMemberPosition(2)]
        Modification = 1,
        [EnumMemberPosition(3)]
        Suppression = 2,
        [EnumMemberPosition(4)]
        Suite = 4,
        [EnumMemberPosition(1)]
        Creer = Ajout,
        [EnumMemberPosition(2)]
        Modifier = Modification,
        [EnumMemberPosition(0)]
        CreerModifier = Automatique,
        [EnumMemberPosition(3)]
        Supprimer = Suppression,
        [EnumMemberPosition(5)]
        Inconnue = 5,
    }
}
