using System;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// TOT01_TOT017_R202L01.
    /// </summary>
    [Serializable]
    public class S65_G47_60_002_001 : SxxDonneeIdentiteNom
    {
        /// <summary>
        /// Instanciation de S65_G47_60_002_001.
        /// </summary>
        /// <param name="parent">Le groupe parent dans l'arbre des rubriques.</param>
        /// <param name="element">L'élément dans le document xml construit à partir du fichier XML.</param>
        public S65_G47_60_002_001(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element, true, true)
        {
        }

        /// <summary>
        /// Obligatoire que si TOT01_TOT017_R202L02 ou TOT01_TOT017_RA01 présents sans avoir TOT01_TOT017_RA03 et TOT01_TOT017_RA04 et TOT01_TOT017_RA05.
        /// </summary>
        protected override bool EstObligatoireConditionnel(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, System.Collections.Generic.List<Donnees.RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            // Siblings are searched from the direct parent, so the rule only looks within the same
            // S65.G47.60 occurrence.
            Donnees.RubriqueGroupe ancetre = rubrique.Parent;
            // The cast assumes this rubric is a data item; the field's own value counts toward the
            // presence condition.
            string valeur002 = ((Donnees.RubriqueDonnee)rubrique).Valeur;
            string valeurS65_G47_60_002_002 = ancetre.FindValeurDonneeDescendant_AsString("S65.G47.60.002.002", message, rubriquesFiltrees, action);
            string valeurS65_G47_60_003_001 = ancetre.FindValeurDonneeDescendant_AsString("S65.G47.60.003.001", message, rubriquesFiltrees, action);
            string valeurS65_G47_60_003_002 = ancetre.FindValeurDonneeDescendant_AsString("S65.G47.60.003.002", message, rubriquesFiltrees, action);
            string valeurS65_G47_60_003_003 = ancetre.FindValeurDonneeDescendant_AsString("S65.G47.60.003.003", message, rubriquesFiltrees, action);


            // Valeur unique car contrôle de présence de donnée
            if ((!string.IsNullOrEmpty(valeur002) || !string.IsNullOrEmpty(valeurS65_G47_60_002_002)) &&
                (string.IsNullOrEmpty(valeurS65_G47_60_003_003) && string.IsNullOrEmpty(valeurS65_G47_60_003_001) && string.IsNullOrEmpty(valeurS65_G47_60_003_002)))
            {
                // Mandatory when a name part is present and all three S65.G47.60.003 fields are
                // empty; any one of those fields being filled lifts the obligation.
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
