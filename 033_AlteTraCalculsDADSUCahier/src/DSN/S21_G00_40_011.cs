/*
 * Checks the S21.G00.40.011 item, the unit of the work quota, in a DSN contract block, and stores
 * its value on the enclosing S21.G00.40 group whenever it changes. The constructor registers
 * SIM_11. That control looks for activity groups (S21.G00.51) of the same contract whose dates
 * fall in the declaration period. It raises a business warning when none of them has an S21.G00.53
 * block with a non-zero unit count. EstDansPeriodeDeclaration is internal static, so the
 * period-overlap test can be called from outside this class; inside the file it is reached through
 * IsExistGroupeActiviteDansPeriodeDeclaration.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    #region Controles
    /// <summary>
    /// Data item whose controls are created in the constructor and held in the inherited Controles
    /// list.
    /// </summary>
    [Serializable]
    public class S21_G00_40_011 : SxxDonnee
    {

        #region Constructeurs

        public S21_G00_40_011(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // Registers SIM_11 on this item; each control receives this item through its
            // constructor.
            Controles.Add(new SIM_11(this));
        }

        #endregion

        #region Implémentations des méthodes d'interface

        /// <summary>
        /// Only rubrique is used: its nearest S21.G00.40 ancestor records the value through
        /// MemoriseValeur, and nothing happens when the item is not under such a group.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            //Recherche et mémorisation du groupe S21.G00.40
            RubriqueGroupe groupePere = rubrique.FindAncetre("S21.G00.40");
            if (groupePere != null)
                groupePere.MemoriseValeur(rubrique);
        }

        /// <summary>
        /// Returns true when the activity window of an S21.G00.51 group overlaps the declaration
        /// period held on rubrique.Dsn, with both bounds inclusive. Example: period 1–31 March,
        /// activity 15 March to 10 April: the start is not after 31 March and the end is not before
        /// 1 March, so true. A start of 1 April gives false.
        /// </summary>
        internal static bool EstDansPeriodeDeclaration(
            RubriqueBase rubrique,
            RubriqueGroupe groupeRemuneration,
            MessageDADSU_Cahier message,
            List<RubriqueBase> rubriquesFiltrees,
            SxxBase.Action action)
        {
            // The period bounds come from the Dsn model, not from the S20 group, so every group is
            // tested against the same dates.
            DateTime dateDebutPeriode = rubrique.Dsn.DebutPeriode;
            DateTime dateFinPeriode = rubrique.Dsn.FinPeriode;
            // Start (S21.G00.51.001) and end (S21.G00.51.002) are read as nullable dates with the
            // caller's filtered list and action.
            DateTime? dateDebutActivite = groupeRemuneration.FindValeurDonneeDescendant_AsDateTime("S21.G00.51.001", message, rubriquesFiltrees, action);
            DateTime? dateFinActivite = groupeRemuneration.FindValeurDonneeDescendant_AsDateTime("S21.G00.51.002", message, rubriquesFiltrees, action);

            // A missing start date skips both tests and counts as inside the period; a missing end
            // date leaves only the start test.
            if (dateDebutActivite != null)
            {
                if (dateDebutActivite.Value.CompareTo(dateFinPeriode) > 0
                    || (dateFinActivite != null && dateFinActivite.Value.CompareTo(dateDebutPeriode) < 0))
                    return false;
            }

            // Reached when the start is absent or the window overlaps the period.
            return true;
        }
        #endregion

        #region Contrôles de l'élément

        /// <summary>
        /// Coherence control (CCH, severity 1, index 1) tied to the à-la-pige value of this item.
        /// </summary>
        [Serializable]
        class CCH11 : SxxControleDonnee
        {
            #region Constructeurs
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }
            #endregion

            #region Implémentations des méthodes d'interface SxxControle

            internal override ControleGenerique TypeControle
            {
                get
                {
                    return ControleGenerique.CCH;
                }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 1; }
            }

            /// <summary>
            /// Fails only when the value is exactly "31" and the sibling S21.G00.40.004 differs
            /// from "352a", ignoring case. A missing S21.G00.40.004 also compares unequal, so "31"
            /// fails then too; empty and every other value pass.
            /// </summary>
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                SxxBase.Action action,
                bool pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur) &&
                    string.Compare(valeur,"31") == 0 &&// à la pige
                    string.Compare(rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.004", message, InitRubriquesFiltrees(rubrique), action),"352a",true) != 0)//salarié intermittent du spectacle
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }

                return true;
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// SIM control (severity 1, index 2) that reports a warning, not a blocking error, when a
        /// contract has a quota unit but no usable activity in the period.
        /// </summary>
        [Serializable]
        class SIM_11 : SxxControleDonnee
        {
            #region Cosntructeurs
            internal SIM_11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }
            #endregion

            #region Implémentations des méthodes d'interface SxxControleDonnee

            internal override ControleGenerique TypeControle =>
                ControleGenerique.SIM;

            internal override int Gravite =>
                1;

            protected override int Indice =>
                2;

            /// <summary>
            /// Returns false with a warning only when every gate below holds: non-empty value, DSN
            /// version v1 or later, principal-establishment declaration, a known employee, a
            /// matching contract, no qualifying activity and a unit code listed in the switch.
            /// </summary>
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                SxxBase.Action action,
                bool pourEclatement)
            {
                // On test que la rubrique n'est pas vide et regarde si l dsn est en version 1
                if (!string.IsNullOrEmpty(valeur) &&
                    rubrique.Dsn.VersionDSN >= TypeVersionDSN.v1 &&
                    !string.IsNullOrEmpty(valeur)
                    )
                {
                    // Built once and passed to the activity searches; the other lookups build
                    // their own filtered list.
                    List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
                    // The S20.G00.05 group gives the declaration nature and internal number that
                    // gate the whole check.
                    var groupeS20 = rubrique.FindAncetre("S20.G00.05");
                    var groupeS21 = rubrique.FindAncetre("S21.G00.40");
                    // Contract number S21.G00.40.009 from the enclosing contract block; it ties
                    // activity groups to this contract.
                    string numeroContrat = groupeS21.FindValeurDonneeDescendant_AsString("S21.G00.40.009", message, InitRubriquesFiltrees(rubrique), action);
                    // When S20.G00.05 is absent, its nature is not '01', or its internal number
                    // S20.G00.05.005 is empty, the control passes without looking at activities.
                    if (groupeS20 != null &&
                        // S20.G00.05.001 : Nature de déclaration = '01' : DSN relative à l’établissement principal.
                        string.Compare(groupeS20.FindValeurDonneeDescendant_AsString("S20.G00.05.001", message, InitRubriquesFiltrees(rubrique), action), "01") == 0 &&
                        // S20.G00.05.005: Numéro interne de la déclaration : Obligatoire
                        !string.IsNullOrEmpty(groupeS20.FindValeurDonneeDescendant_AsString("S20.G00.05.005", message, InitRubriquesFiltrees(rubrique), action)))
                    {
                        // Activity groups are searched under the S21.G00.30 ancestor, not under
                        // the contract block, so without that ancestor the control passes.
                        RubriqueGroupe groupPere = rubrique.FindAncetre("S21.G00.30");
                        if (groupPere != null)
                        {
                            // The employee record from the Dsn model supplies the contract list
                            // that confirms this contract number exists.
                            FDSNSalarie salarie = rubrique.Dsn.FindSalarie(rubrique);
                            if (salarie != null)
                            {
                                // Matches the contract by its number (S21.G00.40.009).
                                // FirstOrDefault returns null when no contract matches, and the
                                // filter on the next line then compares against a null number.
                                FDSNContrat contratEncours = salarie.Contrats.Where(c=>c.Numero == numeroContrat).FirstOrDefault();
                                // Keeps only the S21.G00.51 groups whose S21.G00.51.010 equals the
                                // contract number, so activities of other contracts of the same
                                // employee are ignored.
                                List<RubriqueGroupe> listeGroupeRemuneration =
                                    groupPere.FindGroupesDescendants("S21.G00.51", message, rubriquesFiltrees, action).Where(g => g.FindValeurDonneeDescendant_AsString("S21.G00.51.010", message,
                                    InitRubriquesFiltrees(rubrique), action) == contratEncours?.Numero).ToList();

                                //Recherche l'existence d'un groupe activité dans la période de la déclaration.
                                if (!IsExistGroupeActiviteDansPeriodeDeclaration(rubrique, message, action, rubriquesFiltrees, listeGroupeRemuneration) && contratEncours != null)
                                {
                                    // Reached when a matching contract exists and no group in the
                                    // period has an S21.G00.53 block with a non-zero
                                    // S21.G00.53.002; the helper is evaluated before the null test
                                    // on contratEncours.
                                    string messageEmpecheur = string.Empty;
                                    // Only the seven listed codes produce a text; any other unit
                                    // leaves messageEmpecheur empty, and the control then passes.
                                    switch (valeur)
                                    {
                                        case "10":
                                            messageEmpecheur = "Vous n’avez pas déclaré de bloc d’activité alors que la quotité de travail est en heure.";
                                            break;
                                        case "12":
                                            messageEmpecheur = "Vous n’avez pas déclaré de bloc d’activité alors que la quotité de travail est à la journée.";
                                            break;
                                        case "20":
                                            messageEmpecheur = "Vous n’avez pas déclaré de bloc d’activité alors que la quotité de travail est en Forfait jour.";
                                            break;
                                        case "21"://Forfait heure   
                                            messageEmpecheur = "Vous n’avez pas déclaré de bloc d’activité alors que la quotité de travail est en Forfait heure.";
                                            break;
                                        case "31":
                                            messageEmpecheur = "Vous n’avez pas déclaré de bloc d’activité alors que la quotité de travail est à la pige.";
                                            break;
                                        case "32":
                                            messageEmpecheur = "Vous n’avez pas déclaré de bloc d’activité alors que la quotité de travail est à la vacation.";
                                            break;
                                        case "33":
                                            messageEmpecheur = "Vous n’avez pas déclaré de bloc d’activité alors que la quotité de travail est à la tâche .";
                                            break;
                                    }
                                    // Passes when the unit code had no message, even though no
                                    // activity was found.
                                    if (!string.IsNullOrEmpty(messageEmpecheur))
                                    {
                                        // The error is an Avertissement whose text is the fixed
                                        // prefix followed by the unit-specific message.
                                        rubriqueErreur = CreateRubriqueErreur(
                                            rubrique,
                                            NatureErreur.Avertissement,
                                            "Avertissement métier : " + messageEmpecheur);
                                        return false;
                                    }

                                }
                            }
                        }
                    }
                }
                return true;
            }

            /// <summary>
            /// S21.G00.51 : Détail d’activité - Y a t-il un bloc dans la période déterminée avec au moins un nombre d'unités renseigné.
            /// </summary>
            private static bool IsExistGroupeActiviteDansPeriodeDeclaration(
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                SxxBase.Action action,
                List<RubriqueBase> rubriquesFiltrees,
                List<RubriqueGroupe> listeGroupeRemuneration)
            {
                // Never set to true: a match returns true directly from inside the loop, so this
                // variable only carries the false result after the loop.
                bool groupePeriodeActiviteTrouve = false;

                // Groups are taken in list order, and the first one in the period with a non-zero
                // unit count ends the search.
                foreach (RubriqueGroupe groupeRemuneration in listeGroupeRemuneration)
                {
                    // S21.G00.51.001 est <= à la fin de période de la déclaration S20.G00.05.007
                    // S21.G00.51.002 est >= au début de période de la déclaration S20.G00.05.006                    
                    if (EstDansPeriodeDeclaration(rubrique, groupeRemuneration, message, rubriquesFiltrees, action))
                    {
                        //Y a t-il un bloc S21.G00.53 dans la période déterminée avec au moins un nombre d'unités renseigné.
                        List<RubriqueGroupe> listeGroupeActivite = groupeRemuneration.FindGroupesDescendants("S21.G00.53", message, InitRubriquesFiltrees(rubrique), action);
                        // Groups with no S21.G00.53 descendant, or a null result, are skipped and
                        // the loop moves to the next remuneration group.
                        if (listeGroupeActivite != null && listeGroupeActivite.Count > 0)
                        {
                            //S21.G00.53.002 - Nombre d’unités du bloc d’activité
                            if (listeGroupeActivite.Any(x => x.FindValeurDonneeDescendant_AsDecimal("S21.G00.53.002", message, rubriquesFiltrees, action) != 0))
                                return true;

                        }
                    }
                }

                // False for an empty list, for groups all outside the period, or for groups whose
                // activity blocks all have zero units.
                return groupePeriodeActiviteTrouve;
            }
            #endregion
        }
    }
    #endregion
}
