/*
 * Keeps one VersementDetail per payment key. The first FindOrCreate creates the entry and later
 * calls return the same instance, so amounts can be accumulated on it.
 */
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class ListeVersementDetails : System.Collections.Generic.List<VersementDetail>
    {
        /// <summary>
        /// The employee names, cotisation label and attachment dates are stored only when a new
        /// entry is created. A later call that finds a match keeps the values given by the first
        /// call.
        /// </summary>
        internal VersementDetail FindOrCreate(string etablissementDeclare, string codeSalarie, string nomSalarie, string prenomSalarie, string codeCotisation, string libelleCotisation, TypeOrganismeEnum typeOrganisme, string codePopulation, UbiDate dateDebutRattachement, UbiDate dateFinRattachement)
        {
            VersementDetail versementDetail = this.Find(etablissementDeclare, codeSalarie, codeCotisation, typeOrganisme, codePopulation, dateDebutRattachement, dateFinRattachement);
            if (versementDetail == null)
            {
                versementDetail = new VersementDetail(etablissementDeclare, codeSalarie, nomSalarie, prenomSalarie, codeCotisation, libelleCotisation, typeOrganisme, codePopulation, dateDebutRattachement, dateFinRattachement);
                this.Add(versementDetail);
            }
            return versementDetail;
        }

        /// <summary>
        /// Matches on establishment, employee code, organism type, population code and cotisation
        /// code, each through CompareNullableProperty, so null-valued properties can take part in
        /// the key. The first match in list order is returned, or null if there is none.
        /// </summary>
        private VersementDetail Find(string etablissementDeclare, string codeSalarie, string codeCotisation, TypeOrganismeEnum typeOrganisme, string codePopulation, UbiDate dateDebutRattachement, UbiDate dateFinRattachement)
        {
            var versementDetail = this.Find(item => PaieOutils.CompareNullableProperty(item.EtablissementDeclare, etablissementDeclare) == 0
                                      && PaieOutils.CompareNullableProperty(item.CodeSalarie, codeSalarie) == 0
                                      && PaieOutils.CompareNullableProperty(item.TypeOrganisme, typeOrganisme) == 0
                                      && PaieOutils.CompareNullableProperty(item.CodePopulation, codePopulation) == 0
                                      && PaieOutils.CompareNullableProperty(item.CodeCotisation, codeCotisation) == 0
            );
            return versementDetail;
        }
    }
}
