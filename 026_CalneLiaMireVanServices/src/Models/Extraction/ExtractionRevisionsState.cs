/*
 * Gathers the extraction states of all revisions of a company and answers yes/no questions about
 * them. Revisions holds one ExtractionCyclesOneRevisionState per revision, and PathForLastRevision
 * picks out the last one by matching its path. The checks below walk Revisions and compare each
 * State with ApplicationState values, chiefly Libre. Each revision state also carries the lock
 * flags set by RevisionExtractible.EtatExtraction and the cycles to reintegrate.
 */
using System.Collections.Generic;

namespace CalneLia.MireVan.Services.Models.Extraction
{
    public class ExtractionRevisionsState
    {
        public List<ExtractionCyclesOneRevisionState> Revisions { get; set; }

        public string PathForLastRevision { get; set; }

        /// <summary>
        /// Not set by the constructor, so it stays null until a caller assigns it.
        /// </summary>
        public List<CycleExtractible> CyclesToExtract { get; set; }

        public ExtractionRevisionsState()
        {
            Revisions = new List<ExtractionCyclesOneRevisionState>();
            // A null path makes IsRevisionExists false until a caller sets one.
            PathForLastRevision = null;
        }

        /// <summary>
        /// Empties each revision's CyclesToReintegrate list in place; Revisions and its items are
        /// kept.
        /// </summary>
        public void ClearCyclesToReintegrate()
        {
            foreach (ExtractionCyclesOneRevisionState lExtractionRev in Revisions)
            {
                lExtractionRev.CyclesToReintegrate.Clear();
            }
        }

        /// <summary>
        /// Returns the first revision whose PathRevision equals PathForLastRevision ignoring case,
        /// or null if none matches. PathForLastRevision and every PathRevision reached must be
        /// non-null, since ToLower is called on them; IsLastRevision calls IsRevisionExists first
        /// for this reason.
        /// </summary>
        public ExtractionCyclesOneRevisionState GetLastRevision()
        {
            ExtractionCyclesOneRevisionState lStateRevision = null;

            foreach (ExtractionCyclesOneRevisionState lExtractCycStateRev in Revisions)
            {
                if (lExtractCycStateRev.PathRevision.ToLower() == PathForLastRevision.ToLower())
                {
                    lStateRevision = lExtractCycStateRev;
                    break;
                }
            }

            return lStateRevision;
        }

        /// <summary>
        /// True only when PathForLastRevision holds non-blank text; null, empty or whitespace gives
        /// false.
        /// </summary>
        public bool IsRevisionExists()
        {
            bool lRevExists = !string.IsNullOrWhiteSpace(PathForLastRevision);

            return lRevExists;
        }

        /// <summary>
        /// Compares stateRev's path exactly, case included, with the revision found by
        /// GetLastRevision; with no last path set or no match, the answer is false. stateRev must
        /// be non-null.
        /// </summary>
        public bool IsLastRevision(ExtractionCyclesOneRevisionState stateRev)
        {
            bool lLastRev = false;

            ExtractionCyclesOneRevisionState lStateRevision = IsRevisionExists() ? GetLastRevision() : null;
            if (lStateRevision != null && lStateRevision.PathRevision == stateRev.PathRevision)
            {
                lLastRev = true;
            }

            return lLastRev;
        }

        /// <summary>
        /// True when every revision that is not Libre is the last revision, so only the last one
        /// may be in another state; an empty list gives true. Example: Libre, Libre, then the last
        /// in some other state gives true; a non-Libre first revision gives false.
        /// </summary>
        public bool AllRevisionsAreLibreSaufLaDerniere()
        {
            bool lAllLibre = true;

            foreach (ExtractionCyclesOneRevisionState lExtractCycStateRev in Revisions)
            {
                if (lExtractCycStateRev.State != ApplicationState.Libre)
                {
                    if (!IsLastRevision(lExtractCycStateRev))
                    {
                        lAllLibre = false;
                        break;
                    }
                }
            }

            return lAllLibre;
        }

        /// <summary>
        /// The first revision's State is the reference and the loop stops at the first difference;
        /// an empty or one-item list gives true.
        /// </summary>
        public bool AllRevisionsStateIdentical()
        {
            bool lAllIdentique = true;

            ExtractionCyclesOneRevisionState lFirstState = null;
            foreach (ExtractionCyclesOneRevisionState lExtractCycStateRev in Revisions)
            {
                if (lFirstState == null)
                {
                    lFirstState = lExtractCycStateRev;
                }
                else
                {
                    if (lExtractCycStateRev.State != lFirstState.State)
                    {
                        lAllIdentique = false;
                        break;
                    }
                }
            }

            return lAllIdentique;
        }

        /// <summary>
        /// True when no revision has a State other than Libre; an empty list gives true.
        /// </summary>
        public bool AllRevisionsAreLibre()
        {
            bool lAllLibre = true;

            foreach (ExtractionCyclesOneRevisionState lExtractCycStateRev in Revisions)
            {
                if (lExtractCycStateRev.State != ApplicationState.Libre)
                {
                    lAllLibre = false;
                    break;
                }
            }

            return lAllLibre;

        }

        /// <summary>
        /// Returns true as soon as one revision is in state app, and false when none is, including
        /// when the list is empty.
        /// </summary>
        public bool AtLeastOneState(ApplicationState app)
        {
            bool lState = false;

            foreach (ExtractionCyclesOneRevisionState lExtractCycStateRev in Revisions)
            {
                if (lExtractCycStateRev.State == app)
                {
                    lState = true;
                    break;
                }
            }

            return lState;
        }

        /// <summary>
        /// Adds up the sizes of each revision's CyclesToReintegrate list, giving 0 with no
        /// revisions. Each list must be non-null; they start empty.
        /// </summary>
        public int NumberCyclesToReintegrate()
        {
            int lCpt = 0;

            foreach (ExtractionCyclesOneRevisionState lExtractCycStateRev in Revisions)
            {
                lCpt +=  lExtractCycStateRev.CyclesToReintegrate.Count;
            }

            return lCpt;
        }

        /// <summary>
        /// False when every revision is Libre, including when there are none; otherwise true only
        /// if each revision is either in state app or Libre. Example with app as X: Libre and X
        /// give true; Libre and Libre give false; X and any third state give false.
        /// </summary>
        public bool AllRevisionsAreLibreOrAtLeastAnother(ApplicationState app)
        {
            bool lChoispossible = true;

            if (AllRevisionsAreLibre())
            {
                lChoispossible = false;
            }
            else
            {
                foreach (ExtractionCyclesOneRevisionState lExtractCycStateRev in Revisions)
                {
                    if ((lExtractCycStateRev.State != app) && (lExtractCycStateRev.State != ApplicationState.Libre))
                    {
                        lChoispossible = false;
                        break;
                    }
                }
            }

            return lChoispossible;

        }

    }
}

namespace CalneLia.MireVan.Services.Models.Extraction
{
    /// <summary>
    /// The extraction state of one revision of a company: where the revision is, its state, and the cycles
    /// extracted from it that are to be reintegrated.
    /// </summary>
    public class ExtractionCyclesOneRevisionState
    {
        /// <summary>
        /// EtatExtraction leaves this and State unset, so the caller fills them.
        /// </summary>
        public string PathRevision { get; set; }

        public ApplicationState State { get; set; }

        /// <summary>
        /// Starts empty so NumberCyclesToReintegrate and ClearCyclesToReintegrate can walk it
        /// without a null check.
        /// </summary>
        public List<CycleExtractible> CyclesToReintegrate { get; set; } = new List<CycleExtractible>();

        /// <summary>
        /// EtatExtraction sets each of these six flags to False first and turns it True when a
        /// cycle matches.
        /// </summary>
        public EnumBoolean AtLeastOneCycleExtractibleByCurrentColl { get; set; }
        public EnumBoolean AtLeastOneCycleNonExtractibleByCurrentColl { get; set; }
        public EnumBoolean AtLeastOneCycleExtracted { get; set; }
        public EnumBoolean AtLeastOneCycleTaken { get; set; }
        public EnumBoolean AtLeastOneCycleExisting { get; set; }
        public EnumBoolean AtLeastOneCycleLibre { get; set; }

        /// <summary>
        /// The other collaborators holding cycles, separated by commas and line breaks.
        /// </summary>
        public string ListOwnerCycles { get; set; }

        /// <summary>
        /// Paths of the cycles the current collaborator has extracted.
        /// </summary>
        public List<string> CyclesExtracted { get; set; } = new List<string>();
    }

    /// <summary>
    /// A company as shown in the extraction grid: which of its applications are ticked for extraction.
    /// </summary>
    public class CompanyExtraction
    {
        public bool ApplicationCompanyDatasPermanent { get; set; }
        public bool ApplicationPayroll { get; set; }
        public bool ApplicationAccounting { get; set; }
        public bool ApplicationImmobilization { get; set; }
        public bool ApplicationTimeBudget { get; set; }
        public bool ApplicationAdvice { get; set; }
        public bool ApplicationRevision { get; set; }
        public bool ApplicationAnalyticalAccounting { get; set; }
    }
}
