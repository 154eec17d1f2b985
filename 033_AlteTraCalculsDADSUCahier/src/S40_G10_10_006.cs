/*
 * Puts an upper bound on the S40_G10_10_006 value read as a decimal, through a single CSL11
 * control.
 */
using System;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S40_G10_10_006 : SxxDonnee
    {
        public S40_G10_10_006(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
            Controles.Add(new CSL11(this));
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
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, 
                bool pourEclatement)
            {
                // The bound is inclusive and there is no lower bound: "800" and "-3" pass, while
                // "800.01" fails.
                int total = 800;
                // When the helper yields no value the comparison is skipped and the value passes;
                // only a parsed number is compared.
                decimal? pourcentage = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                if (pourcentage.HasValue)
                    if (pourcentage > total)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                return true;
            }
        }
    }
}
