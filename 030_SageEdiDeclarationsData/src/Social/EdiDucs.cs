/*
 * Declaration data with a version string, a period, a Format and a Destinataire list; Format
 * travels in JSON by member name.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Sage.Edi.Declarations.Data.Common;

namespace Sage.Edi.Declarations.Data.Social
{
    public class EdiDucs : Common.Declaration
    {
        public string Version { get; set; }

        public Periode PeriodeDucs { get; set; }

        public Format FormatType { get; set; }

        public IList<Destinataire> Destinataires { get; set; }
    }

    /// <summary>
    /// StringEnumConverter writes member names, so renaming Coplat or Copaym changes the JSON text
    /// and breaks reading older payloads.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum Format : byte
    {
        /// <summary>
        /// Numbering starts at 1, so an unset Format field holds 0, which matches no named member.
        /// </summary>
        Coplat = 1,
        Copaym = 2
    }
}
