/*
 * Declares the exit-date data item and attaches one check: the parsed exit date must not be
 * earlier than the date held in the sister item S45.G10.05.003.001. The check passes when either
 * date is absent or unparsable, and raises an error on this item only for an earlier exit date.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Rubrique S45.G10.05.003.002 : Date de sortie.
    /// </summary>
    [Serializable]
    public class S45_G10_05_003_002 : SxxDonnee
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
        public S45_G10_05_003_002(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            // Controles :
            Controles.Add(new CCH11(this));
        }
        #endregion

        #region Controles

        /// <summary>
        /// Controle portant sur la rubrique <see cref="S45_G10_05_003_002"/> pour l'indice 1.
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
                DateTime? dateSortie;

                // An unparsable or empty value gives a null date and skips the comparison.
                dateSortie = DADSUDateHelper.StringToNullableDateTime(valeur);
                if (dateSortie.HasValue == true)
                {
                    // The reference date is read from the same group as this item, using the
                    // filtered item set built for it.
                    DateTime? dadsuDateReconsti = rubrique.FindValeurDonneeSoeur_AsDateTime("S45.G10.05.003.001", message,
                        SxxBase.InitRubriquesFiltrees(rubrique), action);
                    if (dadsuDateReconsti.HasValue == true)
                    {
                        // Equal dates pass: an exit on 15 May against a reference of 15 May is
                        // accepted, while an exit on 14 May fails.
                        if (dateSortie < dadsuDateReconsti)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }

                // Reached whenever either date is missing or the exit date is on or after the
                // reference date.
                return true;
            }
            #endregion
        }
        #endregion
    }
}
