/*
 * Declares the data items of the S10.G00.02 group, each built from a parent group and its XML
 * element. When civilité, nom, mail or the .005 téléphone changes, the value is not memorised on
 * its own group. The handler goes up to the S10.G00.00 ancestor, then down to that ancestor's
 * S10.G00.01 group, and memorises the item there. The first name (.003) and the .006 téléphone
 * have no handler, so they stay only in their own group.
 */
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    #region S10.G00.02.001 Identité du contact technique chez l'emetteur : civilité

    [System.Serializable]
    public class S10_G00_02_001 : SxxDonnee
    {
        public S10_G00_02_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// Both lookups can return null. If there is no S10.G00.00 ancestor, or it has no
        /// S10.G00.01 descendant, the change is not recorded anywhere. oldValeur and newValeur are
        /// not read, because MemoriseValeur is handed the whole item.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            var groupe = rubrique.FindAncetre("S10.G00.00");
            if (groupe != null)
            {
                var soeur = groupe.FindGroupeDescendant("S10.G00.01");
                if (soeur != null)
                {
                    soeur.MemoriseValeur(rubrique);
                }
            }
        }
    }

    #endregion

    #region S10.G00.02.002 Identité du contact technique chez l'emetteur : nom

    [System.Serializable]
    public class S10_G00_02_002 : SxxDonneeIdentite
    {
        public S10_G00_02_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// Follows the same ancestor-then-descendant path as the civilité handler, so the name ends
        /// up memorised on the S10.G00.01 group.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            var groupe = rubrique.FindAncetre("S10.G00.00");
            if (groupe != null)
            {
                var soeur = groupe.FindGroupeDescendant("S10.G00.01");
                if (soeur != null)
                {
                    soeur.MemoriseValeur(rubrique);
                }
            }
        }
    }

    #endregion

    #region S10.G00.02.003 Identité du contact technique chez l'emetteur : prénom

    /// <summary>
    /// There is no OnValeurChanged override here, so the first name is not copied to the S10.G00.01
    /// group, unlike civilité, nom, mail and the .005 téléphone.
    /// </summary>
    [System.Serializable]
    public class S10_G00_02_003 : SxxDonnee
    {
        public S10_G00_02_003(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }
    }

    #endregion

    #region S10.G00.02.004 Identité du contact chez l'emetteur : mail

    [System.Serializable]
    public class S10_G00_02_004 : SxxDonneeEmail
    {
        public S10_G00_02_004(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// Memorises the mail on the S10.G00.01 group under S10.G00.00. Any format checking comes
        /// from the SxxDonneeEmail base, not from this handler.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            var groupe = rubrique.FindAncetre("S10.G00.00");
            if (groupe != null)
            {
                var soeur = groupe.FindGroupeDescendant("S10.G00.01");
                if (soeur != null)
                {
                    soeur.MemoriseValeur(rubrique);
                }
            }
        }
    }

    #endregion

    #region S10.G00.02.005 Identité du contact technique chez l'emetteur : téléphone

    [System.Serializable]
    public class S10_G00_02_005 : SxxDonnee
    {
        public S10_G00_02_005(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// Unlike the .006 téléphone, this one is copied to the S10.G00.01 group through the same
        /// two lookups.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            var groupe = rubrique.FindAncetre("S10.G00.00");
            if (groupe != null)
            {
                var soeur = groupe.FindGroupeDescendant("S10.G00.01");
                if (soeur != null)
                {
                    soeur.MemoriseValeur(rubrique);
                }
            }
        }
    }

    #endregion

    #region S10.G00.02.006 Coordonnées du contact chez l'emetteur : téléphone

    /// <summary>
    /// Has no change handler, so its value stays only in its own group.
    /// </summary>
    [System.Serializable]
    public class S10_G00_02_006 : SxxDonnee
    {
        public S10_G00_02_006(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }
    }

    #endregion
}
