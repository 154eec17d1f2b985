/*
 * Builds and fills the in-memory tree of one declaration. The constructor creates the fixed header
 * records from the context's message type and adds them as children in a set order, followed by
 * the unit and payment containers; Sauve and AsString walk children in that order.
 * MiseAJourEnregistrement is then called once per line: ObjetPourLePrefixeCoplat picks the target
 * record from the line's first three characters, creating new child nodes for EN1, TRS, TAT, COT
 * and PAI lines, and that record initialises itself from the line. Unit-level lines always go to
 * the most recently opened unit, so lines must arrive in file order. Once ChargementOk is set,
 * IsNeant computes and caches the null-declaration status from the loaded units.
 */
using System.IO;

using AlteTra.GenerationCOPLAT.Cahier;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Donnees
{
    /// <summary>
    /// Root of one declaration subtree: the base node gets no record, so it is a container whose
    /// children are the fixed records and the two lists.
    /// </summary>
    public sealed class DucsDeclaration : DucsComposite
    {
        /// <summary>
        /// Cached null status; NonDefini means not yet computed, and the IsNeant getter fills it
        /// only when ChargementOk is true.
        /// </summary>
        private DucsStatutNeant _isNeant;

        public override string TexteInterface
        {
            // Label built from the GEN record's reference period, which exists once the
            // constructor has run.
            get { return "(DEB) Déclaration " + GeneralitesDeclaration.PeriodeReference; }
        }

        /// <summary>
        /// Indique si le chargement de la déclaration en mémoire est Ok
        /// </summary>
        public bool ChargementOk { get; set; }
        /// <summary>
        /// Shared context passed to every record created here; the constructor points its
        /// Declaration back at this instance.
        /// </summary>
        public DucsContexte Contexte { get; set; }
        public DEBDeclaration Declaration { get; set; }
        public FR1Emetteur Emetteur1 { get; set; }
        public FR2Emetteur Emetteur2 { get; set; }
        public FR3Emetteur Emetteur3 { get; set; }
        public DT1Entreprise Entreprise1 { get; set; }
        public DT2Entreprise Entreprise2 { get; set; }
        public DT3Entreprise Entreprise3 { get; set; }
        public MR1Destinataire Destinataire1 { get; set; }
        public MR2Destinataire Destinataire2 { get; set; }
        public MR3Destinataire Destinataire3 { get; set; }
        public AE1TiersRedac TiersRedacteur1 { get; set; }
        public AE2TiersRedac TiersRedacteur2 { get; set; }
        public AE3TiersRedac TiersRedacteur3 { get; set; }
        public FZ1EntiteRegrpt EntiteRegrpt1 { get; set; }
        public FZ2EntiteRegrpt EntiteRegrpt2 { get; set; }
        public FZ3EntiteRegrpt EntiteRegrpt3 { get; set; }
        public GENDeclaration GeneralitesDeclaration { get; set; }

        /// <summary>
        /// Container of units; each EN1 line appends a DucsUniteDeclaree, and EN2, EN3, EN4, TRS,
        /// TAT and COT lines go to its last child.
        /// </summary>
        public DucsUnitesDeclarees ListeUnitesDeclarees { get; set; }
        /// <summary>
        /// Container of payment nodes, one per PAI line, added after the units so payments follow
        /// them in the output.
        /// </summary>
        public DucsPaiements ListePaiements { get; set; }
        /// <summary>
        /// Null or empty text counts as 0; other text is parsed as an Int64 and widened to decimal,
        /// so "0042" gives 42 and text that is not a whole number makes Convert.ToInt64 throw.
        /// </summary>
        private decimal GetStringAsDecimal(string str)
        {
            if (str == null || str.Length == 0)
                str = "0";

            return System.Convert.ToDecimal(System.Convert.ToInt64(str));
        }
        /// <summary>
        /// Indique si la déclaration est neant. On ne prend pas en compte la liste des paiements
        /// </summary>
        public DucsStatutNeant IsNeant
        {
            // Computed at most once: only when loading succeeded and nothing is cached. A unit
            // with no COT child and an écart EN4 whose sixteen quantities are 0 and whose four EN3
            // amounts sum to 0 makes the whole declaration null; amounts 5, -5, 0, 0 sum to 0 and
            // still qualify. Before loading succeeds, the cached value is returned as is.
            get
            {
                // On force à déterminer si la déclaration est neant si le changement est OK
                if (ChargementOk && _isNeant == DucsStatutNeant.NonDefini)
                {
                    foreach (DucsUniteDeclaree ducsUniteDeclaree in ListeUnitesDeclarees.ListeEnfants)
                    {
                        // Only units without cotisations are candidates; a unit that has some is
                        // skipped, not treated as ruling the declaration out.
                        if (ducsUniteDeclaree.ListeCotisations.ListeEnfants == null || ducsUniteDeclaree.ListeCotisations.ListeEnfants.Count == 0)
                        {
                            // Without an écart EN4 record the unit cannot make the declaration
                            // null.
                            if (ducsUniteDeclaree.EN4EcartUniteDeclaree != null)
                            {
                                    // Toutes les quantités soit être à 0
                                    // Tous les montants sont à 0 dans EN3
                                    if 
                                        (
                                        GetStringAsDecimal(ducsUniteDeclaree.EN4EcartUniteDeclaree.Quantite1) == 0 &&
                                        GetStringAsDecimal(ducsUniteDeclaree.EN4EcartUniteDeclaree.Quantite2) == 0 &&
                                        GetStringAsDecimal(ducsUniteDeclaree.EN4EcartUniteDeclaree.Quantite3) == 0 &&
                                        GetStringAsDecimal(ducsUniteDeclaree.EN4EcartUniteDeclaree.Quantite4) == 0 &&
                                        GetStringAsDecimal(ducsUniteDeclaree.EN4EcartUniteDeclaree.Quantite5) == 0 &&
                                        GetStringAsDecimal(ducsUniteDeclaree.EN4EcartUniteDeclaree.Quantite6) == 0 &&
                                        GetStringAsDecimal(ducsUniteDeclaree.EN4EcartUniteDeclaree.Quantite7) == 0 &&
                                        GetStringAsDecimal(ducsUniteDeclaree.EN4EcartUniteDeclaree.Quantite8) == 0 &&
                                        GetStringAsDecimal(ducsUniteDeclaree.EN4EcartUniteDeclaree.Quantite9) == 0 &&
                                        GetStringAsDecimal(ducsUniteDeclaree.EN4EcartUniteDeclaree.Quantite10) == 0 &&
                                        GetStringAsDecimal(ducsUniteDeclaree.EN4EcartUniteDeclaree.Quantite11) == 0 &&
                                        GetStringAsDecimal(ducsUniteDeclaree.EN4EcartUniteDeclaree.Quantite12) == 0 &&
                                        GetStringAsDecimal(ducsUniteDeclaree.EN4EcartUniteDeclaree.Quantite13) == 0 &&
                                        GetStringAsDecimal(ducsUniteDeclaree.EN4EcartUniteDeclaree.Quantite14) == 0 &&
                                        GetStringAsDecimal(ducsUniteDeclaree.EN4EcartUniteDeclaree.Quantite15) == 0 &&
                                        GetStringAsDecimal(ducsUniteDeclaree.EN4EcartUniteDeclaree.Quantite16) == 0 &&
                                        GetStringAsDecimal(ducsUniteDeclaree.EN3UniteDeclaree.Montant1) +
                                        GetStringAsDecimal(ducsUniteDeclaree.EN3UniteDeclaree.Montant2) +
                                        GetStringAsDecimal(ducsUniteDeclaree.EN3UniteDeclaree.Montant3) +
                                        GetStringAsDecimal(ducsUniteDeclaree.EN3UniteDeclaree.Montant4) == 0
                                    )
                                    {
                                        // One matching unit is enough, so the scan stops at the
                                        // first one.
                                        _isNeant = DucsStatutNeant.DeclarationNeant;
                                        break;
                                    }
                            }
                        }
                    }
                    // No unit matched, or there were none, so the status becomes non-null and
                    // later reads return the cache.
                    if (_isNeant == DucsStatutNeant.NonDefini)
                        _isNeant = DucsStatutNeant.DeclarationNonNeant;
                }
                return _isNeant;
            }
            // Assigning bypasses the computation; assigning NonDefini lets the next read after
            // loading recompute it.
            set { _isNeant = value; }
        }

        public void ControleStructure(StreamWriter streamRapport)
        {
        }

        /// <summary>
        /// Lines shorter than three characters make Substring throw. Returns null for unknown
        /// prefixes and for unit-level lines that arrive before any EN1. Several branches also add
        /// nodes as a side effect.
        /// </summary>
        private EnregBase ObjetPourLePrefixeCoplat(string ligneCoplat)
        {
            EnregBase enregBase = null;
            string prefixeCoplat = ligneCoplat.Substring(0, 3);
            // On this node MaDeclaration returns the node itself, so DEB fills the same record as
            // Declaration.
            if (prefixeCoplat.CompareTo("DEB") == 0)
                return MaDeclaration.Declaration;

            if (prefixeCoplat.CompareTo("AE1") == 0)
                return TiersRedacteur1;
            if (prefixeCoplat.CompareTo("AE2") == 0)
                return TiersRedacteur2;
            if (prefixeCoplat.CompareTo("AE3") == 0)
                return TiersRedacteur3;

            if (prefixeCoplat.CompareTo("DT1") == 0)
                return Entreprise1;
            if (prefixeCoplat.CompareTo("DT2") == 0)
                return Entreprise2;
            if (prefixeCoplat.CompareTo("DT3") == 0)
                return Entreprise3;

            // Each EN1 opens a new unit appended to the list; reading its last child right after
            // yields that new unit's EN1 record.
            if (prefixeCoplat.CompareTo("EN1") == 0)
            {
                // Dans ce cas, on rajoute un element à la liste et on met l'EN1 dans cet element
                ListeUnitesDeclarees.AjouteEnfant(new DucsUniteDeclaree(this));
                return (ListeUnitesDeclarees.DernierEnfant() as DucsUniteDeclaree).EN1UniteDeclaree;
            }
            // EN2 and EN3 fill the records of the most recent unit; without an earlier EN1 the
            // line is dropped.
            if (prefixeCoplat.CompareTo("EN2") == 0)
            {
                // A ce stade, la liste ne devrait pas être vide (sinon le fichier serait mal formé)
                if (ListeUnitesDeclarees.ADesEnfants)
                    return (ListeUnitesDeclarees.DernierEnfant() as DucsUniteDeclaree).EN2UniteDeclaree;
                else
                    return null;
            }
            if (prefixeCoplat.CompareTo("EN3") == 0)
            {
                // A ce stade, la liste ne devrait pas être vide (sinon le fichier serait mal formé)
                if (ListeUnitesDeclarees.ADesEnfants)
                    return (ListeUnitesDeclarees.DernierEnfant() as DucsUniteDeclaree).EN3UniteDeclaree;
                else
                    return null;
            }
            if (prefixeCoplat.CompareTo("EN4") == 0)
            {
                // A ce stade, la liste ne devrait pas être vide (sinon le fichier serait mal formé)
                if (ListeUnitesDeclarees.ADesEnfants)
                {
                    // The two characters at offsets 243–244 choose the target: blank or RG gives
                    // EN4UniteDeclaree, DS gives EN4UniteDeclaree2, any other value gives the
                    // écart record that IsNeant checks. The line must be at least 245 characters
                    // long.
                    string localFlagEN4 = ligneCoplat.Substring(243, 2);
                    if (localFlagEN4.CompareTo("  ") == 0 || localFlagEN4.CompareTo("RG") == 0)
                        return (ListeUnitesDeclarees.DernierEnfant() as DucsUniteDeclaree).EN4UniteDeclaree;
                    if (localFlagEN4.CompareTo("DS") == 0)
                        return (ListeUnitesDeclarees.DernierEnfant() as DucsUniteDeclaree).EN4UniteDeclaree2;
                    return (ListeUnitesDeclarees.DernierEnfant() as DucsUniteDeclaree).EN4EcartUniteDeclaree;
                }
                else
                    return null;
            }

            if (prefixeCoplat.CompareTo("FR1") == 0)
                return Emetteur1;
            if (prefixeCoplat.CompareTo("FR2") == 0)
                return Emetteur2;
            if (prefixeCoplat.CompareTo("FR3") == 0)
                return Emetteur3;

            if (prefixeCoplat.CompareTo("FZ1") == 0)
                return EntiteRegrpt1;
            if (prefixeCoplat.CompareTo("FZ2") == 0)
                return EntiteRegrpt2;
            if (prefixeCoplat.CompareTo("FZ3") == 0)
                return EntiteRegrpt3;

            if (prefixeCoplat.CompareTo("MR1") == 0)
                return Destinataire1;
            if (prefixeCoplat.CompareTo("MR2") == 0)
                return Destinataire2;
            if (prefixeCoplat.CompareTo("MR3") == 0)
                return Destinataire3;

            // TRS, TAT and COT each append a new record node to the matching list of the last unit
            // and return its record, so repeated lines add entries instead of overwriting one.
            if (prefixeCoplat.CompareTo("TRS") == 0)
            {
                // A ce stade, la liste ne devrait pas être vide (sinon le fichier serait mal formé)
                if (ListeUnitesDeclarees.ADesEnfants)
                {
                    (ListeUnitesDeclarees.DernierEnfant() as DucsUniteDeclaree).ListeTransports.AjouteEnfant(new TRSTransport(Contexte));
                    return (ListeUnitesDeclarees.DernierEnfant() as DucsUniteDeclaree).ListeTransports.DernierEnfant().EnregistrementCoplat;
                }
                else
                {
                    return null;
                }
            }

            if (prefixeCoplat.CompareTo("TAT") == 0)
            {
                // A ce stade, la liste ne devrait pas être vide (sinon le fichier serait mal formé)
                if (ListeUnitesDeclarees.ADesEnfants)
                {
                    (ListeUnitesDeclarees.DernierEnfant() as DucsUniteDeclaree).ListeTransportsTAT.AjouteEnfant(new TATTransport(Contexte));
                    return (ListeUnitesDeclarees.DernierEnfant() as DucsUniteDeclaree).ListeTransportsTAT.DernierEnfant().EnregistrementCoplat;
                }
                else
                {
                    return null;
                }
            }

            // PAI goes to the declaration's payment list, not to a unit, so it needs no prior EN1.
            if (prefixeCoplat.CompareTo("PAI") == 0)
            {
                // A ce stade, le PAI ne peut pas avoir être ajouté sans la présence de la déclaration dans laquelle il se retrouve.
                ListePaiements.AjouteEnfant(new PAIPaiement(Contexte));
                return ListePaiements.DernierEnfant().EnregistrementCoplat;
            }

            if (prefixeCoplat.CompareTo("GEN") == 0)
                return GeneralitesDeclaration;

            if (prefixeCoplat.CompareTo("COT") == 0)
            {
                if (ListeUnitesDeclarees.ADesEnfants)
                {
                    (ListeUnitesDeclarees.DernierEnfant() as DucsUniteDeclaree).ListeCotisations.AjouteEnfant(new COTCotisation(Contexte));
                    return (ListeUnitesDeclarees.DernierEnfant() as DucsUniteDeclaree).ListeCotisations.DernierEnfant().EnregistrementCoplat;
                }
                else
                {
                    return null;
                }
            }
            // Unrecognised prefix: enregBase is still null, so the caller ignores the line.
            return enregBase;
        }

        /// <summary>
        /// A null target means the line is silently skipped. Call once per line in file order,
        /// because unit-level lines attach to the unit opened last.
        /// </summary>
        public void MiseAJourEnregistrement(string ligneCoplat)
        {
            ObjetPourLePrefixeCoplat(ligneCoplat)?.Initialise(ligneCoplat);
        }

        public bool EstPaiementGroupe
        {
            get
            {
                // Compares the DEB record's TypeBordereau with exact strings: "916" gives true,
                // "915" false, and without a DEB record the result is false.
                if (Declaration != null)
                {
                    return Declaration.TypeBordereau.CompareTo("914") == 0 ||
                           Declaration.TypeBordereau.CompareTo("916") == 0 ||
                           Declaration.TypeBordereau.CompareTo("921") == 0 ||
                           Declaration.TypeBordereau.CompareTo("923") == 0;
                }
                return false;
            }
        }

        /// <summary>
        /// Child order below fixes the output order: DEB, FR1–FR3, DT1–DT3, MR1, MR2 if created,
        /// AE1–AE3, FZ1–FZ3 if created, GEN, then units and payments.
        /// </summary>
        public DucsDeclaration(DucsComposite parent, DucsContexte contexte) : base(parent, null)
        {
            Contexte = contexte;
            ChargementOk = false;

            // Links the context back to this declaration before any record is built from that
            // context.
            Contexte.Declaration = this;

            ListeUnitesDeclarees = new DucsUnitesDeclarees(this);
            ListePaiements = new DucsPaiements(this);

            // Resets the cache so the first read after loading computes the status.
            IsNeant = DucsStatutNeant.NonDefini;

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

            // DT2 is conditional for Assedic messages and mandatory for every other message.
            Entreprise2 = Contexte.Message == MessageDucsCahier.Assedic ? new DT2Entreprise(contexte, TypeStatutEnregPropriete.Statut_Conditionnel) : new DT2Entreprise(contexte, TypeStatutEnregPropriete.Statut_Obligatoire);
            AjouteEnfant(Entreprise2);

            Entreprise3 = new DT3Entreprise(contexte);
            AjouteEnfant(Entreprise3);

            Destinataire1 = new MR1Destinataire(contexte);
            AjouteEnfant(Destinataire1);

            // MR2 exists only for Retraite (mandatory) and Urssaf (optional); for other messages
            // Destinataire2 stays null, is not added, and MR2 lines are dropped.
            switch (Contexte.Message)
            {
                case MessageDucsCahier.Retraite:
                    Destinataire2 = new MR2Destinataire(contexte, TypeStatutEnregPropriete.Statut_Obligatoire);
                    break;
                case MessageDucsCahier.Urssaf:
                    Destinataire2 = new MR2Destinataire(contexte, TypeStatutEnregPropriete.Statut_Facultatif);
                    break;
            }
            if (Destinataire2 != null)
                AjouteEnfant(Destinataire2);

            TiersRedacteur1 = new AE1TiersRedac(contexte);
            AjouteEnfant(TiersRedacteur1);

            TiersRedacteur2 = new AE2TiersRedac(contexte);
            AjouteEnfant(TiersRedacteur2);

            TiersRedacteur3 = new AE3TiersRedac(contexte);
            AjouteEnfant(TiersRedacteur3);

            // FZ1–FZ3 exist only for Assedic or Urssaf; otherwise they stay null and FZ lines are
            // dropped.
            if (Contexte.Message == MessageDucsCahier.Assedic || Contexte.Message == MessageDucsCahier.Urssaf)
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

            // Containers come last so that units and then payments follow all header records.
            AjouteEnfant(ListeUnitesDeclarees);
            AjouteEnfant(ListePaiements);
        }
    }
}
