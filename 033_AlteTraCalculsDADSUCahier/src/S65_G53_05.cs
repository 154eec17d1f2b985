namespace AlteTra.CalculsDADSU.Cahier
{
    using Main;
    using Donnees;

    /// <summary>
    /// Group that is both present and mandatory exactly when the enclosing S30 individual section
    /// contains an S53 group.
    /// </summary>
    [System.Serializable]
    public class S65_G53_05 : SxxGroupe
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S65_G53_05(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }
        #endregion

        #region dans le message ?
        /// <summary>
        /// Teste si l'occurrence du groupe se trouve dans le message
        /// </summary>
        /// <param name="rubrique">Rubrique à tester</param>
        /// <param name="message">Message</param>
        /// <param name="rubriquesFiltrees">Rubriques à ne pas tester s''il y a un ancêtre dans cette liste</param>
        /// <param name="action">Action</param>
        /// <param name="pourEclatement">Pour éclatement ?</param>
        /// <returns>Le groupe se trouve-t-il dans le message ?</returns>
        private bool _estDansMessageEtObligatoire(RubriqueBase rubrique, MessageDADSU_Cahier message, System.Collections.Generic.List<RubriqueBase> rubriquesFiltrees,
            Action action, bool pourEclatement)
        {
            // S30 - S65	Modalités de traitement personnalisées, informations sur le versant individuel
            RubriqueGroupe groupeAncetre = rubrique.FindAncetre("S30.G01.00");
            // With no S30 ancestor, the group is neither present nor mandatory.
            if (groupeAncetre != null)
            {
                // S53 - S65 Gestionnaire(s) de mandat(s) et mandant(s)
                return groupeAncetre.ExistsGroupeDescendant("S53.G01.00", message, rubriquesFiltrees, action);
            }
            return false;
        }
        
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
            // Presence and obligation share one helper, so they can never disagree.
            return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
        }
        #endregion

        #region Condition d'obligation
        /// <summary>
        /// Condition d'obligation des rubriques
        /// </summary>
        /// <param name="rubrique">Rubrique à tester</param>
        /// <param name="message">Message</param>
        /// <param name="rubriquesFiltrees">Rubriques à ne pas tester s''il y a un ancêtre dans cette liste</param>
        /// <param name="action">Action</param>
        /// <param name="pourEclatement">Pour éclatement ?</param>
        /// <returns>La donnée est-elle obligatoire ?</returns>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, System.Collections.Generic.List<RubriqueBase> rubriquesFiltrees,
             Action action, bool pourEclatement)
        {
            // Same helper as for presence; changing one condition changes both.
            return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
        }
        #endregion
    }
}
