/*
 * Converts coded values between V08R10 codes and v01.06 codes, using the per-rubric dictionaries
 * held in tablesConversion. The forward direction looks a code up as a key, and the backward
 * direction scans the values for it. Both directions keep a value unchanged when its rubric has no
 * table. When a table exists but has no entry for the code, they return null instead.
 */
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    /// <summary>
    /// Classe d'import DADSUPaie pour la version V08R10
    /// </summary>
    partial class DADSUPaieImportV08R10
    {
        // cf.50 §2.3.3.6

        private string _getCodeInactiviteFromCodeInactiviteV08R10( string codeInactiviteV08R10 )
        {
            // Goes through the key lookup, so both an unknown code and the "01" entry, whose value
            // is null, come back as null.
            return _getValueFromKeyInTableConversion( tableConversionCodeInactivite, codeInactiviteV08R10 );
        }

        private string _convertirValeurV08R10EnV01X06ViaTableConvertion( string numeroRubriqueV01X06, string valeurV08R10 )
        {
            if ( !string.IsNullOrEmpty( valeurV08R10 ) )
            {
                // Example: for rubric S40.G10.00.006, the V08R10 code "03" gives "02", while "05"
                // is missing from that table and gives null.
                if ( tablesConversion.TryGetValue( numeroRubriqueV01X06, out Dictionary<string, string> tableConversion ) )
                {
                    return _getValueFromKeyInTableConversion( tableConversion, valeurV08R10 );
                }
            }

            return valeurV08R10;
        }

        private string _convertirValeurV01X06EnV08R10ViaTableConvertion( string numeroRubriqueV01X06, string valeurV01X06 )
        {
            if ( !string.IsNullOrEmpty( valeurV01X06 ) )
            {
                if ( tablesConversion.TryGetValue( numeroRubriqueV01X06, out Dictionary<string, string> tableConversion ) )
                {
                    return _getKeyFromValueInTableConversion( tableConversion, valeurV01X06 );
                }
            }

            return valeurV01X06;
        }

        private string _getValueFromKeyInTableConversion( Dictionary<string, string> tableConversion, string keyRecherchee )
        {
            if ( !string.IsNullOrEmpty( keyRecherchee ) )
            {
                // la recherche d'une valeur dans un dictionnaire par clé est plus performante que par valeur
                if ( tableConversion.TryGetValue( keyRecherchee, out string valeurTrouvee ) )
                {
                    return valeurTrouvee;
                }
            }

            return null;
        }

        private string _getKeyFromValueInTableConversion( Dictionary<string, string> tableConversion, string valueRecherchee )
        {
            if ( !string.IsNullOrEmpty( valueRecherchee ) )
            {
                // la recherche d'une valeur dans un dictionnaire par clé est plus performante que par valeur
                foreach ( var pairConversion in tableConversion )
                {
                    if ( pairConversion.Value == valueRecherchee )
                    {
                        return pairConversion.Key;
                    }
                }
            }

            return null;
        }
    }
}
