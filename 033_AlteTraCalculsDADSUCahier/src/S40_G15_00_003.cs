/*
 * Rejects a zero amount in this tax-exempt net cumulative field when the sibling S40.G15.00.001 is
 * "12". The single CCH11 control parses the value as a nullable decimal and reads the sibling only
 * once the value is known to be zero.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// Cumul net exonéré fiscalement sur la période - versé dans le mois du départ (*)
    [Serializable]
    public class S40_G15_00_003 : SxxDonnee
    {
        public S40_G15_00_003(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            this.Controles.Add(new CCH11(this));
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
                // When the parse gives null, for example on an empty value, the && chain stops and
                // the value passes.
                decimal? dValeur = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                // Example: "0.00" parses to 0 and is reported with category "12". "0.00" with
                // category "10", or "5" with "12", passes.
                if (dValeur != null &&  
                    dValeur == 0 &&
                    rubrique.FindValeurDonneeSoeur_AsString("S40.G15.00.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action) == "12")
                {
                    rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                    return false;
                }

                return true;
            }
        }
    }
}
