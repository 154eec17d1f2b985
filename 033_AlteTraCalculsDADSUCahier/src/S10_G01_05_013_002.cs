using System;
using System.Xml;

using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S10_G01_05_013_002 : SxxDonnee
    {
        public S10_G01_05_013_002(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CCH11(this));
            Controles.Add(new CSL11(this));
        }

        [Serializable]
        private class CCH11 : SxxControleNic
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }
            /// <summary>
            /// This overrides NumeroRubriqueSiren with the number of the S10_G01_05_013_001 item.
            /// The literal must stay equal to that item's number for the NIC control to refer to
            /// it.
            /// </summary>
            protected override string NumeroRubriqueSiren { get { return "S10.G01.05.013.001"; } }
        }

        [Serializable]
        private class CSL11 : SxxControleChaineAZero
        {
            internal CSL11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CSL; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // The version gate matches the one in S10_G01_05_013_001: from V01X12 on the check
                // always succeeds. For older versions the base validation runs.
                if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X12)
                    return true;

                return base.Validation(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement);
            }
        }
    }
}
