/*
 * Registers seven checks on the contract nature code S48.G55.00.001, and reports every change of
 * its value to an enclosing S30.G01.00 group. Each check first tests version flags and the value,
 * and returns true whenever it does not apply. One check looks at neighbouring items and groups.
 * The other six compare the code with the NatureContratTravailDroitPrive of the activity period
 * returned by Dadsu.FindSalariePeriodeActivite. A failing check fills rubriqueErreur through
 * CreateRubriqueErreur and returns false. A code listed by no check, such as 18, always passes.
 */
namespace AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;
using System.Xml;
using System;

/// <devdoc>
/// &lt;component>
/// &lt;description>S48.G55.00.001 - NATURE DU CONTRAT &lt;/description>
/// &lt;longueur>2&lt;/longueur>
/// &lt;type>Fixe&lt;/type>
/// &lt;obligatoire>Obligatoire&lt;/obligatoire>
/// &lt;format>&lt;/format>
/// &lt;info>code
/// -CONTRATS DE TRAVAIL SOUS LA FORME D'UN CONTRAT INTÉRIMAIRE 
/// 
/// 01 CONTRAT INTERIMAIRE&lt;/info>
/// &lt;/component>
/// 
/// &lt;component>
/// &lt;description>S48.G55.00.001 - NATURE DU CONTRAT &lt;/description>
/// &lt;longueur>2&lt;/longueur>
/// &lt;type>Fixe&lt;/type>
/// &lt;obligatoire>Obligatoire&lt;/obligatoire>
/// &lt;format>&lt;/format>
/// &lt;info>-CONTRATS AIDÉS
/// 11 CONTRAT NOUVELLES EMBAUCHES 
/// 12 INSERTION PAR L'ACTIVITE ECONOMIQUE 
/// 14 CONTRAT PREALABLE A L'EMBAUCHE
/// 15 CONTRAT APPRENTISSAGE
/// 20 ADULTES-RELAIS (EMPLOYEUR ASSOCIATION OU COMMUNE)  
/// 43 CONTRAT ACCOMPAGNEMENT VERS ET DANS EMPLOI (CAVE) 
/// 58 CONTRAT INITIATIVE EMPLOI (D.O.M.)  
/// 59 CONTRAT INITIATIVE EMPLOI (METROPOLE)  
/// 86 CONTRAT ACCOMPAGNEMENT VERS ET DANS EMPLOI 
/// 87 CONTRAT EMPOIS JEUNES &amp;quot;NOUVEAU REGIME&amp;quot;  
/// 88 CONTRAT INITIATIVE EMPLOI (D.O.M.) "NOUVEAU REGIME"  
/// 89 CONTRAT INITIATIVE EMPLOI (METROPOLE) &amp;quot;NOUVEAU REGIME&amp;quot; 
/// 91 CONTRAT ACCOMPAGNEMENT VERS ET DANS EMPLOI RENFORCÉ  
/// 92 CONTRAT INITIATIVE EMPLOI METROPOLE RENFORCÉ 
/// 93 CONTRAT INITIATIVE EMPLOI DOM RENFORCÉ  
/// 99 CONTRAT UNIQUE D’INSERTION SECTEUR NON MARCHAND  
/// 100 CONTRAT UNIQUE D’INSERTION SECTEUR MARCHAND  
/// &lt;/info>
/// &lt;calcul>A saisir si S48.G47.06.003.003 = 12, 14, 15, 43, 99 ou 100
/// &lt;/calcul>
/// &lt;/component>
/// 
/// &lt;component>
/// &lt;description>S48.G55.00.001 - NATURE DU CONTRAT &lt;/description>
/// &lt;longueur>2&lt;/longueur>
/// &lt;type>Fixe&lt;/type>
/// &lt;obligatoire>Obligatoire&lt;/obligatoire>
/// &lt;format>&lt;/format>
/// &lt;info>-AUTRES CONTRATS
/// 
/// 18 CONTRAT DE PROFESSIONNALISATION ADULTE
/// 31 CONTRAT A DUREE INDETERMINEE &amp;agrave; TEMPS COMPLET
/// 32 CONTRAT A DUREE INDETERMINEE &amp;agrave; TEMPS PARTIEL
/// 36 CONTRAT DE CHANTIER OU D'OPERATION
/// 37 CONTRAT A DUREE DETERMINEE
/// 60 CONTRAT DE PROFESSIONNALISATION JEUNE
/// 71 CONTRAT CHSCT
/// 73 CONTRAT DE CHANTIER - INGÉNIEURS ET CADRES
/// 74 CONTRAT DE CHANTIER - AUTRES QUE INGÉNIEURS ET CADRES
/// 76 CONTRAT DE CHANTIER - COUVREURS
/// 77 CONTRAT DE CHANTIER - MONTEUR  
/// 78 CONTRAT DE CHANTIER - ELECTRICITE, MECANIQUE, CHAUFFAGE
/// 79 CONTRAT DE CHANTIER - MACHINISTE  
/// 80 CONTRAT DE CHANTIER - OUVRIERS
/// 81 CONTRAT NOUVELLES EMBAUCHES PME 
/// 84 CONTRAT A DUREE DETERMINEE A OBJET DEFINI
/// 94 CDI INTERIMAIRE
/// 95 CONTRAT DE MISSION INTERIMAIRE (CDD)
/// 96 CONTRAT DE MISSION DES VRP  
/// 97 CONTRAT DE MISSION A TEMPS PARTIEL ETE-SPORT
/// 98 CONTRAT UNIQUE DE TRAVAIL INTERMITTENT  
/// &lt;/info>
/// &lt;calcul>
/// Format : 32
/// Si S48.G55.00.002.002 est vide et S48.G55.00.003 non renseigné et S48.G55.00.004 non renseigné alors S48.G55.10 obligatoire&lt;/calcul>
/// &lt;/component>
/// </devdoc>
[Serializable]
public class S48_G55_00_001 : SxxDonnee
{
    public S48_G55_00_001(SxxGroupe parent, XmlElement element)
        :
        base(parent, element)
    {
        // Registration order matches the Indice values 1, 4, 5, 6, 7, 8 and 9 of the nested
        // checks.
        Controles.Add(new CCH11(this));
        Controles.Add(new CCH14(this));
        Controles.Add(new CCH15(this));
        Controles.Add(new CCH16(this));
        Controles.Add(new CCH17(this));
        Controles.Add(new CCH18(this));
        Controles.Add(new CCH19(this));
    }

    /// <summary>
    /// The old and new values are not used. The changed item itself is handed to MemoriseValeur of
    /// the S30.G01.00 ancestor, and nothing happens when that ancestor is null.
    /// </summary>
    public override void  OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
    {
        RubriqueGroupe groupe = rubrique.FindAncetre("S30.G01.00");
        if (groupe != null)
        {
            groupe.MemoriseValeur(rubrique);
        }
    }

    [Serializable]
    private class CCH11 : SxxControleDonnee
    {
        internal CCH11(SxxDonnee rubrique)
            : base(rubrique)
        {
        }
        internal override ControleGenerique TypeControle
        {
            get { return ControleGenerique.CCH; }
        }
        internal override int Gravite
        {
            get { return 1; }
        }
        protected override int Indice
        {
            get { return 1; }
        }
        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            // IsVersionAvant2007 is a different flag from the IsVersionAvant2005 used by the other
            // six checks. For a declaration flagged before 2007 but not before 2005, this rule and
            // the others are all active.
            if (rubrique.Dadsu.IsVersionAvant2007)
            {
                if (valeur == "01")
                {
                    // The || operator short-circuits, so the three sibling lookups run only when
                    // the group count is not 1. Each lookup builds its own filter list with
                    // InitRubriquesFiltrees.
                    if (rubrique.Parent.FindGroupesDescendants("S48.G55.10", message, InitRubriquesFiltrees(rubrique), action).Count == 1 ||
                        !(String.IsNullOrEmpty(rubrique.FindValeurDonneeSoeur_AsString("S48.G55.00.002.002", message, InitRubriquesFiltrees(rubrique), action)) &&
                        String.IsNullOrEmpty(rubrique.FindValeurDonneeSoeur_AsString("S48.G55.00.003", message, InitRubriquesFiltrees(rubrique), action)) &&
                        String.IsNullOrEmpty(rubrique.FindValeurDonneeSoeur_AsString("S48.G55.00.004", message, InitRubriquesFiltrees(rubrique), action))))
                    {
                        return true;
                    }
                    else
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
            }
            return true;
        }
    }

    [Serializable]
    private class CCH14 : SxxControleDonnee
    {
        internal CCH14(SxxDonnee rubrique)
            : base(rubrique)
        {
        }
        internal override ControleGenerique TypeControle
        {
            get { return ControleGenerique.CCH; }
        }
        internal override int Gravite
        {
            get { return 1; }
        }
        protected override int Indice
        {
            get { return 4; }
        }
        /// <summary>
        /// From 2005 on, each of the seventeen aided-contract codes listed requires the activity
        /// period's NatureContratTravailDroitPrive to be exactly 01. If no activity period is
        /// found, the code passes. For example, code 43 with nature 01 passes, and code 43 with
        /// nature 02 fails.
        /// </summary>
        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            if (!rubrique.Dadsu.IsVersionAvant2005)
            {
                // Matching is exact string equality, so a value with extra spaces or leading zeros
                // matches none of these codes and passes this check.
                if (valeur == "11" || valeur == "12" || valeur == "14" || valeur == "15" || valeur == "20" || valeur == "43" || valeur == "58" || valeur == "59" || valeur == "86" || valeur == "87" || valeur == "88" || valeur == "89" || valeur == "91" || valeur == "92" || valeur == "93" || valeur == "99" || valeur == "100")
                {
                    FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    if (periodeActivite != null)
                    {
                        // Any nature other than 01 fails, including a null or empty one, because
                        // the comparison is a plain inequality.
                        if (periodeActivite.NatureContratTravailDroitPrive != "01")
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
            }
            return true;
        }
    }

    [Serializable]
    private class CCH15 : SxxControleDonnee
    {
        internal CCH15(SxxDonnee rubrique)
            : base(rubrique)
        {
        }
        internal override ControleGenerique TypeControle
        {
            get { return ControleGenerique.CCH; }
        }
        internal override int Gravite
        {
            get { return 1; }
        }
        protected override int Indice
        {
            get { return 5; }
        }
        /// <summary>
        /// Code 31 is accepted only with nature 02, 27 or 28. Any other nature, including an empty
        /// one, fails. A missing period passes.
        /// </summary>
        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            if (!rubrique.Dadsu.IsVersionAvant2005)
            {
                if (valeur == "31")
                {
                    FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    if (periodeActivite != null)
                    {
                        if (periodeActivite.NatureContratTravailDroitPrive != "02" && periodeActivite.NatureContratTravailDroitPrive != "27" && periodeActivite.NatureContratTravailDroitPrive != "28")
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
            }
            return true;
        }
    }

    [Serializable]
    private class CCH16 : SxxControleDonnee
    {
        internal CCH16(SxxDonnee rubrique)
            : base(rubrique)
        {
        }
        internal override ControleGenerique TypeControle
        {
            get { return ControleGenerique.CCH; }
        }
        internal override int Gravite
        {
            get { return 1; }
        }
        protected override int Indice
        {
            get { return 6; }
        }
        /// <summary>
        /// Code 32 is accepted only with nature 03. For example, code 32 with nature 02 fails, and
        /// with 03 it passes.
        /// </summary>
        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            if (!rubrique.Dadsu.IsVersionAvant2005)
            {
                if (valeur == "32")
                {
                    FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    if (periodeActivite != null)
                    {
                        if (periodeActivite.NatureContratTravailDroitPrive != "03")
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
            }
            return true;
        }
    }

    [Serializable]
    private class CCH17 : SxxControleDonnee
    {
        internal CCH17(SxxDonnee rubrique)
            : base(rubrique)
        {
        }
        internal override ControleGenerique TypeControle
        {
            get { return ControleGenerique.CCH; }
        }
        internal override int Gravite
        {
            get { return 1; }
        }
        protected override int Indice
        {
            get { return 7; }
        }
        /// <summary>
        /// Code 81 is accepted only with nature 04 or 05. A missing period passes.
        /// </summary>
        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            if (!rubrique.Dadsu.IsVersionAvant2005)
            {
                if (valeur == "81")
                {
                    FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    if (periodeActivite != null)
                    {
                        if (periodeActivite.NatureContratTravailDroitPrive != "04" && periodeActivite.NatureContratTravailDroitPrive != "05")
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
            }
            return true;
        }
    }

    [Serializable]
    private class CCH18 : SxxControleDonnee
    {
        internal CCH18(SxxDonnee rubrique)
            : base(rubrique)
        {
        }
        internal override ControleGenerique TypeControle
        {
            get { return ControleGenerique.CCH; }
        }
        internal override int Gravite
        {
            get { return 1; }
        }
        protected override int Indice
        {
            get { return 8; }
        }
        /// <summary>
        /// Codes 36, 37 and 84 share one accepted list: nature 02, 04, 05, 27 or 28. Any other
        /// nature fails, including an empty one. For example, code 37 with nature 03 fails.
        /// </summary>
        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            if (!rubrique.Dadsu.IsVersionAvant2005)
            {
                if (valeur == "36" || valeur == "37" || valeur == "84")
                {
                    FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    if (periodeActivite != null)
                    {
                        if (periodeActivite.NatureContratTravailDroitPrive != "02" && periodeActivite.NatureContratTravailDroitPrive != "04" && periodeActivite.NatureContratTravailDroitPrive != "05" && periodeActivite.NatureContratTravailDroitPrive != "27" && periodeActivite.NatureContratTravailDroitPrive != "28")
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
            }
            return true;
        }
    }

    [Serializable]
    private class CCH19 : SxxControleDonnee
    {
        internal CCH19(SxxDonnee rubrique)
            : base(rubrique)
        {
        }
        internal override ControleGenerique TypeControle
        {
            get { return ControleGenerique.CCH; }
        }
        internal override int Gravite
        {
            get { return 1; }
        }
        protected override int Indice
        {
            get { return 9; }
        }
        /// <summary>
        /// Codes 94 to 97 accept different natures depending on a second flag. When the declaration
        /// is not flagged before 2006, natures 02, 04, 27 and 28 pass. When it is flagged before
        /// 2006, nature 04 is dropped from that list. The outer test has already excluded
        /// declarations flagged before 2005. For example, code 95 with nature 04 passes in the
        /// first case and fails in the second.
        /// </summary>
        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            if (!rubrique.Dadsu.IsVersionAvant2005)
            {
                if (valeur == "94" || valeur == "95" || valeur == "96" || valeur == "97")
                {
                    FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    if (periodeActivite != null)
                    {
                        // The period is looked up before the flag is tested, so both branches
                        // share the same null check.
                        if (!rubrique.Dadsu.IsVersionAvant2006)
                        {
                            if (periodeActivite.NatureContratTravailDroitPrive != "02" && periodeActivite.NatureContratTravailDroitPrive != "04" && periodeActivite.NatureContratTravailDroitPrive != "27" && periodeActivite.NatureContratTravailDroitPrive != "28")
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                        else
                        {
                            if (periodeActivite.NatureContratTravailDroitPrive != "02" && periodeActivite.NatureContratTravailDroitPrive != "27" && periodeActivite.NatureContratTravailDroitPrive != "28")
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }
    }

}
