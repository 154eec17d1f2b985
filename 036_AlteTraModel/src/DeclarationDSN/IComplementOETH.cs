/*
 * Declares a transactable, persisted DSN complement record keyed by an agreement code and an
 * agreement type. Both key columns are marked IsSource and non-nullable. The record also holds a
 * BOETH count, an attachment year and the identifier of its establishment, with an Etablissement
 * relation beside that identifier. Every mapped property except IdEtablissement carries
 * DontUpdatePropertyValueDuringPaste. Its SQL column names all come from the
 * ParametrageDSNIds.ComplementOETH constants.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Schema;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// ComplementOETH.
    /// </summary>
    [Table(ParametrageDSNIds.ComplementOETH.TABLE_NAME)]
    public interface IComplementOETH : IPaieTransactable
    {
        #region Propriétés

        #region Clé primaire

        /// <summary>
        /// Code de l'accord
        /// </summary>
        [Column(IsSource = true, IsTarget = false, IsMultilingual = false, IsNullable = false, SqlName = ParametrageDSNIds.ComplementOETH.CODE_ACCORD_COLUMN_NAME)]
        [DontUpdatePropertyValueDuringPaste]
        string CodeAccord { get; set; }

        /// <summary>
        /// Type de l'accord
        /// </summary>
        [Column(IsSource = true, IsTarget = false, IsMultilingual = false, IsNullable = false, SqlName = ParametrageDSNIds.ComplementOETH.TYPE_ACCORD_COLUMN_NAME)]
        [DontUpdatePropertyValueDuringPaste]
        string TypeAccord { get; set; }

        #endregion

        #region BOETH et Année de rattachement

        /// <summary>
        /// Nombre de BOETH
        /// </summary>
        [Column(IsSource = false, IsTarget = false, IsMultilingual = false, IsNullable = false, SqlName = ParametrageDSNIds.ComplementOETH.NOMBRE_BOETH_COLUMN_NAME)]
        [DontUpdatePropertyValueDuringPaste]
        decimal? NombreBOETH { get; set; }

        /// <summary>
        /// Année de rattachement
        /// </summary>
        [Column(IsSource = false, IsTarget = false, IsMultilingual = false, IsNullable = false, SqlName = ParametrageDSNIds.ComplementOETH.ANNEE_RATTACHEMENT_COLUMN_NAME)]
        [DontUpdatePropertyValueDuringPaste]
        long? AnneeRattachement { get; set; }

        /// <summary>
        /// Identifiant de l'Etablissement.
        /// </summary>
        [XmlIgnore]
        [Column(IsSource = false, IsTarget = true, IsMultilingual = false, IsNullable = false, SqlName = ParametrageDSNIds.ComplementOETH.ID_ETABLISSEMENT_COLUMN_NAME)]
        Guid IdEtablissement { get; set; }

        #endregion

        #endregion Propriétés

        #region Relations

        /// <summary>
        /// Etablissement.
        /// </summary>
        [Browsable(false)]
        IEtablissement Etablissement
        {
            // This is the object side of IdEtablissement, the only column on this entity marked
            // IsTarget; the relation is hidden from browsing, whereas the id column is the one
            // excluded from XML.
            get;
            // The relation is writable, so an establishment can be assigned as an object as well
            // as through IdEtablissement.
            set;
        }

        #endregion Relations        
    }
}
