/*
 * Models one employee's contract period inside a DSN declaration. It keeps the contract dates and
 * a declared period, which the constructors derive from how the contract overlaps the declaration
 * period. It also collects the payslips, split into plain and attached keys whose dates widen a
 * payslip span, plus dormant periods, absences, and complementary and supplementary-pension fund
 * contracts, each added once. A period can be split in two with the copy constructor and the
 * CoupeEnDeux methods, or have its dates recomputed after a merge, and contract histories from
 * several linked contracts can be folded into one. Fund contracts added from a DSNContratCaisse or
 * from strings take an id from DsnPaie, so DsnPaie must be set before those calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    public class DSNPeriodeContrat
    {
        /// <summary>
        /// Hire date as given at construction. MajDatesPeriodesFusionnees reuses it to reset the
        /// contract start.
        /// </summary>
        private readonly DateTime? _dateEmbauche;
        private List<KeyBulletin> _listeBulletins;
        private List<KeyBulletin> _listeBulletinsRattaches;
        private List<Periode> _listePeriodesSommeil;
        private List<DSNDonneeAbsence> _absences;

        private List<DSNContratCaisseComplementaire> _contratsComplementaires;
        private List<DSNContratCaisseRetraiteComplementaire> _contratsRetraiteComplementaire;

        public DSNPaie DsnPaie { get; }

        public List<ISalarieContratTravailDSN> ListeSalarieContratTravailDSN { get; private set; }

        /// <summary>
        /// Like the other list properties, the getter creates the list on first read, so callers
        /// never get null. The Existe methods test the private fields instead, so a check does not
        /// allocate an empty list.
        /// </summary>
        public List<DSNDonneeAbsence> Absences
        {
            get
            {
                if (_absences == null)
                {
                    _absences = new List<DSNDonneeAbsence>();
                }

                return _absences;
            }
            set => _absences = value;
        }

        public OrigineObjet Origine { get; set; }

        public bool DansEtablissement { get; set; }

        /// <summary>
        /// Only the constructors and MajDatesPeriodesFusionnees change this start, and
        /// _majPeriodeDeclaree reads it to place the declared period.
        /// </summary>
        public DateTime? DebutPeriodeContrat { get; private set; }

        public UbiDate DateEmbaucheUbiDate => UbiDate.FromNullableDateTime(_dateEmbauche);

        public UbiDate DebutPeriodeContratUbiDate => UbiDate.FromNullableDateTime(DebutPeriodeContrat);

        public DateTime? FinPeriodeContrat { get; }

        public UbiDate FinPeriodeContratUbiDate => UbiDate.FromNullableDateTime(FinPeriodeContrat);

        /// <summary>
        /// Declared bounds are set by _majPeriodeDeclaree, or moved by the CoupeEnDeux methods when
        /// a period is split.
        /// </summary>
        public DateTime? DebutPeriodeDeclaree { get; private set; }

        public UbiDate DebutPeriodeDeclareeUbiDate => UbiDate.FromNullableDateTime(DebutPeriodeDeclaree);

        public DateTime? FinPeriodeDeclaree { get; private set; }

        public UbiDate FinPeriodeDeclareeUbiDate => UbiDate.FromNullableDateTime(FinPeriodeDeclaree);

        /// <summary>
        /// Earliest start and latest end over all plain and attached payslips added so far. Both
        /// stay null until the first payslip is added.
        /// </summary>
        public UbiDate DebutPeriodeBulletin { get; private set; }

        public UbiDate FinPeriodeBulletin { get; private set; }

        /// <summary>
        /// Copied from the combined span each time a plain payslip is added. AddKeyBulletinRattache
        /// does not update these two, so attached payslips added later widen only
        /// DebutPeriodeBulletin and FinPeriodeBulletin.
        /// </summary>
        public UbiDate DebutPeriodeBulletinSansRattachement { get; private set; }

        public UbiDate FinPeriodeBulletinSansRattachement { get; private set; }

        public UbiDate DateFinPrevisionnelle { get; set; }

        
        public List<KeyBulletin> Bulletins
        {
            get
            {
                if (_listeBulletins == null)
                {
                    _listeBulletins = new List<KeyBulletin>();
                }
                return _listeBulletins;
            }
        }

        public List<KeyBulletin> BulletinsRattaches
        {
            get
            {
                if (_listeBulletinsRattaches == null)
                {
                    _listeBulletinsRattaches = new List<KeyBulletin>();
                }
                return _listeBulletinsRattaches;
            }
        }

        internal List<DSNContratCaisseComplementaire> ContratsComplementaires
        {
            get
            {
                if (_contratsComplementaires == null)
                {
                    _contratsComplementaires = new List<DSNContratCaisseComplementaire>();
                }
                return _contratsComplementaires;
            }
        }

        internal List<DSNContratCaisseRetraiteComplementaire> ContratsRetraiteComplementaire
        {
            get
            {
                if (_contratsRetraiteComplementaire == null)
                {
                    _contratsRetraiteComplementaire = new List<DSNContratCaisseRetraiteComplementaire>();
                }
                return _contratsRetraiteComplementaire;
            }
        }

        public List<Periode> PeriodesSommeil
        {
            get
            {
                if (_listePeriodesSommeil == null)
                {
                    _listePeriodesSommeil = new List<Periode>();
                }
                return _listePeriodesSommeil;
            }
        }

        /// <summary>
        /// The first linked contract, or null when none is linked yet.
        /// </summary>
        public ISalarieContratTravailDSN SalarieContratTravailDSN
        {
            get
            {
                if (ListeSalarieContratTravailDSN != null && ListeSalarieContratTravailDSN.Count > 0)
                {
                    return ListeSalarieContratTravailDSN[0];
                }
                return null;
            }
        }

        public Guid IdDSNGroupeSalarieContratTravail { get; set; } = Guid.Empty;

        /// <summary>
        /// Every argument is null. The cast on the sixth argument selects the DateTime? constructor
        /// rather than the UbiDate one. With no contract dates, _majPeriodeDeclaree takes its first
        /// branch and leaves both declared bounds null.
        /// </summary>
        public DSNPeriodeContrat()
            : this(null, null, null, null, null, (DateTime?)null, null)
        {
        }

        /// <summary>
        /// Copies the dates, the origin and the group id. It re-adds the linked contracts, the
        /// plain payslips and the fund contracts through the Add methods, so payslip bounds are
        /// recomputed, and each complementary fund contract copied gets a new
        /// AffiliationIdTechnique from DsnPaie.
        /// </summary>
        public DSNPeriodeContrat(DSNPeriodeContrat periodeOriginal)
        {
            DsnPaie = periodeOriginal.DsnPaie;
            Origine = periodeOriginal.Origine;
            DebutPeriodeContrat = periodeOriginal.DebutPeriodeContrat;
            FinPeriodeContrat = periodeOriginal.FinPeriodeContrat;
            DebutPeriodeDeclaree = periodeOriginal.DebutPeriodeDeclaree;
            FinPeriodeDeclaree = periodeOriginal.FinPeriodeDeclaree;
            _dateEmbauche = periodeOriginal._dateEmbauche;
            // DansEtablissement, Absences, attached payslips and dormant periods are not copied.
            DansEtablissement = false;


            if (periodeOriginal.ListeSalarieContratTravailDSN != null)
            {
                foreach (ISalarieContratTravailDSN contratTravailDSN in periodeOriginal.ListeSalarieContratTravailDSN)
                {
                    AddSalarieContratTravailDSN(contratTravailDSN);
                }
            }

            if (periodeOriginal._listeBulletins != null)
            {
                foreach (KeyBulletin keyBulletin in periodeOriginal._listeBulletins)
                {
                    AddKeyBulletin(keyBulletin);
                }
            }

            if (periodeOriginal._contratsComplementaires != null)
            {
                foreach (DSNContratCaisseComplementaire contrat in periodeOriginal._contratsComplementaires)
                {
                    AddContratComplementaire(contrat, contrat.AbsentDesBulletins, contrat.ForcePresenceComposantBase, contrat.ComposantBaseAssujettieExiste, contrat.CotisationIndividuelleExiste, contrat.PaySlipStatus);
                }
            }

            if (periodeOriginal._contratsRetraiteComplementaire != null)
            {
                foreach (DSNContratCaisseRetraiteComplementaire contrat in periodeOriginal._contratsRetraiteComplementaire)
                {
                    AddContratRetraiteComplementaire(contrat);
                }
            }

            IdDSNGroupeSalarieContratTravail = periodeOriginal.IdDSNGroupeSalarieContratTravail;
        }

        /// <summary>
        /// Converts the UbiDate arguments to nullable DateTime and chains to the constructor below.
        /// </summary>
        public DSNPeriodeContrat(DSNPaie dsnPaie, DateTime? debutPeriodeDeclaration, DateTime? finPeriodeDeclaration, UbiDate dateEmbauche, UbiDate debutPeriodeContrat, UbiDate finPeriodeContrat, ISalarieContratTravailDSN salarieContratTravailDSN)
            : this(dsnPaie, debutPeriodeDeclaration, finPeriodeDeclaration, UbiDate.ToNullableDateTime(dateEmbauche), UbiDate.ToNullableDateTime(debutPeriodeContrat), UbiDate.ToNullableDateTime(finPeriodeContrat), salarieContratTravailDSN)
        {
        }

        /// <summary>
        /// The contract dates must be assigned before _majPeriodeDeclaree runs, because it derives
        /// the declared period from them.
        /// </summary>
        public DSNPeriodeContrat(DSNPaie dsnPaie, DateTime? debutPeriodeDeclaration, DateTime? finPeriodeDeclaration, DateTime? dateEmbauche, DateTime? debutPeriodeContrat, DateTime? finPeriodeContrat, ISalarieContratTravailDSN salarieContratTravailDSN)
        {
            DsnPaie = dsnPaie;
            DansEtablissement = false;
            _dateEmbauche = dateEmbauche;
            DebutPeriodeContrat = debutPeriodeContrat;
            FinPeriodeContrat = finPeriodeContrat;

            // New periods start with the PaieExterne origin. Callers can overwrite it through the
            // public setter.
            Origine = OrigineObjet.PaieExterne;

            if (salarieContratTravailDSN != null)
            {
                AddSalarieContratTravailDSN(salarieContratTravailDSN);
            }

            _majPeriodeDeclaree(debutPeriodeDeclaration, finPeriodeDeclaration);
        }

        /// <summary>
        /// Inclusive overlap test where a missing start or end counts as open-ended. For example,
        /// 1–15 March and 15–31 March overlap because they share the 15th, and a contract with no
        /// end overlaps any later period.
        /// </summary>
        public bool EstPeriodeContratSimultane(DSNPeriodeContrat autrePeriode)
        {
            var debutPeriodeContrat = DebutPeriodeContrat ?? DateTime.MinValue;
            var finPeriodeContrat = FinPeriodeContrat ?? DateTime.MaxValue;
            var autreDebutPeriodeContrat = autrePeriode.DebutPeriodeContrat ?? DateTime.MinValue;
            var autreFinPeriodeContrat = autrePeriode.FinPeriodeContrat ?? DateTime.MaxValue;
            return autreDebutPeriodeContrat <= finPeriodeContrat && autreFinPeriodeContrat >= debutPeriodeContrat;
        }

        /// <summary>
        /// Splits the declared period at dateCoupure. This instance keeps the part from dateCoupure
        /// onward, and the returned copy keeps the earlier part, ending the day before. Cutting at
        /// 15 March gives a copy ending 14 March and this period starting 15 March.
        /// </summary>
        public DSNPeriodeContrat CoupeEnDeuxDebutPeriode(UbiDate dateCoupure)
        {
            var periodeDeclaree1 = new DSNPeriodeContrat(this);
            DebutPeriodeDeclaree = UbiDate.ToNullableDateTime(dateCoupure);
            periodeDeclaree1.FinPeriodeDeclaree = UbiDate.ToNullableDateTime(dateCoupure.AddDays(-1));
            return periodeDeclaree1;
        }

        /// <summary>
        /// The mirror split: this instance now ends on dateCoupure, and the returned copy starts
        /// the day after. Cutting at 15 March leaves this period ending 15 March and a copy
        /// starting 16 March.
        /// </summary>
        public DSNPeriodeContrat CoupeEnDeuxFinPeriode(UbiDate dateCoupure)
        {
            var periodeDeclaree1 = new DSNPeriodeContrat(this);
            FinPeriodeDeclaree = UbiDate.ToNullableDateTime(dateCoupure);
            periodeDeclaree1.DebutPeriodeDeclaree = UbiDate.ToNullableDateTime(dateCoupure.AddDays(1));
            return periodeDeclaree1;
        }

        /// <summary>
        /// After merging periods, the contract start goes back to the hire date so that the
        /// recomputed declared period covers the whole merged contract.
        /// </summary>
        public void MajDatesPeriodesFusionnees(DateTime? debutPeriodeDeclaration, DateTime? finPeriodeDeclaration)
        {
            DebutPeriodeContrat = _dateEmbauche;
            _majPeriodeDeclaree(debutPeriodeDeclaration, finPeriodeDeclaration);
        }

        /// <summary>
        /// Sets the declared bounds from the contract bounds and the declaration period, in three
        /// cases. On overlap it takes the intersection: a contract from 10 Jan with no end, against
        /// February, gives 1–28 Feb. A contract of 10–20 Feb gives 10–20 Feb.
        /// </summary>
        public void _majPeriodeDeclaree(DateTime? debutPeriodeDeclaration, DateTime? finPeriodeDeclaration)
        {
            // A null contract bound counts as open. A lifted comparison with a null declaration
            // bound is false, so a missing declaration bound prevents the overlap case unless the
            // matching contract bound is also null.
            if ((DebutPeriodeContrat == null || DebutPeriodeContrat <= finPeriodeDeclaration) && (FinPeriodeContrat == null || FinPeriodeContrat >= debutPeriodeDeclaration))
            {
                DebutPeriodeDeclaree = DebutPeriodeContrat != null && !(DebutPeriodeContrat < debutPeriodeDeclaration) ? DebutPeriodeContrat : debutPeriodeDeclaration;
                FinPeriodeDeclaree = FinPeriodeContrat != null && !(FinPeriodeContrat > finPeriodeDeclaration) ? FinPeriodeContrat : finPeriodeDeclaration;
            }
            else if (FinPeriodeContrat != null && FinPeriodeContrat < debutPeriodeDeclaration)
            {
                FinPeriodeDeclaree = FinPeriodeContrat;
                DebutPeriodeDeclaree = FinPeriodeDeclareeUbiDate.BegOfMonth.ToDateTime();
                if (DebutPeriodeDeclaree < DebutPeriodeContrat)
                {
                    DebutPeriodeDeclaree = DebutPeriodeContrat;
                }
            }
            else if (DebutPeriodeContrat != null)
            {
                DebutPeriodeDeclaree = DebutPeriodeContrat;
                FinPeriodeDeclaree = DebutPeriodeDeclareeUbiDate.EndOfMonth.ToDateTime();
                if (FinPeriodeDeclaree > FinPeriodeContrat)
                {
                    FinPeriodeDeclaree = FinPeriodeContrat;
                }
            }
        }

        /// <summary>
        /// Duplicates are not filtered, and list order matters: SalarieContratTravailDSN returns
        /// the first entry, and FusionneHistoriques walks the list in this order.
        /// </summary>
        public void AddSalarieContratTravailDSN(ISalarieContratTravailDSN salarieContratTravailDSN)
        {
            if (ListeSalarieContratTravailDSN == null)
            {
                ListeSalarieContratTravailDSN = new List<ISalarieContratTravailDSN>();
            }
            ListeSalarieContratTravailDSN.Add(salarieContratTravailDSN);
        }

        /// <summary>
        /// Folds into salarieContratTravailDSN the histories of every other linked contract,
        /// matched by InstanceId. Walking the list in order, whenever a contract's NumeroContrat
        /// differs from the one before it, a NumeroContrat history entry is added. That entry holds
        /// the current contract's number and is valid until the day before the previous contract's
        /// DateDebut.
        /// </summary>
        public void FusionneHistoriques(ISalarieContratTravailDSN salarieContratTravailDSN, IPaieMainManager mainManager)
        {
            if (ListeSalarieContratTravailDSN != null)
            {
                ISalarieContratTravailDSN salarieContratTravailDSNPrecedent = null;
                foreach (ISalarieContratTravailDSN salarieContratTravailDSNPeriode in ListeSalarieContratTravailDSN)
                {
                    if (salarieContratTravailDSNPeriode.InstanceId != salarieContratTravailDSN.InstanceId)
                    {
                        salarieContratTravailDSN.SalarieContratTravailDSNHistoriques.AddIfNewFromCollection(salarieContratTravailDSNPeriode.SalarieContratTravailDSNHistoriques);
                        if (salarieContratTravailDSNPrecedent != null && salarieContratTravailDSNPeriode.NumeroContrat != salarieContratTravailDSNPrecedent.NumeroContrat)
                        {
                            ISalarieContratTravailDSNHistorique historiqueNumeroContratPrecedent = mainManager.DeclarationDSNManager.CreateSalarieContratTravailDSNHistorique();
                            historiqueNumeroContratPrecedent.NomPropriete = CstSalarieContratTravailDSN.NumeroContrat;
                            historiqueNumeroContratPrecedent.DateFinValidite = salarieContratTravailDSNPrecedent != null && salarieContratTravailDSNPrecedent.DateDebut != null ? salarieContratTravailDSNPrecedent.DateDebut.AddDays(-1) : null;
                            historiqueNumeroContratPrecedent.Valeur = new UbiVariant(mainManager, 4L, salarieContratTravailDSNPeriode.NumeroContrat);
                            salarieContratTravailDSN.SalarieContratTravailDSNHistoriques.Add(historiqueNumeroContratPrecedent);
                        }
                    }

                    // The previous entry advances on every item, including the target contract
                    // itself, so number changes are detected between neighbours in the list.
                    salarieContratTravailDSNPrecedent = salarieContratTravailDSNPeriode;
                }
            }
        }

        /// <summary>
        /// Compares the declared period, not the contract period, with the reference period. The
        /// result and the output bounds come from DSNPaie.GetUnionEntreDeuxPeriodes.
        /// </summary>
        public bool GetUnionPeriodeContratPeriodeReference(DateTime? debutPeriodeReference, DateTime? finPeriodeReference, out DateTime? debutPeriodeUnion, out DateTime? finPeriodeUnion)
        {
            return DSNPaie.GetUnionEntreDeuxPeriodes(DebutPeriodeDeclaree, FinPeriodeDeclaree, debutPeriodeReference, finPeriodeReference, out debutPeriodeUnion, out finPeriodeUnion);
        }

        /// <summary>
        /// True when a linked contract has the given InstanceId. False when no contract has been
        /// linked yet.
        /// </summary>
        public bool SignalementFinContratDSNEstPresent(Guid instanceId)
        {
            if (ListeSalarieContratTravailDSN == null)
            {
                return false;
            }
            ISalarieContratTravailDSN contratTravailDSN = ListeSalarieContratTravailDSN.Find(item => item.InstanceId == instanceId);
            return contratTravailDSN != null;
        }

        /// <summary>
        /// A key already in the list by Contains equality is ignored. Otherwise the payslip widens
        /// the combined span: adding 1–31 Jan and then 1–28 Feb gives a span of 1 Jan to 28 Feb.
        /// </summary>
        public void AddKeyBulletin(KeyBulletin keyBulletin)
        {
            if (_listeBulletins == null)
            {
                _listeBulletins = new List<KeyBulletin>();
            }

            if (!_listeBulletins.Contains(keyBulletin))
            {
                _listeBulletins.Add(keyBulletin);

                if (DebutPeriodeBulletin == null || DebutPeriodeBulletin > keyBulletin.DateDebut)
                {
                    DebutPeriodeBulletin = keyBulletin.DateDebut;
                }

                if (FinPeriodeBulletin == null || FinPeriodeBulletin < keyBulletin.DateFin)
                {
                    FinPeriodeBulletin = keyBulletin.DateFin;
                }

                DebutPeriodeBulletinSansRattachement = DebutPeriodeBulletin;
                FinPeriodeBulletinSansRattachement = FinPeriodeBulletin;
            }
        }

        /// <summary>
        /// Same deduplication and span widening as AddKeyBulletin, but on the attached list,
        /// leaving the SansRattachement bounds untouched.
        /// </summary>
        public void AddKeyBulletinRattache(KeyBulletin keyBulletin)
        {
            if (_listeBulletinsRattaches == null)
            {
                _listeBulletinsRattaches = new List<KeyBulletin>();
            }

            if (!_listeBulletinsRattaches.Contains(keyBulletin))
            {
                _listeBulletinsRattaches.Add(keyBulletin);

                if (DebutPeriodeBulletin == null || DebutPeriodeBulletin > keyBulletin.DateDebut)
                {
                    DebutPeriodeBulletin = keyBulletin.DateDebut;
                }

                if (FinPeriodeBulletin == null || FinPeriodeBulletin < keyBulletin.DateFin)
                {
                    FinPeriodeBulletin = keyBulletin.DateFin;
                }
            }
        }

        public bool ExisteBulletin()
        {
            return (_listeBulletins != null && _listeBulletins.Count > 0);
        }

        public bool ExisteBulletinRattaches()
        {
            return _listeBulletinsRattaches?.Count > 0;
        }

        /// <summary>
        /// Matches by CompareTo returning 0, while the Add methods deduplicate with Contains.
        /// </summary>
        public bool ExisteBulletinRattaches(KeyBulletin keyBulletin)
        {
            if (_listeBulletinsRattaches?.Count > 0)
            {
                foreach (var bulletin in _listeBulletinsRattaches)
                {
                    if (bulletin.CompareTo(keyBulletin) == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// With all set, returns true only if every key is attached, so an empty key list gives
        /// true. Without it, returns true as soon as one key is attached. Both return false when
        /// there are no attached payslips at all.
        /// </summary>
        public bool ExisteBulletinRattaches(List<KeyBulletin> keysBulletins, bool all)
        {
            if (!ExisteBulletinRattaches())
            {
                return false;
            }

            foreach (KeyBulletin keyBulletin in keysBulletins)
            {
                if (all)
                {
                    if (!ExisteBulletinRattaches(keyBulletin))
                    {
                        return false;
                    }
                }
                else
                {
                    if (ExisteBulletinRattaches(keyBulletin))
                    {
                        return true;
                    }
                }
            }
            return all;
        }

        /// <summary>
        /// Looks only in the plain payslip list, matching by CompareTo returning 0.
        /// </summary>
        public bool ExisteBulletin(KeyBulletin keyBulletin)
        {
            if (_listeBulletins != null)
            {
                foreach (var bulletin in _listeBulletins)
                {
                    if (bulletin.CompareTo(keyBulletin) == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Keys whose Rattachement flag is set are skipped, so only the other keys are looked up
        /// among the plain payslips. With all set, a list made only of flagged keys yields true
        /// once any payslip of either kind exists.
        /// </summary>
        public bool ExisteBulletin(List<KeyBulletin> keysBulletins, bool all)
        {
            if (!ExisteBulletin() && !ExisteBulletinRattaches())
            {
                return false;
            }

            foreach (KeyBulletin keyBulletin in keysBulletins)
            {
                if (!keyBulletin.Rattachement)
                {
                    if (all)
                    {
                        if (!ExisteBulletin(keyBulletin))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (ExisteBulletin(keyBulletin))
                        {
                            return true;
                        }
                    }
                }
            }
            return all;
        }

        /// <summary>
        /// A payslip is inside the period when its dates overlap the declared period, bounds
        /// included. One running 25 Jan–5 Feb against a declared 1–28 Feb is inside.
        /// </summary>
        public bool EstBulletinHorsPeriode(KeyBulletin keyBulletin)
        {
            if (keyBulletin.DateDebut <= FinPeriodeDeclareeUbiDate && keyBulletin.DateFin >= DebutPeriodeDeclareeUbiDate)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks only the plain payslips, never the attached ones.
        /// </summary>
        public bool ExisteBulletinHorsPeriode()
        {
            if (!ExisteBulletin())
            {
                return false;
            }

            foreach (var bulletin in _listeBulletins)
            {
                if (EstBulletinHorsPeriode(bulletin))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the plain payslips paid on datePaiement, and through the out parameters the
        /// earliest start and latest end among them. Both are null when none match.
        /// </summary>
        public List<KeyBulletin> GetBulletinsPoutDatePaiement(UbiDate datePaiement, out UbiDate debutPeriodeBulletin, out UbiDate finPeriodeBulletin)
        {
            var resultat = new List<KeyBulletin>();
            debutPeriodeBulletin = null;
            finPeriodeBulletin = null;
            // Reads through Bulletins, which creates the plain list if it is still null. Payment
            // dates are compared with the UbiDate == operator.
            foreach (KeyBulletin keyBulletin in Bulletins)
            {
                if (keyBulletin.DatePaiement == datePaiement)
                {
                    if (debutPeriodeBulletin == null || debutPeriodeBulletin > keyBulletin.DateDebut)
                    {
                        debutPeriodeBulletin = keyBulletin.DateDebut;
                    }

                    if (finPeriodeBulletin == null || finPeriodeBulletin < keyBulletin.DateFin)
                    {
                        finPeriodeBulletin = keyBulletin.DateFin;
                    }
                    resultat.Add(keyBulletin);
                }
            }
            return resultat;
        }

        /// <summary>
        /// A period already present by Contains equality is not added again.
        /// </summary>
        public void AddPeriodeSommeil(Periode periodeSalarieEnSommeil)
        {
            if (_listePeriodesSommeil == null)
            {
                _listePeriodesSommeil = new List<Periode>();
            }

            if (!_listePeriodesSommeil.Contains(periodeSalarieEnSommeil))
            {
                _listePeriodesSommeil.Add(periodeSalarieEnSommeil);
            }
        }

        public bool ExistePeriodeSommeil()
        {
            return _listePeriodesSommeil != null && _listePeriodesSommeil.Count > 0;
        }

        /// <summary>
        /// True only when the absence lies entirely within a single dormant period. Missing absence
        /// or period bounds become DateTime.MinValue or MaxValue, so an absence with no end fits
        /// only a dormant period that is also open at the end.
        /// </summary>
        public bool AbsencePendantPeriodeSommeil(ISalarieAbsenceDADSU absence)
        {
            if (_listePeriodesSommeil == null)
            {
                return false;
            }

            var debutAbsence = absence.DateDebut != null ? absence.DateDebut : UbiDate.FromNullableDateTime(DateTime.MinValue);
            var finAbsence = absence.DateFin != null ? absence.DateFin : UbiDate.FromNullableDateTime(DateTime.MaxValue);

            foreach (Periode periodeSommeil in _listePeriodesSommeil)
            {
                var debutPeriodeSommeil = periodeSommeil.DebutPeriode != null ? periodeSommeil.DebutPeriode : UbiDate.FromNullableDateTime(DateTime.MinValue);
                var finPeriodeSommeil = periodeSommeil.FinPeriode != null ? periodeSommeil.FinPeriode : UbiDate.FromNullableDateTime(DateTime.MaxValue);

                if (debutAbsence.IsBetween(debutPeriodeSommeil, finPeriodeSommeil) && finAbsence.IsBetween(debutPeriodeSommeil, finPeriodeSommeil))
                {
                    return true;
                }
            }

            return false;
        }

        #region Contrats complementaire

        /// <summary>
        /// For each plain payslip, looks up the set of fund ids recorded for it in
        /// caissesSalarieEnCours. Returns true when any of those sets holds the contract's
        /// CaisseExterne InstanceId. Payslips with no entry in the map are skipped.
        /// </summary>
        internal bool CaisseSalariePresenteDansBulletins(DSNContratCaisse contrat, ListeBulletinsIdCaisses caissesSalarieEnCours)
        {
            if (ExisteBulletin())
            {
                foreach (var bulletin in _listeBulletins)
                {
                    if (caissesSalarieEnCours.TryGetValue(bulletin, out var caisses) && caisses.Contains(contrat.CaisseExterne.InstanceId))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A pair of ContratExterne and CaisseExterne is stored once. The affiliation id is drawn
        /// from DsnPaie only when a new entry is created, so a duplicate does not use up an id.
        /// </summary>
        internal void AddContratComplementaire(DSNContratCaisse contrat, bool absentDesBulletins, bool forcePresenceComposantBase,
                                               bool composantBaseAssujettieExiste, bool cotisationIndividuelleExiste, Dictionary<KeyBulletin, Tuple<bool, bool, bool, bool>> paySlipStatus)
        {
            if (_contratsComplementaires == null)
            {
                _contratsComplementaires = new List<DSNContratCaisseComplementaire>();
            }

            bool existe = false;
            foreach (DSNContratCaisseComplementaire contratCaisseComplementaire in _contratsComplementaires)
            {
                if (contratCaisseComplementaire.ContratExterne == contrat.ContratExterne && contratCaisseComplementaire.CaisseExterne == contrat.CaisseExterne)
                {
                    existe = true;
                    break;
                }
            }
            if (!existe)
            {
                _contratsComplementaires.Add(new DSNContratCaisseComplementaire(contrat, DsnPaie.GetNextAffiliationIdTechniqueSalarieEnCours(), absentDesBulletins, forcePresenceComposantBase,
                                                                                composantBaseAssujettieExiste, cotisationIndividuelleExiste, paySlipStatus));
            }
        }

        /// <summary>
        /// Variant for contracts known only by key and data strings. The pair is deduplicated on
        /// both strings, and the new entry has AbsentDesBulletins true and
        /// ForcePresenceComposantBase false.
        /// </summary>
        public void AddContratComplementaire(string cleContrat, string datasContrat)
        {
            if (_contratsComplementaires == null)
            {
                _contratsComplementaires = new List<DSNContratCaisseComplementaire>();
            }

            bool existe = false;
            foreach (DSNContratCaisseComplementaire contratCaisseComplementaire in _contratsComplementaires)
            {
                if (contratCaisseComplementaire.CleContrat == cleContrat && contratCaisseComplementaire.DatasContrat == datasContrat)
                {
                    existe = true;
                    break;
                }
            }
            if (!existe)
            {
                _contratsComplementaires.Add(new DSNContratCaisseComplementaire(cleContrat, datasContrat, DsnPaie.GetNextAffiliationIdTechniqueSalarieEnCours()));
            }
        }

        public bool ExisteContratComplementaire()
        {
            return _contratsComplementaires != null && _contratsComplementaires.Count > 0;
        }

        /// <summary>
        /// Stored once per pair of ContratExterne and CaisseExterne. Unlike complementary
        /// contracts, no affiliation id is assigned.
        /// </summary>
        internal void AddContratRetraiteComplementaire(DSNContratCaisse contrat)
        {
            if (_contratsRetraiteComplementaire == null)
            {
                _contratsRetraiteComplementaire = new List<DSNContratCaisseRetraiteComplementaire>();
            }

            bool existe = false;
            foreach (DSNContratCaisseRetraiteComplementaire contratRetraiteComplementaire in _contratsRetraiteComplementaire)
            {
                if (contratRetraiteComplementaire.ContratExterne == contrat.ContratExterne && contratRetraiteComplementaire.CaisseExterne == contrat.CaisseExterne)
                {
                    existe = true;
                    break;
                }
            }
            if (!existe)
            {
                _contratsRetraiteComplementaire.Add(new DSNContratCaisseRetraiteComplementaire(contrat));
            }
        }

        /// <summary>
        /// Deduplicated on the key and code strings. Only this overload sets CodeContrat, because
        /// the DSNContratCaisse constructor leaves it null.
        /// </summary>
        public void AddContratRetraiteComplementaire(string cleContrat, string codeContrat)
        {
            if (_contratsRetraiteComplementaire == null)
            {
                _contratsRetraiteComplementaire = new List<DSNContratCaisseRetraiteComplementaire>();
            }

            bool existe = false;
            foreach (DSNContratCaisseRetraiteComplementaire contratRetraiteComplementaire in _contratsRetraiteComplementaire)
            {
                if (contratRetraiteComplementaire.CleContrat == cleContrat && contratRetraiteComplementaire.CodeContrat == codeContrat)
                {
                    existe = true;
                    break;
                }
            }
            if (!existe)
            {
                _contratsRetraiteComplementaire.Add(new DSNContratCaisseRetraiteComplementaire(cleContrat, codeContrat));
            }
        }

        public bool ExisteContratRetraiteComplementaire()
        {
            return _contratsRetraiteComplementaire != null && _contratsRetraiteComplementaire.Count > 0;
        }

        /// <summary>
        /// False when the single stored contract has code "CAVEC", or when the list is null or
        /// empty. Otherwise true whenever any contract exists: a list holding CAVEC and one other
        /// code returns true.
        /// </summary>
        public bool ExisteContratRetraiteComplementaireHorsCAVEC()
        {
            if (_contratsRetraiteComplementaire?.Count == 1 && _contratsRetraiteComplementaire[0].CodeContrat == "CAVEC")
            {
                return false;
            }
            return _contratsRetraiteComplementaire?.Count > 0;
        }




        #endregion

        /// <summary>
        /// Supplementary-pension fund contract. It is built either from an external contract and
        /// fund pair, with no key or code, or from a key and code string, with both external
        /// references null.
        /// </summary>
        internal class DSNContratCaisseRetraiteComplementaire : DSNContratCaisse
        {
            private readonly string _cleContrat;

            /// <summary>
            /// An explicit key wins. Otherwise the key is computed from ContratExterne by
            /// DSNGroupeCle.CalculeCle on every read, without caching, and it is null when neither
            /// is available.
            /// </summary>
            public string CleContrat
            {
                get
                {
                    if (_cleContrat == null && ContratExterne != null)
                    {
                        return DSNGroupeCle.CalculeCle(ContratExterne);
                    }

                    return _cleContrat;
                }
            }

            public string CodeContrat { get; }

            public DSNContratCaisseRetraiteComplementaire(DSNContratCaisse contratCaisse)
                : base(contratCaisse.ContratExterne, contratCaisse.CaisseExterne)
            {
                _cleContrat = null;
                CodeContrat = null;
            }

            public DSNContratCaisseRetraiteComplementaire(string cleContrat, string codeContrat)
                : base(null, null)
            {
                _cleContrat = cleContrat;
                CodeContrat = codeContrat;
            }
        }


        /// <summary>
        /// Complementary fund contract with its own affiliation id. It carries either external
        /// contract and fund references with per-payslip flags, or a key and a pipe-separated data
        /// string that the accessor properties below read by position.
        /// </summary>
        internal class DSNContratCaisseComplementaire : DSNContratCaisse
        {
            private readonly string _cleContrat;

            public string CleContrat
            {
                get
                {
                    if (_cleContrat == null && ContratExterne != null)
                    {
                        return DSNGroupeCle.CalculeCle(ContratExterne);
                    }

                    return _cleContrat;
                }
            }

            public string DatasContrat { get; }

            /// <summary>
            /// The fields are read by position in DatasContrat: 0 reference, 1 organisation code, 2
            /// management delegate code, 3 organisation type, 4 MSA fund code, 5 title.
            /// </summary>
            public string ReferenceContrat => GetDatasContrat(0);

            public string CodeOrganisme => GetDatasContrat(1);

            public string CodeDelegataireGestion => GetDatasContrat(2);

            public TypeOrganismeEnum? TypeOrganisme => GetTypeOrganismeContrat(3);

            public string IntituleContrat => GetDatasContrat(5);

            public string CodeCaisseMSA => GetDatasContrat(4);

            public int AffiliationIdTechnique { get; }

            public bool AbsentDesBulletins { get; }

            public bool ForcePresenceComposantBase { get; }

            public bool ComposantBaseAssujettieExiste { get; }

            public bool CotisationIndividuelleExiste { get; }

            /// <summary>
            /// Per-payslip tuple of four flags, supplied only by the DSNContratCaisse constructor
            /// and left null by the string constructor.
            /// </summary>
            public Dictionary<KeyBulletin, Tuple<bool, bool, bool, bool>> PaySlipStatus;

            public DSNContratCaisseComplementaire(DSNContratCaisse contratCaisse, int affiliationIdTechnique, bool absentDesBulletins, bool forcePresenceComposantBase,
                                                  bool composantBaseAssujettieExiste, bool cotisationIndividuelleExiste, Dictionary<KeyBulletin, Tuple<bool, bool, bool, bool>> paySlipStatus)
                : base(contratCaisse.ContratExterne, contratCaisse.CaisseExterne)
            {
                _cleContrat = null;
                DatasContrat = null;
                AffiliationIdTechnique = affiliationIdTechnique;
                AbsentDesBulletins = absentDesBulletins;
                ForcePresenceComposantBase = forcePresenceComposantBase;
                ComposantBaseAssujettieExiste = composantBaseAssujettieExiste;
                CotisationIndividuelleExiste = cotisationIndividuelleExiste;
                PaySlipStatus = paySlipStatus;
            }

            /// <summary>
            /// Leaves the flags that are not set here at false and PaySlipStatus at null.
            /// </summary>
            public DSNContratCaisseComplementaire(string cleContrat, string datasContrat, int affiliationIdTechnique)
                : base(null, null)
            {
                _cleContrat = cleContrat;
                DatasContrat = datasContrat;
                AffiliationIdTechnique = affiliationIdTechnique;
                AbsentDesBulletins = true;
                ForcePresenceComposantBase = false;
            }

            /// <summary>
            /// Returns null when the key is null, when no status map was given, or when the payslip
            /// has no entry in it.
            /// </summary>
            public Tuple<bool, bool, bool, bool> GetPaySlipStatus(KeyBulletin keyPaySlip)
            {
                if (keyPaySlip != null && PaySlipStatus != null && PaySlipStatus.ContainsKey(keyPaySlip))
                {
                    return PaySlipStatus[keyPaySlip];
                }
                return null;
            }

            /// <summary>
            /// Splits DatasContrat on '|' on every call and returns null for a missing string, an
            /// index past the last field, or an empty field. For "R1|ORG||T", index 1 gives "ORG",
            /// while index 2, which is empty, and index 5, which is out of range, both give null.
            /// </summary>
            private string GetDatasContrat(int index)
            {
                if (string.IsNullOrEmpty(DatasContrat))
                {
                    return null;
                }

                var datads = DatasContrat.Split('|');
                if (datads.Length <= index)
                {
                    return null;
                }

                var value = datads[index];
                if (string.IsNullOrEmpty(value))
                {
                    return null;
                }

                return value;
            }

            /// <summary>
            /// When field 3 is missing, Enum.TryParse fails and the result is null, as it is for
            /// text that names no TypeOrganismeEnum member.
            /// </summary>
            private TypeOrganismeEnum? GetTypeOrganismeContrat(int index)
            {
                var data = GetDatasContrat(index);
                if (Enum.TryParse(data, out TypeOrganismeEnum typeOrganisme))
                {
                    return typeOrganisme;
                }

                return null;
            }
        }
    }
}
