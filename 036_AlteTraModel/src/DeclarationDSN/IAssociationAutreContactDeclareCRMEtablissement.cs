using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Meta;
using Valdera.Schema;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    ///AssociationAutreContactDeclareCRMEtablissement.
    /// </summary>
    [Table(ParametrageDSNIds.ASSOCIATION_AUTRE_CONTACT_DECLARE_CRM_ETABLISSEMENT_TABLE_NAME,
        UserDisplayable = DeclarationDSNBaseStrings.ASSOCIATION_AUTRE_CONTACT_DECLARE_CRM_ETABLISSEMENT_LABEL)]
    public interface IAssociationAutreContactDeclareCRMEtablissement : IPaieTransactable
    {
        /// <summary>
        /// Identifiant de la AutreContactDeclareCRM.
        /// </summary>
        [Column(IsSource = true)]
        Guid SourceAutreContactDeclareCRMInstanceId { get; set; }

        /// <summary>
        /// Identifiant de l'établissement.
        /// </summary>
        [Column(IsTarget = true)]
        Guid TargetEtablissementInstanceId { get; set; }

        #region Relations

        /// <summary>
        /// AutreContactDeclareCRM.
        /// </summary>
        [Browsable(false)]
        IAutreContactDeclareCRM LinkToAutreContactDeclareCRM { get; }

        /// <summary>
        /// Etablissement.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [MethodNotUsedInPaie]
        IEtablissement LinkToEtablissement { get; }


        #endregion
    }
}
