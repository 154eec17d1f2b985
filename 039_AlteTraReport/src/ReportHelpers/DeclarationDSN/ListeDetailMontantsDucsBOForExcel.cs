/*
 * Looks up DetailMontantsDucsBO rows for an Excel export by one composite key. When nothing
 * matches it hands back a new empty object instead of null, so callers can read its fields without
 * a null check. All three lookups build the same eight-part predicate over the list and keep the
 * first match in list order. The empty fallback is never added to the list, so each miss yields a
 * distinct, unattached object.
 */
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using System;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly. It relies on
    /// the inherited List.Find(Predicate) for the actual scan.
    /// </summary>
    class ListeDetailMontantsDucsBOForExcel : List<DetailMontantsDucsBO>
    {
        /// <summary>
        /// The item's RaisonSociale, NumeroFraction, SiretAffectation and Matricule are compared
        /// with Equals called on the stored value, so a null in any of those item properties throws
        /// NullReferenceException. LibelleCtp, QualifiantAssiette, CodeInseeDeclaration and TauxAT
        /// go through PaieOutils.CompareNullableProperty, whose result 0 is taken as equal. The ctp
        /// argument is matched against LibelleCtp.
        /// </summary>
        public DetailMontantsDucsBO Find(string raisonSociale, string numeroFraction, string siretaffectationBordereau, string ctp, string qualifiantAssiette, string codeInsee, decimal? tauxAT, string matricule)
        {
            // The && chain stops at the first false test, so the CompareNullableProperty calls run
            // only for items whose raison sociale, fraction and SIRET already match.
            DetailMontantsDucsBO ddbo = Find(delegate(DetailMontantsDucsBO item) { return item.RaisonSociale.Equals(raisonSociale) && 
                                                                                          item.NumeroFraction.Equals(numeroFraction) && 
                                                                                          item.SiretAffectation.Equals(siretaffectationBordereau) && 
                                                                                          PaieOutils.CompareNullableProperty(item.LibelleCtp, ctp) == 0 &&
                                                                                          PaieOutils.CompareNullableProperty(item.QualifiantAssiette, qualifiantAssiette) == 0 &&
                                                                                          PaieOutils.CompareNullableProperty(item.CodeInseeDeclaration, codeInsee) == 0 &&
                                                                                          PaieOutils.CompareNullableProperty(item.TauxAT, tauxAT) == 0 &&
                                                                                          item.Matricule.Equals(matricule); });
            // A miss returns a fresh empty DetailMontantsDucsBO that is not stored. Values written
            // to it are lost, and a repeat lookup returns yet another new object.
            return ddbo ?? new DetailMontantsDucsBO();
        }

        /// <summary>
        /// Same key and predicate as Find, with the employee's matricule passed as salarie. The
        /// null fallback is written as an if instead of ??, with the same effect.
        /// </summary>
        public DetailMontantsDucsBO FindSalarie(string raisonSociale, string numeroFraction, string siretaffectationBordereau, string ctp, string qualifiantAssiette, string codeInsee, decimal? tauxAT, string salarie)
        {
            DetailMontantsDucsBO ddbo = Find(delegate(DetailMontantsDucsBO item) {return item.RaisonSociale.Equals(raisonSociale) && 
                                                                                          item.NumeroFraction.Equals(numeroFraction) && 
                                                                                          item.SiretAffectation.Equals(siretaffectationBordereau) && 
                                                                                          PaieOutils.CompareNullableProperty(item.LibelleCtp, ctp) == 0 &&
                                                                                          PaieOutils.CompareNullableProperty(item.QualifiantAssiette, qualifiantAssiette) == 0 &&
                                                                                          PaieOutils.CompareNullableProperty(item.CodeInseeDeclaration, codeInsee) == 0 &&
                                                                                          PaieOutils.CompareNullableProperty(item.TauxAT, tauxAT) == 0 &&
                                                                                          item.Matricule.Equals(salarie); });
            // Same unattached empty object as in Find, so callers never receive null.
            if (ddbo == null)
                ddbo = new DetailMontantsDucsBO();
            return ddbo;
        }

        /// <summary>
        /// Builds the same eight-part predicate and empty-object fallback as Find and FindSalarie,
        /// with rubrique as the final argument.
        /// </summary>
        public DetailMontantsDucsBO FindRubrique(string raisonSociale, string numeroFraction, string siretaffectationBordereau, string ctp, string qualifiantAssiette, string codeInsee, decimal? tauxAT, string rubrique)
        {
            DetailMontantsDucsBO ddbo = Find(delegate(DetailMontantsDucsBO item) { return item.RaisonSociale.Equals(raisonSociale) && 
                                                                                          item.NumeroFraction.Equals(numeroFraction) && 
                                                                                          item.SiretAffectation.Equals(siretaffectationBordereau) && 
                                                                                          PaieOutils.CompareNullableProperty(item.LibelleCtp, ctp) == 0 &&
                                                                                          PaieOutils.CompareNullableProperty(item.QualifiantAssiette, qualifiantAssiette) == 0 &&
                                                                                          PaieOutils.CompareNullableProperty(item.CodeInseeDeclaration, codeInsee) == 0 &&
                                                                                          PaieOutils.CompareNullableProperty(item.TauxAT, tauxAT) == 0 &&
                                                                                          item.Matricule.Equals(rubrique); });
            if (ddbo == null)
                ddbo = new DetailMontantsDucsBO();
            return ddbo;
        }
    }
}
