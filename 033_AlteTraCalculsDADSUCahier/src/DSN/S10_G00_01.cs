/*
 * Handles the S10.G00.01 emitter group and its data items. Creating the group's fiche registers it
 * with the DSN through SetEmetteur. Siren, NIC and raison sociale handlers copy the new value into
 * matching properties on the DSN. Siren and raison sociale are also memorised on the S10.G00.01
 * group, and raison sociale on the S10.G00.00 group too. The address items pass the numbers of
 * sibling items of the same group to their shared base classes, which tie postal code, locality,
 * country and distribution together.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Outils;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    #region S10.G00.01 Emetteur

    [System.Serializable]
    public class S10_G00_01 : SxxGroupe
    {
        public S10_G00_01(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// The call is skipped when the run is not a DSNBase.
        /// </summary>
        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            (dadsu as DSNBase)?.SetEmetteur(groupe);
        }
    }

    #endregion

    #region S10.G00.01.001 Siren de l'emetteur

    [System.Serializable]
    public class S10_G00_01_001 : SxxDonneeSirenDSN
    {
        public S10_G00_01_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// Updates the DSN property before the ancestor lookup. SirenEmetteur is therefore set even
        /// when no S10.G00.01 ancestor is found and nothing gets memorised.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            rubrique.Dsn.SirenEmetteur = newValeur;

            var groupe = rubrique.FindAncetre("S10.G00.01");
            if (groupe != null)
            {
                groupe.MemoriseValeur(rubrique);
            }
        }
    }

    #endregion

    #region S10.G00.01.002 NIC de l'emetteur

    [System.Serializable]
    public class S10_G00_01_002 : SxxDonneeNicDSN
    {
        public S10_G00_01_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// Reads the Siren from the emitter fiche that SetEmetteur made available. It returns null
        /// while no fiche exists.
        /// </summary>
        protected override string SirenAssocie(DSNBase dsn)
        {
            FDSNEmetteur emetteur = dsn.GetEmetteur();
            return emetteur == null ? null : emetteur.Siren;
        }

        /// <summary>
        /// Only the DSN property is updated. Unlike the Siren and raison sociale, the NIC is not
        /// memorised on any group here.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            rubrique.Dsn.NicEmetteur = newValeur;
        }
    }

    #endregion

    #region S10.G00.01.003 Raison sociale de l'emetteur

    [System.Serializable]
    public class S10_G00_01_003 : SxxDonnee
    {
        public S10_G00_01_003(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// Stores the value in three places: the DSN property, the S10.G00.01 ancestor and the
        /// S10.G00.00 ancestor. Each ancestor is skipped on its own if it is not found.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            rubrique.Dsn.RaisonSocialeEmetteur = newValeur;

            var groupe = rubrique.FindAncetre("S10.G00.01");
            if (groupe != null)
            {
                groupe.MemoriseValeur(rubrique);
            }
            // FDSNEnvoi reads it too, on the sending group.
            rubrique.FindAncetre("S10.G00.00")?.MemoriseValeur(rubrique);
        }
    }

    #endregion

    #region S10.G00.01.004 Voie d'acheminement de l'établissement de l’emetteur

    [System.Serializable]
    public class S10_G00_01_004 : SxxDonneeAdresseDSNVoie
    {
        public S10_G00_01_004(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }
    }

    #endregion

    #region S10.G00.01.005 Code postal

    [System.Serializable]
    public class S10_G00_01_005 : SxxDonneeAdresseDSNCodePostal
    {
        /// <summary>
        /// Passes the numbers of this group's .007 and .008 items to the postal-code base, followed
        /// by two flags whose effect is defined there.
        /// </summary>
        public S10_G00_01_005(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element, "S10.G00.01.007", "S10.G00.01.008", false, true)
        {
        }
    }

    #endregion

    #region S10.G00.01.006 Localité

    [System.Serializable]
    public class S10_G00_01_006 : SxxDonneeAdresseDSNLocalite
    {
        /// <summary>
        /// Ties the locality to this group's postal code (.005) and country code (.007).
        /// </summary>
        public S10_G00_01_006(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element, "S10.G00.01.005", "S10.G00.01.007")
        {
        }

        /// <summary>
        /// A null locality is passed through as null. Any other value is rewritten by
        /// PaieOutils.MajusculesSansAccents before being written to the file.
        /// </summary>
        protected override string ValeurPourFichierSpecifique(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
        {
            if (valeur == null)
                return null;
            return PaieOutils.MajusculesSansAccents(valeur);
        }
    }

    #endregion

    #region S10.G00.01.007 Code pays

    [System.Serializable]
    public class S10_G00_01_007 : SxxDonneeAdresseDSNCodePays
    {
        public S10_G00_01_007(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }
    }

    #endregion

    #region S10.G00.01.008 Lieu-dit ou Cedex

    [System.Serializable]
    public class S10_G00_01_008 : SxxDonneeAdresseDSNCodeDistributionEtranger
    {
        /// <summary>
        /// The base is given the number of this group's country-code item (.007).
        /// </summary>
        public S10_G00_01_008(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element, "S10.G00.01.007")
        {
        }
    }

    #endregion

    #region S10.G00.01.009 Complément d'adresse

    [System.Serializable]
    public class S10_G00_01_009 : SxxDonneeAdresseDSNComplement
    {
        public S10_G00_01_009(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }
    }

    #endregion

    #region S10.G00.01.010 Distribution

    [System.Serializable]
    public class S10_G00_01_010 : SxxDonneeAdresseDSNServiceDistribution
    {
        public S10_G00_01_010(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }
    }

    #endregion

}
