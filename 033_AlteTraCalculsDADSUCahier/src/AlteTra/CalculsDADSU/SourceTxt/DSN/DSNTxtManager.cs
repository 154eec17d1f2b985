/*
 * Holds one DSNTxt built from a stream. Charger reads the stream, stores sansValidation as
 * PourEnvoi and loads values for the document's initial message. A null stream reloads any earlier
 * DSNTxt. Trier returns the filtered, sorted text and needs a prior load.
 */
using System.Collections.Generic;
using System.IO;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.SourceTxt.DSN
{
    /// <summary>
    /// Manager du fichier txt de la DSN
    /// </summary>
    public class DSNTxtManager
    {
        public DSNTxt Dsn { get; private set; }

        public void Charger(StreamReader fichierDSN, bool sansValidation)
        {


            if (fichierDSN != null)
                Dsn = new DSNTxt(fichierDSN);

            if (Dsn != null)
            {
                Dsn.PourEnvoi = sansValidation;
                Dsn.Charger(null, Dsn.MessageInitial);
            }
        }
        
        public string Trier(bool tronquerMontants, List<string> rubriquesFiltrees)
        {
            return Dsn.Trier(tronquerMontants, rubriquesFiltrees);
        }
    }
}
