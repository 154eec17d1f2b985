using System;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// TOT01_TOT017_R202L02.
    /// </summary>
    [Serializable]
    public class S65_G47_60_002_002 : SxxDonneeIdentitePrenom
    {
        /// <summary>
        /// Instanciation de S65_G47_60_002_002.
        /// </summary>
        /// <param name="parent">Le groupe parent dans l'arbre des rubriques.</param>
        /// <param name="element">L'élément dans le document xml construit à partir du fichier XML.</param>
        public S65_G47_60_002_002(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
            // CCH12 runs only because it is added to Controles here.
            Controles.Add(new CCH12(this));
        }

        /// <summary>
        /// Obligatoire que si TOT01_TOT017R202L01 ou TOT01_TOT017_RA01 présents sans avoir TOT01_TOT017_RA03 et TOT01_TOT017_RA04 et TOT01_TOT017_RA05.
        /// </summary>
        protected override bool EstObligatoireConditionnel(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, System.Collections.Generic.List<Donnees.RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            // Values are looked up under the direct parent group, not under a wider ancestor.
            Donnees.RubriqueGroupe ancetre = rubrique.Parent;
            string valeurS65_G47_60_002_001 = ancetre.FindValeurDonneeDescendant_AsString("S65.G47.60.002.001", message, rubriquesFiltrees, action);
            // This field's own value is read through a cast to RubriqueDonnee and counts toward
            // the condition.
            string valeur002 = ((Donnees.RubriqueDonnee)rubrique).Valeur;
            string valeurS65_G47_60_003_001 = ancetre.FindValeurDonneeDescendant_AsString("S65.G47.60.003.001", message, rubriquesFiltrees, action);
            string valeurS65_G47_60_003_002 = ancetre.FindValeurDonneeDescendant_AsString("S65.G47.60.003.002", message, rubriquesFiltrees, action);
            string valeurS65_G47_60_003_003 = ancetre.FindValeurDonneeDescendant_AsString("S65.G47.60.003.003", message, rubriquesFiltrees, action);


            // Valeur unique car contrôle de présence de donnée
            if ((!string.IsNullOrEmpty(valeurS65_G47_60_002_001) || !string.IsNullOrEmpty(valeur002)) &&
                (string.IsNullOrEmpty(valeurS65_G47_60_003_003) && string.IsNullOrEmpty(valeurS65_G47_60_003_001) && string.IsNullOrEmpty(valeurS65_G47_60_003_002)))
            {
                // For example, name "A" with all 003 fields empty makes the first name mandatory.
                return true;
            }
            else
            {
                // False when neither a name nor a first name is present, or when any 003 field is
                // filled.
                return false;
            }
        }

        /// <summary>
        /// CCH12.
        /// </summary>
        [Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

            internal override int Gravite { get { return 1; } }

            protected override int Indice { get { return 2; } }

            /// <summary>
            /// The incoming value stands for this field, so the check can run even before it is
            /// stored.
            /// </summary>
            protected override bool Validation(string valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                Donnees.RubriqueGroupe ancetre = rubrique.Parent;
                // Each lookup rebuilds its filter list with InitRubriquesFiltrees(rubrique).
                string valeurS65_G47_60_002_001 = ancetre.FindValeurDonneeDescendant_AsString("S65.G47.60.002.001", message, InitRubriquesFiltrees(rubrique), action);
                string valeur002 = valeur;
                string valeurS65_G47_60_003_001 = ancetre.FindValeurDonneeDescendant_AsString("S65.G47.60.003.001", message, InitRubriquesFiltrees(rubrique), action);
                string valeurS65_G47_60_003_002 = ancetre.FindValeurDonneeDescendant_AsString("S65.G47.60.003.002", message, InitRubriquesFiltrees(rubrique), action);
                string valeurS65_G47_60_003_003 = ancetre.FindValeurDonneeDescendant_AsString("S65.G47.60.003.003", message, InitRubriquesFiltrees(rubrique), action);


                // Valeur unique car contrôle de présence de donnée
                if ((!string.IsNullOrEmpty(valeurS65_G47_60_002_001) || !string.IsNullOrEmpty(valeur002)) &&
                    (!string.IsNullOrEmpty(valeurS65_G47_60_003_003) || !string.IsNullOrEmpty(valeurS65_G47_60_003_001) || !string.IsNullOrEmpty(valeurS65_G47_60_003_002)))
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);

                    return false;
                }
                else
                {
                    // Accepted when no name or first name is present, or when all three 003 fields
                    // are empty.
                    return true;
                }
            }
        }
    }
}
