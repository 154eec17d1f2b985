/*
 * Masks a string for display: an address with an inner '@' keeps the first and last character on
 * each side, anything else keeps its first two characters followed by "***", and null or empty
 * gives an empty string.
 */
namespace CalneLia.Core.Helpers
{
    public class StringHelper
    {
        public static string ObfuscateString(string input)
        {
            if(!string.IsNullOrEmpty(input))
            {
                int atIndex = input.IndexOf('@');
                if(atIndex > 0 && atIndex < input.Length - 1)
                {
                    string firstChunk = input.Substring(0, atIndex);
                    string secondChunk = input.Substring(atIndex + 1);
                    return firstChunk.Substring(0, 1) + "***" + firstChunk.Substring(firstChunk.Length - 1) + "@" + secondChunk.Substring(0, 1) + "***" + secondChunk.Substring(secondChunk.Length - 1);
                }
                else
                {
                    if(input.Length > 1)
                    {
                        return input.Substring(0, 2) + "***";
                    }
                    else
                    {
                        return input.Substring(0, 1) + "***";
                    }
                }
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
