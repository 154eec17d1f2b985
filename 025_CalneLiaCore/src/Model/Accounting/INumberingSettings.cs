/*
 * Settings for numbering journal references. Flags choose standard, personalised or monthly
 * numbering. PatternIncrement, MaxCaractersReference and ListParamIncrement describe how a
 * reference is shaped. The counters are settable and hold the next index: one general counter,
 * then one per month in two runs of twelve. OldNextIndex and OldReference hold earlier values next
 * to the current ones.
 */
using System.Collections.Generic;

namespace CalneLia.Core.Model.Accounting
{
    public interface INumberingSettings
    {
        bool WithReferenceIncrement { get; }

        bool WithStandardReferenceIncrement { get; }

        bool WithPersonalizeReferenceIncrement { get; }

        bool WithMonthlyNumbering { get; }

        string PatternIncrement { get; set; }

        int MaxCaractersReference { get; }

        List<INumberingParamIncrement> ListParamIncrement { get; }

        /// <summary>
        /// The general counter; the twelve properties after it hold one counter per month.
        /// </summary>
        int NextIndex { get; set; }

        int NextIndexJanvier { get; set; }

        int NextIndexFevrier { get; set; }

        int NextIndexMars { get; set; }

        int NextIndexAvril { get; set; }

        int NextIndexMai { get; set; }

        int NextIndexJuin { get; set; }

        int NextIndexJuillet { get; set; }

        int NextIndexAout { get; set; }

        int NextIndexSeptembre { get; set; }

        int NextIndexOctobre { get; set; }

        int NextIndexNovembre { get; set; }

        int NextIndexDecembre { get; set; }

        /// <summary>
        /// A second run of twelve monthly counters, suffixed 1, follows the first run.
        /// </summary>
        int NextIndexJanvier1 { get; set; }

        int NextIndexFevrier1 { get; set; }

        int NextIndexMars1 { get; set; }

        int NextIndexAvril1 { get; set; }

        int NextIndexMai1 { get; set; }

        int NextIndexJuin1 { get; set; }

        int NextIndexJuillet1 { get; set; }

        int NextIndexAout1 { get; set; }

        int NextIndexSeptembre1 { get; set; }

        int NextIndexOctobre1 { get; set; }

        int NextIndexNovembre1 { get; set; }

        int NextIndexDecembre1 { get; set; }

        /// <summary>
        /// Settable like the counters above, so a previous index and reference can be kept beside
        /// the current ones.
        /// </summary>
        int OldNextIndex { get; set; }

        string OldReference { get; set; }
    }
}
