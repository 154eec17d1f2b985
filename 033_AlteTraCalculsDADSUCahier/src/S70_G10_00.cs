namespace AlteTra.CalculsDADSU.Cahier
{
    using Main;
    using Donnees;

    /// <summary>
    /// Group of fee beneficiaries; each occurrence creates a beneficiary record.
    /// </summary>
    [System.Serializable]
    public class S70_G10_00 : SxxGroupe
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S70_G10_00(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }
        #endregion

        #region Méthodes utiles

        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            // Registers the beneficiary record that S70_G10_00_002_001 later looks up.
            dadsu.AddBeneficiairesHonoraires(groupe);
        }
        #endregion
    }
}
