namespace AlteTra.CalculsDADSU.Cahier
{
    using System;
    using System.Xml;
    using AlteTra.CalculsDADSU.Donnees;
    using AlteTra.CalculsDADSU.Fiches;
    using AlteTra.CalculsDADSU.Main;

    /// <summary>
    /// Classe représentant la rubrique S40.G01.00.004.001
    /// </summary>
    [Serializable]
    public class S40_G01_00_004_001 : SxxDonnee
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="element"></param>
        public S40_G01_00_004_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // CCH11 checks the motif pairing in both directions, and CCH12 checks the motif
            // against the population code.
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH12(this));
        }

        /// <summary>
        /// Mémorise la nouvelle valeur du Motif de fin de période d'activité dans le bloc activité ancêtre
        /// </summary>
        /// <param name="rubrique"></param>
        /// <param name="oldValeur"></param>
        /// <param name="newValeur"></param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // The end motif is stored on the activity block because CCH-14 of S40.G01.00.003 reads
            // MotifFin from that block.
            RubriqueGroupe groupeAncetre = rubrique.FindAncetre("S40.G01.00");
            if (groupeAncetre != null)
            {
                groupeAncetre.MemoriseValeur(rubrique);
            }
        }

        /// <summary>
        /// S40.G01.00.004.001-CCH-11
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
            /// Vérifie que le motif de fin = 096 si et seulement si le motif de début = 095
            /// </summary>
            /// <param name="valeur"></param>
            /// <param name="rubriqueErreur"></param>
            /// <param name="rubrique"></param>
            /// <param name="message"></param>
            /// <param name="action"></param>
            /// <param name="pourEclatement"></param>
            /// <returns></returns>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Contrôle qui ne concerne que la V2
                if ((short)rubrique.Dadsu.Version < 2)
                {
                    return true;
                }

                FSalariePeriodeActivite coActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                // This is a two-way rule: "096" requires a start motif of "095", and a start motif
                // of "095" requires "096". Either mismatch fails, while a pair where neither code
                // appears passes.
                if (coActivite != null && (valeur == "096" && coActivite.MotifDebut != "095" || valeur != "096" && coActivite.MotifDebut == "095"))
                {
                    rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// S40.G01.00.004.001-CCH-12
        /// </summary>
        [Serializable]
        private class CCH12 : SxxControleDonnee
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
            /// Contrôle sur l'expose aux risques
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
                // Only end motifs "112" and "114" are restricted. For these, any population code
                // starting with '4' is rejected, and an empty code passes.
                if (valeur == "112" || valeur == "114")
                {
                    FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    if (salariePeriodeActivite != null)
                    {
                        string strCodePopulation = salariePeriodeActivite.CodePopulation;
                        if (!string.IsNullOrEmpty(strCodePopulation) && strCodePopulation[0] == '4')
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
