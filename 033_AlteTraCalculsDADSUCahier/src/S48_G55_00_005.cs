/*
 * Normalises S48.G55.00.005 with two upper-bound date checks and no conditional rule of its own.
 * CCH11 rejects a value later than the sibling S48.G55.00.002.002. CCH12 applies only for cahier
 * years 2007 and 2008, and only when the employee's AEDMotifRuptureContratTravail is "01". It then
 * rejects a value later than the end date of the employee's activity period. Each check passes
 * when the value, the employee, the period or the comparison date is null.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    #region S48.G55.00.005
    /// <summary>
    /// Classe de normalisation de la donnée S48.G55.00.005
    /// </summary>
    [Serializable]
    public class S48_G55_00_005 : SxxDonnee
    {
        #region Constructeur

        public S48_G55_00_005(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // CCH11 is registered before CCH12; their Indice values are 1 and 2.
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH12(this));
        }

        #endregion

        #region Contrôles

        /// <summary>
        /// S48.G55.00.005
        /// Doit être inférieure ou égale à S48.G55.00.002.002 Date fin droit à indemnisation
        /// </summary>
        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 1;

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // D.Pos 11
                var dDebutVersionnement = DADSUDateHelper.StringToNullableDateTime(valeur);

                // A null parsed value skips the test. Otherwise only a value strictly after the
                // end date fails, so equality passes.
                if (dDebutVersionnement != null)
                {
                    DateTime? dFinDroit = rubrique.FindValeurDonneeSoeur_AsDateTime(
                        "S48.G55.00.002.002",
                        message, InitRubriquesFiltrees(rubrique), action);
                    if (dFinDroit != null && dDebutVersionnement > dFinDroit)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// S48.G55.00.005
        /// Doit être inférieure ou égale à la date de fin de la période d'activité
        /// (si le motif de rupture du contrat de travail = 01)
        /// </summary>
        [Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 2;

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // D.Pos 11
                if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) <= 2006)
                    return true;

                // Together with the test just above, this limits CCH12 to cahier years 2007 and
                // 2008; years 2006 and 2009 return true at once.
                if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) >= 2009)
                    return true;

                // Parsing happens only after the year filter, so out-of-range versions never parse
                // the value.
                var dDebutVersionnement = DADSUDateHelper.StringToNullableDateTime(valeur);
                if (dDebutVersionnement != null)
                {
                    FSalarie salarie = rubrique.Dadsu.FindSalarie(rubrique);
                    // The period lookup and the comparison happen only when
                    // AEDMotifRuptureContratTravail is exactly "01"; any other code, or no
                    // employee, passes.
                    if (salarie != null && salarie.AEDMotifRuptureContratTravail == "01")
                    {
                        // A missing activity period lets the value pass.
                        FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                        if (periodeActivite != null)
                        {
                            // Comparer avec la date de fin
                            DateTime? dateFin = DADSUDateHelper.StringToNullableDateTime(periodeActivite.DateFin);
                            // The period's DateFin string is parsed with the same helper. A value
                            // on the end date passes, and one a day later fails.
                            if (dateFin != null && dDebutVersionnement > dateFin)
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }

                return true;
            }
        }

        #endregion
    }
    #endregion
}
