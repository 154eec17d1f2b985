/*
 * Totals the DSN values of one rubrique found under an ancestor's group and flags whether any of
 * them was entered by hand. The search looks first at the group's own data lines. Only when
 * nothing matches does it descend recursively into the subgroups. The first successful search also
 * writes the decimal count and amount expression back onto the shared rubrique object, so later
 * evaluations reuse them.
 */
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using System.Collections.Generic;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    internal class ComparateurDsnRubriqueValeurDsn
    {
        public decimal montant = 0;
        public bool montantSaisi = false;
        internal ComparateurDsnRubriqueValeurDsn(ComparateurDsnRubrique rubrique, FAncetre fAncetre)
        {
            List<RubriqueDonnee> listValeurs = SearchRubriqueDonnee(rubrique.ParentProche, fAncetre.Groupe, rubrique.Numero, rubrique.Nature);
            if (listValeurs != null && listValeurs.Count > 0)
            {
                // Done only once per rubrique object. Every later ancestor evaluated with the same
                // rubrique keeps the first line's settings, even if its own lines differ.
                if (rubrique.NbDecimales == null)
                {
                    rubrique.NbDecimales = listValeurs[0].NbDecimales;
                    rubrique.ExpressionMontant = listValeurs[0].ExpressionMontant;
                }
                foreach (RubriqueDonnee item in listValeurs)
                {
                    // A line whose value differs from its initial value counts as entered by hand.
                    // The exception is when both are null or empty: for example, null against ""
                    // differ, but both are treated as empty and the flag stays false.
                    if (item.Valeur != item.ValeurInitiale)
                    {
                        if (!string.IsNullOrEmpty(item.Valeur) || !string.IsNullOrEmpty(item.ValeurInitiale)) montantSaisi = true;
                    }
                    // Values that convert to null are skipped, so they add nothing to the total.
                    // Every other matching line is summed, whatever level it was found at.
                    decimal? val = DADSUDecimalHelper.StringToNullableDecimal(item.Valeur);
                    if (val != null)
                    {
                        montant += val.Value;
                    }
                }
            }
        }
        private List<RubriqueDonnee> SearchRubriqueDonnee(ComparateurDsnRubrique.ParentProcheEnum parentProche, RubriqueGroupe groupe, string numeroRubrique, string nature)
        {
            ListeRubriquesDonnees toutesLesDonnees = groupe.DonneesEnfantsMessageEnCoursEvaluation;
            // An empty nature matches any nature; otherwise the line's group nature code must be
            // equal to it.
            List<RubriqueDonnee> donnees = toutesLesDonnees.FindAll(d => d.Numero == numeroRubrique && (string.IsNullOrEmpty(nature) || d.GetCodeNatureGroupe() == nature));
            if (donnees.Count == 0)
            {
                // Ne peux pas être trouver
                ListeRubriquesGroupes tousLesSousGroupes = groupe.GroupesEnfantsMessageEnCoursEvaluation;
                // Results from every subgroup are appended together. Deeper levels are searched
                // only inside subgroups whose own data had no match.
                foreach (RubriqueGroupe sousGroupe in tousLesSousGroupes)
                {
                    if (parentProche == ComparateurDsnRubrique.ParentProcheEnum.Salarie && sousGroupe.Numero == "S21.G00.40") continue; // Pour performance, on ne cherche pas dans les contrats sous les salariés, ça n'est pas normal que ca soit saisie en dur
                    List<RubriqueDonnee> donneesEnfants = SearchRubriqueDonnee(parentProche, sousGroupe, numeroRubrique, nature);
                    if (donneesEnfants.Count > 0) donnees.AddRange(donneesEnfants);
                }
                return donnees;
            }
            return donnees;
        }
    }
}
