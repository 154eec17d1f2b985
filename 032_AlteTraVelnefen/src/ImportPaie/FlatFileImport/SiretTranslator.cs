/*
 * Removes every character that is not an ASCII letter or digit, so "123-456 78" becomes
 * "12345678". A null or empty value is returned unchanged. The method is virtual so a derived
 * class can cut the cleaned result further.
 */
using System.Text.RegularExpressions;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    internal class SiretTranslator : IImportTranslator
    {
        public virtual object Translate(string value, UbiProperty property, ImportModel importModel)
        {
            string code = value;
            if (!string.IsNullOrEmpty(value))
            {
                code = Regex.Replace(value, "[^A-Za-z0-9]", string.Empty);
            }
            return code;
        }
    }
}
