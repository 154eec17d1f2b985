/*
 * Settings holder with two flags and a list of string pairs; it sets no defaults, so Periods
 * starts null.
 */
using System;
using System.Collections.Generic;

namespace CalneLia.Core.Services
{
    public class SharedAccountingDownloaderOptions
    {
        public bool IncludeAttachments { get; set; }
        public bool IncludeArchives { get; set; }
        public List<Tuple<string, string>> Periods { get; set; }
    }
}
