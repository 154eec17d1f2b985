namespace AlteTra.CalculsDADSU.Cahier
{
    using Main;
    using Donnees;

    /// <summary>
    /// Group of fee-paying establishments; it is forbidden in a cancelled employer attestation and
    /// creates a record when it is loaded.
    /// </summary>
    [System.Serializable]
    public class S70_G05_00 : SxxGroupe
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S70_G05_00(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }
        #endregion

        #region Cardinalité avec code population

        /// <summary>
        /// Retourne la cardinalité (minOccurs - maxOccurs) d'un groupe qui est défini en fonction du code population de la déclaration, s'il y a lieu
        /// </summary>
        /// <param name="groupe">Groupe</param>
        /// <param name="message">Message</param>
        /// <param name="typeDeclaration">TypeDeclarationDADSU_Cahier</param>
        /// <param name="rubriquesFiltrees">Rubriques à ne pas tester s'il y a un ancêtre dans cette liste</param>
        /// <param name="action">Action</param>
        /// <returns>Cardinalité</returns>
        internal override SxxCardinalite GetCardinaliteAvecCodePopulation(RubriqueGroupe groupe, MessageDADSU_Cahier message, TypeDeclarationDADSU_Cahier typeDeclaration, System.Collections.Generic.List<RubriqueBase> rubriquesFiltrees, Action action)
        {
            if (message == MessageDADSU_Cahier.AttestationEmployeur)
            {
                if (typeDeclaration == TypeDeclarationDADSU_Cahier.Annule)
                {
                    // Cardinality 0..0 forbids the group in a cancelled employer attestation.
                    return new SxxCardinalite(0, 0);
                }
            }
            return base.GetCardinaliteAvecCodePopulation(groupe, message, typeDeclaration, rubriquesFiltrees, action);
        }
        #endregion

        #region Méthodes utiles

        /// <summary>
        /// Registers this occurrence as a fee-paying establishment record in the declaration.
        /// </summary>
        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            dadsu.AddEtablissementVersantHonoraires(groupe);
        }
        #endregion
    }
}
