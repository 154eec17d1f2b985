/*
 * Validates S40_G10_10_004_001 with two independent controls added in the constructor: CCH11 makes
 * the value required in certain cases, and CSL11 bounds a numeric value. Before 2017 the
 * requirement depends on an S43.G05.05 group under the S40.G01.00 ancestor; from 2017 it depends
 * on the salary activity period.
 */
using System;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S40_G10_10_004_001 : SxxDonnee
    {
        public S40_G10_10_004_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
            Controles.Add(new CCH11(this));
            Controles.Add(new CSL11(this));
        }
        [Serializable]
        class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, 
                bool pourEclatement)
            {
                // Both branches act only on an empty or null value, so a filled value always
                // passes CCH11.
                if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) < 2017)
                {
                    if (string.IsNullOrEmpty(valeur))
                    {
                        RubriqueGroupe rubriqueParent = rubrique.FindAncetre("S40.G01.00");
                        if (rubriqueParent != null)
                            if (rubriqueParent.ExistsGroupeDescendantContenantValeur("S43.G05.05", "S43.G05.05.001.001", "01", message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(valeur))
                    {
                        FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                        // Because && binds tighter than ||, the test reads (population "40" and
                        // EstFonctionnaire) or EstCNRACL. EstCNRACL alone is therefore enough to
                        // reject an empty value, whatever the population code.
                        if (salariePeriodeActivite != null)
                            if (salariePeriodeActivite.CodePopulation == "40" && salariePeriodeActivite.EstFonctionnaire(message, SxxBase.InitRubriquesFiltrees(rubrique), action) ||
                                salariePeriodeActivite.EstCNRACL(message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                    }
                }
                return true;
            }
        }
        [Serializable]
        class CSL11 : SxxControleDonnee
        {
            internal CSL11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CSL; }
            }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }
            /// <summary>
            /// Only a value that int.TryParse accepts is range-checked; empty, decimal or
            /// non-numeric text passes here. The bounds 100 and 2500 are inclusive: "100" and
            /// "2500" pass, "99" and "2501" fail, and "-5" parses and fails.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, 
                bool pourEclatement)
            {
                int code;
                if (int.TryParse(valeur, out code))
                {
                    if (code < 100 || code > 2500)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }
    }
}
