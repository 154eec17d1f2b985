/*
 * Gives callers one named method per cache state; each pairs the IBaseSociete and message with a
 * fixed state label, such as "Init" or "Reload", and forwards all three to one private helper.
 */
using AlteTra.Orchestra.Model.Administration;

namespace AlteTra.Orchestra.Model.Main
{
    public static class PaieOrchestraLogCache
    {
        /// <summary>
        /// The six public methods are this method's only callers, and their labels are distinct, so
        /// etatCache alone tells which method made the call.
        /// </summary>
        private static void _add(IBaseSociete baseSociete, string etatCache, string message)
        {

        }

        public static void AddInit(IBaseSociete baseSociete, string message)
        {
            _add(baseSociete, "Init", message);
        }

        public static void AddInvalidate(IBaseSociete baseSociete, string message)
        {
            _add(baseSociete, "Invalidate", message);
        }

        public static void AddDoNotInvalidate(IBaseSociete baseSociete, string message)
        {
            _add(baseSociete, "Do not invalidate", message);
        }

        /// <summary>
        /// "Can't invalidate" is a separate label from "Do not invalidate" on AddDoNotInvalidate,
        /// so the two cases stay apart.
        /// </summary>
        public static void AddCantInvalidate(IBaseSociete baseSociete, string message)
        {
            _add(baseSociete, "Can't invalidate", message);
        }

        public static void AddInvalidated(IBaseSociete baseSociete, string message)
        {
            _add(baseSociete, "Invalidated", message);
        }

        public static void AddReload(IBaseSociete baseSociete, string message)
        {
            _add(baseSociete, "Reload", message);
        }
    }
}
