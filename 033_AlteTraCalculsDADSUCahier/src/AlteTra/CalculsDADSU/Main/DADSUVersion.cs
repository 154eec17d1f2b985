using System;

namespace AlteTra.CalculsDADSU.Main
{
    /// <summary>
    /// Spécification du cahier de la Dadsu à appliquer
    /// GATEV00063856 – Année de DADSU à spécifier pour le pré-éclatement par PE3
    /// Le millésime sur 4 chiffres est ajouté en rapport avec l'année.
    /// XXXX : correspond à l’année calculée
    /// XXXX.? : correspond à l’année calculée plus 1
    /// Par exemple, pour le cahier 2018 correspond à 2017.
    /// </summary>
    public static class DADSUVersion
    {
        #region Propriétés

        /// <summary>
        /// GATEV00064431 – 250_v G – DADS U (Plug-In Eclatement) – Prendre en compte la version 2017 pour la version DADS U 01X12
        /// version non stockée dans la base
        /// </summary>
        public static int AnneeDADSU = 2011;

        /// <summary>
        /// TMP_DEVMOD - Calculer la déclaration au format 2019
        /// date de fusion des assistants évènements et assistants personnels
        /// </summary>
        public static DateTime DateDebutFusionAA = new DateTime(2019, 01, 01);

        /// <summary>
        /// Version la plus élevée = version courante
        /// </summary>
        public static VersionDADSU_Cahier CurrentCahierVersion
        {
            // Derived each time from AnneeDADSU, so changing that public field changes the current
            // version; 2011 gives V01X06.
            get { return DADSUVersion.GetCahierVersionByAnneeDADSU(AnneeDADSU); }
        }

        /// <summary>
        /// CurrentVersion parses this string at type load; it must stay a valid System.Version
        /// string or type initialisation fails.
        /// </summary>
        public const string CurrentVersionAsString = "1.17.0000";

        public const string CurrentCommentaire = "Dll d'éclatement DADSU V01X17.";
        /// <summary>
        /// Versions 2 à 5 de la DADS-U citées par les règles : la version 2 commence à V02R01 (V08R10 en est la
        /// révision V02R07), la version 3 à V01X06, puis une par cahier.
        /// </summary>
        public const VersionDADSU_Cahier V2 = VersionDADSU_Cahier.V02R01, V3_0 = VersionDADSU_Cahier.V01X06, dV04 = VersionDADSU_Cahier.V01X07, dV05 = VersionDADSU_Cahier.V01X08;
                
        public readonly static System.Version CurrentVersion = new System.Version(CurrentVersionAsString);

        /// <summary>
        /// The ".*" suffix lets the build generate the remaining version numbers; keep the prefix
        /// equal to CurrentVersionAsString.
        /// </summary>
        public const string CurrentVersionForAssemblyInfo = "1.17.0000" + ".*";

        #endregion



        /// <summary>
        /// Renvoie l'année maximale permise par les versions disponibles
        /// </summary>
        /// <returns></returns>
        public static int GetAnneeDADSUMax()
        {
            // The maximum year is tied to V01X17, so adding a newer version means updating this
            // line as well as both mapping methods.
            return GetAnneeDADSUByCahierVersion(VersionDADSU_Cahier.V01X17);
        }

        /// <summary>
        /// Renvoie l'année permise pour le cahier fourni en paramètre
        /// </summary>
        /// <param name="version">Le cahier concerné</param>
        /// <returns>L'année permise pour le cahier fourni en paramètre</returns>
        public static int GetAnneeDADSUByCahierVersion(VersionDADSU_Cahier version)
        {
            // Versions with no case below keep the value of AnneeDADSU rather than a fixed year.
            int iResult = AnneeDADSU;
            switch (version)
            {
                // Each version maps to its declaration year, for example V01X17 to 2022; this must
                // stay the exact inverse of GetCahierVersionByAnneeDADSU.
                case VersionDADSU_Cahier.V01X17: iResult = 2022; break;
                case VersionDADSU_Cahier.V01X16: iResult = 2021; break;
                case VersionDADSU_Cahier.V01X15: iResult = 2020; break;
                case VersionDADSU_Cahier.V01X14: iResult = 2019; break;
                case VersionDADSU_Cahier.V01X13: iResult = 2018; break;
                case VersionDADSU_Cahier.V01X12: iResult = 2017; break;
                case VersionDADSU_Cahier.V01X11: iResult = 2016; break;
                case VersionDADSU_Cahier.V01X10: iResult = 2015; break;
                case VersionDADSU_Cahier.V01X09: iResult = 2014; break;
                case VersionDADSU_Cahier.V01X08: iResult = 2013; break;
                case VersionDADSU_Cahier.V01X07: iResult = 2012; break;
                case VersionDADSU_Cahier.V01X06: iResult = 2011; break;
                case VersionDADSU_Cahier.V08R10: iResult = 2010; break;
            }

            return iResult;
        }

        /// <summary>
        /// retourne le cahier à appliquer en fonction de l'année choisie
        /// </summary>
        /// <param name="annee">l'année (ex: 2017)</param>
        /// <returns>le cahier correspondant</returns>
        public static VersionDADSU_Cahier GetCahierVersionByAnneeDADSU(int annee)
        {
            // Years 2012 to 2022 map to one version each.
            if (annee == 2022) { return VersionDADSU_Cahier.V01X17; }
            if (annee == 2021) { return VersionDADSU_Cahier.V01X16; }
            if (annee == 2020) { return VersionDADSU_Cahier.V01X15; }
            if (annee == 2019) { return VersionDADSU_Cahier.V01X14; }
            if (annee == 2018) { return VersionDADSU_Cahier.V01X13; }
            if (annee == 2017) { return VersionDADSU_Cahier.V01X12; }
            if (annee == 2016) { return VersionDADSU_Cahier.V01X11; }
            if (annee == 2015) { return VersionDADSU_Cahier.V01X10; }
            if (annee == 2014) { return VersionDADSU_Cahier.V01X09; }
            if (annee == 2013) { return VersionDADSU_Cahier.V01X08; }
            if (annee == 2012) { return VersionDADSU_Cahier.V01X07; }
            // Any other year, including 2010, a year after 2022 or zero, gives V01X06, so 2010
            // does not map back to V08R10.
            return VersionDADSU_Cahier.V01X06;
        }

    }
}
