/*
 * Converts a flat-file text field into a decimal, choosing the parsing culture from the import
 * model's decimal separator setting.
 */
using System.Globalization;
using System.Linq;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    public class AmountTranslator : IImportTranslator
    {
        public object Translate(string value, UbiProperty property, ImportModel importModel)
        {
            // Null or empty input returns zero, not null, even though the result type is nullable.
            decimal? result = 0;
            if (!string.IsNullOrEmpty(value))
            {
                if(importModel.FormatDecimal == ",")
                {
                    // A comma separator parses with French culture, so "12,50" gives 12.5;
                    // NumberStyles.Any also accepts signs and currency symbols.
                    result = decimal.Parse(value, NumberStyles.Any, new CultureInfo("fr-FR"));
                }
                else if (importModel.FormatDecimal == ".")
                {
                    result = decimal.Parse(value, NumberStyles.Any, new CultureInfo("en-GB"));
                }
                else
                {
                    // Any other separator setting parses with the current thread culture.
                    result = decimal.Parse(value, NumberStyles.Any);
                }
            }
            
            return result;
        }
    }
}
