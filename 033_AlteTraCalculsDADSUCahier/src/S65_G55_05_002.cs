namespace AlteTra.CalculsDADSU.Cahier
{
    using Main;

    [System.Serializable]
    public class S65_G55_05_002 : SxxDonnee
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S65_G55_05_002(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }
        #endregion
    }
}
