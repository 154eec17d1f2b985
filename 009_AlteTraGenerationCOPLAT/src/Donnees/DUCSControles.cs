/*
 * Wraps the Declarations collection passed to the constructor, exposes it through
 * ListeDeclarations and provides the structure check ControleDeStructure. The class is internal,
 * so only code in the same assembly can create it.
 */
using AlteTra.GenerationCOPLAT.Cahier;
using AlteTra.GenerationCOPLAT.Main;


namespace AlteTra.GenerationCOPLAT.Donnees
{
    /// <summary>
    /// Description r閏apitulative de DUCSControles.
    /// </summary>
    internal class DUCSControles
    {
        #region Propri铆t茅s

        private Declarations _listeDeclarations;
        public Declarations ListeDeclarations
        {
            get { return _listeDeclarations; }
            set { _listeDeclarations = value; }
        }

        #endregion

        public DUCSControles(Declarations declarations)
        {
            ListeDeclarations = declarations;
        }

        public bool ControleDeStructure()
        {
            return true;
        }

    }
}
