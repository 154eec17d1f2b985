using System;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S40_G10_10_002_004 : SxxDonnee
    {
        public S40_G10_10_002_004(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
            Controles.Add(new CCH12(this));
        }
        /// <summary>
        /// Picks one of three hard-coded lists by the year derived from the cahier version, and
        /// returns true only on an exact, case-sensitive match. One list applies up to 2018. The
        /// 2019 list adds 260A, 260B, 261A, 261B and 410A and drops 2600 and 2610. From 2020, 2125
        /// and 2240 are dropped and 310E is added. A null or empty valeur matches no list and
        /// returns false.
        /// </summary>
        internal static bool EstPersonnelMedicauxHospitalier(string valeur, VersionDADSU_Cahier version)
        {
            if (DADSUVersion.GetAnneeDADSUByCahierVersion(version) <= 2018)
                return valeur == "1130" || valeur == "1140" || valeur == "1150" || valeur == "1151" || valeur == "1999" || valeur == "1998" ||
                    valeur == "1997" || valeur == "1330" || valeur == "2110" || valeur == "2120" || valeur == "2121" || valeur == "2125" || valeur == "2130" ||
                    valeur == "2131" || valeur == "2132" || valeur == "2220" || valeur == "2230" || valeur == "2240" || valeur == "2300" || valeur == "2320" ||
                    valeur == "2400" || valeur == "2410" || valeur == "2500" || valeur == "2510" || valeur == "2600" || valeur == "270A" || valeur == "270B" ||
                    valeur == "2310" || valeur == "2330" || valeur == "2610" || valeur == "310A" || valeur == "310B" || valeur == "310C" || valeur == "320A" ||
                    valeur == "320B" || valeur == "320C" || valeur == "330A";
            else if (DADSUVersion.GetAnneeDADSUByCahierVersion(version) <= 2019)
                return valeur == "1130" || valeur == "1140" || valeur == "1150" || valeur == "1151" || valeur == "1999" || valeur == "1998" ||
                    valeur == "1997" || valeur == "1330" || valeur == "2110" || valeur == "2120" || valeur == "2121" || valeur == "2125" || valeur == "2130" ||
                    valeur == "2131" || valeur == "2132" || valeur == "2220" || valeur == "2230" || valeur == "2240" || valeur == "2300" || valeur == "2320" ||
                    valeur == "2400" || valeur == "2410" || valeur == "2500" || valeur == "2510" || valeur == "260A" || valeur == "260B" || valeur == "270A" ||
                    valeur == "270B" || valeur == "2310" || valeur == "2330" || valeur == "261A" || valeur == "261B" || valeur == "310A" || valeur == "310B" ||
                    valeur == "310C" || valeur == "320A" || valeur == "320B" || valeur == "320C" || valeur == "330A" || valeur == "410A";
            else
                return valeur == "1130" || valeur == "1140" || valeur == "1150" || valeur == "1151" || valeur == "1999" || valeur == "1998" ||
                    valeur == "1997" || valeur == "1330" || valeur == "2110" || valeur == "2120" || valeur == "2121" || valeur == "2130" ||
                    valeur == "2131" || valeur == "2132" || valeur == "2220" || valeur == "2230" || valeur == "2300" || valeur == "2320" ||
                    valeur == "2400" || valeur == "2410" || valeur == "2500" || valeur == "2510" || valeur == "260A" || valeur == "260B" || valeur == "270A" ||
                    valeur == "270B" || valeur == "2310" || valeur == "2330" || valeur == "261A" || valeur == "261B" || valeur == "310A" || valeur == "310B" ||
                    valeur == "310C" || valeur == "310E" || valeur == "320A" || valeur == "320B" || valeur == "320C" || valeur == "330A" || valeur == "410A";
        }
        [Serializable]
        class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 2; } }
            /// <summary>
            /// Returns true to accept the value; a rejection sets rubriqueErreur through
            /// CreateRubriqueErreur before returning false.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action,
                bool pourEclatement)
            {
                // Declarations before 2017 skip this control entirely.
                if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) < 2017)
                    return true;
                // A code found in the year's list is accepted, whatever the period contains.
                if (EstPersonnelMedicauxHospitalier(valeur, rubrique.Dadsu.Version))
                    return true;
                bool test = true;
                if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) >= 2019)
                    test = rubrique.FindValeurDonneeSoeur_AsString("S40.G10.10.002.002", message, SxxBase.InitRubriquesFiltrees(rubrique), action) == "053";
                if (test)
                {
                    FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    // With no matching activity period there is nothing to inspect, and the value
                    // passes.
                    if (salariePeriodeActivite != null)
                    {
                        // The group name depends on the year: S42.G05.05 from 2019, S42.G05.06
                        // before that. For example, a 2018 declaration with an unlisted code and
                        // an S42.G05.06 group under its period is rejected.
                        if (salariePeriodeActivite.Groupe.ExistsGroupeDescendant(DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) >= 2019 ? "S42.G05.05" : "S42.G05.06", message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }
    }
}
