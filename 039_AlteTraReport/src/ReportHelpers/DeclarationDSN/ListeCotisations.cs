/*
 * Aggregates cotisations so that each key gets one shared CotisationAgregee, created on first
 * request. The key is the CTP code, qualifiant, AT rate key and INSEE code.
 */
using System;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class ListeCotisations : System.Collections.Generic.List<CotisationAgregee>
    {
        /// <summary>
        /// The CTP label and tauxAT are used only when creating. A later call with the same key but
        /// other values gets the first instance back unchanged.
        /// </summary>
        internal CotisationAgregee FindOrCreate(string codeCtp, string libelleCtp, string qualifiant, decimal? tauxATPourcle, decimal? tauxAT, string codeInsee)
        {
            CotisationAgregee c = this.Find(codeCtp, qualifiant, tauxATPourcle, codeInsee);
            if (c == null)
            {
                c = new CotisationAgregee(codeCtp, libelleCtp, qualifiant, tauxATPourcle, tauxAT, codeInsee);
                this.Add(c);
            }
            return c;
        }

        internal CotisationAgregee Find(string codeCtp, string qualifiant, decimal? tauxATPourcle, string codeInsee)
        {
            var cotisation = this.Find(item => item.Equals(codeCtp, qualifiant, tauxATPourcle, codeInsee));
            return cotisation;
        }
    }
}
