/*
 * Computes the edit distance between two strings with a full (n+1) by (m+1) table, where cell [i,
 * j] holds the fewest insertions, deletions or substitutions turning the first i characters of
 * str1 into the first j of str2.
 */
using System;

namespace CalneLia.Core.Helpers
{
    public static class LevenshteinDistanceCalculator
    {
        public static int Calculate(string str1, string str2)
        {
            var matrix = new int[str1.Length + 1, str2.Length + 1];

            for (var i = 0; i <= str1.Length; i++)
            {
                matrix[i, 0] = i;
            }

            for (var j = 0; j <= str2.Length; j++)
            {
                matrix[0, j] = j;
            }

            for (var i = 1; i <= str1.Length; i++)
            {
                for (var j = 1; j <= str2.Length; j++)
                {
                    // Example: "cat" to "cut" gives 1, a single substitution at the middle
                    // character.
                    var cost = str1[i - 1] == str2[j - 1] ? 0 : 1;
                    matrix[i, j] = Math.Min(
                        Math.Min(matrix[i - 1, j] + 1, matrix[i, j - 1] + 1),
                        matrix[i - 1, j - 1] + cost);
                }
            }

            return matrix[str1.Length, str2.Length];
        }
    }
}
