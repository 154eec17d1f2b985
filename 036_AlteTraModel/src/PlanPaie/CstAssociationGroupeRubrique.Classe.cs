using Valdera.Kernel.Collections;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstAssociationGroupeRubrique : CstPlanPaie
    {
        #region EntiteModel

        private static AssociationGroupeRubriqueModel EntiteModel
        {
            // Null when the pay-plan model is unavailable, making every field name here null.
            get { return PaquetModel?.AssociationGroupeRubriqueModel; }
        }

        #endregion

        public static string FlagSage => EntiteModel?.FlagSageProperty.Name;

        #region Associations

        #region IdRubrique

        internal static string IdRubrique
        {
            // Field name of the pay item id.
            get { return EntiteModel?.IdRubriqueProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type IdRubrique == id
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalIdRubrique(System.Guid id)
        {
            // Equality filter on the pay item id.
            return ScriptEgalGuid(IdRubrique, id);
        }

        #endregion

        #region Ordre

        public static string Ordre
        {
            // Public so callers can sort or filter on the order field.
            get { return EntiteModel?.OrdreProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type Ordre == ordre
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalOrdre(int ordre)
        {
            // Equality filter on the order field as a 32-bit integer.
            return ScriptEgalInt32(Ordre, ordre);
        }

        /// <summary>
        /// Permet de récupérer dans une <see cref="UbiList{IAssociationGroupeRubrique}"/> la
        /// <see cref="IAssociationGroupeRubrique"/> dont le champ Ordre correspond à l'Ordre passé en paramètre.
        /// </summary>
        /// <param name="assoGroupeRubriques">La liste de <see cref="IAssociationGroupeRubrique"/>.</param>
        /// <param name="ordre">L'ordre de la <see cref="IAssociationGroupeRubrique"/> à récupérer.</param>
        public static IAssociationGroupeRubrique ScriptEgalOrdre(UbiList<IAssociationGroupeRubrique> assoGroupeRubriques, int ordre)
        {
            // Linear scan in list order; if several entries share the same order, the first one
            // wins.
            foreach (IAssociationGroupeRubrique assoGR in assoGroupeRubriques)
            {
                if (assoGR.Ordre == ordre)
                {
                    // First match only, no check for duplicates.
                    return assoGR;
                }
            }
            // Null when the list is empty or no entry has this order; a null list throws.
            return null;
        }

        #endregion

        #region IdGroupe

        internal static string IdGroupe
        {
            // The group id is read from the IdGroupeVariable property, even for a pay item
            // association.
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

        #endregion
    }
}
