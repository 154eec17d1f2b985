namespace AlteTra.CalculsDADSU.Cahier
{
    using Main;
    using Donnees;

    /// <summary>
    /// Item allowed only if some S40 period pays components of subjection 061 or 062 under contract
    /// nature 43 with affiliation 01.
    /// </summary>
    [System.Serializable]
    public class S65_G62_05_001 : SxxDonnee
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S65_G62_05_001(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CCH11(this));
        }
        #endregion

        #region Contrôles
        /// <summary>
        /// Classe qui correspond au contrôle CCH-11 du cahier technique
        /// </summary>
        [System.Serializable]
        private class CCH11 : SxxControleDonnee
        {
            #region Constructeur(s)
            /// <summary>
            /// Constructeur
            /// </summary>
            /// <param name="rubrique">Rubrique à laquelle s'applique le contrôle</param>
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }
            #endregion

            #region Propriétés
            /// <summary>
            /// Type de contrôle
            /// </summary>
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            /// <summary>
            /// Gravité
            /// </summary>
            internal override int Gravite
            {
                get { return 1; }
            }

            /// <summary>
            /// Indice du type de contrôle
            /// </summary>
            protected override int Indice
            {
                get { return 1; }
            }
            #endregion

            #region Validation
            /// <summary>
            /// Validation de la valeur d'une rubrique
            /// </summary>
            /// <param name="valeur">Valeur à valider</param>
            /// <param name="rubriqueErreur">Rubrique erreur si la validation est fausse</param>
            /// <param name="rubrique">Rubrique à valider</param>
            /// <param name="message">Message</param>
            /// <param name="action">Action</param>
            /// <param name="pourEclatement">Pour éclatement ?</param>
            /// <returns>Règles respectées ?</returns>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action,
                bool pourEclatement)
            {
                // An empty value is always accepted, so the conditions below only restrict filled
                // values.
                if (string.IsNullOrEmpty(valeur))
                {
                    return true;
                }
                // S30 - S65	Modalités de traitement personnalisées, informations sur le versant individuel
                RubriqueGroupe groupeAncetre = rubrique.FindAncetre("S30.G01.00");
                if (groupeAncetre != null)
                {
                    // S40 - S65	Modalités de traitement personnalisées, informations sur le versant individuel sur les périodes d'emploi salarié
                    // S40.G01.00 - S65	Modalités de traitement personnalisées - Informations sur les périodes d'emploi salarié
                    // S40.G10.10 - S65	Modalités de traitement personnalisées - Informations sur les périodes - Niveau versement
                    // S40.G10.10.002 - S65	Primes et indemnités à caractère exceptionnel ou régulier
                    // S40.G10.10.002.002 - S65	Primes et indemnités à caractère exceptionnel ou régulier - Assujettissement des composantes de rémunération
                    System.Collections.Generic.List<RubriqueGroupe> listGroupe = groupeAncetre.FindGroupesDescendantsContenantValeurs("S40.G01.00", "S40.G10.10.002.002", new string[] { "061", "062" }, message, InitRubriquesFiltrees(rubrique), action);
                    // One qualifying S40 group is enough to accept the value.
                    foreach (RubriqueGroupe grp in listGroupe)
                    {
                        // S40.G10.00 - S65	Informations sur l'employeur de la période d'emploi - Versant individuel
                        // S40.G10.00.005 - S65	Nature de contrat de l'employeur de la période
                        if (grp.FindValeurDonneeDescendant_AsString(CSUtil.CHEMIN_CAHIER_ROUBRIQUE_S40_G10_00_005, message, InitRubriquesFiltrees(rubrique), action) == "43")
                        {
                            // S40.G10.10.012 - S65	Travailleur affilié au Régime Général de Sécurité Sociale pour la période d'emploi
                            // S40.G10.10.012.001 - S65	Affiliation du travailleur
                            if (grp.FindValeurDonneeDescendant_AsString(CSUtil.CHEMIN_CAHIER_ROUBRIQUE_S40_G10_10_012_001, message, InitRubriquesFiltrees(rubrique), action) == "01")
                            {
                                return true;
                            }
                        }
                    }
                }
                // Also reached with no S30 ancestor, so a filled value outside an individual
                // section is rejected.
                rubriqueErreur = CreateRubriqueErreur(rubrique);
                return false;
            }
            #endregion
        }
        #endregion
    }
}
