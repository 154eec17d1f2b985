using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Rubrique S45.G10.05.001 : DC rétablis avant le 1er janvier 2010.
    /// </summary>
    [Serializable]
    public class S45_G10_05_001 : SxxDonnee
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
        public S45_G10_05_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            // Controles :
            Controles.Add(new CCH11(this));
        }
        #endregion

        #region Controles

        /// <summary>
        /// Controle portant sur la rubrique <see cref="S45_G10_05_001"/> pour l'indice 1.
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
                // An empty value is accepted without looking for a matching block.
                if (string.IsNullOrEmpty(valeur) == false)
                {
                    // RG CCH 1.1.1 : Présence d'un bloc S45.G05.00 contenant la valeur.
                    RubriqueGroupe s45g10 = rubrique.FindAncetre("S45.G01.00");
                    if (s45g10 != null)
                    {
                        // Without the S45.G01.00 ancestor the value passes unchecked; otherwise
                        // some S45.G05.00 block must hold the same S45.G05.00.001 value.
                        if (s45g10.ExistsGroupeDescendantContenantValeur("S45.G05.00", "S45.G05.00.001",
                            valeur, message, SxxBase.InitRubriquesFiltrees(rubrique), action) == false)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
            #endregion
        }
        #endregion
    }
}
