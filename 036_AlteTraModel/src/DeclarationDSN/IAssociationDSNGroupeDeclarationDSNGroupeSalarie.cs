using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using Valdera.Schema;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    ///AssociationDSNGroupeDeclarationDSNGroupeSalarie.
    /// </summary>
    [Table(ParametrageDSNIds.ASSOCIATION_DSN_GROUPE_DECLARATION_DSN_GROUPE_SALARIE_TABLE_NAME, UserDisplayable = DeclarationDSNBaseStrings.ASSOCIATION_DSN_GROUPE_DECLARATION_DSN_GROUPE_SALARIE_TABLE_LABEL)]
    public interface IAssociationDSNGroupeDeclarationDSNGroupeSalarie : IPaieTransactable
    {
        #region Clé primaire

        /// <summary>
        /// Identifiant de DSNGroupeDeclaration.
        /// </summary>
        [Column(IsSource = true)]
        Guid IdDSNGroupeDeclaration { get; set; }

        /// <summary>
        /// Identifiant de DSNGroupeSalarie.
        /// </summary>
        [Column(IsTarget = true)]
        Guid IdDSNGroupeSalarie { get; set; }

        #endregion Clé primaire

        #region Relations 'n - n' métier

        /// <summary>
        /// Association DSNGroupeDeclaration.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [MethodNotUsedInPaie]
        IDSNGroupeDeclaration DSNGroupeDeclaration { get; }

        /// <summary>
        /// Association DSNGroupeSalarie.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [MethodNotUsedInPaie]
        IDSNGroupeSalarie DSNGroupeSalarie { get; }

        #endregion Relations 'n - n' métier
    }
}
