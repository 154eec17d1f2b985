/*
 * Declares one class per data item of group S21.G00.30; each is built from its parent group and
 * XML element, and most inherit address, email or identity behaviour from a base class. Most of
 * these items pass every value change to their enclosing S21.G00.30 group through MemoriseValeur,
 * so that group keeps its children's latest values. Whether an item is mandatory is decided per
 * item in EstObligatoireConditionnel overrides, using a sister item, the DSN version or the PASRAU
 * nature. Item S21.G00.30.020 also carries three nested value controls. A static helper checks
 * whether one value and a set of names match several employees.
 */
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Outils;

using System;
using System.Collections.Generic;
using System.Linq;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_30_009 : SxxDonneeAdresseDSNCodePostal
    {
        /// <summary>
        /// Postal code item: the constructor gives the address base class the identifiers of sister
        /// items S21.G00.30.011 and S21.G00.30.012, plus two flags whose meaning is set by the base
        /// class.
        /// </summary>
        public S21_G00_30_009(SxxGroupe parent, XmlElement element)
            : base(parent, element, "S21.G00.30.011", "S21.G00.30.012", true, true)
        {
        }

        #region Methodes publiques

        /// <summary>
        /// A appeler quand la valeur de la rubrique change
        /// </summary>
        /// <param name="rubrique"></param>
        /// <param name="oldValeur"></param>
        /// <param name="newValeur"></param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Climbs to the enclosing S21.G00.30 group and has it memorise this item. Only the
            // item is passed; the old and new values are ignored. If the item has no such
            // ancestor, the change is not recorded anywhere.
            RubriqueGroupe rubriqueHautNiveau = rubrique.FindAncetre("S21.G00.30");

            if (rubriqueHautNiveau != null)
            {
                rubriqueHautNiveau.MemoriseValeur(rubrique);
            }
        }

        #endregion

        /// <summary>
        /// Adjusts the inherited _cch11 field by DSN version, then lets the base class decide
        /// whether the item is mandatory.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            // Uniquement pour la norme N4DS
            if (rubrique.Dsn.VersionDSN != VersionDSNEnum.N4DS)
            {
                // Outside N4DS the flag is switched off before the base rule reads it. Under N4DS
                // this override leaves the field with whatever value it already holds.
                _cch11 = false;
            }

            return base.EstObligatoireConditionnel(rubrique, message, rubriquesFiltrees, action, pourEclatement);
        }
    }

    [Serializable]
    public class S21_G00_30_010 : SxxDonneeAdresseDSNLocalite
    {
        /// <summary>
        /// Locality item: the constructor gives the base class sister items S21.G00.30.009 (the
        /// postal code class above) and S21.G00.30.011.
        /// </summary>
        public S21_G00_30_010(SxxGroupe parent, XmlElement element)
            : base(parent, element, "S21.G00.30.009", "S21.G00.30.011")
        {
        }

        #region Methodes publiques

        /// <summary>
        /// A appeler quand la valeur de la rubrique change
        /// </summary>
        /// <param name="rubrique"></param>
        /// <param name="oldValeur"></param>
        /// <param name="newValeur"></param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Same forwarding as the postal code item: the locality is memorised in the enclosing
            // S21.G00.30 group, if there is one.
            RubriqueGroupe rubriqueHautNiveau = rubrique.FindAncetre("S21.G00.30");

            if (rubriqueHautNiveau != null)
            {
                rubriqueHautNiveau.MemoriseValeur(rubrique);
            }
        }

        #endregion

        #region Methodes protegees

        /// <summary>
        /// Turns the stored locality into the form written to the output file. It is called with
        /// the raw value and returns the converted one.
        /// </summary>
        protected override string ValeurPourFichierSpecifique(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
        {
            // A missing value stays null, so no empty string is written in its place.
            if (valeur == null)
            {
                return null;
            }



            // Any other value goes out in upper case with its accents removed by PaieOutils, so a
            // locality typed in lower case with accents is written in capitals without them.
            return PaieOutils.MajusculesSansAccents(valeur);
        }

        #endregion
    }


    [Serializable]
    public class S21_G00_30_011 : SxxDonneeAdresseDSNCodePays
    {
        /// <summary>
        /// Country code item, built only from its parent and element.
        /// </summary>
        public S21_G00_30_011(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #region Methodes publiques

        /// <summary>
        /// A appeler quand la valeur de la rubrique change
        /// </summary>
        /// <param name="rubrique"></param>
        /// <param name="oldValeur"></param>
        /// <param name="newValeur"></param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Records the country code in the enclosing S21.G00.30 group, so other items of the
            // group can react to it.
            RubriqueGroupe rubriqueHautNiveau = rubrique.FindAncetre("S21.G00.30");

            if (rubriqueHautNiveau != null)
            {
                rubriqueHautNiveau.MemoriseValeur(rubrique);
            }
        }

        #endregion
    }


    [Serializable]
    public class S21_G00_30_012 : SxxDonneeAdresseDSNCodeDistributionEtranger
    {
        /// <summary>
        /// Foreign distribution code item, tied to sister item S21.G00.30.011, the item handled by
        /// the country code class.
        /// </summary>
        public S21_G00_30_012(SxxGroupe parent, XmlElement element)
            : base(parent, element, "S21.G00.30.011")
        {
        }
    }


    [Serializable]
    public class S21_G00_30_013 : SxxDonnee
    {
        /// <summary>
        /// Plain data item with no behaviour beyond SxxDonnee.
        /// </summary>
        public S21_G00_30_013(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }


    [Serializable]
    public class S21_G00_30_014 : SxxDonneeAdresseDSNDepartement
    {
        /// <summary>
        /// Department item: the base class receives sister item S21.G00.30.006 to work with.
        /// </summary>
        public S21_G00_30_014(SxxGroupe parent, XmlElement element)
            : base(parent, element, "S21.G00.30.006")
        {
        }

        #region Methodes publiques

        /// <summary>
        /// A appeler quand la valeur de la rubrique change
        /// </summary>
        /// <param name="rubrique"></param>
        /// <param name="oldValeur"></param>
        /// <param name="newValeur"></param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Records the department in the enclosing S21.G00.30 group; without that ancestor
            // nothing happens.
            RubriqueGroupe rubriqueHautNiveau = rubrique.FindAncetre("S21.G00.30");

            if (rubriqueHautNiveau != null)
            {
                rubriqueHautNiveau.MemoriseValeur(rubrique);
            }
        }

        #endregion
    }


    [Serializable]
    public class S21_G00_30_015 : SxxDonnee
    {
        public S21_G00_30_015(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #region Methodes publiques

        /// <summary>
        /// A appeler quand la valeur de la rubrique change
        /// </summary>
        /// <param name="rubrique"></param>
        /// <param name="oldValeur"></param>
        /// <param name="newValeur"></param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Records this item's value in the enclosing S21.G00.30 group, the same way as the
            // address items.
            RubriqueGroupe rubriqueHautNiveau = rubrique.FindAncetre("S21.G00.30");

            if (rubriqueHautNiveau != null)
            {
                rubriqueHautNiveau.MemoriseValeur(rubrique);
            }
        }

        #endregion
    }


    [Serializable]
    public class S21_G00_30_016 : SxxDonneeAdresseDSNComplement
    {
        public S21_G00_30_016(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #region Methodes publiques

        /// <summary>
        /// A appeler quand la valeur de la rubrique change
        /// </summary>
        /// <param name="rubrique"></param>
        /// <param name="oldValeur"></param>
        /// <param name="newValeur"></param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Records the address complement in the enclosing S21.G00.30 group.
            RubriqueGroupe rubriqueHautNiveau = rubrique.FindAncetre("S21.G00.30");

            if (rubriqueHautNiveau != null)
            {
                rubriqueHautNiveau.MemoriseValeur(rubrique);
            }
        }

        #endregion
    }


    [Serializable]
    public class S21_G00_30_017 : SxxDonneeAdresseDSNServiceDistribution
    {
        /// <summary>
        /// Distribution service item; all of its behaviour comes from
        /// SxxDonneeAdresseDSNServiceDistribution.
        /// </summary>
        public S21_G00_30_017(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }


    [Serializable]
    public class S21_G00_30_021 : SxxDonnee
    {
        public S21_G00_30_021(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #region Methodes publiques

        /// <summary>
        /// A appeler quand la valeur de la rubrique change
        /// </summary>
        /// <param name="rubrique"></param>
        /// <param name="oldValeur"></param>
        /// <param name="newValeur"></param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Records this item's value in the enclosing S21.G00.30 group.
            RubriqueGroupe rubriqueHautNiveau = rubrique.FindAncetre("S21.G00.30");

            if (rubriqueHautNiveau != null)
            {
                rubriqueHautNiveau.MemoriseValeur(rubrique);
            }
        }

        #endregion
    }


    [Serializable]
    public class S21_G00_30_027 : SxxDonnee
    {
        public S21_G00_30_027(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }


        /// <summary>
        /// Overrides the mandatory rule with a test on the declaration type alone. The message, the
        /// filtered items and the action are not used.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            // The declaration is read as a DSNBase to reach its PASRAU properties.
            DSNBase dsnBase = rubrique.Dadsu as DSNBase;

            // The item is mandatory only when the declaration is PASRAU and its nature is monthly.
            // Every other combination returns false, which makes the item optional.
            if (dsnBase.EstPASRAU && dsnBase.NaturePasrauCT == DSNBase.NaturePasrauCTEnum.PasrauMensuelle)
            {
                return true;
            }

            return false;
        }
    }


    [Serializable]
    public class S21_G00_30_028 : SxxDonnee
    {
        public S21_G00_30_028(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Same rule as S21.G00.30.027: mandatory only for a monthly PASRAU declaration.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            DSNBase dsnBase = rubrique.Dadsu as DSNBase;

            if (dsnBase.EstPASRAU && dsnBase.NaturePasrauCT == DSNBase.NaturePasrauCTEnum.PasrauMensuelle)
            {
                return true;
            }

            return false;
        }
    }


    [Serializable]
    public class S21_G00_30_018 : SxxDonneeEmail
    {
        public S21_G00_30_018(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #region Methodes publiques

        /// <summary>
        /// A appeler quand la valeur de la rubrique change
        /// </summary>
        /// <param name="rubrique"></param>
        /// <param name="oldValeur"></param>
        /// <param name="newValeur"></param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Records the email in the enclosing S21.G00.30 group.
            RubriqueGroupe rubriqueHautNiveau = rubrique.FindAncetre("S21.G00.30");

            if (rubriqueHautNiveau != null)
            {
                rubriqueHautNiveau.MemoriseValeur(rubrique);
            }
        }

        #endregion
    }


    [Serializable]
    public class S21_G00_30_019 : SxxDonnee
    {
        public S21_G00_30_019(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #region Methodes publiques

        /// <summary>
        /// A appeler quand la valeur de la rubrique change
        /// </summary>
        /// <param name="rubrique"></param>
        /// <param name="oldValeur"></param>
        /// <param name="newValeur"></param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Records this item's value in the enclosing S21.G00.30 group.
            RubriqueGroupe rubriqueHautNiveau = rubrique.FindAncetre("S21.G00.30");

            if (rubriqueHautNiveau != null)
            {
                rubriqueHautNiveau.MemoriseValeur(rubrique);
            }
        }

        #endregion
    }

    [Serializable]
    public class S21_G00_30_020 : SxxDonnee
    {
        public S21_G00_30_020(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #region Methodes protegees

        /// <summary>
        /// Récupère la valeur obligatoire conditionnelle
        /// </summary>
        /// <param name="rubrique">La rubrique à valider</param>
        /// <returns>true si la rubrique est obligatoire</returns>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            // The item becomes mandatory when sister item S21.G00.30.001 is absent or empty;
            // IsNullOrEmpty covers both cases. When .001 holds any text, this item may be left
            // empty.
            if (string.IsNullOrEmpty(rubrique.FindValeurDonneeSoeur_AsString("S21.G00.30.001", message, rubriquesFiltrees, action)))
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Proprietes

        /// <summary>
        /// The missing-value error of this item is reported as CCH-12 instead of the number the
        /// base class would give.
        /// </summary>
        internal override string NumeroControlePourErreur_RubriqueObligatoire
        {
            //NOTE : On modifie le numéro d'erreur car il ne suit pas la nomenclature
            get { return "CCH-12"; }
        }

        #endregion

        #region Sous classes internes

        /// <summary>
        /// Control CCH11 on the value of S21.G00.30.020: type CCH, severity 1, index 1. The index
        /// matches the last digit of the class name, as in CCH13 and CCH14.
        /// </summary>
        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            #region Constructeurs

            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            #endregion

            #region Proprietes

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
            #endregion

            #region Methodes protegees

            /// <summary>
            /// La valide
            /// </summary>
            /// <param name="rubriqueErreur">La erreur</param>
            /// <returns>True, si valide</returns>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // An empty value passes. A non-empty value must start with the character 1 or 2;
                // for example a value starting with 2 passes and one starting with 3 fails.
                if (!string.IsNullOrEmpty(valeur)
                    && !valeur.StartsWith("1")
                    && !valeur.StartsWith("2"))
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
            }
            #endregion
        }

        /// <summary>
        /// Control CCH13 (type CCH, severity 1, index 3) compares part of the value with the person
        /// identifier of the enclosing S21.G00.06 group.
        /// </summary>
        [Serializable]
        private class CCH13 : SxxControleDonnee
        {
            #region Constructeurs

            internal CCH13(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            #endregion

            #region Proprietes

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
                get { return 3; }
            }
            #endregion

            #region Methodes protegees

            /// <summary>
            /// La valide
            /// </summary>
            /// <param name="rubriqueErreur">La erreur</param>
            /// <returns>True, si valide</returns>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // On utilise l'identifiant de la personne de l’alias S21.G00.06 
                // et on fait un rapprochement avec le résultat de la rubrique S21.G00.30.020.
                if (!string.IsNullOrEmpty(valeur))
                {
                    // If there is no S21.G00.06 ancestor, or its S21.G00.06.001 identifier is
                    // empty, nothing is compared and the value passes.
                    RubriqueGroupe rubriqueS2100600 = rubrique.FindAncetre("S21.G00.06");

                    if (rubriqueS2100600 != null)
                    {
                        string identifiantPersonne = rubriqueS2100600.FindValeurDonneeDescendant_AsString("S21.G00.06.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);

                        if (!string.IsNullOrEmpty(identifiantPersonne))
                        {
                            // The Length test runs first, so Substring never sees a value shorter
                            // than 10 characters; such a value simply fails. Characters 2 to 10
                            // must equal the identifier. For example, value 1234567890 gives
                            // 234567890, which must match S21.G00.06.001. Characters after the
                            // tenth are ignored.
                            if (valeur.Length < 10 || string.Compare(valeur.Substring(1, 9), identifiantPersonne) != 0)
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }

                return true;
            }

            #endregion
        }

        /// <summary>
        /// Control CCH14 (type CCH, severity 1, index 4) requires the value to be unique across the
        /// employees of the declaration.
        /// </summary>
        [Serializable]
        private class CCH14 : SxxControleDonnee
        {
            #region Constructeurs

            internal CCH14(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            #endregion

            #region Proprietes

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
            #endregion

            #region Methodes protegees

            /// <summary>
            /// La valide
            /// </summary>
            /// <param name="rubriqueErreur">La erreur</param>
            /// <returns>True, si valide</returns>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur))
                {
                    // Every employee is loaded, and the current one is found from this item so it
                    // can be excluded.
                    List<FDSNSalarie> salaries = rubrique.Dsn.GetAllSalaries();
                    FDSNSalarie salarieCourant = rubrique.Dsn.FindSalarie(rubrique);

                    foreach (FDSNSalarie salarie in salaries)
                    {
                        // Employees are compared by Code, which skips the current one. If the
                        // current employee cannot be found, no comparison is made and the value
                        // passes.
                        if (salarie != null && salarieCourant != null && salarieCourant.Code != salarie.Code)
                        {
                            // Looks up S21.G00.30.020 under the other employee's group. An exact,
                            // case-sensitive match with a non-empty value there fails the control
                            // on the first duplicate found.
                            RubriqueDonnee numeroExterneAutreSalarie = salarie.Groupe.FindDonneeDescendant("S21.G00.30.020", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                            if (numeroExterneAutreSalarie != null && !string.IsNullOrEmpty(numeroExterneAutreSalarie.Valeur) && numeroExterneAutreSalarie.Valeur.Equals(valeur))
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }

                return true;
            }

            #endregion
        }

        #endregion
    }


    /// <summary>
    /// Shared check used by rubriques of this group, working from an item's value and its sister
    /// identity items.
    /// </summary>
    internal sealed class S21_G00_30_Helper
    {
        internal static bool IsAucunSalarieSelectionne(string valeurRubrique, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action)
        {
            // An empty value, or a DSN version earlier than P21V01, returns true at once without
            // any lookup.
            if (!string.IsNullOrEmpty(valeurRubrique) && rubrique.Dsn.VersionDSN >= VersionDSN_Cahier.P21V01)
            {
                // One filtered list is built once and reused for the sister lookups of last name
                // (.002), first name (.003) and company name (.004).
                List<RubriqueBase> rubriquesFiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
                string nom = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.30.002", message, rubriquesFiltrees, action);
                string prenom = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.30.003", message, rubriquesFiltrees, action);
                string raisonSociale = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.30.004", message, rubriquesFiltrees, action);
                string numeroExterneSalarie = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.30.019", message, rubriquesFiltrees, action);
                // Employees are searched by the item value together with the names. The last
                // argument is passed as null.
                List<FDSNSalarie> salariesByNIR = rubrique.Dsn.GetAllSalariesByNIRAndNames(valeurRubrique, raisonSociale, prenom, nom, null);

                // Zero or one match returns false. With two or more matches, the result is true
                // only when none of them is marked NePasEnvoyer; a single flagged match makes it
                // false.
                if (salariesByNIR != null && salariesByNIR.Count > 1)
                {
                    return salariesByNIR.All(s => !s.NePasEnvoyer);
                }

                return false;
            }

            return true;
        }
    }
}
