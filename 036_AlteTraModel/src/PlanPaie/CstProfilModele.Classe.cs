using Valdera.Kernel.Collections;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstProfilModele : CstProfil
    {
        #region EntiteModel

        private static ProfilModeleModel EntiteModel
        {
            // Hides the profile model of the base class with the model profile model.
            get { return PaquetModel?.ProfilModeleModel; }
        }

        #endregion

        #region Attributs_de_type_String

        #region Code

        public static string Code
        {
            // Field name of the code, or null without a model.
            get { return EntiteModel?.CodeProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type Code == code
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalCode(string code)
        {
            // Equality filter on the code string.
            return ScriptEgalString(Code, code);
        }

        #endregion

        #endregion
    }
}
