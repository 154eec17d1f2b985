/*
 * Holds one declaration as a tree of record objects and fills it from fixed-width COPLAT text
 * lines. The constructor builds the header records under a shared DUCSContexte. The context's
 * message kind decides which optional records exist and whether each is mandatory, conditional or
 * optional. MiseAJourEnregistrement is then called once per line, in file order. Each line's
 * three-character prefix selects an existing record, or appends a new unit, transport, cotisation
 * or payment, and that record parses the line. Once ChargementOk is set, IsNeant inspects the
 * loaded units to decide whether the declaration is empty, and caches the answer.
 */
using System;
using System.IO;

using AlteTra.GenerationCOPLAT.Main;
using AlteTra.GenerationCOPLAT.Cahier;

namespace AlteTra.GenerationCOPLAT.Donnees
{
    public class DUCSDeclaration : DUCSComposite
    {
        /// <summary>
        /// Built from the interface label constant, a space and the reference period of the GEN
        /// record; GeneralitesDeclaration is created for every message in the constructor, so it is
        /// set after construction unless replaced through the setter.
        /// </summary>
        public override string TexteInterface
        {
            get
            {
                return DUCSDonneesCst.Interface_Declaration + " " + GeneralitesDeclaration.PeriodeReference;
            }
        }

        /// <summary>
        /// Gates the computation in IsNeant: while false, IsNeant returns the stored status as it
        /// is, without looking at any unit.
        /// </summary>
        private bool _chargementOk;
        public bool ChargementOk { get { return _chargementOk; } set { _chargementOk = value; } }

        /// <summary>
        /// Shared with every record built here; its Message and TypeOperation decide which records
        /// exist, and the constructor stores this declaration back into it.
        /// </summary>
        private DUCSContexte _contexte;
        public DUCSContexte Contexte { get { return _contexte; } set { _contexte = value; } }

        private DEBDeclaration _declaration;
	    public DEBDeclaration Declaration { get { return _declaration; } set { _declaration = value; } }

        private FR1Emetteur _emetteur1;
        public FR1Emetteur Emetteur1 { get { return _emetteur1; } set { _emetteur1 = value; } }

        private FR2Emetteur _emetteur2;
        public FR2Emetteur Emetteur2 { get { return _emetteur2; } set { _emetteur2 = value; } }

        private FR3Emetteur _emetteur3;
        public FR3Emetteur Emetteur3 { get { return _emetteur3; } set { _emetteur3 = value; } }

        private DT1Entreprise _entreprise1;
        public DT1Entreprise Entreprise1 { get { return _entreprise1; } set { _entreprise1 = value; } }

        private DT2Entreprise _entreprise2;
        public DT2Entreprise Entreprise2 { get { return _entreprise2; } set { _entreprise2 = value; } }

        private DT3Entreprise _entreprise3;
        public DT3Entreprise Entreprise3 { get { return _entreprise3; } set { _entreprise3 = value; } }

        private MR1Destinataire _destinataire1;
        public MR1Destinataire Destinataire1 { get { return _destinataire1; } set { _destinataire1 = value; } }

        private MR2Destinataire _destinataire2;
        public MR2Destinataire Destinataire2 { get { return _destinataire2; } set { _destinataire2 = value; } }

        private MR3Destinataire _destinataire3;
        public MR3Destinataire Destinataire3 { get { return _destinataire3; } set { _destinataire3 = value; } }

        private AE1TiersRedac _tiersRedacteur1;
        public AE1TiersRedac TiersRedacteur1 { get { return _tiersRedacteur1; } set { _tiersRedacteur1 = value; } }

        private AE2TiersRedac _tiersRedacteur2;
        public AE2TiersRedac TiersRedacteur2 { get { return _tiersRedacteur2; } set { _tiersRedacteur2 = value; } }

        private AE3TiersRedac _tiersRedacteur3;
        public AE3TiersRedac TiersRedacteur3 { get { return _tiersRedacteur3; } set { _tiersRedacteur3 = value; } }

        private FZ1EntiteRegrpt _entiteRegrpt1;
        public FZ1EntiteRegrpt EntiteRegrpt1 { get { return _entiteRegrpt1; } set { _entiteRegrpt1 = value; } }

        private FZ2EntiteRegrpt _entiteRegrpt2;
        public FZ2EntiteRegrpt EntiteRegrpt2 { get { return _entiteRegrpt2; } set { _entiteRegrpt2 = value; } }

        private FZ3EntiteRegrpt _entiteRegrpt3;
        public FZ3EntiteRegrpt EntiteRegrpt3 { get { return _entiteRegrpt3; } set { _entiteRegrpt3 = value; } }

        private GENDeclaration _generalitesDeclaration;
        public GENDeclaration GeneralitesDeclaration { get { return _generalitesDeclaration; } set { _generalitesDeclaration = value; } }

        /// <summary>
        /// Null or empty text counts as zero; any other text goes through Convert.ToInt64, so only
        /// integer text is accepted: "12" gives 12, while "1.5" or letters throw FormatException
        /// and values beyond the Int64 range throw OverflowException. The integer is then widened
        /// to decimal.
        /// </summary>
        private decimal _getStringAsDecimal(string str)
        {
            if (str == null || str.Length == 0) { str = "0"; }
            return (Convert.ToInt64(str));
        }

        /// <summary>
        /// Cached result of IsNeant; the constructor sets it to NonDefini so that the first read
        /// after loading computes it.
        /// </summary>
        private StatutNeant _isNeant;

        /// <summary>
        /// Computed at most once until reset: only when loading is marked done and the status is
        /// still NonDefini. Assigning NonDefini through the setter forces a new computation on the
        /// next read, while assigning another value bypasses the computation entirely.
        /// </summary>
        public StatutNeant IsNeant
        {
            get
            {
                if (ChargementOk && _isNeant == StatutNeant.NonDefini)
                {
                    foreach (UniteDeclaree uniteDeclaree in this.ListeUnitesDeclarees.ListeEnfants)
                    {
                        // A unit makes the whole declaration empty when it has no cotisation
                        // children (a null list counts as none), its gap record is absent or has
                        // all sixteen quantities at zero, and its four EN3 amounts sum to zero;
                        // the first such unit ends the search. Example: amounts "100", "-100", ""
                        // and "" sum to 0, so that unit qualifies even though two amounts are
                        // nonzero.
                        if (uniteDeclaree.ListeCotisations.ListeEnfants == null || uniteDeclaree.ListeCotisations.ListeEnfants.Count == 0)
                        {
                            if ((uniteDeclaree.EN4EcartUniteDeclaree == null ||
                                (_getStringAsDecimal(uniteDeclaree.EN4EcartUniteDeclaree.Quantite1) == 0 &&
                                _getStringAsDecimal(uniteDeclaree.EN4EcartUniteDeclaree.Quantite2) == 0 &&
                                _getStringAsDecimal(uniteDeclaree.EN4EcartUniteDeclaree.Quantite3) == 0 &&
                                _getStringAsDecimal(uniteDeclaree.EN4EcartUniteDeclaree.Quantite4) == 0 &&
                                _getStringAsDecimal(uniteDeclaree.EN4EcartUniteDeclaree.Quantite5) == 0 &&
                                _getStringAsDecimal(uniteDeclaree.EN4EcartUniteDeclaree.Quantite6) == 0 &&
                                _getStringAsDecimal(uniteDeclaree.EN4EcartUniteDeclaree.Quantite7) == 0 &&
                                _getStringAsDecimal(uniteDeclaree.EN4EcartUniteDeclaree.Quantite8) == 0 &&
                                _getStringAsDecimal(uniteDeclaree.EN4EcartUniteDeclaree.Quantite9) == 0 &&
                                _getStringAsDecimal(uniteDeclaree.EN4EcartUniteDeclaree.Quantite10) == 0 &&
                                _getStringAsDecimal(uniteDeclaree.EN4EcartUniteDeclaree.Quantite11) == 0 &&
                                _getStringAsDecimal(uniteDeclaree.EN4EcartUniteDeclaree.Quantite12) == 0 &&
                                _getStringAsDecimal(uniteDeclaree.EN4EcartUniteDeclaree.Quantite13) == 0 &&
                                _getStringAsDecimal(uniteDeclaree.EN4EcartUniteDeclaree.Quantite14) == 0 &&
                                _getStringAsDecimal(uniteDeclaree.EN4EcartUniteDeclaree.Quantite15) == 0 &&
                                _getStringAsDecimal(uniteDeclaree.EN4EcartUniteDeclaree.Quantite16) == 0)) &&
                                _getStringAsDecimal(uniteDeclaree.EN3UniteDeclaree.Montant1) +
                                _getStringAsDecimal(uniteDeclaree.EN3UniteDeclaree.Montant2) +
                                _getStringAsDecimal(uniteDeclaree.EN3UniteDeclaree.Montant3) +
                                _getStringAsDecimal(uniteDeclaree.EN3UniteDeclaree.Montant4) == 0)
                            {
                                _isNeant = StatutNeant.DeclarationNeant;
                                break;
                            }
                        }
                    }

                    // Reached when no unit qualified, including when the unit list has no children
                    // at all, so a declaration with no units is DeclarationNonNeant.
                    if (_isNeant == StatutNeant.NonDefini)
                    {
                        _isNeant = StatutNeant.DeclarationNonNeant;
                    }
                }

                return _isNeant;
            }
            set { this._isNeant = value; }
        }

        public void ControleStructure(StreamWriter streamRapport)
        {
        }

        /// <summary>
        /// Cotisations, Transports, TransportsTAT, UnitesDeclarees and Paiements add no behaviour
        /// of their own: each is a container node whose children are appended by
        /// _objetPourLePrefixeCOPLAT as the matching lines arrive.
        /// </summary>
        public class Cotisations : DUCSComposite
        {
            public Cotisations(DUCSComposite parent) : base (parent, null)
            {

            }
        }

        public class Transports : DUCSComposite
        {
            public Transports(DUCSComposite parent)
                : base(parent, null)
            {

            }
        }

        public class TransportsTAT : DUCSComposite
        {
            public TransportsTAT(DUCSComposite parent)
                : base(parent, null)
            {

            }
        }

        /// <summary>
        /// Created at the start of the constructor but appended as a child only after every header
        /// record, so units follow the GEN record in the child order.
        /// </summary>
        public UnitesDeclarees ListeUnitesDeclarees;

        public class UnitesDeclarees : DUCSComposite
        {
            public UnitesDeclarees(DUCSComposite parent) : base(parent, null)
            {

            }
        }

        /// <summary>
        /// Like the unit list, created early but appended last, after the units.
        /// </summary>
        public Paiements ListePaiements;

        public class Paiements : DUCSComposite
        {
            public Paiements(DUCSComposite parent)
                : base(parent, null)
            {

            }
        }

        /// <summary>
        /// One declared unit. Its records are built in a fixed order: EN1, EN2, EN3 and EN4, then
        /// EN4Unite2 and the gap record when the context allows, followed by the three child lists.
        /// The parent must already have its Contexte set, since every record is built from it.
        /// </summary>
        public class UniteDeclaree : DUCSComposite
        {
            private DUCSDeclaration _declarationParent;
            public DUCSDeclaration DeclarationParent { get { return _declarationParent; } set { _declarationParent = value; } }

            public EN1Unite EN1UniteDeclaree;
            public EN2Unite EN2UniteDeclaree;
            public EN3Unite EN3UniteDeclaree;
            public EN4Unite EN4UniteDeclaree;
            /// <summary>
            /// Created only for the Assedic message; otherwise null, and an EN4 line with the
            /// second qualifier then finds no record and is ignored by MiseAJourEnregistrement.
            /// </summary>
            public EN4Unite2 EN4UniteDeclaree2;
            public EN4EcartUnite EN4EcartUniteDeclaree;

            public Cotisations ListeCotisations;
            public Transports ListeTransports;
            public TransportsTAT ListeTransportsTAT;

            public UniteDeclaree(DUCSDeclaration declarationParent) : base(declarationParent, null)
            {
                EN1UniteDeclaree = new EN1Unite(declarationParent.Contexte);
                AjouteEnfant(EN1UniteDeclaree);
                EN2UniteDeclaree = new EN2Unite(declarationParent.Contexte);
                AjouteEnfant(EN2UniteDeclaree);
                EN3UniteDeclaree = new EN3Unite(declarationParent.Contexte);
                AjouteEnfant(EN3UniteDeclaree);

                // The main EN4 record is created as mandatory for every message, unlike the two
                // EN4 variants below.
                EN4UniteDeclaree = new EN4Unite(declarationParent.Contexte, TypeStatutEnregPropriete.Statut_Obligatoire);
                AjouteEnfant(EN4UniteDeclaree);

                if (declarationParent.Contexte.Message == MessageDUCS_Cahier.Assedic)
                {
                    EN4UniteDeclaree2 = new EN4Unite2(declarationParent.Contexte);
                    AjouteEnfant(EN4UniteDeclaree2);
                }
                // The gap record is kept for every message during Traduction; outside Traduction
                // it is dropped only for Urssaf and Retraite. Example: Urssaf during Traduction
                // keeps it, Urssaf in any other operation does not.
                bool cuAvecEcarts = true;

                if (declarationParent.Contexte.TypeOperation != TypeOperationDUCS.Traduction)
                {
                    if (declarationParent.Contexte.Message == MessageDUCS_Cahier.Urssaf || declarationParent.Contexte.Message == MessageDUCS_Cahier.Retraite)
                    {
                        cuAvecEcarts = false;
                    }
                }

                // When this block is skipped, EN4EcartUniteDeclaree stays null. The empty test in
                // IsNeant then treats its quantities as zero.
                if (cuAvecEcarts)
                {
                    EN4EcartUniteDeclaree = new EN4EcartUnite(declarationParent.Contexte);
                    AjouteEnfant(EN4EcartUniteDeclaree);
                }

                AjouteEnfant(ListeCotisations = new Cotisations(this));

                AjouteEnfant(ListeTransports = new Transports(this));

                AjouteEnfant(ListeTransportsTAT = new TransportsTAT(this));

            }
        }

        /// <summary>
        /// True only when the DEB record exists and its bordereau type equals one of four type
        /// constants, two URSSAF and two ASSEDIC; any other type, or a null Declaration, gives
        /// false.
        /// </summary>
        public bool EstPaiementGroupe
        {
            get
            {
                return this.Declaration != null &&
                       (this.Declaration.TypeBordereau.CompareTo(DUCSCst.TypeBordereau_pivot_URSSAF_BRCVLU) == 0 ||
                       this.Declaration.TypeBordereau.CompareTo(DUCSCst.TypeBordereau_pivot_URSSAF_TRVLU) == 0 ||
                       this.Declaration.TypeBordereau.CompareTo(DUCSCst.TypeBordereau_pivot_ASSEDIC_ADVMulti) == 0 ||
                       this.Declaration.TypeBordereau.CompareTo(DUCSCst.TypeBordereau_pivot_ASSEDIC_BDAMulti) == 0);
            }
        }

        /// <summary>
        /// Contexte must be non-null, since its Declaration is set right away, before any record is
        /// created. Records are appended in this order: DEB, FR1 to FR3, DT1 to DT3, MR1, MR2 when
        /// present, AE1 to AE3, FZ1 to FZ3 when present, GEN, then the unit list and the payment
        /// list.
        /// </summary>
        public DUCSDeclaration(DUCSComposite parent, DUCSContexte contexte) : base (parent, null)
        {
            Contexte = contexte;
            ChargementOk = false;
            Contexte.Declaration = this;

            ListeUnitesDeclarees = new UnitesDeclarees(this);
            ListePaiements = new Paiements(this);
            IsNeant = StatutNeant.NonDefini;
            Declaration = new DEBDeclaration(contexte);
            AjouteEnfant(Declaration);

            Emetteur1 = new FR1Emetteur(contexte);
            AjouteEnfant(Emetteur1);

            Emetteur2 = new FR2Emetteur(contexte);
            AjouteEnfant(Emetteur2);

            Emetteur3 = new FR3Emetteur(contexte);
            AjouteEnfant(Emetteur3);

            Entreprise1 = new DT1Entreprise(contexte);
            AjouteEnfant(Entreprise1);

            #region un peu d'ADN DUCS au passage
            // En effet en ADN DUCS (NQ MONADN 0183) le DT2 est déclaré en Conditionnel
            // Pour garantir les compatibilités avec les outils existants on change le statut dynamiquement
            // dans l'ADN nous avons la présence d'un bloc Etab mais pas de la zone où doit être renseigné le numéro siret.
            // dans le cas Assedic uniquement

            if (contexte.Message == MessageDUCS_Cahier.Assedic)
            {
                Entreprise2 = new DT2Entreprise(contexte, TypeStatutEnregPropriete.Statut_Conditionnel);
            }
            else
            {
                Entreprise2 = new DT2Entreprise(contexte, TypeStatutEnregPropriete.Statut_Obligatoire);
            }
            #endregion

            AjouteEnfant(Entreprise2);

            Entreprise3 = new DT3Entreprise(contexte);
            AjouteEnfant(Entreprise3);

            Destinataire1 = new MR1Destinataire(contexte);
            AjouteEnfant(Destinataire1);

            // MR2 is mandatory for Retraite, optional for Urssaf and not created for any other
            // message, such as Assedic. Destinataire2 then stays null, hence the guard before
            // appending it, and lines with its code resolve to nothing.
            switch (contexte.Message)
            {
                case MessageDUCS_Cahier.Retraite:
                    Destinataire2 = new MR2Destinataire(contexte, TypeStatutEnregPropriete.Statut_Obligatoire);
                    break;

                case MessageDUCS_Cahier.Urssaf:
                    Destinataire2 = new MR2Destinataire(contexte, TypeStatutEnregPropriete.Statut_Facultatif);
                    break;
            }

            if (Destinataire2 != null) AjouteEnfant(Destinataire2);

            TiersRedacteur1 = new AE1TiersRedac(contexte);
            AjouteEnfant(TiersRedacteur1);

            TiersRedacteur2 = new AE2TiersRedac(contexte);
            AjouteEnfant(TiersRedacteur2);

            TiersRedacteur3 = new AE3TiersRedac(contexte);
            AjouteEnfant(TiersRedacteur3);

            // FZ records exist only for Assedic and Urssaf; for other messages the three
            // properties stay null, so lines with their codes are skipped during loading.
            if (contexte.Message == MessageDUCS_Cahier.Assedic || contexte.Message == MessageDUCS_Cahier.Urssaf)
            {
                EntiteRegrpt1 = new FZ1EntiteRegrpt(contexte);
                AjouteEnfant(EntiteRegrpt1);

                EntiteRegrpt2 = new FZ2EntiteRegrpt(contexte, TypeStatutEnregPropriete.Statut_Facultatif);
                AjouteEnfant(EntiteRegrpt2);

                EntiteRegrpt3 = new FZ3EntiteRegrpt(contexte, TypeStatutEnregPropriete.Statut_Facultatif);
                AjouteEnfant(EntiteRegrpt3);
            }

            GeneralitesDeclaration = new GENDeclaration(contexte);
            AjouteEnfant(GeneralitesDeclaration);

            AjouteEnfant(ListeUnitesDeclarees);

            AjouteEnfant(ListePaiements);
        }

        /// <summary>
        /// Maps one line to the record that should parse it by comparing its first three characters
        /// with each record code constant in turn; the line must be at least three characters long
        /// or Substring throws. Header records are returned as they are, so a repeated line with
        /// the same code reaches the same record again. An unknown prefix returns null.
        /// </summary>
        private EnregBase _objetPourLePrefixeCOPLAT(string ligneCoplat)
        {
            string strPrefixe = ligneCoplat.Substring(0, 3);

            if (strPrefixe.CompareTo(DUCSCst.CodeEnrDeclaration) == 0)
            {
                return MaDeclaration.Declaration;
            }

            if (strPrefixe.CompareTo(DUCSCst.CodeEnrTiersRedacteur1) == 0)
            {
                return TiersRedacteur1;
            }

            if (strPrefixe.CompareTo(DUCSCst.CodeEnrTiersRedacteur2) == 0)
            {
                return TiersRedacteur2;
            }

            if (strPrefixe.CompareTo(DUCSCst.CodeEnrTiersRedacteur3) == 0)
            {
                return TiersRedacteur3;
            }

            if (strPrefixe.CompareTo(DUCSCst.CodeEnrEntreprise1) == 0)
            {
                return Entreprise1;
            }

            if (strPrefixe.CompareTo(DUCSCst.CodeEnrEntreprise2) == 0)
            {
                return Entreprise2;
            }

            if (strPrefixe.CompareTo(DUCSCst.CodeEnrEntreprise3) == 0)
            {
                return Entreprise3;
            }

            // An EN1 line starts a new unit, and lines for EN2, EN3, EN4, transports and
            // cotisations attach to the most recent unit. If they arrive before any EN1 line, they
            // find no unit and return null.
            if (strPrefixe.CompareTo(DUCSCst.CodeEnrUnite1) == 0)
            {
                ListeUnitesDeclarees.AjouteEnfant(new UniteDeclaree(this));
                return (ListeUnitesDeclarees.DernierEnfant() as UniteDeclaree).EN1UniteDeclaree;
            }

            if (strPrefixe.CompareTo(DUCSCst.CodeEnrUnite2) == 0)
            {
                if (ListeUnitesDeclarees.ADesEnfants)
                {
                    return (ListeUnitesDeclarees.DernierEnfant() as UniteDeclaree).EN2UniteDeclaree;
                }
                return null;
            }

            if (strPrefixe.CompareTo(DUCSCst.CodeEnrUnite3) == 0)
            {
                if (ListeUnitesDeclarees.ADesEnfants)
                {
                    return (ListeUnitesDeclarees.DernierEnfant() as UniteDeclaree).EN3UniteDeclaree;
                }
                return null;
            }

            if (strPrefixe.CompareTo(DUCSCst.CodeEnrUnite4) == 0)
            {
                if (ListeUnitesDeclarees.ADesEnfants)
                {
                    // The two characters at offset 243 pick which EN4 record receives the line, so
                    // EN4 lines must be at least 245 characters long. Blank or the first qualifier
                    // selects the mandatory EN4 record, and the second qualifier selects
                    // EN4Unite2. Any other value selects the gap record, which may be null
                    // depending on the context.
                    if ((ligneCoplat.Substring(243,2) .CompareTo("  ") == 0) || (ligneCoplat.Substring(243, 2).CompareTo(DUCSCst.EN4_QualifiantEffectif) == 0))
                    {
                        return (ListeUnitesDeclarees.DernierEnfant() as UniteDeclaree).EN4UniteDeclaree;
                    }
                    else
                    {
                        if (ligneCoplat.Substring(243, 2).CompareTo(DUCSCst.EN4_QualifiantEffectif2) == 0)
                        {
                            return (ListeUnitesDeclarees.DernierEnfant() as UniteDeclaree).EN4UniteDeclaree2;
                        }
                        else
                        {
                            return (ListeUnitesDeclarees.DernierEnfant() as UniteDeclaree).EN4EcartUniteDeclaree;
                        }
                    }
                }
                return null;
            }

            if (strPrefixe.CompareTo(DUCSCst.CodeEnrEmetteur1) == 0)
            {
                return Emetteur1;
            }

            if (strPrefixe.CompareTo(DUCSCst.CodeEnrEmetteur2) == 0)
            {
                return Emetteur2;
            }

            if (strPrefixe.CompareTo(DUCSCst.CodeEnrEmetteur3) == 0)
            {
                return Emetteur3;
            }

            if (strPrefixe.CompareTo(DUCSCst.CodeEnrEntiteRegroupement1) == 0)
            {
                return EntiteRegrpt1;
            }

            if (strPrefixe.CompareTo(DUCSCst.CodeEnrEntiteRegroupement2) == 0)
            {
                return EntiteRegrpt2;
            }

            if (strPrefixe.CompareTo(DUCSCst.CodeEnrEntiteRegroupement3) == 0)
            {
                return EntiteRegrpt3;
            }

            if (strPrefixe.CompareTo(DUCSCst.CodeEnrDestinataire1) == 0)
            {
                return Destinataire1;
            }

            if (strPrefixe.CompareTo(DUCSCst.CodeEnrDestinataire2) == 0)
            {
                return Destinataire2;
            }

            if (strPrefixe.CompareTo(DUCSCst.CodeEnrDestinataire3) == 0)
            {
                return Destinataire3;
            }

            // Each transport line appends a fresh TRSTransport to the latest unit and returns that
            // child's COPLAT record, so every line becomes a separate entry.
            if (strPrefixe.CompareTo(DUCSCst.CodeEnregTransport) == 0)
            {
                if (ListeUnitesDeclarees.ADesEnfants)
                {
                    (ListeUnitesDeclarees.DernierEnfant() as UniteDeclaree).ListeTransports.AjouteEnfant(new TRSTransport(Contexte));
                    return (ListeUnitesDeclarees.DernierEnfant() as UniteDeclaree).ListeTransports.DernierEnfant().EnregistrementCOPLAT;
                }
                return null;
            }
            // Same pattern for TAT transport lines, kept in the unit's separate TAT list.
            if (strPrefixe.CompareTo(DUCSCst.CodeEnregTransportTAT) == 0)
            {
                if (ListeUnitesDeclarees.ADesEnfants)
                {
                    (ListeUnitesDeclarees.DernierEnfant() as UniteDeclaree).ListeTransportsTAT.AjouteEnfant(new TATTransport(Contexte));
                    return (ListeUnitesDeclarees.DernierEnfant() as UniteDeclaree).ListeTransportsTAT.DernierEnfant().EnregistrementCOPLAT;
                }
                return null;
            }

            // Payments hang off the declaration, not a unit, so a payment line is accepted even
            // before any EN1 line; each one appends a new PAIPaiement.
            if (strPrefixe.CompareTo(DUCSCst.CodeEnregPaiement) == 0)
            {
                ListePaiements.AjouteEnfant(new PAIPaiement(Contexte));
                return ListePaiements.DernierEnfant().EnregistrementCOPLAT;
            }

            if (strPrefixe.CompareTo(DUCSCst.CodeEnregGeneraliteDeclaration) == 0)
            {
                return GeneralitesDeclaration;
            }

            // Each cotisation line appends to the latest unit; once a unit has one, that unit no
            // longer passes the empty test in IsNeant.
            if (strPrefixe.CompareTo(DUCSCst.CodeEnregCotisation) == 0)
            {
                if (ListeUnitesDeclarees.ADesEnfants)
                {
                    (ListeUnitesDeclarees.DernierEnfant() as UniteDeclaree).ListeCotisations.AjouteEnfant(new COTCotisation(Contexte));
                    return (ListeUnitesDeclarees.DernierEnfant() as UniteDeclaree).ListeCotisations.DernierEnfant().EnregistrementCOPLAT;
                }
                return null;
            }

            return null;
        }

        /// <summary>
        /// Entry point for loading: call once per line in file order, because unit-level lines are
        /// routed to whichever unit was created last. Lines that resolve to no record, such as an
        /// unknown prefix or an absent optional record, are skipped without error.
        /// </summary>
        public void MiseAJourEnregistrement(string ligneCOPLAT)
        {
            EnregBase enreg = _objetPourLePrefixeCOPLAT(ligneCOPLAT);

            if (enreg != null)
            {
                enreg.Initialise(ligneCOPLAT);
            }
        }
    }
}
