/*
 * Totals the declared values of one DADSU rubric for a fiche and records whether any of them was
 * entered by hand. The constructor finds the rubric's data through a recursive search under the
 * fiche's group. It fills the rubric's missing settings from the first match, then sums every
 * value that parses.
 */
using System.Collections.Generic;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Report.ReportDesign;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    internal class ComparateurDadsuRubriqueValeurDadsu
    {
        /// <summary>
        /// Sum of all matching values that convert to a decimal; it stays 0 when nothing matches.
        /// </summary>
        public decimal montant = 0;
        public bool montantSaisi = false;

        internal ComparateurDadsuRubriqueValeurDadsu(ComparateurDadsuRubrique rubrique, FAncetre fAncetre)
        {
            var donneesRubrique = SearchRubriqueDonnee(rubrique.ParentProche, fAncetre.Groupe, rubrique.Numero);
            if (donneesRubrique != null && donneesRubrique.Count > 0)
            {
                // Only the first match supplies these settings, and only when the rubric has none
                // yet. The shared rubric object is changed in place, so GetValeurPaie later rounds
                // with them.
                if (!rubrique.NbDecimales.HasValue)
                {
                    rubrique.NbDecimales = donneesRubrique[0].NbDecimales;
                    rubrique.ExpressionMontant = donneesRubrique[0].ExpressionMontant;
                }
                foreach (var rubDonnee in donneesRubrique)
                {
                    if (rubDonnee.Valeur != rubDonnee.ValeurInitiale)
                    {
                        // A null value against an empty initial value fails the equality test
                        // above but is rejected here, so it does not count as an entry.
                        if (!string.IsNullOrEmpty(rubDonnee.Valeur) || !string.IsNullOrEmpty(rubDonnee.ValeurInitiale))
                            montantSaisi = true;
                    }
                    decimal? montantDonnee = DADSUDecimalHelper.StringToNullableDecimal(rubDonnee.Valeur);
                    // Values that convert to no decimal are left out; for example, values 10,
                    // empty and 5 give 15.
                    if (montantDonnee.HasValue)
                        montant += montantDonnee.Value;
                }
            }
        }

        private List<RubriqueDonnee> SearchRubriqueDonnee(ComparateurDadsuRubrique.ParentProcheEnum parentProche, RubriqueGroupe groupe, string numeroRubrique)
        {
            ListeRubriquesDonnees listeDonnees = groupe.DonneesEnfantsMessageEnCoursEvaluation;
            // Matches directly under this group win: when any exist, the child groups are not
            // searched.
            List<RubriqueDonnee> listeResultatsRubrique = listeDonnees.FindAll(d => d.Numero == numeroRubrique);
            if (listeResultatsRubrique.Count == 0)
            {
                ListeRubriquesGroupes listeGroupes = groupe.GroupesEnfantsMessageEnCoursEvaluation;
                // Otherwise each child group is searched depth-first and its matches appended in
                // child order. The S40.G01.00 exclusion is tested at every level of the recursion.
                foreach (RubriqueGroupe groupeEnfant in listeGroupes)
                {
                    // s'il s'agit de la racine et que l'on veut DONNEE_CODIFICATION alors on ne prend pas les infos DONNEE_IDENTIFICATION_SALARIE : c'est volontairement un case extrême
                    if (parentProche == ComparateurDadsuRubrique.ParentProcheEnum.DONNEE_CODIFICATION && groupeEnfant.Numero == "S40.G01.00")
                        continue;
                    var listeRubriqueDonneEnfant = SearchRubriqueDonnee(parentProche, groupeEnfant, numeroRubrique);
                    if (listeRubriqueDonneEnfant.Count > 0)
                        listeResultatsRubrique.AddRange(listeRubriqueDonneEnfant);
                }
                return listeResultatsRubrique;
            }
            return listeResultatsRubrique;
        }
    }
}
