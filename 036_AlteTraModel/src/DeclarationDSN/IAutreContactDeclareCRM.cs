using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using AlteTra.Model.Dossier;
using AlteTra.Model.Outils;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Schema;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    ///Contact Declarés.
    /// </summary>
    [Label(ParametrageDSNIds.ResourceBaseLabelAutreContactDeclare1)]
    [Table(ParametrageDSNIds.AUTRE_CONTACT_DECLARE_CRM_TABLE_NAME, UserDisplayable = DeclarationDSNBaseStrings.AUTRE_CONTACT_DECLARE_CRM_LABEL)]
    [MemberVisibility("Etablissements", "!ToutEtablissement", IsReadOnly = true)]
    [ScriptManager("UP_SMANAGER_AutreContactDeclareCRM")]
    [EntityContext("UP_PAIE_ENTITE_CONTEXT_AutreContactDeclareCRM")]
    public interface IAutreContactDeclareCRM : IPersonne
    {
        /// <summary>
        /// Spécifie si toutes les contacts sont déclarés par tout établissements.
        /// </summary>
        [Column(UserDisplayable = DeclarationDSNBaseStrings.CHAMP_TOUT_ETABLISSEMENT)]
        bool ToutEtablissement { get; set; }

        /// <summary>
        /// Spécifie si c'est un Contact déclarés pour toutes les types de contacts déclarés.
        /// </summary>
        [Column(UserDisplayable = DeclarationDSNBaseStrings.CHAMP_TOUT_TYPE_CONTACT_DECLARE)]
        bool ToutTypeContactDeclare { get; set; }

        /// <summary>
        /// Spécifie le contact est actif.
        /// </summary>
        [Column(UserDisplayable = DeclarationDSNBaseStrings.CHAMP_ACTIF_CONTACT_DECLARE)]
        bool Active { get; set; }

        /// <summary>
        /// TypesContactDeclare.
        /// </summary>
        [Column(UserDisplayable = DeclarationDSNBaseStrings.CHAMP_TYPE_CONTACT, StringLength = ParametrageDSNIds.AutreContactDeclareCRM.TYPE_LENGTH, SqlName = ParametrageDSNIds.AutreContactDeclareCRM.TYPE_CONTACT_COLUMN_NAME)]
        [Picklist(DeclarationDSNBaseStrings.PICKLIST_LIB_TYPE_CONTACT_DECLARE)]
        [PicklistOptions("IdParametrageDSNContactDeclare")]
        string TypesContactDeclare { get; set; }

        /// <summary>
        /// Identifiant du paramétrage DSN Contact Déclaré.
        /// </summary>
        [Column(IsTarget = true, IsMultilingual = false, IsNullable = false, SqlName = ParametrageDSNIds.AutreContactDeclareCRM.ID_PARAMETRAGE_DSN_CONTACT_DECLARE_COLUMN_NAME)]
        Guid IdParametrageDSNContactDeclare { get; set; }

        #region Relations

        /// <summary>
        /// Liste des établissements.
        /// </summary>
        [XmlIgnore]
        [KeyIndex(OrderColumnName = "LIBELLE_ETABLISSEMENT", BindingListSort = new[] { "NOM_ETABLISSEMENT" })]
        [Browsable(false)]
        UbiList<IEtablissement> Etablissements { get; }

                /// <summary>
        /// Ajoute établissement.
        /// </summary>
        [UserDisplayable(false), MustBeCalledInTransaction]
        IAssociationAutreContactDeclareCRMEtablissement AddEtablissements(IEtablissement etablissement);

        /// <summary>
        /// AssociationAutreContactDeclareCRMEtablissement.
        /// </summary>
        [UserDisplayable(false)]
        [Browsable(false)]
        [XmlIgnore]
        UbiList<IAssociationAutreContactDeclareCRMEtablissement> AssociationAutreContactDeclareCRMEtablissement { get; }

        /// <summary>
        /// Renvoit l'éventuelle association avec l'établissement.
        /// </summary>
        /// <param name="targetEtablissementInstanceId">Identifiant de l'établissement.</param>
        [UserDisplayable(false)]
        IAssociationAutreContactDeclareCRMEtablissement GetFromAssociationAutreContactDeclareCRMEtablissement(Guid targetEtablissementInstanceId);

        /// <summary>
        /// Paramétrage DSN Contact Déclaré.
        /// </summary>
        [Browsable(false)]
        IParametrageDSNContactDeclare ParametrageDSNContactDeclare { get; set; }
        #endregion
    }
}
