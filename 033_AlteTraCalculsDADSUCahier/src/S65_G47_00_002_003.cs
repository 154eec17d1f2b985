using System;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// TOT01_TOT017_R3.
    /// </summary>
    [Serializable]
    public class S65_G47_00_002_003 : SxxDonnee
    {
        /// <summary>
        /// Instanciation de S65_G47_00_002_003.
        /// </summary>
        /// <param name="parent">Le groupe parent dans l'arbre des rubriques.</param>
        /// <param name="element">L'élément dans le document xml construit à partir du fichier XML.</param>
        public S65_G47_00_002_003(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Obligatoire que si une occurrence de S40.G28.20.001 est égale à 303, 304, 306, 307 ou 308.
        /// </summary>
        protected override bool EstObligatoireConditionnel(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, System.Collections.Generic.List<Donnees.RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            // No S30.G01.00 ancestor means no employee groups to search, so the field is not
            // mandatory.
            Donnees.RubriqueGroupe ancetre = rubrique.FindAncetre("S30.G01.00");
            if (ancetre == null)
            {
                return false;
            }

            // Mandatory if any S40.G01.00 group under the ancestor has S40.G28.20.001 equal to one
            // of these five codes; 302 and 305 are covered by separate fields.
            return ancetre.ExistsGroupeDescendantContenantValeurs("S40.G01.00", "S40.G28.20.001", new string[] { "303", "304", "306", "307", "308" }, message, rubriquesFiltrees, action);
        }
    }
}
