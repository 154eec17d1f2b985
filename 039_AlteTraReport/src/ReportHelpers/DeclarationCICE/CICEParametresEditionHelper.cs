using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Model.Main;
using InfosLogicielPaie = AlteTra.Model.Main.PaieOutils.InfosLogicielPaie;

namespace AlteTra.Report.ReportHelpers.DeclarationCICE
{
    /// <summary>
    /// Helper avec les methodes communes à toutes les edtions CICE
    /// </summary>
    internal static class CICEParametresEditionHelper
    {
        /// <summary>
        /// Indique si une valeur est sélectionnée
        /// </summary>
        /// <param name="valeur">La valeur à tester</param>
        /// <param name="borneInf">La borne inférieure de sélection</param>
        /// <param name="borneSup">La borne superieure de sélection</param>
        /// <returns>True si la valeur est sélectionnée, False sinon</returns>
        private static bool ValeurSelectionnee(string valeur, string borneInf, string borneSup)
        {
            // An empty bound means no limit on that side. A value below borneInf or above borneSup
            // is excluded, and both bounds are inclusive. With bounds "B" and "D", "C" and "D" are
            // kept while "E" is dropped.
            if (!string.IsNullOrEmpty(borneInf) && PaieOutils.CompareNullableProperty(borneInf, valeur) > 0)
            {
                return false;
            }

            if (!string.IsNullOrEmpty(borneSup) && PaieOutils.CompareNullableProperty(valeur, borneSup) > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Retourne True si le salarié passé en paramètre doit être mis dans le rapport CICE. Le test se base sur les
        /// main & radios boutons des paramètres
        /// </summary>
        /// <param name="ligne">Les données à tester</param>
        /// <param name="parametres">Les paramètres de sélections</param>
        /// <returns>True si la ligne doit être affichée, False sinon</returns>
        private static bool AImprimer(IAffichageSalarie ligne, ICICEParametresEdition parametres)
        {
            if (!ValeurSelectionnee(ligne.CodeSalarie, parametres.CodeSalarieInf, parametres.CodeSalarieSup))
            {
                return false;
            }

            if (!ValeurSelectionnee(ligne.CodeEtablissement, parametres.CodeEtablissementInf, parametres.CodeEtablissementSup))
            {
                return false;
            }

            // Les radios boutons ont des conditions identiques
            if (!parametres.SalariesEligibles && ligne.SalarieEligible)
            {
                return false;
            }

            // Les radios boutons ont des conditions identiques
            if (!parametres.SalariesNonEligibles && !ligne.SalarieEligible)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Indique si un element CICE doit être affiché, en prenant en compte les parametres
        /// </summary>
        private static bool ElementAImprimer(ElementCICE element, ICICEParametresEdition parametres)
        {
            // Si la liste des éléments est vide, cela signifie tous les éléments
            if (parametres.Elements != null && parametres.Elements.Count > 0)
            {
                // Si l'élément n'est pas dans la liste, il ne doit pas être imprimé
                if(!parametres.Elements.Contains(element))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Indique si une ligne vide doit être affichée, en prenant en compte les parametres
        /// </summary>
        private static bool LigneVideAImprimer(RapportCICE rapport, RapportCICELigne ligne, ICICEParametresEdition parametres, bool realiseUniquement)
        {
            // On doit afficher les lignes vides
            if(parametres.AvecLignesVides)
            {
                return true;
            }

            // Un salarié peut avoir des lignes avec des périodes distinctes, d'où la necessité d'itérer sur les 13 mois
            // car les périodes sont indépendants (pour chaque lignes).
            for (int val = 0; val < 13; val++)
            {
                // Si realiseUniquement == true, le mois doit être réalisé, sinon l'on renvoi systematiquement le mois.
                // Si le mois est le debut de la periode(ou egale a la date de debut de la fiche de paie) ou que le mois est avant une
                // date de sortie.

                if (!realiseUniquement || rapport.EstMoisRealise(val))
                {
                    if (ligne.Salarie.EstPeriodePourMois(ligne.Periode, val))
                    {
                        Nullable<decimal> totalMois = ligne.GetValeurMois(val);

                        // Zero counts as empty, the same as null, so a line whose values are all 0
                        // in its period is hidden.
                        if (totalMois.HasValue && totalMois.Value != 0)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Retourne la liste des valeures 
        /// </summary>
        /// <param name="rapport">Le rapport qui contient les lignes</param>
        /// <param name="parametres">Les parametres de sélections</param>
        /// <returns>Une liste de <see cref="RapportCICEEtablissement"/></returns>
        public static List<RapportCICEEtablissement> FillDataSourceEtablissement(RapportCICE rapport, ICICEParametresEdition parametres, bool realiseUniquement)
        {
            // Changes the shared report object as a side effect; all the Fill methods do this, so
            // the last caller's flag wins.
            rapport.RealiseUniquement = realiseUniquement;

            List<RapportCICEEtablissement> lignes = new List<RapportCICEEtablissement>();

            foreach (RapportCICEEtablissement etablissement in rapport.Etablissements)
            {
                if (ValeurSelectionnee(etablissement.Code, parametres.CodeEtablissementInf, parametres.CodeEtablissementSup))
                {
                    lignes.Add(etablissement);
                }
            }

            return lignes;
        }
        
        /// <summary>
        /// Retourne un source de données pour les lignes passées en paramètre
        /// </summary>
        /// <param name="rapport">Le rapport qui contient les lignes</param>
        /// <param name="parametres">Les parametres de sélections</param>
        /// <param name="etablissement">Les lignes pour un établissement</param>
        /// <returns>Une liste de <see cref="RapportCICELigne"/></returns>
        public static List<RapportCICELigne> FillDataSourceLignes(RapportCICE rapport, ICICEParametresEdition parametres, bool realiseUniquement, RapportCICEEtablissement etablissement, out List<EditionDetailleeTotauxEtablissement> totauxEtablissement)
        {
            rapport.RealiseUniquement = realiseUniquement;

            totauxEtablissement = new List<EditionDetailleeTotauxEtablissement>();

            List<RapportCICELigne> lignes = new List<RapportCICELigne>();

            // A null establishment means all establishments are included.
            foreach (RapportCICESalarie salarie in rapport.SalariesInclusRapport.FindAll(item => (etablissement == null || etablissement.Code == item.CodeEtablissement)))
            {
                if (!AImprimer(salarie, parametres))
                {
                    continue;
                }

                // The filters apply in this order: element, then employee, then empty line. Only
                // the lines that pass all three reach the totals.
                foreach (RapportCICELigne ligne in salarie.LignesIncluesRapport)
                {
                    if (!ElementAImprimer(ligne.Element, parametres))
                    {
                        continue;
                    }                    

                    if (!AImprimer(ligne, parametres))
                    {
                        continue;
                    }

                    if (!LigneVideAImprimer(rapport, ligne, parametres, realiseUniquement))
                    {
                        continue;
                    }

                    lignes.Add(ligne);

                    // Totals are kept only for a given establishment, with one entry per element,
                    // in the order each element is first seen.
                    if (etablissement != null && parametres.AvecCumulsEtablissement)
                    {
                        EditionDetailleeTotauxEtablissement total = totauxEtablissement.Find(item => item.Element == ligne.Element);

                        if (total == null)
                        {
                            total = new EditionDetailleeTotauxEtablissement(rapport, etablissement, ligne.Element);
                            totauxEtablissement.Add(total);
                        }

                        total.CumuleLigne(ligne);
                    }
                }
            }

            return lignes;
        }


        /// <summary>
        /// Retourne un source de données pour les périodes de salarié passées en paramètre
        /// </summary>
        /// <param name="rapport">Le rapport qui contient les lignes</param>
        /// <param name="parametres">Les parametres de sélections</param>
        /// <param name="etablissement">Les lignes pour un établissement</param>
        /// <returns>Une liste de <see cref="RapportCICEPeriode"/></returns>
        public static List<RapportCICEPeriode> FillDataSourcePeriodes(RapportCICE rapport, RapportCICEEtablissement etablissement, ICICEParametresEdition parametres, bool realiseUniquement)
        {
            rapport.RealiseUniquement = realiseUniquement;

            List<RapportCICEPeriode> periodes = new List<RapportCICEPeriode>();

            // The same filtering as FillDataSourceLignes, except there is no element or empty-line
            // check for periods.
            foreach (RapportCICESalarie salarie in rapport.SalariesInclusRapport.FindAll(item => (etablissement == null || etablissement.Code == item.CodeEtablissement)))
            {
                if (!AImprimer(salarie, parametres))
                {
                    continue;
                }
                
                foreach (RapportCICEPeriode periode in salarie.PeriodesInclus)
                {
                    if (AImprimer(periode, parametres))
                    {
                        periodes.Add(periode);
                    }
                }
            }

            return periodes;
        }

        /// <summary>
        /// Met les parametres de l'edition CICE
        /// </summary>
        internal static void SetParameters(string titreRapport, AlteTra.Report.ReportHelpers.Main.EditionInReportViewer report, RapportCICE rapport, IPaieMainManager mainManager,
            ICICEParametresEdition parametres, InfosLogicielPaie infosLogicielPaie)
        {
            report.AddParametre("Titre", titreRapport);

            report.AddParametre("NomEditeur", AlteTra.Report.ReportHelpers.DeclarationDADSU.EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));

            report.AddParametre("ContratsMultiples", rapport.ContratsMultiples.ToString());
            report.AddParametre("RealiseUniquement", rapport.RealiseUniquement.ToString());

            report.AddParametre("RaisonSociale", mainManager.DossierManager.Societe.EtablissementPrincipal.RaisonSociale);
            report.AddParametre("DateMasseSalarial", string.Format("Masse salariale au {0:dd-MM-yyyy}", rapport.DernierMoisRealise));
            report.AddParametre("MoisRefProjection", string.Format("Mois de référence projection {0:MMMM yyyy}", rapport.MoisReferenceProjection));
            report.AddParametre("Exercice", string.Format("Exercice {0}", rapport.Exercice));

            // Affichage utilisateur
            if(string.IsNullOrEmpty(parametres.CodeSalarieInf) && string.IsNullOrEmpty(parametres.CodeSalarieSup))
            {
                report.AddParametre("SelectionSalarie", "Salariés : Tous");
            }
            else
            {
                // A bound that is empty but not null prints as an empty string, not as "Aucun".
                report.AddParametre("SelectionSalarie", "Salariés, de " + (parametres.CodeSalarieInf != null ? parametres.CodeSalarieInf : "Aucun") + " à " + (parametres.CodeSalarieSup != null ? parametres.CodeSalarieSup : "Aucun"));
            }

            // Affichage utilisateur
            if(string.IsNullOrEmpty(parametres.CodeEtablissementInf) && string.IsNullOrEmpty(parametres.CodeEtablissementSup))
            {
                report.AddParametre("SelectionEtablissement", "Etablissements : Tous");
            }
            else
            {
                report.AddParametre("SelectionEtablissement", "Etablissements, de " + (parametres.CodeEtablissementInf != null ? parametres.CodeEtablissementInf : "Aucun") + " à " + (parametres.CodeEtablissementSup != null ? parametres.CodeEtablissementSup : "Aucun"));
            }

            report.AddParametre("SalarieEligible", "Salariés éligibles : " + (parametres.SalariesEligibles ? "Oui" : "Non") + " - Salariés non éligibles : " + (parametres.SalariesNonEligibles ? "Oui" : "Non"));
            // Passed as lowercase "true" or "false", while the other flags use bool.ToString,
            // which gives "True" or "False".
            report.AddParametre("AvecCumulsEtablissement", parametres.AvecCumulsEtablissement ? "true" : "false");
        }
    }
}
