using System.Text.RegularExpressions;
using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>
    /// A regular expression of the Perl kind, matched against a text; the groups of the last
    /// match are read from 1.
    /// </summary>
    public class PerlRegularExpression
    {
        private readonly Regex regex;
        private Match derniere;

        private PerlRegularExpression(string pattern)
        {
            regex = new Regex(pattern);
        }

        public static PerlRegularExpression Create(string pattern)
        {
            return new PerlRegularExpression(pattern);
        }

        public bool Match_(string aString)
        {
            derniere = regex.Match(aString);
            return derniere.Success;
        }

        /// <summary>
        /// True when the last match has groups.
        /// </summary>
        public bool ContainsGroup()
        {
            return derniere != null && derniere.Success && derniere.Groups.Count > 1;
        }

        /// <summary>
        /// The groups of the last match, the first at 1.
        /// </summary>
        public CoalaCollection MatchedGroups()
        {
            CoalaCollection groups = new CoalaCollection();
            for (int i = 1; i < derniere.Groups.Count; i++)
                groups.Add(derniere.Groups[i].Value);
            return groups;
        }
    }
}
