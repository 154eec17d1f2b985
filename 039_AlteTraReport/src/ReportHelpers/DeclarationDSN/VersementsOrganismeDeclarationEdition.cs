namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// One heading row of the edition, pairing a declaration index with its label.
    /// </summary>
    public class VersementsOrganismeDeclarationEdition
    {
        public int IndiceDeclaration { get; set; }
        public string LibelleDeclaration { get; set; }
        public string Label { get; set; }

        /// <summary>
        /// Constructeur pour l'entête.
        /// </summary>
        /// <param name="indiceDeclaration">Identifiant de la déclaration</param>
        /// <param name="libelleDeclaration">Libelle de la déclaration</param>
        public VersementsOrganismeDeclarationEdition(int indiceDeclaration, string libelleDeclaration)
        {
            this.IndiceDeclaration = indiceDeclaration;
            this.LibelleDeclaration = libelleDeclaration;
        }
    }
}
