/*
 * Defines the data items under S40.G20.00.018 and the consistency controls each one registers.
 * Each item's constructor adds its nested CCH control objects to Controles. Each control's
 * Validation takes the item's value and looks up related data through the salaried-activity
 * period, an ancestor group or descendant groups. It then either returns true, or sets
 * rubriqueErreur through CreateRubriqueErreur and returns false. Most controls act only for
 * Complete or TDS messages, and some only for certain cahier versions. Items 018_003 and 018_004
 * also pass each value change to their S40.G01.00 ancestor through MemoriseValeur.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Item 018_003 registers three controls, all of gravity 1, with Indice 2, 3 and 4. Its nested
    /// CCH12 to CCH14 are private to this class, so the classes with the same names under 018_004
    /// are distinct types with different rules.
    /// </summary>
    [System.Serializable]
    public class S40_G20_00_018_003 : SxxDonnee
    {
        #region Public

        public S40_G20_00_018_003(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
            // Each control receives this item as the rubrique it belongs to; their Indice values
            // 2, 3 and 4 distinguish them within the item.
            this.Controles.Add(new CCH12(this));
            this.Controles.Add(new CCH13(this));
            this.Controles.Add(new CCH14(this));
        }
        /// <summary>
        /// The old and new values are not read here. The changed rubrique itself is handed to the
        /// enclosing S40.G01.00 group, which memorises it. When the item has no such ancestor, this
        /// method records nothing.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe contratTravail = rubrique.FindAncetre("S40.G01.00");
            if (contratTravail != null)
            {
                contratTravail.MemoriseValeur(rubrique);
            }
        }

        #endregion

        #region ControlesUniversels

        /// <summary>
        /// A value other than "999" is rejected when the enclosing S40.G01.00 group holds an
        /// S44.G03.00 descendant whose S44.G10.10.001 equals "15". The value "999" passes, and so
        /// does any value when the item has no S40.G01.00 ancestor. This control does not look at
        /// the message type itself; the message is only forwarded to the search.
        /// </summary>
        [System.Serializable]
        class CCH12 : SxxControleDonnee
        {
            #region Public

            internal CCH12(SxxDonnee rubrique) : base(rubrique)
            {
            }

            #endregion

            #region Redefinition

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 2;
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {

                if (valeur != "999")
                {
                    RubriqueGroupe contratTravail = rubrique.FindAncetre("S40.G01.00");
                    if (contratTravail != null)
                    {
                        // The message, the filtered rubrique list built from this item and the
                        // action are passed through, so the descendant search runs in the same
                        // context as the control.
                        if (contratTravail.ExistsGroupeDescendantContenantValeur(
                        "S44.G03.00",
                        "S44.G10.10.001",
                        "15",
                        message,
                        SxxBase.InitRubriquesFiltrees(rubrique),
                        action))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }

            #endregion
        }
        /// <summary>
        /// Applies only to cahier versions up to and including V08R10. In a Complete or TDS
        /// message, a value other than "999" is rejected when the period's CodePopulation is "42".
        /// </summary>
        [System.Serializable]
        class CCH13 : SxxControleDonnee
        {
            #region Public

            internal CCH13(SxxDonnee rubrique) : base(rubrique)
            {
            }

            #endregion

            #region Redefinition

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 3;
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Versions after V08R10 skip this control, whereas CCH14 already stops at V08R10
                // itself. At exactly V08R10 this control runs and CCH14 does not; before V08R10
                // both run.
                if (rubrique.Dadsu.Version > VersionDADSU_Cahier.V08R10) return true;
                if (valeur != "999")
                {
                    if (message == MessageDADSU_Cahier.Complete|| message == MessageDADSU_Cahier.TDS)
                    {
                        // If no salaried-activity period is found for this item, the value passes.
                        FSalariePeriodeActivite spa = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                        if (spa != null && spa.CodePopulation == "42")
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }

            #endregion
        }
        /// <summary>
        /// Counterpart of CCH13 for versions strictly before V08R10. In a Complete or TDS message,
        /// a period with CodePopulation "11" requires the value "200"; any other population passes.
        /// </summary>
        [System.Serializable]
        class CCH14 : SxxControleDonnee
        {
            #region Public

            internal CCH14(SxxDonnee rubrique) : base(rubrique)
            {
            }
            #endregion

            #region Redefinition

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 4;
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V08R10) return true;
                if (valeur != "200")
                {
                    if (message == MessageDADSU_Cahier.Complete || message == MessageDADSU_Cahier.TDS)
                    {
                        FSalariePeriodeActivite spa = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                        if (spa != null && spa.CodePopulation == "11")
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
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
    /// Item 018_004 registers five controls. Each ties one specific value ("120", "121", "134",
    /// "122", "147") to a condition, so any other value passes all five.
    /// </summary>
    [System.Serializable]
    public class S40_G20_00_018_004 : SxxDonnee
    {
        #region Public

        public S40_G20_00_018_004(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
            this.Controles.Add(new CCH12(this));
            this.Controles.Add(new CCH13(this));
            this.Controles.Add(new CCH14(this));
            this.Controles.Add(new CCH15(this));
            this.Controles.Add(new CCH16(this));
        }
        /// <summary>
        /// Same propagation as in 018_003: the changed item is memorised on its S40.G01.00
        /// ancestor, if there is one.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe contratTravail = rubrique.FindAncetre("S40.G01.00");
            if (contratTravail != null)
            {
                contratTravail.MemoriseValeur(rubrique);
            }
        }

        #endregion

        #region ControlesUniversels

        /// <summary>
        /// The value "120" is allowed in a Complete or TDS message only when EstCNRACL returns true
        /// for the period. If no period is found, the value passes.
        /// </summary>
        [System.Serializable]
        class CCH12 : SxxControleDonnee
        {
            #region Public

            internal CCH12(SxxDonnee rubrique) : base(rubrique)
            {
            }

            #endregion

            #region Redefinition

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 2;
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (valeur == "120")
                {
                    if (message == MessageDADSU_Cahier.Complete || message == MessageDADSU_Cahier.TDS)
                    {
                        FSalariePeriodeActivite spa = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                        if (spa != null && !spa.EstCNRACL(message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }

            #endregion
        }
        /// <summary>
        /// The value "121" requires EstFSPOEIE to be true for the period, under the same message
        /// and lookup rules as CCH12.
        /// </summary>
        [System.Serializable]
        class CCH13 : SxxControleDonnee
        {
            #region Public

            internal CCH13(SxxDonnee rubrique) : base(rubrique)
            {
            }

            #endregion

            #region Redefinition

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 3;
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (valeur == "121")
                {
                    if (message == MessageDADSU_Cahier.Complete || message == MessageDADSU_Cahier.TDS)
                    {
                        FSalariePeriodeActivite spa = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                        if (spa != null && !spa.EstFSPOEIE(message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }

            #endregion
        }
        /// <summary>
        /// The value "134" requires at least two S49.G61.10 groups under the S40.G01.00 contract
        /// whose S49.G61.10.001 is "40" or "41".
        /// </summary>
        [System.Serializable]
        class CCH14 : SxxControleDonnee
        {
            #region Public

            internal CCH14(SxxDonnee rubrique) : base(rubrique)
            {
            }
            #endregion

            #region Redefinition

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 4;
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (valeur == "134")
                {
                    if (message == MessageDADSU_Cahier.Complete|| message == MessageDADSU_Cahier.TDS)
                    {
                        RubriqueGroupe contratTravail = rubrique.FindAncetre("S40.G01.00");
                        if (contratTravail != null)
                        {
                            List<RubriqueGroupe> lRubriquesGR = contratTravail.FindGroupesDescendantsContenantValeurs(
                                "S49.G61.10",
                                "S49.G61.10.001",
                                new string[] { "40", "41" },
                                message, SxxBase.InitRubriquesFiltrees(rubrique),
                                action);

                            // For example, a single matching group (count 1) gives an error, while
                            // two matching groups pass, whether they hold "40" and "41" or "40"
                            // twice. Without an S40.G01.00 ancestor the count is never taken and
                            // the value passes.
                            if (lRubriquesGR.Count < 2)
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
        /// The value "122" requires EstFonctionnaire to be true for the period in a Complete or TDS
        /// message; a missing period lets it pass.
        /// </summary>
        [System.Serializable]
        class CCH15 : SxxControleDonnee
        {
            #region Public

            internal CCH15(SxxDonnee rubrique) : base(rubrique)
            {
            }

            #endregion

            #region Redefinition

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 5;
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (valeur == "122")
                {
                    if (message == MessageDADSU_Cahier.Complete || message == MessageDADSU_Cahier.TDS)
                    {
                        FSalariePeriodeActivite spa = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                        if (spa != null && !spa.EstFonctionnaire(message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }

            #endregion
        }
        /// <summary>
        /// The value "147" is tied to the S10.G01.00.009 value of the enclosing S10.G01.00 group,
        /// and only under one cahier version.
        /// </summary>
        [System.Serializable]
        class CCH16 : SxxControleDonnee
        {
            #region Public

            internal CCH16(SxxDonnee rubrique) : base(rubrique)
            {
            }

            #endregion

            #region Redefinition

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 6;
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Only cahier version V01X07 runs this control; every other version passes
                // immediately.
                if (rubrique.Dadsu.Version != VersionDADSU_Cahier.V01X07) return true;
                if (valeur == "147")
                {
                    if (message == MessageDADSU_Cahier.Complete || message == MessageDADSU_Cahier.TDS)
                    {
                        // The value "147" fails unless S10.G01.00.009, read as a string from the
                        // S10.G01.00 ancestor, is "52". If that ancestor is missing, the value
                        // passes.
                        RubriqueGroupe ide = rubrique.FindAncetre("S10.G01.00");
                        if (ide != null && ide.FindValeurDonneeDescendant_AsString(
                            "S10.G01.00.009",
                            message, SxxBase.InitRubriquesFiltrees(rubrique),
                            action) != "52")
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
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
    /// Items 018_007 and 018_011 register no controls and no change handling; they only pass the
    /// parent and XML element to the SxxDonnee base.
    /// </summary>
    [System.Serializable]
    public class S40_G20_00_018_007 : SxxDonnee
    {
        #region Public

        public S40_G20_00_018_007(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        #endregion
    }

    [System.Serializable]
    public class S40_G20_00_018_011 : SxxDonnee
    {
        #region Public

        public S40_G20_00_018_011(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        #endregion
    }
}
