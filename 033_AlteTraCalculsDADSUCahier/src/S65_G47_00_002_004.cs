using System;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// TOT01_TOT017_R4.
    /// </summary>
    [Serializable]
    public class S65_G47_00_002_004 : SxxDonnee
    {
        /// <summary>
        /// Instanciation de S65_G47_00_002_004.
        /// </summary>
        /// <param name="parent">Le groupe parent dans l'arbre des rubriques.</param>
        /// <param name="element">L'élément dans le document xml construit à partir du fichier XML.</param>
        public S65_G47_00_002_004(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Obligatoire que si une occurrence de S40.G28.20.001 est égale à 305.
        /// </summary>
        protected override bool EstObligatoireConditionnel(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, System.Collections.Generic.List<Donnees.RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            // No S30.G01.00 ancestor means the field is never mandatory.
            Donnees.RubriqueGroupe ancetre = rubrique.FindAncetre("S30.G01.00");
            if (ancetre == null)
            {
                return false;
            }

            // Only code 305 triggers this field; the 303–308 range minus 305 is handled by the R3
            // field.
            return ancetre.ExistsGroupeDescendantContenantValeur("S40.G01.00", "S40.G28.20.001", "305", message, rubriquesFiltrees, action);
        }
    }
}
