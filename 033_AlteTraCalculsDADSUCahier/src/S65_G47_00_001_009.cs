using System;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// TOT01_TOT017D9.
    /// </summary>
    [Serializable]
    public class S65_G47_00_001_009 : SxxDonnee
    {
        /// <summary>
        /// Instanciation de S65_G47_00_001_009.
        /// </summary>
        /// <param name="parent">Le groupe parent dans l'arbre des rubriques.</param>
        /// <param name="element">L'élément dans le document xml construit à partir du fichier XML.</param>
        public S65_G47_00_001_009(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
            // Without this registration the base class would never run CCH11 for this field.
            Controles.Add(new CCH11(this));
        }

        /// <summary>
        /// Obligatoire que si une occurrence de S40.G15.10.013.002 est égale à 02 ou 03.
        /// </summary>
        protected override bool EstObligatoireConditionnel(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, System.Collections.Generic.List<Donnees.RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            // The search is anchored on the S30.G01.00 group; if none is found, the result is
            // false.
            Donnees.RubriqueGroupe ancetre = rubrique.FindAncetre("S30.G01.00");
            if (ancetre != null)
            {
                // Keeps S40.G01.00 groups that include an S47.G05.05 subgroup, honouring
                // rubriquesFiltrees and action.
                System.Collections.Generic.List<Donnees.RubriqueGroupe> groupes = ancetre.FindGroupesDescendantsContenantSousGroupe("S40.G01.00", "S47.G05.05", message, rubriquesFiltrees, action);
                foreach (Donnees.RubriqueGroupe groupe_S40_G01_00 in groupes)
                {
                    string valeurS40_015002 = groupe_S40_G01_00.FindValeurDonneeDescendant_AsString("S40.G15.10.013.002", message, rubriquesFiltrees, action);

                    // Exact comparison with "02" and "03"; other spellings and null fail, and the
                    // first match returns at once.
                    if (valeurS40_015002 == "02" || valeurS40_015002 == "03")
                    {
                        return true;
                    }
                }
            }
            // Result when no qualifying group carries either code.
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
            /// An empty value passes straight through; only a filled value is confronted with the
            /// S40 groups.
            /// </summary>
            protected override bool Validation(string valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur))
                {
                    Donnees.RubriqueGroupe ancetre = rubrique.FindAncetre("S30.G01.00");
                    if (ancetre != null)
                    {
                        // Uses a filter list built by InitRubriquesFiltrees(rubrique), then the
                        // same group search as above.
                        System.Collections.Generic.List<Donnees.RubriqueGroupe> groupesS40_G01_00 = ancetre.FindGroupesDescendantsContenantSousGroupe("S40.G01.00", "S47.G05.05", message, InitRubriquesFiltrees(rubrique), action);
                        // No qualifying group means no contradiction is possible, so the value is
                        // accepted.
                        if (groupesS40_G01_00.Count > 0)
                        {
                            foreach (Donnees.RubriqueGroupe groupe_S40_G01_00 in groupesS40_G01_00)
                            {
                                string valeurS40_015002 = groupe_S40_G01_00.FindValeurDonneeDescendant_AsString("S40.G15.10.013.002", message, InitRubriquesFiltrees(rubrique), action);

                                // For example, codes "02" in the first group and "01" in the
                                // second return true on the first group.
                                if (valeurS40_015002 == "02" || valeurS40_015002 == "03")
                                {
                                    return true;
                                }
                            }

                            // Reached only when groups exist and none is coded "02" or "03"; the
                            // error record is handed back through the ref parameter.
                            rubriqueErreur = CreateRubriqueErreur(rubrique);

                            return false;
                        }
                    }
                }

                // Covers an empty value and a missing S30.G01.00 ancestor.
                return true;
            }
        }
    }
}
