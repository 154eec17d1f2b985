namespace AlteTra.CalculsDADSU.Cahier
{
    using Main;
    using Donnees;
    using AlteTra.CalculsDADSU.Fiches;

    /// <summary>
    /// Data item whose mandatory status depends on its sibling identity and affiliation-body items;
    /// its only control is a SIREN check registered in the constructor.
    /// </summary>
    [System.Serializable]
    public class S65_G47_60_003_001 : SxxDonnee
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S65_G47_60_003_001(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
            // The control is attached at construction, so every instance carries the SIREN check
            // before any value is validated.
            Controles.Add(new CSL12(this));
        }
        #endregion

        #region Contrôles
        /// <summary>
        /// Classe qui correspond au CSL-12 du cahier technique
        /// </summary>
        [System.Serializable]
        private class CSL12 : SxxControleSiren
        {
            #region Constructeur(s)
            /// <summary>
            /// Constructeur
            /// </summary>
            /// <param name="rubrique">Rubrique à laquelle s'applique le contrôle</param>
            internal CSL12(SxxDonnee rubrique)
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
                get { return ControleGenerique.CSL; }
            }

            /// <summary>
            /// Gravité
            /// </summary>
            internal override int Gravite
            {
                // Severity 1, shared by every control in these files; the base class decides how
                // this level is reported.
                get { return 1; }
            }

            /// <summary>
            /// Indice du type de contrôle
            /// </summary>
            protected override int Indice
            {
                // Index 2 of the CSL type; with TypeControle it forms the control code, so
                // changing it changes the reported code.
                get { return 2; }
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
            // The related items are looked up under the parent group, so only siblings of the same
            // occurrence are compared.
            RubriqueGroupe groupe = rubrique.Parent;
            // S65.G47.60.002.001	Identité - Nom de naissance ou nom avant le mariage
            string identiteNomNaissance = groupe.FindValeurDonneeDescendant_AsString(CSUtil.CHEMIN_CAHIER_ROUBRIQUE_S65_G47_60_002_001, message, rubriquesFiltrees, action);
            // S65.G47.60.002.002	Identité - Prénoms
            string identitePrenoms = groupe.FindValeurDonneeDescendant_AsString(CSUtil.CHEMIN_CAHIER_ROUBRIQUE_S65_G47_60_002_002, message, rubriquesFiltrees, action);
            // S65.G47.60.003.001	Identification d'une entreprise sous le régime agricole - Numéro SIREN de l'organisme de rattachement à l'AGIRC ou à l'ARRCO
            string sirenOrganiseRattachement = ((RubriqueDonnee)rubrique).Valeur;
            // S65.G47.60.003.002	Identification d'une entreprise sous le régime agricole - Numéro NIC de l'organisme de rattachement à l'AGIRC ou à l'ARRCO
            string nicOrganiseRattachement = groupe.FindValeurDonneeDescendant_AsString(CSUtil.CHEMIN_CAHIER_ROUBRIQUE_S65_G47_60_003_002, message, rubriquesFiltrees, action);
            // S65.G47.60.003.003	Identification d'une entreprise sous le régime agricole - Libellé de l'organisme de rattachement à l'AGIRC ou à l'ARRCO
            string libelleOrganiseRattachement = groupe.FindValeurDonneeDescendant_AsString(CSUtil.CHEMIN_CAHIER_ROUBRIQUE_S65_G47_60_003_003, message, rubriquesFiltrees, action);
            // Mandatory only when both the birth name and the first names are empty and at least
            // one of label, SIREN or NIC is filled. Null and empty count alike. The item's own
            // value is counted in the OR, so once the item is filled it is reported as mandatory.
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
