using AlteTra.GenerationCOPLAT.Cahier;
using AlteTra.GenerationCOPLAT.Main;


namespace AlteTra.GenerationCOPLAT.Donnees
{
    /// <summary>
    /// Classe permettant de stocker et de faciliter l'acces aux données contenues dans le fichier 
    /// et devant être stockées dans la base de données
    /// </summary>
    public class Declarations : DucsComposite
    {
        #region Constructeur
        /// <summary>
        /// Constructeur
        /// </summary>
        public Declarations()
            : base(null, null)
        {
        }
        #endregion
    }
}
