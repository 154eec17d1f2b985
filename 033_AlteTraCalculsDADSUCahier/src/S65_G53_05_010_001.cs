namespace AlteTra.CalculsDADSU.Cahier
{
    using Main;
    using Donnees;

    /// <summary>
    /// Gross income item whose control requires its sign to match the sibling amount 009.001.
    /// </summary>
    [System.Serializable]
    public class S65_G53_05_010_001 : SxxDonnee
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S65_G53_05_010_001(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
            // Registers the sign-consistency control.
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
                // S20 - S65	Modalités de traitement personnalisées, informations entreprise
                RubriqueGroupe groupeAncetre = rubrique.FindAncetre("S20.G01.00");
                // Outside an S20 enterprise section, the control passes.
                if (groupeAncetre != null)
                {
                    // S20.004.002	Nature de l'entreprise
                    string natureEntreprise = groupeAncetre.FindValeurDonneeDescendant_AsString(CSUtil.CHEMIN_CAHIER_ROUBRIQUE_S20_G01_00_004_002, message, InitRubriquesFiltrees(rubrique), action);
                    // The check applies only for enterprise natures 51, 52 and 59; any other
                    // nature, or a missing one, passes.
                    if (natureEntreprise == "51" || natureEntreprise == "52" || natureEntreprise == "59")
                    {
                        // A value that does not parse gives null, and the check is then skipped.
                        decimal? salaireBrutBase = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                        // S65.G53.05.009.001	Revenu brut catégoriel - Montant
                        decimal? montant = rubrique.FindValeurDonneeSoeur_AsDecimal("S65.G53.05.009.001", message, InitRubriquesFiltrees(rubrique), action);
                        // Both values are needed; if either is missing, the control passes.
                        if (montant.HasValue && salaireBrutBase.HasValue)
                        {
                            // Fails only when the signs are strictly opposite. Zero on either side
                            // always passes, for example amount 0 with base -5.
                            if ((montant.Value > 0 && salaireBrutBase < 0) || (montant.Value < 0 && salaireBrutBase > 0))
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            #endregion
        }
        #endregion
    }
}
