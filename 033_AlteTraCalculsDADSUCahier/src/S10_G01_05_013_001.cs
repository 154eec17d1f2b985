/*
 * A data item checked by two controls registered in its constructor. CSL11 uses SxxControleSiren
 * unchanged, with type CSL, Gravite 1 and Indice 1. CSL12 uses SxxControleChaineAZero with Indice
 * 2, but only for declarations whose version is below V01X12.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S10_G01_05_013_001 : SxxDonnee
    {
        public S10_G01_05_013_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // The two controls are added in order, CSL11 then CSL12. Their Indice values of 1 and
            // 2 distinguish them within this item.
            Controles.Add(new CSL11(this));
            Controles.Add(new CSL12(this));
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
                // From version V01X12 on, this check passes at once and leaves rubriqueErreur
                // untouched. For older versions the base SxxControleChaineAZero validation decides
                // the result.
                if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X12)
                    return true;

                return base.Validation(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement);
            }
        }
    }
}
