/*
 * Reads and writes declaration-level DADS-U fields directly on the stored declaration object,
 * rather than on a payroll object. The constructor looks up this rubric's Numero in the
 * correspondence table to get a field name. GetFromPaie and SetToPaie then switch on that name and
 * call the matching getter or setter. Rubrics with no entry fall back to the base class on read
 * and are refused on write.
 */
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;
using AlteTra.Model.Main;
using System;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees
{
    [Serializable]
    public class RubriqueDonneeDeclaration : RubriqueDonneePaie
    {
        /// <summary>
        /// These values are matched against the name taken from the correspondence table, so they
        /// must equal that table's entries exactly.
        /// </summary>
        public const string Champ_DateDebut = "Declaration_DateDebut";
        public const string Champ_DateFin = "Declaration_DateFin";
        public const string Champ_Fraction = "Declaration_Fraction";
        public const string Champ_DateDebutCorrective = "Declaration_DateDebutCorrective";
        public const string Champ_DateFinCorrective = "Declaration_DateFinCorrective";
        public const string Champ_Devise = "Declaration_Devise";
        public const string Champ_NumeroOrdre = "Declaration_NumeroOrdre";
        public const string Champ_NumeroOrdrePrecedente = "Declaration_NumeroOrdrePrecedente";
        /// <summary>
        /// Stays null when Numero has no entry in the correspondence table, because TryGetValue
        /// writes the default value on a miss.
        /// </summary>
        private readonly string _nomDonneePaie;

        private readonly IDADSU _dadsu;

        public RubriqueDonneeDeclaration(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DADSURubriqueCached rubriqueCached) : base(parent, rubriqueCahierTechnique, rubriqueCached)
        {
            // Every getter and setter below reads or writes through this one captured reference.
            _dadsu = DadsuStockee;
            (Dadsu as DADSUPaie).CorrespondancesDeclarationDADSUPaie.TryGetValue(Numero, out _nomDonneePaie);
        }

        private string GetDateDebut() => DADSUPaieDateHelper.UbiDateToString(_dadsu.DateDebut);
        /// <summary>
        /// The setters always return true; whatever StringToUbiDate produces is stored as it is.
        /// </summary>
        private bool SetDateDebut(string value)
        {
            _dadsu.DateDebut = DADSUPaieDateHelper.StringToUbiDate(value);
            return true;
        }
        private string GetDateFin() => DADSUPaieDateHelper.UbiDateToString(_dadsu.DateFin);
        private bool SetDateFin(string value)
        {
            _dadsu.DateFin = DADSUPaieDateHelper.StringToUbiDate(value);
            return true;
        }
        /// <summary>
        /// The two parts are joined with no separator: fraction 1 of 2 gives "12".
        /// </summary>
        private string GetFraction() => $@"{_dadsu.NumeroFraction}{_dadsu.NombreFractions}";
        private string GetDateDebutCorrective() => DADSUPaieDateHelper.UbiDateToString(_dadsu.DateDebutCorrective);
        private bool SetDateDebutCorrective(string value)
        {
            _dadsu.DateDebutCorrective = DADSUPaieDateHelper.StringToUbiDate(value);
            return true;
        }
        private string GetDateFinCorrective() => DADSUPaieDateHelper.UbiDateToString(_dadsu.DateFinCorrective);
        private bool SetDateFinCorrective(string value)
        {
            _dadsu.DateFinCorrective = DADSUPaieDateHelper.StringToUbiDate(value);
            return true;
        }
        /// <summary>
        /// Constant whatever the declaration holds, and there is no matching setter.
        /// </summary>
        private string GetDevise() => "01";
        private string GetNumeroOrdre() => IntToString(_dadsu.NumeroOrdre);
        /// <summary>
        /// Looks up the previous declaration's id on DadsuPaie's stored declaration rather than on
        /// _dadsu, then resolves it through the helper with the main manager.
        /// </summary>
        private string GetNumeroOrdrePrecedente() => DADSUPaieHelper.GetNumeroOrdreFromRubrique(DadsuPaie.DADSUStockee.IdDADSUPrecedente, DadsuPaie.MainManager);

        /// <summary>
        /// For mapped fields objetPaie is ignored and valeurFinale stays false; only the base
        /// fallback can change it.
        /// </summary>
        protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
        {
            valeurFinale = false;
            if (_nomDonneePaie == null)
            {
                return base.GetFromPaie(objetPaie, out valeurFinale);
            }
            switch (_nomDonneePaie)
            {
                case Champ_DateDebut:
                    return GetDateDebut();
                case Champ_DateFin:
                    return GetDateFin();
                case Champ_Fraction:
                    return GetFraction();
                case Champ_DateDebutCorrective:
                    return GetDateDebutCorrective();
                case Champ_DateFinCorrective:
                    return GetDateFinCorrective();
                case Champ_Devise:
                    return GetDevise();
                case Champ_NumeroOrdre:
                    return GetNumeroOrdre();
                case Champ_NumeroOrdrePrecedente:
                    return GetNumeroOrdrePrecedente();
            }
            // Reached when the table maps Numero to a name this switch does not handle.
            return null;
        }

        /// <summary>
        /// Only the four date fields can be written; a mapped but read-only field, or an unmapped
        /// rubric, returns false without calling the base class.
        /// </summary>
        protected override bool SetToPaie(IPaieTransactable objetPaie, string value)
        {
            if (_nomDonneePaie == null)
            {
                return false;
            }
            switch (_nomDonneePaie)
            {
                case Champ_DateDebut:
                    return SetDateDebut(value);
                case Champ_DateFin:
                    return SetDateFin(value);
                case Champ_DateDebutCorrective:
                    return SetDateDebutCorrective(value);
                case Champ_DateFinCorrective:
                    return SetDateFinCorrective(value);
            }
            return false;
        }
    }
}
