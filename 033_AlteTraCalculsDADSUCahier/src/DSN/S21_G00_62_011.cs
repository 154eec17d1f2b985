/*
 * Governs the S21_G00_62_011 item. It is mandatory when the sibling motif S21.G00.62.002 equals
 * "026", and a missing value is then reported as CCH-11. The CSL11 check bounds its value for p1
 * declarations. EstDansMessageConditionnel reuses EstObligatoireConditionnel to decide whether an
 * absent or zero amount stays in the message during control and sending.
 */
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [System.Serializable]
    public class S21_G00_62_011 : SxxDonnee
    {
        const string CODEMOTIF_OBLIGATOIRE = "026";

        public S21_G00_62_011(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }

        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message,
                                                           List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            return string.Compare(rubrique.FindValeurDonneeSoeur_AsString("S21.G00.62.002", message, rubriquesFiltrees, action), CODEMOTIF_OBLIGATOIRE) == 0;
        }

        /// <summary>
        /// For Action.Controle and Action.Envoi, a non-zero amount always stays. An absent or zero
        /// amount stays only when the "026" motif makes the item mandatory. Every other action
        /// keeps the item. Example: "0" with motif "026" stays, while "0" with any other motif is
        /// dropped.
        /// </summary>
        protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message,
                                                            List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            if (action == Action.Controle || action == Action.Envoi)
            {
                decimal? montant = DADSUDecimalHelper.StringToNullableDecimal((rubrique as RubriqueDonnee).Valeur);
                if (!montant.HasValue || montant.Value == 0)
                    return EstObligatoireConditionnel(rubrique, message, rubriquesFiltrees, action, pourEclatement);
                else
                    return true;
            }
            else
                return true;
        }

        internal override string NumeroControlePourErreur_RubriqueObligatoire
        {
            get
            {
                return "CCH-11";
            }
        }

        [System.Serializable]
        class CSL11: SxxControleDonnee
        {
            internal CSL11(SxxDonnee rubrique): base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CSL; }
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
            /// Inclusive bounds for CSL11, so 0 and 9.99 both pass.
            /// </summary>
            static readonly decimal MAX = (decimal)9.99;
            static readonly decimal MIN = (decimal) 0.0;

            /// <summary>
            /// Applies only when the version is exactly p1; later versions always pass. A value
            /// that converts to null is not checked. A converted value below 0 or above 9.99 fails,
            /// so "10" and "-1" are rejected.
            /// </summary>
            protected override bool Validation(string valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                if (rubrique.Dsn.VersionDSN == TypeDSN.p1)
                {
                    decimal? value = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                    if (value!=null)
                    {
                        if (value < MIN || value > MAX)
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
