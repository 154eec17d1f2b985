using System;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// TOT01_TOT017 - Informations sur les abattements et les déductions au titre des frais professionnels.
    /// </summary>
    [Serializable]
    public class S65_G47_00 : SxxGroupe
    {
        /// <summary>
        /// Instanciation de S65_G47_00.
        /// </summary>
        /// <param name="parent">Le groupe parent dans l'arbre des rubriques.</param>
        /// <param name="element">L'élément dans le document xml construit à partir du fichier XML.</param>
        public S65_G47_00(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Obligatoire que si TOT01_TOT017G05.
        /// </summary>
        protected override bool EstObligatoireConditionnel(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, System.Collections.Generic.List<Donnees.RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            // Without an enclosing S30.G01.00 group there are no employee groups to inspect, so
            // the block is never mandatory.
            Donnees.RubriqueGroupe ancetre = rubrique.FindAncetre("S30.G01.00");
            if (ancetre == null)
            {
                return false;
            }

            // Mandatory as soon as any descendant S47.G05.05 group exists under that S30.G01.00
            // ancestor.
            return ancetre.ExistsGroupeDescendant("S47.G05.05", message, rubriquesFiltrees, action);
        }
    }
}
