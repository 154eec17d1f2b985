namespace AlteTra.Model.DeclarationDUE {

    /// <summary>
    /// Classe des chaînes localisées de la déclaration DUE.
    /// </summary>
    public sealed class DeclarationDUEStrings : DeclarationDUEBaseStrings {
        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public DeclarationDUEStrings() {
        }
    }
}
