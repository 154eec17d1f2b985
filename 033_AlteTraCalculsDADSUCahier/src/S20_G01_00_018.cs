/*
 * Models a data item whose value is a three-character period code, computed from the declaration's
 * periodicity and the month of its period end. Five CCH rules check that code against the message
 * kind. The constructor registers the rules. Each is a nested SxxControleDonnee whose Validation
 * fills rubriqueErreur and returns false when the code does not suit the message.
 * GetPeriodiciteFromString maps the other way, from a code's first letter back to a periodicity,
 * so "T02" gives Trimestrielle. An empty or null value passes all five rules, so they only judge
 * codes that are present.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Fiches;
using System.Xml.XPath;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G01_00_018 : SxxDonnee
    {
        #region creation

        public S20_G01_00_018(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // The five rules are attached once per instance. Their Indice values are 1, 2, 3, 4
            // and 8, set inside each class, so the numbering jumps from 4 to 8 regardless of the
            // order of these calls.
            this.Controles.Add(new CCH11(this));
            this.Controles.Add(new CCH12(this));
            this.Controles.Add(new CCH13(this));
            this.Controles.Add(new CCH14(this));
            this.Controles.Add(new CCH18(this));
        }

        #endregion

        #region methodes outils

        /// <summary>
        /// Only the first character is read, so "T02" and "TX" both give Trimestrielle. Null, empty
        /// and any unknown leading letter default to Annuelle, so the method returns a value for
        /// every input instead of throwing.
        /// </summary>
        public static PeriodiciteDADSU_Cahier GetPeriodiciteFromString(string valeur)
        {
            if (string.IsNullOrEmpty(valeur))
                return PeriodiciteDADSU_Cahier.Annuelle;
            switch (valeur[0])
            {
                case 'A':
                    return PeriodiciteDADSU_Cahier.Annuelle;
                case 'E':
                    return PeriodiciteDADSU_Cahier.Evenementielle;
                case 'M':
                    return PeriodiciteDADSU_Cahier.Mensuelle;
                case 'S':
                    return PeriodiciteDADSU_Cahier.Semestrielle;
                case 'T':
                    return PeriodiciteDADSU_Cahier.Trimestrielle;
                default:
                    return PeriodiciteDADSU_Cahier.Annuelle;
            }
        }

        #endregion

        #region calcul

        /// <summary>
        /// Builds the code from rubrique.Dadsu: "A00" for annual and "EVE" for event-driven.
        /// Otherwise it is a letter plus a two-digit index from the month of FinPeriode. Example
        /// for a period ending in August: monthly gives "M08"; quarterly gives (8 - 1) / 3 + 1 = 3,
        /// so "T03"; half-yearly gives (8 - 1) / 6 + 1 = 2, so "S02".
        /// </summary>
        public override string ValeurCalculee(RubriqueBase rubrique)
        {
            switch (rubrique.Dadsu.Periodicite)
            {
                case PeriodiciteDADSU_Cahier.Annuelle:
                    return "A00";
                case PeriodiciteDADSU_Cahier.Evenementielle:
                    return "EVE";
                case PeriodiciteDADSU_Cahier.Mensuelle:
                    return string.Format("M{0:00}", rubrique.Dadsu.FinPeriode.Month);
                case PeriodiciteDADSU_Cahier.Trimestrielle:
                    // Integer division groups months 1 to 3 as 1, 4 to 6 as 2, 7 to 9 as 3 and 10
                    // to 12 as 4, so the index stays between 1 and 4.
                    int indiceTrimestre = (rubrique.Dadsu.FinPeriode.Month - 1) / 3 + 1;
                    return string.Format("T{0:00}", indiceTrimestre);
                case PeriodiciteDADSU_Cahier.Semestrielle:
                    // Months 1 to 6 give 1 and months 7 to 12 give 2. December gives (12 - 1) / 6
                    // + 1 = 2, so "S02".
                    int indiceSemestre = (rubrique.Dadsu.FinPeriode.Month - 1) / 6 + 1;
                    return string.Format("S{0:00}", indiceSemestre);
                // Any other periodicity yields null. A null value passes every rule in this class
                // because each one tests for empty or for specific strings.
                default:
                    return null;
            }
        }



        #endregion

        #region controles

        /// <summary>
        /// CCH11: for the Complete, TDS, IRC and HonorairesSeuls messages, the only non-empty code
        /// accepted is "A00". Every other message accepts any code.
        /// </summary>
        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            #region creation

            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            #endregion

            #region proprietes

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

            internal override int Gravite
            {
                get { return 1; }
            }
            protected override int Indice { get { return 1; } }

            #endregion

            #region validation

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                if (!String.IsNullOrEmpty(valeur) && valeur != "A00")
                {
                    if (message == MessageDADSU_Cahier.Complete || message == MessageDADSU_Cahier.TDS || message == MessageDADSU_Cahier.IRC || message == MessageDADSU_Cahier.HonorairesSeuls)
                    {
                        // The error is built before returning false, so the caller gets both the
                        // failure and the item it concerns through the ref parameter.
                        rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }

            #endregion

        }

        [Serializable]
        private class CCH12 : SxxControleDonnee
        {
            #region creation

            internal CCH12(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            #endregion

            #region proprietes

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

            internal override int Gravite
            {
                get { return 1; }
            }
            protected override int Indice { get { return 2; } }

            #endregion

            #region validation

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // Applies only to CaissesCongesIntemperiesBTP, and rejects exactly the five listed
                // codes. Any other code, such as "M01" or "T01", is accepted. "S01" and "S02" are
                // the values ValeurCalculee produces for half-yearly periods, so such a computed
                // value fails here for that message.
                if (valeur == "M00" || valeur == "T00" || valeur == "S00" || valeur == "S01" || valeur == "S02")
                {
                    if (message == MessageDADSU_Cahier.CaissesCongesIntemperiesBTP)
                    {
                        rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }

            #endregion

        }

        [Serializable]
        private class CCH13 : SxxControleDonnee
        {
            #region creation

            internal CCH13(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            #endregion

            #region proprietes

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

            internal override int Gravite
            {
                get { return 1; }
            }
            protected override int Indice { get { return 3; } }

            #endregion

            #region validation

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // For AttestationEmployeur, "EVE" is the only non-empty code accepted, so a
                // computed "A00" or "M05" fails. In every other message this rule passes.
                if (!string.IsNullOrEmpty(valeur) && valeur != "EVE" && message == MessageDADSU_Cahier.AttestationEmployeur)
                {
                    rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
            }

            #endregion

        }

        [Serializable]
        private class CCH14 : SxxControleDonnee
        {
            #region creation

            internal CCH14(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            #endregion

            #region proprietes

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

            internal override int Gravite
            {
                get { return 1; }
            }
            protected override int Indice { get { return 4; } }

            #endregion

            #region validation

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                if (string.IsNullOrEmpty(valeur))
                    return true;
                // The short cast compares the version by its numeric value, so 3 and any higher
                // value take this branch. The only difference between the branches is that "M00"
                // joins the accepted list for IP from version 3 on.
                if ((short)rubrique.Dadsu.Version >= 3)
                {
                    // For IP, the accepted codes are "A00", "T01" to "T04", "M00" and "EVE".
                    // Monthly codes such as "M03" and half-yearly codes fail. Messages other than
                    // IP always pass.
                    if (message == MessageDADSU_Cahier.IP && valeur != "A00" && valeur != "T01" && valeur != "T02" && valeur != "T03" && valeur != "T04" && valeur != "M00" && valeur != "EVE")
                    {
                        rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                else
                {
                    // Before version 3, "M00" is missing from the list, so an IP value of "M00"
                    // fails here while it would pass in the branch above.
                    if (message == MessageDADSU_Cahier.IP && valeur != "A00" && valeur != "T01" && valeur != "T02" && valeur != "T03" && valeur != "T04" && valeur != "EVE")
                    {
                        rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }

            #endregion

        }

        [Serializable]
        private class CCH18 : SxxControleDonnee
        {
            #region creation

            internal CCH18(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            #endregion

            #region proprietes

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

            internal override int Gravite
            {
                get { return 1; }
            }
            protected override int Indice { get { return 8; } }

            #endregion

            #region validation

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // For MSA, only the quarterly codes "T01" to "T04" are accepted, so "A00", "EVE"
                // and monthly codes fail. Example: a quarterly declaration ending in November
                // computes (11 - 1) / 3 + 1 = 4, giving "T04", which passes.
                if (!string.IsNullOrEmpty(valeur) && message == MessageDADSU_Cahier.MSA && valeur != "T01" && valeur != "T02" && valeur != "T03" && valeur != "T04")
                {
                    rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
            }

            #endregion

        }

        #endregion

    }

}
