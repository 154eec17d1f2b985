using System;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// TOT01_TOT017_A9.
    /// </summary>
    [Serializable]
    public class S65_G47_00_009_001 : SxxDonnee
    {
        /// <summary>
        /// Instanciation de S65_G47_00_009_001.
        /// </summary>
        /// <param name="parent">Le groupe parent dans l'arbre des rubriques.</param>
        /// <param name="element">L'élément dans le document xml construit à partir du fichier XML.</param>
        public S65_G47_00_009_001(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
            // The three controls are registered together; each one decides from the version
            // whether it applies.
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH12(this));
            Controles.Add(new CCH13(this));
        }

        /// <summary>
        /// Obligatoire que si une occurrence de S40.G15.10.013.002 est égale à 02 ou 03.
        /// </summary>
        protected override bool EstObligatoireConditionnel(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, System.Collections.Generic.List<Donnees.RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            // The mandatory rule has nothing to anchor on without an S30.G01.00 ancestor and then
            // returns false.
            Donnees.RubriqueGroupe ancetre = rubrique.FindAncetre("S30.G01.00");
            if (ancetre != null)
            {
                // Only S40.G01.00 groups holding an S47.G05.05 subgroup are examined.
                System.Collections.Generic.List<Donnees.RubriqueGroupe> groupes = ancetre.FindGroupesDescendantsContenantSousGroupe("S40.G01.00", "S47.G05.05", message, rubriquesFiltrees, action);
                foreach (Donnees.RubriqueGroupe groupe_S40_G01_00 in groupes)
                {
                    string valeurS40_015002 = groupe_S40_G01_00.FindValeurDonneeDescendant_AsString("S40.G15.10.013.002", message, rubriquesFiltrees, action);

                    // Either code in any one group makes the field mandatory; the match is an
                    // exact string comparison.
                    if (valeurS40_015002 == "02" || valeurS40_015002 == "03")
                    {
                        return true;
                    }
                }
            }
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
            /// Applies only to versions numerically below V01S08; later versions accept any value.
            /// </summary>
            protected override bool Validation(string valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if ((short)rubrique.Dadsu.Version >= (short)Version.V01S08)
                {
                    return true;
                }
                // A value that converts to null skips the comparison and passes.
                decimal? valeurDecimal = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                if (valeurDecimal != null)
                {
                    decimal? baseRetenue = rubrique.FindValeurDonneeSoeur_AsDecimal("S65.G47.00.002.001", message, InitRubriquesFiltrees(rubrique), action);
                    if (baseRetenue != null)
                    {
                        // The value must be strictly greater than the sibling. For example, 100
                        // against 100 or 80 against 100 is rejected, while 150 against 100 passes.
                        if (valeurDecimal <= baseRetenue)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);

                            return false;
                        }
                    }
                }

                return true;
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
            /// Same version gate as CCH11: it runs only below V01S08.
            /// </summary>
            protected override bool Validation(string valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if ((short)rubrique.Dadsu.Version >= (short)Version.V01S08)
                {
                    return true;
                }

                // Only a filled value is checked; empty passes.
                if (!string.IsNullOrEmpty(valeur))
                {
                    Donnees.RubriqueGroupe ancetre = rubrique.FindAncetre("S30.G01.00");
                    if (ancetre != null)
                    {
                        // Gathers S40.G01.00 groups containing S47.G05.05 using
                        // InitRubriquesFiltrees(rubrique). With none found, the value is accepted.
                        System.Collections.Generic.List<Donnees.RubriqueGroupe> groupesS40_G01_00 = ancetre.FindGroupesDescendantsContenantSousGroupe("S40.G01.00", "S47.G05.05", message, InitRubriquesFiltrees(rubrique), action);
                        if (groupesS40_G01_00.Count > 0)
                        {
                            foreach (Donnees.RubriqueGroupe groupe_S40_G01_00 in groupesS40_G01_00)
                            {
                                string valeurS40_015002 = groupe_S40_G01_00.FindValeurDonneeDescendant_AsString("S40.G15.10.013.002", message, InitRubriquesFiltrees(rubrique), action);

                                // One group coded "02" or "03" is enough to accept the value.
                                if (valeurS40_015002 == "02" || valeurS40_015002 == "03")
                                {
                                    return true;
                                }
                            }

                            // Groups exist but none has "02" or "03", so an error is raised under
                            // Indice 2.
                            rubriqueErreur = CreateRubriqueErreur(rubrique);

                            return false;
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// CCH13.
        /// </summary>
        [Serializable]
        private class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

            internal override int Gravite { get { return 1; } }

            protected override int Indice { get { return 3; } }

            /// <summary>
            /// The gate is the reverse of CCH12's: it is skipped for versions up to V01S07 and runs
            /// above them.
            /// </summary>
            protected override bool Validation(string valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if ((short)rubrique.Dadsu.Version <= (short)Version.V01S07)
                {
                    return true;
                }

                // The body matches CCH12, so the same data yields the same verdict, reported under
                // Indice 3.
                if (!string.IsNullOrEmpty(valeur))
                {
                    Donnees.RubriqueGroupe ancetre = rubrique.FindAncetre("S30.G01.00");
                    if (ancetre != null)
                    {
                        System.Collections.Generic.List<Donnees.RubriqueGroupe> groupesS40_G01_00 = ancetre.FindGroupesDescendantsContenantSousGroupe("S40.G01.00", "S47.G05.05", message, InitRubriquesFiltrees(rubrique), action);
                        if (groupesS40_G01_00.Count > 0)
                        {
                            foreach (Donnees.RubriqueGroupe groupe_S40_G01_00 in groupesS40_G01_00)
                            {
                                string valeurS40_015002 = groupe_S40_G01_00.FindValeurDonneeDescendant_AsString("S40.G15.10.013.002", message, InitRubriquesFiltrees(rubrique), action);

                                // The search stops at the first group coded "02" or "03".
                                if (valeurS40_015002 == "02" || valeurS40_015002 == "03")
                                {
                                    return true;
                                }
                            }

                            // An error is reported when qualifying groups exist but carry neither
                            // code.
                            rubriqueErreur = CreateRubriqueErreur(rubrique);

                            return false;
                        }
                    }
                }

                return true;
            }
        }
    }
}
