namespace AlteTra.CalculsDADSU.Cahier
{
    using Donnees;
    using Main;
    using AlteTra.CalculsDADSU.Fiches;

    /// <summary>
    /// NIC item of the affiliation body; it has the same mandatory rule as the SIREN and label
    /// items, but checks itself against the SIREN.
    /// </summary>
    [System.Serializable]
    public class S65_G47_60_003_002 : SxxDonnee
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S65_G47_60_003_002(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
            // The NIC control needs the SIREN item path, supplied below, to validate the pair.
            Controles.Add(new CCH11(this));
        }
        #endregion

        #region Contrôles
        /// <summary>
        /// Classe qui correspond au CCH-11 du cahier technique
        /// </summary>
        [System.Serializable]
        private class CCH11 : SxxControleNic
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
                // Index 1 of the CCH type for this item.
                get { return 1; }
            }

            /// <summary>
            /// Numéro de rubrique du SIREN
            /// </summary>
            protected override string NumeroRubriqueSiren
            {
                // Points the NIC check at the sibling SIREN item of the same occurrence; a wrong
                // path would compare against another item.
                get { return CSUtil.CHEMIN_CAHIER_ROUBRIQUE_S65_G47_60_003_001; }
            }
            #endregion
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
            // Same lookup as for the SIREN item, except that here the NIC is read from the item
            // itself and the SIREN from its sibling.
            RubriqueGroupe groupe = rubrique.Parent;
            // S65.G47.60.002.001	Identité - Nom de naissance ou nom avant le mariage
            string identiteNomNaissance = groupe.FindValeurDonneeDescendant_AsString(CSUtil.CHEMIN_CAHIER_ROUBRIQUE_S65_G47_60_002_001, message, rubriquesFiltrees, action);
            // S65.G47.60.002.002	Identité - Prénoms
            string identitePrenoms = groupe.FindValeurDonneeDescendant_AsString(CSUtil.CHEMIN_CAHIER_ROUBRIQUE_S65_G47_60_002_002, message, rubriquesFiltrees, action);
            // S65.G47.60.003.001	Identification d'une entreprise sous le régime agricole - Numéro SIREN de l'organisme de rattachement à l'AGIRC ou à l'ARRCO
            string sirenOrganiseRattachement = groupe.FindValeurDonneeDescendant_AsString(CSUtil.CHEMIN_CAHIER_ROUBRIQUE_S65_G47_60_003_001, message, rubriquesFiltrees, action);
            // S65.G47.60.003.002	Identification d'une entreprise sous le régime agricole - Numéro NIC de l'organisme de rattachement à l'AGIRC ou à l'ARRCO
            string nicOrganiseRattachement = ((RubriqueDonnee)rubrique).Valeur;
            // S65.G47.60.003.003	Identification d'une entreprise sous le régime agricole - Libellé de l'organisme de rattachement à l'AGIRC ou à l'ARRCO
            string libelleOrganiseRattachement = groupe.FindValeurDonneeDescendant_AsString(CSUtil.CHEMIN_CAHIER_ROUBRIQUE_S65_G47_60_003_003, message, rubriquesFiltrees, action);
            // Same rule as for the SIREN and label items: both names empty and any one of the
            // three affiliation values filled. The three classes must be kept in step, or the
            // items of one occurrence could disagree on whether they are mandatory.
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
