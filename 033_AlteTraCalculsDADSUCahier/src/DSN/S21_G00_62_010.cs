/*
 * Makes the S21_G00_62_010 item mandatory when the sibling motif S21.G00.62.002 equals "026", and
 * reports a missing value under CCH-12. Through CCH11 it also caps the value at 120 in TDS
 * messages. Both rules are overrides and nested controls that the SxxDonnee base drives.
 */
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [System.Serializable]
    public class S21_G00_62_010 : SxxDonnee
    {
        private const string CODE_MOTIF_OBLIGATOIRE = "026";

        public S21_G00_62_010(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// string.Compare returns 0 only for an equal string. A null motif ranks below "026", so it
        /// never makes the item mandatory.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message,
                                                           List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            if (string.Compare(rubrique.FindValeurDonneeSoeur_AsString("S21.G00.62.002", message, rubriquesFiltrees, action), CODE_MOTIF_OBLIGATOIRE) == 0)
            {
                return true;
            }

            return false;
        }

        internal override string NumeroControlePourErreur_RubriqueObligatoire
        {
            get
            {
                return "CCH-12";
            }
        }

        [System.Serializable]
        class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique): base(rubrique)
            {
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
                get
                {
                    return 1;
                }
            }

            /// <summary>
            /// Applies only to TDS messages with a non-null value. A value converted above 120
            /// fails, so "120" passes and "120.5" fails. Other message types always pass.
            /// </summary>
            protected override bool Validation(string valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                if (message == MessageDADSU_Cahier.TDS
                    && valeur != null
                    && DADSUDecimalHelper.StringToDecimal(valeur) > 120)
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
            }
        }
    }
}
