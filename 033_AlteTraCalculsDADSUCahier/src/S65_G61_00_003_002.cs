namespace AlteTra.CalculsDADSU.Cahier
{
    using Main;
    using Donnees;

    /// <summary>
    /// End date item that must not come before the sibling start date 003.001.
    /// </summary>
    [System.Serializable]
    public class S65_G61_00_003_002 : SxxDonnee
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S65_G61_00_003_002(SxxGroupe parent, System.Xml.XmlElement element)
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
                System.DateTime? dateFinRattachement = DADSUDateHelper.StringToNullableDateTime(valeur);
                // An end date that is empty or unparsable passes.
                if (dateFinRattachement.HasValue)
                {
                    // S65.G61.00.003.001
                    System.DateTime? dateDebutRattachement = rubrique.FindValeurDonneeSoeur_AsDateTime(CSUtil.CHEMIN_CAHIER_ROUBRIQUE_S65_G61_00_003_001, out RubriqueDonnee rubDonnee, message, InitRubriquesFiltrees(rubrique), action);
                    // An equal start and end date is accepted; a missing start date skips the
                    // check.
                    if (dateDebutRattachement != null && dateFinRattachement < dateDebutRattachement)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
            #endregion
        }
        #endregion
    }
}
