/*
 * Holds one aggregated contribution with its contribution code, label, base qualifier, optional
 * work-accident rate data and INSEE code. The Equals overload lets callers find an existing entry
 * by its key fields before adding a new one.
 */
using AlteTra.Model.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Cotisation agrégée Panoramique (S84.G00.56)
    /// </summary>
    public class CotisationAgregee
    {
        private readonly string _libelleCtp;

        /// <summary>Code de la cotisation</summary>
        public string CodeCtp { get; }
        /// <summary>
        /// Built on each read. A null label still yields the code followed by " - ", since C#
        /// string concatenation treats null as empty.
        /// </summary>
        public string CodeLibelleCtp => CodeCtp + " - " + _libelleCtp;
        /// <summary>Qualifiant de l'assiette</summary>
        public string QualifiantAssiette { get; }
        /// <summary>[AT public: pourcentage collecté sur la cotisation]</summary>
        internal decimal? TauxATPourcle { get; }
        /// <summary>[AT public: Taux]</summary>
        public decimal? TauxAT { get; }
        /// <summary>[AT public: Code Insee de l'établissement]</summary>
        public string CodeInseeDeclaration { get; }

        public CotisationAgregee(string codeCtp, string libelleCtp, string qualifiant, decimal? tauxATPourcle, decimal? tauxAT, string codeInsee)
        {
            CodeCtp = codeCtp;
            _libelleCtp = libelleCtp;
            QualifiantAssiette = qualifiant;
            TauxATPourcle = tauxATPourcle;
            TauxAT = tauxAT;
            CodeInseeDeclaration = codeInsee;
        }

        /// <summary>
        /// Overload, not an override of object.Equals. It matches when all four fields compare to 0
        /// with PaieOutils.CompareNullableProperty. TauxAT and the label are left out, so two
        /// entries differing only in those count as the same.
        /// </summary>
        internal bool Equals(string codeCtp, string qualifiant, decimal? tauxATPourcle, string codeInsee)
        {
            return
                PaieOutils.CompareNullableProperty(CodeCtp, codeCtp) == 0 &&
                PaieOutils.CompareNullableProperty(QualifiantAssiette, qualifiant) == 0 &&
                PaieOutils.CompareNullableProperty(TauxATPourcle, tauxATPourcle) == 0 &&
                PaieOutils.CompareNullableProperty(CodeInseeDeclaration, codeInsee) == 0;
        }
    }
}
