/*
 * Declares the start-date data item with one check that ties it to the sub-blocks of S45.G05.00.
 * The check first finds the employee activity period for this item. When the value differs from
 * that period's start date, some S45.G05.05 descendant of the enclosing S45.G05.00 group must hold
 * the same value in S45.G05.05.002, otherwise an error is raised on this item.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Rubrique S45.G05.10.001 : Date de début.
    /// </summary>
    [Serializable]
    public class S45_G05_10_001 : SxxDonnee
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
        public S45_G05_10_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            // Controles :
            Controles.Add(new CCH12(this));
        }
        #endregion

        #region Controles

        /// <summary>
        /// Controle portant sur la rubrique <see cref="S45_G05_10_001"/> pour l'indice 2.
        /// </summary>
        [Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }

            #region Propriétés

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 2; } }
            #endregion

            #region Méthodes

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // An empty or null value skips the whole check and is accepted.
                if (string.IsNullOrEmpty(valeur) == false)
                {
                    FSalariePeriodeActivite tempon = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    // A value equal to the period's start date needs no further match, and when no
                    // period is found the check also passes.
                    if (tempon != null && tempon.DateDebut != valeur)
                    {
                        // The match is searched only under the enclosing S45.G05.00 group; without
                        // that ancestor the value is accepted.
                        RubriqueGroupe s45g05 = rubrique.FindAncetre("S45.G05.00");
                        if (s45g05 != null)
                        {
                            // The value is handed over as its raw string, together with the
                            // filtered item set built for this item.
                            if (s45g05.ExistsGroupeDescendantContenantValeur("S45.G05.05", "S45.G05.05.002",
                                valeur, message, SxxBase.InitRubriquesFiltrees(rubrique), action) == false)
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }
                // Only a failed descendant search produces an error; every other path reaches this
                // success.
                return true;
            }
            #endregion
        }
        #endregion
    }
}
