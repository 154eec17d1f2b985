using System;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// TOT01_TOT017_R201.
    /// </summary>
    [Serializable]
    public class S65_G47_60_001 : SxxDonnee
    {
        /// <summary>
        /// Instanciation de S65_G47_60_001.
        /// </summary>
        /// <param name="parent">Le groupe parent dans l'arbre des rubriques.</param>
        /// <param name="element">L'élément dans le document xml construit à partir du fichier XML.</param>
        public S65_G47_60_001(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }
    }
}
