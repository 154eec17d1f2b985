/*
 * Reads four property names of the RubriqueReelleDto model straight from the plan-de-paie package.
 * It builds an equality script on the rubrique id.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public sealed class CstRubriqueReelleDto : CstPlanPaie
    {
        /// <summary>
        /// Tests only the package for null here and reads the entity model directly from it, unlike
        /// the classes that go through a private accessor.
        /// </summary>
        public static string IdRubrique
        {
            get
            {
                return PaquetModel == null ? null : PaquetModel.RubriqueReelleDtoModel.IdRubriqueProperty.Name;
            }
        }

        public static string Ordre
        {
            get
            {
                return PaquetModel == null ? null : PaquetModel.RubriqueReelleDtoModel.OrdreProperty.Name;
            }
        }

        public static string CodeRubrique
        {
            get
            {
                return PaquetModel == null ? null : PaquetModel.RubriqueReelleDtoModel.CodeProperty.Name;
            }
        }

        public static string CodeProfilDemandeur
        {
            get
            {
                return PaquetModel == null ? null : PaquetModel.RubriqueReelleDtoModel.CodeProfilDemandeurProperty.Name;
            }
        }

        public static string ScriptEgalIdRubrique(System.Guid id)
        {
            return ScriptEgalGuid(IdRubrique, id);
        }
    }
}
