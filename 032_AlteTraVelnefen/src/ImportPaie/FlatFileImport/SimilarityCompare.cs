/*
 * Scores how alike two strings are by comparing the adjacent letter pairs of their words without
 * regard to case; the score runs from 0 for no shared pair to 1 for identical pair sets.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

// Méthode basée sur le coefficient de DICE :
// - http://fr.wikipedia.org/wiki/Indice_de_S%C3%B8rensen

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    public class SimilarityCompare
    {
        /// <summary>
        /// The score is twice the number of matched pairs divided by the total number of pairs.
        /// Example: "NOM" gives NO, OM and "NOMS" gives NO, OM, MS, so the score is 2*2/5 = 0.8.
        /// Matched pairs are removed from pairs2, so each pair there is counted once. Two strings
        /// that have no pairs at all give 0/0, which is NaN in double arithmetic, and a null string
        /// throws on ToUpper.
        /// </summary>
        public static double CompareStrings(string str1, string str2)
        {
            List<string> pairs1 = WordLetterPairs(str1.ToUpper());
            List<string> pairs2 = WordLetterPairs(str2.ToUpper());
            int intersection = 0;
            int union = pairs1.Count + pairs2.Count;
            for (int i = 0; i < pairs1.Count; i++)
            {
                for (int j = 0; j < pairs2.Count; j++)
                {
                    if (pairs1[i] == pairs2[j])
                    {
                        intersection++;
                        pairs2.RemoveAt(j);
                        break;
                    }
                }
            }
            return (2.0*intersection)/union;
        }

        private static List<string> WordLetterPairs(string str)
        {
            List<string> allPairs = new List<string>();
            // Splits on each single whitespace character, so runs of spaces produce empty words
            // that are skipped; pairs never span two words.
            string[] words = Regex.Split(str, @"\s");

            for (int w = 0; w < words.Length; w++)
            {
                if (!string.IsNullOrEmpty(words[w]))
                {
                    var pairsInWord = LetterPairs(words[w]);
                    for (int p = 0; p < pairsInWord.Length; p++)
                    {
                        allPairs.Add(pairsInWord[p]);
                    }
                }
            }

            return allPairs;
        }

        private static string[] LetterPairs(string str)
        {
            // A one-letter word gives zero pairs, and empty words never reach this method.
            int numPairs = str.Length - 1;
            string[] pairs = new string[numPairs];

            for (int i = 0; i < numPairs; i++)
            {
                pairs[i] = str.Substring(i, 2);
            }
            return pairs;
        }
    }
}
