namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Classe servant à l'import des informations liées à Contact Déclaration 
    /// (Nom, Civilite, Prenom, Qualite, Téléphone, Fax, Email)
    /// </summary>
    partial class EmetteurDeclarationContactImportHelperBis : DonneeImportHelperBis
    {

        /// <summary>
        /// Métier de la déclaration (DADSU ou DSN).
        /// </summary>
        private Model.Declarations.TypeDeclarationEnum _typeDeclaration;
    }
}
