/*
 * Declares COM-visible PAS enums for CRM compression and DSN nature, and maps each member through
 * EnumMember to its exact text form.
 */
using System;
using System.Runtime.Serialization;

namespace Sage.EdiPostFront.PasModels
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    [Guid("E89368FE-C13E-4EEF-B6FD-8C534A95F9BF")]
    [ComVisible(true)]
    public enum PasCrmCompression
    {
        /// <summary>
        /// Members take the implicit values 0, 1 and 2 in declaration order, so inserting or
        /// reordering a member changes the numbers that COM callers pass.
        /// </summary>
        [EnumMember(Value = "none")]
        None,
        [EnumMember(Value = "deflate")]
        Deflate,
        [EnumMember(Value = "gzip")]
        Gzip
    }


    [Guid("6FB464FE-EDAB-4532-816D-906CEB5B0FAE")]
    [ComVisible(true)]
    public enum PasDsnNature
    {
        [EnumMember(Value = "DsnMensuelle")]
        DsnMensuelle,
        [EnumMember(Value = "DsnAmorcage")]
        DsnAmorcage,
        [EnumMember(Value = "DsnFinContrat")]
        DsnFinContrat,
        [EnumMember(Value = "DsnArretTravail")]
        DsnArretTravail,
        [EnumMember(Value = "DsnRepriseTravail")]
        DsnRepriseTravail,
        [EnumMember(Value = "RepriseHistorique")]
        RepriseHistorique,
        /// <summary>
        /// DsnFCTU is declared last and so has the implicit value 6.
        /// </summary>
        [EnumMember(Value = "DsnFCTU")]
        DsnFCTU
    }
}
