/*
 * Base for global-information constants. Any exception while reading the singleton's package is
 * swallowed and gives null.
 */
using AlteTra.Model.InfosGlobales;

namespace AlteTra.Model.Main
{
    public class CstInfosGlobales : CstClasse
    {
        protected static InfosGlobalesManagerModel PaquetModel { get { try { return global::AlteTra.Model.PaieModel.Instance.InfosGlobalesModel; } catch { return null; } } }
    }
}
