/*
 * Abstract base of the DUCS generators: Generer fixes the read-then-generate order,
 * SauveDeclarations forwards to the derived saver, and derived classes expose their results
 * through DeclarationsParTypeOrganisme.
 */
using System.Collections;
using System.Collections.Generic;

namespace AlteTra.GenerationCOPLAT.Main
{
    internal abstract class DucsBase
    {
        public abstract Hashtable DeclarationsParTypeOrganisme();
        public abstract void GenereDucsCoplat();
        public abstract void LectureDonneesAConvertir();


        /// <summary>
        /// LectureDonneesAConvertir always runs before GenereDucsCoplat.
        /// </summary>
        public void Generer()
        {
            LectureDonneesAConvertir();
            GenereDucsCoplat();
        }

        public abstract void SauveToutesLesDeclarations(string nomEtCheminFichier, List<string> listeFichiers);
        public void SauveDeclarations(string nomEtCheminFichier, List<string> listeFichiers)
        {
            SauveToutesLesDeclarations(nomEtCheminFichier, listeFichiers);
        }
    }
}
