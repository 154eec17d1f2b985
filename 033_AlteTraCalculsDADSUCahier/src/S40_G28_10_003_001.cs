using System;
using System.Xml;
using System.Collections.Generic;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G28_10_003_001 : SxxDonnee
    {
        public S40_G28_10_003_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // Both checks are registered; they carry indices 1 and 2, and each writes its own
            // error record.
            this.Controles.Add(new CCH11(this));
            this.Controles.Add(new CCH12(this));
        }

        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            string leMotifArretTravail = rubrique.FindValeurDonneeSoeur_AsString("S40.G28.10.001", message, rubriquesFiltrees, action);
            // Only the exact version V01X06 takes the narrower set "02"/"04"; every other version,
            // older or newer, also accepts "01" and "06". An empty reason makes the item optional.
            if (rubrique.Dadsu.Version == VersionDADSU_Cahier.V01X06)
            {
                return leMotifArretTravail == "02" || leMotifArretTravail == "04";
            }
            else
            {
                return leMotifArretTravail == "01" || leMotifArretTravail == "02" || leMotifArretTravail == "04" || leMotifArretTravail == "06";
            }
        }

        /// <summary>
        /// Gère le CCH11 du bloc de contrôle 28.1 (code motif d'arrêt de travail & date de début de premiere période d'absence non rémunéré)
        /// </summary>
        [Serializable()]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            { }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // An empty date passes; the reason sibling is looked up only when there is a date.
                if (!string.IsNullOrEmpty(valeur))
                {
                    // Si S40.G28.10.003.001 (Date début première période d'absence non rémunéré pendant l'arrêt de travail) est remplie,
                    // un motif S40.G28.10.001 renseigné doit être l'un des motifs admis
                    string leMotifArretTravail = rubrique.FindValeurDonneeSoeur_AsString("S40.G28.10.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    if (rubrique.Dadsu.Version == VersionDADSU_Cahier.V01X06)
                    {
                        // An empty reason is tolerated, so a date without any reason passes. A
                        // reason of "01" fails only in V01X06.
                        if (!string.IsNullOrEmpty(leMotifArretTravail) && leMotifArretTravail != "02" && leMotifArretTravail != "04")
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(leMotifArretTravail) && leMotifArretTravail != "01" && leMotifArretTravail != "02" && leMotifArretTravail != "04" && leMotifArretTravail != "06")
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Gère le CCH12 du bloc de contrôle 28.1 (dates période absence non rémunéré & attestation employeur)
        /// </summary>
        [Serializable()]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique)
                : base(rubrique)
            { }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 2; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Declarations whose cahier version maps to a year before 2009 skip the check
                // entirely.
                if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) < 2009)
                {
                    return true;
                }

                // Other message kinds pass without any lookup.
                if (message == MessageDADSU_Cahier.AttestationEmployeur)
                {
                    // A value that does not parse becomes null and passes.
                    Nullable<DateTime> DateDebutDeLaPremiereAbsence = DADSUDateHelper.StringToNullableDateTime(valeur);

                    if (DateDebutDeLaPremiereAbsence.HasValue)
                    {
                        FSalarie sal = rubrique.Dadsu.FindSalarie(rubrique);
                        // Each link from employee to last activity period to its group must exist;
                        // otherwise the comparison is skipped and the date passes.
                        if (sal != null && sal.DernierePeriodeActivite != null && sal.DernierePeriodeActivite.Groupe != null)
                        {
                            List<RubriqueGroupe> rubriqueGroupes = sal.DernierePeriodeActivite.Groupe.FindGroupesDescendants("S48.G55.00", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                            // Only the first S48.G55.00 group found is used; a null or empty
                            // result skips the check.
                            RubriqueGroupe groupeVersementInitial = (rubriqueGroupes != null && rubriqueGroupes.Count > 0) ? rubriqueGroupes[0] : null;
                            if (groupeVersementInitial != null)
                            {
                                Nullable<DateTime> periodeEmploiDebut = groupeVersementInitial.FindValeurDonneeDescendant_AsDateTime("S48.G55.00.002.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);

                                if (periodeEmploiDebut.HasValue)
                                {
                                    // Only a strictly earlier date fails. An absence that starts
                                    // on the period's first day is accepted, while one that starts
                                    // the day before is rejected.
                                    if (DateDebutDeLaPremiereAbsence.Value < periodeEmploiDebut.Value)
                                    {
                                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
        }
    }
}
