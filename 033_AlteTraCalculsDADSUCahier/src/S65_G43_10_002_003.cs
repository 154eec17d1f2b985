using System;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S65_G43_10_002_003 : SxxDonnee
    {
        public S65_G43_10_002_003(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            this.Controles.Add(new CCH11(this));
        }

        [Serializable]
        class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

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

            protected override bool Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // A null or empty value is always accepted, so the control only limits when the
                // item may be filled.
                if (!String.IsNullOrEmpty(valeur))
                {
                    String codeParametration = rubrique.FindValeurDonneeSoeur_AsString(SxxTools.NODE_PATH_S65_G43_10_001, message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    // An empty sister code leaves nothing to compare against, and the value
                    // passes.
                    if (!String.IsNullOrEmpty(codeParametration))
                    {
                        // For example, sister code "10" with a filled value fails, while "40" with
                        // the same value passes.
                        if (codeParametration != "20" && codeParametration != "30" && codeParametration != "40" && codeParametration != "60")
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
