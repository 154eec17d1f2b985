using Valdera.Kernel.Collections;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstAssociationGroupeCumul : CstPlanPaie
    {
        #region EntiteModel

        private static AssociationGroupeCumulModel EntiteModel
        {
            // Null when the pay-plan model is unavailable, making every field name here null.
            get { return PaquetModel?.AssociationGroupeCumulModel; }
        }

        #endregion

        #region Associations

        #region IdCumul

        internal static string IdCumul
        {
            // Field name of the cumul id.
            get { return EntiteModel?.IdCumulProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type IdCumul == id
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalIdCumul(System.Guid id)
        {
            // Equality filter on the cumul id.
            return ScriptEgalGuid(IdCumul, id);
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
        /// Permet de récupérer dans une <see cref="UbiList{IAssociationGroupeCumul}"/> la
        /// <see cref="IAssociationGroupeCumul"/> dont le champ Ordre correspond à l'Ordre passé en paramètre.
        /// </summary>
        /// <param name="assoGroupeCumuls">La liste de <see cref="IAssociationGroupeCumul"/>.</param>
        /// <param name="ordre">L'ordre de la <see cref="IAssociationGroupeCumul"/> à récupérer.</param>
        public static IAssociationGroupeCumul ScriptEgalOrdre(UbiList<IAssociationGroupeCumul> assoGroupeCumuls, int ordre)
        {
            // Linear scan in list order; if several entries share the same order, the first one
            // wins.
            foreach (IAssociationGroupeCumul assoGroupeCumul in assoGroupeCumuls)
            {
                if (assoGroupeCumul.Ordre == ordre)
                {
                    // First match only, no check for duplicates.
                    return assoGroupeCumul;
                }
            }
            // Null when the list is empty or no entry has this order; a null list throws.
            return null;
        }

        #endregion

        #region IdGroupe

        internal static string IdGroupe
        {
            // The group id is read from the IdGroupeVariable property, even for a cumul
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
