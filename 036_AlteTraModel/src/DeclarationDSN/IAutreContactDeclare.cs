using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using Valdera.Schema;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// AutreContactDeclare.
    /// </summary>
    [Label(ParametrageDSNIds.ResourceBaseLabelAutreContactDeclare1)]
    [Table(ParametrageDSNIds.AutreContactDeclare.TABLE_NAME, UserDisplayable = DeclarationDSNBaseStrings.AUTRE_CONTACT_DECLARE_LABEL)]
    public interface IAutreContactDeclare : IPaieTransactable
    {
        /// <summary>
        /// Contact déclaré.
        /// </summary>
        [Column(IsTarget = true)]
        Guid? IdContactDeclaration { get; set; }

        #region Relations

        /// <summary>
        /// Contact déclaré.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        IContactDeclaration ContactDeclaration { get; set; }

        #endregion
    }
}
