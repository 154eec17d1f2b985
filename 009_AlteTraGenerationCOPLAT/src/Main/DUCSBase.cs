using System.Collections.Generic;
using System.Collections;

namespace AlteTra.GenerationCOPLAT.Main
{
    /// <summary>
    /// classe de base pour la gestion des declarations DUCS
    /// </summary>
    abstract class DUCSBase
    {
        #region méthode abstraite
        /// <summary>
        /// définit la base déclarative pour la générations des declarations DUCS.
        /// </summary>
        /// <returns>la base déclarative pour la générations des declarations DUCS </returns>
        public abstract Hashtable DeclarationsParTypeOrganisme();
        /// <summary>
        /// génére les données des declarations DUCS.
        /// </summary>
        public abstract void GenereDucsCOPLAT();
        /// <summary>
        /// initialisations diverses avant génération des XMLs DUCS
        /// </summary>
        public abstract void LectureDonneesAConvertir();

        /// <summary>
        /// enregistre toute les declarations sur le disque
        /// </summary>
        public abstract void SauveToutesLesDeclarations(string nomEtCheminFichier, List<string> listeFichiers);
        #endregion


        #region méthode public
        /// <summary>
        /// génére les XMLs DUCS
        /// </summary>
        public void Generer()
        {
            // Template method: the data must be read before generation, because each variant's
            // GenereDucsCOPLAT works on what LectureDonneesAConvertir loaded. Swapping these two
            // calls would make generation run on empty or stale data.
            LectureDonneesAConvertir();

            GenereDucsCOPLAT();

        }
        /// <summary>
        /// enregistre les declarations sur le disque au format XML
        /// </summary>
        /// <param name="nomEtCheminFichier">nom complet du fichier à sauvegarder</param>
        /// <param name="listeFichiers">liste contenant les noms de fichier généré pour chaque organisme</param>
        public void SauveDeclarations(string nomEtCheminFichier, List<string> listeFichiers)
        {
            // Saving is delegated entirely to the variant, which writes one XML file per receiving
            // body. The variant is expected to add each generated file name to listeFichiers, so
            // the caller must pass a list that is not null.
            SauveToutesLesDeclarations(nomEtCheminFichier, listeFichiers);
        }
        #endregion
    }
}
