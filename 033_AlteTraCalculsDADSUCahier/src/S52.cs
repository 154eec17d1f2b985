/*
 * Declares the serializable data-item classes for the S52 rubrics, each built from its parent
 * group and XML element. Most constructors only pass those two arguments to SxxDonnee. Two classes
 * also add a nested control to their Controles list when constructed. The control on
 * S52_G01_00_003_001 accepts every value. The control on S52_G01_10_001 applies only to cahier
 * versions whose year is before 2012. There it rejects the values 30 and 40 unless the enclosing
 * S52.G01.00 contract has an S52.G01.05 group whose S52.G01.05.001 holds 03 or 04.
 */
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [System.Serializable]
    public class S52_G01_00_003_001 : SxxDonnee
    {
        /// <summary>
        /// Each instance registers its own CCH11 control, which is bound to this rubric through the
        /// constructor argument.
        /// </summary>
        public S52_G01_00_003_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            Controles.Add(new CCH11(this));
        }

        [System.Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique) { }
            #region SxxControleDonnee Membres
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            /// <summary>
            /// Ignores all of its arguments and leaves rubriqueErreur unchanged, so this control
            /// never reports an error for any value, empty or not.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                return true;
            }
            #endregion
        }
    }

    [System.Serializable]
    public class S52_G01_00_003_002 : SxxDonnee
    {
        /// <summary>
        /// Adds no control, so this rubric carries only what the base constructor sets up.
        /// </summary>
        public S52_G01_00_003_002(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }

    [System.Serializable]
    public class S52_G01_00_004 : SxxDonnee
    {
        public S52_G01_00_004(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }

    [System.Serializable]
    public class S52_G01_00_005_001 : SxxDonnee
    {
        public S52_G01_00_005_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }

    [System.Serializable]
    public class S52_G01_00_005_002 : SxxDonnee
    {
        public S52_G01_00_005_002(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }

    [System.Serializable]
    public class S52_G01_00_005_003 : SxxDonnee
    {
        public S52_G01_00_005_003(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }

    [System.Serializable]
    public class S52_G01_00_005_004 : SxxDonnee
    {
        public S52_G01_00_005_004(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }

    [System.Serializable]
    public class S52_G01_00_005_005 : SxxDonnee
    {
        public S52_G01_00_005_005(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }

    [System.Serializable]
    public class S52_G01_00_005_006 : SxxDonnee
    {
        public S52_G01_00_005_006(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }

    [System.Serializable]
    public class S52_G01_00_005_007 : SxxDonnee
    {
        public S52_G01_00_005_007(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }

    [System.Serializable]
    public class S52_G01_00_005_008 : SxxDonnee
    {
        public S52_G01_00_005_008(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }

    [System.Serializable]
    public class S52_G01_00_005_009 : SxxDonnee
    {
        public S52_G01_00_005_009(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }

    [System.Serializable]
    public class S52_G01_00_005_010 : SxxDonnee
    {
        public S52_G01_00_005_010(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }

    [System.Serializable]
    public class S52_G01_00_005_011 : SxxDonnee
    {
        public S52_G01_00_005_011(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }

    [System.Serializable]
    public class S52_G01_00_005_012 : SxxDonnee
    {
        public S52_G01_00_005_012(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S52_G01_00_005_013 : SxxDonnee
    {
        public S52_G01_00_005_013(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    /// <summary>
    /// Like its neighbours, this constructor adds nothing beyond SxxDonnee; adding a check means
    /// registering a nested control here, as S52_G01_10_001 does.
    /// </summary>
    [System.Serializable]
    public class S52_G01_00_006 : SxxDonnee
    {
        public S52_G01_00_006(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S52_G01_00_007 : SxxDonnee
    {
        public S52_G01_00_007(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S52_G01_05_001 : SxxDonnee
    {
        public S52_G01_05_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S52_G01_05_002 : SxxDonnee
    {
        public S52_G01_05_002(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S52_G01_10_001 : SxxDonnee
    {
        public S52_G01_10_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            // Registers the one control that gives this rubric a cross-group rule; without this
            // line the check below is never run.
            Controles.Add(new CCH11(this));
        }

        [System.Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique) { }
            #region SxxControleDonnee Membres
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            /// <summary>
            /// Reaches a result in up to three stages: the version year gate, the value filter,
            /// then the search for a descendant group. At each stage the rubric passes unless every
            /// condition for rejection holds.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {

                // The check applies only when the year derived from the cahier version is below
                // 2012. If that year is 2011 the check runs; if it is 2012 or later the method
                // returns true at once.
                if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) < 2012)
                {
                    // Only the exact strings "30" and "40" go on to the contract check. Any other
                    // value, including null or empty, passes.
                    if (valeur == "30" || valeur == "40")
                    {
                        // If no S52.G01.00 ancestor is found, the value is accepted, because no
                        // contract is available to check it against.
                        RubriqueGroupe contrat = rubrique.FindAncetre("S52.G01.00");
                        if (contrat != null)
                        {
                            // Soit le contrat n'a pas de groupe S52.G01.05 duquel dépend S52.G01.05.001, soit la valeur du motif de suspension/rupture du contrat n'est ni 03, ni 04
                            if (!contrat.ExistsGroupeDescendantContenantValeurs("S52.G01.05", "S52.G01.05.001", new string[] { "03", "04" }, message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                            {
                                // The error record is created only on this path. Example: a value
                                // of "30" under a contract whose S52.G01.05.001 holds "01", or
                                // that has no S52.G01.05 group, ends here.
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }

                // Reached for versions from 2012, for values other than 30 and 40, when no
                // contract ancestor exists, or when an S52.G01.05.001 holds 03 or 04.
                return true;
            }
            #endregion
        }
    }
    [System.Serializable]
    public class S52_G01_10_002_001 : SxxDonnee
    {
        public S52_G01_10_002_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S52_G01_20_001 : SxxDonnee
    {
        public S52_G01_20_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S52_G01_20_002_001 : SxxDonnee
    {
        public S52_G01_20_002_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S52_G01_20_003 : SxxDonnee
    {
        public S52_G01_20_003(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S52_G01_20_004_001 : SxxDonnee
    {
        public S52_G01_20_004_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S52_G01_20_005 : SxxDonnee
    {
        public S52_G01_20_005(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    /// <summary>
    /// Last S52 rubric in this file; like most here, it only forwards parent and element to the
    /// base class.
    /// </summary>
    [System.Serializable]
    public class S52_G01_20_006_001 : SxxDonnee
    {
        public S52_G01_20_006_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
}
