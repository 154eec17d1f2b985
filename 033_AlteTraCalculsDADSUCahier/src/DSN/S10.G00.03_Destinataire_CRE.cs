/*
 * Handles the S10.G00.03 group. When its fiche is created, the group registers itself with the DSN
 * through SetDestinataireCRE. A change to the Siren is memorised on the enclosing S10.G00.03
 * group. The Nic item gets the Siren it is checked against from the FDSNDestinataireCRE fiche
 * returned by GetDestinataireCRE. That fiche only carries a Siren once the group is registered and
 * its Siren memorised; until then SirenAssocie returns null.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Fiches.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    #region S10.G00.03 : Destinataire CRE

    [System.Serializable]
    public class S10_G00_03 : SxxGroupe
    {
        public S10_G00_03(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// The cast yields null when the run is not a DSNBase, and the null-conditional call then
        /// does nothing.
        /// </summary>
        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            (dadsu as DSNBase)?.SetDestinataireCRE(groupe);
        }
    }

    #endregion

    #region S10.G00.03.001 Siren du destinataire (C0220)

    [System.Serializable]
    public class S10_G00_03_001 : SxxDonneeSirenDSN
    {
        public S10_G00_03_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// Memorises the Siren on its own S10.G00.03 ancestor. If there is no such ancestor, the
        /// change is dropped.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            var groupe = rubrique.FindAncetre("S10.G00.03");
            if (groupe != null)
            {
                groupe.MemoriseValeur(rubrique);
            }
        }
    }

    #endregion

    #region S10.G00.03.002 Nic du destinataire (C0221)

    [System.Serializable]
    public class S10_G00_03_002 : SxxDonneeNicDSN
    {
        public S10_G00_03_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// Returns null when no recipient fiche has been set yet, so the base Nic logic gets no
        /// Siren to pair with.
        /// </summary>
        protected override string SirenAssocie(DSNBase dsn)
        {
            FDSNDestinataireCRE fiche = dsn.GetDestinataireCRE();
            return fiche == null ? null : fiche.Siren;
        }
    }

    #endregion

    #region S10.G00.03.003 Coordonnées du destinataire (C0222)

    [System.Serializable]
    public class S10_G00_03_003 : SxxDonneeEmail
    {
        public S10_G00_03_003(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }
    }

    #endregion
}
