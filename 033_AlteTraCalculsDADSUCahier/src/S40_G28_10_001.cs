using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Field S40.G28.10.001, the work-stoppage reason code. Its sibling date fields read it to
    /// decide whether they are required.
    /// </summary>
    [Serializable()]
    public class S40_G28_10_001 : SxxDonnee
    {
        public S40_G28_10_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        { }

        /// <summary>
        /// Syntexis pour la DADSU 2010
        /// Remplir la journée sans activite ou 
        /// la période d'absence non rémunérée s’étend au-delà de la période d'exercice ou 
        /// la période d'absence pour cumul emploi retraite est au-delà de la période d'exercice.
        /// </summary>
        /// <param name="rubrique">Rubrique à contrôler</param>
        /// <returns>Faux si le contrôle est positif.</returns>
        public static bool PeriodeARemplir(RubriqueBase rubrique)
        {
            // Only children numbered S40.G28.10.001 are examined. If there are none, the method
            // returns true.
            foreach (RubriqueDonnee rd in rubrique.Parent.DonneesEnfantsDuplicationOuSauvegarde)
            {
                if (rd.Numero == "S40.G28.10.001")
                {
                    string codeMotifArretTravail = rd.Valeur;

                    if (rubrique.Dadsu.Version == VersionDADSU_Cahier.V01X06)
                    {
                        if (codeMotifArretTravail != "02" && codeMotifArretTravail != "04")
                        {
                            return false;
                        }
                    }
                    {
                        // This block has no condition, so it runs for every version, including
                        // V01X06.
                        if (codeMotifArretTravail != "01" && codeMotifArretTravail != "02" && codeMotifArretTravail != "04" && codeMotifArretTravail != "06")
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
    }
}
