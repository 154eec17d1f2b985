/*
 * Holds one LigneCotisationAgregee per combination of establishment, fraction, bordereau SIRET and
 * cotisation key. Lines are found or created on demand, so amounts for the same combination
 * accumulate on one line.
 */
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class ListeLignesCotisationsAgregees : System.Collections.Generic.List<LigneCotisationAgregee>
    {
        /// <summary>
        /// The date is used only when a new line is created; an existing match is returned as it
        /// is.
        /// </summary>
        public LigneCotisationAgregee FindOrCreate(Etablissement etablissement, string fraction, Bordereau bordereau, CotisationAgregee cotisation, UbiDate date)
        {
            LigneCotisationAgregee c = this.Find(etablissement, fraction, bordereau, cotisation);
            if (c == null)
            {
                c = new LigneCotisationAgregee(etablissement, fraction, bordereau, cotisation, date);
                this.Add(c);
            }
            return c;
        }

        /// <summary>
        /// The bordereau is matched by its SIRET alone, and the cotisation by CTP code, qualifiant,
        /// AT rate key and INSEE code, with CompareNullableProperty returning 0 taken as equal. A
        /// null etablissement, bordereau or cotisation throws. So does a null CodeEtablissement,
        /// NumeroFraction or SiretAffectation on a stored item.
        /// </summary>
        public LigneCotisationAgregee Find(Etablissement etablissement, string fraction, Bordereau bordereau, CotisationAgregee cotisation)
        {
            var l = this.Find(item => item.CodeEtablissement.Equals(etablissement.Code)
                                      && item.NumeroFraction.Equals(fraction)
                                      && item.SiretAffectation.Equals(bordereau.SiretAffectation)
                                      && PaieOutils.CompareNullableProperty(item.CodeCtp, cotisation.CodeCtp) == 0
                                      && PaieOutils.CompareNullableProperty(item.QualifiantAssiette, cotisation.QualifiantAssiette) == 0
                                      && PaieOutils.CompareNullableProperty(item.FCotisationAgregee.TauxATPourcle, cotisation.TauxATPourcle) == 0
                                      && PaieOutils.CompareNullableProperty(item.CodeInsee, cotisation.CodeInseeDeclaration) == 0
                               );
            return l;
        }
    }
}
