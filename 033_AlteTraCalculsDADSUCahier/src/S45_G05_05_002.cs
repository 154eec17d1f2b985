/*
 * Declares the end-date data item and attaches one consistency check that runs on its value. The
 * check parses the value as a date, climbs to the enclosing S40.G01.00 group and reads two
 * descendant dates from it, S40.G01.00.001 as the lower bound and S40.G01.00.003 as the upper
 * bound. It raises an error on this item only when the end date falls outside that range.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Rubrique S45.G05.05.002 : Date de fin.
    /// </summary>
    [Serializable]
    public class S45_G05_05_002 : SxxDonnee
    {
        #region Construction

        /// <summary>
        /// Constructeur.
        /// <br /><br />
        /// Controles :
        /// <br />1 - CCH 1.2
        /// </summary>
        /// <param name="parent">Objet parent.</param>
        /// <param name="element">XmlElement contenant la déclaration de l'objet.</param>
        public S45_G05_05_002(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            // Controles :
            Controles.Add(new CCH12(this));
        }
        #endregion

        #region Controles

        /// <summary>
        /// Controle portant sur la rubrique <see cref="S45_G05_05_002"/> pour l'indice 2.
        /// </summary>
        [Serializable]
        private class CCH12 : SxxControleDonnee
        {
            /// <summary>
            /// The check is bound to the data item passed in, which the outer constructor supplies
            /// as itself.
            /// </summary>
            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }

            #region Propriétés

            /// <summary>
            /// Type CCH, severity 1 and index 2 together identify this check, which the constructor
            /// summary lists as CCH 1.2.
            /// </summary>
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 2; } }
            #endregion

            #region Méthodes

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                DateTime? dateFin;

                // A value that does not parse gives no date, and the check then passes without
                // reading the contract group.
                dateFin = DADSUDateHelper.StringToNullableDateTime(valeur);
                if (dateFin.HasValue == true)
                {
                    // Without an S40.G01.00 ancestor there are no bounds to compare against, and
                    // the value is accepted.
                    RubriqueGroupe s40 = rubrique.FindAncetre("S40.G01.00");

                    if (s40 != null)
                    {
                        // Both bounds are looked up with the filtered item set built for this
                        // item, so the lookup is scoped to this item.
                        DateTime? dadsuDateDebutContrat = s40.FindValeurDonneeDescendant_AsDateTime("S40.G01.00.001",
                            message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                        DateTime? dadsuDateFinContrat = s40.FindValeurDonneeDescendant_AsDateTime("S40.G01.00.003",
                            message, SxxBase.InitRubriquesFiltrees(rubrique), action);

                        // Both bounds must be present, and the range is inclusive: with bounds of
                        // 1 March and 31 March, an end date of 31 March passes and 1 April fails.
                        if (dadsuDateDebutContrat.HasValue == true && dadsuDateFinContrat.HasValue == true &&
                            (dateFin < dadsuDateDebutContrat || dateFin > dadsuDateFinContrat))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                // Every case that is not explicitly out of range falls through to success,
                // including missing bounds.
                return true;
            }
            #endregion
        }
        #endregion
    }
}
