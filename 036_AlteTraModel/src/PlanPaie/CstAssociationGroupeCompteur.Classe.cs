using Valdera.Kernel.Collections;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstAssociationGroupeCompteur : CstPlanPaie
    {
        #region EntiteModel

        private static AssociationGroupeCompteurModel EntiteModel
        {
            // Null when the pay-plan model is unavailable, making every field name here null.
            get { return PaquetModel?.AssociationGroupeCompteurModel; }
        }

        #endregion

        #region Associations

        #region IdCompteur

        internal static string IdCompteur
        {
            // Field name of the counter id.
            get { return EntiteModel?.IdCompteurProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type IdCompteur == id
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalIdCompteur(System.Guid id)
        {
            // Equality filter on the counter id.
            return ScriptEgalGuid(IdCompteur, id);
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
        /// Permet de récupérer dans une <see cref="UbiList{IAssociationGroupeCompteur}"/> la
        /// <see cref="IAssociationGroupeCompteur"/> dont le champ Ordre correspond à l'Ordre passé en paramètre.
        /// </summary>
        /// <param name="associationGroupeCompteurs">La liste de <see cref="IAssociationGroupeCompteur"/>.</param>
        /// <param name="ordre">L'ordre de la <see cref="IAssociationGroupeCompteur"/> à récupérer.</param>
        public static IAssociationGroupeCompteur ScriptEgalOrdre(UbiList<IAssociationGroupeCompteur> associationGroupeCompteurs, int ordre)
        {
            // Linear scan in list order; if several entries share the same order, the first one
            // wins.
            foreach (IAssociationGroupeCompteur assoGC in associationGroupeCompteurs)
            {
                if (assoGC.Ordre == ordre)
                {
                    // First match only, no check for duplicates.
                    return assoGC;
                }
            }
            // Null when the list is empty or no entry has this order; a null list throws.
            return null;
        }

        #endregion

        #region IdGroupe

        internal static string IdGroupe
        {
            // The group id is read from the IdGroupeVariable property, even for a counter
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
