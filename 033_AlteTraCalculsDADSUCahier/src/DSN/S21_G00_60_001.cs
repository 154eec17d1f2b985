/*
 * Handles the reason code field of an S21.G00.60 work-stoppage group. A value change is stored on
 * the enclosing S21.G00.60 group, which also receives the reason's label from the code table. Two
 * CCH controls refuse certain codes depending on the DSN version and the message type. The SIM11
 * control, registered by the constructor, raises a business warning in one case: a stoppage lies
 * in the declaration period of a normal declaration, and the payment data of the same contract
 * show a block coded "01" without a non-zero unpaid absence duration.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches.DSN;
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_60_001 : SxxDonnee
    {
        #region Constructors
        public S21_G00_60_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // SIM11 is added when the field is built, so the period and absence warning is
            // attached to every instance of this field.
            Controles.Add(new SIM11(this));
        }
        #endregion

        #region Overrides
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Affichage motif arrêt
            RubriqueGroupe ancetre = rubrique.FindAncetre("S21.G00.60");
            if (ancetre != null)
            {
                ancetre.MemoriseValeur(rubrique);   
                ancetre.ForceValeur("FDSNArretTravail.LibelleMotif", rubrique.LibelleTable);
            }
        }
        #endregion

        #region Controles associes : CCH
        [Serializable]
        class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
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
                get { return 1; }
            }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, AlteTra.CalculsDADSU.Main.MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // An empty reason passes; whether the field is present is not this control's
                // concern.
                if (string.IsNullOrEmpty(valeur))
                    return true;

                // Refused only when all three conditions hold: version V01_06_XX, a message other
                // than Complete, and a code in the list. For example, "04" in a Complete message
                // passes.
                if (rubrique.Dsn.VersionDSN == VersionDSNEnum.V01_06_XX && message != MessageDADSU_Cahier.Complete && _listMotifInterditPhase1.Contains(valeur))
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }

                return true;
            }

            // Motifs non autorisés dans message acquittement IP
            private static readonly List<string> _listMotifInterditPhase1 = new List<string>()
            {
                "04","05","06","99"
            }; 
        }

        [Serializable]
        class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique)
                : base(rubrique)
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
                // Index 2 distinguishes this control from CCH11 in the same CCH family of the
                // field.
                get { return 2; }
            }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, AlteTra.CalculsDADSU.Main.MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // The conditions of CCH11 and CCH12 together refuse "99" in any message other than
                // Complete, whatever the version. Here a null value never equals "99" and passes.
                if (rubrique.Dsn.VersionDSN != VersionDSNEnum.V01_06_XX && String.Compare(valeur, "99") == 0 && message != MessageDADSU_Cahier.Complete)
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
            }
        }
        #endregion

        #region Controles associes : SIM
        [Serializable]
        class SIM11 : SxxControleDonnee
        {
            internal SIM11(SxxDonnee rubrique)
                : base(rubrique)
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
                get { return 1; }
            }

            /// <summary>
            /// Returns true when the S21.G00.51 start and end dates overlap the declaration period,
            /// or when no start date exists. A start date without an end date is treated as open-ended.
            /// </summary>
            private bool _estDansPeriodeDeclaration(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
            {
                // Date de la période de déclaration
                DateTime debutDate = rubrique.Dsn.DebutPeriode;
                DateTime finDate = rubrique.Dsn.FinPeriode;

                // Récuperation des dates début/fin du bloc
                DateTime? blocDebutDate = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.51.001", message, rubriquesFiltrees, action);
                // Both block dates are read as siblings of the field through
                // FindValeurDonneeSoeur_AsDateTime, using the caller's filter list.
                DateTime? blocFinDate = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.51.002", message, rubriquesFiltrees, action);

                if (blocDebutDate.HasValue)
                {
                    DateTime debut = blocDebutDate.Value;
                    // A missing end date is replaced by DateTime.MaxValue, so the end bound can
                    // never fall before the period start.
                    DateTime fin = blocFinDate ?? DateTime.MaxValue;

                    // The overlap test includes its bounds. A block starting on the period's last
                    // day, or ending on its first day, still counts as inside. One starting a day
                    // after the period end, or ending a day before its start, is outside.
                    if (debut.CompareTo(finDate) > 0 || fin.CompareTo(debutDate) < 0)
                        return false;
                }

                return true;
            }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, AlteTra.CalculsDADSU.Main.MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // Every exit from this method returns true except one. The warning is raised only
                // when every nested condition below holds and a matching payment is found.
                if (!string.IsNullOrEmpty(valeur))
                {
                    // Si le type de déclaration est une normale et que la quotité <= 21, on remonte un avertissement
                    if (rubrique.Dsn.VersionDSN >= VersionDSNEnum.V01_04_01)
                    {
                        // Only TDS and Complete messages of version V01_04_01 or later are
                        // examined, and only for a normal declaration.
                        if (message == MessageDADSU_Cahier.TDS || message == MessageDADSU_Cahier.Complete)
                        {
                            if (rubrique.Dsn.TypeDeclaration == TypeDeclarationDADSU_Cahier.Normale)
                            {
                                // L'ancetre contrat
                                FDSNContrat panFDSNCon = rubrique.Dsn.FindContrat(rubrique.FindAncetre("S21.G00.40"));
                                // A stoppage with no contract found by FindContrat from the
                                // S21.G00.40 ancestor raises no warning.
                                if (panFDSNCon != null)
                                {
                                    // If the quotity unit does not parse, it stays 0 and the check
                                    // goes on, so only a parsed value above 21 passes without checks.
                                    int quotiteTravail = 0;

                                    string uniteMesureQuotieteTravail = panFDSNCon.UniteMesureQuotiteTravail;
                                    // Example: "22" parses above 21 and returns at once, while
                                    // "21", "abc" or null continue to the checks below.
                                    if (uniteMesureQuotieteTravail != null
                                        && int.TryParse(uniteMesureQuotieteTravail, out quotiteTravail)
                                        && quotiteTravail > 21)
                                    {
                                        // Quotity above 21: the warning does not apply.
                                        return true;
                                    }

                                    // Si le bloc est DANS la période de la déclaration, on contrôle l'autre cas
                                    List<RubriqueBase> rubriquesFiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
                                    // The filter list built just above is used by every later
                                    // lookup. The period, contract and payment values are
                                    // therefore all read under the same message and action
                                    // filtering.
                                    if (_estDansPeriodeDeclaration(rubrique, message, rubriquesFiltrees, action))
                                    {
                                        // Que l'on test dans les cas où le type est normale et versement total et
                                        // - aucune absence non rémunérée (DUADNT) supérieur à 0
                                        if (valeur != "99")
                                        {
                                            // The S21.G00.40 ancestor is looked up again here to
                                            // read the contract identifier S21.G00.40.009.
                                            RubriqueGroupe panRGS40 = rubrique.FindAncetre("S21.G00.40");
                                            if (panRGS40 != null)
                                            {
                                                //Récupère l'identifiant du contrat qu'on va comparer avec les valeurs du contrat courant
                                                string idValeurContrat = panRGS40.FindValeurDonneeDescendant_AsString("S21.G00.40.009", message, rubriquesFiltrees, action);

                                                // Without a contract identifier no payment can be
                                                // matched, so the value passes.
                                                if (!string.IsNullOrEmpty(idValeurContrat))
                                                {
                                                    // FindSalarie resolves the employee record from the
                                                    // field; without one, no payment can be scanned and
                                                    // the value passes.
                                                    FDSNSalarie panFDSNSal = rubrique.Dsn.FindSalarie(rubrique);
                                                    if (panFDSNSal != null)
                                                    {
                                                        // The S21.G00.50 groups are taken from the employee
                                                        // record's group, not from the stoppage's own
                                                        // ancestors, so payments anywhere under the employee
                                                        // are scanned.
                                                        List<RubriqueGroupe> fdsnConS50s = panFDSNSal.Groupe.GetGroupesEnfantsPourMessageEtAction("S21.G00.50", message, rubriquesFiltrees, action);
                                                        if (fdsnConS50s != null && fdsnConS50s.Count > 0)
                                                        {
                                                            bool trouve = false;
                                                            // The outer loop runs over the employee's S21.G00.50
                                                            // groups; the nested loops go down to S21.G00.51 and
                                                            // then to S21.G00.53.
                                                            foreach (RubriqueGroupe structureDonnee in fdsnConS50s)
                                                            {
                                                                //On garde seulement les S50 du contrat courant
                                                                string idContratVersement = structureDonnee.FindValeurDonneeDescendant_AsString("S21.G00.51.010", message, rubriquesFiltrees, action);
                                                                // Plain string equality. An S21.G00.50 whose
                                                                // S21.G00.51.010 is null or differs from the
                                                                // contract identifier is skipped.
                                                                if (idContratVersement == idValeurContrat)
                                                                {
                                                                    List<RubriqueGroupe> fdsnVersementS51s = structureDonnee.GetGroupesEnfantsPourMessageEtAction("S21.G00.51", message, rubriquesFiltrees, action);
                                                                    if (fdsnVersementS51s != null && fdsnVersementS51s.Count > 0)
                                                                    {
                                                                        foreach (RubriqueGroupe s51 in fdsnVersementS51s)
                                                                        {
                                                                            List<RubriqueGroupe> structuresS53 = s51.GetGroupesEnfantsPourMessageEtAction("S21.G00.53", message, rubriquesFiltrees, action);
                                                                            if (structuresS53 != null && structuresS53.Count > 0)
                                                                            {
                                                                                // List.Find keeps the first S21.G00.53 whose
                                                                                // S21.G00.53.001 is "01". Without one, this
                                                                                // S21.G00.51 leaves trouve unchanged.
                                                                                RubriqueGroupe versementDUADIndemnTotal = structuresS53.Find(item => item.FindValeurDonneeDescendant_AsString("S21.G00.53.001", message, rubriquesFiltrees, action) == "01");
                                                                                if (versementDUADIndemnTotal != null)
                                                                                {
                                                                                    // The first S21.G00.53 coded "02" in the same
                                                                                    // S21.G00.51 supplies the duration; when there is
                                                                                    // none, the else branch sets trouve to true.
                                                                                    RubriqueGroupe versementDUADRemunObli = structuresS53.Find(item => item.FindValeurDonneeDescendant_AsString("S21.G00.53.001", message, rubriquesFiltrees, action) == "02");
                                                                                    if (versementDUADRemunObli != null)
                                                                                    {
                                                                                        decimal? absenceNonRemuneree = versementDUADRemunObli.FindValeurDonneeDescendant_AsDecimal("S21.G00.53.002", message, rubriquesFiltrees, action);
                                                                                        // Example: a duration of 0, or a missing one, sets
                                                                                        // trouve to true and leads to the warning. A
                                                                                        // duration of 3.5 sets it to false, and the search
                                                                                        // goes on with the next S21.G00.51.
                                                                                        trouve = absenceNonRemuneree == null || absenceNonRemuneree.Value == decimal.Zero;
                                                                                    }
                                                                                    else
                                                                                        trouve = true;
                                                                                }
                                                                            }

                                                                            // The first S21.G00.51 that sets trouve ends both
                                                                            // loops. A false value left by an earlier block can
                                                                            // still be replaced by true from a later one.
                                                                            if (trouve)
                                                                                break;
                                                                        }
                                                                    }
                                                                }

                                                                if (trouve)
                                                                    break;
                                                            }

                                                            // The warning is created with
                                                            // NatureErreur.Avertissement and reported by
                                                            // returning false.
                                                            if (trouve)
                                                            {
                                                                rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement, "Avertissement métier : La présence d’un bloc Arrêt de travail (hors annulation) implique une durée d’absence non rémunérée différente de zéro.");
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
        }
        #endregion
    }
}
