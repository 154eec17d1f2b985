/*
 * Adds one Salarie record to the inherited N4DS declaration data.
 */
using Sage.Edi.Declarations.Data.Common;

namespace Sage.Edi.Declarations.Data.Social
{
    public class EdiAttestationEmployeur : N4DS
    {
        public Salarie Salarie { get; set; }
    }
}
