/*
 * Turns one salary attestation (AttestationDeSalaire) into a printable DSIJ form, in one of two
 * ways. The PDF path, Edition_S3201/S3202/S6202, uses _fillFieldList to build a flat dictionary of
 * form field names to display strings and hands it to Edition.FillPdf with a template path from
 * ListePdfs. The RDLC path, the SetLocalReport and EditionRDLC methods, uses _fillInfosEdition to
 * copy the same data into a typed AttestationDeSalaireDSIJ object and passes it, wrapped in a
 * one-item list, to an S3201, S3202 or S6202 report class. Both builders read
 * ContexteSalarie.JustificatifsDeDroits[0] without checking, so callers must supply at least one
 * entry. _setFieldList and _concatene turn raw values into display text for the PDF dictionary.
 */
namespace AlteTra.Report.ReportHelpers.DeclarationDSIJ
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
    using AlteTra.Report.Properties;
    using System.IO;
    using AlteTra.Model.Main;
    using AlteTra.Report.ReportFromPdf;
    using AlteTra.Report.ReportHelpers.Main;
    using AlteTra.Model.DeclarationDSIJ;
    using Microsoft.Reporting.WinForms;

    /// <summary>
    /// Helper permettant de faire les actions d'edition des DSIJ
    /// </summary>
    public static class EditionDSIJHelper
    {
        #region Constantes

        /// <summary>
        /// Logical field identifiers, not form field names: _getKey maps each one to the name the
        /// form actually uses, which depends on the form type.
        /// </summary>
        private const string Employeur_RaisonSociale = "Employeur_RaisonSociale";
        private const string Employeur_Adresse = "Employeur_Adresse";
        private const string Employeur_Siret = "Employeur_Siret";
        private const string Salarie_NoSS = "Salarie_NoSS";
        private const string Salarie_Matricule = "Salarie_Matricule";
        private const string Salarie_Nom = "Salarie_Nom";

        #endregion

        /// <summary>
        /// Joins the display text of each value with a single space after every part, skipping
        /// values for which _setFieldList yields null or "". For example, ("X", null, "Y") gives "X
        /// Y " with a trailing space. When no part yields text, Result is never assigned and null
        /// is returned, so _addFieldList then adds no entry.
        /// </summary>
        private static string _concatene(params object[] values)
        {
            string Result = null;
            for (int i = 0; i < values.Length; i++)
            {
                // Each value goes through _setFieldList, so dates and decimals are formatted the
                // same way as single fields.
                string Texte = _setFieldList(values[i]);
                if (!string.IsNullOrEmpty(Texte))
                {
                    Result += Texte + " ";
                }
            }
            return Result;
        }

        /// <summary>
        /// Converts one value to display text: strings pass through unchanged, boxed DateTime
        /// values become ToShortDateString(), and boxed decimal values become ToString(), both in
        /// the current culture. Null, and any other type (for example an int), gives null.
        /// </summary>
        private static string _setFieldList(object value)
        {
            if (value != null)
            {
                string result = value as string;
                if (result == null)
                {
                    // The as-cast to DateTime? succeeds for a boxed DateTime, because a null
                    // DateTime? argument arrives here as a null object and has already been ruled
                    // out.
                    DateTime? date = value as DateTime?;
                    if (date != null)
                    {
                        result = date.Value.ToShortDateString();
                    }
                    else
                    {
                        decimal? montant = value as decimal?;
                        if (montant != null)
                            result = montant.Value.ToString();
                    }
                }
                return result;
            }
            return null;
        }

        /// <summary>
        /// Maps a logical field identifier to the field name for the given form type.
        /// InterruptionSup6Mois uses short names, while other types use longer ones. Salarie_Nom
        /// has three results: "nom" for InterruptionSup6Mois, "nom prénom assuré" for AT, and "nom
        /// assuré" otherwise. Any other champ comes back unchanged, so plain field names can be
        /// passed through.
        /// </summary>
        private static string _getKey(TypeFormulaireDSIJ typeFormulaire, string champ)
        {
            switch (champ)
            {
                case Employeur_RaisonSociale:
                    return typeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois ? "employeur" : "nom employeur";
                case Employeur_Adresse:
                    return typeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois ? "adresse" : "adresse employeur";
                case Employeur_Siret:
                    return typeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois ? "siret" : "n° siret";
                case Salarie_NoSS:
                    return typeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois ? "immatriculation" : "n° immatriculation";
                case Salarie_Matricule:
                    return typeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois ? "matricule" : "matricule entreprise";
                case Salarie_Nom:
                    if (typeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois)
                        return "nom";
                    return typeFormulaire == TypeFormulaireDSIJ.AT ? "nom prénom assuré" : "nom assuré";
                default:
                    return champ;
            }
        }

        /// <summary>
        /// Adds the entry only when the value has display text, so null or empty values leave the
        /// key absent rather than mapped to null. Dictionary.Add throws ArgumentException if the
        /// key already exists, so each key must be added through this method at most once per
        /// dictionary.
        /// </summary>
        private static void _addFieldList(Dictionary<string, string> liste, string key, object value)
        {
            string texte = _setFieldList(value);
            if (!string.IsNullOrEmpty(texte))
                liste.Add(key, texte);
        }

        /// <summary>
        /// Builds the name/value dictionary used to fill the PDF form fields. Fields added through
        /// _addFieldList are skipped when empty. Fields set with the indexer always create or
        /// overwrite their key and may store null. Employer fields are written only when an
        /// Employeur exists; all employee, stop, justification, salary and child fields are read
        /// unconditionally.
        /// </summary>
        private static Dictionary<string, string> _fillFieldList(AttestationDeSalaire attestation)
        {
            Dictionary<string, string> listeChamps = new Dictionary<string, string>();

            // The form type decides both the key names (through _getKey) and which employer
            // address fields are written.
            TypeFormulaireDSIJ typeFormulaire = attestation.ContexteSalarie.GetTypeFormulaire;

            if (attestation.ContexteSalarie.Employeur != null)
            {
                _addFieldList(listeChamps, _getKey(typeFormulaire, Employeur_RaisonSociale), attestation.ContexteSalarie.Employeur.Pmorale.RaisonSociale);
                _addFieldList(listeChamps, _getKey(typeFormulaire, Employeur_Adresse), attestation.ContexteSalarie.Employeur.Adresse.NomVoie);
                // InterruptionSup6Mois writes "ville pays" and "code postal", and Maladie writes
                // "ville employeur" and "code postal employeur", both from UI_Ville and
                // UI_CodePostal. Every other type writes only "ville employeur", from Localite,
                // with no postal code key.
                if (typeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois)
                {
                    listeChamps["ville pays"] = attestation.ContexteSalarie.Employeur.Adresse.UI_Ville;
                    listeChamps["code postal"] = attestation.ContexteSalarie.Employeur.Adresse.UI_CodePostal;
                }
                else if (typeFormulaire == TypeFormulaireDSIJ.Maladie)
                {
                    listeChamps["ville employeur"] = attestation.ContexteSalarie.Employeur.Adresse.UI_Ville;
                    listeChamps["code postal employeur"] = attestation.ContexteSalarie.Employeur.Adresse.UI_CodePostal;
                }
                else
                {
                    listeChamps["ville employeur"] = attestation.ContexteSalarie.Employeur.Adresse.Localite;
                }
                _addFieldList(listeChamps, _getKey(typeFormulaire, Employeur_Siret), attestation.ContexteSalarie.Employeur.Identite);
            }
            // These employee fields are outside the employer check, so ContexteSalarie.Pphysique
            // and its Nom and Adresse must be present.
            _addFieldList(listeChamps, _getKey(typeFormulaire, Salarie_NoSS), attestation.ContexteSalarie.Pphysique.Identite);
            _addFieldList(listeChamps, _getKey(typeFormulaire, Salarie_Matricule), attestation.ContexteSalarie.Identite);
            // The name key is chosen per form type, and its value joins family name, first name
            // and usage name. It is omitted entirely when all three are empty.
            _addFieldList(listeChamps, _getKey(typeFormulaire, Salarie_Nom), _concatene(attestation.ContexteSalarie.Pphysique.Nom.Famille, attestation.ContexteSalarie.Pphysique.Nom.Prenom, attestation.ContexteSalarie.Pphysique.Nom.Usage));
            _addFieldList(listeChamps, "adresse assuré", attestation.ContexteSalarie.Pphysique.Adresse.NomVoie);
            listeChamps["ville assuré"] = attestation.ContexteSalarie.Pphysique.Adresse.Localite;
            listeChamps["catégorie professionnelle"] = attestation.ContexteSalarie.Emploi.AttributProf_Libelle;
            // The last working day is written under three key spellings, and the stop reason under
            // "MOTIF" and "motif"; every spelling receives the same text.
            listeChamps["dernier jour travail"] = _setFieldList(attestation.ContexteSalarie.ArretDeTravail.DJT);
            listeChamps["dernier jour de travail"] = _setFieldList(attestation.ContexteSalarie.ArretDeTravail.DJT);
            listeChamps["date dernier jour travail"] = _setFieldList(attestation.ContexteSalarie.ArretDeTravail.DJT);
            listeChamps["MOTIF"] = attestation.ContexteSalarie.ArretDeTravail.Motif;
            listeChamps["motif"] = attestation.ContexteSalarie.ArretDeTravail.Motif;
            listeChamps["situation date arrêt"] = attestation.ContexteSalarie.Activite.Statut;
            listeChamps["Date reprise"] = _setFieldList(attestation.ContexteSalarie.ArretDeTravail.ReprisedActivite.Date);

            // Only the first justification entry is read. In the general case the contributions go
            // to "cotisation1", and "heures" is ticked with "X" when UI_PlusHeures is set.
            // Otherwise they go to "cotisation2". The period bounds below are written in both
            // cases.
            if (attestation.ContexteSalarie.JustificatifsDeDroits[0].UI_CasGeneral)
            {
                listeChamps["cotisation1"] = _setFieldList(attestation.ContexteSalarie.JustificatifsDeDroits[0].Cotisations);
                if (attestation.ContexteSalarie.JustificatifsDeDroits[0].UI_PlusHeures)
                    listeChamps["heures"] = "X";
            }
            else
            {
                listeChamps["cotisation2"] = _setFieldList(attestation.ContexteSalarie.JustificatifsDeDroits[0].Cotisations);
            }
            listeChamps["cas période1"] = _setFieldList(attestation.ContexteSalarie.JustificatifsDeDroits[0].Debut);
            listeChamps["cas période2"] = _setFieldList(attestation.ContexteSalarie.JustificatifsDeDroits[0].Fin);

            // indicePeriode is the form's row number. It moves forward once per salary and once
            // more for each interruption after that salary's first. For example, salary A with two
            // interruptions and salary B with one give période1/absc1 and absc2 for A, then
            // période3/absc3 for B. A salary with no interruptions still uses one row, leaving
            // absc for that row unset.
            int indicePeriode = 0;
            for (int indiceSalaire = 0; indiceSalaire < attestation.ContexteSalarie.Revenu.Salaires.Count; indiceSalaire++)
            {
                indicePeriode++;
                Package_Salaire salaire = attestation.ContexteSalarie.Revenu.Salaires[indiceSalaire];
                listeChamps[string.Format("période{0}", indicePeriode)] = _setFieldList(salaire.Debut);
                listeChamps[string.Format("période{0}bis", indicePeriode)] = _setFieldList(salaire.Fin);
                listeChamps[string.Format("salaire{0}", indicePeriode)] = _setFieldList(salaire.Montant);
                for (int indiceInterruptionActivite = 0; indiceInterruptionActivite < salaire.InterruptionsActivite.Count; indiceInterruptionActivite++)
                {
                    // The first interruption shares the salary's row. Later ones take new rows, so
                    // the next salary's période/salaire keys skip past them.
                    if (indiceInterruptionActivite > 0)
                        indicePeriode++;
                    Class_InterruptiondActivite interruption = salaire.InterruptionsActivite[indiceInterruptionActivite];
                    listeChamps[string.Format("absc{0}", indicePeriode)] = interruption.Motif;
                    listeChamps[string.Format("temps réel{0}", indicePeriode)] = _setFieldList(interruption.TravailleReel);
                    listeChamps[string.Format("temps complet{0}", indicePeriode)] = _setFieldList(interruption.TravailleTheorique);
                    listeChamps[string.Format("sal rétabli{0}", indicePeriode)] = _setFieldList(interruption.SalaireRetabli);
                }
            }

            // The guard tests JustificatifsDeDroitsReels, but the count comes from
            // JustificatifsDeDroits[0]. RappelDeSalaires must hold at least that many entries, or
            // indexing throws ArgumentOutOfRangeException.
            if (attestation.ContexteSalarie.JustificatifsDeDroitsReels.Count > 0)
            {
                for (int i = 0; i < attestation.ContexteSalarie.JustificatifsDeDroits[0].CalculNombrePeriodesRegularisation(); i++)
                {
                    // "régul{n}" and "régul{n}bis" both receive the same recall amount, numbered
                    // from 1.
                    listeChamps[string.Format("régul{0}", i + 1)] = _setFieldList(attestation.ContexteSalarie.Revenu.RappelDeSalaires[i].Montant);
                    listeChamps[string.Format("régul{0}bis", i + 1)] = _setFieldList(attestation.ContexteSalarie.Revenu.RappelDeSalaires[i].Montant);
                }
            }
            // Read for every form type, so Enfant and its Pphysique must be present even when no
            // child applies.
            listeChamps["date naissance enfant"] = _setFieldList(attestation.ContexteSalarie.Enfant.Pphysique.Naissance);

            // The AT-only block tests ArretDeTravail.UI_TypeFormulaire, not the typeFormulaire
            // local taken from GetTypeFormulaire above.
            if (attestation.ContexteSalarie.ArretDeTravail.UI_TypeFormulaire == TypeFormulaireDSIJ.AT)
            {
                listeChamps["date embauche"] = _setFieldList(attestation.ContexteSalarie.Embauche);
                listeChamps["ancienneté"] = attestation.ContexteSalarie.Anciennete;

                if (attestation.ContexteSalarie.EtablissementAttache != null)
                {
                    listeChamps["adresse établissement"] = attestation.ContexteSalarie.EtablissementAttache.Adresse.NomVoie;
                    listeChamps["ville établissement"] = attestation.ContexteSalarie.EtablissementAttache.Adresse.Localite;
                    listeChamps["siret établissement"] = attestation.ContexteSalarie.EtablissementAttache.Identite;
                }

                if (attestation.ContexteSalarie.MedecinDuTravail != null)
                    listeChamps["médecin travail"] = _concatene(attestation.ContexteSalarie.MedecinDuTravail.Pphysique.Nom.Usage,
                        attestation.ContexteSalarie.MedecinDuTravail.Pphysique.Nom.Prenom, attestation.ContexteSalarie.MedecinDuTravail.Pphysique.Adresse.NomVoie, attestation.ContexteSalarie.MedecinDuTravail.Pphysique.Adresse.Localite);

                // Unlike most fields, this one goes through Montant.ToString() directly, not
                // _setFieldList.
                listeChamps["salaire mini apprenti"] = attestation.ContexteSalarie.Revenu.MinimumSalarial.Montant.ToString();
                listeChamps["n° et date contrat"] = _concatene(attestation.ContexteSalarie.Revenu.MinimumSalarial.ContratDeTravail.Identifiant, attestation.ContexteSalarie.Revenu.MinimumSalarial.ContratDeTravail.Date);
            }

            return listeChamps;
        }

        /// <summary>
        /// Builds the typed object used by the RDLC reports from the same attestation as
        /// _fillFieldList, plus data that the PDF dictionary leaves out: phone numbers, the &gt;6
        /// months counters, accident date, resumption tick boxes, detailed AT interruptions and
        /// salary subrogation. Unlike the dictionary, dates and amounts are copied as values, not
        /// as formatted text.
        /// </summary>
        private static AttestationDeSalaireDSIJ _fillInfosEdition(TypeArretDSIJ typeArret, AttestationDeSalaire attestation, int indiceAttestation)
        {
            TypeFormulaireDSIJ typeFormulaire = attestation.ContexteSalarie.GetTypeFormulaire;

            AttestationDeSalaireDSIJ AttestationDeSalaire = new AttestationDeSalaireDSIJ(0);

            // Only Maladie, Maternité and Paternité are mapped; any other TypeArretDSIJ leaves
            // TypeArret unset.
            switch (typeArret)
            {
                case TypeArretDSIJ.AttestationSalaireMaladie:
                    AttestationDeSalaire.TypeArret = "Maladie";
                    break;
                case TypeArretDSIJ.AttestationSalaireMaternite:
                    AttestationDeSalaire.TypeArret = "Maternité";
                    break;
                case TypeArretDSIJ.AttestationSalairePaternite:
                    AttestationDeSalaire.TypeArret = "Paternité";
                    break;
            }

            if (attestation.ContexteSalarie.Employeur != null)
            {
                AttestationDeSalaire.EmployeurRaisonSociale = attestation.ContexteSalarie.Employeur.Pmorale.RaisonSociale;
                AttestationDeSalaire.EmployeurAdresse = attestation.ContexteSalarie.Employeur.Adresse.NomVoie;

                // Same city rule as the PDF path: UI_Ville for InterruptionSup6Mois and Maladie,
                // and Localite for every other form type.
                if (typeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois || typeFormulaire == TypeFormulaireDSIJ.Maladie)
                    AttestationDeSalaire.EmployeurVille = attestation.ContexteSalarie.Employeur.Adresse.UI_Ville;
                else
                    AttestationDeSalaire.EmployeurVille = attestation.ContexteSalarie.Employeur.Adresse.Localite;

                AttestationDeSalaire.EmployeurCodePostal = attestation.ContexteSalarie.Employeur.Adresse.UI_CodePostal;
                AttestationDeSalaire.EmployeurSiret = attestation.ContexteSalarie.Employeur.Identite;
                AttestationDeSalaire.EmployeurTelephone = attestation.ContexteSalarie.Employeur.Telecom.Numero;
            }

            AttestationDeSalaire.SalarieNoSS = attestation.ContexteSalarie.Pphysique.Identite;
            AttestationDeSalaire.SalarieMatricule = attestation.ContexteSalarie.Identite;
            AttestationDeSalaire.SalarieNom = _concatene(attestation.ContexteSalarie.Pphysique.Nom.Famille, attestation.ContexteSalarie.Pphysique.Nom.Prenom, attestation.ContexteSalarie.Pphysique.Nom.Usage);
            AttestationDeSalaire.SalarieNomVoie = attestation.ContexteSalarie.Pphysique.Adresse.NomVoie;
            AttestationDeSalaire.SalarieVille = attestation.ContexteSalarie.Pphysique.Adresse.Localite;
            AttestationDeSalaire.SalarieCategorieProfessionnelle = attestation.ContexteSalarie.Emploi.AttributProf_Libelle;

            AttestationDeSalaire.ArretDernierJourTravail = attestation.ContexteSalarie.ArretDeTravail.DJT;
            AttestationDeSalaire.ArretMotif = attestation.ContexteSalarie.ArretDeTravail.Motif;
            AttestationDeSalaire.ArretSituationDateArret = attestation.ContexteSalarie.Activite.Statut;
            AttestationDeSalaire.ArretDateReprise = attestation.ContexteSalarie.ArretDeTravail.ReprisedActivite.Date;

            // The four >6 months counters are copied only for that form type and stay unset
            // otherwise.
            if (typeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois)
            {
                AttestationDeSalaire.Sup6MoisCotisation12M = attestation.ContexteSalarie.UI_Sup6Mois_Cotisations12M;
                AttestationDeSalaire.Sup6MoisCotisation6M = attestation.ContexteSalarie.UI_Sup6Mois_Cotisations6M;
                AttestationDeSalaire.Sup6MoisHeures12M = attestation.ContexteSalarie.UI_Sup6Mois_Heures12M;
                AttestationDeSalaire.Sup6MoisHeures3M = attestation.ContexteSalarie.UI_Sup6Mois_Heures3M;
            }

            if (attestation.ContexteSalarie.Accident != null)
                AttestationDeSalaire.DateAccident = attestation.ContexteSalarie.Accident.Date;

            if (attestation.ContexteSalarie.ArretDeTravail.ReprisedActivite.UI_NonRepris)
                AttestationDeSalaire.NonReprisACeJour = "X";
            if (attestation.ContexteSalarie.ArretDeTravail.ReprisedActivite.UI_TempsPartielMedical)
                AttestationDeSalaire.EstMotifMedical = "X";
            if (attestation.ContexteSalarie.ArretDeTravail.ReprisedActivite.UI_TempsPartielPersonnel)
                AttestationDeSalaire.EstMotifPersonnel = "X";
            // Tick boxes hold "X" when set and are otherwise left unset. Whichever of Cotisation1
            // and Cotisation2 is filled is also copied into JustificationDroitCotisation, so the
            // report has one field that always carries the contributions.
            if (attestation.ContexteSalarie.JustificatifsDeDroits[0].UI_CasGeneral)
            {
                AttestationDeSalaire.CasGeneral = "X";
                AttestationDeSalaire.JustificationDroitCotisation1 = attestation.ContexteSalarie.JustificatifsDeDroits[0].Cotisations;
                if (attestation.ContexteSalarie.JustificatifsDeDroits[0].UI_PlusHeures)
                    AttestationDeSalaire.JustificationDroitPlusHeures = "X";
                AttestationDeSalaire.JustificationDroitCotisation = AttestationDeSalaire.JustificationDroitCotisation1;
            }
            else
            {
                AttestationDeSalaire.CasParticulier = "X";
                AttestationDeSalaire.JustificationDroitCotisation2 = attestation.ContexteSalarie.JustificatifsDeDroits[0].Cotisations;
                AttestationDeSalaire.JustificationDroitCotisation = AttestationDeSalaire.JustificationDroitCotisation2;
            }

            AttestationDeSalaire.JustificationDroitCasPeriode1 = attestation.ContexteSalarie.JustificatifsDeDroits[0].Debut;
            AttestationDeSalaire.JustificationDroitCasPeriode2 = attestation.ContexteSalarie.JustificatifsDeDroits[0].Fin;
            AttestationDeSalaire.InterruptionsActivite = new List<AttestationDeSalaireDSIJ_InterruptionActivite>();

            // Each source salary becomes one AttestationDeSalaireDSIJ_Salaire, added to Salaires
            // before it is filled. This relies on the AttestationDeSalaireDSIJ constructor
            // providing Salaires, since it is never assigned here. DeductionsSupplementaires is
            // set to 0 for every salary.
            for (int indiceSalaire = 0; indiceSalaire < attestation.ContexteSalarie.Revenu.Salaires.Count; indiceSalaire++)
            {
                AttestationDeSalaireDSIJ_Salaire infosSalaire = new AttestationDeSalaireDSIJ_Salaire();
                AttestationDeSalaire.Salaires.Add(infosSalaire);
                Package_Salaire salaire = attestation.ContexteSalarie.Revenu.Salaires[indiceSalaire];
                infosSalaire.PeriodeDebut = salaire.Debut;
                infosSalaire.PeriodeFin = salaire.Fin;
                infosSalaire.PeriodeMontant = salaire.Montant;
                infosSalaire.Echeance = salaire.Echeance;
                infosSalaire.AvantageEnNature = salaire.Avantages;
                infosSalaire.Gratification = salaire.Gratifications;
                infosSalaire.CotisationADeduire = salaire.Deductions;
                infosSalaire.FraisProfessionnel = salaire.FraisProfessionnels;
                infosSalaire.DeductionsSupplementaires = 0;
                // Each interruption of a salary also adds an entry to the attestation-level
                // InterruptionsActivite list, but this loop sets none of that entry's fields.
                for (int indiceInterruptionActivite = 0; indiceInterruptionActivite < salaire.InterruptionsActivite.Count; indiceInterruptionActivite++)
                {
                    AttestationDeSalaireDSIJ_InterruptionActivite infosSalaireInterruption = new AttestationDeSalaireDSIJ_InterruptionActivite();
                    AttestationDeSalaire.InterruptionsActivite.Add(infosSalaireInterruption);

                    Class_InterruptiondActivite interruption = salaire.InterruptionsActivite[indiceInterruptionActivite];
                    // The first interruption fills the salary's motive and its real time, full
                    // time and restored salary. Later interruptions only add their motive,
                    // comma-separated, when the current text does not already contain it as a
                    // substring. Their times and amounts are not merged.
                    if (string.IsNullOrEmpty(infosSalaire.Motif))
                    {
                        infosSalaire.Motif = interruption.Motif;
                        infosSalaire.TempsReel = interruption.TravailleReel;
                        infosSalaire.TempsComplet = interruption.TravailleTheorique;
                        infosSalaire.SalaireRetabli = interruption.SalaireRetabli;
                    }
                    else
                    {
                        if (!infosSalaire.Motif.Contains(interruption.Motif))
                            infosSalaire.Motif += "," + interruption.Motif;
                    }
                }
            }
            // Detailed interruption rows, with dates, lost gross pay and a fixed 0 employee share,
            // come only from InterruptionsActivite_AT_ForXml. They are appended after any entries
            // added by the salary loop above.
            if (attestation.ContexteSalarie.Revenu.InterruptionsActivite_AT_ForXml != null)
            {
                foreach (Class_InterruptiondActivite interruption in attestation.ContexteSalarie.Revenu.InterruptionsActivite_AT_ForXml)
                {
                    AttestationDeSalaireDSIJ_InterruptionActivite infosSalaireInterruption = new AttestationDeSalaireDSIJ_InterruptionActivite();
                    AttestationDeSalaire.InterruptionsActivite.Add(infosSalaireInterruption);
                    infosSalaireInterruption.Motif = interruption.Motif;
                    infosSalaireInterruption.TempsComplet = interruption.TravailleTheorique;
                    infosSalaireInterruption.TempsReel = interruption.TravailleReel;
                    infosSalaireInterruption.SalaireRetabli = interruption.SalaireRetabli;
                    infosSalaireInterruption.DateDebut = interruption.Debut;
                    infosSalaireInterruption.DateFin = interruption.Fin;
                    infosSalaireInterruption.SalaireBrutPerdu = interruption.BrutPerdu;
                    infosSalaireInterruption.PartSalarialeCotisationADeduire = 0;

                }
            }

            AttestationDeSalaire.Regularisations = new List<AttestationDeSalaireDSIJ_regularisation>();

            // Same count as the PDF path. The extra Salaires.Count > i check means periods beyond
            // the salary rows are dropped rather than indexing past Salaires. Both RegulPeriode1
            // and RegulPeriode2 receive the same recall amount.
            if (attestation.ContexteSalarie.JustificatifsDeDroitsReels.Count > 0)
            {
                for (int i = 0; i < attestation.ContexteSalarie.JustificatifsDeDroits[0].CalculNombrePeriodesRegularisation(); i++)
                {
                    if (AttestationDeSalaire.Salaires.Count > i)
                    {
                        AttestationDeSalaire.Salaires[i].RegulPeriode1 = attestation.ContexteSalarie.Revenu.RappelDeSalaires[i].Montant;
                        AttestationDeSalaire.Salaires[i].RegulPeriode2 = attestation.ContexteSalarie.Revenu.RappelDeSalaires[i].Montant;
                    }
                }
            }

            AttestationDeSalaire.DateNaissanceEnfant = attestation.ContexteSalarie.Enfant.Pphysique.Naissance;

            if (attestation.ContexteSalarie.ArretDeTravail.UI_TypeFormulaire == TypeFormulaireDSIJ.AT)
            {
                AttestationDeSalaire.DateEmbauche = attestation.ContexteSalarie.Embauche;
                AttestationDeSalaire.Anciennete = attestation.ContexteSalarie.Anciennete;

                if (attestation.ContexteSalarie.EtablissementAttache != null)
                {
                    AttestationDeSalaire.EtablissementAttacheAdresse = attestation.ContexteSalarie.EtablissementAttache.Adresse.NomVoie;
                    AttestationDeSalaire.EtablissementAttacheVille = attestation.ContexteSalarie.EtablissementAttache.Adresse.Localite;
                    AttestationDeSalaire.EtablissementAttacheSiret = attestation.ContexteSalarie.EtablissementAttache.Identite;
                    AttestationDeSalaire.EtablissementAttacheTelephone = attestation.ContexteSalarie.EtablissementAttache.Telecom.Numero;
                }

                // Built with plain string concatenation, unlike the PDF path's _concatene, so null
                // parts still leave their separating spaces.
                if (attestation.ContexteSalarie.MedecinDuTravail != null)
                    AttestationDeSalaire.MedecinTravail = attestation.ContexteSalarie.MedecinDuTravail.Pphysique.Nom.Usage + " " + attestation.ContexteSalarie.MedecinDuTravail.Pphysique.Nom.Prenom + " " +
                        attestation.ContexteSalarie.MedecinDuTravail.Pphysique.Adresse.NomVoie + " " + attestation.ContexteSalarie.MedecinDuTravail.Pphysique.Adresse.Localite;

                AttestationDeSalaire.SalaireMinimumApprenti = attestation.ContexteSalarie.Revenu.MinimumSalarial.Montant.ToString();
                AttestationDeSalaire.NumeroEtDateContrat = attestation.ContexteSalarie.Revenu.MinimumSalarial.ContratDeTravail.Identifiant + " " + attestation.ContexteSalarie.Revenu.MinimumSalarial.ContratDeTravail.Date;
            }

            // Subrogation fields are filled only when it is requested. The IBAN is the
            // country/check part followed by eight blocks, each separated by one space.
            if (attestation.SubrogationDuSalaire.UI_DemandeSubrogation)
            {
                AttestationDeSalaire.AvecSubrogation = "X";
                AttestationDeSalaire.DebutPeriodeSubrogation = attestation.SubrogationDuSalaire.Debut;
                AttestationDeSalaire.FinPeriodeSubrogation = attestation.SubrogationDuSalaire.Fin;
                AttestationDeSalaire.IBANSubrogation = attestation.SubrogationDuSalaire.UI_IBANPAYSCHK + " " + attestation.SubrogationDuSalaire.UI_IBAN1 + " " + attestation.SubrogationDuSalaire.UI_IBAN2 + " " + attestation.SubrogationDuSalaire.UI_IBAN3 + " " + attestation.SubrogationDuSalaire.UI_IBAN4
                    + " " + attestation.SubrogationDuSalaire.UI_IBAN5 + " " + attestation.SubrogationDuSalaire.UI_IBAN6 + " " + attestation.SubrogationDuSalaire.UI_IBAN7 + " " + attestation.SubrogationDuSalaire.UI_IBAN8;
            }

            return AttestationDeSalaire;
        }

        #region Edition

        /// <summary>
        /// Fills the S3201 PDF template with the field dictionary and returns the result as a
        /// MemoryStream. The dictionary keys must match the template's form field names, and absent
        /// keys simply supply no value.
        /// </summary>
        public static MemoryStream Edition_S3201(AttestationDeSalaire attestation)
        {
            MemoryStream ms = Edition.FillPdf(ReportFromPdf.ListePdfs.DSIJ_CheminS3201, _fillFieldList(attestation), true);
            return ms;
        }

        /// <summary>
        /// Méthode pour éditer un fomulaire S3202
        /// </summary>
        /// <param name="attestation"></param>
        /// <returns></returns>
        public static MemoryStream Edition_S3202(AttestationDeSalaire attestation)
        {
            // Same field dictionary as S3201, applied to the S3202 template.
            return Edition.FillPdf(ListePdfs.DSIJ_CheminS3202, _fillFieldList(attestation), true);
        }

        /// <summary>
        /// Méthode pour éditer un fomulaire S6202
        /// </summary>
        /// <param name="attestation"></param>
        /// <returns></returns>
        public static MemoryStream Edition_S6202(AttestationDeSalaire attestation)
        {
            // Same field dictionary, applied to the S6202 template.
            return Edition.FillPdf(ListePdfs.DSIJ_CheminS6202, _fillFieldList(attestation), true);
        }

        #endregion


        #region Edition RDLC

        /// <summary>
        /// Builds the typed attestation with the stop type taken from the stored DSIJ, then passes
        /// the caller's LocalReport and a one-item list to the S3201 report class constructor. The
        /// method returns nothing, so any effect on localReport comes from that constructor.
        /// </summary>
        public static void SetLocalReport3201(IDSIJ dsijStockee, LocalReport localReport, AttestationDeSalaire attestationSalaire)
        {
            AttestationDeSalaireDSIJ _AttestationDeSalaire = _fillInfosEdition(dsijStockee.TypeArret, attestationSalaire, 0);
            List<AttestationDeSalaireDSIJ> ListpdfEts = new List<AttestationDeSalaireDSIJ>();
            ListpdfEts.Add(_AttestationDeSalaire);
            var pdfEts = new EditionAttestionSalaireS3201(localReport, ListpdfEts);
        }

        /// <summary>
        /// Same steps as SetLocalReport3201, using the S3202 report class.
        /// </summary>
        public static void SetLocalReport3202(IDSIJ dsijStockee, LocalReport localReport, AttestationDeSalaire attestationSalaire)
        {
            AttestationDeSalaireDSIJ _AttestationDeSalaire = _fillInfosEdition(dsijStockee.TypeArret, attestationSalaire, 0);
            List<AttestationDeSalaireDSIJ> ListpdfEts = new List<AttestationDeSalaireDSIJ>();
            ListpdfEts.Add(_AttestationDeSalaire);
            var pdfEts = new EditionAttestionSalaireS3202(localReport, ListpdfEts);
        }


        /// <summary>
        /// Same steps as SetLocalReport3201, using the S6202 report class.
        /// </summary>
        public static void SetLocalReport6202(IDSIJ dsijStockee, LocalReport localReport, AttestationDeSalaire attestationSalaire)
        {
            AttestationDeSalaireDSIJ _AttestationDeSalaire = _fillInfosEdition(dsijStockee.TypeArret, attestationSalaire, 0);
            List<AttestationDeSalaireDSIJ> ListpdfEts = new List<AttestationDeSalaireDSIJ>();
            ListpdfEts.Add(_AttestationDeSalaire);
            var pdfEts = new EditionAttestionSalaireS6202(localReport, ListpdfEts);
        }


        /// <summary>
        /// Renders the S3201 RDLC report for one attestation to PDF bytes through PrintToPdf, which
        /// receives the payroll manager. Here the stop type comes from the caller, not from a
        /// stored DSIJ.
        /// </summary>
        public static byte[] EditionRDLC_S3201(TypeArretDSIJ typeArret, AttestationDeSalaire attestation, IPaieMainManager paieMainManager)
        {
            AttestationDeSalaireDSIJ _AttestationDeSalaire = _fillInfosEdition(typeArret, attestation, 0); 
            return (new EditionAttestionSalaireS3201(new List<AttestationDeSalaireDSIJ>() { _AttestationDeSalaire})).PrintToPdf(paieMainManager);
        }

        /// <summary>
        /// méthode d'édition du S3202 en RDLC
        /// </summary>
        /// <param name="typeArret"></param>
        /// <param name="attestation"></param>
        /// <param name="paieMainManager"></param>
        /// <returns></returns>
        public static byte[] EditionRDLC_S3202(TypeArretDSIJ typeArret, AttestationDeSalaire attestation, IPaieMainManager paieMainManager)
        {
            // Same flow as EditionRDLC_S3201: one typed attestation, wrapped in a list, rendered
            // through the S3202 report class.
            AttestationDeSalaireDSIJ _AttestationDeSalaire = _fillInfosEdition(typeArret, attestation, 0); 
            return (new EditionAttestionSalaireS3202(new List<AttestationDeSalaireDSIJ>() { _AttestationDeSalaire }) ).PrintToPdf(paieMainManager);
        }


        public static byte[] EditionRDLC_S6202(TypeArretDSIJ typeArret, AttestationDeSalaire attestation, IPaieMainManager paieMainManager)
        {
            // Same flow, rendered through the S6202 report class.
            AttestationDeSalaireDSIJ _AttestationDeSalaire = _fillInfosEdition(typeArret, attestation, 0);
            return (new EditionAttestionSalaireS6202(new List<AttestationDeSalaireDSIJ>() { _AttestationDeSalaire }) ).PrintToPdf(paieMainManager);
        }

        #endregion

    }
}
