/*
 * Wraps a trace section in a disposable scope, meant for a using block. Every constructor chains
 * to the four-argument one, which enters the section through SbfTraceMonitor.EnterSection. Dispose
 * leaves the section through LeaveSection with the stored category and SectionResult. Because of
 * this pairing, an exception inside the block still closes the section.
 */
using System;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Diagnostics
{

    public class SbfProcessLogTracer : IDisposable
    {
        /// <summary>
        /// Uses SbfTraceMonitor.DEFAULT_SECTION as the category.
        /// </summary>
        public SbfProcessLogTracer(string sectionName) : this(SbfTraceMonitor.DEFAULT_SECTION, sectionName) { }

        public SbfProcessLogTracer(string sectionCategory, string sectionName)
            : this(sectionCategory, sectionName, null, false) { }

        public SbfProcessLogTracer(string sectionCategory, string sectionName, bool useMemory)
            : this(sectionCategory, sectionName, null, useMemory) { }

        public SbfProcessLogTracer(string sectionCategory, string sectionName, object[] sectionArgs)
            : this(sectionCategory, sectionName, sectionArgs, false) { }

        /// <summary>
        /// The single parameter becomes a one-element argument array.
        /// </summary>
        public SbfProcessLogTracer(string sectionCategory, string sectionName, string sectionParam)
            : this(sectionCategory, sectionName, new object[] { sectionParam }, false) { }

        /// <summary>
        /// The section name comes from the scope's count, for example 3 gives "Commit 3 objets". A
        /// null scope throws before the section is entered.
        /// </summary>
        public SbfProcessLogTracer(string sectionCategory, UbiTransactionScope scope)
            : this(sectionCategory, $"Commit {scope.ModifiedObjectsCount} objets")
        { }

        /// <summary>
        /// Kept so that leaving the section uses the same category that was entered.
        /// </summary>
        private readonly string _sectionCategory;

        public SbfProcessLogTracer(string sectionCategory, string sectionName, object[] sectionArgs, bool useMemory)
        {
            _sectionCategory = sectionCategory;
            SbfTraceMonitor.EnterSection(sectionCategory, sectionName, sectionArgs, useMemory);
        }

        public object SectionResult { get; set; }

        public void Dispose()
        {
            // Set SectionResult before disposal so that it is passed on when the section is left.
            // Leaving uses the same category that was entered.
            SbfTraceMonitor.LeaveSection(_sectionCategory, SectionResult);
        }

    }
}
