/*
 * Shows a read-only analysis of payments in a two-level Janus grid. Each VersementCumul row has
 * one amount column per month from DateDebut to DateFin, and a child table holds its
 * VersementsDetail rows. The payment type in ParametresVersements decides which extra columns and
 * header groups appear. OnLoad checks the periodicity entries allowed by Periodicites. Each
 * CheckedValuesChanged then refills idPeriodiciteSelectionnes, clears the grid and rebuilds
 * columns, totals and groups over the rows whose Periodicite is checked, while a cell-format
 * callback reads the month index from each amount column key to colour differing amounts and set
 * tooltips.
 */
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.Main;
using AlteTra.Report.ReportHelpers.DeclarationDSN;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
	/// <summary>
	/// The form offers a single Fermer action, and all grid columns, groups and totals are built in
	/// code, since the grid's design-time layout is an empty root table.
	/// </summary>
	internal class DSNRapportVersementsEasyDSN : PaieFicheModale
	{
		/// <summary>
		/// TypeVersement selects the optional columns and groups, DateDebut and DateFin bound the
		/// month columns, and Periodicites gives the periodicities checked at load.
		/// </summary>
		public readonly ParametresVersements ParametresVersementsCotisations;
		/// <summary>
		/// Child table for the VersementsDetail rows; it is recreated on every rebuild because
		/// ClearGrilles drops the root table's child tables.
		/// </summary>
		private GridEXTable detail;
		/// <summary>
		/// Full, unfiltered list taken from the constructor; each rebuild filters it again with
		/// Where, which leaves the list itself unchanged.
		/// </summary>
		private readonly List<VersementCumul> listeVersementsLocal = new List<VersementCumul>();
		/// <summary>
		/// Integer values of the checked periodicities, emptied and refilled on every
		/// checked-values change; an empty list gives a grid with columns but no rows.
		/// </summary>
		private List<int> idPeriodiciteSelectionnes = new List<int>();
		private IContainer components;

		private PaieLabelNew _lbInfosVersion;

		private PaiePanelNew _pnGrille;

		protected PaieGrille Liste;

		protected internal PaiePanelNew PnFiltres;

		private PaieCheckedComboBox CbPeriodicite;

		private PaieLabelNew paieLabelPeriodicite;

		/// <summary>
		/// Chains to the main constructor with all three arguments null.
		/// </summary>
		public DSNRapportVersementsEasyDSN()
			: this(null, null, null)
		{
		}

		public DSNRapportVersementsEasyDSN(PaieForm owner, ParametresVersements parametresVersements, ListeVersementsCumul listeVersements)
			: base(PaieFiche.TypeFiche.Fermer, owner)
		{
			InitializeComponent();
			

			base.Height = CstDesign.InnerFormHeight;
			base.Width = CstDesign.InnerFormWidth;

			base.Title = "Analyse des versements";
            // Title is fixed text while Titre shows the payment type, so parametresVersements is
            // dereferenced here and must not be null.
            Titre = parametresVersements.TypeVersement;
			ParametresVersementsCotisations = parametresVersements;
			// Replaces the empty list from the field initializer with the caller's list.
			listeVersementsLocal = listeVersements;
			// Hooks the callback that colours amount cells and sets their tooltips whenever the
			// grid formats a cell.
			Liste.OnFormatCell = Liste_FormatCell;
			// Only binds the periodicity enum to the combo box here; the entries are checked
			// later, in OnLoad.
			InitialiseCbPeriodicite();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Checks the periodicity entries once the form loads; the grid itself is built only by
			// CbPeriodicite_CheckedValuesChanged, the one caller of CreateGrilles.
			InitialiseStatutsCbPeriodicite();
		}

		/// <summary>
		/// Rebuilds the whole grid on every filter change: the selected ids are collected again
		/// from the checked items, null items are skipped (InitialiseStatutsCbPeriodicite can leave
		/// trailing nulls), then the old layout is removed before CreateGrilles adds everything
		/// again.
		/// </summary>
		private void CbPeriodicite_CheckedValuesChanged(object sender, EventArgs e)
		{
			this.idPeriodiciteSelectionnes.Clear();
			if (this.CbPeriodicite != null && this.CbPeriodicite.CheckedItems != null && this.CbPeriodicite.CheckedItems.Length != 0)
			{
				object[] checkedItems = this.CbPeriodicite.CheckedItems;
				foreach (Valdera.Kernel.DataBinding.UbiEnumDataSourceItem item in checkedItems)
				{
					if (item != null)
					{
						this.idPeriodiciteSelectionnes.Add((int)item.Value);
					}
				}
			}
			// Without this clearing, the new columns, groups and totals would be stacked on top of
			// the previous layout.
			this.ClearGrilles();
			this.CreateGrilles();
		}

		/// <summary>
		/// Applies read-only grid settings, binds the filtered rows, then builds columns before
		/// groups, because CreateGroupes needs the column objects returned by
		/// CreateColonnesStatiques.
		/// </summary>
		private void CreateGrilles()
		{
			Liste.AutoFit = false;
			Liste.GroupByBoxVisible = false;
			Liste.CellSelectionMode = CellSelectionMode.SingleCell;
			Liste.RootTable.AllowEdit = InheritableBoolean.False;

			// Pas de des actions dans les tetes de colonnes
			Liste.Actions = PaieGrille.PaieAction.Filtre;
			// Colonnes	
			GridEXColumn colEtablissementPayeur = new GridEXColumn(), colIdOPS = new GridEXColumn(), colLibelleOrganisme = new GridEXColumn(), colFraction = new GridEXColumn(), colPeriodicite = new GridEXColumn(), colCodeDelegataireGestion = new GridEXColumn(), colReferenceContrat = new GridEXColumn(), colIntituleContrat = new GridEXColumn(), colTypePopulation = new GridEXColumn(), colEtablissementDeclare = new GridEXColumn(), colCodeSalarie = new GridEXColumn(), colNomSalarie = new GridEXColumn(), colPrenomSalarie = new GridEXColumn(), colCodecotisation = new GridEXColumn(), colLibelleCotisation = new GridEXColumn(), colTypeOrganisme = new GridEXColumn(), colCodePopulation = new GridEXColumn(), colEntiteAffectation = new GridEXColumn();

			// Example: with one periodicity checked, only rows whose Periodicite casts to that
			// value remain; with none checked the list is empty, yet all columns are still
			// created.
			List<VersementCumul> filteredVersements =
						listeVersementsLocal.Where(v => this.idPeriodiciteSelectionnes.Contains((int)v.Periodicite)).ToList();

			// Replaces the BindingSource set in InitializeComponent with the filtered list.
			Liste.DataSource = filteredVersements;
			// The four ref columns were created beforehand; for payment types other than
			// complementary organisations they stay detached placeholders, so the AllowSize
			// settings applied to them never meet null.
			CreateColonnesStatiques(out colEtablissementPayeur, out colIdOPS, out colLibelleOrganisme, out colEntiteAffectation, out colFraction, out colPeriodicite, ref colCodeDelegataireGestion, ref colReferenceContrat, ref colIntituleContrat, ref colTypePopulation, out colEtablissementDeclare, out colCodeSalarie, out colNomSalarie, out colPrenomSalarie, out colCodecotisation, out colLibelleCotisation, out colTypeOrganisme, ref colCodePopulation);
			// On ajoute des colonnes dynamiques Mois N-36
			CreateColonnesDynamiques();
			CreateGroupes(colEtablissementPayeur, colIdOPS, colLibelleOrganisme, colEntiteAffectation, colCodeDelegataireGestion, colReferenceContrat, colIntituleContrat, colTypePopulation, colEtablissementDeclare, colFraction);
		}

		/// <summary>
		/// Adds the root columns, then a child table bound to each row's VersementsDetail member,
		/// and finally locks sizing and dragging on every static column. Columns that exist only
		/// for some payment types are added conditionally; the rest keep a detached GridEXColumn so
		/// the closing AllowSize lines stay valid.
		/// </summary>
		private void CreateColonnesStatiques(out GridEXColumn colEtablissementPayeur, out GridEXColumn colIdOPS, out GridEXColumn colLibelleOrganisme, out GridEXColumn colEntiteAffectation, out GridEXColumn colFraction, out GridEXColumn colPeriodicite, 
			ref GridEXColumn colCodeDelegataireGestion, ref GridEXColumn colReferenceContrat, ref GridEXColumn colIntituleContrat, ref GridEXColumn colTypePopulation, 
			out GridEXColumn colEtablissementDeclare, out GridEXColumn colCodeSalarie, out GridEXColumn colNomSalarie, out GridEXColumn colPrenomSalarie, out GridEXColumn colCodecotisation, out GridEXColumn colLibelleCotisation, out GridEXColumn colTypeOrganisme, ref GridEXColumn colCodePopulation)
		{
			// Assigned up front because an out parameter must be set on every path, while the real
			// column exists only for CAMIEG-CNIEG and CRPCEN.
			colEntiteAffectation = new GridEXColumn();
			var colEmpty = Liste.ColumnAdd(new DSNListeHelper.InfoColonne(" ", " ", null, 646, allowSizeAndDrag: true, columnVisible: true));
			colEtablissementPayeur = Liste.ColumnAdd(new DSNListeHelper.InfoColonne("EtablissementPayeur", "Etablissement Payeur", null, 0, allowSizeAndDrag: false, columnVisible: false));
			colIdOPS = Liste.ColumnAdd(new DSNListeHelper.InfoColonne("IdOPS", "ID OPS", null, 0, allowSizeAndDrag: false, columnVisible: true));
			// Only these two payment types get the assignment-entity column; CreateGroupes applies
			// the same test before grouping on it.
			if (ParametresVersementsCotisations.TypeVersement == "CAMIEG-CNIEG" || ParametresVersementsCotisations.TypeVersement == "CRPCEN")
            {
				colEntiteAffectation = Liste.ColumnAdd(new DSNListeHelper.InfoColonne("EntiteAffectation", "Entité affectation", null, 0, allowSizeAndDrag: false, columnVisible: true));
			}
			colLibelleOrganisme = Liste.ColumnAdd(new DSNListeHelper.InfoColonne("LibelleOrganisme", "Libellé Organisme", null, 0, allowSizeAndDrag: false, columnVisible: false));
			colFraction = Liste.ColumnAdd(new DSNListeHelper.InfoColonne("Fraction", "Fraction", null, 0, allowSizeAndDrag: false, columnVisible: false));
			colPeriodicite = Liste.ColumnAdd(new DSNListeHelper.InfoColonne("Periodicite", "Périodicité", null, 0, allowSizeAndDrag: false, columnVisible: false));
			// Delegate and contract columns exist only for complementary organisations, matching
			// the extra composite members and contract group built in CreateGroupes.
			if (ParametresVersementsCotisations.TypeVersement == "Organismes complémentaires")
			{
				colCodeDelegataireGestion = Liste.ColumnAdd(new DSNListeHelper.InfoColonne("CodeDelegataireGestion", "Code Delegataire Gestion", null, 80, allowSizeAndDrag: false, columnVisible: false));
				colReferenceContrat = Liste.ColumnAdd(new DSNListeHelper.InfoColonne("ReferenceContrat", "Reference Contrat", null, 80, allowSizeAndDrag: false, columnVisible: false));
				colIntituleContrat = Liste.ColumnAdd(new DSNListeHelper.InfoColonne("IntituleContrat", "Intitulé Contrat", null, 80, allowSizeAndDrag: false, columnVisible: false));
				colTypePopulation = Liste.ColumnAdd(new DSNListeHelper.InfoColonne("TypePopulation", "Type Population", null, 80, allowSizeAndDrag: false, columnVisible: false));

			}
			// Must be set for the child table added below to show under each root row.
			Liste.Hierarchical = true;
			// 2eme tableau pour les déclarations détails
			detail = new GridEXTable();
            // Detail rows start collapsed beneath each payment row.
            detail.GroupMode = GroupMode.Collapsed;
			detail.Caption = "Versement Detail";

			colEtablissementDeclare = Liste.ColumnAdd(detail, "EtablissementDeclare", "Etablissement Déclaré", 0, hiddable: false);
			colCodeSalarie = Liste.ColumnAdd(detail, "CodeSalarie", "Code Salarié", 80, hiddable: true);
			colNomSalarie = Liste.ColumnAdd(detail, "NomSalarie", "Nom Salarié", 110, hiddable: true);
			colPrenomSalarie = Liste.ColumnAdd(detail, "PrenomSalarie", "Prénom Salarié", 110, hiddable: true);
			colCodecotisation = Liste.ColumnAdd(detail, "CodeCotisation", "Code Cotisation", 90, hiddable: true);
			colLibelleCotisation = Liste.ColumnAdd(detail, "LibelleCotisation", "Libellé Cotisation", 120, hiddable: true);
			colTypeOrganisme = Liste.ColumnAdd(detail, "TypeOrganismeUI", "Type Organisme", 110, hiddable: true);
			if (ParametresVersementsCotisations.TypeVersement == "Organismes complémentaires")
			{
				// 756 is 646 plus the 110 width of the Code Population column added next.
				colEmpty.Width = 756;
				colCodePopulation = Liste.ColumnAdd(detail, "CodePopulation", "Code Population", 110, hiddable: true);
			}
			// Binds the child table to each VersementCumul row's VersementsDetail member, which
			// supplies the detail rows.
			detail.DataMember = "VersementsDetail";
			Liste.RootTable.RepeatHeaders = InheritableBoolean.False;
			Liste.RootTable.ChildTables.Add(detail);

			// On desactive le re-dimenssionement et drag'n drop des colonnes statiques
			colEmpty.AllowSize = colEmpty.AllowDrag = false;
			colLibelleOrganisme.AllowSize = colLibelleOrganisme.AllowDrag = false;
			colIdOPS.AllowSize = colIdOPS.AllowDrag = false;
			colEtablissementPayeur.AllowSize = colEtablissementPayeur.AllowDrag = false;
			colPeriodicite.AllowSize = colPeriodicite.AllowDrag = false;
			colReferenceContrat.AllowSize = colReferenceContrat.AllowDrag = false;
			colIntituleContrat.AllowSize = colIntituleContrat.AllowDrag = false;
			colTypePopulation.AllowSize = colTypePopulation.AllowDrag = false;
			colCodeDelegataireGestion.AllowSize = colCodeDelegataireGestion.AllowDrag = false;

			colEtablissementDeclare.AllowSize = colEtablissementDeclare.AllowDrag = false;
			colFraction.AllowSize = colFraction.AllowDrag = false;
			colCodeSalarie.AllowSize = colCodeSalarie.AllowDrag = false;
			colNomSalarie.AllowSize = colNomSalarie.AllowDrag = false;
			colPrenomSalarie.AllowSize = colPrenomSalarie.AllowDrag = false;
			colCodecotisation.AllowSize = colCodecotisation.AllowDrag = false;
			colLibelleCotisation.AllowSize = colLibelleCotisation.AllowDrag = false;
			colTypeOrganisme.AllowSize = colTypeOrganisme.AllowDrag = false;
			colCodePopulation.AllowSize = colCodePopulation.AllowDrag = false;
			colEntiteAffectation.AllowSize = colEntiteAffectation.AllowDrag = false;

		}

		/// <summary>
		/// Adds one root column and one detail column per month from DateDebut to DateFin
		/// inclusive, indexed from 0. For a three-month range this gives root fields Montant0 to
		/// Montant2 with keys MontantCumul0 to MontantCumul2, and detail fields MontantDeclaration0
		/// to MontantDeclaration2 with keys MontantDetail0 to MontantDetail2; Liste_FormatCell
		/// reads the index back from these keys, so they must stay letters followed by digits.
		/// </summary>
		private void CreateColonnesDynamiques()
		{
			var monthIterate = ParametresVersementsCotisations.DateDebut;
			var index = 0;
			while (PaieOutils.CompareNullableProperty(monthIterate, ParametresVersementsCotisations.DateFin) <= 0)
			{
				// Ajout de la date de d'affichage dans la table racine
				GridEXColumn colMoisMontant = new GridEXColumn();
				// Ajout du cumul Traité dans la table racine
				GridEXColumn colDecMontant = new GridEXColumn();
                // Caption is the current culture's short month name and year, with its first
                // character upper-cased.
                var moisCaption = UpperFirstLetter(monthIterate.ToString("MMM yyyy", CultureInfo.CurrentCulture.DateTimeFormat));
                // The column is bound to Montant{index}, then its key is renamed so the formatting
                // code can tell root amounts apart from detail amounts.
                colMoisMontant = Liste.ColumnAdd($"Montant{index}", moisCaption, 70, hiddable: true);
                colMoisMontant.Key = $"MontantCumul{index}";
                colMoisMontant.EditType = EditType.NoEdit;
				colMoisMontant.AllowSize = colMoisMontant.AllowDrag = false;
                // Ajout des mois et cumuls traité dans les tableaux rattachés

                colDecMontant = detail.Columns.Add($"MontantDeclaration{index}");
                colDecMontant.EditType = EditType.NoEdit;
                colDecMontant.AllowSize = colDecMontant.AllowDrag = false;
                colDecMontant.Key = $"MontantDetail{index}";
				colDecMontant.Width = 70;
				colDecMontant.Caption = moisCaption;

				// Month and index advance together, so column index i always stands for DateDebut
				// plus i months.
				monthIterate = monthIterate.AddMonths(1);
				index++;
				// On ajoute un involved column aux Totaux suivant les colonnes mois afin de pouvoir calculer les totaux derrière mois
				GridEXGroupHeaderTotal totalMouvementValue = new GridEXGroupHeaderTotal(colMoisMontant, AggregateFunction.Sum);
				totalMouvementValue.ColumnAlign = colMoisMontant;
				totalMouvementValue.TotalPrefix = string.Empty;
				totalMouvementValue.TotalSuffix = string.Empty;
				Liste.RootTable.GroupHeaderTotals.Add(totalMouvementValue);
				// No filter is attached to each month total, so the sum aggregate covers every row
				// of the same month column.
				totalMouvementValue.FilterCondition = null;

				// On ajoute un involved column aux Totaux suivant les colonnes mois afin de pouvoir calculer les totaux derrière mois
				GridEXGroupHeaderTotal totalDecValue = new GridEXGroupHeaderTotal(colDecMontant, AggregateFunction.Sum);
				totalDecValue.ColumnAlign = colDecMontant;
				totalDecValue.TotalPrefix = string.Empty;
				totalDecValue.TotalSuffix = string.Empty;
				detail.GroupHeaderTotals.Add(totalDecValue);
				totalDecValue.FilterCondition = null;

				// On défini l'alignement des colonnes liées aux cumuls ainsi que les totaux point de vigilance ici!
				// Ca ne marche pas comme sur les autres grilles Codesst...
				colMoisMontant.CellStyle.TextAlignment = TextAlignment.Far;
				colDecMontant.CellStyle.TextAlignment = TextAlignment.Far;
				totalMouvementValue.FormatStyle.TextAlignment = TextAlignment.Far;
				totalDecValue.FormatStyle.TextAlignment = TextAlignment.Far;
			}
		}

		/// <summary>
		/// Root groups go in at fixed positions: payer establishment with fraction first, then OPS
		/// info, then at position 2 either the assignment entity (CAMIEG-CNIEG, CRPCEN) or contract
		/// info (complementary organisations). The two tests compare TypeVersement with different
		/// values, so at most one group is inserted there. Detail rows are grouped by declared
		/// establishment.
		/// </summary>
		private void CreateGroupes(GridEXColumn colEtablissementPayeur, GridEXColumn colIdOPS, GridEXColumn colLibelleOrganisme, GridEXColumn colEntiteAffectation, GridEXColumn colCodeDelegataireGestion, GridEXColumn colReferenceContrat, GridEXColumn colIntituleContrat, GridEXColumn colTypePopulation, GridEXColumn colEtablissementDeclare, GridEXColumn colFraction)
		{
			// Groupe d'entêtes

			GridEXGroup colGroupEtablissementPayeur = new GridEXGroup();
			colGroupEtablissementPayeur.CustomGroup = new GridEXCustomGroup();
			colGroupEtablissementPayeur.CustomGroup.CustomGroupType = CustomGroupType.CompositeGroup;
			// Composite group: rows share a header only when both payer establishment and fraction
			// are equal.
			colGroupEtablissementPayeur.CustomGroup.CompositeColumns = new GridEXColumn[]{colEtablissementPayeur, colFraction};
			colGroupEtablissementPayeur.GroupPrefix = "Etablissement Payeur : ";
			colGroupEtablissementPayeur.HeaderCaption = "Etablissement Payeur";
			colGroupEtablissementPayeur.SortOrder = Janus.Windows.GridEX.SortOrder.Ascending;
			Liste.RootTable.Groups.Insert(0, colGroupEtablissementPayeur);


			GridEXGroup colGroupInfosOPS = new GridEXGroup();
			colGroupInfosOPS.CustomGroup = new GridEXCustomGroup();
			colGroupInfosOPS.CustomGroup.CustomGroupType = CustomGroupType.CompositeGroup;
			if (ParametresVersementsCotisations.TypeVersement == "Organismes complémentaires")
			{
				// For complementary organisations the delegate code joins the OPS group; otherwise
				// that column is only a placeholder and is left out.
				colGroupInfosOPS.CustomGroup.CompositeColumns = new GridEXColumn[] { colIdOPS, colLibelleOrganisme , colCodeDelegataireGestion};
			} else
            {
				colGroupInfosOPS.CustomGroup.CompositeColumns = new GridEXColumn[] { colIdOPS, colLibelleOrganisme};
			}
			colGroupInfosOPS.GroupFormatMode = Janus.Windows.GridEX.FormatMode.EachValue;
			colGroupInfosOPS.GroupPrefix = "Infos Ops : ";
			colGroupInfosOPS.HeaderCaption = "Infos Ops ";
			colGroupInfosOPS.SortOrder = Janus.Windows.GridEX.SortOrder.Ascending;
			Liste.RootTable.Groups.Insert(1, colGroupInfosOPS);

			if (ParametresVersementsCotisations.TypeVersement == "CAMIEG-CNIEG" || ParametresVersementsCotisations.TypeVersement == "CRPCEN")
			{
				GridEXGroup colGroupEntiteAffectation = new GridEXGroup(colEntiteAffectation);
				colGroupEntiteAffectation.GroupPrefix = "Entité affectation : ";
				colGroupEntiteAffectation.HeaderCaption = "Entité affectation";
				colGroupEntiteAffectation.SortOrder = Janus.Windows.GridEX.SortOrder.Ascending;
				Liste.RootTable.Groups.Insert(2, colGroupEntiteAffectation);
			}

			if (ParametresVersementsCotisations.TypeVersement == "Organismes complémentaires")
			{
				GridEXGroup colGroupInfosContrat = new GridEXGroup();
				colGroupInfosContrat.CustomGroup = new GridEXCustomGroup();
				colGroupInfosContrat.CustomGroup.CustomGroupType = CustomGroupType.CompositeGroup;
				colGroupInfosContrat.CustomGroup.CompositeColumns = new GridEXColumn[] { colReferenceContrat, colIntituleContrat, colTypePopulation};
				colGroupInfosContrat.GroupPrefix = "Info contrat : ";
				colGroupInfosContrat.HeaderCaption = "Infos contrat ";
				colGroupInfosContrat.SortOrder = Janus.Windows.GridEX.SortOrder.Ascending;
				Liste.RootTable.Groups.Insert(2, colGroupInfosContrat);
			}
			// Ajout dans la table Detail
			GridEXGroup colGroupEtablissementDeclare = new GridEXGroup(colEtablissementDeclare);
			colGroupEtablissementDeclare.GroupPrefix = "Etablissement Déclaré : ";
			colGroupEtablissementDeclare.HeaderCaption = "Etablissement Déclaré";
			colGroupEtablissementDeclare.SortOrder = Janus.Windows.GridEX.SortOrder.Ascending;
			detail.Groups.Add(colGroupEtablissementDeclare);

		}
		/// <summary>
		/// Extracts the month index from the column key by splitting on runs of non-digits:
		/// "MontantCumul3" gives ["", "3"], so element 1 is 3. Keys without digits, such as "IdOPS"
		/// or the blank " " column, split into ["", ""] and are skipped; only indices 0 to 35 reach
		/// the colouring.
		/// </summary>
		private void Liste_FormatCell(GridEXCell cell, object value)
		{
			if (cell != null && !string.IsNullOrEmpty(cell.Column.Key))
			{
				string[] splitNumberMontantCell = Regex.Split(cell.Column.Key, @"\D+");
				var iNumber = int.MinValue;
				if (splitNumberMontantCell != null && !string.IsNullOrEmpty(splitNumberMontantCell[1]))
				{
					if (int.TryParse(splitNumberMontantCell[1], out iNumber))
					{
						if (iNumber >= 0 && iNumber < 36)
						{
							ChangeForColorCelluleIfMontantValueIsUpdated(cell, iNumber);
						}
					}
				}
			}
		}

		/// <summary>
		/// Colours the amount for month indice and sets its tooltip; the key substring decides
		/// whether the row should be a VersementDetail (detail table) or a VersementCumul (root
		/// table), and a row of any other type ends the call.
		/// </summary>
		private void ChangeForColorCelluleIfMontantValueIsUpdated(GridEXCell cell, int indice)
		{
			if (cell != null && !string.IsNullOrEmpty(cell.Column.Key))
			{
				var cellKey = cell.Column.Key;
				if (cellKey.Contains("MontantDetail"))
				{
					var versementDetail = cell.Row.DataRow as VersementDetail;
					if (versementDetail == null) { return; }
					// Detail cells compare the amount with the declared amount for the same month
					// and take the modified colour when the two differ.
					if (PaieOutils.CompareNullableProperty(versementDetail.GetMontant(indice), versementDetail.GetMontantDeclaration(indice)) != 0)
					{
						if (cell.FormatStyle == null)
						{
							cell.FormatStyle = new GridEXFormatStyle();
						}
						cell.FormatStyle.ForeColor = CstColors.TextBox_ModifiedForeColor;
					}
					// On affiche les ToolTip suivant le contenu
					string messageDatePeriode = versementDetail.GetIsMontantCumul(indice).HasValue && versementDetail.GetIsMontantCumul(indice).Value == true ? 
						"Ce montant correspond à un cumul \n" : 
						$"Période de rattachement : { (versementDetail.DatesDebuts[indice] != null ? $"{DADSUDateHelper.AfficheDate(DADSUPaieDateHelper.UbiDateToString(versementDetail.DatesDebuts[indice]))} au " : string.Empty) + (versementDetail.DatesFins[indice] != null ? $"{DADSUDateHelper.AfficheDate(DADSUPaieDateHelper.UbiDateToString(versementDetail.DatesFins[indice]))}\n" : string.Empty)}" ;
					// The tooltip shows either the cumul notice or the attachment period, leaving
					// out the start or end part when that date is null; the Montant line is
					// dropped when the amount's text is empty, which is how a nullable without a
					// value prints.
					string messageMontant = !string.IsNullOrEmpty(versementDetail.GetMontant(indice).ToString()) ? $"Montant : {versementDetail.GetMontant(indice).ToString()} \n" : string.Empty;
					// CellToolTip is a column-level setting, so every cell of the column uses its
					// own ToolTipText.
					cell.Column.CellToolTip = CellToolTip.Custom;
					cell.ToolTipText = messageDatePeriode + messageMontant;
				}

				if (cellKey.Contains("MontantCumul"))
				{
					var versementCumul = cell.Row.DataRow as VersementCumul;
					if (versementCumul == null) { return; }
					// Stays null when nothing is declared for the month, so the comparison is then
					// made against null.
					decimal? montantArrondi = null;
					if (versementCumul.GetMontantDeclaration(indice) != null)
					{
						// For CAMIEG-CNIEG and CRPCEN the declared amount is rounded to zero
						// decimals by ArrondiDecimales before comparing; other types compare the
						// exact declared value.
						if (DSNListeHelper.EstTypeVersementCamiegCniegCrpcen(ParametresVersementsCotisations.TypeVersement))
						{
							montantArrondi = PaieOutils.ArrondiDecimales(versementCumul.GetMontantDeclaration(indice).Value, 0);
						}
						else
						{
							montantArrondi = versementCumul.GetMontantDeclaration(indice).Value;
						}
					}
					bool displayColor = PaieOutils.CompareNullableProperty(versementCumul.GetMontant(indice), montantArrondi) != 0;
					// On affiche les ToolTip suivant le contenu
					string messageCumul = versementCumul.GetIsMontantCumul(indice) != null && Convert.ToBoolean(versementCumul.GetIsMontantCumul(indice)) ? "Ce montant correspond à un cumul \n" : string.Empty;
					if (displayColor)
					{
						if (cell.FormatStyle == null)
						{
							cell.FormatStyle = new GridEXFormatStyle();
						}
						// Root mismatches use plain red, while detail mismatches use
						// CstColors.TextBox_ModifiedForeColor.
						cell.FormatStyle.ForeColor = System.Drawing.Color.Red;
					}
					// Unlike the detail tooltip, which shows GetMontant, the root tooltip shows
					// the declared amount.
					string messageMontantCumul = !string.IsNullOrEmpty(versementCumul.GetMontantDeclaration(indice).ToString()) ? $"Montant : {versementCumul.GetMontantDeclaration(indice).ToString()} \n" : string.Empty;

					cell.Column.CellToolTip = CellToolTip.Custom;
					cell.ToolTipText = messageCumul + messageMontantCumul;
				}
			}
		}

		/// <summary>
		/// Returns an empty string for null or empty input; otherwise upper-cases only the first
		/// character and leaves the rest as it is.
		/// </summary>
		private string UpperFirstLetter(string chaine)
		{
			if (string.IsNullOrEmpty(chaine))
			{
				return string.Empty;
			}
			return char.ToUpper(chaine[0]) + chaine.Substring(1);
		}

		private void InitialiseCbPeriodicite()
		{
			CbPeriodicite.EnumDatasource = typeof(VersementsHelper.PeriodiciteVersementsEnum);
		}

		/// <summary>
		/// Checks every entry, then, if Periodicites is non-empty, keeps only the entries whose
		/// value it contains. The array is sized to Periodicites.Count; each kept item has a
		/// distinct value present in Periodicites, so the index never runs past the end, and unused
		/// slots stay null for the change handler to skip. An empty Periodicites leaves all entries
		/// checked.
		/// </summary>
		private void InitialiseStatutsCbPeriodicite()
		{
			if (this.CbPeriodicite != null)
			{				
				this.CbPeriodicite.CheckAll();
				if (this.ParametresVersementsCotisations != null && this.ParametresVersementsCotisations.Periodicites.Count > 0)
				{
					var listCheckedItems = new Valdera.Kernel.DataBinding.UbiEnumDataSourceItem[ParametresVersementsCotisations.Periodicites.Count];
					int indexCheckItems = 0;
					for (int i = 0; i < this.CbPeriodicite.CheckedItems.Length; i++)
					{
						if (this.ParametresVersementsCotisations.Periodicites.Contains((int)((Valdera.Kernel.DataBinding.UbiEnumDataSourceItem)this.CbPeriodicite.CheckedItems[i]).Value))
						{
							listCheckedItems[indexCheckItems] = (Valdera.Kernel.DataBinding.UbiEnumDataSourceItem)this.CbPeriodicite.CheckedItems[i];
							indexCheckItems++;
						}
					}
					this.CbPeriodicite.CheckedItems = listCheckedItems;
				}
			}
		}		
        /// <summary>
        /// Removes totals, groups, the child table and columns from the root table so CreateGrilles
        /// can rebuild from scratch; the old detail table goes with ChildTables.
        /// </summary>
        private void ClearGrilles()
        {
			this.Liste.RootTable.GroupHeaderTotals.Clear();
			this.Liste.RootTable.Groups.Clear();
			this.Liste.RootTable.ChildTables.Clear();
			this.Liste.RootTable.Columns.Clear();
		}
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Places a filter strip docked at the top, holding the periodicity label and combo box,
        /// above the grid that fills the rest of the panel. It also wires CheckedValuesChanged to
        /// the handler that builds the grid.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlteTra.Desktop.Forms.DSN.Pages.DSNRapportVersementsEasyDSN));
			Janus.Windows.GridEX.GridEXLayout Liste_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout CbPeriodicite_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this._lbInfosVersion = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._pnGrille = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this.Liste = new AlteTra.Desktop.Forms.Tools.PaieGrille();
			this.PnFiltres = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this.CbPeriodicite = new AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox();
			this.paieLabelPeriodicite = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this.PnFicheContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			this.PnContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			this._pnGrille.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Liste)).BeginInit();
			this.PnFiltres.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnFicheContainer
			// 
			this.PnFicheContainer.Controls.Add(this._pnGrille);
			this.PnFicheContainer.Size = new System.Drawing.Size(860, 185);
			// 
			// BtOK
			// 
			this.BtOK.Location = new System.Drawing.Point(462, 13);
			this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
			// 
			// PnContenu
			// 
			this.PnContenu.Size = new System.Drawing.Size(880, 185);
			this.PnContenu.TabIndex = 0;
			// 
			// PnActions
			// 
			this.PnActions.Location = new System.Drawing.Point(0, 185);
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
			this._lbInfosVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._lbInfosVersion.Location = new System.Drawing.Point(18, 4);
			this._lbInfosVersion.Name = "_lbInfosVersion";
			this._lbInfosVersion.Size = new System.Drawing.Size(95, 14);
			this._lbInfosVersion.TabIndex = 4;
			this._lbInfosVersion.Text = "Etablissements :";
			// 
			// _pnGrille
			// 
			this._pnGrille.Controls.Add(this.Liste);
			this._pnGrille.Controls.Add(this.PnFiltres);
			this._pnGrille.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnGrille.Location = new System.Drawing.Point(1, 1);
			this._pnGrille.Name = "_pnGrille";
			this._pnGrille.Size = new System.Drawing.Size(857, 182);
			this._pnGrille.TabIndex = 4;
			// 
			// Liste
			// 
			this.Liste.AutoFit = true;
			this.Liste.BuiltInTextsData = resources.GetString("Liste.BuiltInTextsData");
			this.Liste.CellToolTip = Janus.Windows.GridEX.CellToolTip.ColumnHeader;
			this.Liste.ColumnAutoResize = true;
			this.Liste.DataSource = this.BindingSource;
			Liste_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
			this.Liste.DesignTimeLayout = Liste_DesignTimeLayout;
			this.Liste.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Liste.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Liste.GroupByBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
			this.Liste.GroupByForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.Liste.Location = new System.Drawing.Point(0, 38);
			this.Liste.Name = "Liste";
			this.Liste.Size = new System.Drawing.Size(857, 144);
			this.Liste.TabIndex = 0;
			this.Liste.TabStop = false;
			// 
			// PnFiltres
			// 
			this.PnFiltres.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
			this.PnFiltres.Controls.Add(this.CbPeriodicite);
			this.PnFiltres.Controls.Add(this.paieLabelPeriodicite);
			this.PnFiltres.Dock = System.Windows.Forms.DockStyle.Top;
			this.PnFiltres.Location = new System.Drawing.Point(0, 0);
			this.PnFiltres.Name = "PnFiltres";
			this.PnFiltres.Size = new System.Drawing.Size(857, 38);
			this.PnFiltres.TabIndex = 5;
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
			this.CbPeriodicite.Location = new System.Drawing.Point(76, 9);
			this.CbPeriodicite.Name = "CbPeriodicite";
			this.CbPeriodicite.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this.CbPeriodicite.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this.CbPeriodicite.ParentForm = this;
			this.CbPeriodicite.SaveSettings = false;
			this.CbPeriodicite.Size = new System.Drawing.Size(254, 22);
			this.CbPeriodicite.TabIndex = 23;
			this.CbPeriodicite.ValueAsEnums = null;
			this.CbPeriodicite.ValuesDataMember = null;
			this.CbPeriodicite.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.CbPeriodicite.CheckedValuesChanged += new System.EventHandler(this.CbPeriodicite_CheckedValuesChanged);
			// 
			// paieLabelPeriodicite
			// 
			this.paieLabelPeriodicite.AutoEllipsis = true;
			this.paieLabelPeriodicite.AutoSize = true;
			this.paieLabelPeriodicite.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this.paieLabelPeriodicite.Font = new System.Drawing.Font("Tahoma", 9F);
			this.paieLabelPeriodicite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.paieLabelPeriodicite.Location = new System.Drawing.Point(3, 14);
			this.paieLabelPeriodicite.Name = "paieLabelPeriodicite";
			this.paieLabelPeriodicite.Size = new System.Drawing.Size(67, 14);
			this.paieLabelPeriodicite.TabIndex = 4;
			this.paieLabelPeriodicite.Text = "Périodicité ";
			// 
			// DSNRapportVersementsEasyDSN
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(880, 295);
			this.Name = "DSNRapportVersementsEasyDSN";
			this.PnFicheContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			this._pnGrille.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Liste)).EndInit();
			this.PnFiltres.ResumeLayout(false);
			this.PnFiltres.PerformLayout();
			this.ResumeLayout(false);

        }
    }
}
