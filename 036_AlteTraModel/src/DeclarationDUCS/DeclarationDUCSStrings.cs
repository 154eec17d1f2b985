namespace AlteTra.Model.DeclarationDUCS {
    
    
    /// <summary>
    /// Strong-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public sealed class DeclarationDUCSStrings : DeclarationDUCSBaseStrings {
        /// <summary>
        /// Public constructor allows instantiation, unlike the internal base constructor.
        /// </summary>
        public DeclarationDUCSStrings() : base() {
        }
    }
}
