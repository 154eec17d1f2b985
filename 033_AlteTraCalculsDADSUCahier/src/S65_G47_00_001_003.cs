using System;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// TOT01_TOT017D3.
    /// </summary>
    [Serializable]
    public class S65_G47_00_001_003 : SxxDonnee
    {
        /// <summary>
        /// Instanciation de S65_G47_00_001_003.
        /// </summary>
        /// <param name="parent">Le groupe parent dans l'arbre des rubriques.</param>
        /// <param name="element">L'élément dans le document xml construit à partir du fichier XML.</param>
        public S65_G47_00_001_003(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
            // Registering CCH11 here is what makes the base class include it when this field is
            // validated.
            Controles.Add(new CCH11(this));
        }

        /// <summary>
        /// Obligatoire que si une occurrence de S40.G15.10.013.002 est égale à 02 ou 03.
        /// </summary>
        protected override bool EstObligatoireConditionnel(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, System.Collections.Generic.List<Donnees.RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            // No S30.G01.00 ancestor means the field is never mandatory.
            Donnees.RubriqueGroupe ancetre = rubrique.FindAncetre("S30.G01.00");
            if (ancetre != null)
            {
                // Restricts the search to S40.G01.00 groups that contain an S47.G05.05 subgroup,
                // using the caller's filter list and action.
                System.Collections.Generic.List<Donnees.RubriqueGroupe> groupes = ancetre.FindGroupesDescendantsContenantSousGroupe("S40.G01.00", "S47.G05.05", message, rubriquesFiltrees, action);
                foreach (Donnees.RubriqueGroupe groupe_S40_G01_00 in groupes)
                {
                    string valeurS40_015002 = groupe_S40_G01_00.FindValeurDonneeDescendant_AsString("S40.G15.10.013.002", message, rubriquesFiltrees, action);

                    // The comparison is an exact string match, so "2", "002" or a null value do
                    // not qualify. The first group with "02" or "03" ends the search.
                    if (valeurS40_015002 == "02" || valeurS40_015002 == "03")
                    {
                        return true;
                    }
                }
            }
            // Reached when no group has code "02" or "03", including when there are no groups at
            // all.
            return false;
        }

        /// <summary>
        /// CCH11.
        /// </summary>
        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

            internal override int Gravite { get { return 1; } }

            protected override int Indice { get { return 1; } }

            /// <summary>
            /// The check applies only to a non-empty value; an absent field is handled by the
            /// mandatory rule instead.
            /// </summary>
            protected override bool Validation(string valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur))
                {
                    Donnees.RubriqueGroupe ancetre = rubrique.FindAncetre("S30.G01.00");
                    if (ancetre != null)
                    {
                        // Filters are rebuilt from InitRubriquesFiltrees(rubrique) rather than
                        // received as a parameter.
                        System.Collections.Generic.List<Donnees.RubriqueGroupe> groupesS40_G01_00 = ancetre.FindGroupesDescendantsContenantSousGroupe("S40.G01.00", "S47.G05.05", message, InitRubriquesFiltrees(rubrique), action);
                        // When no S40.G01.00 group with S47.G05.05 exists, the value stands
                        // unchallenged.
                        if (groupesS40_G01_00.Count > 0)
                        {
                            foreach (Donnees.RubriqueGroupe groupe_S40_G01_00 in groupesS40_G01_00)
                            {
                                string valeurS40_015002 = groupe_S40_G01_00.FindValeurDonneeDescendant_AsString("S40.G15.10.013.002", message, InitRubriquesFiltrees(rubrique), action);

                                // For example, with groups coded "01" then "03", the second group
                                // ends the loop and the value is accepted.
                                if (valeurS40_015002 == "02" || valeurS40_015002 == "03")
                                {
                                    return true;
                                }
                            }

                            // All groups were read and none had "02" or "03", for example only
                            // "01" codes. An error record for this field goes back through
                            // rubriqueErreur.
                            rubriqueErreur = CreateRubriqueErreur(rubrique);

                            return false;
                        }
                    }
                }

                // Also returned for an empty value or a missing S30.G01.00 ancestor.
                return true;
            }
        }
    }
}
