namespace AlteTra.Model.Declarations
{
	/// <summary>
	/// Classe statique pour le métamodèle du paquet.
	/// </summary>
    public class CstDeclarations : AlteTra.Model.Main.CstClasse
	{
        #region Metamodel declaration
		/// <summary>
		/// Métamodèle du paquet résolu dans le monde
		/// </summary>
        protected static DeclarationsManagerModel PaquetModel
        {
            get
            {
                // Any failure while resolving the model is caught and turned into null. Each Cst
                // accessor therefore returns null instead of throwing.
                try
                {
                    return AlteTra.Model.Main.PaieModel.Instance.DeclarationsModel;
                }
                catch
                {
                    return null;
                }
            }
        }
		#endregion
	}
}
