/*
 * Declares the serializable data-item classes for the S56.G01.00 rubrics. Each is built from its
 * parent group and XML element, and most add nothing to SxxDonnee. Only S56_G01_00_008 registers a
 * control. That control ties the item's presence to the sibling rubric S56.G01.00.007. When the
 * sibling holds "01" or "02", a value is required. For any other sibling value, or none, the item
 * must stay empty. The two failures are reported with distinct error codes and messages.
 */
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [System.Serializable]
    public class S56_G01_00_001 : SxxDonnee
    {
        /// <summary>
        /// Adds no control, so this rubric is checked only by whatever the base class applies.
        /// </summary>
        public S56_G01_00_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S56_G01_00_002_001 : SxxDonnee
    {
        public S56_G01_00_002_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S56_G01_00_002_002 : SxxDonnee
    {
        public S56_G01_00_002_002(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S56_G01_00_003 : SxxDonnee
    {
        public S56_G01_00_003(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S56_G01_00_004 : SxxDonnee
    {
        public S56_G01_00_004(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S56_G01_00_005 : SxxDonnee
    {
        public S56_G01_00_005(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S56_G01_00_006 : SxxDonnee
    {
        public S56_G01_00_006(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S56_G01_00_007 : SxxDonnee
    {
        public S56_G01_00_007(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S56_G01_00_008 : SxxDonnee
    {
        /// <summary>
        /// Each instance registers its own CCH11, so every S56.G01.00.008 item gets the
        /// sibling-driven check below.
        /// </summary>
        public S56_G01_00_008(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            Controles.Add(new CCH11(this));
        }

        /// <summary>
        /// Nested control for S56.G01.00.008, reporting as type CCH with Gravite 1 and Indice 1.
        /// </summary>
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
            /// Makes presence of the value depend on a sibling, so a valid result needs both
            /// rubrics read from the same group.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // Reads the sibling S56.G01.00.007 in the same group, filtered for this rubric and
                // message; the result decides which of the two rules applies.
                string positionFin = rubrique.FindValeurDonneeSoeur_AsString("S56.G01.00.007", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                // Only the exact strings "01" and "02" make the value required. A sibling that is
                // missing or empty, or holds any other code, sends control to the else branch.
                if (positionFin == "01" || positionFin == "02")
                {
                    // La valeur de la position fin signifie indemnisée ou partiellement indemnisée donc
                    // la rubrique est obligatoire.
                    if (string.IsNullOrEmpty(valeur))
                    {
                        // Example: sibling "01" with an empty value gives an error here, using the
                        // ValeurObligatoire code and message.
                        rubriqueErreur = CreateRubriqueErreur(rubrique, DADSUMessages.CodeErreurValeurObligatoire, DADSUMessages.ValeurObligatoire);
                        return false;
                    }
                }
                else
                {
                    // La valeur de la position fin ne signifie pas indemnisée donc
                    // la rubrique ne doit pas être remplie.
                    if (!string.IsNullOrEmpty(valeur))
                    {
                        // Example: sibling "03" with a value of "5" gives an error here, using the
                        // RubriqueNonAutorisee code and message. A missing sibling also leads here
                        // when the value is filled.
                        rubriqueErreur = CreateRubriqueErreur(rubrique, DADSUMessages.CodeErreurRubriqueNonAutorisee, DADSUMessages.RubriqueNonAutorisee);
                        return false;
                    }
                }
                // Passes when the value is filled with sibling "01" or "02", or empty with any
                // other sibling value.
                return true;
            }
            #endregion
        }
    }
    /// <summary>
    /// Adds no control, like the remaining S56 rubrics below.
    /// </summary>
    [System.Serializable]
    public class S56_G01_00_009 : SxxDonnee
    {
        public S56_G01_00_009(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S56_G01_00_010 : SxxDonnee
    {
        public S56_G01_00_010(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S56_G01_00_011 : SxxDonnee
    {
        public S56_G01_00_011(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S56_G01_00_012 : SxxDonnee
    {
        public S56_G01_00_012(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S56_G01_00_013 : SxxDonnee
    {
        public S56_G01_00_013(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S56_G01_00_014 : SxxDonnee
    {
        public S56_G01_00_014(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S56_G01_00_015 : SxxDonnee
    {
        public S56_G01_00_015(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S56_G01_00_021 : SxxDonnee
    {
        public S56_G01_00_021(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S56_G01_00_022 : SxxDonnee
    {
        public S56_G01_00_022(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S56_G01_00_023_001 : SxxDonnee
    {
        public S56_G01_00_023_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S56_G01_00_024_001 : SxxDonnee
    {
        public S56_G01_00_024_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    [System.Serializable]
    public class S56_G01_00_025_001 : SxxDonnee
    {
        public S56_G01_00_025_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }

    /// <summary>
    /// Last S56 rubric here; it only forwards parent and element to the base class.
    /// </summary>
    [System.Serializable]
    public class S56_G01_00_026 : SxxDonnee
    {
        public S56_G01_00_026(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
}
