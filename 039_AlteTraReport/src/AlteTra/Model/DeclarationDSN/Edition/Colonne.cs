namespace AlteTra.Model.DeclarationDSN.Edition
{
    /// <summary>
    /// One printed report column, pairing an item code with the heading shown above it; both
    /// properties start null until set.
    /// </summary>
    public class Colonne
    {
        /// <summary>
        /// Le code de la rubrique
        /// </summary>
        public string codeRubrique { set; get; }

        /// <summary>
        /// Le titre de la rubrique
        /// </summary>
        public string titreColonne { set; get; }


    }
}
