namespace AlteTra.CalculsDADSU.Cahier
{
    using Main;
    using Donnees;

    /// <summary>
    /// Label item of the affiliation body; it has no value control, only the shared mandatory rule.
    /// </summary>
    [System.Serializable]
    public class S65_G47_60_003_003 : SxxDonnee
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S65_G47_60_003_003(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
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
            // The label is read from the item itself; the SIREN and NIC come from siblings under
            // the same parent.
            RubriqueGroupe groupe = rubrique.Parent;
            // S65.G47.60.002.001	Identité - Nom de naissance ou nom avant le mariage
            string identiteNomNaissance = groupe.FindValeurDonneeDescendant_AsString(CSUtil.CHEMIN_CAHIER_ROUBRIQUE_S65_G47_60_002_001, message, rubriquesFiltrees, action);
            // S65.G47.60.002.002	Identité - Prénoms
            string identitePrenoms = groupe.FindValeurDonneeDescendant_AsString(CSUtil.CHEMIN_CAHIER_ROUBRIQUE_S65_G47_60_002_002, message, rubriquesFiltrees, action);
            // S65.G47.60.003.001	Identification d'une entreprise sous le régime agricole - Numéro SIREN de l'organisme de rattachement à l'AGIRC ou à l'ARRCO
            string sirenOrganiseRattachement = groupe.FindValeurDonneeDescendant_AsString(CSUtil.CHEMIN_CAHIER_ROUBRIQUE_S65_G47_60_003_001, message, rubriquesFiltrees, action);
            // S65.G47.60.003.002	Identification d'une entreprise sous le régime agricole - Numéro NIC de l'organisme de rattachement à l'AGIRC ou à l'ARRCO
            string nicOrganiseRattachement = groupe.FindValeurDonneeDescendant_AsString(CSUtil.CHEMIN_CAHIER_ROUBRIQUE_S65_G47_60_003_002, message, rubriquesFiltrees, action);
            // S65.G47.60.003.003	Identification d'une entreprise sous le régime agricole - Libellé de l'organisme de rattachement à l'AGIRC ou à l'ARRCO
            string libelleOrganiseRattachement = ((RubriqueDonnee)rubrique).Valeur;
            // Mandatory under the same three-way rule as the SIREN and NIC items; edit all three
            // together.
            return
                (
                    string.IsNullOrEmpty(identiteNomNaissance)
                    && string.IsNullOrEmpty(identitePrenoms)
                    && (
                        !string.IsNullOrEmpty(libelleOrganiseRattachement)
                        || !string.IsNullOrEmpty(sirenOrganiseRattachement)
                        || !string.IsNullOrEmpty(nicOrganiseRattachement)
                        )
                );
        }
        #endregion
    }
}
