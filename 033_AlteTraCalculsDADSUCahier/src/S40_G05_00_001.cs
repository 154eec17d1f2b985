namespace AlteTra.CalculsDADSU.Cahier
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using AlteTra.CalculsDADSU.Donnees;
    using AlteTra.CalculsDADSU.Fiches;
    using AlteTra.CalculsDADSU.Main;

    /// <summary>
    /// Classe représentant la rubrique S40.G05.00.001
    /// </summary>
    [Serializable]
    public class S40_G05_00_001 : SxxDonnee
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="element"></param>
        public S40_G05_00_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // CSL11 applies only to version 1 declarations, while CCH11 and CCH12 run for every
            // version.
            this.Controles.Add(new CCH11(this));
            this.Controles.Add(new CCH12(this));
            this.Controles.Add(new CSL11(this));
        }

        /// <summary>
        /// S40.G05.00.001-CCH-11
        /// </summary>
        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {}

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
            /// Contrôle que si le NIC de l'établissement du salarié est renseigné et que le SIREN de l'entreprise n'est pas renseigné, alors le NIC de l'établissement du salarié doit être différent du NIC de l'entreprise (cf S40.G05.00.070)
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
                // The check applies only when the NIC is filled and no distinct company SIREN
                // (S40.G05.00.070) is given. In that case the establishment belongs to the
                // declaring company, so it must not repeat the period's own NicEtablissement.
                if (!String.IsNullOrEmpty(valeur) && String.IsNullOrEmpty(rubrique.FindValeurDonneeSoeur_AsString("S40.G05.00.070", message, SxxBase.InitRubriquesFiltrees(rubrique), action)))
                {
                    FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    if (salariePeriodeActivite != null && salariePeriodeActivite.NicEtablissement == valeur)
                    {
                        rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }

                return true;
            }
        }
        
        /// <summary>
        /// S40.G05.00.001-CCH-12
        /// </summary>
        [Serializable]
        private class CCH12 : SxxControleNic
        {
            internal CCH12(SxxDonnee rubrique)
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
                    return 2;
                }
            }

            /// <summary>
            /// A null value makes the base class use FindSiren below instead of reading the SIREN
            /// from a named sibling field.
            /// </summary>
            protected override string NumeroRubriqueSiren
            {
                get
                {
                    return null;
                }
            }

            /// <summary>
            /// Trouve le SIREN de l'établissement employeur
            /// Ce SIREN vient de la soeur "SIREN de l'entreprise" si elle est renseignée, sinon du SIREN de la déclaration
            /// </summary>
            /// <param name="rubrique"></param>
            /// <param name="message"></param>
            /// <param name="rubriquesFiltrees"></param>
            /// <param name="action"></param>
            /// <returns></returns>
            protected override string FindSiren(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
            {
                // The sibling SIREN wins when it is filled; otherwise the declaration SIREN is
                // used. The result is null when neither is available.
                string strSiren = rubrique.FindValeurDonneeSoeur_AsString("S40.G05.00.070", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                if (String.IsNullOrEmpty(strSiren))
                {
                    FDeclaration declaration = rubrique.Dadsu.FindDeclaration(rubrique);
                    if (declaration != null)
                    {
                        strSiren = declaration.Siren;
                    }
                }

                return strSiren;
            }
        }
        
        /// <summary>
        /// S40.G05.00.001-CSL-11
        /// </summary>
        [Serializable]
        private class CSL11 : SxxControleChaineAZero
        {
            internal CSL11(SxxDonnee rubrique)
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
                    return 1;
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
                // From version 2 onwards this rubric passes unchecked, so the zero-string rule in
                // the base class applies only to version 1.
                if ((short)rubrique.Dadsu.Version >= 2)
                {
                    return true;
                }

                return base.Validation(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement);
            }
        }
    }
}
