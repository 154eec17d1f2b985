/*
 * Holds one organism's payment totals for a report: identifying attributes fixed by the
 * constructor, plus per-month amounts kept in three dictionaries keyed by a month offset from the
 * report start. UpdateMontants turns a DSN period into that offset through
 * PaieCalendrierHelper.NbMois. For monthly payments it writes at that month, and for quarterly
 * payments at the last month of the quarter; the paid amount is overwritten while the declared
 * amount is added to what is already stored. GetMontant, GetMontantDeclaration and
 * GetIsMontantCumul return null for any offset never written. The numbered properties expose
 * offsets 0 to 35 one by one, so a value stored above 35 stays in the dictionaries but has no
 * property.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    using PlanPaie = AlteTra.Model.PlanPaie;
    /// <summary>
    /// An instance is built through the constructor and then filled by repeated UpdateMontants
    /// calls; the three dictionaries start empty, so every offset reads as null until a call writes
    /// it.
    /// </summary>
    public class VersementCumul
    {
        #region Propriétés

        /// <summary>
        /// Lien entre le groupe et la DSN d'origine en cas de subrogation
        /// </summary>
        public Guid IdDsnOrigine { get; set; }

        /// <summary>
        /// Numéro de DSN d'origine en cas de subrogation
        /// </summary>
        public long NumeroDeclaration { get; set; }

        /// <summary>
        /// Fraction (JJ)
        /// </summary>
        public string Fraction { get; set; }

        /// <summary>
        /// Organisme destinataire (S21.G00.20.001)
        /// </summary>
        public string IdOps { get; set; }

        /// <summary>
        /// Organism label, copied from the constructor's libelleOPS argument.
        /// </summary>
        public string LibelleOrganisme { get; set; }

        /// <summary>
        /// Organism family given at construction; UpdateMontants does not read it.
        /// </summary>
        public TypeOrganismeEnum TypeOrganisme { get; set; }

        /// <summary>
        /// Periodicity given at construction; UpdateMontants ignores it and switches on its own
        /// periodicite argument instead.
        /// </summary>
        public PlanPaie.PeriodiciteEnum Periodicite { get; set; }

        /// <summary>
        /// Code population CRDS et CSG Activité (@code-popu-csg et @code-popu-crds)
        /// </summary>
        public string TypePopulation { get; set; }

        /// <summary>
        /// Code délégataire de gestion (@cod-dlgg)
        /// </summary>
        public string CodeDelegataireGestion { get; set; }

        /// <summary>
        /// Référence du contrat (composant pour les versements AGIRC-ARRCO)
        /// </summary>
        public string ReferenceContrat { get; set; }

        /// <summary>
        /// Intitulé du contrat (composant pour les versements AGIRC-ARRCO)
        /// </summary>
        public string IntituleContrat { get; set; }

        /// <summary>
        /// Entité d'affectation des comptes clients (exemple l'intitulé du plan)
        /// </summary>
        public string EntiteAffectation { get; set; }

        /// <summary>
        /// Date d'échéance de paiement
        /// </summary>
        public UbiDate EcheancePaiement { get; set; }

        /// <summary>
        /// Reference de l'établissement payeur de la paie
        /// </summary>
        public Guid IdEtablissementPayeur { get; set; }

        /// <summary>
        /// Nom de l'établissement payeur de la paie - toutes périodes confondues
        /// </summary>
        public string EtablissementPayeur { get; set; }

        /// <summary>
        /// Montants à verser aux organismes - indéxés par BidonInt
        /// </summary>
        public Dictionary<int, decimal?> Montants = new Dictionary<int, decimal?>();

        /// <summary>
        /// Montants déclarés à verser aux organismes - indéxés par BidonInt
        /// </summary>
        public Dictionary<int, decimal?> MontantsDeclarations = new Dictionary<int, decimal?>();

        /// <summary>
        /// Indique si les montants sont des cumuls - indéxés par BidonInt
        /// </summary>
        public Dictionary<int, bool?> IsMontantCumuls = new Dictionary<int, bool?>();

        /// <summary>
        /// Liste des versements détaillés
        /// </summary>
        public ListeVersementDetails VersementsDetail { get; set; } = new ListeVersementDetails();

        #endregion

        #region Constructeurs
        /// <summary>
        /// Copies each argument into the matching property without any check, so null or empty
        /// values are kept as given. IdDsnOrigine and NumeroDeclaration are not set here and keep
        /// their default values until assigned through their setters.
        /// </summary>
        public VersementCumul(
            Guid idEtablissementPayeur,
            string etablissementPayeur,
            string fraction,
            string idOps,
            string libelleOPS,
            TypeOrganismeEnum typeOrganisme,
            PlanPaie.PeriodiciteEnum periodicite,
            string referenceContrat,
            string intituleContrat,
            string typePopulation,
            string codeDelegataireGestion,
            string entiteAffectation,
            UbiDate echeancePaiement)
        {
            // Data
            this.IdEtablissementPayeur = idEtablissementPayeur;
            this.EtablissementPayeur = etablissementPayeur;
            this.Fraction = fraction;
            this.IdOps = idOps;
            this.LibelleOrganisme = libelleOPS;
            this.TypeOrganisme = typeOrganisme;
            this.Periodicite = periodicite;
            this.ReferenceContrat = referenceContrat;
            this.IntituleContrat = intituleContrat;
            this.TypePopulation = typePopulation;
            this.CodeDelegataireGestion = codeDelegataireGestion;
            this.EntiteAffectation = entiteAffectation;
            this.EcheancePaiement = echeancePaiement;
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Met à jour le montant à ajouter à un total de versement.
        /// </summary>
        /// <param name="periodeDeclarationDSN">La période de la DSN</param>
        /// <param name="periodicite">La périodicité de la période de ce versement</param>
        /// <param name="dateDebutRapport">La date de début du rapport</param>
        /// <param name="montant"></param>
        /// <param name="montantDeclaration">Le montant à ajouter au montant déclaré de ce versement</param>
        /// <param name="montantVersementIsCumul">Est ce que le montant du versement est un cumul</param>
        /// <param name="isUpdateMontantDeclaration">Est ce que l'on met le montant aussi à jour.</param>
        internal void UpdateMontants(UbiDate periodeDeclarationDSN, PlanPaie.PeriodiciteEnum periodicite, UbiDate dateDebutRapport, decimal montant, decimal? montantDeclaration, bool montantVersementIsCumul, bool isUpdateMontantDeclaration)
        {
            // The offset is NbMois minus one, so a NbMois of 1 gives index 0 and a NbMois of 4
            // gives index 3.
            int indice = PaieCalendrierHelper.NbMois(dateDebutRapport, periodeDeclarationDSN) - 1;

            // When NbMois returns 0 or less, the index is negative and the call changes nothing.
            if (indice >= 0)
            {
                // The Semestrielle and Annuelle cases, and any value not listed, leave all three
                // dictionaries untouched.
                switch (periodicite)
                {
                    case PlanPaie.PeriodiciteEnum.Mensuelle:
                        // Montants is overwritten, not added to, so the last call for a month
                        // wins, while MontantsDeclarations below accumulates.
                        Montants[indice] = montant;
                        if (isUpdateMontantDeclaration)
                        {
                            // Reads the stored declared amount, treating an absent or null entry
                            // as 0, then adds montantDeclaration. Example: 100 stored plus 50
                            // gives 150. Because montantDeclaration is nullable, a null argument
                            // makes the lifted addition store null, replacing the earlier sum.
                            MontantsDeclarations[indice] = (GetMontantDeclaration(indice) ?? 0) + montantDeclaration;
                            // The cumul flag takes the caller's value only when the declared
                            // amount is also updated.
                            IsMontantCumuls[indice] = montantVersementIsCumul;
                        }
                        else
                        {
                            // Without a declaration update the month is flagged as a cumul
                            // whatever montantVersementIsCumul says, so a later call can turn an
                            // earlier false into true.
                            IsMontantCumuls[indice] = true;
                        }
                        break;
                    case PlanPaie.PeriodiciteEnum.Trimestrielle:
                        // Integer division snaps the month to the last month of its quarter. Index
                        // 0 gives 3*0+2 = 2, index 4 gives 3*1+2 = 5, and index 8 gives 3*2+2 = 8.
                        int indiceFinTrimestre = (3 * (indice / 3)) + 2;

                        // Every month of a quarter writes to the same slot, so the first two
                        // months of each quarter stay unset and read as null.
                        Montants[indiceFinTrimestre] = montant;
                        if (isUpdateMontantDeclaration)
                        {
                            // Declared amounts of all months in a quarter add up in the
                            // end-of-quarter slot. Example: indices 3, 4 and 5 each adding 10
                            // leave 30 at index 5.
                            MontantsDeclarations[indiceFinTrimestre] = (GetMontantDeclaration(indiceFinTrimestre) ?? 0) + montantDeclaration;
                            // The last update call within the quarter decides the flag for the
                            // whole quarter.
                            IsMontantCumuls[indiceFinTrimestre] = montantVersementIsCumul;
                        }
                        else
                        {
                            // This flag is written at the end-of-quarter index used for the
                            // amounts.
                            IsMontantCumuls[indiceFinTrimestre] = true;
                        }

                        break;
                    case PlanPaie.PeriodiciteEnum.Semestrielle:
                        break;
                    case PlanPaie.PeriodiciteEnum.Annuelle:
                        break;
                }
            }
        }
        #endregion

        #region Getters
        /// <summary>
        /// TryGetValue fails for an index never written, which gives null. A stored null also
        /// returns null, so the caller cannot tell the two cases apart.
        /// </summary>
        public decimal? GetMontant(int indice)
        {
            decimal? montant;
            if (Montants.TryGetValue(indice, out montant))
            {
                return montant;
            }
            return null;
        }

        /// <summary>
        /// The 36 numbered properties read the fixed indices 0 to 35 through GetMontant, one index
        /// per property.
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
        /// Same lookup over MontantsDeclarations; UpdateMontants also calls it to read the running
        /// sum before adding to it.
        /// </summary>
        public decimal? GetMontantDeclaration(int indice)
        {
            decimal? montant;
            if (MontantsDeclarations.TryGetValue(indice, out montant))
            {
                return montant;
            }
            return null;
        }
        /// <summary>
        /// Numbered read-only views of MontantsDeclarations for indices 0 to 35, one per property.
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
        /// Lookup over IsMontantCumuls. Null means UpdateMontants never wrote that index, which for
        /// quarterly data includes the first two months of each quarter.
        /// </summary>
        public bool? GetIsMontantCumul(int indice)
        {
            bool? montantCumul;
            if (IsMontantCumuls.TryGetValue(indice, out montantCumul))
            {
                return montantCumul;
            }
            return null;
        }
        /// <summary>
        /// Numbered read-only views of IsMontantCumuls for indices 0 to 35.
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
