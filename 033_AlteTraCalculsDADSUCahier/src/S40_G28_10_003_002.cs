using System;
using System.Xml;
using System.Collections.Generic;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G28_10_003_002 : SxxDonnee
    {
        public S40_G28_10_003_002(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // Three independent checks are registered: CCH12 needs the start-date sibling, and
            // CCH14 needs the employment period.
            this.Controles.Add(new CCH11(this));
            this.Controles.Add(new CCH12(this));
            this.Controles.Add(new CCH14(this));
        }

        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            string leMotifArretTravail = rubrique.FindValeurDonneeSoeur_AsString("S40.G28.10.001", message, rubriquesFiltrees, action);
            // The exact version V01X06 accepts only "02" and "04"; all other versions add "01" and
            // "06", so "01" makes the date mandatory everywhere except in V01X06.
            if (rubrique.Dadsu.Version == VersionDADSU_Cahier.V01X06)
            {
                return leMotifArretTravail == "02" || leMotifArretTravail == "04";
            }
            else
            {
                return leMotifArretTravail == "01" || leMotifArretTravail == "02" || leMotifArretTravail == "04" || leMotifArretTravail == "06";
            }
        }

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
                // An empty end date passes without looking up the reason.
                if (!string.IsNullOrEmpty(valeur))
                {
                    // Si S40.G28.10.003.002 (Date de fin de dernière période d'absence non rémunéré pendant l'arrêt de travail) est remplie,
                    // un motif S40.G28.10.001 renseigné doit être l'un des motifs admis
                    string leMotifArretTravail = rubrique.FindValeurDonneeSoeur_AsString("S40.G28.10.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    if (rubrique.Dadsu.Version == VersionDADSU_Cahier.V01X06)
                    {
                        // A filled reason outside the admitted set fails; an empty reason is
                        // tolerated.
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
                // La date de fin de dernière période d'absence non rémunérée pendant l'arrêt de travail
                // ne doit pas être antérieure à la date de début de première période d'absence non rémunérée
                Nullable<DateTime> dateDebutPremiereeAbsence = rubrique.FindValeurDonneeSoeur_AsDateTime("S40.G28.10.003.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                // Either date may be null if its value is empty or unparsable, and the comparison
                // runs only when both exist. Unlike the other checks, this one has no version or
                // message condition.
                Nullable<DateTime> dateFinDerniereAbsence = DADSUDateHelper.StringToNullableDateTime(valeur);

                if (dateDebutPremiereeAbsence != null && dateFinDerniereAbsence != null)
                {
                    // The comparison is strict, so a one-day span with equal start and end passes;
                    // an end one day before the start fails.
                    if (dateFinDerniereAbsence < dateDebutPremiereeAbsence)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Gère le CCH14 du bloc de contrôle 28.1 : "Si la date de fin de dernière période d’absence non rémuné
        /// pendant l’arrêt de travail est renseignée, elle doit être inférieure ou égale
        /// à la date de fin d’attestation employeur"
        /// </summary>
        [Serializable()]
        private class CCH14 : SxxControleDonnee
        {
            internal CCH14(SxxDonnee rubrique)
                : base(rubrique)
            { }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 4; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Years before 2009, as mapped from the cahier version, skip the check.
                if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) < 2009)
                {
                    return true;
                }

                // Only the employer attestation message is checked; other messages pass.
                if (message == MessageDADSU_Cahier.AttestationEmployeur)
                {
                    Nullable<DateTime> DateFinDeLaDerniereAbsence = DADSUDateHelper.StringToNullableDateTime(valeur);
                    if (DateFinDeLaDerniereAbsence.HasValue)
                    {
                        FSalarie sal = rubrique.Dadsu.FindSalarie(rubrique);
                        // Every link down to the activity period's group must be present;
                        // otherwise the date passes unchecked.
                        if (sal != null && sal.DernierePeriodeActivite != null && sal.DernierePeriodeActivite.Groupe != null)
                        {
                            List<RubriqueGroupe> rubriqueGroupes = sal.DernierePeriodeActivite.Groupe.FindGroupesDescendants("S48.G55.00", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                            // The first S48.G55.00 group under the last activity period supplies
                            // the reference date; a null or empty result means no comparison.
                            RubriqueGroupe groupeVersementInitial = (rubriqueGroupes != null && rubriqueGroupes.Count > 0) ? rubriqueGroupes[0] : null;
                            if (groupeVersementInitial != null)
                            {
                                Nullable<DateTime> periodeEmploiFin = groupeVersementInitial.FindValeurDonneeDescendant_AsDateTime("S48.G55.00.002.002", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                                if (periodeEmploiFin.HasValue)
                                {
                                    // Only a strictly later date fails. An absence that ends on
                                    // the period's last day passes, while one that ends the next
                                    // day is rejected.
                                    if (DateFinDeLaDerniereAbsence.Value > periodeEmploiFin.Value)
                                    {
                                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached when any condition above skips the check, or when the end date falls
                // within the period.
                return true;
            }
        }
    }
}
