/*
 * Category names passed to Log, which does not write them.
 */
namespace NPerfAddin
{
    public class NPerfLoginCategory
    {
        public static readonly string Init = "Init";
        public static readonly string Event = "Event";
        public static readonly string Test = "Test";
    }

}
