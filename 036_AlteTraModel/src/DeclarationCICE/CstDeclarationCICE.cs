using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationCICE
{
    /// <summary>
    /// Constantes concernant la classe <see cref="DeclarationCICE" />
    /// </summary>
    public class CstDeclarationCICE : CstClasse
    {
        /// <summary>
        /// Retourne le paquet correspondant au paquet
        /// </summary>
        protected static DeclarationCICEManagerModel PaquetModel
        {
            get
            {
                try
                {
                    // Any exception while reaching the model, such as one thrown during model
                    // initialisation, is swallowed and turned into null. Each derived EntiteModel
                    // then returns null in turn.
                    return PaieModel.Instance.DeclarationCICEModel;
                }
                catch
                {
                    return null;
                }
            }
        }
    }
}
