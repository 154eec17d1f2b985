/*
 * Validates the rubric S60.G05.00.003, the inactivity's end date, by rejecting a date earlier than
 * the period's start. Like 001 and 002, it forwards changes to the enclosing S60.G05.00 group.
 */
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
    public class S60_G05_00_003 : SxxDonnee
    {
        public S60_G05_00_003(S.SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            Controles.Add(new CCH12(this));
        }

        #region CCH12
        [Serializable]
        class CCH12 : S.SxxControleDonnee
        {
            internal CCH12(S.SxxDonnee rubrique) : base(rubrique) { }

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 2;
            protected override bool Validation(
                    string valeur,
                    ref L.RubriqueErreur rubriqueErreur,
                    L.RubriqueBase rubrique,
                    MessageDADSU_Cahier message,
                    S.SxxBase.Action action,
                    bool pourEclatement)
            {
                DateTime? date = DADSUDateHelper.StringToNullableDateTime(valeur);
                // An empty or unparseable end date passes.
                if (date.HasValue)
                {
                    FSalariePeriodeInactivite fSalariePeriodeInactivite = rubrique.Dadsu.FindSalariePeriodeInactivite(rubrique);
                    if (fSalariePeriodeInactivite != null)
                    {
                        DateTime? dateDebutInactivite = DADSUDateHelper.StringToNullableDateTime(fSalariePeriodeInactivite.DateDebut);
                        // A start date that cannot be parsed also lets the check pass. Equal dates
                        // pass; only an end date strictly before the start fails.
                        if (dateDebutInactivite.HasValue && (date < dateDebutInactivite))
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

        #region GetValeurPrecedente

        /// <summary>
        /// Same forwarding as the 001 and 002 rubrics: the enclosing S60.G05.00 group memorises the
        /// changed rubric, and without that ancestor nothing happens.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe rubriqueGroupePeriodeInactivite = rubrique.FindAncetre("S60.G05.00");
            rubriqueGroupePeriodeInactivite?.MemoriseValeur(rubrique);
        }
        #endregion
    }
}
