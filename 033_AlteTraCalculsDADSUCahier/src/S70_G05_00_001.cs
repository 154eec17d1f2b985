namespace AlteTra.CalculsDADSU.Cahier
{
    using Main;
    using Donnees;
    using Fiches;

    /// <summary>
    /// Identifier item that must match exactly one S80 establishment and is stored on its group
    /// when it changes.
    /// </summary>
    [System.Serializable]
    public class S70_G05_00_001 : SxxDonnee
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S70_G05_00_001(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new S80_G01_00_001_002_CCH13(this));
        }
        #endregion

        #region Traitement des valeurs
        /// <summary>
        /// Appelé quand la valeur de la rubrique a changée
        /// </summary>
        /// <param name="rubrique">Rubrique</param>
        /// <param name="oldValeur">Ancienne valeur</param>
        /// <param name="newValeur">Nouvelle valeur</param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Stores the new value on the enclosing S70.G05.00 group; without that ancestor
            // nothing is stored.
            RubriqueGroupe groupe = rubrique.FindAncetre("S70.G05.00");
            if (groupe != null)
            {
                groupe.MemoriseValeur(rubrique);
            }
        }
        #endregion

        #region CCH-13
        /// <summary>
        /// Classe qui correspond au CCH-13 du cahier technique
        /// </summary>
        [System.Serializable]
        private class S80_G01_00_001_002_CCH13 : SxxControleDonnee
        {
            #region Constructeur(s)
            /// <summary>
            /// Constructeur
            /// </summary>
            /// <param name="rubrique">Rubrique à laquelle s'applique le contrôle</param>
            internal S80_G01_00_001_002_CCH13(SxxDonnee rubrique)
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
                // Index 3, so the control is reported under the code CCH-13.
                get { return 3; }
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
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // An empty value is not checked.
                if (!string.IsNullOrEmpty(valeur))
                {
                    RubriqueGroupe groupeS20 = rubrique.FindAncetre("S20.G01.00");
                    if (groupeS20 != null)
                    {
                        // S80.G01.00 Établissement versant les honoraires
                        var groupesS80 = groupeS20.FindGroupesDescendantsContenantValeur(CSUtil.CHEMIN_CAHIER_GROUPE_S80_G01_00, CSUtil.CHEMIN_CAHIER_ROUBRIQUE_S80_G01_00_001_002, valeur, message, InitRubriquesFiltrees(rubrique), action);
                        // Zero matches, or more than one, fails; the reference must point to a
                        // single S80 establishment.
                        if (groupesS80 == null || groupesS80.Count != 1)
                        {
                            // The error is reported under the S80 item's code and not under this
                            // item's own.
                            rubriqueErreur = CreateRubriqueErreur(rubrique, "S80.G01.00.001.002.CCH-13", null);
                            return false;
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
