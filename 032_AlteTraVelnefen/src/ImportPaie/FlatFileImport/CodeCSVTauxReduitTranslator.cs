/*
 * Turns a text code into a RetenueSource. An empty or null value gives None. A value starting with
 * "D" in any case, or exactly "0", gives Despotes. One starting with "R", or exactly "1", gives
 * Remunerations. Anything else gives None.
 */
using System;
using AlteTra.Model.DeclarationDADSU;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    internal class CodeCSVTauxReduitTranslator : IImportTranslator
    {
        public object Translate(string value, UbiProperty property, ImportModel importModel)
        {
            RetenueSource reducedRateType = RetenueSource.None;
            if (string.IsNullOrEmpty(value))
            {
                return reducedRateType;
            }

            // The "D" test runs first, so "DR" gives Despotes, and "01" matches neither exact test
            // and stays None.
            if (value.StartsWith("D", StringComparison.InvariantCultureIgnoreCase) || value == "0")
            {
                reducedRateType = RetenueSource.Despotes;
            }
            else if (value.StartsWith("R", StringComparison.InvariantCultureIgnoreCase) || value == "1")
            {
                reducedRateType = RetenueSource.Remunerations;
            }
            return reducedRateType;
        }
    }
}
