/*
 * Shows DSN payment data in a Janus grid inside a modal form, filtered by the periodicities
 * checked in a combo box and laid out according to the payment type and a "show detail" checkbox.
 * The constructor fills the combo from an enum and builds a first grid. OnLoad then checks the
 * periodicities listed in the settings. Every change to the combo or the checkbox calls
 * CreateGrilles, which clears the grid, adds the columns common to all layouts and sets a
 * row-level data source. It then hands off to one of two builders chosen by TypeVersement, which
 * add type-specific columns and groupings or switch to summary rows. The set of selected
 * periodicity ids is the state shared between the combo handler and every grid rebuild.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSN;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Report.ReportHelpers.DeclarationDSN;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    /// Read-only payment report form: the only interactions are the periodicity filter, the detail
    /// toggle and the grid's own export, column choice and filter actions.
    /// </summary>
    internal class DSNRapportVersements : PaieFicheModale
    {
        #region Attributes
        /// <summary>
        /// Source of TypeVersement, which drives the title, the layout switch and the summary
        /// query, and of Periodicites, which sets the initial combo selection.
        /// </summary>
        private readonly ParametresVersements parametresVersementsLocal;
        /// <summary>
        /// The empty list created here is replaced by the constructor argument; because the field
        /// is readonly, only a constructor can do that.
        /// </summary>
        private readonly ListeVueVersementOpsDSN listeVersementsLocal = new ListeVueVersementOpsDSN();
        /// <summary>
        /// Starts empty, and every data source filters on it with Contains, so any grid built
        /// before CbPeriodicite_CheckedValuesChanged fills it shows no rows.
        /// </summary>
        private List<int> idPeriodiciteSelectionnes = new List<int>();

        #endregion Attributes
        #region constructor

        public DSNRapportVersements() : this(null, null, null)
        {
        }

        /// <summary>
        /// Sizes and titles the form, keeps the settings and rows, then sets up the combo items and
        /// builds the first grid from the current checkbox state.
        /// </summary>
        public DSNRapportVersements(PaieForm owner, ParametresVersements parametresVersements, ListeVueVersementOpsDSN listeVersements)
            : base(PaieFiche.TypeFiche.Fermer, owner)
        {
            InitializeComponent();

            Height = CstDesign.InnerFormHeight;
            Width = CstDesign.InnerFormWidth;

            Title = "Préparation des versements";

            // The same TypeVersement string later picks the branch in CreateGrilles' switch, so it
            // must match one of the case labels exactly for type-specific columns to appear.
            Titre = parametresVersements.TypeVersement;


            this.parametresVersementsLocal = parametresVersements;
            this.listeVersementsLocal = listeVersements;

            // The combo gets its items before the grid is built, but nothing is checked yet, so
            // this first grid is empty until OnLoad applies the saved periodicities.
            InitialiseCbPeriodicite();
            CreateGrilles(this.paieCheckBoxDetail.Checked);
        }
        #endregion constructor


        /// <summary>
        /// Adds the extra columns and groupings for every payment type except complementary
        /// organisms. The parameters are ref so that CreateGrilles afterwards holds the columns
        /// actually added, notably colMontant. With detail, rows stay per employee and contribution
        /// and are nested under four groupings, or five for the CAMIEG-CNIEG/CRPCEN types. Without
        /// detail, the data source becomes summary rows and no grouping is added.
        /// </summary>
        private void CreateGrilleVersementAutreQueOC(
            ref GridEXColumn colPeriodeDeclarationDSN, ref GridEXColumn colEtablissementDeclare, ref GridEXColumn colFraction,
            ref GridEXColumn colTypeOrganisme, ref GridEXColumn colLibelleOrganisme, ref GridEXColumn colIdOPS, ref GridEXColumn colCodeSalarie,
            ref GridEXColumn colNomSalarie, ref GridEXColumn colPrenomSalarie, ref GridEXColumn colCodeCotisation, ref GridEXColumn colLibelleCotisation,
            ref GridEXColumn colEtablissementPayeur, ref GridEXColumn colPeriodicite, ref GridEXColumn colEcheancePaiement,
            ref GridEXColumn colMontant, ref GridEXColumn colDebutPeriodeRattachement, ref GridEXColumn colFinPeriodeRattachement, ref GridEXColumn colListeDSNPaiement,
            ref GridEXColumn colNumeroDeclaration,
            ref GridEXGroup groupePeriodeDeclarationDSN, ref GridEXGroup groupeEtablissementDeclare, ref GridEXGroup groupeIdOps,
            ref GridEXGroup groupeEntiteAffectation, ref GridEXGroup groupeTypeOrganisme,
            bool isAfficheDetailLocal
        )
        {
            if (isAfficheDetailLocal)
            {
                colCodeSalarie = this.Liste.ColumnAdd(new InfoColonne("CodeSalarie", "Code salarié", null, 120));
                colNomSalarie = this.Liste.ColumnAdd(new InfoColonne("NomSalarie", "Nom salarié", null, 120));
                colPrenomSalarie = this.Liste.ColumnAdd(new InfoColonne("PrenomSalarie", "Prénom salarié", null, 120));
                colCodeCotisation = this.Liste.ColumnAdd(new InfoColonne("CodeCotisation", "Code Cotisation", null, 80));
                colLibelleCotisation = this.Liste.ColumnAdd(new InfoColonne("LibelleCotisation", "Libellé Cotisation", null, 160));
                colEtablissementPayeur = this.Liste.ColumnAdd(new InfoColonne("EtablissementPayeur", "Etablissement payeur", null, 120));
                colPeriodicite = this.Liste.ColumnAdd(new InfoColonne("Periodicite", "Périodicité", null, 80));
                colEcheancePaiement = this.Liste.ColumnAdd(new InfoColonne("EcheancePaiement", "Déclaration versements", null, 124));
                colMontant = this.Liste.ColumnAdd(new InfoColonne("Montant", "Montant", null, 80));
                colDebutPeriodeRattachement = this.Liste.ColumnAdd(new InfoColonne("DebutPeriodeRattachement", "Début rattachement", null, 120, false));
                colFinPeriodeRattachement = this.Liste.ColumnAdd(new InfoColonne("FinPeriodeRattachement", "Fin rattachement", null, 120, false));
                colListeDSNPaiement = this.Liste.ColumnAdd(new InfoColonne("ListeDSNPaiement", "DSN de paiement (Ordre | Fraction | Type)", null, 150, false));
                colNumeroDeclaration = this.Liste.ColumnAdd(new InfoColonne("NumeroDeclaration", "N° Déclaration", null, 120, false));
                // The order of Groups.Add sets the nesting: declaration period outermost, then
                // establishment, organism type and IdOps innermost.
                this.Liste.RootTable.Groups.Add(groupePeriodeDeclarationDSN);
                this.Liste.RootTable.Groups.Add(groupeEtablissementDeclare);
                this.Liste.RootTable.Groups.Add(groupeTypeOrganisme);
                this.Liste.RootTable.Groups.Add(groupeIdOps);
                // Uses the same helper test CreateGrilles applied before adding the Entité
                // affectation column, so this group is only added when its column is in the grid.
                if (DSNListeHelper.EstTypeVersementCamiegCniegCrpcen(parametresVersementsLocal.TypeVersement))
                    this.Liste.RootTable.Groups.Add(groupeEntiteAffectation);
            }
            else
            {
                // Replaces the row-level source set in CreateGrilles with the summary rows for
                // this payment type, still restricted to the checked periodicities through the
                // same int comparison.
                Liste.DataSource = listeVersementsLocal
                    .GetVersementSansDetail(parametresVersementsLocal.TypeVersement)
                    .Where(v => idPeriodiciteSelectionnes.Contains((int)v.Periodicite))
                    .ToList();
                // In the summary view only payment-level columns follow the common ones; employee
                // and contribution columns are not added.
                colEtablissementPayeur = this.Liste.ColumnAdd(new InfoColonne("EtablissementPayeur", "Etablissement payeur", null, 120));
                colPeriodicite = this.Liste.ColumnAdd(new InfoColonne("Periodicite", "Périodicité", null, 80));
                colEcheancePaiement = this.Liste.ColumnAdd(new InfoColonne("EcheancePaiement", "Déclaration versements", null, 124));
                colMontant = this.Liste.ColumnAdd(new InfoColonne("Montant", "Montant", null, 80));
                colListeDSNPaiement = this.Liste.ColumnAdd(new InfoColonne("ListeDSNPaiement", "DSN de paiement (Ordre | Fraction | Type)", null, 150, false));
                colNumeroDeclaration = this.Liste.ColumnAdd(new InfoColonne("NumeroDeclaration", "N° déclaration", null, 120, false));
            }
        }

        /// <summary>
        /// Builds the layout for the "Organismes complémentaires" type. With detail, it adds
        /// contract, delegate and population columns and nests rows under period, establishment,
        /// organism type, IdOps and contract reference. Without detail, it switches to summary rows
        /// grouped by period then IdOps, and sets the detail-only column references to null.
        /// </summary>
        private void CreateGrilleVersementOC(
            ref GridEXColumn colPeriodeDeclarationDSN, ref GridEXColumn colEtablissementDeclare, ref GridEXColumn colFraction,
            ref GridEXColumn colTypeOrganisme, ref GridEXColumn colLibelleOrganisme,
            ref GridEXColumn colReferenceContrat, ref GridEXColumn colIntituleContrat, ref GridEXColumn colCodeDelegataireGestion,
            ref GridEXColumn colCodePopulation, ref GridEXColumn colTypePopulation, ref GridEXColumn colEntiteAffectation,
            ref GridEXColumn colIdOPS, ref GridEXColumn colCodeSalarie, ref GridEXColumn colNomSalarie,
            ref GridEXColumn colPrenomSalarie, ref GridEXColumn colCodeCotisation,
            ref GridEXColumn colLibelleCotisation, ref GridEXColumn colEtablissementPayeur, ref GridEXColumn colPeriodicite,
            ref GridEXColumn colEcheancePaiement, ref GridEXColumn colMontant, ref GridEXColumn colDebutPeriodeRattachement,
            ref GridEXColumn colFinPeriodeRattachement, ref GridEXColumn colListeDSNPaiement, ref GridEXColumn colNumeroDeclaration,
            ref GridEXColumn colEtablissementDeclarant,
            ref GridEXGroup groupePeriodeDeclarationDSN, ref GridEXGroup groupeEtablissementDeclare, ref GridEXGroup groupeIdOps,
            ref GridEXGroup groupeTypeOrganisme, bool isAfficheDetailLocal
        )
        {
            if (isAfficheDetailLocal)
            {
                colEtablissementDeclarant = this.Liste.ColumnAdd(new InfoColonne("EtablissementDeclarant", "Etablissement déclarant", null, 120, false));
                colReferenceContrat = this.Liste.ColumnAdd(new InfoColonne("ReferenceContrat", "Référence contrat", null, 80));
                colIntituleContrat = this.Liste.ColumnAdd(new InfoColonne("IntituleContrat", "Intitulé contrat", null, 80));
                colCodeDelegataireGestion = this.Liste.ColumnAdd(new InfoColonne("CodeDelegataireGestion", "Code délégataire gestion", null, 120, false));
                colCodePopulation = this.Liste.ColumnAdd(new InfoColonne("CodePopulation", "Code population", null, 120, false));
                colTypePopulation = this.Liste.ColumnAdd(new InfoColonne("TypePopulation", "Type population", null, 120, false));
                colEntiteAffectation = this.Liste.ColumnAdd(new InfoColonne("EntiteAffectation", "Entité affectation", null, 120, false));
                colCodeSalarie = this.Liste.ColumnAdd(new InfoColonne("CodeSalarie", "Code salarié", null, 120));
                colNomSalarie = this.Liste.ColumnAdd(new InfoColonne("NomSalarie", "Nom salarié", null, 120));
                colPrenomSalarie = this.Liste.ColumnAdd(new InfoColonne("PrenomSalarie", "Prénom salarié", null, 120));
                colCodeCotisation = this.Liste.ColumnAdd(new InfoColonne("CodeCotisation", "Code Cotisation", null, 80));
                colLibelleCotisation = this.Liste.ColumnAdd(new InfoColonne("LibelleCotisation", "Libellé Cotisation", null, 160));
                colEtablissementPayeur = this.Liste.ColumnAdd(new InfoColonne("EtablissementPayeur", "Etablissement payeur", null, 120));
                colPeriodicite = this.Liste.ColumnAdd(new InfoColonne("Periodicite", "Périodicité", null, 80));
                colEcheancePaiement = this.Liste.ColumnAdd(new InfoColonne("EcheancePaiement", "Déclaration versements", null, 124));
                colMontant = this.Liste.ColumnAdd(new InfoColonne("Montant", "Montant", null, 80));
                colDebutPeriodeRattachement = this.Liste.ColumnAdd(new InfoColonne("DebutPeriodeRattachement", "Début rattachement", null, 120, false));
                colFinPeriodeRattachement = this.Liste.ColumnAdd(new InfoColonne("FinPeriodeRattachement", "Fin rattachement", null, 120, false));
                colListeDSNPaiement = this.Liste.ColumnAdd(new InfoColonne("ListeDSNPaiement", "DSN de paiement (Ordre | Fraction | Type)", null, 150, false));
                colNumeroDeclaration = this.Liste.ColumnAdd(new InfoColonne("NumeroDeclaration", "N° déclaration", null, 120, false));
                // "MMMM yyyy" shows the period as a full month name followed by a four-digit year.
                colPeriodeDeclarationDSN.FormatString = colPeriodeDeclarationDSN.FormatString = "MMMM yyyy";

                this.Liste.RootTable.Groups.Add(groupePeriodeDeclarationDSN);
                this.Liste.RootTable.Groups.Add(groupeEtablissementDeclare);
                this.Liste.RootTable.Groups.Add(groupeTypeOrganisme);
                this.Liste.RootTable.Groups.Add(groupeIdOps);
                // Built here rather than in CreateGrilles because its column exists only after the
                // ColumnAdd above; added last, it becomes the innermost grouping.
                var colReferenceContratGroup = new GridEXGroup(colReferenceContrat)
                {
                    GroupPrefix = "",
                    HeaderCaption = "Référence Contrat"
                };
                this.Liste.RootTable.Groups.Add(colReferenceContratGroup);
            }
            else
            {
                // Same summary source as in the non-OC builder: rows come from
                // GetVersementSansDetail for the current type, filtered by the checked periodicity
                // ids.
                Liste.DataSource = listeVersementsLocal
                    .GetVersementSansDetail(parametresVersementsLocal.TypeVersement)
                    .Where(v => idPeriodiciteSelectionnes.Contains((int)v.Periodicite))
                    .ToList();
                colEtablissementPayeur = this.Liste.ColumnAdd(new InfoColonne("EtablissementPayeur", "Etablissement payeur", null, 120));
                colPeriodicite = this.Liste.ColumnAdd(new InfoColonne("Periodicite", "Périodicité", null, 80));
                colEcheancePaiement = this.Liste.ColumnAdd(new InfoColonne("EcheancePaiement", "Déclaration versements", null, 124));
                colMontant = this.Liste.ColumnAdd(new InfoColonne("Montant", "Montant", null, 80));
                colListeDSNPaiement = this.Liste.ColumnAdd(new InfoColonne("ListeDSNPaiement", "DSN de paiement (Ordre | Fraction | Type)", null, 150, false));
                colNumeroDeclaration = this.Liste.ColumnAdd(new InfoColonne("NumeroDeclaration", "N° déclaration", null, 120, false));

                // These columns were not added in the summary view, so the caller's locals are set
                // to null instead of keeping the unattached placeholders they held.
                colEtablissementDeclarant = null;
                colReferenceContrat = null;
                colIntituleContrat = null;
                colCodeDelegataireGestion = null;
                colCodePopulation = null;
                colTypePopulation = null;
                colEntiteAffectation = null;
                colCodeSalarie = null;
                colNomSalarie = null;
                colPrenomSalarie = null;
                colCodeCotisation = null;
                colLibelleCotisation = null;
                colDebutPeriodeRattachement = null;
                colFinPeriodeRattachement = null;

                // The summary grid is grouped only by declaration period and IdOps; establishment
                // and organism type stay plain columns.
                this.Liste.RootTable.Groups.Add(groupePeriodeDeclarationDSN);
                this.Liste.RootTable.Groups.Add(groupeIdOps);
            }
        }

        /// <summary>
        /// Toggling detail rebuilds the whole grid, including its data source, rather than showing
        /// or hiding columns.
        /// </summary>
        private void paieCheckBoxDetail_CheckedChanged(object sender, EventArgs e)
        {
            CreateGrilles(this.paieCheckBoxDetail.Checked);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after the constructor has built the initial empty grid, and only now are the
            // periodicities from the settings checked.
            InitialiseStatutsCbPeriodicite();
        }

        /// <summary>
        /// Recomputes the selected periodicity ids from the combo and rebuilds the grid with them.
        /// </summary>
        private void CbPeriodicite_CheckedValuesChanged(object sender, EventArgs e)
        {           
            // Cleared first so the list always reflects the current checks only; with nothing
            // checked it stays empty and the rebuilt grid has no rows.
            idPeriodiciteSelectionnes.Clear();
            if (this.CbPeriodicite != null && CbPeriodicite.CheckedItems != null && CbPeriodicite.CheckedItems.Length > 0)
            {                
                foreach (UbiEnumDataSourceItem item in CbPeriodicite.CheckedItems)
                {
                    // Null entries can reach here because InitialiseStatutsCbPeriodicite may
                    // assign an array with unfilled trailing slots.
                    if (item != null)                    
                        idPeriodiciteSelectionnes.Add((int)item.Value);                    
                }            
            }
            CreateGrilles(this.paieCheckBoxDetail.Checked);
        }

        #region Methods
        /// <summary>
        /// Rebuilds the grid from scratch. It clears the old layout, sets the row-level data source
        /// filtered by periodicity and adds the columns shared by every layout. It then builds the
        /// candidate groupings and lets the builder matching TypeVersement add the remaining
        /// columns and choose the groupings. It ends by aligning the amount column, selecting the
        /// first row and formatting the date columns.
        /// </summary>
        private void CreateGrilles(bool isAfficheDetaill)
        {
            // Without this, every rebuild triggered by the combo or the checkbox would add another
            // set of columns and groupings on top of the previous ones.
            ClearGrilles();
            // Overrides the AutoFit = true set in InitializeComponent, so columns keep the widths
            // given to ColumnAdd.
            Liste.AutoFit = false;


            Liste.CellSelectionMode = CellSelectionMode.SingleCell;
            // Enables only Excel export, column choice and filtering on this grid.
            Liste.Actions = PaieGrille.PaieAction.ExportExcel | PaieGrille.PaieAction.ChoixColonnes | PaieGrille.PaieAction.Filtre;


            // Placeholders that each ColumnAdd replaces with the real grid column. Any that no
            // ColumnAdd replaces stays a detached object, such as colEntiteAffectation for types
            // outside CAMIEG-CNIEG/CRPCEN.
            GridEXColumn colPeriodeDeclarationDSN = new GridEXColumn();
            GridEXColumn colEtablissementDeclare = new GridEXColumn();
            GridEXColumn colFraction = new GridEXColumn();
            GridEXColumn colTypeOrganisme = new GridEXColumn();
            GridEXColumn colLibelleOrganisme = new GridEXColumn();
            GridEXColumn colIdOPS = new GridEXColumn();
            GridEXColumn colCodeSalarie = new GridEXColumn();
            GridEXColumn colNomSalarie = new GridEXColumn();
            GridEXColumn colPrenomSalarie = new GridEXColumn();
            GridEXColumn colCodeCotisation = new GridEXColumn();
            GridEXColumn colLibelleCotisation = new GridEXColumn();
            GridEXColumn colEtablissementPayeur = new GridEXColumn();
            GridEXColumn colPeriodicite = new GridEXColumn();
            GridEXColumn colEcheancePaiement = new GridEXColumn();
            GridEXColumn colMontant = new GridEXColumn();
            GridEXColumn colDebutPeriodeRattachement = new GridEXColumn();
            GridEXColumn colFinPeriodeRattachement = new GridEXColumn();
            GridEXColumn colListeDSNPaiement = new GridEXColumn();
            GridEXColumn colNumeroDeclaration = new GridEXColumn();
            GridEXColumn colEntiteAffectation = new GridEXColumn();
            GridEXColumn colEtablissementDeclarant = new GridEXColumn();
            GridEXColumn colReferenceContrat = new GridEXColumn();
            GridEXColumn colIntituleContrat = new GridEXColumn();
            GridEXColumn colCodeDelegataireGestion = new GridEXColumn();
            GridEXColumn colCodePopulation = new GridEXColumn();
            GridEXColumn colTypePopulation = new GridEXColumn();


            //Datasource pour la grille
            Liste.DataSource = listeVersementsLocal
                                .Where(v => idPeriodiciteSelectionnes.Contains((int)v.Periodicite))
                                .ToList();

            // These six columns come first in every layout, and the groupings built below depend
            // on them.
            colPeriodeDeclarationDSN = Liste.ColumnAdd(new InfoColonne("PeriodeDeclarationDSN", "Déclaration cotisations", null, 124));
            colEtablissementDeclare = Liste.ColumnAdd("EtablissementDeclare", "Etablissement déclaré", 120);
            colFraction = Liste.ColumnAdd(new InfoColonne("Fraction", "Fraction", null, 80));
            colTypeOrganisme = Liste.ColumnAdd(new InfoColonne("TypeOrganismeUI", "Type organisme", null, 80));
            colLibelleOrganisme = Liste.ColumnAdd(new InfoColonne("LibelleOrganisme", "Libellé organisme", null, 120));
            colIdOPS = Liste.ColumnAdd(new InfoColonne("IdOPS", "ID OPS", null, 80));
            // The Entité affectation column is added only when the helper accepts the payment
            // type; otherwise colEntiteAffectation stays a placeholder and the group built on it
            // is never added.
            if (DSNListeHelper.EstTypeVersementCamiegCniegCrpcen(parametresVersementsLocal.TypeVersement))
                colEntiteAffectation = Liste.ColumnAdd(new InfoColonne("EntiteAffectation", "Entité affectation", null, 80));


            Liste.RowPositionFromPoint(0, 0);

            // Shows the declaration period as month name and year; FormatColonnesDates applies the
            // same format again after the branches run.
            colPeriodeDeclarationDSN.FormatString = "MMMM yyyy";

            // Tri par défaut
            var GroupPeriodDeclarationDSN = new GridEXGroup(colPeriodeDeclarationDSN)
            {
                GroupPrefix = "",
                HeaderCaption = "Déclaration cotisations",
                 SortOrder = Janus.Windows.GridEX.SortOrder.Descending
            };

            // All candidate groups are built here for both layouts, and each builder decides which
            // ones to add to the grid. The period group above sorts descending, so the latest
            // declaration period comes first.
            var GroupEtablissementDeclare = new GridEXGroup(colEtablissementDeclare)
            {
                GroupPrefix = "",
                HeaderCaption = "Etablissement déclaré"
            };
            var GroupTypeOrganisme = new GridEXGroup(colTypeOrganisme)
            {
                GroupPrefix = "",
                HeaderCaption = "Type organisme"
            };
            var GroupIdOps = new GridEXGroup(colIdOPS)
            {
                GroupPrefix = "",
                HeaderCaption = "Id OPS"
            };
            // Built from whatever colEntiteAffectation holds at this point; only the non-OC detail
            // layout adds it, and only under the same helper test.
            var GroupEntiteAffectation = new GridEXGroup(colEntiteAffectation)
            {
                GroupPrefix = "",
                HeaderCaption = "Entité affectation"
            };
                                     
            
            // Fourteen labels share the non-OC builder and "Organismes complémentaires" uses the
            // OC builder. Any other TypeVersement adds nothing beyond the common columns and keeps
            // the unfiltered-by-type row source.
            switch (parametresVersementsLocal.TypeVersement)
            {
                case "Retraite":
                case "IRCANTEC":
                case "MSA":
                case "CAMIEG-CNIEG":
                case "CRPCEN":
                case "Cnracl":
                case "Urssaf":
                case "AUDIENS":
                case "CRPNPAC":
                case "DGFIP":
                case "CAVEC":
                case "France TRAVAIL":
                case "CNBF":
                case "RAFP":

                    // Receives paieCheckBoxDetail.Checked directly, so the layout always follows
                    // the checkbox's current state.
                    this.CreateGrilleVersementAutreQueOC(
                        ref colPeriodeDeclarationDSN, ref colEtablissementDeclare, ref colFraction,
                        ref colTypeOrganisme, ref colLibelleOrganisme, ref colIdOPS, ref colCodeSalarie,
                        ref colNomSalarie, ref colPrenomSalarie,
                        ref colCodeCotisation, ref colLibelleCotisation, ref colEtablissementPayeur,
                        ref colPeriodicite, ref colEcheancePaiement, ref colMontant, ref colDebutPeriodeRattachement,
                        ref colFinPeriodeRattachement, ref colListeDSNPaiement, ref colNumeroDeclaration,
                        ref GroupPeriodDeclarationDSN, ref GroupEtablissementDeclare, ref GroupIdOps,
                        ref GroupEntiteAffectation, ref GroupTypeOrganisme ,
                        this.paieCheckBoxDetail.Checked
                        );
                    break;

                case "Organismes complémentaires":

                    this.CreateGrilleVersementOC(
                        ref colPeriodeDeclarationDSN, ref colEtablissementDeclare, ref colFraction,
                        ref colTypeOrganisme, ref colLibelleOrganisme,
                        ref colReferenceContrat, ref colIntituleContrat, ref colCodeDelegataireGestion,
                        ref colCodePopulation, ref colTypePopulation, ref colEntiteAffectation,
                        ref colIdOPS, ref colCodeSalarie, ref colNomSalarie,
                        ref colPrenomSalarie, ref colCodeCotisation,
                        ref colLibelleCotisation, ref colEtablissementPayeur, ref colPeriodicite,
                        ref colEcheancePaiement, ref colMontant, ref colDebutPeriodeRattachement,
                        ref colFinPeriodeRattachement, ref colListeDSNPaiement, ref colNumeroDeclaration,
                        ref colEtablissementDeclarant,
                        ref GroupPeriodDeclarationDSN, ref GroupEtablissementDeclare, ref GroupIdOps,
                         ref GroupTypeOrganisme, this.paieCheckBoxDetail.Checked
                    );
                    break;

            }

            // colMontant now refers to the column the chosen builder added through its ref
            // parameter; amounts are right-aligned.
            colMontant.CellStyle.TextAlignment = TextAlignment.Far;

            // Guarded because an empty periodicity selection, or an empty summary, leaves no row
            // to select.
            if (Liste.GetRows().Length != 0)
                Liste.Row = 0;

            // Runs last and looks columns up by key, so it formats EcheancePaiement whichever
            // builder added it.
            FormatColonnesDates(Liste);
        }



        /// <summary>
        /// Removes groupings, child tables and columns so CreateGrilles can start from an empty
        /// root table; groupings go first, before the columns they are built on.
        /// </summary>
        private void ClearGrilles()
        {
            this.Liste.RootTable.Groups.Clear();
            this.Liste.RootTable.ChildTables.Clear();
            this.Liste.RootTable.Columns.Clear();           
        }

        private void InitialiseCbPeriodicite()        
        {            
            // Each combo item carries one PeriodiciteVersementsEnum value, which the other methods
            // cast to int and compare with the stored periodicity ids.
            this.CbPeriodicite.EnumDatasource = typeof(VersementsHelper.PeriodiciteVersementsEnum);            
        }

        /// <summary>
        /// Checks every periodicity, then narrows the selection to those listed in the settings.
        /// When the settings list is empty or missing, everything stays checked.
        /// </summary>
        private void InitialiseStatutsCbPeriodicite()
        {
            if (this.CbPeriodicite != null)
            {                
                // Checking all first makes CheckedItems contain every enum item, which the loop
                // below scans for candidates.
                this.CbPeriodicite.CheckAll();              
                // Si la liste des périodicités avec un montant de versement > 0 n'est pas vide
                // on sélectionne ces périodicités.
                if (this.parametresVersementsLocal != null && this.parametresVersementsLocal.Periodicites.Count > 0)
                {
                    // Sized to Periodicites.Count. For example, with Periodicites holding three
                    // ids of which only two match enum items, slots 0 and 1 are filled and slot 2
                    // stays null.
                    UbiEnumDataSourceItem[] candidats = new UbiEnumDataSourceItem[this.parametresVersementsLocal.Periodicites.Count];
                    int idxNext = 0;
                    for (int i = 0; i < this.CbPeriodicite.CheckedItems.Length; i++)
                    {                        
                        // The cast to int matches the int ids in Periodicites; an item is kept
                        // only if its value appears in that list.
                        if(this.parametresVersementsLocal.Periodicites.Contains((int)((UbiEnumDataSourceItem)this.CbPeriodicite.CheckedItems[i]).Value))
                        {
                            candidats[idxNext] = ((UbiEnumDataSourceItem)this.CbPeriodicite.CheckedItems[i]);
                            idxNext++;
                        }                        
                    }
                    // Replaces the full selection with the matching items only; any null slots
                    // left by the loop are skipped by the CheckedValuesChanged handler.
                    this.CbPeriodicite.CheckedItems = candidats;
                }
            }
        }
        #endregion Methods

        #region FormatColonnesDates
        /// <summary>
        /// Formate les colonnes de date
        /// </summary>
        /// <param name="grille">Grille</param>
        private void FormatColonnesDates(PaieGrille grille)
        {
            // Format colonne Période Déclaration DSN
            var colPeriodeDeclarationDSN = grille.RootTable.Columns["PeriodeDeclarationDSN"];
            // Each lookup is null-checked because the column set varies: EcheancePaiement exists
            // only when a builder added it.
            if (colPeriodeDeclarationDSN != null)
            {
                colPeriodeDeclarationDSN.FormatString = "MMMM yyyy";
            }
            // Format colonne Date écheance paiement
            var colEcheancePaiement = grille.RootTable.Columns["EcheancePaiement"];
            if (colEcheancePaiement != null)
            {
                colEcheancePaiement.FormatString = "MMMM yyyy";
            }
        }

        #endregion Methods

        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: a filter panel docked at the top holds the periodicity combo,
        /// its label and the detail checkbox, and the grid fills the rest. The grid's initial
        /// BindingSource source and AutoFit setting are replaced by CreateGrilles on every rebuild.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout CbPeriodicite_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSNRapportVersements));
            Janus.Windows.GridEX.GridEXLayout Liste_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._lbInfosVersion = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.PnFiltres = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this.CbPeriodicite = new AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox();
            this.paieCheckBoxDetail = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.paieLabelPeriodicite = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnGrille = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this.Liste = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this.PnFiltres.SuspendLayout();
            this._pnGrille.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).BeginInit();
            this.SuspendLayout();
            //
            // PnFicheContainer
            //
            this.PnFicheContainer.Controls.Add(this._pnGrille);
            this.PnFicheContainer.Controls.Add(this.PnFiltres);
            this.PnFicheContainer.Size = new System.Drawing.Size(860, 179);
            //
            // BtOK
            //
            this.BtOK.Location = new System.Drawing.Point(462, 13);
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            //
            // PnContenu
            //
            this.PnContenu.Size = new System.Drawing.Size(880, 179);
            this.PnContenu.TabIndex = 0;
            //
            // PnActions
            //
            this.PnActions.Size = new System.Drawing.Size(880, 50);
            this.PnActions.TabIndex = 1;
            this.PnActions.TabStop = true;
            //
            // _lbInfosVersion
            //
            this._lbInfosVersion.AutoEllipsis = true;
            this._lbInfosVersion.AutoSize = true;
            this._lbInfosVersion.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbInfosVersion.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbInfosVersion.ForeColor =
                System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbInfosVersion.Location = new System.Drawing.Point(18, 4);
            this._lbInfosVersion.Name = "_lbInfosVersion";
            this._lbInfosVersion.Size = new System.Drawing.Size(95, 14);
            this._lbInfosVersion.TabIndex = 4;
            this._lbInfosVersion.Text = "Etablissements :";           
            //
            // PnFiltres
            //
            this.PnFiltres.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));           
            this.PnFiltres.Controls.Add(this.CbPeriodicite);
            this.PnFiltres.Controls.Add(this.paieCheckBoxDetail);
            this.PnFiltres.Controls.Add(this.paieLabelPeriodicite);
            this.PnFiltres.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnFiltres.Location = new System.Drawing.Point(1, 1);
            this.PnFiltres.Name = "PnFiltres";
            this.PnFiltres.Size = new System.Drawing.Size(857, 55);
            this.PnFiltres.TabIndex = 0;
            //
            // CbPeriodicite
            //
            this.CbPeriodicite.ButtonCancelText = "Annuler";
            this.CbPeriodicite.Confidentialite = null;
            this.CbPeriodicite.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox.PaieStyle.None;
            this.CbPeriodicite.DataSourceExterne = null;
            CbPeriodicite_DesignTimeLayout.LayoutString = resources.GetString("CbPeriodicite_DesignTimeLayout.LayoutString");
            this.CbPeriodicite.DesignTimeLayout = CbPeriodicite_DesignTimeLayout;
            this.CbPeriodicite.EnumDatasource = null;
            this.CbPeriodicite.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CbPeriodicite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.CbPeriodicite.Location = new System.Drawing.Point(76, 24);
            this.CbPeriodicite.Name = "CbPeriodicite";
            this.CbPeriodicite.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.CbPeriodicite.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.CbPeriodicite.ParentForm = this;
            this.CbPeriodicite.SaveSettings = false;
            this.CbPeriodicite.Size = new System.Drawing.Size(254, 22);
            this.CbPeriodicite.TabIndex = 23;
            this.CbPeriodicite.ValueAsEnums = null;
            this.CbPeriodicite.ValuesDataMember = null;
            this.CbPeriodicite.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.CbPeriodicite.CheckedValuesChanged += new System.EventHandler(this.CbPeriodicite_CheckedValuesChanged);
            //
            // paieCheckBoxDetail
            //
            this.paieCheckBoxDetail.AutoSize = true;
            this.paieCheckBoxDetail.Font = new System.Drawing.Font("Tahoma", 9F);
            this.paieCheckBoxDetail.ForeColor =
                System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.paieCheckBoxDetail.Location = new System.Drawing.Point(365, 24);
            this.paieCheckBoxDetail.Name = "paieCheckBoxDetail";
            this.paieCheckBoxDetail.Size = new System.Drawing.Size(101, 18);
            this.paieCheckBoxDetail.TabIndex = 6;
            this.paieCheckBoxDetail.Text = "Afficher détail";
            this.paieCheckBoxDetail.UseVisualStyleBackColor = true;
            this.paieCheckBoxDetail.CheckedChanged += new System.EventHandler(this.paieCheckBoxDetail_CheckedChanged);
            //
            // paieLabelPeriodicite
            //
            this.paieLabelPeriodicite.AutoEllipsis = true;
            this.paieLabelPeriodicite.AutoSize = true;
            this.paieLabelPeriodicite.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.paieLabelPeriodicite.Font = new System.Drawing.Font("Tahoma", 9F);
            this.paieLabelPeriodicite.ForeColor =
                System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.paieLabelPeriodicite.Location = new System.Drawing.Point(3, 29);
            this.paieLabelPeriodicite.Name = "paieLabelPeriodicite";
            this.paieLabelPeriodicite.Size = new System.Drawing.Size(67, 14);
            this.paieLabelPeriodicite.TabIndex = 4;
            this.paieLabelPeriodicite.Text = "Périodicité ";
            //
            // _pnGrille
            //
            this._pnGrille.Controls.Add(this.Liste);
            this._pnGrille.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnGrille.Location = new System.Drawing.Point(1, 56);
            this._pnGrille.Name = "_pnGrille";
            this._pnGrille.Size = new System.Drawing.Size(857, 121);
            this._pnGrille.TabIndex = 4;
            //
            // Liste
            //
            this.Liste.AutoFit = true;
            this.Liste.BuiltInTextsData = resources.GetString("Liste.BuiltInTextsData");
            this.Liste.CellToolTip = Janus.Windows.GridEX.CellToolTip.ShowOnDataCells;
            this.Liste.ColumnAutoResize = true;
            this.Liste.DataSource = this.BindingSource;
            Liste_DesignTimeLayout.LayoutString =
                "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this.Liste.DesignTimeLayout = Liste_DesignTimeLayout;
            this.Liste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Liste.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Liste.GroupByBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.Liste.GroupByForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.Liste.Location = new System.Drawing.Point(0, 0);
            this.Liste.Name = "Liste";
            this.Liste.ScrollBarWidth = 17;
            this.Liste.SelectedInactiveFormatStyle.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
            this.Liste.Size = new System.Drawing.Size(857, 121);
            this.Liste.TabIndex = 0;
            this.Liste.TabStop = false;
            //
            // DSNRapportVersements
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(880, 289);
            this.Name = "DSNRapportVersements";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this.PnFiltres.ResumeLayout(false);
            this.PnFiltres.PerformLayout();
            this._pnGrille.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).EndInit();
            this.ResumeLayout(false);
        }

        private IContainer components;
        private PaieLabelNew _lbInfosVersion;
        protected internal PaiePanelNew PnFiltres;
        private PaiePanelNew _pnGrille;
        /// <summary>
        /// The single grid that CreateGrilles clears and rebuilds; every column, grouping and data
        /// source change goes through it.
        /// </summary>
        protected PaieGrille Liste;
        private PaieLabelNew paieLabelPeriodicite;
        /// <summary>
        /// Its Checked state selects the detail or summary layout; each change rebuilds the grid.
        /// </summary>
        private PaieCheckBox paieCheckBoxDetail;
        /// <summary>
        /// Its CheckedItems drive idPeriodiciteSelectionnes, and through it which rows every layout
        /// shows.
        /// </summary>
        private PaieCheckedComboBox CbPeriodicite;
    }


}
