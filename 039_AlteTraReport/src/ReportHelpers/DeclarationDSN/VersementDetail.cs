/*
 * Holds one row of the payment follow-up report for an establishment, employee and contribution,
 * with 36 numbered slots that each carry an amount, a declared amount, a start and end date and a
 * cumulation flag. The constructor sets the row's identity. UpdateMontants is then called once per
 * source amount: it turns a start date into a slot index relative to the declaration period and
 * adds the amount into that slot. Amounts, declared amounts and flags are kept in dictionaries
 * keyed by slot, so a slot never written reads as null, while dates are kept in two fixed
 * 36-element arrays. The numbered read-only properties expose each slot under its own name through
 * GetMontant, GetMontantDeclaration, GetIsMontantCumul or a direct array read.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Représente une ligne du Suivi de versement
    /// </summary>
    public class VersementDetail
    {
        /// <summary>
        /// Public string constants naming the bulletin start and end date columns; nothing else in
        /// this class reads them.
        /// </summary>
        public const string ColDateDebutBulletin = "DateDebutBulletin";
        public const string ColDateFinBulletin = "DateFinBulletin";



        /// <summary>
        /// Sets only the descriptive identity of the row; IdEtablissementDeclare and IdSalarie keep
        /// their defaults (Guid.Empty and null) until a caller assigns them, and every slot starts
        /// empty until UpdateMontants fills it.
        /// </summary>
        public VersementDetail(string etablissementDeclare, string codeSalarie, string nomSalarie, string prenomSalarie, string codeCotisation, string libelleCotisation, TypeOrganismeEnum typeOrganisme, string codePopulation,
                               UbiDate dateDebutRattachement, UbiDate dateFinRattachement)
        {
            EtablissementDeclare = etablissementDeclare;
            CodeSalarie = codeSalarie;
            NomSalarie = nomSalarie;
            PrenomSalarie = prenomSalarie;
            CodeCotisation = codeCotisation;
            LibelleCotisation = libelleCotisation;
            TypeOrganisme = typeOrganisme;
            // The display label is derived once here from the enum value's name through
            // AdapteLibelleCaisse, so assigning TypeOrganisme later through its setter does not
            // refresh TypeOrganismeUI.
            TypeOrganismeUI = DSNListeHelper.VueDSN.AdapteLibelleCaisse(typeOrganisme.ToString());
            CodePopulation = codePopulation;
        }

        /// <summary>
        /// Not set by the constructor, so it stays Guid.Empty unless a caller assigns it.
        /// </summary>
        public Guid IdEtablissementDeclare { get; set; }
        public string EtablissementDeclare { get; set; }
        /// <summary>
        /// Nullable and not set by the constructor, so it stays null unless a caller assigns it.
        /// </summary>
        public Guid? IdSalarie { get; set; }
        public string CodeSalarie { get; set; }
        public string NomSalarie { get; set; }
        public string PrenomSalarie { get; set; }
        public string CodeCotisation { get; set; }
        public string LibelleCotisation { get; set; }
        public TypeOrganismeEnum TypeOrganisme { get; set; }
        public string TypeOrganismeUI { get; set; }
        public string CodePopulation { get; set; }

        /// <summary>
        /// Running total per slot index, written by UpdateMontants; a missing key and a stored null
        /// both read back as null through GetMontant.
        /// </summary>
        public Dictionary<int, decimal?> Montants = new Dictionary<int, decimal?>();
        /// <summary>
        /// Declared amount per slot index, kept apart from Montants and combined with different
        /// rules in UpdateMontants.
        /// </summary>
        public Dictionary<int, decimal?> MontantsDeclarations = new Dictionary<int, decimal?>();
        /// <summary>
        /// Fixed arrays of 36 entries, indexed 0 to 35 like the dictionaries; unlike them, an
        /// unwritten entry holds the default UbiDate rather than null.
        /// </summary>
        public UbiDate[] DatesDebuts = new UbiDate[36];
        public UbiDate[] DatesFins = new UbiDate[36];
        /// <summary>
        /// Per-slot flag set by UpdateMontants; its meaning depends on the
        /// isUpdateMontantDeclaration argument of the call that last wrote the slot.
        /// </summary>
        public Dictionary<int, bool?> IsMontantCumuls = new Dictionary<int, bool?>();

        /// <summary>
        /// Returns the stored amount for the slot, or null when the slot was never written, so
        /// callers cannot tell an absent slot from a stored null.
        /// </summary>
        public decimal? GetMontant(int indice)
        {
            decimal? val;
            if (Montants.TryGetValue(indice, out val))
            {
                return val;
            }
            return null;
        }



        /// <summary>
        /// Adds one amount into the slot matching dateDebut. Montants always accumulates: a slot
        /// that receives 100 and then 50 holds 150. The declared amount and the flag follow the
        /// rules below. The two attachment dates replace whatever the slot held, so a slot keeps
        /// the dates of its latest call only.
        /// </summary>
        internal void UpdateMontants(UbiDate periodeDeclarationDSN, PeriodiciteEnum periodicite,
            UbiDate dateDebut,                                 
            UbiDate dateDebutRattachement, UbiDate dateFinRattachement,
            decimal montant, decimal? MontantDeclaration, bool isUpdateMontantDeclaration)
        {
            // The slot is the NbMois result minus one, so NbMois returning 1 gives slot 0 and
            // returning 3 gives slot 2.
            var indice = PaieCalendrierHelper.NbMois(dateDebut, periodeDeclarationDSN.EndOfMonth) - 1;
            // A result of zero or less from NbMois gives a negative index, and the whole call then
            // does nothing: the amount, declared amount and dates are dropped without error.
            if (indice >= 0)
            {
                // When true, the call also carries a declared amount, and the flag records whether
                // this call added a positive amount onto an existing one.
                if (isUpdateMontantDeclaration)
                {
                    // This must run before Montants is updated, because it tests whether the slot
                    // already held an amount from an earlier call. For example, a first call with
                    // 100 gives false, a second call with 50 gives true, and a second call with 0
                    // or a negative amount gives false. Each call overwrites the flag, so only the
                    // latest call counts.
                    IsMontantCumuls[indice] = GetMontant(indice) != null && montant > 0;
                    // Sums only when both the stored and the incoming declared amounts are
                    // non-null (100 then 20 gives 120). Otherwise the incoming value is stored as
                    // it is: a first value of 30 gives 30, and an incoming null replaces an
                    // existing total with null.
                    MontantsDeclarations[indice] = GetMontantDeclaration(indice) != null && MontantDeclaration != null ? GetMontantDeclaration(indice) + MontantDeclaration : MontantDeclaration;
                }
                else
                {
                    // Without a declared amount, the flag is set to true even on the first call
                    // for the slot, before any amount is stored there.
                    IsMontantCumuls[indice] = true;
                }
                //Cas de cotisations déclarées à la fois en montant pour l'établissement et à des montants
                //différents au niveau des laisons de cotisations des salariés de cet établissement
                Montants[indice] = GetMontant(indice) == null
                    ? montant
                    : GetMontant(indice) + montant;

                // The index must be 35 or less, because the arrays have 36 entries. A larger index
                // throws IndexOutOfRangeException here, after the three dictionaries have already
                // been changed for that index.
                DatesDebuts[indice] = dateDebutRattachement;
                DatesFins[indice] = dateFinRattachement;
            }
        }

        #region Accesseurs de montants

        /// <summary>
        /// Thirty-six fixed-name properties, Montant0 to Montant35, each reading one slot through
        /// GetMontant; a consumer that reads values by property name finds exactly one per slot.
        /// </summary>
        public decimal? Montant0 { get { return GetMontant(0); } }
        public decimal? Montant1 { get { return GetMontant(1); } }
        public decimal? Montant2 { get { return GetMontant(2); } }
        public decimal? Montant3 { get { return GetMontant(3); } }
        public decimal? Montant4 { get { return GetMontant(4); } }
        public decimal? Montant5 { get { return GetMontant(5); } }
        public decimal? Montant6 { get { return GetMontant(6); } }
        public decimal? Montant7 { get { return GetMontant(7); } }
        public decimal? Montant8 { get { return GetMontant(8); } }
        public decimal? Montant9 { get { return GetMontant(9); } }
        public decimal? Montant10 { get { return GetMontant(10); } }
        public decimal? Montant11 { get { return GetMontant(11); } }
        public decimal? Montant12 { get { return GetMontant(12); } }
        public decimal? Montant13 { get { return GetMontant(13); } }
        public decimal? Montant14 { get { return GetMontant(14); } }
        public decimal? Montant15 { get { return GetMontant(15); } }
        public decimal? Montant16 { get { return GetMontant(16); } }
        public decimal? Montant17 { get { return GetMontant(17); } }
        public decimal? Montant18 { get { return GetMontant(18); } }
        public decimal? Montant19 { get { return GetMontant(19); } }
        public decimal? Montant20 { get { return GetMontant(20); } }
        public decimal? Montant21 { get { return GetMontant(21); } }
        public decimal? Montant22 { get { return GetMontant(22); } }
        public decimal? Montant23 { get { return GetMontant(23); } }
        public decimal? Montant24 { get { return GetMontant(24); } }
        public decimal? Montant25 { get { return GetMontant(25); } }
        public decimal? Montant26 { get { return GetMontant(26); } }
        public decimal? Montant27 { get { return GetMontant(27); } }
        public decimal? Montant28 { get { return GetMontant(28); } }
        public decimal? Montant29 { get { return GetMontant(29); } }
        public decimal? Montant30 { get { return GetMontant(30); } }
        public decimal? Montant31 { get { return GetMontant(31); } }
        public decimal? Montant32 { get { return GetMontant(32); } }
        public decimal? Montant33 { get { return GetMontant(33); } }
        public decimal? Montant34 { get { return GetMontant(34); } }
        public decimal? Montant35 { get { return GetMontant(35); } }


        /// <summary>
        /// Same lookup rule as GetMontant, applied to MontantsDeclarations: an absent slot and a
        /// stored null both give null.
        /// </summary>
        public decimal? GetMontantDeclaration(int indice)
        {
            decimal? val;
            if (MontantsDeclarations.TryGetValue(indice, out val))
            {
                return val;
            }
            return null;
        }

        /// <summary>
        /// MontantDeclaration0 to MontantDeclaration35 expose each declared-amount slot by name; a
        /// slot never written by a call with isUpdateMontantDeclaration set reads as null.
        /// </summary>
        public decimal? MontantDeclaration0 { get { return GetMontantDeclaration(0); } }
        public decimal? MontantDeclaration1 { get { return GetMontantDeclaration(1); } }
        public decimal? MontantDeclaration2 { get { return GetMontantDeclaration(2); } }
        public decimal? MontantDeclaration3 { get { return GetMontantDeclaration(3); } }
        public decimal? MontantDeclaration4 { get { return GetMontantDeclaration(4); } }
        public decimal? MontantDeclaration5 { get { return GetMontantDeclaration(5); } }
        public decimal? MontantDeclaration6 { get { return GetMontantDeclaration(6); } }
        public decimal? MontantDeclaration7 { get { return GetMontantDeclaration(7); } }
        public decimal? MontantDeclaration8 { get { return GetMontantDeclaration(8); } }
        public decimal? MontantDeclaration9 { get { return GetMontantDeclaration(9); } }
        public decimal? MontantDeclaration10 { get { return GetMontantDeclaration(10); } }
        public decimal? MontantDeclaration11 { get { return GetMontantDeclaration(11); } }
        public decimal? MontantDeclaration12 { get { return GetMontantDeclaration(12); } }
        public decimal? MontantDeclaration13 { get { return GetMontantDeclaration(13); } }
        public decimal? MontantDeclaration14 { get { return GetMontantDeclaration(14); } }
        public decimal? MontantDeclaration15 { get { return GetMontantDeclaration(15); } }
        public decimal? MontantDeclaration16 { get { return GetMontantDeclaration(16); } }
        public decimal? MontantDeclaration17 { get { return GetMontantDeclaration(17); } }
        public decimal? MontantDeclaration18 { get { return GetMontantDeclaration(18); } }
        public decimal? MontantDeclaration19 { get { return GetMontantDeclaration(19); } }
        public decimal? MontantDeclaration20 { get { return GetMontantDeclaration(20); } }
        public decimal? MontantDeclaration21 { get { return GetMontantDeclaration(21); } }
        public decimal? MontantDeclaration22 { get { return GetMontantDeclaration(22); } }
        public decimal? MontantDeclaration23 { get { return GetMontantDeclaration(23); } }
        public decimal? MontantDeclaration24 { get { return GetMontantDeclaration(24); } }
        public decimal? MontantDeclaration25 { get { return GetMontantDeclaration(25); } }
        public decimal? MontantDeclaration26 { get { return GetMontantDeclaration(26); } }
        public decimal? MontantDeclaration27 { get { return GetMontantDeclaration(27); } }
        public decimal? MontantDeclaration28 { get { return GetMontantDeclaration(28); } }
        public decimal? MontantDeclaration29 { get { return GetMontantDeclaration(29); } }
        public decimal? MontantDeclaration30 { get { return GetMontantDeclaration(30); } }
        public decimal? MontantDeclaration31 { get { return GetMontantDeclaration(31); } }
        public decimal? MontantDeclaration32 { get { return GetMontantDeclaration(32); } }
        public decimal? MontantDeclaration33 { get { return GetMontantDeclaration(33); } }
        public decimal? MontantDeclaration34 { get { return GetMontantDeclaration(34); } }
        public decimal? MontantDeclaration35 { get { return GetMontantDeclaration(35); } }

        /// <summary>
        /// These read the date arrays directly, so each returns the dates of the latest
        /// UpdateMontants call for that slot, or the default UbiDate if the slot was never written.
        /// </summary>
        public UbiDate DateDebutDetail0 { get { return DatesDebuts[0]; } }
        public UbiDate DateFinDetail0 { get { return DatesFins[0]; } }
        public UbiDate DateDebutDetail1 { get { return DatesDebuts[1]; } }
        public UbiDate DateFinDetail1 { get { return DatesFins[1]; } }
        public UbiDate DateDebutDetail2 { get { return DatesDebuts[2]; } }
        public UbiDate DateFinDetail2 { get { return DatesFins[2]; } }
        public UbiDate DateDebutDetail3 { get { return DatesDebuts[3]; } }
        public UbiDate DateFinDetail3 { get { return DatesFins[3]; } }
        public UbiDate DateDebutDetail4 { get { return DatesDebuts[4]; } }
        /// <summary>
        /// The end-date property for slot 4 is named DateFinDetails4, with an s, unlike the other
        /// 35. Code that builds these names from a pattern must use this exact spelling for slot 4.
        /// </summary>
        public UbiDate DateFinDetails4 { get { return DatesFins[4]; } }
        public UbiDate DateDebutDetail5 { get { return DatesDebuts[5]; } }
        public UbiDate DateFinDetail5 { get { return DatesFins[5]; } }
        public UbiDate DateDebutDetail6 { get { return DatesDebuts[6]; } }
        public UbiDate DateFinDetail6 { get { return DatesFins[6]; } }
        public UbiDate DateDebutDetail7 { get { return DatesDebuts[7]; } }
        public UbiDate DateFinDetail7 { get { return DatesFins[7]; } }
        public UbiDate DateDebutDetail8 { get { return DatesDebuts[8]; } }
        public UbiDate DateFinDetail8 { get { return DatesFins[8]; } }
        public UbiDate DateDebutDetail9 { get { return DatesDebuts[9]; } }
        public UbiDate DateFinDetail9 { get { return DatesFins[9]; } }
        public UbiDate DateDebutDetail10 { get { return DatesDebuts[10]; } }
        public UbiDate DateFinDetail10 { get { return DatesFins[10]; } }
        public UbiDate DateDebutDetail11 { get { return DatesDebuts[11]; } }
        public UbiDate DateFinDetail11 { get { return DatesFins[11]; } }
        public UbiDate DateDebutDetail12 { get { return DatesDebuts[12]; } }
        public UbiDate DateFinDetail12 { get { return DatesFins[12]; } }
        public UbiDate DateDebutDetail13 { get { return DatesDebuts[13]; } }
        public UbiDate DateFinDetail13 { get { return DatesFins[13]; } }
        public UbiDate DateDebutDetail14 { get { return DatesDebuts[14]; } }
        public UbiDate DateFinDetail14 { get { return DatesFins[14]; } }
        public UbiDate DateDebutDetail15 { get { return DatesDebuts[15]; } }
        public UbiDate DateFinDetail15 { get { return DatesFins[15]; } }
        public UbiDate DateDebutDetail16 { get { return DatesDebuts[16]; } }
        public UbiDate DateFinDetail16 { get { return DatesFins[16]; } }
        public UbiDate DateDebutDetail17 { get { return DatesDebuts[17]; } }
        public UbiDate DateFinDetail17 { get { return DatesFins[17]; } }
        public UbiDate DateDebutDetail18 { get { return DatesDebuts[18]; } }
        public UbiDate DateFinDetail18 { get { return DatesFins[18]; } }
        public UbiDate DateDebutDetail19 { get { return DatesDebuts[19]; } }
        public UbiDate DateFinDetail19 { get { return DatesFins[19]; } }
        public UbiDate DateDebutDetail20 { get { return DatesDebuts[20]; } }
        public UbiDate DateFinDetail20 { get { return DatesFins[20]; } }
        public UbiDate DateDebutDetail21 { get { return DatesDebuts[21]; } }
        public UbiDate DateFinDetail21 { get { return DatesFins[21]; } }
        public UbiDate DateDebutDetail22 { get { return DatesDebuts[22]; } }
        public UbiDate DateFinDetail22 { get { return DatesFins[22]; } }
        public UbiDate DateDebutDetail23 { get { return DatesDebuts[23]; } }
        public UbiDate DateFinDetail23 { get { return DatesFins[23]; } }
        public UbiDate DateDebutDetail24 { get { return DatesDebuts[24]; } }
        public UbiDate DateFinDetail24 { get { return DatesFins[24]; } }
        public UbiDate DateDebutDetail25 { get { return DatesDebuts[25]; } }
        public UbiDate DateFinDetail25 { get { return DatesFins[25]; } }
        public UbiDate DateDebutDetail26 { get { return DatesDebuts[26]; } }
        public UbiDate DateFinDetail26 { get { return DatesFins[26]; } }
        public UbiDate DateDebutDetail27 { get { return DatesDebuts[27]; } }
        public UbiDate DateFinDetail27 { get { return DatesFins[27]; } }
        public UbiDate DateDebutDetail28 { get { return DatesDebuts[28]; } }
        public UbiDate DateFinDetail28 { get { return DatesFins[28]; } }
        public UbiDate DateDebutDetail29 { get { return DatesDebuts[29]; } }
        public UbiDate DateFinDetail29 { get { return DatesFins[29]; } }
        public UbiDate DateDebutDetail30 { get { return DatesDebuts[30]; } }
        public UbiDate DateFinDetail30 { get { return DatesFins[30]; } }
        public UbiDate DateDebutDetail31 { get { return DatesDebuts[31]; } }
        public UbiDate DateFinDetail31 { get { return DatesFins[31]; } }
        public UbiDate DateDebutDetail32 { get { return DatesDebuts[32]; } }
        public UbiDate DateFinDetail32 { get { return DatesFins[32]; } }
        public UbiDate DateDebutDetail33 { get { return DatesDebuts[33]; } }
        public UbiDate DateFinDetail33 { get { return DatesFins[33]; } }
        public UbiDate DateDebutDetail34 { get { return DatesDebuts[34]; } }
        public UbiDate DateFinDetail34 { get { return DatesFins[34]; } }
        public UbiDate DateDebutDetail35 { get { return DatesDebuts[35]; } }
        public UbiDate DateFinDetail35 { get { return DatesFins[35]; } }
        #endregion

        #region Accesseurs de IsMontantCumuls
        /// <summary>
        /// Returns the flag for the slot, or null when UpdateMontants never wrote that slot.
        /// </summary>
        public bool? GetIsMontantCumul(int indice)
        {
            bool? val;
            if (IsMontantCumuls.TryGetValue(indice, out val))
            {
                return val;
            }
            return null;
        }

        /// <summary>
        /// IsMontantCumul0 to IsMontantCumul35 expose each slot's flag by name; null means the slot
        /// was never written, which differs from an explicit false.
        /// </summary>
        public bool? IsMontantCumul0 { get { return GetIsMontantCumul(0); } }
        public bool? IsMontantCumul1 { get { return GetIsMontantCumul(1); } }
        public bool? IsMontantCumul2 { get { return GetIsMontantCumul(2); } }
        public bool? IsMontantCumul3 { get { return GetIsMontantCumul(3); } }
        public bool? IsMontantCumul4 { get { return GetIsMontantCumul(4); } }
        public bool? IsMontantCumul5 { get { return GetIsMontantCumul(5); } }
        public bool? IsMontantCumul6 { get { return GetIsMontantCumul(6); } }
        public bool? IsMontantCumul7 { get { return GetIsMontantCumul(7); } }
        public bool? IsMontantCumul8 { get { return GetIsMontantCumul(8); } }
        public bool? IsMontantCumul9 { get { return GetIsMontantCumul(9); } }
        public bool? IsMontantCumul10 { get { return GetIsMontantCumul(10); } }
        public bool? IsMontantCumul11 { get { return GetIsMontantCumul(11); } }
        public bool? IsMontantCumul12 { get { return GetIsMontantCumul(12); } }
        public bool? IsMontantCumul13 { get { return GetIsMontantCumul(13); } }
        public bool? IsMontantCumul14 { get { return GetIsMontantCumul(14); } }
        public bool? IsMontantCumul15 { get { return GetIsMontantCumul(15); } }
        public bool? IsMontantCumul16 { get { return GetIsMontantCumul(16); } }
        public bool? IsMontantCumul17 { get { return GetIsMontantCumul(17); } }
        public bool? IsMontantCumul18 { get { return GetIsMontantCumul(18); } }
        public bool? IsMontantCumul19 { get { return GetIsMontantCumul(19); } }
        public bool? IsMontantCumul20 { get { return GetIsMontantCumul(20); } }
        public bool? IsMontantCumul21 { get { return GetIsMontantCumul(21); } }
        public bool? IsMontantCumul22 { get { return GetIsMontantCumul(22); } }
        public bool? IsMontantCumul23 { get { return GetIsMontantCumul(23); } }
        public bool? IsMontantCumul24 { get { return GetIsMontantCumul(24); } }
        public bool? IsMontantCumul25 { get { return GetIsMontantCumul(25); } }
        public bool? IsMontantCumul26 { get { return GetIsMontantCumul(26); } }
        public bool? IsMontantCumul27 { get { return GetIsMontantCumul(27); } }
        public bool? IsMontantCumul28 { get { return GetIsMontantCumul(28); } }
        public bool? IsMontantCumul29 { get { return GetIsMontantCumul(29); } }
        public bool? IsMontantCumul30 { get { return GetIsMontantCumul(30); } }
        public bool? IsMontantCumul31 { get { return GetIsMontantCumul(31); } }
        public bool? IsMontantCumul32 { get { return GetIsMontantCumul(32); } }
        public bool? IsMontantCumul33 { get { return GetIsMontantCumul(33); } }
        public bool? IsMontantCumul34 { get { return GetIsMontantCumul(34); } }
        public bool? IsMontantCumul35 { get { return GetIsMontantCumul(35); } }
        #endregion

    }
}
