/*
 * Gathers the table and column names of the DSN settings as constants, so code can refer to them
 * without a model instance. The top-level constants name association and contact tables, and each
 * nested class groups the names belonging to one table. ComplementOETH lists its table and all its
 * columns.
 */
namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// Noms des tables et des colonnes du paramétrage DSN, tels que les modèles les déclarent
    /// (TableName et noms SQL des propriétés).
    /// </summary>
    public static class ParametrageDSNIds
    {
        public const string AUTRE_CONTACT_DECLARE_CRM_TABLE_NAME = "AutreContactDeclareCRM";
        public const string ASSOCIATION_AUTRE_CONTACT_DECLARE_CRM_ETABLISSEMENT_TABLE_NAME = "AssociationAutreContactDeclareCRMEtablissement";
        public const string ASSOCIATION_DSN_GROUPE_DECLARATION_DSN_GROUPE_SALARIE_TABLE_NAME = "AssociationDSNGroupeDeclarationDSNGroupeSalarie";
        /// <summary>
        /// The constant's name and its table name differ; only the string value counts.
        /// </summary>
        public const string ASSOCIATION_DSN_ANCETRE_DSN_TABLE_NAME = "AssociationVersementOpsDSNToDSNAncetre";

        /// <summary>
        /// Clé de ressource du libellé des autres contacts déclarés.
        /// </summary>
        public const string ResourceBaseLabelAutreContactDeclare1 = "AUTRE_CONTACT_DECLARE_LABEL";

        public static class AutreContactDeclare
        {
            public const string TABLE_NAME = "AutreContactDeclare";
        }

        public static class AutreContactDeclareCRM
        {
            public const string TYPE_CONTACT_COLUMN_NAME = "TypesContactDeclare";
            /// <summary>
            /// TYPE_LENGTH is the only number among these string constants.
            /// </summary>
            public const int TYPE_LENGTH = 100;
            public const string ID_PARAMETRAGE_DSN_CONTACT_DECLARE_COLUMN_NAME = "IdParametrageDSNContactDeclare";
        }

        public static class ComplementOETH
        {
            public const string TABLE_NAME = "ComplementOETH";
            public const string CODE_ACCORD_COLUMN_NAME = "CodeAccord";
            public const string TYPE_ACCORD_COLUMN_NAME = "TypeAccord";
            public const string NOMBRE_BOETH_COLUMN_NAME = "NombreBOETH";
            public const string ANNEE_RATTACHEMENT_COLUMN_NAME = "AnneeRattachement";
            public const string ID_ETABLISSEMENT_COLUMN_NAME = "IdEtablissement";
        }
    }
}
