namespace AlteTra.CalculsDADSU.Cahier
{
    using System;
    using System.Xml;
    using AlteTra.CalculsDADSU.Donnees;
    using AlteTra.CalculsDADSU.Fiches;
    using AlteTra.CalculsDADSU.Main;

    /// <summary>
    /// S40.G10.00.008.003
    /// </summary>
    [Serializable]
    public class S40_G10_00_008_003 : SxxDonnee
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="element"></param>
        public S40_G10_00_008_003(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CCH11(this));
        }

        /// <summary>
        /// S40.G10.00.008.003-CCH-11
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
            /// Controle que la rubrique n'est renseignée que si le code population de la période d'activité du salarié = 11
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
                // An empty value passes. A filled value is allowed only for population "11", and
                // if no period is found the value is accepted.
                if (!string.IsNullOrEmpty(valeur))
                {
                    FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    if (salariePeriodeActivite != null && salariePeriodeActivite.CodePopulation != "11")
                    {
                        rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }
    }
}
