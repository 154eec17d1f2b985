namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Classe servant à l'import de l'adresse de
    /// EmetteurDeclaration (Société gestionnaire des déclarations).
    /// </summary>
    partial class EmetteurDeclarationAdresseImportHelperBis : AdresseImportHelperBis
    {
        /// <summary>
        /// Métier de la déclaration (DADSU ou DSN).
        /// </summary>
        private Model.Declarations.TypeDeclarationEnum _typeDeclaration;
    }
}
