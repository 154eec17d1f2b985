namespace AlteTra.CalculsDADSU.Cahier
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using AlteTra.CalculsDADSU.Donnees;
    using AlteTra.CalculsDADSU.Main;

    /// <summary>
    /// Classe représentant la rubrique S40.G01.00.005
    /// </summary>
    [Serializable]
    public class S40_G01_00_005 : SxxDonnee
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="element"></param>
        public S40_G01_00_005(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // This control carries the identifier of an S80 rule, and that identifier is passed
            // explicitly when the error is created so that the error is reported under
            // S80.G01.00.001.002.CCH-12.
            Controles.Add(new S80_G01_00_001_002_CCH12(this));
        }

        /// <summary>
        /// Mémorise la nouvelle valeur du numéro de l'ouvrier docker dans le bloc activité ancêtre
        /// </summary>
        /// <param name="rubrique"></param>
        /// <param name="oldValeur"></param>
        /// <param name="newValeur"></param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // The docker number is stored on the activity block so that it can be read from the
            // period without walking back through the tree.
            RubriqueGroupe groupeAncetre = rubrique.FindAncetre("S40.G01.00");
            if (groupeAncetre != null)
            {
                groupeAncetre.MemoriseValeur(rubrique);
            }
        }
        
        /// <summary>
        /// S80.G01.00.001.002-CCH-12
        /// </summary>
        [Serializable]
        private class S80_G01_00_001_002_CCH12 : SxxControleDonnee
        {
            internal S80_G01_00_001_002_CCH12(SxxDonnee rubrique)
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
            /// Contrôle sur les ouvriers dockers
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
                // An empty docker number passes.
                if (!string.IsNullOrEmpty(valeur))
                {
                    RubriqueGroupe groupeEtablissementEmployeur = rubrique.FindAncetre("S20.G01.00");
                    if (groupeEtablissementEmployeur != null)
                    {
                        List<RubriqueGroupe> lstBlocsODD = groupeEtablissementEmployeur.FindGroupesDescendantsContenantValeur("S80.G01.00", "S80.G01.00.001.002", valeur, message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                        if (lstBlocsODD != null && lstBlocsODD.Count == 1 && !String.IsNullOrEmpty(lstBlocsODD[0].FindValeurDonneeDescendant_AsString("S80.G01.00.004.002", message, SxxBase.InitRubriquesFiltrees(rubrique), action)))
                        {
                            rubriqueErreur = this.CreateRubriqueErreur(rubrique, "S80.G01.00.001.002.CCH-12");
                            return false;
                        }
                    }
                }

                return true;
            }
        }
    }
}
