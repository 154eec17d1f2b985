namespace AlteTra.CalculsDADSU.Cahier
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using AlteTra.CalculsDADSU.Donnees;
    using AlteTra.CalculsDADSU.Main;

    /// <summary>
    /// S40.G10.00.008.002
    /// </summary>
    [Serializable]
    public class S40_G10_00_008_002 : SxxDonnee
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="element"></param>
        public S40_G10_00_008_002(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CCH11(this));
        }

        /// <summary>
        /// Mémorise la nouvelle valeur de la rubrique dans le bloc activité ancêtre
        /// </summary>
        /// <param name="rubrique"></param>
        /// <param name="oldValeur"></param>
        /// <param name="newValeur"></param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // The value is stored on the activity block so that other controls can read it from
            // the period.
            RubriqueGroupe groupeAncetre = rubrique.FindAncetre("S40.G01.00");
            if (groupeAncetre != null)
            {
                groupeAncetre.MemoriseValeur(rubrique);
            }
        }

        /// <summary>
        /// S40.G10.00.008.002-CCH-11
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
            /// Controle si la condition d'exploitation est positionnée à 02 => le bloc Chantier doit etre supérieur à 0, sauf si code de prime et code nature de gain présents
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
                // Only the value "02" is constrained here.
                if (valeur == "02")
                {
                    // This code assumes the S40.G01.00 ancestor exists, and the calls below are
                    // made on it directly.
                    RubriqueGroupe groupeEntreprise = rubrique.FindAncetre("S40.G01.00");
                    // s'il n'existe aucun bloc chantier
                    if (groupeEntreprise.FindGroupesDescendantsContenantSousGroupe("S42.G05.05", "S42.G05.06", message, SxxBase.InitRubriquesFiltrees(rubrique), action).Count <= 0)
                    {
                        // si on a un bloc EAS
                        if (groupeEntreprise.FindGroupesDescendantsContenantValeur("S40.G15.05", "S40.G15.05.013.001", "10", message, SxxBase.InitRubriquesFiltrees(rubrique), action).Count > 0)
                        {
                            rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                            return false;
                        }
                        string strCodeEAS = null;
                        // Only the code of the last S40.G15.10 block is kept, because each loop
                        // pass overwrites the one before. When there are no such blocks, the code
                        // stays null.
                        List<RubriqueGroupe> lstGroupes = groupeEntreprise.FindGroupesDescendants("S40.G15.10", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                        foreach (RubriqueGroupe groupe in lstGroupes)
                        {
                            strCodeEAS = groupe.FindValeurDonneeDescendant_AsString("S40.G15.10.013.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                        }
                        if (strCodeEAS == "10")
                        {
                            rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                            return false;
                        }
                        else if ((groupeEntreprise.FindValeurDonneeDescendant_AsString("S43.G05.05.001.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action) == "01") &&
                              (strCodeEAS != "23" && strCodeEAS != "25" && strCodeEAS != "27" && strCodeEAS != "29" && strCodeEAS != "31" && strCodeEAS != "33" && strCodeEAS != "35"))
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
