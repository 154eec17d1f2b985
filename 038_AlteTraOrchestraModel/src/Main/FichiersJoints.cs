/*
 * Holds one mail attachment as raw bytes plus its file name and MIME type.
 * PaieOrchestraMail.SendMail turns each instance into a UbiMailAttachment through StreamFichier.
 */
using System;
using System.IO;

namespace AlteTra.Orchestra.Model.Main
{
    public class FichiersJoints
    {
        public byte[] Fichier { get; set; }

        /// <summary>
        /// Builds a new MemoryStream over Fichier on every read, so each caller gets its own stream
        /// at position zero; returns null when Fichier is null.
        /// </summary>
        public MemoryStream StreamFichier
        {
            get
            {
                if (Fichier != null) return new MemoryStream(Fichier);
                return null;
            }
        }

        public String NomFichier { get; set; }
        public string TypeMime { get; set; }

        public FichiersJoints(byte[] fichier, string nomFichier, string typeMime)
        {
            Fichier = fichier;
            NomFichier = nomFichier;
            TypeMime = typeMime;
        }
    }
}
