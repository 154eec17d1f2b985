using System;
using System.Xml;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// Base Monégasque - Indemnité chômage partiel - Montant brut reconstitué (2) (*)
    [Serializable]
    public class S40_G15_00_020_002 : SxxDonnee
    {
        public S40_G15_00_020_002(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // Controls are registered with Indice 1 then 2, both of type CCH with gravity 1.
            this.Controles.Add(new CCH11(this));
            this.Controles.Add(new CCH12(this));
        }

        [Serializable()]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
                //Nop
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice 
            {
                get { return 1; }
            }

            protected override bool Validation(String valeur,
                                               ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique,
                                               MessageDADSU_Cahier message,
                                               SxxBase.Action action,
                                               bool pourEclatement)
            {
                // Example: amount "1200" with the sibling hours empty is reported; the same amount
                // with hours "35" passes this control.
                if (!String.IsNullOrEmpty(valeur))
                {
                    // The sibling lookup builds its own filtered list because Validation is given
                    // none.
                    if (String.IsNullOrEmpty(rubrique.FindValeurDonneeSoeur_AsString("S40.G15.00.020.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action)))
                    {
                        rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }

                return true;
            }
        }

        [Serializable()]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique)
                : base(rubrique)
            {
                //Nop
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 2; }
            }

            protected override bool Validation(String valeur,
                                               ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique,
                                               MessageDADSU_Cahier message,
                                               SxxBase.Action action,
                                               bool pourEclatement)
            {
                // The activity period is looked up only when a value is entered.
                if (!String.IsNullOrEmpty(valeur))
                {
                    FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    // A missing period passes. A found period for which EstFonctionnaire returns
                    // false makes any entered amount an error. Example: "1200" on such a period is
                    // reported.
                    if (periodeActivite != null && !periodeActivite.EstFonctionnaire(message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                    {
                        rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }

                return true;
            }
        }
    }
}
