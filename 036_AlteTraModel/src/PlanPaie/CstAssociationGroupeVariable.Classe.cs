using AlteTra.Model.Main;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstAssociationGroupeVariable : CstPlanPaie
    {
        #region EntiteModel

        private static AssociationGroupeVariableModel EntiteModel
        {
            // Null when the pay-plan model is unavailable, making every field name here null.
            get { return PaquetModel?.AssociationGroupeVariableModel; }
        }

        #endregion

        #region Associations

        #region IdVariable

        internal static string IdVariable
        {
            // Field name of the variable id.
            get { return EntiteModel?.IdVariableProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type IdVariable == id
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalIdVariable(System.Guid id)
        {
            // Equality filter on the variable id.
            return ScriptEgalGuid(IdVariable, id);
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
        /// Permet de récupérer dans une <see cref="UbiList{IAssociationGroupeVariable}"/> la
        /// <see cref="IAssociationGroupeVariable"/> dont le champ Ordre correspond à l'Ordre passé en paramètre.
        /// </summary>
        /// <param name="assoGroupeVariables">La liste de <see cref="IAssociationGroupeVariable"/>.</param>
        /// <param name="ordre">L'ordre de la <see cref="IAssociationGroupeVariable"/> à récupérer.</param>
        public static IAssociationGroupeVariable ScriptEgalOrdre(UbiList<IAssociationGroupeVariable> assoGroupeVariables, int ordre)
        {
            // Linear scan in list order; if several entries share the same order, the first one
            // wins.
            foreach (IAssociationGroupeVariable assoGV in assoGroupeVariables)
            {
                if (assoGV.Ordre == ordre)
                {
                    // First match only, no check for duplicates.
                    return assoGV;
                }
            }
            // Null when the list is empty or no entry has this order; a null list throws.
            return null;
        }

        #endregion

        #region IdGroupe

        internal static string IdGroupe
        {
            // Same group id property as the other group associations.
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
