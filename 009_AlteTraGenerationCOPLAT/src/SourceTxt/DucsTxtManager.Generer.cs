using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.SourceTxt
{
    /// <summary>
    /// Entry point that builds the COPLAT output from the XML pivot; each call replaces the Ducs
    /// instance, so the last generation is what stays reachable.
    /// </summary>
    public sealed class DucsTxtManager
    {
        internal DucsBase Ducs;

        /// <summary>
        /// Génère les fichiers COPLAT depuis le fichier pivot xml. Interface conservée pour rétro-compatibilité.
        /// </summary>
        public void GenererForUi(String fichierPivot, String cheminEtPrefixeFichierCoplat, List<String> listeFichiers)
        {
            var doc = new XmlDocument();
            // DTD processing is prohibited so the pivot cannot pull in external entities while it
            // loads.
            using (var reader = new XmlTextReader(fichierPivot) { DtdProcessing = DtdProcessing.Prohibit })
            {
                doc.Load(reader);
            }

            Ducs = new DucsTxt(doc);
            // The constructor never returns null, so this branch always runs; an invalid pivot
            // fails inside DucsTxt or Generer.
            if (Ducs != null)
            {
                Ducs.Generer();
                Ducs.SauveToutesLesDeclarations(cheminEtPrefixeFichierCoplat, listeFichiers);
            }
        }

        /// <summary>
        /// Génère le coplat depuis le pivot xml. Le résultat, par destinataire (i.e EMETTEUR)  est une string concaténant les déclratations
        /// COPLAT relatives à ce destinataire. Le résultat peut être, par la suite, parsé par DucsHelper méthode Eclater.
        /// </summary>
        public Hashtable Generer(XmlTextReader readerXml)
        {
            if (readerXml == null)
            {
                return null;
            }
            // Clearing the resolver stops the caller's reader from fetching external resources
            // during Load.
            readerXml.XmlResolver = null;
            var doc = new XmlDocument();
            doc.Load(readerXml);

            Ducs = new DucsTxt(doc);
            if (Ducs != null)
            {
                Ducs.Generer();
                // Keys take the form "destinataire;..." as read by WelviRixDucsHelper.Eclater,
                // which cuts at the first ';'.
                return Ducs.DeclarationsParTypeOrganisme();
            }
            return null;

        }
        /// <summary>
        /// Décompose un fichier COPLAT en une liste de Dtos par Type/Code Organisme
        /// </summary>
        public Declarations GetListeDeclarations(StreamReader coplatReader)
        {
            // Parsing runs the other way, flat COPLAT file to records, and does not touch the Ducs
            // field.
            var manager = new DucsDonneesManager();
            return manager.ChargeFluxCoplatDucs(coplatReader);
        }

    }
}
