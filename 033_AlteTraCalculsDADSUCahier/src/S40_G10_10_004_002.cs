using System;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S40_G10_10_004_002 : SxxDonnee
    {
        public S40_G10_10_004_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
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
                if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) < 2017)
                {
                    if (string.IsNullOrEmpty(valeur) && rubrique.FindValeurDonneeSoeur_AsString("S40.G10.10.002.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action) == "21")
                    {
                        // This branch reports the shared mandatory-value code and message, while
                        // the branch from 2017 uses the default error.
                        rubriqueErreur = CreateRubriqueErreur(rubrique, DADSUMessages.CodeErreurValeurObligatoire, DADSUMessages.ValeurObligatoire);
                        return false;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(valeur))
                    {
                        FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                        // From 2017 both conditions are needed: population code "40" and
                        // EstFonctionnaire. Unlike S40_G10_10_004_001, EstCNRACL is not consulted.
                        if (salariePeriodeActivite != null)
                            if (salariePeriodeActivite.CodePopulation == "40")
                                if (salariePeriodeActivite.EstFonctionnaire(message, SxxBase.InitRubriquesFiltrees(rubrique), action))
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
            /// Range-checks only values that int.TryParse accepts, with inclusive bounds of 100 and
            /// 2500. "150" passes, "3000" fails, and text that does not parse as an integer is
            /// accepted.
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
