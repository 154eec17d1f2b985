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
    ///AssociationDSNToDSNAncetre.
    /// </summary>
    [Table(ParametrageDSNIds.ASSOCIATION_DSN_ANCETRE_DSN_TABLE_NAME, UserDisplayable = DeclarationDSNBaseStrings.ASSOCIATION_DSN_ANCETRE_DSN_TABLE_LABEL)]
    public interface IAssociationVersementOpsDSNToDSNAncetre : IPaieTransactable
    {
        #region Clé primaire

        /// <summary>
        /// Identifiant de VersementOpsDSN.
        /// </summary>
        [Column(IsSource = true)]
        Guid IdVersementOpsDSN { get; set; }

        /// <summary>
        /// Identifiant de DSNAncetre.
        /// </summary>
        [Column(IsTarget = true)]
        Guid IdDSNAncetre { get; set; }

        #endregion Clé primaire

        #region Relations 'n - n' métier

        /// <summary>
        /// VersementOpsDSN.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [MethodNotUsedInPaie]
        IVersementOpsDSN VersementOpsDSN { get; }

        /// <summary>
        /// DSNAncetre.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [MethodNotUsedInPaie]
        IDSNAncetre DSNAncetre { get; }

        #endregion Relations 'n - n' métier
    }
}
