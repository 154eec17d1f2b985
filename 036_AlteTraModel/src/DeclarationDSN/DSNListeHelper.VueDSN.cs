/*
 * Builds the list-view rows for payroll DSN declarations and for OPS payments. The VueDSN
 * constructor copies a stored declaration's common fields. It then branches on its nature to pull
 * extra data from the query helpers for monthly, work-stoppage, contract-end, unemployment or
 * data-priming declarations, and fills employee or establishment details. Finally it passes a
 * dashboard XML and a stylesheet file to a builder and keeps the result as Resume. The permission
 * properties delegate to static rule methods, so other code can apply the same rules from raw
 * status and nature values. The Set methods reload the stored declaration through GetDSN, which
 * needs the Nature and IdDeclarationSuivi set by the constructor, and update both it and the view.
 * VueVersementOpsDSN holds payment display fields and caches, and formats the monthly declarations
 * linked to a payment as ordered text lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.CalculsDADSU.Cahier;

namespace AlteTra.Model.DeclarationDSN
{
    #region Methodes d'extension pour l'affichage dans une liste Ubiquis

    public static partial class DSNListeHelper
    {
        #region Classes pour affichage dans listes

        /// <summary>
        /// Vue sur une DSN
        /// </summary>
        public partial class VueDSN : IDeclarationSuivi
        {
            #region Code Generation dynamique

            /// <summary>
            /// Affichage tableau de bord dans liste ADDSNView pour DSN Fin de contrat unique
            /// </summary>
            /// <param name="versionCompatible">Version de la géneration compatible avec celle du tableau de bord</param>
            /// <param name="envoye">DSN envoyée?</param>
            /// <param name="xlsFile">Fichier excel template pour tableau de bord</param>
            private string _addDSNViewFinContratUnique(bool versionCompatible, StatutDSN envoye, string xlsFile)
            {
                // The header is built from the title, the compatibility flag and the status, and
                // always comes first in the dashboard, whether or not the version matches.
                var header = _buildHeaderView("Fin de contrat de travail unique"
                    , versionCompatible, envoye);
                string donneesViewFinTravail = string.Empty;

                // When the generation version differs from the dashboard's, no employee section is
                // written. The dashboard then only carries <Neant>true</Neant> after the header.
                if (versionCompatible)
                {
                    // A null end date is shown as the literal text "Sortie annulée" instead of a
                    // date. Names are XML-escaped because they are concatenated into raw XML.
                    if (DateFinContrat != null)
                        donneesViewFinTravail = "<SectionFinTravail>" +
                            "<Nom>" + NomSalarie.XmlEscape() + " " + PrenomSalarie.XmlEscape() + "</Nom>" +
                            "<DateFin>" + (DateFinContrat == null ? string.Empty : DateFinContrat.ToString()) + "</DateFin>" +
                        "</SectionFinTravail>";
                    else
                        donneesViewFinTravail = "<SectionFinTravail>" +
                            "<Nom>" + NomSalarie.XmlEscape() + " " + PrenomSalarie.XmlEscape() + "</Nom>" +
                            "<DateFin>Sortie annulée</DateFin>" +
                        "</SectionFinTravail>";
                }
                else
                {
                    donneesViewFinTravail = "<Neant>true</Neant>";
                }

                // Header and section are wrapped in one TableauDeBord element so the string has a
                // single root.
                string tableauDeBord = "<TableauDeBord>" +
                                            header +
                                            donneesViewFinTravail +
                                        "</TableauDeBord>";

                // The returned string is what the constructor appends to _resume.
                return _genereFileTemp(tableauDeBord, xlsFile);
            }

            /// <summary>
            /// Affichage tableau de bord dans liste ADDSNView pour DSN Amorçage des données variables
            /// </summary>
            /// <param name="versionCompatible">Version de la géneration compatible avec celle du tableau de bord</param>
            /// <param name="envoye">DSN envoyée?</param>
            /// <param name="xlsFile">Fichier excel template pour tableau de bord</param>
            private string _addDSNViewAmorcage(bool versionCompatible, StatutDSN envoye, string xlsFile)
            {
                var header = _buildHeaderView("Amorçage des données variables"
                    , versionCompatible, envoye);
                string donneesViewAmorcage = string.Empty;

                if (versionCompatible)
                {
                    // Only the names are escaped. The motive and the request date go through
                    // String.Format's default conversion.
                    donneesViewAmorcage = String.Format(
                        "<SectionAmorcage>" +
                        "<Nom>{0} {1}</Nom>" +
                        "<MotifAmorcage>{2}</MotifAmorcage>" +
                        "<DateDemande>{3}</DateDemande>" +
                        "</SectionAmorcage>",
                        NomSalarie.XmlEscape(),
                        PrenomSalarie.XmlEscape(),
                        MotifAmorcage,
                        DateDemandeAmorcage);
                }
                else
                {
                    donneesViewAmorcage = "<Neant>true</Neant>";
                }

                string tableauDeBord = "<TableauDeBord>" +
                                            header +
                                            donneesViewAmorcage +
                                        "</TableauDeBord>";

                return _genereFileTemp(tableauDeBord, xlsFile);
            }
            #endregion

            #region Fonctions utilitaires

            /// <summary>
            /// Replaces every occurrence of the Assedic enum name in a fund list with the
            /// versementPoleEmploi label. Null or empty input is returned as is. Example:
            /// "X;Assedic" becomes "X;" followed by that label, and the constructor then splits the
            /// result on semicolons.
            /// </summary>
            public static string AdapteLibelleCaisse(string caissesDsn)
            {
                if (!string.IsNullOrEmpty(caissesDsn))
                {
                    // The Contains test only skips Replace when nothing would change, so the
                    // result is the same as calling Replace directly.
                    if (caissesDsn.Contains(TypeOrganismeEnum.Assedic.ToString()))
                    {
                        caissesDsn = caissesDsn.Replace(TypeOrganismeEnum.Assedic.ToString(), versementPoleEmploi);
                    }
                }

                return caissesDsn;
            }

            /// <summary>
            /// Any value other than PASRAUMensuelle, including values not named here, gets the
            /// transitional label.
            /// </summary>
            private string _getLibelleNaturePASRAU(NaturePASRAU naturePASRAU)
            {
                if (naturePASRAU == NaturePASRAU.PASRAUMensuelle)
                {
                    return "14 : PASRAU Mensuel";
                }
                else
                {
                    return "11 : PASRAU Transitoire";
                }
            }

            #endregion

            /// <summary>
            /// IDtificateur de la déclaration
            /// </summary>
            public Guid IdDeclarationSuivi { get; }

            /// <summary>
            /// Le reglage UI Envoi autorisé
            /// </summary>
            public bool EnvoiAutorise { get { return GetEnvoiAutorise(_statut, Nature); } }

            /// <summary>
            /// Règles autorisant la suppression d'une déclaration
            /// </summary>
            public bool SuppressionAutorisee { get { return GetSuppressionAutorisee(_statut, _autoriserArchivage, Date); } }

            /// <summary>
            /// Règles autorisant la modification d'une déclaration
            /// </summary>
            public bool ModificationAutorisee { get { return GetModificationAutorisee(_statut); } }

            /// <summary>
            /// Text alerte si "annule et remplace" n'est pas autorisée
            /// </summary>
            public string AnnuleRemplaceAutorisee { get { return GetAnnuleRemplaceAutorisee(Nature, RepriseHistorique, Initialisee); } }

            /// <summary>
            /// "Annule" n'est pas autorisée
            /// </summary>
            public string AnnuleAutorisee { get { return GetAnnuleAutorisee(Nature, RepriseHistorique, TypeDeclaration, Initialisee); } }

            /// <summary>
            /// Type UI Nouvelle ?
            /// </summary>
            public bool EstNouvelle { get { return UI_Nouvelle; } }

            /// <summary>
            /// Statut de la DSN envoyée (irréversible) ?
            /// </summary>
            public bool EstEnvoyee { get { return _statut == StatutDSN.Envoyee; } }

            /// <summary>
            /// Mirrors UI_Terminee as copied at construction or later set by SetTerminee.
            /// </summary>
            public bool EstTerminee { get { return UI_Terminee; } }

            /// <summary>
            /// Flag pour le nouvelle déclaration NN
            /// </summary>
            public void SetNouvelle(bool nouvelle)
            {
                // The stored declaration is reloaded from Nature and id. If it cannot be found,
                // the view flag is left unchanged as well, so view and stored object stay in step.
                IDSNAncetre dsn = GetDSN();
                if (dsn != null)
                {
                    // Only the object returned by GetDSN is changed; this method does not save it.
                    dsn.UI_Nouvelle = nouvelle;
                    UI_Nouvelle = nouvelle;
                }
            }

            /// <summary>
            /// Flag pour envoi NN
            /// </summary>
            public void SetEnvoyee(bool envoyee)
            {
                IDSNAncetre dsn = GetDSN();
                if (dsn != null)
                {
                    // FlagueStatut gets the new status with false as its second argument. The
                    // view's _statut is updated next, so EstEnvoyee, EnvoiAutorise,
                    // ModificationAutorisee and SuppressionAutorisee change at once.
                    dsn.FlagueStatut(envoyee ? StatutDSN.Envoyee : StatutDSN.EnCours, false);
                    _statut = envoyee ? StatutDSN.Envoyee : StatutDSN.EnCours;
                }
            }

            /// <summary>
            /// event etablie NN
            /// </summary>
            public void SetTerminee(bool terminee)
            {
                // Same pattern as SetNouvelle: nothing changes unless GetDSN finds the
                // declaration.
                IDSNAncetre dsn = GetDSN();
                if (dsn != null)
                {
                    dsn.UI_Terminee = terminee;
                    UI_Terminee = terminee;
                }
            }

            public string Label { get { return Libelle; } }

            /// <summary>
            /// These stay empty unless the declaration has the matching control date.
            /// </summary>
            public string DateDernierControlAnomalie { get; } = "";
            public string DateDernierControlAvertissement
            {
                get;
            } = "";
            /// <summary>
            /// These labels remain when the constructor does not overwrite them. That happens for
            /// non-monthly declarations, and for Echeance also for takeovers or a missing due date.
            /// </summary>
            public string Echeance { get; } = "Non concerné";

            public string CodePrevoyance { get; } = "Non concerné";

            public string CodeComplementaire { get; } = "Non concerné";

            /// <summary>
            /// Returns the dashboard text built at the end of the constructor; the null branch is
            /// only reached if _resume was never assigned.
            /// </summary>
            public string Resume
            {
                get
                {
                    if (_resume == null)
                    {
                        return null;
                    }

                    return _resume.ToString();
                }
            }

            /// <summary>
            /// Copies the common fields first, because the nature blocks below and the dashboard
            /// builders read properties set here, such as Nature, Date and EstPASRAU.
            /// </summary>
            public VueDSN(IDSNAncetre dsn, bool styleDSL, bool autoriserArchivage, IPaieMainManager mainManager)
            {
                IdDeclarationSuivi = dsn.InstanceId;
                _mainManager = mainManager;
                Date = dsn.Date;
                Nature = dsn.Nature;
                NatureLibelle = PaieUbiquisHelper.GetLabelFromEnum(Nature);
                NumeroOrdre = dsn.NumeroOrdre;
                // The display order number falls back to the order number when none is stored.
                NumeroOrdreAffichage = (dsn.NumeroOrdreAffichage != null) ? dsn.NumeroOrdreAffichage.Value : dsn.NumeroOrdre;
                TypeDeclaration = dsn.TypeDeclaration;
                TypeDeclarationLibelle = PaieUbiquisHelper.GetLabelFromEnum(TypeDeclaration);
                Version = dsn.Version;
                IdDSNPrecedente = dsn.IdDSNPrecedente;
                Libelle = dsn.Libelle;
                Initialisee = dsn.Initialisee;
                _statut = dsn.Statut;
                _autoriserArchivage = autoriserArchivage;
                Statut = PaieUbiquisHelper.GetLabelFromEnum(_statut);
                UI_Nouvelle = dsn.UI_Nouvelle;
                UI_Terminee = dsn.UI_Terminee;
                DateEnvoi = dsn.DateEnvoi;
                HeureEnvoi = dsn.HeureEnvoi;
                DateCreation = dsn.DateCreation;
                HeureCreation = dsn.HeureCreation;
                // Modification date and time are copied together and only when a date exists, so
                // both keep their defaults otherwise.
                if (dsn.DateModification != null)
                {
                    DateModification = dsn.DateModification;
                    HeureModification = dsn.HeureModification;
                }
                RegimeDeclaration = dsn.Regime;
                NombreAnomalie = dsn.NbAnomalie;
                NbAnomalieNonBloquante = dsn.NbAnomalieNonBloquante;

                if (dsn.DateDernierControl != null)
                {
                    // The format pattern has day, month, hours and minutes but no year.
                    DateDernierControlAnomalie = dsn.DateDernierControl.ToString("dd/MM - HH:mm");
                }

                // The warning count is nullable on the declaration; when it is null the view keeps
                // its default count.
                if (dsn.NbAvertissementDS != null)
                {
                    NombreAvertissement = dsn.NbAvertissementDS.Value;
                }

                if (dsn.DateDernierControlAvertissementDS != null)
                {
                    DateDernierControlAvertissement = dsn.DateDernierControlAvertissementDS.ToString("dd/MM - HH:mm");
                }

                LabelRegimeDeclaration = PaieUbiquisHelper.GetLabelFromEnum(dsn.Regime);

                // Starts true. The stoppage, contract-end and unemployment blocks reset it to
                // false and restore it only when their employee event record is found and not
                // excluded. Monthly, priming and other natures keep true.
                MensuelleOuSignalementEvenementExistant = true;

                string libelleMoisAnnee = "";

                // Both natures are read through the monthly interface. If the cast fails, the
                // month label stays empty and every monthly field keeps its default.
                if (Nature == NatureDSN.DSNMensuelle || Nature == NatureDSN.RepriseHistorique)
                {
                    IDSNMensuelle dsnM = dsn as IDSNMensuelle;
                    if (dsnM != null)
                    {
                        libelleMoisAnnee = PaieOutils.LibelleMoisAnnee(dsnM.Date);
                        NumeroFraction = dsnM.NumeroFraction;
                        NombreFractions = dsnM.NombreFractions;
                        // For version 0 the flag comes from the stored record; for later versions
                        // it is derived from the nature. Example: a RepriseHistorique nature with
                        // Version 2 gives true whatever dsnM.RepriseHistorique holds.
                        RepriseHistorique = dsn.Version == 0 ? dsnM.RepriseHistorique : Nature == NatureDSN.RepriseHistorique;
                        IdDsnReferenceReprise = dsnM.IdDSNReferenceReprise;
                        // A takeover replaces the nature label and leaves Echeance at "Non
                        // concerné". The PASRAU test below can still override the label.
                        if (RepriseHistorique)
                        {
                            NatureLibelle = LibelleNatureDsnRepriseHistorique;
                        }
                        else if (dsnM.DateEcheance != null)
                        {
                            Echeance = PaieOutils.DateCourte(dsnM.DateEcheance);
                        }
                        NbSalarie = dsnM.NbSalaries;
                        NbContrat = dsnM.NbContratTravail;
                        NbContratCDI = dsnM.NbContratCDI;
                        NbContratCDD = dsnM.NbContratCDD;
                        NbContratStagiaire = dsnM.NbContratStagiaire;
                        NbContratApprenti = dsnM.NbContratApprenti;
                        NbContratFin = dsnM.NbContratFinMois;
                        NbArretTravail = dsnM.NbArretTravailMois;
                        NbContratSuspendu = dsnM.NbSuspensionContratMois;
                        NbContratEntree = dsnM.NbEntreeMois;
                        NbBordereau = dsnM.NbBordereauxUrssaf;
                        NbVersement = dsnM.NbVersementUrssaf;
                        CodePrevoyance = dsnM.PrevoyanceCode;
                        CodeComplementaire = dsnM.RetraiteComplementaireCode;
                        // Only the main fund list goes through AdapteLibelleCaisse before
                        // splitting; the other lists are split as stored. Empty entries are
                        // dropped, so "A;;B;" gives two items, and a null list stays null.
                        string caisses = AdapteLibelleCaisse(dsnM.Caisses);
                        Caisses = caisses?.Split(new[] { ";" },
                            StringSplitOptions.RemoveEmptyEntries);
                        CaissesBordereaux = dsnM.CaissesBordereaux?.Split(new[] { ";" },
                            StringSplitOptions.RemoveEmptyEntries);
                        CaissesVersements = dsnM.CaissesVersements?.Split(new[] { ";" },
                            StringSplitOptions.RemoveEmptyEntries);
                        CaissesVersementComposants = dsnM.CaissesVersementComposants?.Split(new[] { ";" },
                            StringSplitOptions.RemoveEmptyEntries);
                        StatutPASDSN = dsnM.StatutPAS;
                        // Establishment details are set only on this monthly path; event natures
                        // fill employee details in the block further down.
                        _setInfosEtablissement(null, dsnM.IdEtablissement);
                        EstPASRAU = dsnM.EstPASRAU;
                        VersionPASRAU = dsnM.VersionPASRAU;
                        // The PASRAU label is applied last, so it wins over the takeover label set
                        // above.
                        if (EstPASRAU)
                        {
                            NatureLibelle = _getLibelleNaturePASRAU(dsnM.NaturePASRAU);
                        }
                    }
                }

                if (Nature == NatureDSN.ArretTravail || Nature == NatureDSN.RepriseArretTravail)
                {
                    MensuelleOuSignalementEvenementExistant = false;
                    var dsnAT = dsn as IDSNArretTravail;
                    if (dsnAT != null)
                    {
                        UbiDate derniereDateArrret = null;
                        // Only the first employee group and its first contract group are
                        // inspected. Any null or empty level leaves derniereDateArrret null, and
                        // the stored stoppage record's date is used instead.
                        if (dsnAT.DSNGroupesSalaries?.Count > 0)
                        {
                            if (dsnAT.DSNGroupesSalaries[0].DSNGroupesSalarieContratTravail?.Count > 0)
                            {
                                var groupeSalarieContratTravail = dsnAT.DSNGroupesSalaries[0].DSNGroupesSalarieContratTravail[0];
                                // Finds group "S21.G00.60" and then rubrique "S21.G00.60.002" by
                                // their number strings. A non-null value is parsed by
                                // DADSUDateHelper into the date used below.
                                var groupeDernierJour = groupeSalarieContratTravail?.DSNGroupes?.ToList().Find(groupe => groupe.Numero == "S21.G00.60");
                                if(groupeDernierJour != null)
                                {
                                    var rubriqueDerniereDate = groupeDernierJour.DSNRubriques.ToList().Find(rubrique => 
                                    rubrique.Numero == "S21.G00.60.002");
                                    if(rubriqueDerniereDate != null && rubriqueDerniereDate.Valeur != null)
                                    {
                                        derniereDateArrret = new UbiDate(DADSUDateHelper.StringToDateTime(rubriqueDerniereDate.Valeur));
                                    }
                                }
                            }
                        }
                        // If the stored stoppage data is missing, no stoppage field is set and the
                        // flag stays false, even when a date was read from the groups above.
                        var dataArretTravail = PaieQueriesHelper.GetSalarieArretTravailDSN(dsnAT.IdSalarieEvenementDSN, _mainManager);
                        if (dataArretTravail != null)
                        {
                            DernierJourTravaille = derniereDateArrret != null ? derniereDateArrret : dataArretTravail.DernierJourTravaille;
                            MotifArretTravail = dataArretTravail.MotifArret;
                            MotifArretTravailLibelle = PaieUbiquisHelper.GetLabelFromEnum(MotifArretTravail);
                            DateValidite = dataArretTravail.DateValidite;
                            // The accident date is kept only for the three accident or
                            // occupational-disease motives; any other motive leaves DateAccident
                            // unset.
                            if (MotifArretTravail == MotifArretTravailDSN.AccidentTrajet ||
                                MotifArretTravail == MotifArretTravailDSN.AccidentTravail ||
                                MotifArretTravail == MotifArretTravailDSN.MaladieProfessionnelle)
                            {
                                DateAccident = dataArretTravail.DateAccident;
                            }
                            DateFinPrevisionnelle = dataArretTravail.DateFinPrevisionnelle;
                            DateReprise = dataArretTravail.DateReprise;
                            MotifReprise = dataArretTravail.MotifReprise;
                            Subrogation = dataArretTravail.Subrogation;
                            DateDebutSubrogation = dataArretTravail.DateDebutSubrogation;
                            DateFinSubrogation = dataArretTravail.DateFinSubrogation;
                            MensuelleOuSignalementEvenementExistant = !dataArretTravail.Exclu;
                        }
                    }
                }
                // Contract-end data needs two lookups: the employee contract-end record, then the
                // contract it points to. The main month is set after the first lookup even if the
                // second one fails.
                if (Nature == NatureDSN.FinContrat || Nature == NatureDSN.FinContratUnique)
                {
                    MensuelleOuSignalementEvenementExistant = false;
                    var dsnRC = dsn as IDSNFinContrat;
                    if (dsnRC != null)
                    {
                        var dataRupture = PaieQueriesHelper.GetSalarieFinContratDSN(dsnRC.IdSalarieEvenementDSN, _mainManager);
                        if (dataRupture != null)
                        {
                            MoisPrincipalFCTU = dataRupture.DateMoisPrincipalDSN;
                            var salarieContratTravaildsn = PaieQueriesHelper.GetSalarieContratTravailDSN(dataRupture.IdSalarieContratTravailDSN, _mainManager);
                            if (salarieContratTravaildsn != null)
                            {
                                DernierJourTravaille = salarieContratTravaildsn.DernierJourTravaille;
                                DateFinContrat = salarieContratTravaildsn.DateRupture;
                                MotifRuptureContrat = salarieContratTravaildsn.MotifRupture;
                                // The flag follows the contract-end record's exclusion, but it is
                                // restored only when the contract record is also found.
                                MensuelleOuSignalementEvenementExistant = !dataRupture.Exclu;
                            }
                        }
                    }
                }

                // Unemployment follows the same pattern with a single lookup that gives the last
                // worked day and the exclusion.
                if (Nature == NatureDSN.Chomage)
                {
                    MensuelleOuSignalementEvenementExistant = false;
                    var dsnCSR = dsn as IDSNChomageSansRupture;
                    if (dsnCSR != null)
                    {
                        var dataCsr = PaieQueriesHelper.GetSalarieChomageSansRuptureDSN(dsnCSR.IdSalarieEvenementDSN, _mainManager);
                        if (dataCsr != null)
                        {
                            DernierJourTravaille = dataCsr.DernierJourTravaille;
                            MensuelleOuSignalementEvenementExistant = !dataCsr.Exclu;
                        }
                    }
                }

                // Declared outside the if so the employee block below can pass the event date to
                // _setInfosAmorcage.
                ISalarieAmorcageDonneesVariablesDSN dataAmorcage = null;
                if (Nature == NatureDSN.SignalAmorcage)
                {
                    var dsnAm = dsn as IDSNAmorcageDonneesVariables;
                    dataAmorcage = PaieQueriesHelper.GetSalarieAmorcageDonneesDSN(dsnAm.IdSalarieEvenementDSN, _mainManager);
                    if (dataAmorcage != null)
                    {
                        // NatureAmorcage holds the display label, not the enum value, and this
                        // label is what _setInfosAmorcage receives.
                        NatureAmorcage = PaieUbiquisHelper.GetLabelFromEnum(dataAmorcage.NatureAmorcage);
                    }
                }

                // All event natures share the signalement base that carries the employee id;
                // monthly natures never enter this block.
                if (Nature == NatureDSN.ArretTravail
                    || Nature == NatureDSN.RepriseArretTravail
                    || Nature == NatureDSN.FinContrat
                    || Nature == NatureDSN.FinContratUnique
                    || Nature == NatureDSN.Chomage
                    || Nature == NatureDSN.SignalAmorcage)
                {
                    var dsnG = dsn as IDSNSignalementAncetre;
                    if (dsnG != null)
                    {
                        // Employee details are read at the declaration date, except for stoppages,
                        // where the last worked day is used when it is known. Example: a stoppage
                        // with last worked day 28 May uses 28 May instead of its declaration date.
                        UbiDate date = Date;
                        if (Nature == NatureDSN.ArretTravail || Nature == NatureDSN.RepriseArretTravail)
                        {
                            if(DernierJourTravaille != null)
                            {
                                date = DernierJourTravaille;
                            }
                        }
                        // FinContrat and Chomage use the declaration date even when
                        // DernierJourTravaille was set above.
                        _setInfosSalarie(dsnG.IdSalarie, date);
                        if (Nature == NatureDSN.SignalAmorcage && dataAmorcage != null)
                        {
                            _setInfosAmorcage(dataAmorcage.DateEvenement,NatureAmorcage);
                        }
                    }
                }

                // Tableau de bord
                string tableauBordStyleSheet = _genereFileTempStyleSheet(FichierDSNTableauDeBordStyleSheet, DeclarationDSNBaseStrings.XslDsnMensuel);

                // Stays null for natures that have no case below, such as Aucun.
                string html = null;

                switch (Nature)
                {
                    case NatureDSN.DSNMensuelle:
                    case NatureDSN.RepriseHistorique:
                        // Monthly views get the month label, the PASRAU flag and the DSL style
                        // flag. The event views get only a compatibility flag, the status and the
                        // stylesheet file.
                        html = AddDSNViewDsnMensuel(
                            EstPASRAU,
                            libelleMoisAnnee,
                            dsn.Statut,
                            dsn.Version,
                            tableauBordStyleSheet,
                            styleDSL);
                        break;

                    case NatureDSN.ArretTravail:
                    case NatureDSN.RepriseArretTravail:
                        // The flag is true only when the stored generation version equals
                        // VersionGenerationDSN_EnCours. In _addDSNViewFinContratUnique and
                        // _addDSNViewAmorcage a false flag yields the header plus a Neant marker.
                        html = _addDSNViewArretTravail(
                            dsn.VersionGeneration == DSNRubriquesCachedManager.VersionGenerationDSN_EnCours,
                            dsn.Statut,
                            tableauBordStyleSheet);
                        break;

                    // Unemployment reuses the contract-end dashboard, while FinContratUnique has
                    // its own builder.
                    case NatureDSN.FinContrat:
                    case NatureDSN.Chomage:
                        html = _addDSNViewFinContrat(
                            dsn.VersionGeneration == DSNRubriquesCachedManager.VersionGenerationDSN_EnCours,
                            dsn.Statut,
                            tableauBordStyleSheet);
                        break;

                    case NatureDSN.FinContratUnique:
                        html = _addDSNViewFinContratUnique(
                            dsn.VersionGeneration == DSNRubriquesCachedManager.VersionGenerationDSN_EnCours,
                            dsn.Statut,
                            tableauBordStyleSheet);
                        break;

                    case NatureDSN.SignalAmorcage:
                        html = _addDSNViewAmorcage(
                            dsn.VersionGeneration == DSNRubriquesCachedManager.VersionGenerationDSN_EnCours,
                            dsn.Statut,
                            tableauBordStyleSheet);
                        break;
                        
                }

                // StringBuilder.Append(null) appends nothing, so for natures without a dashboard
                // Resume returns an empty string rather than null.
                _resume = new StringBuilder();
                _resume.Append(html);
            }

            /// <summary>
            /// Reloads the declaration by IdDeclarationSuivi through the manager method that
            /// matches Nature. Aucun and any unlisted nature give null, which makes the Set methods
            /// do nothing.
            /// </summary>
            public IDSNAncetre GetDSN()
            {
                IDSNAncetre dsn = null;
                switch (Nature)
                {
                    case NatureDSN.DSNMensuelle:
                    case NatureDSN.RepriseHistorique:
                        dsn = _mainManager.DeclarationDSNManager.GetDSNMensuelleByPK(IdDeclarationSuivi);
                        break;

                    case NatureDSN.ArretTravail:
                    case NatureDSN.RepriseArretTravail:
                        dsn = _mainManager.DeclarationDSNManager.GetDSNArretTravailByPK(IdDeclarationSuivi);
                        break;

                    case NatureDSN.FinContrat:
                    case NatureDSN.FinContratUnique:
                        dsn = _mainManager.DeclarationDSNManager.GetDSNFinContratByPK(IdDeclarationSuivi);
                        break;

                    case NatureDSN.Chomage:
                        dsn = _mainManager.DeclarationDSNManager.GetDSNChomageSansRuptureByPK(IdDeclarationSuivi);
                        break;

                    case NatureDSN.SignalAmorcage:
                        dsn = _mainManager.DeclarationDSNManager.GetDSNAmorcageDonneesVariablesByPK(IdDeclarationSuivi);
                        break;
                    case NatureDSN.Aucun:
                        break;
                    default:
                        return null;
                }

                return dsn;
            }

            /// <summary>
            /// Sending is allowed only while the status is EnCours.
            /// </summary>
            public static bool GetEnvoiAutorise(StatutDSN statut, NatureDSN nature)
            {
                bool envoiAutorise = statut == StatutDSN.EnCours;

                return envoiAutorise;
            }

            /// <summary>
            /// Deletion is allowed when DeclarationsHelper rules the declaration must be archived,
            /// based on whether it was sent, the archiving setting and its date. It is also allowed
            /// whenever the status is still EnCours. Example: a sent declaration can only be
            /// deleted through the archiving rule.
            /// </summary>
            public static bool GetSuppressionAutorisee(StatutDSN statut, bool autoriserArchivage, UbiDate dateDeclaration)
            {
                if (DeclarationsHelper.GetDeclarationAArchiver(statut == StatutDSN.Envoyee, autoriserArchivage, dateDeclaration))
                {
                    return true;
                }

                return statut == StatutDSN.EnCours;
            }

            /// <summary>
            /// Same rule as sending: a declaration can be edited only while EnCours.
            /// </summary>
            public static bool GetModificationAutorisee(StatutDSN statut)
            {
                bool modificationAutorisee = statut == StatutDSN.EnCours;

                return modificationAutorisee;
            }

            /// <summary>
            /// Returns the first blocking reason, or null when replacement is allowed. The checks
            /// run in the order priming, takeover, not generated, so a non-generated priming
            /// declaration shows the priming message.
            /// </summary>
            public static string GetAnnuleRemplaceAutorisee(NatureDSN nature, bool repriseHistorique, bool initialisee)
            {
                if (nature == NatureDSN.SignalAmorcage)
                {
                    return "Une annule et remplace de déclaration de type \"Amorçage des données variables\" n'est pas autorisée.";
                }
                if (repriseHistorique)
                {
                    return "Une déclaration de type \"Annule et remplace\" n'est pas autorisée pour cette déclaration de reprise d'historique.";
                }
                if (!initialisee)
                {
                    return "La déclaration n'est pas générée.";
                }

                return null;
            }

            /// <summary>
            /// Null means cancellation is allowed. Takeover is tested through both the flag and the
            /// nature, and Aucun, monthly and stoppage natures are refused. Only Normale or
            /// annul-and-replace types pass, and the declaration must be generated. Example: a
            /// non-generated Normale FinContrat gets "La déclaration n'est pas générée."
            /// </summary>
            public static string GetAnnuleAutorisee(NatureDSN nature, bool repriseHistorique, TypeDeclarationDSN typeDeclaration, bool initialisee)
            {
                if (repriseHistorique || nature == NatureDSN.RepriseHistorique)
                {
                    return "Une déclaration de type \"Annule\" n'est pas autorisée pour cette déclaration de reprise d'historique.";
                }

                if (nature == NatureDSN.Aucun
                    || nature == NatureDSN.DSNMensuelle
                    || nature == NatureDSN.ArretTravail
                    || nature == NatureDSN.RepriseArretTravail)
                {
                    return "Une déclaration de type \"Annule\" n'est pas autorisée pour cette nature.";
                }

                if (typeDeclaration != TypeDeclarationDSN.Normale && !DSNPaieHelper.DSNEstTypeAnnuleRemplace(typeDeclaration))
                {
                    return "Une déclaration de type \"Annule\" ne peut remplacer qu’une déclaration \"Normale\", \"Annule et remplace\" ou \"Annule et remplace Néant\".";
                }

                if (!initialisee)
                {
                    return "La déclaration n'est pas générée.";
                }

                return null;
            }
        }

        public partial class VueVersementOpsDSN
        {
            #region Variables privées

            private readonly IPaieMainManager mainManager;

            /// <summary>
            /// Specifications keyed by version and filled on demand by GetCahierTechniqueByVersion;
            /// the dictionary must exist before that method is called.
            /// </summary>
            private Dictionary<VersionDSN_Cahier, DSNCahierTechnique> cacheListeCahiersTechniques { get; set; }

            private Dictionary<Guid, IEtablissement> cacheListeEtablissements { get; set; }

            private Dictionary<Guid, IDSNMensuelle> cacheListeDSNMensuelles { get; set; }

            #endregion

            #region Propriétés

            public Guid IdDsnOrigine { get; set; }

            public long NumeroDeclaration { get; set; }

            public int Fraction { get; set; }

            public TypeOrganismeEnum TypeOrganisme { get; set; }

            /// <summary>
            /// Shows Assedic as the versementPoleEmploi label, matching what AdapteLibelleCaisse
            /// does for fund lists; every other type shows its enum name.
            /// </summary>
            public string TypeOrganismeUI
            {
                get
                {
                    if (TypeOrganisme == TypeOrganismeEnum.Assedic)
                        return versementPoleEmploi;
                    else
                        return TypeOrganisme.ToString();
                }
            }

            public PeriodiciteEnum Periodicite { get; set; }

            public string CodePopulation { get; set; }

            public string TypePopulation { get; set; }

            public string CodeDelegataireGestion { get; set; }

            public string IdOps { get; set; }

            public string ReferenceContrat { get; set; }

            public string IntituleContrat { get; set; }

            public string EntiteAffectation { get; set; }

            public UbiDate PeriodeDeclarationDSN { get; set; }

            public UbiDate DebutPeriodeRattachement { get; set; }

            public UbiDate FinPeriodeRattachement { get; set; }

            public decimal MontantVersement { get; set; }

            public bool MontantVersementIsCumul { get; set; }

            public decimal Montant { get; set; }

            public decimal MontantCotisationEtablissement { get; set; }

            public UbiDate EcheancePaiement { get; set; }

            public Guid IdEtablissementPayeur { get; set; }

            public string EtablissementPayeur { get; set; }

            public Guid IdEtablissementDeclare { get; set; }

            public string EtablissementDeclare { get; set; }

            public Guid? IdSalarie { get; set; }

            public string CodeSalarie { get; set; }

            public string NomSalarie { get; set; }

            public string PrenomSalarie { get; set; }

            public string ListeDSNPaiement { get; set; }

            public string LibelleOrganisme { get; set; }

            public Guid? IdDSNGroupeAncetreOrigine { get; set; }
            public string CodeCotisation { get; set; }
            public string LibelleCotisation { get; set; }
            public Guid? IdCotisationEtablissementDSN { get; set; }
            public Guid? IdEtablissementDeclarant { get; set; }
            public string EtablissementDeclarant { get; set; }
            #endregion
            #region Destructeur GL

            ~VueVersementOpsDSN()
            {
            }

            #endregion

            #region methodes privées 

            /// <summary>
            /// Méthode permettant de générer l'affichage du résultat dans la liste
            /// Liste ordonnancée par Numet, Fraction
            /// </summary>
            private string ListeDSNPaiementFormatEditable(IVersementOpsDSN versementOpsDSN, IPaieMainManager mainManager)
            {
                // Builds one line per linked monthly declaration as "order | fraction/total |
                // type", sorted by order number and then fraction. Returns an empty string when
                // either argument is null.
                if (versementOpsDSN == null || mainManager == null)
                {
                    return string.Empty;
                }

                IDSNMensuelle dsnMensuelle = null;

                // Récupérer les DSNMensuelles dans les associations

                var associationsVersementOPSDSN = versementOpsDSN.AssociationsVersementOpsDSN;
                // Each association's declaration is reloaded as a monthly one. Associations with
                // no declaration, or whose id does not resolve to a monthly declaration, are
                // skipped; duplicates are kept.
                List<IDSNMensuelle> listeDSNMensuelles = new List<IDSNMensuelle>();
                foreach (var associationOPSDSN in associationsVersementOPSDSN)
                {
                    var dsn = associationOPSDSN.DSNAncetre;
                    if (dsn != null)
                    {
                        dsnMensuelle = PaieQueriesHelper.GetDSNMensuelle(dsn.InstanceId, mainManager);
                        if (dsnMensuelle != null)
                        {
                            listeDSNMensuelles.Add(dsnMensuelle);
                        }
                    }
                }

                // Ordonancer la liste

                listeDSNMensuelles.Sort(delegate (IDSNMensuelle dsnMensuelle1, IDSNMensuelle dsnMensuelle2)
                {
                    // Example: two declarations with order 12 and fractions 2 and 1 put fraction 1
                    // first, while order 11 comes before 12 whatever the fractions.
                    int compare = dsnMensuelle1.NumeroOrdre.CompareTo(dsnMensuelle2.NumeroOrdre);

                    if (compare != 0)
                    {
                        return compare;
                    }

                    return dsnMensuelle1.NumeroFraction.CompareTo(dsnMensuelle2.NumeroFraction);

                });

                // Afficher le libelle de chaque DSN

                StringBuilder sb = new StringBuilder();

                foreach (var dsnm in listeDSNMensuelles)
                {
                    TypeDeclarationDSN typeDeclaration = dsnm.TypeDeclaration;

                    // A type not listed below keeps an empty label, so its line ends with "| ".
                    string typeDecl = string.Empty;
                    if (typeDeclaration == TypeDeclarationDSN.Normale)
                    {
                        typeDecl = "Normal";
                    }
                    else if (typeDeclaration == TypeDeclarationDSN.Neant)
                    {
                        typeDecl = "Neant";
                    }
                    else if (typeDeclaration == TypeDeclarationDSN.AnnuleRemplace)
                    {
                        typeDecl = "A/R";
                    }
                    else if (typeDeclaration == TypeDeclarationDSN.Annule)
                    {
                        typeDecl = "Annule";
                    }
                    else if (typeDeclaration == TypeDeclarationDSN.AnnuleRemplaceNeant)
                    {
                        typeDecl = "A/R Néant";
                    }

                    string numFrac = string.Format("{0}/{1}", dsnm.NumeroFraction, dsnm.NombreFractions);

                    // Example: order 12, fraction 1 of 2, type AnnuleRemplace gives "12 | 1/2 |
                    // A/R". AppendLine adds a newline after every line, the last one included.
                    sb.AppendLine(string.Format("{0} | {1} | {2}", dsnm.NumeroOrdre, numFrac, typeDecl));
                }

                return sb.ToString();
            }

            // Charge et met en cache en mémoire le CT de la version demandée
            private DSNCahierTechnique GetCahierTechniqueByVersion(VersionDSN_Cahier versionCahierTechnique)
            {
                // Loads a specification once per version. On a miss it builds it, reads the XMLs
                // for every nature and stores it; later calls return the cached instance.
                DSNCahierTechnique cahier = null;

                if (cacheListeCahiersTechniques.ContainsKey(versionCahierTechnique))
                {
                    cacheListeCahiersTechniques.TryGetValue(versionCahierTechnique, out cahier);
                }
                else
                {
                    cahier = new DSNCahierTechnique(versionCahierTechnique);
                    cahier.LectureXMLs(null, NatureDSN_Cahier.All);
                    // Add is only reached after ContainsKey returned false, so within one call it
                    // does not hit an existing key.
                    cacheListeCahiersTechniques.Add(versionCahierTechnique, cahier);
                }
                return cahier;
            }
            #endregion
        }

        #endregion
    }

    #endregion
}
