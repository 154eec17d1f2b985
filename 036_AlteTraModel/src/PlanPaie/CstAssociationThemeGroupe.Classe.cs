using Valdera.Kernel.Collections;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstAssociationThemeGroupe : CstPlanPaie
    {
        #region EntiteModel

        private static AssociationThemeGroupeModel EntiteModel
        {
            // Null when the pay-plan model is unavailable, making every field name here null.
            get { return PaquetModel?.AssociationThemeGroupeModel; }
        }

        #endregion

        #region Associations

        #region IdGroupe

        internal static string IdGroupe
        {
            // Field name of the group id.
            get { return EntiteModel?.IdGroupeVariableProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type IdGroupe == id
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalIdGroupe(System.Guid id)
        {
            // Equality filter on the group id.
            return ScriptEgalGuid(IdGroupe, id);
        }

        #endregion

        #region IdTheme

        internal static string IdTheme
        {
            // The theme id is read from the IdThemeVariable property.
            get { return EntiteModel?.IdThemeVariableProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type IdTheme == id
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalIdTheme(System.Guid id)
        {
            // Equality filter on the theme id.
            return ScriptEgalGuid(IdTheme, id);
        }

        #endregion

        #region Priorite

        public static string Priorite
        {
            // Public so callers can sort or filter on the priority field.
            get { return EntiteModel?.PrioriteProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type Priorite == priorite
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalPriorite(int priorite)
        {
            // Equality filter on the priority as a 32-bit integer.
            return ScriptEgalInt32(Priorite, priorite);
        }

        /// <summary>
        /// Permet de récupérer dans une <see cref="UbiList{IAssociationThemeGroupe}"/> la
        /// <see cref="IAssociationThemeGroupe"/> dont le champ Priorite correspond à la Priorite passée en paramètre.
        /// </summary>
        /// <param name="assoThemeGroupes">La liste de <see cref="IAssociationThemeGroupe"/>.</param>
        /// <param name="priorite">La priorite de la <see cref="IAssociationThemeGroupe"/> à récupérer.</param>
        public static IAssociationThemeGroupe ScriptEgalPriorite(
            UbiList<IAssociationThemeGroupe> assoThemeGroupes, int priorite)
        {
            // Linear scan in list order; if several entries share the same priority, the first one
            // wins.
            foreach (IAssociationThemeGroupe assoTG in assoThemeGroupes)
            {
                if (assoTG.Priorite == priorite)
                {
                    // First match only, no check for duplicates.
                    return assoTG;
                }
            }
            // Null when the list is empty or no priority matches; a null list throws.
            return null;
        }

        #endregion

        #endregion
    }
}
