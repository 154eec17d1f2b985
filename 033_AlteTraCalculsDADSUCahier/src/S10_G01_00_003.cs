/*
 * Declares nine data item types, each built from a parent group and an XML element, that add no
 * behaviour of their own. Each class only forwards both constructor arguments to an address-part
 * base class: complement, street, INSEE commune, distribution service, postal code, locality,
 * country code, foreign distribution code or recipient identity. The class name's last number
 * pairs each item with its base. All value handling and checks come from those SxxDonneeAdresse
 * bases.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// The constructor passes parent and element through unchanged, as does every class below.
    /// Changing how an address part behaves therefore means changing its SxxDonneeAdresse base
    /// class, not these declarations.
    /// </summary>
    [Serializable]
    public class S10_G01_00_003_001 : SxxDonneeAdresseComplement
    {
        public S10_G01_00_003_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }

    [Serializable]
    public class S10_G01_00_003_006 : SxxDonneeAdresseVoie
    {
        public S10_G01_00_003_006(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }

    [Serializable]
    public class S10_G01_00_003_007 : SxxDonneeAdresseInseeCommune
    {
        public S10_G01_00_003_007(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }

    [Serializable]
    public class S10_G01_00_003_009 : SxxDonneeAdresseServiceDistribution
    {
        public S10_G01_00_003_009(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }

    [Serializable]
    public class S10_G01_00_003_010 : SxxDonneeAdresseCodePostal
    {
        public S10_G01_00_003_010(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }

    [Serializable]
    public class S10_G01_00_003_012 : SxxDonneeAdresseLocalite
    {
        public S10_G01_00_003_012(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }

    [Serializable]
    public class S10_G01_00_003_013 : SxxDonneeAdresseCodePays
    {
        public S10_G01_00_003_013(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }

    /// <summary>
    /// The base SxxDonneeAdresseCodeDistributionEtranger gives this item its foreign
    /// distribution-code behaviour; nothing here narrows or extends it.
    /// </summary>
    [Serializable]
    public class S10_G01_00_003_016 : SxxDonneeAdresseCodeDistributionEtranger
    {
        public S10_G01_00_003_016(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }

    [Serializable]
    public class S10_G01_00_003_017 : SxxDonneeAdresseIdentiteDestinataire
    {
        public S10_G01_00_003_017(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
