// Stands in for the Sage.Common library (Sage.Common.Tools.Base), which can't be had.
namespace Sage.Common.Tools.Base
{
    public static class StringHelper
    {
        public static string EmptyIfNull(this string value)
        {
            return value ?? string.Empty;
        }
    }
}
