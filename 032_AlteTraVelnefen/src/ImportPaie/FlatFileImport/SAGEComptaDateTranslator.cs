/*
 * Parses an accounting date with the invariant culture, using the import model's date format or
 * "dd/MM/yy" when none is set.
 */
using System;
using System.Globalization;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    public class SAGEComptaDateTranslator : IImportTranslator
    {
        public object Translate(string value, UbiProperty property, ImportModel importModel)
        {
            String format = "dd/MM/yy";
            if (!string.IsNullOrEmpty(importModel.FormatDate))
            {
                format = importModel.FormatDate;
            }
            // Unlike the CSV date translator, there is no truncation or empty check, so the value
            // must match the format exactly.
            return DateTime.ParseExact(value, format, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
