/*
 * Handles the S10.G00.00 sending group and its data items. Creating the group's fiche registers it
 * with the DSN through SetEnvoi. Most items are plain holders. The .005 value written to the file
 * comes from the run's EnvoiReel flag, not from what was entered. The .006 value is computed from
 * the run's DSN version.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    // S10.G00.00.005 Type de production  (C3943)

    #region S10.G00.00 Envoi

    [System.Serializable]
    public class S10_G00_00 : SxxGroupe
    {
        public S10_G00_00(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// The registration is skipped silently for a run that is not a DSNBase.
        /// </summary>
        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            (dadsu as DSNBase)?.SetEnvoi(groupe);
        }
    }

    #endregion

    #region S10.G00.00.01 (si version inf 1.1 Phase 3 uniquement) Priorité de traitement du fichier

    [System.Serializable]
    public class S10_G00_00_001 : SxxDonnee
    {
        public S10_G00_00_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }
    }

    #endregion

    #region S10.G00.00.002 (si version sup 1.1 Phase 3 uniquement) Nombre total d'entrée de bloc Salarié - S20.G00.05

    [System.Serializable]
    public class S10_G00_00_002 : SxxDonnee
    {
        public S10_G00_00_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }
    }

    #endregion

    #region S10.G00.00.003 Référence de l'envoi

    [System.Serializable]
    public class S10_G00_00_003 : SxxDonnee
    {
        public S10_G00_00_003(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }
    }

    #endregion

    #region S10.G00.00.004 Nom du fichier (si versions inf 1.1 Phase 3 uniquement)

    [System.Serializable]
    public class S10_G00_00_004 : SxxDonnee
    {
        public S10_G00_00_004(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }
    }

    #endregion

    #region S10.G00.00.005 Type de production 

    [System.Serializable]
    public class S10_G00_00_005 : SxxDonnee
    {
        public S10_G00_00_005(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// The entered value is ignored. The output is "01" when EnvoiReel is false and "02" when
        /// it is true, so the same data gives different files depending on that flag.
        /// </summary>
        protected override string ValeurPourFichierSpecifique(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
        {
            if (!(rubrique.Dadsu as DSNBase).EnvoiReel)
                return "01";
            else
                return "02";
        }

        public override string ValeurPourMessage(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message, bool pourEclatement)
        {
            return "A évaluer ...";
        }
    }

    #endregion

    #region S10.G00.00.006 Version de la norme (Cxxx)

    [System.Serializable]
    public class S10_G00_00_006 : SxxDonnee
    {
        public S10_G00_00_006(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// Returns null when the run is not a DSNBase. Otherwise it returns the text form of
        /// VersionDSN, with one exception for PASRAU.
        /// </summary>
        public override string ValeurCalculee(RubriqueBase rubrique)
        {
            DSNBase dsn = rubrique.Dadsu as DSNBase;
            if (dsn != null)
            {
                // For example, a PASRAU run at any version below V05S00 gets "201710" instead of
                // its own version text. From V05S00 onward, PASRAU also falls through to
                // VersionDSN.ToString().
                if (dsn.EstPASRAU && dsn.VersionDSN < VersionDSN.V05S00)
                {
                    return "201710"; // cas particulier PASRAU
                }
                return dsn.VersionDSN.ToString();
            }
            return null;
        }
    }

    #endregion

    #region S10.G00.00.007 ? 

    [System.Serializable]
    public class S10_G00_00_007 : SxxDonnee
    {
        public S10_G00_00_007(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {

        }
    }

    #endregion

    #region S10.G00.00.008 ? 

    [System.Serializable]
    public class S10_G00_00_008 : SxxDonnee
    {
        public S10_G00_00_008(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {

        }
    }

    #endregion
}
