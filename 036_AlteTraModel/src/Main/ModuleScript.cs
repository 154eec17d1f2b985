/*
 * Builds an equality filter on the script type column. The column name comes from
 * ModuleScriptModel through PaquetModel, and is null if either is missing.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public sealed class ModuleScript : CstPlanPaie
    {
        #region Constantes de script

        private static ModuleScriptModel EntiteModel => PaquetModel?.ModuleScriptModel;

        internal static string TypeScript => EntiteModel?.TypeScriptProperty.Name;

        public static string ScriptEgalTypeScript(TypeScriptEnum type)
        {
            // The enum is compared through its short value.
            return ScriptEgalEnum(TypeScript, (short)type);
        }

        #endregion
    }
}
