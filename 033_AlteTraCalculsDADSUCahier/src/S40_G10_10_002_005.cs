using System;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S40_G10_10_002_005 : SxxDonnee
    {
        public S40_G10_10_002_005(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
            Controles.Add(new CCH11(this));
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
                // From 2017 the control is switched off and always returns true.
                if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) >= 2017)
                    return true;
                // Only an empty or null value is checked, and any non-empty value passes without
                // reading the sibling.
                if (string.IsNullOrEmpty(valeur))
                    if (rubrique.FindValeurDonneeSoeur_AsString("S40.G10.10.002.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action) == "21")
                    {
                        // The error carries the shared mandatory-value code and message rather
                        // than the default one.
                        rubriqueErreur = CreateRubriqueErreur(rubrique, DADSUMessages.CodeErreurValeurObligatoire, DADSUMessages.ValeurObligatoire, new object[0]);
                        return false;
                    }
                return true;
            }
        }
    }
}
