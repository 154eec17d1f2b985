using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;
using L = AlteTra.CalculsDADSU.Donnees;
using S = AlteTra.CalculsDADSU.Cahier;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S60_G05_15_001_001 : SxxDonnee
    {
        public S60_G05_15_001_001(S.SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            Controles.Add(new CCH11(this));
        }

        #region CCH11
        [Serializable]
        class CCH11 : S.SxxControleDonnee
        {
            internal CCH11(S.SxxDonnee rubrique) : base(rubrique) { }

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 1;
            protected override bool Validation(
                    string valeur,
                    ref L.RubriqueErreur rubriqueErreur,
                    L.RubriqueBase rubrique,
                    MessageDADSU_Cahier message,
                    S.SxxBase.Action action,
                    bool pourEclatement)
            {
                // Any value other than "01", including null or empty, triggers the lookup. An
                // inactivity period with motif "507" then fails, while a missing period passes.
                if (valeur != "01")
                {
                    FSalariePeriodeInactivite fSalariePeriodeInactivite = rubrique.Dadsu.FindSalariePeriodeInactivite(rubrique);
                    if (fSalariePeriodeInactivite != null)
                    {
                        if (fSalariePeriodeInactivite.Motif == "507")
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }
        #endregion
    }
}
