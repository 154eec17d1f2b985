/*
 * One label–value–unit line for a data summary. Each typed constructor turns its value into text
 * and chains to the string constructor, which stores the three parts. A null date gives a null
 * Valeur. Enum labels come from PaieUbiquisHelper, and decimals and DateTime values are formatted
 * with the current culture.
 */
using System;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;

namespace AlteTra.Report.ReportHelpers.Dossier
{
    class ResumeDonnee
    {
        #region Getters / Setters

        public string Libelle { get; set; }
        public string Valeur { get; set; }
        public string Unite { get; set; }

        #endregion

        /// <summary>
        /// The value's label comes from GetLabelFromEnum rather than the enum's own name.
        /// </summary>
        public ResumeDonnee(string libelle, Enum valeur, string unite = null) :
            this(libelle, PaieUbiquisHelper.GetLabelFromEnum(valeur), unite)
        { }

        /// <summary>
        /// The null-conditional call gives a null Valeur for a null date, instead of throwing.
        /// </summary>
        public ResumeDonnee(string libelle, UbiDate valeur, string unite = null) :
            this(libelle, valeur?.ToLocalizedString(), unite)
        { }

        /// <summary>
        /// A null DateTime gives a null Valeur; otherwise it uses the current culture's short date
        /// pattern.
        /// </summary>
        public ResumeDonnee(string libelle, DateTime? valeur, string unite = null) :
            this(libelle, valeur?.ToShortDateString(), unite)
        { }

        /// <summary>
        /// Convert.ToString uses the current culture, so 1234.5 may show as "1234,5" on a French
        /// system.
        /// </summary>
        public ResumeDonnee(string libelle, Decimal valeur, string unite = null) :
            this(libelle, Convert.ToString(valeur), unite)
        { }

        /// <summary>
        /// All other constructors end here; unite defaults to null when omitted.
        /// </summary>
        public ResumeDonnee(string libelle, string valeur, string unite = null)
        {
            this.Libelle = libelle;
            this.Valeur = valeur;
            this.Unite = unite;
        }
    }
}
