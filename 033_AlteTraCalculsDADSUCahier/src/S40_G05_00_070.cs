namespace AlteTra.CalculsDADSU.Cahier
{
    using System;
    using System.Xml;
    using AlteTra.CalculsDADSU.Donnees;
    using AlteTra.CalculsDADSU.Fiches;
    using AlteTra.CalculsDADSU.Main;

    /// <summary>
    /// Classe représentant la rubrique S40_G05_00_070
    /// </summary>
    [Serializable]
    public class S40_G05_00_070 : SxxDonnee
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="element"></param>
        public S40_G05_00_070(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // CCH11 rejects a value that repeats the declaration SIREN, CSL11 validates the SIREN
            // format, and CSL12 applies only to version 1.
            this.Controles.Add(new CCH11(this));
            this.Controles.Add(new CSL11(this));
            this.Controles.Add(new CSL12(this));
        }

        /// <summary>
        /// S40.G05.00.070-CCH-11
        /// </summary>
        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            { }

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
            /// Contrôle si la valeur renseignée est identique au SIREN l'entreprise.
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
                // An empty value passes. A filled value must differ from the declaration SIREN,
                // because filling it means that the establishment belongs to another company.
                if (!String.IsNullOrEmpty(valeur))
                { 
                    FDeclaration coDeclaration = rubrique.Dadsu.FindDeclaration(rubrique);
                    // When no declaration is found, there is nothing to compare against and the
                    // value is accepted.
                    if (coDeclaration != null && valeur == coDeclaration.Siren)
                    {
                        rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// S40.G05.00.070-CSL-11
        /// </summary>
        [Serializable]
        private class CSL11 : SxxControleSiren
        {
            internal CSL11(SxxDonnee rubrique)
                : base(rubrique)
            { }

            internal override ControleGenerique TypeControle
            {
                get
                {
                    return ControleGenerique.CSL;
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
        }


        
        /// <summary>
        /// S40.G05.00.070-CSL-12
        /// </summary>
        [Serializable]
        private class CSL12 : SxxControleChaineAZero
        {
            internal CSL12(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get
                {
                    return ControleGenerique.CSL;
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
                    return 2;
                }
            }
            
            /// <summary>
            /// Contrôle si il s'agit d'une V1.
            /// La rubrique ne s'applique pas sur les déclarations version 2.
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
                // Declarations from version 2 onwards skip the zero-string rule.
                if ((short)rubrique.Dadsu.Version >= 2)
                {
                    return true;
                }

                return base.Validation(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement);
            }
        }
    }
}
