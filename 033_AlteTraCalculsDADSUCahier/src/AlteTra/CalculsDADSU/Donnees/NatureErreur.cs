namespace AlteTra.CalculsDADSU.Donnees
{
    /// <summary>
    /// Permet de savoir quelle est la nature de l'erreur (par exemple lors de l'affichage).
    /// </summary>
    public enum NatureErreur:short
    {
        /// <summary>
        /// Erreur
        /// </summary>
        Erreur,
        /// <summary>
        /// Avertissement
        /// </summary>
        Avertissement
    }
}
