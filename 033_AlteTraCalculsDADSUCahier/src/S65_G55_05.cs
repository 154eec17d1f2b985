namespace AlteTra.CalculsDADSU.Cahier
{
    using Main;
    using Donnees;

    /// <summary>
    /// Group that is always present up to V11_2011 and later depends on cash-type codes in S40.
    /// </summary>
    [System.Serializable]
    public class S65_G55_05 : SxxGroupe
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S65_G55_05(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }
        #endregion

        #region dans le message ?
        /// <summary>
        /// La présence du groupe est conditionnée par l'existence d'une (ou plusieurs) occurrence(s) de ce groupe dans le message
        /// </summary>
        /// <param name="rubrique">Rubrique à tester</param>
        /// <param name="message">Message</param>
        /// <param name="rubriquesFiltrees">Rubriques à ne pas tester s''il y a un ancêtre dans cette liste</param>
        /// <param name="action">Action</param>
        /// <param name="pourEclatement">Pour éclatement ?</param>
        /// <returns>La donnée est-elle dans le message ?</returns>
        protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, System.Collections.Generic.List<RubriqueBase> rubriquesFiltrees,
             Action action, bool pourEclatement)
        {
            // Versions up to and including V11_2011 keep the group unconditionally.
            if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) <= 2011)
            {
                return true;
            }
            // S30 - S65	Modalités de traitement personnalisées, informations sur le versant individuel
            RubriqueGroupe groupeAncetre = rubrique.FindAncetre("S30.G01.00");
            if (groupeAncetre != null)
            {
                // Both letter cases are listed, because the value match is by exact string.
                string[] codesNumeraire = new string[] { "389b", "389B", "546d", "546D" };
                // S40 - S65	Modalités de traitement personnalisées, informations sur le versant individuel sur les périodes d'emploi salarié
                // S40.G10.05.011 - S65	Type de numéraire sur les périodes d'emploi salarié ouvrant droit à la retraite complémentaire
                // S40.G10.05.011.001 - S65	Type de numéraire sur les périodes d'emploi salarié ouvrant droit à la retraite complémentaire - Code numéraire
                System.Collections.Generic.List<RubriqueGroupe> groupesS40G10G05 = groupeAncetre.FindGroupesDescendantsContenantValeurs("S40.G01.00", "S40.G10.05.011.001", codesNumeraire, message, rubriquesFiltrees, action);
                // S40.G10.10 - S65	Modalités de traitement personnalisées - Informations sur les périodes - Niveau versement
                // S40.G10.10.011 - S65	Type de numéraire sur le versement
                // S40.G10.10.011.001 - S65	Type de numéraire sur le versement - Code numéraire
                System.Collections.Generic.List<RubriqueGroupe> groupesS40G10G10 = groupeAncetre.FindGroupesDescendantsContenantValeurs("S40.G01.00", "S40.G10.10.011.001", codesNumeraire, message, rubriquesFiltrees, action);
                // Merges the payment-level groups into the period-level list without duplicates,
                // so each S40 group is tested once.
                foreach (RubriqueGroupe groupeS40G10G10 in groupesS40G10G10)
                {
                    if (!groupesS40G10G05.Contains(groupeS40G10G10))
                    {
                        groupesS40G10G05.Add(groupeS40G10G10);
                    }
                }
                if (groupesS40G10G05.Count > 0)
                {
                    // The group is present if at least one matching S40 group holds none of the
                    // S42, S43, S44, S47 or S54 subgroups; if every matching group holds one of
                    // them, it is absent.
                    foreach (RubriqueGroupe groupeS40G10 in groupesS40G10G05)
                    {
                        if (
                            !(
                                // S42 - S65	Modalités de traitement personnalisées, informations sur le versant individuel - Niveau période emploi non salarié
                                // S42.G05.05 - S65	Type de numéraire sur les périodes d'emploi non salarié ouvrant droit à la retraite complémentaire
                                groupeS40G10.ExistsGroupeDescendant("S42.G05.05", message, rubriquesFiltrees, action)
                            ||
                                // S43 - S65	Modalités de traitement personnalisées, informations sur le versant individuel - Autres périodes hors emploi
                                // S43.G05.05 - S65	Type de numéraire sur les autres périodes hors emploi ouvrant droit à la retraite complémentaire
                                groupeS40G10.ExistsGroupeDescendant("S43.G05.05", message, rubriquesFiltrees, action)
                            ||
                                // S44.G03.00 - S65	Montant de régularisation
                                groupeS40G10.ExistsGroupeDescendant("S44.G03.00", message, rubriquesFiltrees, action)
                            ||
                                // S47 - S65	Modalités de traitement personnalisées, informations sur le versant individuel - Autres informations employeur
                                // S47.G05.05 - S65	Numéraire de Facturation
                                groupeS40G10.ExistsGroupeDescendant("S47.G05.05", message, rubriquesFiltrees, action)
                            ||
                                // S54 - S65	Bulletins de paie des agents généraux d'assurance (AGA)
                                // S54.G05.05 - S65	Type de numéraire des commissions brutes ouvrant droit à la retraite complémentaire
                                groupeS40G10.ExistsGroupeDescendant("S54.G05.05", message, rubriquesFiltrees, action)
                            )
                        )
                        {
                            return true;
                        }
                    }
                }
            }
            // No S30 ancestor, or no matching S40 group, means the group is absent.
            return false;
        }
        #endregion
    }
}
