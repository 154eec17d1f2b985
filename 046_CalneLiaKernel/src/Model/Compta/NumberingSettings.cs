/*
 * Holds the settings for numbering references: flags for the kind of increment and for monthly
 * numbering, an increment pattern, a maximum reference length and a list of increment parameters.
 * It also keeps next-index counters: one general counter, two separate sets of twelve monthly
 * counters, and the previous index and reference. The flags, length and list have internal
 * setters, so only this assembly can set them. The pattern and all counters can be set publicly.
 * The class holds data only and does no numbering itself.
 */
using System.Collections.Generic;

using CalneLia.Core.Model.Accounting;

namespace CalneLia.Kernel.Model.Compta
{
	public class NumberingSettings  : INumberingSettings
	{
		#region Properties implements from INumberingSettings

		public bool	WithReferenceIncrement { get; internal set; }
		public bool	WithStandardReferenceIncrement { get; internal set; }
		public bool	WithPersonalizeReferenceIncrement { get; internal set; }
		public bool	WithMonthlyNumbering { get; internal set; }
		public string PatternIncrement { get; set; }
		public int MaxCaractersReference { get; internal set; }
		public List<INumberingParamIncrement> ListParamIncrement { get; internal set; }

		public int NextIndex { get; set; }
		public int NextIndexJanvier { get; set; }
		public int NextIndexFevrier { get; set; }
		public int NextIndexMars { get; set; }
		public int NextIndexAvril { get; set; }
		public int NextIndexMai { get; set; }
		public int NextIndexJuin { get; set; }
		public int NextIndexJuillet { get; set; }
		public int NextIndexAout { get; set; }
		public int NextIndexSeptembre { get; set; }
		public int NextIndexOctobre { get; set; }
		public int NextIndexNovembre { get; set; }
		public int NextIndexDecembre { get; set; }

		/// <summary>
		/// A second set of twelve monthly counters, kept apart from the set above; nothing here
		/// links or checks the two sets.
		/// </summary>
		public int NextIndexJanvier1 { get; set; }
		public int NextIndexFevrier1 { get; set; }
		public int NextIndexMars1 { get; set; }
		public int NextIndexAvril1 { get; set; }
		public int NextIndexMai1 { get; set; }
		public int NextIndexJuin1 { get; set; }
		public int NextIndexJuillet1 { get; set; }
		public int NextIndexAout1 { get; set; }
		public int NextIndexSeptembre1 { get; set; }
		public int NextIndexOctobre1 { get; set; }
		public int NextIndexNovembre1 { get; set; }
		public int NextIndexDecembre1 { get; set; }

		/// <summary>
		/// The previous index and reference are stored next to the current values; this class never
		/// updates them itself.
		/// </summary>
		public int OldNextIndex { get; set; }
		public string OldReference { get; set; }

		#endregion
	}
}
