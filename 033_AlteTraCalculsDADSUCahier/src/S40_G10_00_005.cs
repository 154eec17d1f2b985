namespace AlteTra.CalculsDADSU.Cahier
{
    using System;
    using System.Xml;
    using AlteTra.CalculsDADSU.Donnees;
    using AlteTra.CalculsDADSU.Fiches;
    using AlteTra.CalculsDADSU.Main;

    /// <summary>
    /// Classe représentant la rubrique S40.G10.00.005
    /// </summary>
    [Serializable]
    public class S40_G10_00_005 : SxxDonnee
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="element"></param>
        public S40_G10_00_005(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Mémorise la nouvelle valeur de la rubrique dans le bloc activité ancêtre
        /// </summary>
        /// <param name="rubrique"></param>
        /// <param name="oldValeur"></param>
        /// <param name="newValeur"></param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // The value is stored on the activity block; nothing is stored when there is no
            // S40.G01.00 ancestor.
            RubriqueGroupe groupeAncetre = rubrique.FindAncetre("S40.G01.00");
            if (groupeAncetre != null)
            {
                groupeAncetre.MemoriseValeur(rubrique);
            }
        }
    }
}
