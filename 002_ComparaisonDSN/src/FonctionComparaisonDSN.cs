/*
 * Runs the comparison in a fixed order. File one is read as the first side, then file two with
 * aFichierUn false, so its rows complete the entries file one created. Reversing the order would
 * leave every entry one-sided.
 */
using System;

namespace ComparaisonDSN
{
    public class FonctionComparaisonDsn
    {
        public  Globale ComparaisonDsn(String aFile1, String aFile2)
        {
            Globale lGlobale = new Globale();
            LectureFichierDSN lLectureFichierDSND1 = new LectureFichierDSN();
            lLectureFichierDSND1.LoadFile(aFile1);
            // LoadFile throws before this point when the file is missing. Once it is open, finally
            // closes the reader even if parsing or routing throws.
            try
            {
                lLectureFichierDSND1.DecompositionFichier();
                lLectureFichierDSND1.LireElement(lGlobale);
            }
            finally
            {
                lLectureFichierDSND1.CloseFile();
            }

            LectureFichierDSN lLectureFichierDSND2 = new LectureFichierDSN();
            lLectureFichierDSND2.LoadFile(aFile2);
            try
            {
                lLectureFichierDSND2.DecompositionFichier();
                lLectureFichierDSND2.LireElement(lGlobale,false);
            }
            finally
            {
                lLectureFichierDSND2.CloseFile();
            }

            return lGlobale;
        }
    }
}
