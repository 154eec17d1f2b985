using System;
using System.Xml;

using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G01_00_001 : SxxDonnee
    {
        public S20_G01_00_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CSL11(this));
            Controles.Add(new CSL12(this));
            Controles.Add(new CCH14(this));
        }

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // When no S20.G01.00 ancestor is found, FindAncetre returns null and the change is not
            // memorised.
            RubriqueGroupe dec = rubrique.FindAncetre("S20.G01.00");
            if (dec != null)
                dec.MemoriseValeur(rubrique);
        }

        [Serializable]
        private class CSL11 : SxxControleSiren
        {
            internal CSL11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CSL; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }
        }

        [Serializable]
        private class CSL12 : SxxControleChaineAZero
        {
            internal CSL12(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CSL; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 2; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // From V01X12 on, this check is bypassed and always succeeds. Older versions use
                // the base validation.
                if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X12)
                    return true;

                return base.Validation(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement);
            }
        }

        [Serializable]
        private class CCH14 : SxxControleDonnee
        {
            internal CCH14(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 4; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // Before V01X12 this control never fails and falls through to the final return
                // true.
                if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X12)
                {
                    // A null or empty value passes this control.
                    if (string.IsNullOrEmpty(valeur))
                        return true;

                    // Only a 9-character value is examined, and only when ControleSiretDemande()
                    // returns true. For example, a 14-character value passes without any lookup.
                    if (rubrique.Dadsu.ControleSiretDemande() && (valeur.Length == 9))
                    {
                        // The comparison value is looked up under the enclosing S10.G01.00 group.
                        // If there is no such ancestor, the check passes.
                        RubriqueGroupe etab = rubrique.FindAncetre("S10.G01.00");
                        if (etab != null)
                        {
                            string siret = etab.FindValeurDonneeDescendant_AsString("S10.G01.00.001.001",
                                message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                            // The check fails when the looked-up value exists but has fewer than 9
                            // characters. For example, a 9-character valeur against a 5-character
                            // value sets rubriqueErreur and returns false. A null value, or one of
                            // 9 characters or more, passes.
                            if ((siret != null) && (siret.Length < 9))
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
    }
}
