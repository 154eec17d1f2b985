using Valdera.Kernel.Collections;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public class CstProfil : CstPlanPaie
    {
        #region EntiteModel

        private static ProfilModel EntiteModel
        {
            // Null when the pay-plan model is unavailable.
            get { return PaquetModel?.ProfilModel; }
        }

        #endregion

        #region Attributs_de_type_évalué

        #region TypeProfil

        internal static string TypeProfil
        {
            // Field name of the profile type, or null without a model.
            get { return EntiteModel?.TypeProfilProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type TypeProfil == typeProfil
        /// </summary>
        public static string ScriptEgalTypeProfil(TypeProfilEnum typeProfil)
        {
            // The enum is stored as a short, so its value is converted before the comparison.
            return ScriptEgalEnum(TypeProfil, (short)typeProfil);
        }

        /// <summary>
        /// Construit une liste contenant les <see cref="IProfil"/> dont le champ TypeProfil correspond au
        /// TypeProfil transmis en paramètres.
        /// </summary>
        /// <param name="profils">La liste des profils sur laquelle porte le filtre.</param>
        /// <param name="typeProfil">Le type de profil sur lequel porte le filtre.</param>
        /// <returns>La liste des profils qui vérifient le filtre.</returns>
        public static UbiList<IProfil> ScriptEgalTypeProfil(UbiList<IProfil> profils, TypeProfilEnum typeProfil)
        {
            // Always returns a new list, which is empty when nothing matches.
            UbiList<IProfil> result = PaieUbiList.PlanPaie.NewProfilCollection();
            // Keeps the input order; the input list itself is not changed, and a null list throws.
            foreach (IProfil profil in profils)
            {
                if (profil.TypeProfil == typeProfil)
                {
                    result.Add(profil);
                }
            }
            return result;
        }

        #endregion

        #endregion
    }
}
