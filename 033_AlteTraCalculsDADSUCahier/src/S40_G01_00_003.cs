namespace AlteTra.CalculsDADSU.Cahier
{
    using System;
    using System.Xml;
    using AlteTra.CalculsDADSU.Donnees;
    using AlteTra.CalculsDADSU.Fiches;
    using AlteTra.CalculsDADSU.Main;
    
    /// <summary>
    /// Classe représentant la rubrique S40.G01.00.003
    /// </summary>
    [Serializable]
    public class S40_G01_00_003 : SxxDonnee
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="element"></param>
        public S40_G01_00_003(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // Controls run in the order they are added here, so the four checks on the end date
            // are evaluated as CCH-11, CCH-12, CCH-13 and then CCH-14.
            this.Controles.Add(new CCH11(this));
            this.Controles.Add(new CCH12(this));
            this.Controles.Add(new CCH13(this));
            this.Controles.Add(new CCH14(this));
        }
    
        /// <summary>
        /// Mémorise la nouvelle date de fin de période d'activité dans le bloc activité ancêtre
        /// </summary>
        /// <param name="rubrique"></param>
        /// <param name="oldValeur"></param>
        /// <param name="newValeur"></param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // The end date is stored on the enclosing activity-period block so that sibling
            // controls can read it back through FindSalariePeriodeActivite. If no S40.G01.00
            // ancestor exists, the change is not stored anywhere.
            RubriqueGroupe groupeAncetre = rubrique.FindAncetre("S40.G01.00");
            if (groupeAncetre != null)
            {
                groupeAncetre.MemoriseValeur(rubrique);
            }
        }
        
        /// <summary>
        /// S40.G01.00.003-CCH-11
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
            /// Controle si la date de fin de période d'activité est comprise entre la date d'échéance et le rattachement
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
                // An empty or unparsable date passes this control, because only an actual date can
                // be compared with the declaration bounds.
                if (DADSUDateHelper.StringToNullableDateTime(valeur) != null)
                {
                    FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    // Periods whose pay-offset code is "03" or "04" are exempt from the bounds
                    // check. A period that cannot be found is also exempt.
                    if (salariePeriodeActivite != null && salariePeriodeActivite.CodeDecalagePaie != "03" && salariePeriodeActivite.CodeDecalagePaie != "04")
                    {
                        FDeclaration declaration = rubrique.Dadsu.FindDeclaration(rubrique);
                        if (declaration != null)
                        {
                            // An error requires the date to fall outside both windows. For
                            // example, with a declaration from 01/01 to 31/12 and an attachment
                            // window ending at 31/01 of the following year, a date of 15/01 in
                            // that following year is still accepted.
                            if (DADSUDateHelper.CompareStringDateTime(valeur, declaration.DateDebut) < 0 || DADSUDateHelper.CompareStringDateTime(valeur, declaration.DateFin) > 0)
                            {
                                if (DADSUDateHelper.CompareStringDateTime(valeur, declaration.DateDebutRattachement) < 0 || DADSUDateHelper.CompareStringDateTime(valeur, declaration.DateFinRattachement) > 0)
                                {
                                    rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                            }
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// S40.G01.00.003-CCH-12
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
            /// Controle si la date de début de période d'activité est inférieure ou égale à la date de fin de période d'activité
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
                // A missing end date passes, and so does a period with no start date. The
                // comparison is strict, so an end date equal to the start date is valid.
                DateTime? nDateValeur = DADSUDateHelper.StringToNullableDateTime(valeur);
                if (nDateValeur != null)
                {
                    FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    if (salariePeriodeActivite != null)
                    {
                        DateTime? nDateDebut = DADSUDateHelper.StringToNullableDateTime(salariePeriodeActivite.DateDebut);
                        if (nDateDebut != null && nDateValeur < nDateDebut)
                        {
                            rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// S40.G01.00.003-CCH-13
        /// </summary>
        [Serializable]
        private class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique)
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
                    return 3;
                }
            }

            /// <summary>
            /// Controle si la période d'activité durée au plus 31 jours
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
                // Ce contrôle ne concerne que les AEM
                if (message == MessageDADSU_Cahier.AttestationEmployeur)
                {
                    // The end date is not checked for null here, so the day count from NbJours
                    // decides the outcome whenever the value is missing.
                    DateTime? nDateValeur = DADSUDateHelper.StringToNullableDateTime(valeur);
                    FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    if (salariePeriodeActivite != null)
                    {
                        DateTime? nDateDebut = DADSUDateHelper.StringToNullableDateTime(salariePeriodeActivite.DateDebut);
                        // A count of 32 or more fails. With the date helper counting inclusively,
                        // 01/01 to 31/01 gives 31 days and passes, while 01/01 to 01/02 gives 32
                        // days and fails.
                        if (nDateDebut != null && DADSUDateHelper.NbJours(nDateDebut, nDateValeur) >= 32)
                        {
                            rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// S40.G01.00.003-CCH-14
        /// </summary>
        [Serializable]
        private class CCH14 : SxxControleDonnee
        {
            internal CCH14(SxxDonnee rubrique)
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
                    // This control is reported under Indice 4, following CCH13.
                    return 4;
                }
            }

            /// <summary>
            /// Vérifie que la date de fin de période d'activité est identique à la date de début si les motifs de début et de fin sont 095 et 096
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
                // The rule applies only to the motif pair "095"/"096", and in that case the end
                // date must equal the start date exactly. For any other pair of motifs the end
                // date is left unconstrained.
                if (coActivite != null && 
                    coActivite.MotifDebut == "095" && 
                    coActivite.MotifFin == "096" && 
                    DADSUDateHelper.CompareStringDateTime(coActivite.DateDebut, valeur) != 0)
                {
                    rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                    return false;
                }

                return true;
            }
        }
    }
}
