namespace AlteTra.CalculsDADSU.Cahier
{
    using Main;
    using Donnees;

    /// <summary>
    /// Start date item, checked by year only against the declaration period and the attachment end
    /// date.
    /// </summary>
    [System.Serializable]
    public class S70_G05_00_002 : SxxDonnee
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S70_G05_00_002(SxxGroupe parent, System.Xml.XmlElement element)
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
            internal CCH11(SxxDonnee rubrique) : base(rubrique)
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
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                System.DateTime? dateDebut = DADSUDateHelper.StringToNullableDateTime(valeur);
                if (dateDebut.HasValue)
                {
                    // Without a linked declaration record, no date check is done.
                    Fiches.FDeclaration frattachement = rubrique.Dadsu.FindDeclaration(rubrique);
                    if (frattachement != null)
                    {
                        // Only years are compared: for example 2023-01-05 fails against a period
                        // ending in 2022, while 2022-12-31 passes.
                        if (dateDebut.Value.Year > rubrique.Dadsu.FinPeriode.Year)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                        System.DateTime? dateFinRattachement = DADSUDateHelper.StringToNullableDateTime(frattachement.DateFinRattachement);
                        if (dateFinRattachement.HasValue)
                        {
                            // Also by year only; a missing or unparsable end date skips this
                            // check.
                            if (dateDebut.Value.Year > dateFinRattachement.Value.Year)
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
