/*
 * Checks the S21_G00_63_001 code against the end of contract that the declaration links to this
 * item. For normal TDS declarations from p2 on, it also checks for an indemnity group. CCH11,
 * CCH12 and CCH13 each fetch that end of contract through rubrique.Dsn.FindFinContrat and fail
 * only for particular motifs; the codes "90", "60" or "10" exempt the value from some of them.
 * SIM_11 is added to Controles by the constructor and reports a warning. Every check passes for an
 * empty value.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Outils;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [System.Serializable]
    public class S21_G00_63_001 : SxxDonnee
    {
        public S21_G00_63_001(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
            // SIM_11 is the only control this constructor adds to Controles.
            Controles.Add(new SIM_11(this));
        }

        /// <summary>
        /// Code that SIM_11 compares with the value to decide whether the "023" S21.G00.52 group
        /// must be present.
        /// </summary>
        const string _preavisNonEffectue = "02";

        [System.Serializable]
        class CCH11: SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique): base(rubrique)
            {
            }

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
                get
                {
                    return 1;
                }
            }

            /// <summary>
            /// Values "90" and "60" always pass. Any other non-empty value fails when an end of
            /// contract is found and its motif is "034" or "035". Without an end of contract the
            /// check passes.
            /// </summary>
            protected override bool Validation(string valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur))
                {
                    if (valeur != "90" && valeur != "60")
                    {
                        FDSNFinContrat finContrat = rubrique.Dsn.FindFinContrat(rubrique);
                        if (finContrat != null)
                        {
                            if (finContrat.Motif == "034" || finContrat.Motif == "035")
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }

                return true;
            }
        }

        [System.Serializable]
        class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique): base(rubrique)
            {
            }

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
                get
                {
                    return 2;
                }
            }

            /// <summary>
            /// Only "90" is exempt here. Any other non-empty value fails when the end of contract
            /// has motif "043".
            /// </summary>
            protected override bool Validation(string valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur)
                    && valeur != "90")
                {
                    FDSNFinContrat finContrat = rubrique.Dsn.FindFinContrat(rubrique);

                    if (finContrat != null && finContrat.Motif == "043")
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }

         [System.Serializable]
        class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique): base(rubrique)
            {
            }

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
                get
                {
                    return 3;
                }
            }

            /// <summary>
            /// Runs for any non-empty value other than "10" when the end of contract has a group
            /// and motif "026". It then compares S21.G00.63.003 of the enclosing S21.G00.63 group
            /// with S21.G00.63.002 moved three months forward. The check fails when
            /// CompareNullableProperty ranks 63.003 on or before that limit. A missing group or an
            /// absent 63.002 lets the check pass.
            /// </summary>
            protected override bool Validation(string valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur) && valeur != "10")
                {
                    FDSNFinContrat FinContrat = rubrique.Dsn.FindFinContrat(rubrique);
                    if (FinContrat != null && FinContrat.Groupe != null && FinContrat.Motif=="026")
                    {
                        RubriqueGroupe groupe63 = rubrique.FindAncetre("S21.G00.63");
                        if (groupe63 != null)
                        {
                            var dateRefFin = groupe63.FindValeurDonneeDescendant_AsDateTime("S21.G00.63.002", message, InitRubriquesFiltrees(rubrique), action);
                            if (dateRefFin != null)
                            {
                                // AddMonths keeps the day of the month where it exists and
                                // otherwise uses the last day of the target month, so day 31 moved
                                // into a 30-day month becomes day 30.
                                var dateFin = dateRefFin.Value.AddMonths(3);
                                var dateFinMetier = groupe63.FindValeurDonneeDescendant_AsDateTime("S21.G00.63.003", message, InitRubriquesFiltrees(rubrique), action);
                                if (PaieOutils.CompareNullableProperty(dateFinMetier, dateFin) <= 0)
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
        }

        /// <summary>
        /// [S] SIM-11 : CONTROLE SIMULTANNE DE SAISIE : Si(  {version déclarative}  >=  p2 )
        //                                               ET (  {TYPE-MSG}  =  "TDS" )
        //                                               ET (  {S21.G00.05.002}  =  "01" )
        //                                               Alors
        //                                                   Soit(  l'unité de mesure de la quotité de travail prévue au contrat est inférieure à 22 heures "N2;N;2;3;00"
        //                                               Ou     si {S21.G00.63.001} = 02 et {S21.G00.52.001}=023 Alors <blockquote>Avertissement métier : Pour un préavis non effectué et payé, l'indemnité compensatrice de préavis doit être déclarée.</blockquote>)
        //Si Non
        //                                                   La zone répond à la règle.
        //Fin de si
        /// </summary>
        [System.Serializable]
        class SIM_11: SxxControleDonnee
        {
            internal SIM_11(SxxDonnee rubrique): base(rubrique)
            {
            }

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
                get
                {
                    return 1;
                }
            }

            /// <summary>
            /// Four conditions must all hold before anything is checked: a non-empty value, a
            /// version of p2 or later, a TDS message and a declaration of type Normale. Otherwise
            /// the check passes. The contract is looked up from the enclosing S21.G00.40 group, and
            /// with no contract the check passes.
            /// </summary>
            protected override bool Validation(string valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur)
                    && rubrique.Dsn.VersionDSN >= TypeDSN.p2
                    && message == MessageDADSU_Cahier.TDS
                    && rubrique.Dsn.TypeDeclaration == TypeDeclarationDADSU_Cahier.Normale)
                {
                    var contrat = rubrique.Dsn.FindContrat(rubrique.FindAncetre("S21.G00.40"));
                    if (contrat!=null)
                    {
                        // quotite stays 0 when parsing fails, so an absent or non-numeric unit
                        // code falls through to the code test below. Example: "24" returns true at
                        // once, while "10" goes on to the code test.
                        int quotite = 0;
                        var tmp = contrat.UniteMesureQuotiteTravail;
                        // A work-time unit code above 21 skips the check.
                        if (tmp != null && int.TryParse(tmp, out quotite) && quotite>21)
                        {
                            return true;
                        }
                        else if (valeur == _preavisNonEffectue)
                        {
                            // Only the value "02" reaches this search; any other value passes. The
                            // S21.G00.52 groups are searched under the enclosing S21.G00.30 group,
                            // and without that group nothing is flagged.
                            var rubriquesFiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
                            var groupeFinContrat= rubrique.FindAncetre("S21.G00.30");
                            if (groupeFinContrat != null && !groupeFinContrat.ExistsGroupeDescendantContenantValeur("S21.G00.52", "S21.G00.52.001", "023", message, rubriquesFiltrees, action))
                            {
                                // The failure is created with NatureErreur.Avertissement and the
                                // business text given here. The other checks in these files call
                                // CreateRubriqueErreur with the rubrique alone.
                                rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement,"Avertissement métier : Pour un préavis non effectué et payé, l'indemnité compensatrice de préavis doit être déclarée.");
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
        }
    }
}
