/*
 * A period given by its start and end dates.
 */
using System;

namespace Sage.Edi.Declarations.Data
{
    public class Periode
    {
        public DateTime DebutPeriode { set; get; }
        public DateTime FinPeriode { set; get; }
    }
}
