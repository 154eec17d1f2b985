/*
 * Group class for the S60.G05.00 inactivity period. When its record is created, it registers the
 * group with the DADSU as an inactivity period. It fills its population codes from the activity
 * periods that cover that inactivity. When splitting IP or IRC messages, it decides whether it
 * belongs by comparing its dates with the employee's S40.G01.00 activity periods. The population
 * lookup depends on the record made by CreationFiche, because it finds the inactivity through
 * FindSalariePeriodeInactivite.
 */
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [System.Serializable]
    public class S60_G05_00 : SxxGroupe
    {
        public S60_G05_00(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// Registers this group with the DADSU; RemplitCodesPopulationConditionnel later finds the
        /// same record through FindSalariePeriodeInactivite.
        /// </summary>
        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            dadsu.AddSalariePeriodeInactivite(groupe);
        }

        /// <summary>
        /// Returns true in every case. When no inactivity record is found, the list is left
        /// unchanged.
        /// </summary>
        protected override bool RemplitCodesPopulationConditionnel(RubriqueGroupe groupe, List<string> codesPopulation, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
        {
            FSalariePeriodeInactivite SalInactivite = groupe.Dadsu.FindSalariePeriodeInactivite(groupe); // On recupere le salariee correspondant
            if (SalInactivite != null)
            {
                // Each covering activity group writes its codes into the same shared list, so the
                // inactivity takes its codes from those activities.
                foreach (FSalariePeriodeActivite activite in SalInactivite.FindActivitesCouvrant())
                {
                    activite.Groupe.RemplitCodesPopulation(codesPopulation, message, rubriquesFiltrees, action);
                }
            }
            return true;
        }

        protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            // Outside splitting, and for message types other than IP and IRC, the group is always
            // kept.
            if (pourEclatement)
            {
                if ((message == MessageDADSU_Cahier.IP) || (message == MessageDADSU_Cahier.IRC))
                {
                    System.DateTime? debutDate = rubrique.FindValeurDonneeDescendant_AsDateTime("S60.G05.00.002", message, rubriquesFiltrees, action);
                    System.DateTime? finDate = rubrique.FindValeurDonneeDescendant_AsDateTime("S60.G05.00.003", message, rubriquesFiltrees, action);
                    // If either inactivity date is missing, the loop is skipped and the group is
                    // excluded from the IP or IRC message.
                    if (debutDate.HasValue && finDate.HasValue)
                    {
                        RubriqueGroupe salarie = rubrique.FindAncetre("S30.G01.00");
                        FSalarie salarie1 = rubrique.Dadsu.GetSalarieOfGroupe(salarie);

                        // Remains null when the employee or its first period is not found, so the
                        // first-activity test below can never match.
                        RubriqueGroupe premiereActivite = null; // Première période d'activité du salarié
                        if (salarie1 != null && salarie1.PremierePeriodeActivite != null)
                        {
                            premiereActivite = salarie1.PremierePeriodeActivite.Groupe;
                        }

                        RubriqueGroupe derniereActivite = null; // Dernière période d'activité du salarié
                        if (salarie1 != null && salarie1.DernierePeriodeActivite != null)
                        {
                            derniereActivite = salarie1.DernierePeriodeActivite.Groupe;
                        }

                        // Walks every S40.G01.00 activity under the employee's S30.G01.00.
                        // Activities missing a start or end date are skipped.
                        foreach (RubriqueGroupe activite in salarie.FindGroupesDescendants("S40.G01.00", message, rubriquesFiltrees, action))
                        {
                            System.DateTime? debutActiviteDate = activite.FindValeurDonneeDescendant_AsDateTime("S40.G01.00.001", message, rubriquesFiltrees, action);
                            System.DateTime? finActiviteDate = activite.FindValeurDonneeDescendant_AsDateTime("S40.G01.00.003", message, rubriquesFiltrees, action);

                            if (debutActiviteDate.HasValue && finActiviteDate.HasValue)
                            {
                                // L'inactivité est figé si la période comprise entre debut et fin de l'inactivité est incluse entre début et fin de la période d'activité.
                                // Date de début de l'inactivité comprise entre début et fin de la période d'activité
                                if ((debutDate >= debutActiviteDate) && (debutDate <= finActiviteDate))
                                {
                                    // Example: an inactivity from 10/03 to 20/03 against an
                                    // activity from 01/01 to 15/03 starts inside it, so the group
                                    // is kept.
                                    return true;
                                }
                                // Date de fin de l'inactivité comprise entre début et fin de la période d'activité
                                if ((finDate >= debutActiviteDate) && (finDate <= finActiviteDate))
                                {
                                    // Example: an inactivity from 20/02 to 05/03 against an
                                    // activity from 01/03 to 31/03 ends inside it, so the group is
                                    // kept.
                                    return true;
                                }
                                // Date de fin d'inactivité inférieure à la première date (une seule inactivité)
                                if (activite == premiereActivite)
                                {
                                    // Only for the employee's first activity: an inactivity that
                                    // ends before that activity starts is kept.
                                    if (finDate < debutActiviteDate)
                                    {
                                        return true;
                                    }
                                }
                                // Date de début d'inactivité supérieure à la deuxième date (pas d'activité future)
                                if (activite == derniereActivite)
                                {
                                    // Only for the last activity: an inactivity that starts after
                                    // that activity ends is kept.
                                    if (debutDate > finActiviteDate)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                    // Reached when no activity matches. Example: an inactivity from 01/01 to 31/12
                    // around a single activity from 01/03 to 30/06 has neither date inside that
                    // activity and is neither before nor after it, so it is excluded.
                    return false;
                }
            }
            // Reached when not splitting, or for message types other than IP and IRC.
            return true;
        }
    }
}
