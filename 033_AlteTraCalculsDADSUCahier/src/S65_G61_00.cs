namespace AlteTra.CalculsDADSU.Cahier
{
    using Main;
    using Donnees;

    /// <summary>
    /// Group present only when an S40 contract break carries portability code 134 in item 018.002
    /// or 018.004.
    /// </summary>
    [System.Serializable]
    public class S65_G61_00 : SxxGroupe
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S65_G61_00(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }
        #endregion

        #region dans le message ?
        /// <summary>
        /// La présence du groupe est conditionnée par l'existence d'une (ou plusieurs) occurrence(s) de ce groupe dans le message
        /// </summary>
        /// <param name="rubrique">Rubrique à tester</param>
        /// <param name="message">Message</param>
        /// <param name="rubriquesFiltrees">Rubriques à ne pas tester s''il y a un ancêtre dans cette liste</param>
        /// <param name="action">Action</param>
        /// <param name="pourEclatement">Pour éclatement ?</param>
        /// <returns>La donnée est-elle dans le message ?</returns>
        protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, System.Collections.Generic.List<RubriqueBase> rubriquesFiltrees,
             Action action, bool pourEclatement)
        {
            // S30 - S65	Modalités de traitement personnalisées, informations sur le versant individuel
            RubriqueGroupe groupeAncetre = rubrique.FindAncetre("S30.G01.00");
            if (groupeAncetre != null)
            {
                // S40 - S65	Modalités de traitement personnalisées, informations sur le versant individuel sur les périodes d'emploi salarié
                // S40.G01.00 - S65	Modalités de traitement personnalisées - Informations sur les périodes d'emploi salarié
                // S40.G20.00 - S65	Rupture du contrat de travail
                // S40.G20.00.018.002	Complément pour la portabilité des droits issus du contrat de travail - Code du complément pour la portabilité des droits
                if (groupeAncetre.ExistsGroupeDescendantContenantValeur("S40.G01.00", "S40.G20.00.018.002", "134", message, rubriquesFiltrees, action))
                {
                    return true;
                }
                // Second position for the same code; either position alone is enough.
                if (groupeAncetre.ExistsGroupeDescendantContenantValeur("S40.G01.00", "S40.G20.00.018.004", "134", message, rubriquesFiltrees, action))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
