/*
 * Provides entry points that turn a pivot XML document into COPLAT output, or read COPLAT back
 * into declarations. Both XML paths load the document with XmlResolver set to null, wrap it in a
 * DUCSTxt stored in Ducs, and call Generer. The results are then either written as files or
 * returned as a table of declaration text. The COPLAT path delegates to a fresh
 * DUCSDonneesManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using AlteTra.GenerationCOPLAT.Main;
using System.IO;
using AlteTra.GenerationCOPLAT.Donnees;

namespace AlteTra.GenerationCOPLAT.SourceTxt
{
    public class DUCSTxtManager
    {
        /// <summary>
        /// Replaced on every call to GenererForUI or Generer, so it holds the last DUCSTxt built.
        /// </summary>
        internal DUCSBase Ducs;

        /// <summary>
        /// Construit le composite de DUCSTxt qui valide les infos entres-autres (NIND/SIRENT)
        /// </summary>
        public void GenererForUI(string fichierPIVOT, string cheminEtPrefixeFichierCoplat, List<String> listeFichiers)
        {
            XmlDocument docXML = new XmlDocument();
            docXML.XmlResolver = null;
            // The reader is disposed as soon as the document is loaded, before generation starts.
            using (XmlTextReader readerPivot = new XmlTextReader(fichierPIVOT))
            {
                readerPivot.XmlResolver = null;
                docXML.Load(readerPivot);
            }
            if (docXML != null)
            {
                Ducs = new DUCSTxt(docXML);
            }
            
            if (Ducs != null)
            {
                Ducs.Generer();
                Ducs.SauveToutesLesDeclarations(cheminEtPrefixeFichierCoplat, listeFichiers);
            }
        }
        /// <summary>
        /// Unlike GenererForUI, this method never disposes the reader passed in, so the caller
        /// keeps ownership of it.
        /// </summary>
        public Hashtable Generer(XmlTextReader readerXML)
        {
            if (readerXML != null)
            {
                XmlDocument docXML = new XmlDocument();
                docXML.XmlResolver = null;
                readerXML.XmlResolver = null;

                docXML.Load(readerXML);

                if (docXML != null)
                {
                    Ducs = new DUCSTxt(docXML);
                    if (Ducs != null)
                    {
                        Ducs.Generer();
                        return Ducs.DeclarationsParTypeOrganisme();
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            else
                return null;
        }

        /// <summary>
        /// Récupère la liste des déclarations à partir du flux COPLAT
        /// </summary>
        /// <param name="coplatReader">Flux COPLAT</param>
        /// <returns>Liste des déclarations</returns>
        public DUCSComposite GetListeDeclarations(StreamReader coplatReader)
        {
            DUCSDonneesManager MyUcsDonneesManager = new DUCSDonneesManager();
            // A new manager is created per call, so no declarations carry over between reads. The
            // result is null when coplatReader is null.
            return MyUcsDonneesManager.ChargeFluxCoplatDUCS(coplatReader);
        }
    }
}
