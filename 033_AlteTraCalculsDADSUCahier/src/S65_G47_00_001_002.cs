/*
 * Defines a data field of the S65.G47.00 block whose requirement and check both depend on S40
 * groups under the enclosing S30.G01.00 group. EstObligatoireConditionnel and the nested CCH11
 * control run the same search. They look for S40.G01.00 groups that hold an S47.G05.05 subgroup,
 * then read each group's S40.G10.10.006 value. The first method decides whether the field must be
 * present. CCH11, registered in the constructor, rejects a value given here when such groups exist
 * but none of them fills S40.G10.10.006.
 */
using System;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// TOT01_TOT017D2.
    /// </summary>
    [Serializable]
    public class S65_G47_00_001_002 : SxxDonnee
    {
        /// <summary>
        /// Instanciation de S65_G47_00_001_002.
        /// </summary>
        /// <param name="parent">Le groupe parent dans l'arbre des rubriques.</param>
        /// <param name="element">L'élément dans le document xml construit à partir du fichier XML.</param>
        public S65_G47_00_001_002(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
            // Adding CCH11 to Controles is what lets the base class run it on this field; without
            // this line the check is never applied.
            Controles.Add(new CCH11(this));
        }

        /// <summary>
        /// Obligatoire que si une occurrence de S40.G10.10.006 est renseignée.
        /// </summary>
        protected override bool EstObligatoireConditionnel(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, System.Collections.Generic.List<Donnees.RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            // Walks up from this field to the S30.G01.00 group; without one the field is not
            // mandatory.
            Donnees.RubriqueGroupe ancetre = rubrique.FindAncetre("S30.G01.00");
            if (ancetre != null)
            {
                // Only S40.G01.00 groups that contain an S47.G05.05 subgroup are kept, filtered by
                // the given rubriquesFiltrees and action.
                System.Collections.Generic.List<Donnees.RubriqueGroupe> groupes = ancetre.FindGroupesDescendantsContenantSousGroupe("S40.G01.00", "S47.G05.05", message, rubriquesFiltrees, action);
                foreach (Donnees.RubriqueGroupe groupe_S40_G01_00 in groupes)
                {
                    // One filled occurrence is enough, so the loop stops at the first group with a
                    // value; null and empty both count as absent.
                    if (!string.IsNullOrEmpty(groupe_S40_G01_00.FindValeurDonneeDescendant_AsString("S40.G10.10.006", message, rubriquesFiltrees, action)))
                    {
                        return true;
                    }
                }
            }
            // Reached when there is no ancestor, no qualifying group, or no group with
            // S40.G10.10.006 filled.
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
            /// An empty value always passes, because the rule only judges a value that was actually
            /// entered.
            /// </summary>
            protected override bool Validation(string valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur))
                {
                    Donnees.RubriqueGroupe ancetre = rubrique.FindAncetre("S30.G01.00");
                    if (ancetre != null)
                    {
                        // The search matches EstObligatoireConditionnel, but the filter list comes
                        // from InitRubriquesFiltrees(rubrique) instead of a caller-supplied list.
                        System.Collections.Generic.List<Donnees.RubriqueGroupe> groupesS40_G01_00 = ancetre.FindGroupesDescendantsContenantSousGroupe("S40.G01.00", "S47.G05.05", message, InitRubriquesFiltrees(rubrique), action);
                        // If no qualifying group exists the value is accepted, since there is
                        // nothing to compare it with.
                        if (groupesS40_G01_00.Count > 0)
                        {
                            foreach (Donnees.RubriqueGroupe groupe_S40_G01_00 in groupesS40_G01_00)
                            {
                                if (!string.IsNullOrEmpty(groupe_S40_G01_00.FindValeurDonneeDescendant_AsString("S40.G10.10.006", message, InitRubriquesFiltrees(rubrique), action)))
                                {
                                    return true;
                                }
                            }

                            // Every group was read and none had S40.G10.10.006. For example, with
                            // two groups whose values are both empty, the error record is built
                            // and passed back through the ref parameter.
                            rubriqueErreur = CreateRubriqueErreur(rubrique);

                            return false;
                        }
                    }
                }

                // Also the result when the value is empty or no S30.G01.00 ancestor is found.
                return true;
            }
        }
    }
}
