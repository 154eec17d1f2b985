/*
 * Two checks over string arrays: whether every entry is null or empty, and whether at least one
 * is.
 */
namespace CalneLia.Core.Extensions
{
    public static class StringExtensions
    {
        #region Methodes

        #region public
        /// <summary>
        /// Not an extension method, so it is called as StringExtensions.IsAllNullOrEmpty(a, b);
        /// with no arguments it returns true.
        /// </summary>
        public static bool IsAllNullOrEmpty(params string[] strings)
        {
            foreach (var str in strings)
            {
                if (!string.IsNullOrEmpty(str))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Extension on string[]; an empty array returns false.
        /// </summary>
        public static bool IsAnyNullOrEmpty(this string[] strings)
        {
            foreach (var str in strings)
            {
                if (string.IsNullOrEmpty(str))
                {
                    return true;
                }
            }

            return false;
        }
        #endregion public
        #endregion Methodes
    }
}
