using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Rubrique S47.G15.05 : Prélèvement à la source.
    /// </summary>
    [Serializable]
    public class S47_G15_05 : SxxGroupe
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
        public S47_G15_05(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            // Controles :
            Controles.Add(new CCH11(this));
        }
        #endregion

        #region Controles

        /// <summary>
        /// Controle portant sur la rubrique <see cref="S47_G15_05"/> pour l'indice 1.
        /// </summary>
        [Serializable]
        private class CCH11 : SxxControleGroupe
        {
            /// <summary>
            /// This check takes the group itself as its subject, unlike the data-item checks, which
            /// take a single value.
            /// </summary>
            internal CCH11(SxxGroupe rubrique) : base(rubrique) { }

            #region Propriétés

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }
            #endregion

            #region Méthodes

            /// <summary>
            /// The group check receives no value parameter; it judges the group only by the content
            /// of its ancestor.
            /// </summary>
            protected override bool Validation(ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action,
                bool pourEclatement)
            {
                // Without an S40.G01.00 ancestor the code skips the lookup and falls through to
                // the error.
                RubriqueGroupe s40g01 = rubrique.FindAncetre("S40.G01.00");
                if (s40g01 != null)
                {
                    string natureContrat = s40g01.FindValeurDonneeDescendant_AsString("S40.G01.00.004.001", message,
                        SxxBase.InitRubriquesFiltrees(rubrique), action);

                    // Only these two exact strings accept the group; a null, empty or other value
                    // leads to the error below.
                    if (natureContrat == "134" || natureContrat == "136")
                    {
                        return true;
                    }
                }

                // Reached for a missing ancestor and for any other code, so presence of the group
                // is an error by default.
                rubriqueErreur = CreateRubriqueErreur(rubrique);
                return false;
            }
            #endregion
        }
        #endregion
    }
}
