namespace AlteTra.Model.Outils
{
    /// <summary>
    ///  Textes de l'assembly.
    /// </summary>
    public sealed class OutilsStrings : OutilsBaseStrings
    {

        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe
        /// <see cref="OutilsStrings"/>.
        /// </summary>
        public OutilsStrings()
        {
        }

        #endregion
    }
}
