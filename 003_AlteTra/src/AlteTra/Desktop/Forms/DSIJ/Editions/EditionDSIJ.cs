/*
 * Declares the attestation kinds that the edition form switches on when it loads, to build the
 * 3201, 3202 or 6202 report.
 */
namespace AlteTra.Desktop.Forms.DSIJ.Editions
{
    using AlteTra.Model.DeclarationDSIJ;

    internal partial class EditionDSIJ : AlteTra.Desktop.Forms.Tools.Templates.PaieFicheModale
    {
        public enum TypeAttestationDSIJ
        {
            AttestionSalaireS3201 = 0,
            AttestionSalaireS3202 = 1,
            AttestionSalaireS6202 = 2,
        }
    }
}
