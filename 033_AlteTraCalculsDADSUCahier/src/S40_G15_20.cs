/*
 * Declares the S40.G15.20 group and five of its data items as bare subclasses. Each constructor
 * only hands the parent group and XML element to its base. None of them registers a control or
 * overrides a method, so all validation and behaviour come from SxxGroupe and SxxDonnee.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using SxxBase = AlteTra.CalculsDADSU.Donnees.RubriqueBase;
using RubriqueErreur = AlteTra.CalculsDADSU.Donnees.RubriqueErreur;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// The group adds nothing to SxxGroupe beyond being its own serializable type for this node.
    /// </summary>
    [System.Serializable]
    public class S40_G15_20 : SxxGroupe
    {
        public S40_G15_20(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) { }
    }

    [System.Serializable]
    public class S40_G15_20_003 : SxxDonnee
    {
        public S40_G15_20_003(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) { }
    }

    [System.Serializable]
    public class S40_G15_20_004 : SxxDonnee
    {
        public S40_G15_20_004(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) { }
    }

    [System.Serializable]
    public class S40_G15_20_005 : SxxDonnee
    {
        public S40_G15_20_005(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) { }
    }

    [System.Serializable]
    public class S40_G15_20_006 : SxxDonnee
    {
        public S40_G15_20_006(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) { }
    }

    [System.Serializable]
    public class S40_G15_20_007 : SxxDonnee
    {
        public S40_G15_20_007(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) { }
    }
}
