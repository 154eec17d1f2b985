/*
 * Builds the end-of-contract attestation report from one or more DSN declarations. When no loaded
 * DSNPaieManager is given, AttestationFinContratDSN loads each requested DSN by id under a per-DSN
 * lock and streams its rubric groups through a callback. When one is given, it walks the group
 * tree of that DSN's envoi instead. Either way, every rubric datum reaches
 * AttestationFinContratDeclaration.TraiteRubriqueDonnee, which fills one attestation object, and
 * TraiteAutresDonnees then completes it from payroll data. The attestations are bound as the main
 * data source, and each subreport processing event hands the next attestation in list order to the
 * subreport. The static helper builds the edition either for a viewer or for direct PDF output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using static AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNPaie;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Core;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Classe helper de l'attestation pour faire l'Etat Attestation Pôle Emploi ND.
    /// </summary>
    public class AttestationFinContratDeclaration
    {
        /// <summary>
        /// Source of the label tables used by GetLibelleFromTable and of the stored DSN read by
        /// TraiteAutresDonnees; the report class passes the manager of the DSN being read.
        /// </summary>
        private readonly DSNPaieManager _dsnPaieManager;

        /// <summary>
        /// Set from rubric S21.G00.06.001 and joined with _employeurNic in EmployeurSiret; stays
        /// empty if that rubric never arrives.
        /// </summary>
        private string _employeurSiren = string.Empty;

        /// <summary>
        /// Code NIC
        /// </summary>
        private string _employeurNic = string.Empty;

        /// <summary>  
        /// Raison sociale  
        /// </summary>  
        public string EmployeurRaisonSociale { get; private set; } = string.Empty;
        /// <summary>
        /// Last value seen for S21.G00.52.001; it decides whether the next S21.G00.52.002 amounts
        /// are summed, so the sum depends on the type rubric arriving before its amount in the
        /// stream.
        /// </summary>
        private string _typePrime;
        /// <summary>
        /// Stays null until the first qualifying amount is parsed; while it is null,
        /// MontantTransaction prints "ND".
        /// </summary>
        private decimal? _montantTransactionValeur;
        /// <summary>
        /// The notice entry opened by the latest S21.G00.63.001; the start and end date rubrics
        /// write into it, so they are kept only when a type rubric came before them.
        /// </summary>
        private PreavisDonnees _preavisCourant;
        /// <summary>
        /// Created on the first notice type rubric; while it is null or empty, Preavis prints a
        /// single blank notice block.
        /// </summary>
        private List<PreavisDonnees> _listePreavis;

        /// <summary>
        /// SIRET concaténé de Employeur Siren sur 9 caractères + employeurNIC sur 5 caractères
        /// </summary>
        public string EmployeurSiret => _employeurSiren + _employeurNic;

        /// <summary>  
        /// Numéro NIR  
        /// </summary>  
        public string SalarieNIR { get; private set; } = string.Empty;

        /// <summary>  
        /// Nom de naissance  
        /// </summary>  
        public string SalarieNomNaissance { get; private set; } = string.Empty;

        /// <summary>  
        /// Nom d'usage (null si non renseigné)  
        /// </summary>  
        public string SalarieNomUsage { get; private set; } = string.Empty;

        /// <summary>  
        /// Prénoms sur 30 caractères  
        /// </summary>  
        public string SalariePrenom { get; private set; } = string.Empty;

        /// <summary>  
        /// Matricule employeur sur 15 caractères  
        /// </summary>  
        public string SalarieMatricule { get; private set; } = string.Empty;

        /// <summary>  
        /// Date de début du contrat de travail  
        /// </summary>  
        public string ContratTravailDateDebut { get; private set; } = string.Empty;

        /// <summary>  
        /// Date de fin du contrat de travail  
        /// </summary>  
        public string ContratTravailDateFin { get; private set; } = string.Empty;

        /// <summary>  
        /// Nature du contrat  
        /// </summary>  
        public string ContratTravailNature { get; private set; } = string.Empty;

        /// <summary>  
        /// Motif de rupture du contrat  
        /// </summary>  
        public string ContratTravailMotifFin { get; private set; } = string.Empty;

        /// <summary>  
        /// Dernier jour payé  
        /// </summary>  
        public string DernierJourTravaillePaye { get; private set; } = string.Empty;

        /// <summary>  
        /// Transaction en cours  
        /// </summary>  
        public string TransactionEnCours { get; private set; } = string.Empty;

        /// <summary>  
        /// Nombre de jours non pris  
        /// </summary>  
        public string NbJourCongesPayes { get; private set; } = string.Empty;

        /// <summary>
        /// Montant total des transactions
        /// </summary>
        public string MontantTransaction => _montantTransactionValeur.HasValue ? DADSUDecimalHelper.NullableDecimalToString(_montantTransactionValeur, 2) : "ND";

        /// <summary>
        /// Evaluated on each read, using the local clock in day/month/two-digit-year form.
        /// </summary>
        public string DateEdition => DateTime.Now.ToString("dd/MM/yy");

        /// <summary>
        /// Only stores the manager; the attestation is filled afterwards by one
        /// TraiteRubriqueDonnee call per rubric datum, followed by one TraiteAutresDonnees call.
        /// </summary>
        public AttestationFinContratDeclaration(DSNPaieManager dsnPaieManager)
        {
            _dsnPaieManager = dsnPaieManager;
        }

        /// <summary>
        /// Affecte les données à leur proriété selon le numéro de rubrique
        /// </summary>
        /// <param name="donnee"></param>
        public void TraiteRubriqueDonnee(RubriqueDonnee donnee)
        {
            // Unknown rubric numbers fall through and are ignored; for the scalar fields a
            // repeated rubric overwrites, so the last occurrence wins, while the bonus amount and
            // the notice list accumulate.
            switch (donnee.Numero)
            {
                case "S21.G00.06.001": _employeurSiren = donnee.Valeur; break;
                case "S21.G00.11.001": _employeurNic = donnee.Valeur; break;
                case "S21.G00.30.001": SalarieNIR = donnee.Valeur; break;
                case "S21.G00.30.002": SalarieNomNaissance = donnee.Valeur; break;
                case "S21.G00.30.003": SalarieNomUsage = donnee.Valeur; break;
                case "S21.G00.30.004": SalariePrenom = donnee.Valeur; break;
                // Both rubric numbers feed the matricule, so whichever of them arrives last is the
                // one printed.
                case "S21.G00.30.019":
                case "S21.G00.80.003": SalarieMatricule = donnee.Valeur; break;
                // The raw value is parsed to a nullable date, then formatted short for display.
                case "S21.G00.40.001": ContratTravailDateDebut = PaieOutils.DateCourte(DADSUDateHelper.StringToNullableDateTime(donnee.Valeur)); break;
                // The code is replaced by its label from the DSN table for this rubric, or by an
                // empty string when it is not found; TraiteAutresDonnees may later overwrite this
                // value.
                case "S21.G00.40.007": ContratTravailNature = GetLibelleFromTable(donnee); break;
                case "S21.G00.62.001": ContratTravailDateFin = PaieOutils.DateCourte(DADSUDateHelper.StringToNullableDateTime(donnee.Valeur)); break;
                case "S21.G00.62.002": ContratTravailMotifFin = GetLibelleFromTable(donnee); break;
                case "S21.G00.62.006": DernierJourTravaillePaye = PaieOutils.DateCourte(DADSUDateHelper.StringToNullableDateTime(donnee.Valeur)); break;
                case "S21.G00.62.008":
                    // "01" becomes "Oui" and "02" becomes "Non"; any other value leaves the field
                    // empty.
                    TransactionEnCours = donnee.Valeur == "01"
                        ? "Oui"
                        : donnee.Valeur == "02"
                            ? "Non"
                            : string.Empty;
                    break;
                case "S21.G00.52.001":
                    {
                        _typePrime = donnee.Valeur;
                        break;
                    }
                case "S21.G00.52.002":
                    {
                        // Only amounts that follow a type "022" are counted, and _typePrime is
                        // never reset. For example, the sequence 022, 100.00, 022, 50.50 gives
                        // 150.50, while an amount following a different type is skipped.
                        if (_typePrime == "022")
                        {
                            var valeur = DADSUDecimalHelper.StringToNullableDecimal(donnee.Valeur);
                            // A value that does not parse is ignored rather than treated as zero,
                            // so the total can stay null and print "ND".
                            if (valeur.HasValue)
                            {
                                // The first amount is assigned directly because adding to a null
                                // nullable decimal would give null again.
                                if (!_montantTransactionValeur.HasValue)
                                {
                                    _montantTransactionValeur = valeur;
                                }
                                else
                                {
                                    _montantTransactionValeur = _montantTransactionValeur + valeur;
                                }
                            }
                        }
                        break;
                    }
                case "S21.G00.63.001":
                    {
                        // Each type rubric starts a fresh entry, so several notice blocks in one
                        // DSN each get their own type and dates.
                        _preavisCourant = new PreavisDonnees
                        {
                            TypePreavis = GetLibelleFromTable(donnee)
                        };
                        _listePreavis ??= [];
                        _listePreavis.Add(_preavisCourant);
                        break;
                    }
                case "S21.G00.63.002":
                    {
                        // Date rubrics that arrive before any notice type rubric have no entry to
                        // fill and are dropped.
                        if (_preavisCourant is not null)
                        {
                            _preavisCourant.DateDebutPreavis = PaieOutils.DateCourte(DADSUDateHelper.StringToNullableDateTime(donnee.Valeur));
                        }
                        break;
                    }
                case "S21.G00.63.003":
                    {
                        if (_preavisCourant is not null)
                        {
                            _preavisCourant.DateFinPreavis = PaieOutils.DateCourte(DADSUDateHelper.StringToNullableDateTime(donnee.Valeur));
                        }
                        break;
                    }
                // Stored as received, without any formatting.
                case "S21.G00.62.007": NbJourCongesPayes = donnee.Valeur; break;
            }

        }

        /// <summary>
        /// Complète les données de l'attestation (état Attestation Pôle emploi)
        /// </summary>
        /// <param name="dsnCahierTechnique"></param>
        public void TraiteAutresDonnees(DSNCahierTechnique dsnCahierTechnique)
        {
            // The null-conditional chain makes a missing manager, DSN or stored DSN skip the
            // lookups below instead of throwing.
            var paieMainManager = _dsnPaieManager?.Dsn?.DSNStockee?.MainManager;
            if (_dsnPaieManager?.Dsn is not null && _dsnPaieManager.Dsn.DSNStockee is not null)
            {
                var groupes = _dsnPaieManager.Dsn.DSNStockee.DSNGroupesEtablissements;
                if (groupes is not null && groupes.Count > 0)
                {
                    // Only the first establishment group's company name is used, even when several
                    // groups exist.
                    EmployeurRaisonSociale = groupes[0].RaisonSocialeEtablissement;
                }
            }
            // The contract lookup needs both the payroll manager and the stored end-of-contract
            // signalement, which supplies the employee id and the reference date.
            if (paieMainManager is not null && _dsnPaieManager?.Dsn?.DsnStockeeSignalementFinContrat is not null)
            {
                var signalementFinContrat = _dsnPaieManager.Dsn.DsnStockeeSignalementFinContrat;
                var salarie = paieMainManager.SalariesManager.GetSalarieByPK(signalementFinContrat.IdSalarie);
                var poste = salarie?.SalariePoste;
                if (poste is not null)
                {
                    // Reads the contract id from the employee's post as of the signalement date,
                    // passing the post's current IdContrat as the last argument.
                    var idContrat = (Guid?)DSNRubriqueDonneePaie.GetFromPaieAtDate(poste,
                        CstSalariePoste.IdContrat, signalementFinContrat.Date, poste.IdContrat);
                    if (idContrat.HasValue)
                    {
                        var contrat = paieMainManager.InfosGlobalesManager.GetContratByPK(idContrat.Value);
                        if (contrat is not null)
                        {
                            // The contract code is translated through the table attached to rubric
                            // S21.G00.40.007 in the technical spec, not through the DSN's own
                            // table. When a matching line exists, its label overrides the nature
                            // taken from the rubric stream; otherwise that value is kept.
                            SxxTable table = null;
                            var donnee = dsnCahierTechnique.ListeRubriquesCahierTechnique.FindByNumero("S21.G00.40.007") as SxxDonnee;
                            if (donnee is not null)
                            {
                                table = donnee.TableAssociee;
                            }
                            var ligneTable = table?.FindCode(contrat.Code);
                            if (ligneTable is not null)
                            {
                                ContratTravailNature = ligneTable.Libelle;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Retourne le libellé associé à la valeur pour la rubrique spécifiée
        /// </summary>
        /// <param name="donnee"></param>
        /// <returns></returns>
        private string GetLibelleFromTable(RubriqueDonnee donnee)
        {
            // Uses the rubric's own number to choose the table and its value as the code.
            return this.GetLibelleFromTable(donnee.Numero, donnee.Valeur);
        }

        /// <summary>
        /// Retourne le libellé associé à la valeur pour la rubrique spécifiée
        /// </summary>
        /// <param name="numeroRubrique"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        private string GetLibelleFromTable(string numeroRubrique, string code)
        {
            // A missing table and a missing code both end up as an empty label, so the report
            // never receives null here.
            var table = _dsnPaieManager.Dsn.GetTableByNumero(numeroRubrique);
            var ligneTable = table?.FindCode(code);
            return ligneTable is not null
                ? ligneTable.Libelle
                : string.Empty;
        }

        /// <summary>
        /// Writes one notice block: a blank line to separate it from any earlier block, the type
        /// line, an empty line, then the start and end dates on one line. A missing start date is
        /// replaced by spaces so the end date label keeps its position. With null data the labels
        /// are printed with empty values.
        /// </summary>
        private void AppendPreavis(System.Text.StringBuilder sb, PreavisDonnees preavisDonnees)
        {
            if (sb.Length > 0)
            {
                sb.AppendLine();
            }
            sb.AppendFormat("Type de préavis : {0}",
                preavisDonnees?.TypePreavis ?? string.Empty);
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendFormat("Date de début de préavis : {0}        Date de fin de préavis : {1}",
                preavisDonnees is not null && !string.IsNullOrEmpty(preavisDonnees.DateDebutPreavis)
                    ? preavisDonnees.DateDebutPreavis
                    : "                     ",
                preavisDonnees?.DateFinPreavis ?? "");
            sb.AppendLine();
        }

        /// <summary>
        /// Rebuilt on every read from _listePreavis; it always yields at least one block, which is
        /// a blank template when no notice was read.
        /// </summary>
        public string Preavis
        {
            get
            {
                var sb = new System.Text.StringBuilder();
                if (_listePreavis is not null && _listePreavis.Count > 0)
                {
                    foreach (var preavisDonnees in _listePreavis)
                    {
                        AppendPreavis(sb, preavisDonnees);
                    }
                }
                else
                {
                    AppendPreavis(sb, null);
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Holds notice values already turned into display strings, so the report text needs no
        /// further formatting.
        /// </summary>
        private sealed class PreavisDonnees
        {
            public string TypePreavis { get; set; } = string.Empty;

            public string DateDebutPreavis { get; set; } = string.Empty;

            public string DateFinPreavis { get; set; } = string.Empty;
        }
    }

    /// <summary>
    /// Report edition that produces one attestation per printable DSN and feeds them one by one to
    /// the document subreport.
    /// </summary>
    public class AttestationFinContratDSN : EditionInReportViewer
    {
        /// <summary>
        /// The attestation being filled while a DSN is read; EditionCallback writes into it. It is
        /// cleared in the finally block of PrepareListes, so callbacks arriving outside that window
        /// do nothing.
        /// </summary>
        private AttestationFinContratDeclaration _attestationCourtante = null;
        /// <summary>
        /// Set by the constructor when the caller supplies a loaded DSN; in the id loop it is
        /// replaced for each DSN and cleared after each one.
        /// </summary>
        private DSNPaieManager _dsnPaieManager;

        private readonly IPaieMainManager _paieMainManager;
        private readonly List<Guid> _listeDSNs;
        private readonly PaieOutils.InfosLogicielPaie _infosLogicielPaie;

        /// <summary>
        /// Attestations in load order; SubReportProcessing relies on this order to hand them to the
        /// subreport instances in sequence.
        /// </summary>
        private List<AttestationFinContratDeclaration> _listeDeclarations;

        /// <summary>
        /// Starts at -1 so that the first SubReportProcessing increment selects index 0.
        /// </summary>
        private int _indiceDeclarationEnCours = -1;

        internal AttestationFinContratDSN(
            byte asyncProgress, LocalReport localReport, bool dejaBloque, string titreRapport,
            DSNPaieManager dsnPaieManager,
            IPaieMainManager paieMainManager,
            List<Guid> listeDSNs,
            PaieOutils.InfosLogicielPaie infosLogicielPaie) :
            base(localReport, ListeRapports.DSN_AttestationFinContrat_Fichier, infosLogicielPaie, dejaBloque)
        {
            // The capacity matches the requested ids, but the final count can be lower because
            // unknown or locked DSNs add no entry.
            _listeDeclarations = new List<AttestationFinContratDeclaration>(listeDSNs.Count);
            _infosLogicielPaie = infosLogicielPaie;
            _paieMainManager = paieMainManager;
            _listeDSNs = listeDSNs;

            // The technical spec is read once here and shared by every attestation, for the
            // contract nature lookup.
            var dsnCahierTechnique = new DSNCahierTechnique(DSNPaieHelper.GetVersionCahier(null, paieMainManager));
            dsnCahierTechnique.LectureXMLs(null, NatureDSN_Cahier.Aucun);

            if (dsnPaieManager is null)
            {
                PrepareListes(dsnCahierTechnique, infosLogicielPaie, asyncProgress);
            }
            else
            {
                _dsnPaieManager = dsnPaieManager;
                PrepareListes(dsnCahierTechnique, infosLogicielPaie, asyncProgress);
            }

            // When the load was cancelled or nothing was printed, the constructor returns before
            // binding any data source or parameter.
            if (Cancelled)
            {
                return;
            }
            // This data source name must match the dataset name declared in the report definition.
            Report.DataSources.Add(new ReportDataSource("AlteTra_Report_ReportHelpers_DeclarationDSN_AttestationFinContratDeclaration", _listeDeclarations));
            AddParametre("Societe", EditionDADSUHelper.GetNomSocieteRaisonSociale(_paieMainManager));
            AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));
        }

        /// <summary>
        /// Depth-first walk: a group's own data comes before its subgroups. This keeps the stream
        /// order that the bonus and notice rubrics depend on.
        /// </summary>
        private void TraiteRubriqueGroupe(RubriqueGroupe groupe)
        {
            foreach (var donnee in groupe.DonneesEnfantsMessageEnCoursEvaluation)
            {
                _attestationCourtante.TraiteRubriqueDonnee(donnee);
            }
            foreach (var sousGroupe in groupe.GroupesEnfantsMessageEnCoursEvaluation)
            {
                TraiteRubriqueGroupe(sousGroupe);
            }
        }

        /// <summary>
        /// The signature matches the loader's callback; only the group is used, and the call is
        /// ignored when no attestation is current.
        /// </summary>
        private void EditionCallback(DSNGroupeCached groupeCached, RubriqueGroupe groupe,
            ListDSNGroupesCached groupesCached,
            ListDSNRubriquesCached rubriquesCached,
            UbiErrorContainer errorContainer,
            ref LectureCallBackArgs args)
        {
            if (_attestationCourtante is null)
            {
                return;
            }
            TraiteRubriqueGroupe(groupe);
        }

        private void PrepareListes(DSNCahierTechnique dsnCahierTechnique, PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
        {
            // Stays true unless at least one attestation is completed, and in that case the whole
            // edition is marked cancelled.
            var fichierVide = true;
            try
            {
                if (_dsnPaieManager is null)
                {
                    foreach (var idDsn in _listeDSNs)
                    {
                        // Ids with no matching DSN are skipped without a message.
                        var dsnAncetre = _paieMainManager.DeclarationDSNManager.GetDSNAncetreByPK(idDsn);
                        if (dsnAncetre is not null)
                        {
                            // Takes a print lock on this DSN that is released on dispose; when the
                            // lock is not obtained, the DSN's label is recorded as not printed and
                            // no attestation is added.
                            using (var blocage =
                                DeclarationsHelper.Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.DSN_Impression, idDsn, _paieMainManager))
                            {
                                if (blocage.OK)
                                {
                                    // An uninitialised DSN is regenerated and then fetched again,
                                    // so the manager is built on the regenerated state.
                                    if (!dsnAncetre.Initialisee)
                                    {
                                        _paieMainManager.DeclarationDSNManager.RegenererDSN(idDsn, _infosLogicielPaie, 0);
                                        dsnAncetre = _paieMainManager.DeclarationDSNManager.GetDSNAncetreByPK(idDsn);
                                    }
                                    _dsnPaieManager = new DSNPaieManager(dsnAncetre, _infosLogicielPaie);
                                    _attestationCourtante =
                                        new AttestationFinContratDeclaration(_dsnPaieManager);
                                    // The attestation is added before loading, so it stays in the
                                    // list even if the load is cancelled.
                                    _listeDeclarations.Add(_attestationCourtante);
                                    // Loading streams every group to EditionCallback; a false
                                    // result sets Cancelled and stops the loop for the remaining
                                    // DSNs.
                                    Cancelled = !_dsnPaieManager.ChargementClient_PourEdition<LectureCallBackArgs>(
                                    infosLogicielPaie.MarqueLogicielPaie, EditionCallback, asyncProgress);
                                    if (!Cancelled)
                                    {
                                        _attestationCourtante.TraiteAutresDonnees(dsnCahierTechnique);
                                        fichierVide = false;
                                    }
                                    // Cleared after each DSN so that no manager stays referenced
                                    // once the loop ends.
                                    _dsnPaieManager = null;
                                    if (Cancelled)
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    AddNonImprimee(dsnAncetre.Libelle);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With a supplied manager, a single attestation is built by walking the
                    // envoi's root group synchronously, without the loader; args stays null
                    // because EditionCallback does not use it.
                    _attestationCourtante =
                        new AttestationFinContratDeclaration(_dsnPaieManager);
                    _listeDeclarations.Add(_attestationCourtante);
                    LectureCallBackArgs args = null;
                    var envoi = _dsnPaieManager.Dsn.GetEnvoi();
                    var groupe = envoi?.Groupe;
                    if (groupe is not null)
                    {
                        EditionCallback(null,
                            groupe,
                            null, null, null, ref args);
                        _attestationCourtante.TraiteAutresDonnees(dsnCahierTechnique);
                        fichierVide = false;
                    }
                }
            }
            finally
            {
                // Runs even after an exception or an early return, so no attestation stays current
                // for later callbacks.
                _attestationCourtante = null;
            }
            if (fichierVide)
            {
                Cancelled = true;
            }
        }

        /// <summary>
        /// Resets the counter so each processing pass starts again from the first attestation, then
        /// loads the document subreport and hooks the handler.
        /// </summary>
        protected override void ChargeSousRapports()
        {
            _indiceDeclarationEnCours = -1;
            base.ChargeSousRapports();
            Report.LoadSubreportDefinition(
                ListeRapports.DSN_AttestationFinContrat_Document_SousRapport,
                ListeRapports.GetReportDefinition(ListeRapports.DSN_AttestationFinContrat_Document_Fichier));
            Report.SubreportProcessing += SubReportProcessing;
        }

        /// <summary>
        /// Each subreport event takes the next attestation, so the n-th event gets the n-th
        /// attestation; events beyond the list's end add no data source.
        /// </summary>
        protected override void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            if (_listeDeclarations.Count == 0)
            {
                return;
            }
            _indiceDeclarationEnCours++;
            if (_indiceDeclarationEnCours >= _listeDeclarations.Count)
            {
                return;
            }
            // Every dataset of this subreport instance receives the same single-item list.
            var newListe = new List<AttestationFinContratDeclaration>(1)
            {
                _listeDeclarations[_indiceDeclarationEnCours]
            };
            foreach (var sousRapportNomSource in e.DataSourceNames)
            {
                AddDataSource(e, sousRapportNomSource, newListe);
            }
        }

        /// <summary>
        /// Releases the attestation list when the edition's local data is disposed.
        /// </summary>
        protected override void DisposeLocalData()
        {
            _listeDeclarations = null;
        }
    }

    /// <summary>
    /// Static entry points that build an AttestationFinContratDSN for on-screen display or for PDF
    /// output.
    /// </summary>
    public class AttestationFinContratDSNHelper
    {
        /// <summary>
        /// SetLocalReport : méthode statique pour préparer "à plat" les données à fournir
        /// aux data sources des sous-rapports pour les éditions liées aux DSN (attestation Pôle Emploi)
        /// </summary>
        /// <param name="asyncProgress"></param>
        /// <param name="localReport"></param>
        /// <param name="titre"></param>
        /// <param name="dsnPaieManager"></param>
        /// <param name="paieMainManager">Manager principal de paie concernée</param>
        /// <param name="listeDSNs"></param>
        /// <returns></returns>
        /// <param name="infosLogicielPaie"></param>
        public static AttestationFinContratDSN SetLocalReport(
            byte asyncProgress, LocalReport localReport, string titre,
            DSNPaieManager dsnPaieManager,
            IPaieMainManager paieMainManager,
            List<Guid> listeDSNs,
            PaieOutils.InfosLogicielPaie infosLogicielPaie)
        {
            // Always passes dejaBloque as false.
            return new AttestationFinContratDSN(asyncProgress,
                localReport, false, titre, dsnPaieManager, paieMainManager, listeDSNs, infosLogicielPaie);
        }

        public static byte[] ImprimeEditionAttestationFinContratDSN(string titre,
            DSNPaieManager dsnPaieManager,
            IPaieMainManager paieMainManager, Guid idDSN,
            PaieOutils.InfosLogicielPaie infosLogicielPaie)
        {
            var listeDsn = new List<Guid>
            {
                idDSN
            };
            // Builds the edition for a single DSN with no LocalReport and progress 0, then returns
            // the PDF bytes.
            var edition = new AttestationFinContratDSN(
                0, null, false, titre, dsnPaieManager, paieMainManager, listeDsn, infosLogicielPaie);
            return edition.PrintToPdf(paieMainManager);
        }
    }
}
