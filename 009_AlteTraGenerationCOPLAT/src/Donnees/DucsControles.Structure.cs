namespace AlteTra.GenerationCOPLAT.Donnees
{
    /// <summary>
    /// classe gérant le controle des données en rapport avec les normes concernant COPLAT.
    /// </summary>
    internal sealed class DucsControles
    {
        /// <summary>
        /// Set-of-declarations being checked by the structure control.
        /// </summary>
        public Declarations ListeDeclarations { get; set; }

        public DucsControles(Declarations declarations)
        {
            ListeDeclarations = declarations;
        }

        /// <summary>
        /// The structure control currently accepts every structure.
        /// </summary>
        public bool ControleDeStructure()
        {
            return true;
        }
    }
}
