namespace AlteTra.CalculsDADSU.Cahier
{
    using Main;
    using Donnees;

    [System.Serializable]
    public class S65_G55_05_074 : SxxDonnee
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S65_G55_05_074(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }
        #endregion

        #region Valeur numérique spécifique
        /// <summary>
        /// Valide la valeur d'une rubrique numérique en fonction de règles spécifiques
        /// </summary>
        /// <param name="valeur">Valeur</param>
        /// <param name="rubriqueErreur">RubriqueErreur</param>
        /// <param name="rubrique">Rubrique</param>
        /// <param name="message">Message</param>
        /// <returns>Validité de la valeur numérique</returns>
        protected override bool ValideNumeriqueSpecifique(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message)
        {
            // Enforces an inclusive range of 0 to 360 on the numeric value.
            long result;
            // A value that does not parse is not rejected here; other numeric checks are left to
            // handle it.
            if (long.TryParse(valeur, out result))
            {
                if (result < 0L || result > 360L)
                {
                    // The bounds 0 and 360 are passed to the message and must match the test
                    // above.
                    rubriqueErreur = new RubriqueErreur(rubrique, null, DADSUMessages.CodeErreurNumeriqueIntervalInvalide, DADSUMessages.NumeriqueIntervalInvalide, 0, 360);
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}
