/*
 * Works out which cycles of one company revision are free or locked, and by whom, for the
 * collaborator running the extraction. EtatExtraction first calls ReadCycles, which parses the
 * revision's XML description into cycles plus the revision's Superviseur and Signataire codes. It
 * then asks the locker for the locks on each cycle path and folds the answers into a new
 * ExtractionCyclesOneRevisionState.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using CalneLia.Core.Log;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Database.Sos.Concurency;

namespace CalneLia.MireVan.Services.Models.Extraction
{
    public class RevisionExtractible
    {
        private string CodeCollaboCurrent { get; set; }

        private string CompanyCode { get; set; }
        private ILocker Locker { get; set; }
        private string PathRevision { get; set; }

        /// <summary>
        /// Filled, together with Auditor and Signatory, by ReadCycles; null until EtatExtraction
        /// runs it.
        /// </summary>
        private List<CycleExtractible> Cycles { get; set; }

        private string Auditor { get; set; }
        private string Signatory { get; set; }

        private ExtractionLibrary ExtractLib { get; set; }

        /// <summary>
        /// logger and typeOperation only reach the ExtractionLibrary built here.
        /// </summary>
        public RevisionExtractible(string companyCode, string codeCollabo, ILocker locker, ILogger logger,string pathRevision, CompaniesTypeExtraction typeOperation)
        {
            CodeCollaboCurrent = codeCollabo;

            CompanyCode = companyCode;
            Locker = locker;

            PathRevision = pathRevision;

            ExtractLib = new ExtractionLibrary(logger,typeOperation);
        }

        /// <summary>
        /// Rebuilds Cycles from scratch on each call. If the description is null or empty, Cycles
        /// stays empty and Auditor and Signatory keep their earlier values.
        /// </summary>
        private void ReadCycles()
        {
            Cycles = new List<CycleExtractible>();
            XmlTextReader reader;

            //Documents
            string csMarkup = Revision.VueRevisionOpener.DescriptionCyclesOneRevision(CompanyCode, PathRevision);
            if (!string.IsNullOrEmpty(csMarkup))
            {
                reader = new XmlTextReader(new StringReader(csMarkup));
                // With no resolver set, the reader does not fetch external resources referenced by
                // the markup.
                reader.XmlResolver = null;

                //Documents
                while (reader.Read())
                {
                    // If several Revision elements appear, the last one's attributes win.
                    if ((reader.NodeType == XmlNodeType.Element) && (reader.LocalName == "Revision"))
                    {
                        Auditor = reader.GetAttribute("Superviseur");
                        Signatory  = reader.GetAttribute("Signataire");
                    }
                    else if ((reader.NodeType == XmlNodeType.Element) && (reader.LocalName == "Cycle"))
                    {
                        string name = reader.GetAttribute("Nom");
                        string code = reader.GetAttribute("Code");
                        string reviseur = reader.GetAttribute("Reviseur");

                        //Contenu de la ressource
                        reader.Read();
                        // The node right after the Cycle start tag is taken as the cycle's
                        // content; for a text child this is its text.
                        string content = reader.Value.ToString();

                        CycleExtractible cycle = new CycleExtractible(code, name, reviseur, content);
                        Cycles.Add(cycle);
                    }
                }
                reader.Close();
            }
        }

        /// <summary>
        /// Returns a new state object each call, reading the cycles again each time.
        /// </summary>
        public ExtractionCyclesOneRevisionState EtatExtraction()
        {
            ExtractionCyclesOneRevisionState lExtractCycle = new ExtractionCyclesOneRevisionState();
            Dictionary<string, string> dico = new Dictionary<string, string>();

            // All flags start False, so a revision with no cycles reports none of them True.
            lExtractCycle.AtLeastOneCycleExtractibleByCurrentColl = EnumBoolean.False;
            lExtractCycle.AtLeastOneCycleNonExtractibleByCurrentColl = EnumBoolean.False;
            lExtractCycle.AtLeastOneCycleExtracted = EnumBoolean.False;
            lExtractCycle.AtLeastOneCycleTaken = EnumBoolean.False;
            lExtractCycle.AtLeastOneCycleExisting = EnumBoolean.False;
            lExtractCycle.AtLeastOneCycleLibre = EnumBoolean.False;

            lExtractCycle.ListOwnerCycles = string.Empty;

            ReadCycles();

            foreach (CycleExtractible cycle in Cycles)
            {
                lExtractCycle.AtLeastOneCycleExisting = EnumBoolean.True;

                //Verification existence du cycle ds la base deja copiee ou pas

                CoalaCollection cLockers = Locker.GetLockersOf_(cycle.PathName);
                // No lock means the cycle is free. It counts as extractible by the current
                // collaborator when they are the cycle's own reviewer, the revision's Superviseur
                // or its Signataire; otherwise it counts as not extractible by them.
                if (cLockers.Count == 0)
                {
                    lExtractCycle.AtLeastOneCycleLibre = EnumBoolean.True;
                    if (CodeCollaboCurrent == cycle.Auditor || CodeCollaboCurrent == Auditor || CodeCollaboCurrent == Signatory)
                        lExtractCycle.AtLeastOneCycleExtractibleByCurrentColl = EnumBoolean.True;
                    else
                    {
                        lExtractCycle.AtLeastOneCycleNonExtractibleByCurrentColl = EnumBoolean.True;

                    }
                }
                else
                {
                    foreach (string codelock in cLockers)
                    {
                        // The current collaborator's locks carry their code plus "_loc", so
                        // collaborator ABC matches the lock ABC_loc; any other lock code belongs
                        // to someone else.
                        if (codelock == CodeCollaboCurrent + "_loc")
                        {
                            lExtractCycle.AtLeastOneCycleExtracted = EnumBoolean.True;
                            lExtractCycle.CyclesExtracted.Add(cycle.PathName);
                        }
                        else
                        {
                            lExtractCycle.AtLeastOneCycleTaken = EnumBoolean.True;

                            //Permettre D'obtenir la clé reelle du systeme readerdb
                            ApplicationState state = ApplicationState.None;// variable forcement init
                            // Turns the raw lock code into the owner's collaborator code.
                            string codecollab = ExtractLib.GetCodeCollaboFromLock(codelock, ref state);
                            // dico keeps each owner once, keyed by code with the first cycle path
                            // seen. ListOwnerCycles therefore names every other owner one time,
                            // however many cycles they hold.
                            if(!dico.ContainsKey(codecollab))
                            {
                                dico.Add(codecollab, cycle.PathName);
                                lExtractCycle.ListOwnerCycles =ExtractLib.FormatStringWithCommaAndCr( lExtractCycle.ListOwnerCycles, codecollab);
                            }
                        }
                    }
                }
            }

            return lExtractCycle;
        }
    }
}
