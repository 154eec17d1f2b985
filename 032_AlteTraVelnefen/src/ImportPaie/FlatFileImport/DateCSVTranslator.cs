/*
 * Parses a CSV date field as a DateTime with the import model's date format, using the invariant
 * culture.
 */
using System;
using System.Globalization;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    class DateCSVTranslator : IImportTranslator
    {
        public object Translate(string value, UbiProperty property, ImportModel importModel)
        {
            // Extra trailing text is cut to the format's length, so "25/12/2020 10:00" with format
            // "dd/MM/yyyy" parses as "25/12/2020".
            if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(importModel.FormatDate) && value.Length > importModel.FormatDate.Length)
            {
                value = value.Substring(0, importModel.FormatDate.Length);
            }
            if (!string.IsNullOrEmpty(value))
            {

                return DateTime.ParseExact(value, importModel.FormatDate, System.Globalization.CultureInfo.InvariantCulture);
            }
            // Empty input returns null rather than a default date.
            return null;
        }
    }
}
