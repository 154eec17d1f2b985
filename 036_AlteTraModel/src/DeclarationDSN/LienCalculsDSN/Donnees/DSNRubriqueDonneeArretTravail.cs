/*
 * Builds the string values of the work-stoppage fields of a DSN declaration from payroll data. The
 * constructor uses the rubrique number to look up which stoppage field this instance stands for,
 * and GetFromPaie then picks the matching private getter by that field name. Most getters read
 * DsnPaie.SignalementArretTravailDSN and return null when it is absent, so the field is left
 * empty. IBAN and BIC instead depend on the event flag and the bank identity. Dates go through
 * DADSUDateHelper, and coded answers are two-digit strings. A rubrique with no entry in the lookup
 * falls back to the base class behaviour.
 */
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using System;
namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
    [Serializable]
    class DSNRubriqueDonneeArretTravail : DSNRubriqueDonneePaie
    {
        /// <summary>
        /// Field name found for this rubrique's Numero, set only in the constructor; it stays null
        /// when the lookup table has no entry, which sends GetFromPaie to the base implementation.
        /// </summary>
        readonly string _nomDonneePaie;
        /// <summary>
        /// Field names that GetFromPaie compares against _nomDonneePaie; each one selects exactly
        /// one getter below.
        /// </summary>
        public const string Champ_Motif = "ArretTravail_Motif";
        public const string Champ_DateDernierJourTravaille = "ArretTravail_DateDernierJourTravaille";
        public const string Champ_DateFinPrevisionnelle = "ArretTravail_DateFinPrevisionnelle";
        public const string Champ_Subrogation = "ArretTravail_Subrogation";
        public const string Champ_DateDebutSubrogation = "ArretTravail_DateDebutSubrogation";
        public const string Champ_DateFinSubrogation = "ArretTravail_DateFinSubrogation";
        public const string Champ_IBAN = "ArretTravail_IBAN";
        public const string Champ_BIC = "ArretTravail_BIC";
        public const string Champ_DateReprise = "ArretTravail_DateReprise";
        public const string Champ_MotifReprise = "ArretTravail_MotifReprise";
        public const string Champ_DateAccident = "ArretTravail_DateAccident";

        public DSNRubriqueDonneeArretTravail(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DSNRubriqueCached rubriqueCached, Valdera.Kernel.DateTime.UbiDate _periodeRegularisation, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
            : base(parent, rubriqueCahierTechnique, rubriqueCached, _periodeRegularisation, rubriquesPeriodesRegularisation)
        {
            // TryGetValue leaves the field null instead of throwing when Numero is not in the
            // table.
            DsnPaie.CorrespondancesArretTravailDSNPaie.TryGetValue(Numero, out _nomDonneePaie);
        }
        /// <summary>
        /// Maps the stoppage reason enum to its two-digit code, e.g. AccidentTravail gives "06" and
        /// DeuilEnfant gives "19".
        /// </summary>
        string _getMotif()
        {
            var arretTravail = DsnPaie.SignalementArretTravailDSN;
            if (arretTravail != null)
                switch (arretTravail.MotifArret)
                {
                    case MotifArretTravailDSN.Maladie: return "01";
                    case MotifArretTravailDSN.Maternite: return "02";
                    case MotifArretTravailDSN.Paternite: return "03";
                    case MotifArretTravailDSN.AccidentTrajet: return "04";
                    case MotifArretTravailDSN.MaladieProfessionnelle: return "05";
                    case MotifArretTravailDSN.AccidentTravail: return "06";
                    case MotifArretTravailDSN.Enceinte: return "07";
                    case MotifArretTravailDSN.TempsPartielTherapeutique: return "08";
                    case MotifArretTravailDSN.Adoption: return "09";
                    case MotifArretTravailDSN.CongeSuiteMaladieService: return "10";
                    case MotifArretTravailDSN.CongeMaladieGuerre: return "11";
                    case MotifArretTravailDSN.CongeLongueDuree: return "12";
                    case MotifArretTravailDSN.CongeLongueMaladie: return "13";
                    case MotifArretTravailDSN.CongeInvaliditeTemporaire: return "14";
                    case MotifArretTravailDSN.TempsPartielThMaladie: return "15";
                    case MotifArretTravailDSN.TempsPartielThAccidentTravail: return "16";
                    case MotifArretTravailDSN.TempsPartielThAccidentTrajet: return "17";
                    case MotifArretTravailDSN.TempsPartielThMaladieProfessionnelle: return "18";
                    case MotifArretTravailDSN.DeuilEnfant: return "19";

                }
            // Reached both when there is no stoppage signal and when the reason is not one of the
            // cases listed in the switch.
            return null;
        }
        /// <summary>
        /// Formats the last day worked as a string, or returns null when there is no stoppage
        /// signal.
        /// </summary>
        string _getDateDernierJourTravaille()
        {
            var arretTravail = DsnPaie.SignalementArretTravailDSN;
            if (arretTravail != null) return DADSUDateHelper.NullableDateTimeToString(Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(arretTravail.DernierJourTravaille));
            return null;
        }
        /// <summary>
        /// Caps the planned end of the stoppage at the planned end of the current contract: a
        /// stoppage planned to 30 June under a contract ending 15 June yields 15 June.
        /// </summary>
        string _getDateFinPrevisionnelle()
        {
            var arretTravail = DsnPaie.SignalementArretTravailDSN;
            if(arretTravail!=null)
            {
                var date = arretTravail.DateFinPrevisionnelle;
                // Only compared when a current contract with a planned end exists; without one,
                // the stoppage's own date is kept unchanged.
                if (DsnPaie.DsnGroupeSalarieContratTravailEnCours?.DateFinPrevisionnelle != null
                    && date > DsnPaie.DsnGroupeSalarieContratTravailEnCours?.DateFinPrevisionnelle)
                {
                        date = DsnPaie.DsnGroupeSalarieContratTravailEnCours?.DateFinPrevisionnelle;
                }
                return DADSUDateHelper.NullableDateTimeToString(Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(date));
            }
            return null;
        }
        /// <summary>
        /// Yields "01" when subrogation applies and "02" when it does not; null when there is no
        /// signal.
        /// </summary>
        string _getSubrogation()
        {
            var arretTravail = DsnPaie.SignalementArretTravailDSN;
            if(arretTravail!=null)
            {
                if (!arretTravail.Subrogation) return "02";
                return "01";
            }
            return null;
        }
        /// <summary>
        /// Subrogation start and end dates are copied as they are, with no check against the
        /// contract or the period.
        /// </summary>
        string _getDateDebutSubrogation()
        {
            var arretTravail = DsnPaie.SignalementArretTravailDSN;
            if (arretTravail != null) return DADSUDateHelper.NullableDateTimeToString(Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(arretTravail.DateDebutSubrogation));
            return null;
        }
        string _getDateFinSubrogation()
        {
            var arretTravail = DsnPaie.SignalementArretTravailDSN;
            if (arretTravail != null) return DADSUDateHelper.NullableDateTimeToString(Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(arretTravail.DateFinSubrogation));
            return null;
        }
        /// <summary>
        /// Only filled for an employee flagged with a stoppage event; the stored IBAN of the bank
        /// identity returned for a null argument is used, or null if there is none.
        /// </summary>
        string _getIBAN()
        {
            if(DsnPaie.SalarieDSNAvecEvenementAT)
            {
                var banqueSalarie = DsnPaie.GetIdentiteBancaire(null);
                if (banqueSalarie != null) return banqueSalarie.IBANStocke;
            }
            return null;
        }
        /// <summary>
        /// Same conditions as the IBAN, returning the BIC code of the same bank identity.
        /// </summary>
        string _getBIC()
        {
            if (DsnPaie.SalarieDSNAvecEvenementAT)
            {
                var banqueSalarie = DsnPaie.GetIdentiteBancaire(null);
                if (banqueSalarie != null) return banqueSalarie.CodeBIC;
            }
            return null;
        }
        /// <summary>
        /// A declaration of nature ArretTravail never carries a return date. Monthly and
        /// historical-recovery declarations drop it when it falls after FinPeriode: a period ending
        /// 31 March with a return on 2 April gives null, while a return on 20 March is kept. Other
        /// natures emit the date without this check.
        /// </summary>
        string _getDateReprise()
        {
            var arretTravail = DsnPaie.SignalementArretTravailDSN;
            if (arretTravail != null && DsnPaie.DSNNature != NatureDSN.ArretTravail)
            {
                if(DsnPaie.DSNNature == NatureDSN.DSNMensuelle || DsnPaie.DSNNature == NatureDSN.RepriseHistorique)
                {
                    if (PaieOutils.CompareNullableProperty(arretTravail.DateReprise, Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(DsnPaie.FinPeriode)) > 0) return null;
                }
                return DADSUDateHelper.NullableDateTimeToString(Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(arretTravail.DateReprise));
            }
            return null;
        }
        /// <summary>
        /// The return reason is only given when _getDateReprise produces a non-empty date, so the
        /// reason never appears without its date; the date is recomputed here.
        /// </summary>
        string _getMotifReprise()
        {
            var arretTravail = DsnPaie.SignalementArretTravailDSN;
            if (arretTravail != null && DsnPaie.DSNNature != NatureDSN.ArretTravail && !string.IsNullOrEmpty(_getDateReprise())) return arretTravail.MotifReprise;
            return null;
        }
        /// <summary>
        /// The accident date is only reported for codes "04", "05" and "06", the commuting
        /// accident, occupational disease and work accident reasons; any other reason gives null.
        /// </summary>
        string _getDateAccident()
        {
            var arretTravail = DsnPaie.SignalementArretTravailDSN;
            if (arretTravail != null)
            {
                if (_getMotif() == "04" || _getMotif() == "05" || _getMotif() == "06") return DADSUDateHelper.NullableDateTimeToString(Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(arretTravail.DateAccident));
                return null;
            }
            return null;
        }
        /// <summary>
        /// Resolves the value for this rubrique from the stored field name and does not read
        /// objetPaie itself.
        /// </summary>
        protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
        {
            // Unmapped rubriques delegate entirely to the base class, which also sets
            // valeurFinale.
            if (_nomDonneePaie is null) return base.GetFromPaie(objetPaie, out valeurFinale);
            // All stoppage fields report a non-final value.
            valeurFinale = false;
            if(_nomDonneePaie == Champ_Motif)
            {
                return _getMotif();
            }
            if (_nomDonneePaie == Champ_DateDernierJourTravaille)
            {
                return _getDateDernierJourTravaille();
            }
            if (_nomDonneePaie == Champ_DateFinPrevisionnelle)
            {
                return _getDateFinPrevisionnelle();
            }
            if (_nomDonneePaie == Champ_Subrogation)
            {
                return _getSubrogation();
            }
            if (_nomDonneePaie == Champ_DateDebutSubrogation)
            {
                return _getDateDebutSubrogation();
            }
            if (_nomDonneePaie == Champ_DateFinSubrogation)
            {
                return _getDateFinSubrogation();
            }
            if (_nomDonneePaie == Champ_IBAN)
            {
                return _getIBAN();
            }
            if (_nomDonneePaie == Champ_BIC)
            {
                return _getBIC();
            }
            if (_nomDonneePaie == Champ_DateReprise)
            {
                return _getDateReprise();
            }
            if (_nomDonneePaie == Champ_MotifReprise)
            {
                return _getMotifReprise();
            }
            if (_nomDonneePaie == Champ_DateAccident)
            {
                return _getDateAccident();
            }
            // A mapped name that matches none of the constants yields no value.
            return null;
        }

    }
}
