/*
 * Names the ordre, tranche-id and type properties of the rubrique model and builds scripts on
 * them. Ordre gets a greater-than test, while the tranche and type get equality tests.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public sealed class CstRubrique : CstPlanPaie
    {
        static RubriqueModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.RubriqueModel; } }

        internal static string Ordre { get { return _entiteModel == null ? null : _entiteModel.OrdreProperty.Name; } }
        internal static string IdTranche { get { return _entiteModel == null ? null : _entiteModel.IdTrancheProperty.Name; } }
        internal static string TypeRubrique { get { return _entiteModel == null ? null : _entiteModel.TypeRubriqueProperty.Name; } }

        /// <summary>
        /// Takes a long, so ordre values beyond the Int32 range reach ScriptSuperieurLong without
        /// narrowing.
        /// </summary>
        public static string ScriptSuperieurOrdre(long ordre)
        {
            return ScriptSuperieurLong(Ordre, ordre);
        }
        public static string ScriptEgalIdTranche(System.Guid id)
        {
            return ScriptEgalGuid(IdTranche, id);
        }
        public static string ScriptEgalTypeRubrique(TypeRubriqueEnum typeRubrique)
        {
            return ScriptEgalEnum(TypeRubrique, (short)typeRubrique);
        }
    }
}
