namespace AlteTra.CalculsDADSU.Main
{
    /// <summary>
    /// Type purement logiciel pour connaître le profil de la rubrique ainsi que le format d'affichage
    /// </summary>
    public enum TypeProfilRubrique
    {
        /// <summary>
        /// Display profile of a rubrique.
        /// </summary>
        Groupe,
        Donnee,
        Separateur
    }
}
