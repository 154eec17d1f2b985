/*
 * Loads a DADSU text stream through DADSUTxtManager with validation skipped, then returns the
 * Hashtable that splitting the loaded document produces.
 */
using System.Collections;
using System.IO;
using AlteTra.CalculsDADSU.SourceTxt;

namespace AlteTra.CalculsDADSU.PortailEdi
{
    public static class QuasaLiaDADSUHelper
    {
        public static Hashtable Eclater(StreamReader stream)
        {
            var dadsu = new DADSUTxtManager();
            dadsu.Charger(stream, true);
            return dadsu.Eclater();
        }

    }
}
