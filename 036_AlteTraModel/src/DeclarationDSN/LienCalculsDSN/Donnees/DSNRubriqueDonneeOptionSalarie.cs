/*
 * Fills the option rubrics of an employee from payroll data. The constructor looks up the rubric
 * number in DsnPaie.CorrespondancesOptionSalarie to get a field name. GetFromPaie switches on that
 * name to one of nine getters, each returning the matching DsnPaie value unchanged. Rubrics with
 * no correspondence go to the base class, and a mapped name that matches no constant yields null.
 */
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Main;
using AlteTra.Model.Declarations;
using Valdera.Kernel.DateTime;
using System;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
    [Serializable]
    class DSNRubriqueDonneeOptionSalarie : DSNRubriqueDonneePaie
    {
        /// <summary>
        /// Null when the rubric number has no correspondence; being readonly, it is only set in the
        /// constructor.
        /// </summary>
        private readonly string _nomDonneePaie;

        /// <summary>
        /// These strings are the case labels of GetFromPaie, so they must stay compile-time
        /// constants and distinct, since a repeated value would be a duplicate case label. A name
        /// from CorrespondancesOptionSalarie must equal one of them exactly, with ordinal
        /// comparison, to reach its getter.
        /// </summary>
        public const string Champ_CodeContexte = "OptionSalarie_CodeContexte";
        public const string Champ_NombreOptions = "OptionSalarie_NombreOptions";
        public const string Champ_ValeurUnitaire = "OptionSalarie_ValeurUnitaire";
        public const string Champ_FractionGain = "OptionSalarie_FractionGain";
        public const string Champ_PrixSouscription = "OptionSalarie_PrixSouscription";
        public const string Champ_DateAttribution = "OptionSalarie_DateAttribution";
        public const string Champ_DateLeveeOption = "OptionSalarie_DateLeveeOption";
        public const string Champ_IdentifiantNIR = "OptionSalarie_IdentifiantNIR";
        public const string Champ_IdentifiantNTT = "OptionSalarie_IdentifiantNTT";

        public DSNRubriqueDonneeOptionSalarie(
            RubriqueGroupe parent,
            SxxBase rubriqueCahierTechnique,
            DSNRubriqueCached rubriqueCached,
            UbiDate periodeRegularisation,
            RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
            : base(parent, rubriqueCahierTechnique, rubriqueCached, periodeRegularisation, rubriquesPeriodesRegularisation)
        {
            // TryGetValue leaves _nomDonneePaie null when Numero is absent, which sends every read
            // to the base class.
            DsnPaie.CorrespondancesOptionSalarie.TryGetValue(Numero, out _nomDonneePaie);
        }

        #region Méthodes privées

        /// <summary>
        /// Each getter forwards to DsnPaie without conversion, so formatting and null results are
        /// whatever DsnPaie returns.
        /// </summary>
        private string GetCodeContexte()
        {
            return DsnPaie.GetCodeContexteOptionSalarie();
        }

        private string GetNombreOptions()
        {
            return DsnPaie.GetNombreOptionsOptionSalarie();
        }

        private string GetValeurUnitaire()
        {
            return DsnPaie.GetValeurUnitaireOptionSalarie();
        }

        private string GetFractionGain()
        {
            return DsnPaie.GetFractionGainOptionSalarie();
        }

        private string GetPrixSouscription()
        {
            return DsnPaie.GetPrixSouscriptionOptionSalarie();
        }

        private string GetDateAttribution()
        {
            return DsnPaie.GetDateAttributionOptionSalarie();
        }

        private string GetDateLeveeOption()
        {
            return DsnPaie.GetDateLeveeOptionOptionSalarie();
        }

        private string GetIdentifiantNIR()
        {
            return DsnPaie.GetIdentifiantNIROptionSalarie();
        }

        private string GetIdentifiantNTT()
        {
            return DsnPaie.GetIdentifiantNTTOptionSalarie();
        }

        #endregion

        protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
        {
            // On this path the base class sets valeurFinale itself.
            if (_nomDonneePaie == null)
                return base.GetFromPaie(objetPaie, out valeurFinale);

            // Every mapped rubric reports a non-final value, whichever getter answers.
            valeurFinale = false;
            switch (_nomDonneePaie)
            {
                case Champ_CodeContexte:
                    return GetCodeContexte();
                case Champ_NombreOptions:
                    return GetNombreOptions();
                case Champ_ValeurUnitaire:
                    return GetValeurUnitaire();
                case Champ_FractionGain:
                    return GetFractionGain();
                case Champ_PrixSouscription:
                    return GetPrixSouscription();
                case Champ_DateAttribution:
                    return GetDateAttribution();
                case Champ_DateLeveeOption:
                    return GetDateLeveeOption();
                case Champ_IdentifiantNIR:
                    return GetIdentifiantNIR();
                case Champ_IdentifiantNTT:
                    return GetIdentifiantNTT();
                // A mapped name outside the nine constants produces no value rather than falling
                // back to the base class.
                default:
                    return null;
            }
        }
    }
}
