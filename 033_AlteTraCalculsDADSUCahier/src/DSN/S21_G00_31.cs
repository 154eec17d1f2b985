/*
 * Declares the data items of group S21.G00.31. Most are plain SxxDonnee items; the last name,
 * first name and birth date items take their behaviour from identity and date base classes. The
 * birth date item is tied to sister item S21.G00.31.008.
 */
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

using System;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_31_001 : SxxDonnee
    {
        public S21_G00_31_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }


    [Serializable]
    public class S21_G00_31_008 : SxxDonnee
    {
        public S21_G00_31_008(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }


    [Serializable]
    public class S21_G00_31_009 : SxxDonneeIdentiteNom
    {
        #region Constructeurs

        /// <summary>
        /// The name base class receives two flags whose meaning is defined there.
        /// </summary>
        public S21_G00_31_009(SxxGroupe parent, XmlElement element)
            : base(parent, element, true, true)
        {
        }

        #endregion
    }


    [Serializable]
    public class S21_G00_31_010 : SxxDonneeIdentitePrenom
    {
        #region Constructeurs

        public S21_G00_31_010(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #endregion
    }


    [Serializable]
    public class S21_G00_31_011 : SxxDonneeDateNaissanceDSN
    {
        #region Constructeurs

        /// <summary>
        /// The birth date check is given sister item S21.G00.31.008 to work with.
        /// </summary>
        public S21_G00_31_011(SxxGroupe parent, XmlElement element)
            : base(parent, element, "S21.G00.31.008")
        {
        }

        #endregion
    }


    [Serializable]
    public class S21_G00_31_012 : SxxDonnee
    {
        public S21_G00_31_012(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }


    [Serializable]
    public class S21_G00_31_013 : SxxDonnee
    {
        public S21_G00_31_013(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
