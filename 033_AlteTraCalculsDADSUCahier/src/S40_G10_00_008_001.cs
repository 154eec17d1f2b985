namespace AlteTra.CalculsDADSU.Cahier
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using AlteTra.CalculsDADSU.Donnees;
    using AlteTra.CalculsDADSU.Fiches;
    using AlteTra.CalculsDADSU.Main;

    /// <summary>
    /// S40.G10.00.008.001
    /// </summary>
    [Serializable]
    public class S40_G10_00_008_001 : SxxDonnee
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="element"></param>
        public S40_G10_00_008_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CCH11(this));
        }

        /// <summary>
        /// S40.G10.00.008.001-CCH-11
        /// </summary>
        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get
                {
                    return ControleGenerique.CCH;
                }
            }

            internal override int Gravite
            {
                get
                {
                    return 1;
                }
            }

            protected override int Indice
            {
                get
                {
                    return 1;
                }
            }

            /// <summary>
            /// Controle si la condition d'exploitation est positionnée à 02 quand le code population = 42
            /// </summary>
            /// <param name="valeur">Valeur à controler</param>
            /// <param name="rubriqueErreur">Rubrique passée par ref et modifiée dans le cas où il y a une erreur</param>
            /// <param name="rubrique"></param>
            /// <param name="message"></param>
            /// <param name="action"></param>
            /// <param name="pourEclatement"></param>
            /// <returns>True si ok</returns>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Values that are empty or equal to "02" pass.
                if (!string.IsNullOrEmpty(valeur) && valeur != "02")
                {
                    FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    // The check applies only to population code "42", and it needs the period's
                    // tree group to be able to search below it.
                    if (salariePeriodeActivite != null && salariePeriodeActivite.Groupe != null && salariePeriodeActivite.CodePopulation == "42")
                    {
                        // Any S40.G10.02 sub-block under the period that holds "02" at
                        // S40.G10.02.002 makes a value other than "02" here inconsistent.
                        List<RubriqueGroupe> lst = salariePeriodeActivite.Groupe.FindGroupesDescendantsContenantValeur("S40.G10.02", "S40.G10.02.002", "02", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                        if (lst.Count > 0)
                        {
                            rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }
    }
}
