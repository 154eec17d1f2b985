/*
 * Declares the data item S21_G00_71_002 and registers the SIM_11 control on it at construction;
 * the file also defines two CCH controls with the same Validation pattern. Each Validation returns
 * true unless its rule is broken, in which case it fills rubriqueErreur and returns false. The CCH
 * checks look at the enclosing S21.G00.40 group: one compares a coded value with the contract item
 * S21.G00.40.003, and the other limits the value 90000 to contracts holding a single S21.G00.71
 * group. SIM_11 walks from the contract and the S21.G00.30 group down through the S21.G00.78 and
 * S21.G00.81 groups. It looks for a non-zero S21.G00.81.004 amount tied to listed codes within the
 * contract's dates, and reports an error when none is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using Valdera.Kernel.Core.Helper;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_71_002
        :
            SxxDonnee
    {
        #region "Constructeurs"

        public S21_G00_71_002(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            #region "Controles génériques"
            // SIM_11 receives this item as its rubrique and runs with the item's controls.
            Controles.Add(new SIM_11(this));
            #endregion
        }
 
        #endregion

        #region "Classes des controles génériques"

        [Serializable]
        class CCH11 : SxxControleDonnee
        {
            #region "Parametres"
            internal CCH11(SxxDonnee rubrique) : base(rubrique)
            {
            }
            #endregion
        
            #region "Methods" 
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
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
            /// Skipped for the TDS message. A value is checked only when it is RETC in any letter
            /// case, or when it is four characters long, starts with c or C, and has its last three
            /// characters passing UbiString.IsDigitsOnly: C123 is checked, while C12 and C12A are
            /// not. For a checked value, the S21.G00.40.003 item of the enclosing contract must be
            /// exactly 01 or 02; any other result, such as 03, fails.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // le non respect de ne pas utiliser le 08 Si stagiaire déclaré en DSN 
                // Fonctionne en mode SAV, puisque le traitement vérifie le nombre de bulletins "LIGNEB143" 
                if (message != MessageDADSU_Cahier.TDS)
                {
                    // The non-empty test guards the StartsWith and Substring calls below, and
                    // Substring(1) runs only once the length is known to be 4.
                    if (!string.IsNullOrEmpty(valeur))
                    {
                        //en SAV on accepte toutes les valeurs inférieures au type de régime codifié (cf Cas SAV 135602)
                        if (
                            (valeur.StartsWith("c", StringComparison.CurrentCultureIgnoreCase)   
                             && (valeur.Length == 4 && UbiString.IsDigitsOnly(valeur.Substring(1) ) ))   //code régime Arrco IRCANTEC, ne controler que les 4 premiers caractères du code.                    
                         || (  string.Compare(valeur, "RETC", true) == 0))
                            {
                            RubriqueGroupe groupeContrat = rubrique.FindAncetre("S21.G00.40");
                            if (groupeContrat != null)
                            {
                                string sTypeContrat = groupeContrat.FindValeurDonneeDescendant_AsString("S21.G00.40.003", message, InitRubriquesFiltrees(rubrique), action);
                                // string.Compare with a null first argument returns non-zero, so a
                                // contract without S21.G00.40.003 also fails.
                                if (string.Compare(sTypeContrat, "01") != 0 
                                && string.Compare(sTypeContrat, "02") != 0) //Le stagiaire n'est pas Cadre
                                {
                                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                            }
                        }
                    }
                }

                return true;
            } 
            #endregion
        }

        [Serializable]
        class CCH12 : SxxControleDonnee
        {
            #region "Parametres"
            internal CCH12(SxxDonnee rubrique) : base(rubrique)
            {
            }
            #endregion
        
            #region "Methods" 
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }


            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 2; }
            }

            /// <summary>
            /// Applies to every DSN version and message: fails when the value is exactly 90000 and
            /// the S21.G00.40 ancestor holds more than one S21.G00.71 group, counted after
            /// InitRubriquesFiltrees filtering. That count includes the group holding this value.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                //Valeur par défaut : 90000
                if (string.Compare(valeur, "90000") == 0)
                {
                    RubriqueGroupe groupeContrat = rubrique.FindAncetre("S21.G00.40");
                    if (groupeContrat != null)
                    {
                        List<RubriqueGroupe> lstAffRaicom = groupeContrat.FindGroupesDescendants("S21.G00.71", message, InitRubriquesFiltrees(rubrique), action);
                        if (lstAffRaicom.Count > 1)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }

                return true;
            } 
            #endregion
        }

        [Serializable]
        class SIM_11 : SxxControleDonnee
        {
            /// <summary>
            /// Codes accepted for S21.G00.78.001. All three lists are plain comma-separated text,
            /// and membership is tested with string.Contains on the whole text, so a code matches
            /// when it appears anywhere inside it, not only as a whole item.
            /// </summary>
            private string _codes78AControler = "02,03,11,22,23,24,25,43,45"; //code à contrôler Stire SIM_11
            /// <summary>
            /// Codes accepted for S21.G00.81.001.
            /// </summary>
            private string _codes81AControler = "63,64,105,131"; //code à contrôler Stire SIM_11
            /// <summary>
            /// Values of this item that trigger SIM_11.
            /// </summary>
            private string _codeRegimeAControler = "RETA,RETC,RUAA"; //code à contrôler Stire SIM_11

            #region "Parametres"
            internal SIM_11(SxxDonnee rubrique) : base(rubrique)
            {
            }
            #endregion
        
            #region "Methods" 
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.SIM; }
            }


            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 2; }
            }

            /// <summary>
            /// Returns false, with NatureErreur.Erreur and a fixed message, only when every gate
            /// holds and no qualifying non-zero amount exists. The gates are a non-empty value, a
            /// version of at least Version4, a complete message, a value found in
            /// _codeRegimeAControler, an S21.G00.40 ancestor with a start date, an S21.G00.30
            /// ancestor, and at least one S21.G00.78 group below it. If any gate fails, the value
            /// passes.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {

                //Avertissement métier sur les rack 08 et 09 (le métier)
                if ((!string.IsNullOrEmpty(valeur)) 
                    && (rubrique.Dsn.VersionDSN >= enumVersionDSN.Version4)
                    && message == Main.MessageDADSU_Cahier.Complete
                    && _codeRegimeAControler.Contains(valeur))
                {
                    // Computed once and reused by every lookup below, so all reads see the same
                    // set of items under evaluation.
                    List<RubriqueBase> lstRubriquesEvaluationEnCours = SxxBase.InitRubriquesFiltrees(rubrique);

                    RubriqueGroupe fContratCourant = rubrique.FindAncetre("S21.G00.40");
                    if (fContratCourant != null)
                    {
                        //on doit d'abord connaître la date de début de Contrat et la date de fin de contrat
                        DateTime? dtDebutContrat = fContratCourant.FindValeurDonneeDescendant_AsDateTime("S21.G00.40.001", message, lstRubriquesEvaluationEnCours, action);
                        // A null end date leaves the contract open-ended in the range test below.
                        DateTime? dtFinContrat = fContratCourant.FindValeurDonneeDescendant_AsDateTime("S21.G00.40.010", message, lstRubriquesEvaluationEnCours, action);

                        if (dtDebutContrat != null) //le contrat est doit avoir une date de début
                        {
                            RubriqueGroupe groupeMecanismeRetraite = rubrique.FindAncetre("S21.G00.30");
                            if (groupeMecanismeRetraite != null)
                            {
                                //On cherche si le contrat a des cotisations pour le régime de retraite 787 avec un code remunération 02 XOR 03 XOR 11 XOR 63 XOR 64
                                List<RubriqueGroupe> lstRubriquesMecanismeRetraite = groupeMecanismeRetraite.FindGroupesDescendants("S21.G00.78", message, lstRubriquesEvaluationEnCours, action);
                                if (lstRubriquesMecanismeRetraite != null && lstRubriquesMecanismeRetraite.Count > 0)
                                {
                                    bool isVerifCodeCotisationOK = false;
                                    foreach (RubriqueGroupe fMecanismeRetraite in lstRubriquesMecanismeRetraite)
                                    {
                                        DateTime? dtRemMecanismeRetraite = fMecanismeRetraite.FindValeurDonneeDescendant_AsDateTime("S21.G00.78.002", message, lstRubriquesEvaluationEnCours, action);
                                        // Groups without an S21.G00.78.002 date are skipped. A
                                        // dated group counts when the date is not before the
                                        // contract start and, if an end exists, not after it, so
                                        // both bounds are inclusive: a date equal to the start or
                                        // the end is kept, and one a day after the end is skipped.
                                        if(dtRemMecanismeRetraite != null) //La date de rémunération doit être rensignée
                                        {
                                        //Si la date de contrat de retraite est comprise entre la date de début de contrat et date de fin de contrat 
                                            if(!(dtRemMecanismeRetraite < dtDebutContrat || (dtFinContrat != null && dtRemMecanismeRetraite > dtFinContrat)))
                                            {
                                                //On cherche si le contrat a des cotisations pour le régime de retraite 787 avec un code remunération 02 XOR 03 XOR 11 XOR 63 XOR 64
                                                string codeRemuneration = fMecanismeRetraite.FindValeurDonneeDescendant_AsString("S21.G00.78.001", message, lstRubriquesEvaluationEnCours, action);
                                                // As for S21.G00.81.001 below, an empty code is
                                                // skipped before Contains() is called.
                                                if (!(string.IsNullOrEmpty(codeRemuneration)) && _codes78AControler.Contains(codeRemuneration))
                                                {
                                                    //on cherche maintenant le montant cotisation de l'individu pour ce code remuneration
                                                    List<RubriqueGroupe> lstRubriquesCotisationRetraite = fMecanismeRetraite.FindGroupesDescendants("S21.G00.81", message, lstRubriquesEvaluationEnCours, action);
                                                    // Every S21.G00.81 group under a matching S21.G00.78
                                                    // group is examined until one gives a non-zero
                                                    // amount.
                                                    foreach (RubriqueGroupe fCotisationIndividuRetraite in lstRubriquesCotisationRetraite)
                                                    {
                                                        string codeRemuneration2 = fCotisationIndividuRetraite.FindValeurDonneeDescendant_AsString("S21.G00.81.001", message, lstRubriquesEvaluationEnCours, action);
                                                        // The empty check matters because string.Contains
                                                        // returns true for an empty string and throws on
                                                        // null.
                                                        if (!(string.IsNullOrEmpty(codeRemuneration2)) && _codes81AControler.Contains(codeRemuneration2)) //On s'assure que c'est bien un des codes à contrôler
                                                        {
                                                            // A null or zero result from this lookup counts as
                                                            // no amount and triggers the fallback below.
                                                            decimal? montant = fCotisationIndividuRetraite.FindValeurDonneeSoeur_AsDecimal("S21.G00.81.004", message, lstRubriquesEvaluationEnCours, action);
                                                            if (montant.GetValueOrDefault() == decimal.Zero) //si aucun montant chargé, on regarde dans les rubriques en cours d'évaluation
                                                            {
                                                                // Fallback: scans the items under evaluation in the
                                                                // current message for S21.G00.81.004. With several
                                                                // non-empty ones the last parsed value wins, since
                                                                // the loop does not stop at the first.
                                                                foreach (RubriqueDonnee rubrique81004 in fCotisationIndividuRetraite.DonneesEnfantsMessageEnCoursEvaluation)
                                                                {
                                                                    if (rubrique81004.Numero == "S21.G00.81.004")
                                                                    {
                                                                        if (!string.IsNullOrEmpty(rubrique81004.Valeur))
                                                                        {
                                                                            montant = DADSUDecimalHelper.StringToNullableDecimal(rubrique81004.Valeur);
                                                                        }

                                                                    }
                                                                }
                                                            }
                                                            // Any non-zero amount, including a negative one,
                                                            // satisfies the check. The break leaves only the
                                                            // S21.G00.81 loop; the outer loop goes on, but the
                                                            // flag never returns to false.
                                                            if (montant.GetValueOrDefault() != decimal.Zero)
                                                            {
                                                                isVerifCodeCotisationOK = true;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    //on a pas trouvé de cotisations liées à un des codes démandés, on passe en avertissement
                                    if (isVerifCodeCotisationOK == false)
                                    {
                                        // Also reached when S21.G00.78 groups exist but none is
                                        // dated within the contract or carries a listed code.
                                        rubriqueErreur = CreateRubriqueErreur(rubrique,
                                                                              NatureErreur.Erreur,
                                                                              "Avertissement métier : Attention, vous n'avez pas déclaré de montant individuel de cotisation Retraite (S21.G00.81.001/S21.G00.81.004).");
                                        return false;
                                    }
                                }
                            }
                        }
                     }
                    
                }

                return true;
            } 
            #endregion
        }

        #endregion
    }
}
