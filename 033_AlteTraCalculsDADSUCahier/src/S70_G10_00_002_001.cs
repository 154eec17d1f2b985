namespace AlteTra.CalculsDADSU.Cahier
{
    using Main;
    using Donnees;

    /// <summary>
    /// Beneficiary name item, mandatory only when the beneficiary is a natural person.
    /// </summary>
    [System.Serializable]
    public class S70_G10_00_002_001 : SxxDonneeIdentiteNom
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S70_G10_00_002_001(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element, true, true)
        {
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
            // Keeps the beneficiary group's stored value in step with this item.
            RubriqueGroupe groupe = rubrique.FindAncetre("S70.G10.00");
            if (groupe != null)
            {
                groupe.MemoriseValeur(rubrique);
            }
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
            // S70 - S30 Modalités de traitement personnalisées - Informations relatives aux honoraires
            // S70.G10.00 - S70 Honoraires - Informations sur le bénéficiaire individu
            return rubrique.Dadsu.FindBeneficiaireHonoraires(rubrique).EstPersonnePhysique();
        }
        #endregion
    }
}
