using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G28_05_030_001 : SxxDonnee
    {
        public S40_G28_05_030_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            this.Controles.Add(new CCH11(this));
        }

        [Serializable()]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            { }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                Nullable<decimal> heuresPayees = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                // Null, unparsable or zero hours skip the lookup and pass; only a positive or
                // negative amount reaches the contract test.
                if (heuresPayees.HasValue && heuresPayees != 0M)
                {
                    FSalariePeriodeActivite salariePeriodeAct = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    // If no activity period is found for this item, the value passes. A value of
                    // 35 hours under contract "30" fails.
                    if (salariePeriodeAct != null)
                    {
                        if (salariePeriodeAct.NatureContratTravailDroitPrive == "30")
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }
    }
}
