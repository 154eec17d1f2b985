using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Rubrique S46.G01.00.001 : Date d'effet du contrat.
    /// </summary>
    [Serializable]
    public class S46_G01_00_001 : SxxDonnee
    {
        #region Construction

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="parent">Objet parent.</param>
        /// <param name="element">XmlElement contenant la déclaration de l'objet.</param>
        public S46_G01_00_001(SxxGroupe parent, XmlElement element) : base(parent, element) { }
        #endregion

        #region Méthodes

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Mémorisation des valeurs.
        	RubriqueGroupe s46g01 = rubrique.FindAncetre("S46.G01.00");
        	if (s46g01 != null)
        	{
        		s46g01.MemoriseValeur(rubrique);
        	}
        }
        #endregion
    }
}
