using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Rubrique S47.G05.05.004.001 : Montant des cotisations salariales de la période postérieure.
    /// </summary>
    [Serializable]
    public class S47_G05_05_004_001 : SxxDonnee
    {
        #region Construction

        /// <summary>
        /// Constructeur.
        /// <br /><br />
        /// Controles :
        /// <br />1 - CCH 1.1
        /// </summary>
        /// <param name="parent">Objet parent.</param>
        /// <param name="element">XmlElement contenant la déclaration de l'objet.</param>
        public S47_G05_05_004_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            // Controles :
            Controles.Add(new CCH11(this));
        }
        #endregion

        #region Controles

        /// <summary>
        /// Controle portant sur la rubrique <see cref="S47_G05_05_004_001"/> pour l'indice 1.
        /// </summary>
        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

            #region Propriétés

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }
            #endregion

            #region Méthodes

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                decimal montantCotisations;

                // decimal.TryParse follows the current culture's number format; an empty or
                // unparsable value is accepted without comparison.
                if (decimal.TryParse(valeur, out montantCotisations) == true)
                {
                    // The same sister item as the period-amount check is used as the upper limit,
                    // read through the filtered item set of this item.
                    decimal? dadsuMontantPeriode = rubrique.FindValeurDonneeSoeur_AsDecimal("S47.G05.05.001.001", message,
                        SxxBase.InitRubriquesFiltrees(rubrique), action);
                    // The test is >=, so reaching the limit fails: with a sister value of 250,
                    // contributions of 250 are rejected and 249 are accepted.
                    if (dadsuMontantPeriode.HasValue == true && montantCotisations >= dadsuMontantPeriode.Value)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                // Reached when parsing fails, the sister value is absent or the amount is below
                // the limit.
                return true;
            }
            #endregion
        }
        #endregion
    }
}
