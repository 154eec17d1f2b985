/*
 * Merges contribution lines in up to three grouping passes, each folding lines that match under
 * its own equality test into the first matching line of a new list. ConcateneSalarie runs only the
 * first pass, and ConcateneBulletin runs only the second pass in per-employee mode. Generation
 * chains all three passes, then totals the merged lines and sorts them. Each group starts from a
 * new LigneDucs built from its first line, and later matches are added into it.
 */
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    public static class CalculDucs
    {
        private static List<LigneDucs> _concateneCumul1(List<LigneDucs> lignesDetail)
        {
            var r = new List<LigneDucs>();
            foreach (var ligne in lignesDetail)
            {
                // Find scans the result linearly and takes the first match, so groups keep
                // first-seen order and the cost grows with the square of the line count.
                var ligneExistante = r.Find(item => item.EgalePourCumul1(ligne));
                if (ligneExistante != null)
                {
                    // At this level both amounts are always summed, whatever CumulAssiette says.
                    ligneExistante.AddMontantAssiette(ligne);
                    ligneExistante.AddMontantCotisation(ligne);
                }
                else
                {
                    r.Add(new LigneDucs(ligne));
                }
            }
            return r;
        }
        
        private static List<LigneDucs> _concateneCumul2(List<LigneDucs> lignesCumul1, bool pourSalarie)
        {
            var r = new List<LigneDucs>();
            foreach (var ligne in lignesCumul1)
            {
                var ligneExistante = r.Find(item => item.EgalePourCumul2(ligne));
                if (ligneExistante != null)
                {
                    // In establishment mode only the headcount is accumulated, and amounts keep
                    // the first line's values.
                    if (!pourSalarie)
                    {
                        ligneExistante.AddEffectif(ligne.Effectif);
                    }
                    else
                    {
                        ligneExistante.AddMontantCotisation(ligne);
                        // The base is summed only when the surviving line has CumulAssiette set,
                        // otherwise it keeps the first line's base.
                        if (ligneExistante.CumulAssiette)
                        {
                            ligneExistante.AddMontantAssiette(ligne);
                        }
                    }
                    // Rates are summed in both modes unless the predicate holds for the surviving
                    // line's code.
                    if (!ligneExistante.EstCodeCtpAvecPriseEnCompteTaux(ligneExistante.CodeCtpPourDSN))
                    {
                        ligneExistante.AddTauxSalarial(ligne);
                        ligneExistante.AddTauxPatronal(ligne);
                    }
                }
                else
                {
                    r.Add(new LigneDucs(ligne));
                }
            }
            // Only establishment mode marks every merged line as fully processed.
            if (!pourSalarie)
            {
                foreach (var ligne in r)
                {
                    ligne.AllProcessComplete = true;
                }
            }
            return r;
        }
        
        private static List<LigneDucs> ConcateneCumul3(List<LigneDucs> lignesCumul2)
        {
            var r = new List<LigneDucs>();
            foreach (var ligne in lignesCumul2)
            {
                var ligneExistante = r.Find(item => item.EgalePourCumul3(ligne));
                if (ligneExistante != null)
                {
                    ligneExistante.AddMontantCotisation(ligne);
                    if (ligneExistante.CumulAssiette)
                    {
                        ligneExistante.AddMontantAssiette(ligne);
                    }
                }
                else
                {
                    r.Add(new LigneDucs(ligne));
                }
            }
            return r;
        }

        public static List<LigneDucs> ConcateneBulletin(List<LigneDucs> lignesDetail)
        {
            var r = _concateneCumul2(lignesDetail, true);
            return r;
        }

        public static List<LigneDucs> ConcateneSalarie(List<LigneDucs> lignesBulletin)
        {
            var r = _concateneCumul1(lignesBulletin);
            return r;
        }

        public static bool CodeSubstitueEnDeduction(LigneDucs ligne)
        {
            // Both conditions must hold: a switch to the negative-amount code, and a substitute
            // code formatted as a deduction.
            return ligne.SwitchCtpMontantNegatif() && FormatEnum.Deduction == ligne.FormatCodeCtpSubst;
        }

        public static List<LigneDucs> Generation(List<LigneDucs> lignesDetail, List<string> codesCtpExclus, out decimal totalPourDSN)
        {
            // The pass order is fixed: pass 1, then pass 2 in establishment mode, then pass 3.
            var r = _concateneCumul1(lignesDetail);
            r = _concateneCumul2(r, false);
            r = ConcateneCumul3(r);
            totalPourDSN = 0m;
            foreach (var ligne in r)
            {
                // A null exclusion list excludes nothing, and excluded lines stay in the returned
                // list, only left out of the total.
                var bExclu = codesCtpExclus != null && codesCtpExclus.Find(code => code == ligne.CodeCtpPourDSN) != null;
                if (!bExclu)
                {
                    // Example: totals 100, 30 flagged as deduction and 20 excluded give 100 - 30 =
                    // 70.
                    if (CodeSubstitueEnDeduction(ligne))
                    {
                        totalPourDSN -= ligne.TotalPourDSN;
                    }
                    else
                    {
                        totalPourDSN += ligne.TotalPourDSN;
                    }
                }
            }
            // Sorting happens after totaling and uses LigneDucs's own ordering.
            r.Sort();
            return r;
        }
    }
}
