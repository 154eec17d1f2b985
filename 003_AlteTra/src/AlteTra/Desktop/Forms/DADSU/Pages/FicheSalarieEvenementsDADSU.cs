/*
 * Edits the events of one employee in a DADSU declaration across three grids: situation changes,
 * absences, and events on the employee's external contracts whose body is of a provident, mutual
 * or insurance type. Each time the main binding source's current item changes, the form caches
 * that employee, drops the cached contract list and rebuilds the three grid sources from the
 * business objects. Add, delete and reset actions each open a transaction before touching data and
 * then reload their grid. Deleting removes rows created in the application but only flags rows
 * imported from external payroll as excluded, and reset clears that flag again. The motif tables
 * are pushed into static ListeMotifs properties while the grids are set up and cleared again when
 * the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Winforms.Binding;
using AlteTra.Model.Dossier;
using AlteTra.Winforms.Controls;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	internal class FicheSalarieEvenementsDADSU : PaieFicheFromListe
	{
		/// <summary>
		/// Employee currently shown, taken from BindingSource.Current in
		/// BindingSource_CurrentChanged; it stays null until the first current change, which is why
		/// the add methods test it.
		/// </summary>
		private SalarieDADSUBindingObject _salarieDadsu;
		/// <summary>
		/// Null when the form is built through the parameterless or PaieListe constructors; in that
		/// case no grid is configured, because every initialiser reads its motif tables from it.
		/// </summary>
		private readonly DADSUBase _dadsuBase;
		/// <summary>
		/// Shared with the owner list; SpecificCommitTransaction appends the current employee code
		/// here so the owner knows which employees were edited.
		/// </summary>
		private readonly List<string> _listeCodeSalarieModifie;
		/// <summary>
		/// Merged start and end motif table built by _loadTableMotifsChangementSituation and used
		/// as the Motif column source of the situation-change grid.
		/// </summary>
		private SxxTable _tableMotifsChangementSituation;
		/// <summary>
		/// Lazily filled cache of the current employee's provident-type contracts;
		/// BindingSource_CurrentChanged resets it to null so it is rebuilt for each employee.
		/// </summary>
		private UbiList<ISalarieContratExterne> _contratsPrevoyance;
		private IContainer components;
		private PaieTextBox _tbNom;
		private PaieLabelNew _lbNom;
		private PaieTextBox _tbCode;
		private PaieLabelNew _lbCode;
		private PaieTextBox _tbPrenom;
		private PaieLabelNew _lbPrenom;
		private PaiePanelNew _pnTop;
		private PaieGrille _listeChangementsSituation;
		private PaieGrille _listeAbsences;
		private UbiBindingSource _lkChangementsSituation;
		private UbiBindingSource _lkAbsences;
		private PaieCollapsiblePanel _pnChangementsSituation;
		private PaieCollapsiblePanel _pnAbsences;
		private PaieCollapsiblePanelConteneur _pnCollapsablePanelConteneur;
		private PaieCollapsiblePanel _pnEvenementsPrevoyance;
		private PaieGrille _listeEvenementsPrevoyance;
		private UbiBindingSource _lkEvenementsPrevoyance;

		/// <summary>
		/// Passes nulls through, so only the controls are built and no grid is configured.
		/// </summary>
		private FicheSalarieEvenementsDADSU()
			: this(null, null, null)
		{
		}
		/// <summary>
		/// Takes the declaration base and the shared list of modified codes from the owning event
		/// list, which enables the full grid setup.
		/// </summary>
		public FicheSalarieEvenementsDADSU(ListeSalariesEvenementsDADSU owner)
			: this(owner, owner.DadsuBase, owner.ListeCodeSalarieModifie)
		{
		}
		public FicheSalarieEvenementsDADSU(PaieListe owner)
			: this(owner, null, null)
		{
		}
		/// <summary>
		/// The three grid initialisers run only when dadsuBase is non-null. The situation-change
		/// initialiser must build its merged motif table before it adds the Motif column that uses
		/// it.
		/// </summary>
		public FicheSalarieEvenementsDADSU(PaieForm owner, DADSUBase dadsuBase, List<string> listeCodeSalarieModifie)
			: base(owner)
		{
			this.InitializeComponent();
			if (dadsuBase != null)
			{
				this.BindingSource.DataSourceType = typeof(SalarieDADSUBindingObject);
				this._dadsuBase = dadsuBase;
				this._listeCodeSalarieModifie = listeCodeSalarieModifie;
				this.Titre = "Evènements salarié";
				base.Height = CstDesign.MainFormHeight;
				this._initialiseListeChangementsSituation();
				this._initialiseListeAbsences();
				this._initialiseListeEvenementsPrevoyance();
			}
		}

		/// <summary>
		/// The motif lists are static on the binding-object types, so they are reset to null after
		/// the form closes rather than left in place after this form is gone.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			SalarieChangementSituationDADSUBindingObject.ListeMotifs = null;
			SalarieAbsenceDADSUBindingObject.ListeMotifs = null;
			ContratExterneEvenementBindingObject.ListeMotifs = null;
		}

		/// <summary>
		/// Builds the cache on first call by keeping only contracts whose external body exists, is
		/// not marked NePasDeclarerDADSU, and has type Prevoyance, Mutuelle or Assurance. It needs
		/// _salarieDadsu to be set. An employee with no matching contract gets an empty list, not
		/// null, which _ajouterEvenementPrevoyance relies on for its zero-count branch.
		/// </summary>
		private UbiList<ISalarieContratExterne> _getContratsPrevoyance()
		{
			if (this._contratsPrevoyance == null)
			{
				this._contratsPrevoyance = new UbiList<ISalarieContratExterne>();
				foreach (ISalarieContratExterne value in this._salarieDadsu.SalarieDADSUInstance.Salarie.SalarieContratExternes)
				{
					var caisseExterne = value.CaisseExterne;
					if (caisseExterne != null && !caisseExterne.NePasDeclarerDADSU &&
						(caisseExterne.TypeOrganisme == TypeOrganismeEnum.Prevoyance ||
						 caisseExterne.TypeOrganisme == TypeOrganismeEnum.Mutuelle ||
						 caisseExterne.TypeOrganisme == TypeOrganismeEnum.Assurance))
					{
						this._contratsPrevoyance.Add(value);
					}
				}
			}
			return this._contratsPrevoyance;
		}

		/// <summary>
		/// Builds the single "Réinitialiser" grid action wired to the given handler; all three
		/// grids use it with their own reset method.
		/// </summary>
		private List<PaieGrille.Action> _ajouteActionsListe(EventHandler method)
		{
			return new List<PaieGrille.Action>
			{
				new PaieGrille.Action("Réinitialiser", CstIcons.Reinitialiser, "Réinitialiser", method)
			};
		}

		private List<PaieGrille.Action> _ajouteActionsListeChangementsSituation()
		{
			return this._ajouteActionsListe(this._reinitialiserChangementsSituation);
		}

		/// <summary>
		/// Merges the start-of-period and end-of-period motif tables into one list, driven by the
		/// declaration's motif list. Empty codes are never looked up. If a motif resolves in both
		/// tables it yields two rows labelled "[Début] …" and "[Fin] …". If it resolves in only one
		/// table it yields one unprefixed row. If it resolves in neither, it adds nothing.
		/// </summary>
		private void _loadTableMotifsChangementSituation()
		{
			this._tableMotifsChangementSituation = new SxxTable("_tableMotifsChangementSituation");
			SxxTable sxxTable = this._dadsuBase.GetTableMotifsChangementSituationDebutPeriode();
			SxxTable sxxTable2 = this._dadsuBase.GetTableMotifsChangementSituationFinPeriode();
			foreach (SxxMotif current in this._dadsuBase.ListeMotifs)
			{
				SxxLigneTable sxxLigneTable = null;
				SxxLigneTable sxxLigneTable2 = null;
				if (!string.IsNullOrEmpty(current.CodeDebut))
				{
					sxxLigneTable = sxxTable.FindCode(current.CodeDebut);
				}
				if (!string.IsNullOrEmpty(current.CodeFin))
				{
					sxxLigneTable2 = sxxTable2.FindCode(current.CodeFin);
				}
				if (sxxLigneTable != null && sxxLigneTable2 != null)
				{
					this._tableMotifsChangementSituation.Valeurs.Add(new SxxLigneTable(sxxLigneTable.Code, "[Début] " + sxxLigneTable.Libelle));
					this._tableMotifsChangementSituation.Valeurs.Add(new SxxLigneTable(sxxLigneTable2.Code, "[Fin] " + sxxLigneTable2.Libelle));
				}
				else if (sxxLigneTable != null)
				{
					this._tableMotifsChangementSituation.Valeurs.Add(new SxxLigneTable(sxxLigneTable.Code, sxxLigneTable.Libelle));
				}
				else if (sxxLigneTable2 != null)
				{
					this._tableMotifsChangementSituation.Valeurs.Add(new SxxLigneTable(sxxLigneTable2.Code, sxxLigneTable2.Libelle));
				}
			}
		}

		/// <summary>
		/// Configures the situation-change grid for add and delete in input style, with date,
		/// motif, read-only label and an Interruption checkbox column. The merged motif table is
		/// loaded first because the Motif column is created from it.
		/// </summary>
		private void _initialiseListeChangementsSituation()
		{
			this._loadTableMotifsChangementSituation();
			this._lkChangementsSituation.DataSourceType = typeof(SalarieChangementSituationDADSUBindingObject);
			this._listeChangementsSituation.Actions = PaieGrille.PaieAction.Ajouter | PaieGrille.PaieAction.Supprimer;
			this._listeChangementsSituation.AjouterLigne = this._ajouterChangementSituation;
			this._listeChangementsSituation.SupprimerLignes = this._supprimerChangementsSituation;
			this._listeChangementsSituation.AjouteActions = this._ajouteActionsListeChangementsSituation;
			this._listeChangementsSituation.CustomStyle = PaieGrille.PaieStyle.Saisie;
			this._listeChangementsSituation.EditColumnAdd("DateChangement", "Date", new int?(90), typeof(DateTime));
			this._listeChangementsSituation.EditColumnAdd("Motif", "Motif", new int?(60), this._tableMotifsChangementSituation, "LibelleMotif", "Libelle");
			this._listeChangementsSituation.ColumnAdd("LibelleMotif", "Libellé", null, true);
			// The checkbox column is bound to the AvecInterruptionNotNullValue property and its
			// width is fixed through AllowSize.
			GridEXColumn gridEXColumn = this._listeChangementsSituation.EditColumnAdd("AvecInterruptionNotNullValue", "Interruption", new int?(70), typeof(bool));
			gridEXColumn.ColumnType = ColumnType.CheckBox;
			gridEXColumn.EditType = EditType.CheckBox;
			gridEXColumn.CheckBoxNullValue = false;
			gridEXColumn.AllowSize = false;
			// Published statically for the binding objects and cleared in OnClosed.
			SalarieChangementSituationDADSUBindingObject.ListeMotifs = this._tableMotifsChangementSituation;
		}

		private List<PaieGrille.Action> _ajouteActionsListeAbsences()
		{
			return this._ajouteActionsListe(this._reinitialiserAbsences);
		}

		/// <summary>
		/// Same pattern as the situation-change grid, using the special-period motif table.
		/// DateValidite is declared as a nullable date, unlike the start and end dates, so it can
		/// stay empty.
		/// </summary>
		private void _initialiseListeAbsences()
		{
			SxxTable tableMotifsPeriodeParticuliaire = this._dadsuBase.GetTableMotifsPeriodeParticuliaire();
			this._lkAbsences.DataSourceType = typeof(SalarieAbsenceDADSUBindingObject);
			this._listeAbsences.Actions = PaieGrille.PaieAction.Ajouter | PaieGrille.PaieAction.Supprimer;
			this._listeAbsences.AjouterLigne = this._ajouterAbsence;
			this._listeAbsences.SupprimerLignes = this._supprimerAbsences;
			this._listeAbsences.AjouteActions = this._ajouteActionsListeAbsences;
			this._listeAbsences.CustomStyle = PaieGrille.PaieStyle.Saisie;
			this._listeAbsences.EditColumnAdd("DateDebut", "Date début", new int?(90), typeof(DateTime));
			this._listeAbsences.EditColumnAdd("DateFin", "Date fin", new int?(90), typeof(DateTime));
			this._listeAbsences.EditColumnAdd("DateValidite", "Date validité", new int?(90), typeof(DateTime?));
			this._listeAbsences.EditColumnAdd("Motif", "Motif", new int?(60), tableMotifsPeriodeParticuliaire, "LibelleMotif", "Libelle");
			this._listeAbsences.ColumnAdd("LibelleMotif", "Libellé", null, true);
			// Published statically for the binding objects and cleared in OnClosed.
			SalarieAbsenceDADSUBindingObject.ListeMotifs = tableMotifsPeriodeParticuliaire;
		}

		private List<PaieGrille.Action> _ajouteActionsListeEvenementsPrevoyance()
		{
			return this._ajouteActionsListe(this._reinitialiserEvenementsPrevoyance);
		}

		/// <summary>
		/// The event grid shows the contract reference as read-only. Code and Type use editors that
		/// are built per row by callbacks, so each row's Type choices can depend on its own motif.
		/// The Type value is read back from its editor through
		/// _getValueFromDADSUEditTypeMotifEvenementPrevoyance.
		/// </summary>
		private void _initialiseListeEvenementsPrevoyance()
		{
			SxxTable tableMotifsEvenementsPrevoyance = this._dadsuBase.GetTableMotifsEvenementsPrevoyance();
			this._lkEvenementsPrevoyance.DataSourceType = typeof(ContratExterneEvenementBindingObject);
			this._listeEvenementsPrevoyance.Actions = PaieGrille.PaieAction.Ajouter | PaieGrille.PaieAction.Supprimer;
			this._listeEvenementsPrevoyance.AjouterLigne = this._ajouterEvenementPrevoyance;
			this._listeEvenementsPrevoyance.SupprimerLignes = this._supprimerEvenementsPrevoyance;
			this._listeEvenementsPrevoyance.AjouteActions = this._ajouteActionsListeEvenementsPrevoyance;
			this._listeEvenementsPrevoyance.CustomStyle = PaieGrille.PaieStyle.Saisie;
			this._listeEvenementsPrevoyance.ColumnAdd("ContratReference", "Contrat", new int?(120), true);
			this._listeEvenementsPrevoyance.EditColumnAdd("Date", "Date", new int?(80), typeof(DateTime));
			this._listeEvenementsPrevoyance.EditColumnAdd("Code", "Motif", new int?(50), tableMotifsEvenementsPrevoyance);
			this._listeEvenementsPrevoyance.ColumnAdd("LibelleMotif", "Libellé", null, true);
			this._listeEvenementsPrevoyance.EditColumnAdd("Type", "Type", new int?(100), typeof(TypeMotifContratExterneEvenement));
			this._listeEvenementsPrevoyance.AddGetControlForCustomEditList("Code", this._getDADSUEditCodeMotifEvenementPrevoyance);
			this._listeEvenementsPrevoyance.AddGetControlForCustomEditList("Type", this._getDADSUEditTypeMotifEvenementPrevoyance);
			this._listeEvenementsPrevoyance.AddGetValueFromCustomEditList("Type", this._getValueFromDADSUEditTypeMotifEvenementPrevoyance);
			ContratExterneEvenementBindingObject.ListeMotifs = tableMotifsEvenementsPrevoyance;
		}

		/// <summary>
		/// Builds the combo editor for a row's motif code, preselected with the row's current code
		/// and filled from the event motif table. It is linked to the LibelleMotif column through
		/// its Libelle field. Its ValueChanged handler fills in the row's default type.
		/// </summary>
		private PaieCBListe _getDADSUEditCodeMotifEvenementPrevoyance(string keyColumn, object dataRow)
		{
			ContratExterneEvenementBindingObject contratExterneEvenementBindingObject = dataRow as ContratExterneEvenementBindingObject;
			SxxTable tableMotifsEvenementsPrevoyance = this._dadsuBase.GetTableMotifsEvenementsPrevoyance();
			PaieCBListe paieCBListe = new PaieCBListe
			{
				Value = contratExterneEvenementBindingObject.Code
			};
			paieCBListe.SetClasseTypeFromPaieObject(typeof(SxxTable));
			paieCBListe.DataSourceExterne = tableMotifsEvenementsPrevoyance.Valeurs;
			paieCBListe.ForeColor = this._listeEvenementsPrevoyance.RowFormatStyle.ForeColor;
			paieCBListe.AutoSize = false;
			paieCBListe.Dock = DockStyle.Fill;
			paieCBListe.ValueChanged += this._comboCodeMotifEvenementPrevoyance_ValueChanged;
			paieCBListe.Load();
			paieCBListe.SetColumnAssociee(this._listeEvenementsPrevoyance, "LibelleMotif", "Libelle");
			return paieCBListe;
		}

		/// <summary>
		/// When a motif is picked, looks it up by code and writes the motif's default type into the
		/// Type cell, converting through short to the enum. Nothing is written if the motif list is
		/// missing, the code is unknown or no transaction can be opened.
		/// </summary>
		private void _comboCodeMotifEvenementPrevoyance_ValueChanged(object sender, EventArgs e)
		{
			PaieCBListe paieCBListe = sender as PaieCBListe;
			if (paieCBListe != null)
			{
				SxxLigneTable sxxLigneTable = paieCBListe.SelectedItem as SxxLigneTable;
				if (sxxLigneTable != null)
				{
					ListeSxxMotifsEvenementsPrevoyance listeMotifsEvenementsPrevoyance = this._dadsuBase.ListeMotifsEvenementsPrevoyance;
					if (listeMotifsEvenementsPrevoyance != null)
					{
						SxxMotifEvenementPrevoyance sxxMotifEvenementPrevoyance = listeMotifsEvenementsPrevoyance.FindMotifByCode(sxxLigneTable.Code);
						if (sxxMotifEvenementPrevoyance != null && this.OuvreTransaction())
						{
							this._listeEvenementsPrevoyance.SetValue("Type", (TypeMotifContratExterneEvenement)((short)sxxMotifEvenementPrevoyance.TypeDefaut));
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds the Type editor offering only the types available for the row's motif. The string
		/// form of TypesDispo is split on ", ", so a value printing as "X, Y" offers the two
		/// entries "X" and "Y". Returns null when the motif list is missing or the row's code
		/// matches no motif.
		/// </summary>
		private PaieCBEnum _getDADSUEditTypeMotifEvenementPrevoyance(string keyColumn, object dataRow)
		{
			ContratExterneEvenementBindingObject contratExterneEvenementBindingObject = dataRow as ContratExterneEvenementBindingObject;
			ListeSxxMotifsEvenementsPrevoyance listeMotifsEvenementsPrevoyance = this._dadsuBase.ListeMotifsEvenementsPrevoyance;
			if (listeMotifsEvenementsPrevoyance != null)
			{
				SxxMotifEvenementPrevoyance sxxMotifEvenementPrevoyance = listeMotifsEvenementsPrevoyance.FindMotifByCode(contratExterneEvenementBindingObject.Code);
				if (sxxMotifEvenementPrevoyance != null)
				{
					string[] dataSource = sxxMotifEvenementPrevoyance.TypesDispo.ToString().Split(new string[]
					{
						", "
					}, StringSplitOptions.None);
					PaieCBEnum paieCBEnum = new PaieCBEnum
					{
						SelectedValue = contratExterneEvenementBindingObject.Type.ToString(),
						DataSource = dataSource,
						ForeColor = this._listeEvenementsPrevoyance.RowFormatStyle.ForeColor,
						AutoSize = false,
						Dock = DockStyle.Fill
					};
					paieCBEnum.Load();
					return paieCBEnum;
				}
			}
			return null;
		}

		/// <summary>
		/// Converts the selected name back into the enum by parsing it, which pairs with the name
		/// strings offered in _getDADSUEditTypeMotifEvenementPrevoyance. Returns null when the
		/// control is not that combo type.
		/// </summary>
		private object _getValueFromDADSUEditTypeMotifEvenementPrevoyance(string keyColumn, object dataRow, Control control)
		{
			PaieCBEnum paieCBEnum = control as PaieCBEnum;
			if (paieCBEnum != null)
			{
				return (TypeMotifContratExterneEvenement)Enum.Parse(typeof(TypeMotifContratExterneEvenement), (string)paieCBEnum.SelectedValue);
			}
			return null;
		}

		/// <summary>
		/// Rebuilds the situation-change grid source from the employee's records each time. Records
		/// the helper filters out, and records flagged Exclu, are not shown. With no current item
		/// the grid is emptied.
		/// </summary>
		private void _loadChangementsSituation()
		{
			if (this.BindingSource.Current != null)
			{
				UbiDataBindingLinkProperty<SalarieChangementSituationDADSUBindingObject> ubiDataBindingLinkProperty = new UbiDataBindingLinkProperty<SalarieChangementSituationDADSUBindingObject>();
				UbiList<ISalarieChangementSituationDADSU> salarieChangementsSituationsDADSU = this._salarieDadsu.SalarieDADSUInstance.SalarieChangementsSituationsDADSU;
				// Passed by ref, so the helper can hand back a different list than the employee's
				// own.
				DADSUPaieHelper.FiltreChangementsNonDADSU(ref salarieChangementsSituationsDADSU);
				foreach (ISalarieChangementSituationDADSU current in salarieChangementsSituationsDADSU)
				{
					if (!current.Exclu)
					{
						SalarieChangementSituationDADSUBindingObject salarieChangementSituationDADSUBindingObject = new SalarieChangementSituationDADSUBindingObject();
						salarieChangementSituationDADSUBindingObject.SetBusinessObject(current);
						ubiDataBindingLinkProperty.Add(salarieChangementSituationDADSUBindingObject);
					}
				}
				// Compares the second item to the first, which reverses the helper's ordering on
				// DateChangement.
				ubiDataBindingLinkProperty.Sort(delegate(SalarieChangementSituationDADSUBindingObject item1, SalarieChangementSituationDADSUBindingObject item2)
				{
					return PaieOutils.CompareNullableProperty(item2.DateChangement, item1.DateChangement);
				});
				this._lkChangementsSituation.DataSource = ubiDataBindingLinkProperty;
				return;
			}
			this._lkChangementsSituation.DataSource = null;
		}

		private void _loadAbsences()
		{
			if (this.BindingSource.Current != null)
			{
				UbiDataBindingLinkProperty<SalarieAbsenceDADSUBindingObject> ubiDataBindingLinkProperty = new UbiDataBindingLinkProperty<SalarieAbsenceDADSUBindingObject>();
				UbiList<ISalarieAbsenceDADSU> salarieAbsencesDADSU = this._salarieDadsu.SalarieDADSUInstance.SalarieAbsencesDADSU;
				DADSUPaieHelper.FiltreAbsencesNonDADSU(ref salarieAbsencesDADSU);
				foreach (ISalarieAbsenceDADSU current in salarieAbsencesDADSU)
				{
					if (!current.Exclu)
					{
						SalarieAbsenceDADSUBindingObject salarieAbsenceDADSUBindingObject = new SalarieAbsenceDADSUBindingObject();
						salarieAbsenceDADSUBindingObject.SetBusinessObject(current);
						ubiDataBindingLinkProperty.Add(salarieAbsenceDADSUBindingObject);
					}
				}
				// Reversed ordering on DateDebut; when two absences have equal start dates the
				// reversed ordering on DateFin decides.
				ubiDataBindingLinkProperty.Sort(delegate(SalarieAbsenceDADSUBindingObject item1, SalarieAbsenceDADSUBindingObject item2)
				{
					int comparaisonDebut = PaieOutils.CompareNullableProperty(item2.DateDebut, item1.DateDebut);
					if (comparaisonDebut != 0)
					{
						return comparaisonDebut;
					}
					return PaieOutils.CompareNullableProperty(item2.DateFin, item1.DateFin);
				});
				this._lkAbsences.DataSource = ubiDataBindingLinkProperty;
				return;
			}
			this._lkAbsences.DataSource = null;
		}

		/// <summary>
		/// Collects events from every cached provident-type contract, skipping excluded events and
		/// events without a date, then sorts them in reversed date order.
		/// </summary>
		private void _loadEvenementsPrevoyance()
		{
			if (this.BindingSource.Current != null)
			{
				UbiDataBindingLinkProperty<ContratExterneEvenementBindingObject> ubiDataBindingLinkProperty = new UbiDataBindingLinkProperty<ContratExterneEvenementBindingObject>();
				foreach (ISalarieContratExterne current in this._getContratsPrevoyance())
				{
					foreach (IContratExterneEvenement current2 in current.ContratExterneEvenements)
					{
						if (!current2.Exclu && current2.Date != null)
						{
							ContratExterneEvenementBindingObject contratExterneEvenementBindingObject = new ContratExterneEvenementBindingObject();
							contratExterneEvenementBindingObject.SetBusinessObject(current2);
							ubiDataBindingLinkProperty.Add(contratExterneEvenementBindingObject);
						}
					}
				}
				ubiDataBindingLinkProperty.Sort(delegate(ContratExterneEvenementBindingObject item1, ContratExterneEvenementBindingObject item2)
				{
					return PaieOutils.CompareNullableProperty(item2.Date, item1.Date);
				});
				this._lkEvenementsPrevoyance.DataSource = ubiDataBindingLinkProperty;
				return;
			}
			this._lkEvenementsPrevoyance.DataSource = null;
		}

		/// <summary>
		/// The contract cache is cleared before the loads because _loadEvenementsPrevoyance reads
		/// it and would otherwise show the previous employee's contracts.
		/// </summary>
		private void BindingSource_CurrentChanged(object sender, EventArgs e)
		{
			this._salarieDadsu = (SalarieDADSUBindingObject)this.BindingSource.Current;
			this._contratsPrevoyance = null;
			this._loadChangementsSituation();
			this._loadAbsences();
			this._loadEvenementsPrevoyance();
		}

		/// <summary>
		/// Adds the employee code to the shared list only if it is not already there, so repeated
		/// commits for one employee leave a single entry. It always returns true.
		/// </summary>
		protected override bool SpecificCommitTransaction()
		{
			if (this._listeCodeSalarieModifie != null && this._listeCodeSalarieModifie.Find((string code) => code == this._salarieDadsu.CodeSalarie) == null)
			{
				this._listeCodeSalarieModifie.Add(this._salarieDadsu.CodeSalarie);
			}
			return true;
		}

		/// <summary>
		/// A new situation change is created on the employee, dated today and not excluded, and
		/// then the grid is rebuilt because its source is a snapshot list.
		/// </summary>
		private void _ajouterChangementSituation()
		{
			if (this._salarieDadsu != null && this.OuvreTransaction())
			{
				ISalarieChangementSituationDADSU salarieChangementSituationDADSUInstance = this._salarieDadsu.NewSalarieChangementsSituationsDADSU().SalarieChangementSituationDADSUInstance;
				salarieChangementSituationDADSUInstance.DateChangement = new UbiDate(DateTime.Today);
				salarieChangementSituationDADSUInstance.Exclu = false;
				this._loadChangementsSituation();
			}
		}

		/// <summary>
		/// Each selected row is handled according to where it came from: application-created
		/// records are deleted, records from external payroll are only flagged Exclu so the reset
		/// action can restore them, and rows of any other origin are left as they are.
		/// </summary>
		private void _supprimerChangementsSituation(List<GridEXRow> rows)
		{
			if (this.OuvreTransaction())
			{
				foreach (GridEXRow current in rows)
				{
					SalarieChangementSituationDADSUBindingObject salarieChangementSituationDADSUBindingObject = current.DataRow as SalarieChangementSituationDADSUBindingObject;
					if (salarieChangementSituationDADSUBindingObject != null)
					{
						ISalarieChangementSituationDADSU salarieChangementSituationDADSUInstance = salarieChangementSituationDADSUBindingObject.SalarieChangementSituationDADSUInstance;
						if (salarieChangementSituationDADSUInstance.Origine == OrigineObjet.Application)
						{
							salarieChangementSituationDADSUInstance.Delete();
						}
						else
						{
							if (salarieChangementSituationDADSUInstance.Origine == OrigineObjet.PaieExterne)
							{
								salarieChangementSituationDADSUBindingObject.Exclu = true;
							}
						}
					}
				}
				this._loadChangementsSituation();
			}
		}

		/// <summary>
		/// Confirmation is asked only after a transaction has opened. Only changes that come from
		/// external payroll and that the non-DADSU helper does not reject have their exclusion
		/// cleared.
		/// </summary>
		private void _reinitialiserChangementsSituation(object sender, EventArgs e)
		{
			if (this.OuvreTransaction() && PaieMessageBoxHelper.PaieMessageBoxOkCancel(this, "Confirmez-vous la réactivation des changements de situation issus de la paie ?") == DialogResult.OK)
			{
				foreach (ISalarieChangementSituationDADSU current in this._salarieDadsu.SalarieDADSUInstance.SalarieChangementsSituationsDADSU)
				{
					if (!DADSUPaieHelper.EstChangementsNonDADSU(current) && current.Origine == OrigineObjet.PaieExterne)
					{
						current.Exclu = false;
					}
				}
				this._loadChangementsSituation();
			}
		}

		/// <summary>
		/// The new absence starts and ends today with no validity date, so it covers a single day
		/// until it is edited.
		/// </summary>
		private void _ajouterAbsence()
		{
			if (this._salarieDadsu != null && this.OuvreTransaction())
			{
				ISalarieAbsenceDADSU salarieAbsenceDADSUInstance = this._salarieDadsu.NewSalarieAbsencesDADSU().SalarieAbsenceDADSUInstance;
				salarieAbsenceDADSUInstance.DateDebut = new UbiDate(DateTime.Today);
				salarieAbsenceDADSUInstance.DateFin = salarieAbsenceDADSUInstance.DateDebut;
				salarieAbsenceDADSUInstance.DateValidite = null;
				salarieAbsenceDADSUInstance.Exclu = false;
				this._loadAbsences();
			}
		}

		/// <summary>
		/// Uses the same origin rule as _supprimerChangementsSituation: delete application rows,
		/// exclude external payroll rows, leave the rest.
		/// </summary>
		private void _supprimerAbsences(List<GridEXRow> rows)
		{
			if (this.OuvreTransaction())
			{
				foreach (GridEXRow current in rows)
				{
					SalarieAbsenceDADSUBindingObject salarieAbsenceDADSUBindingObject = current.DataRow as SalarieAbsenceDADSUBindingObject;
					if (salarieAbsenceDADSUBindingObject != null)
					{
						ISalarieAbsenceDADSU salarieAbsenceDADSUInstance = salarieAbsenceDADSUBindingObject.SalarieAbsenceDADSUInstance;
						if (salarieAbsenceDADSUInstance.Origine == OrigineObjet.Application)
						{
							salarieAbsenceDADSUInstance.Delete();
						}
						else
						{
							if (salarieAbsenceDADSUInstance.Origine == OrigineObjet.PaieExterne)
							{
								salarieAbsenceDADSUBindingObject.Exclu = true;
							}
						}
					}
				}
				this._loadAbsences();
			}
		}

		/// <summary>
		/// Unlike the situation-change reset, there is no non-DADSU filter here: every absence from
		/// external payroll is re-enabled.
		/// </summary>
		private void _reinitialiserAbsences(object sender, EventArgs e)
		{
			if (this.OuvreTransaction() && PaieMessageBoxHelper.PaieMessageBoxOkCancel(this, "Confirmez-vous la réactivation des absences issues de la paie ?") == DialogResult.OK)
			{
				foreach (ISalarieAbsenceDADSU current in this._salarieDadsu.SalarieDADSUInstance.SalarieAbsencesDADSU)
				{
					if (current.Origine == OrigineObjet.PaieExterne)
					{
						current.Exclu = false;
					}
				}
				this._loadAbsences();
			}
		}

		/// <summary>
		/// Wraps each cached contract in a binding object for the selection dialog opened by
		/// _ajouterEvenementPrevoyance.
		/// </summary>
		private List<SalarieContratExterneBindingObject> _getContratsExternes()
		{
			List<SalarieContratExterneBindingObject> list = new List<SalarieContratExterneBindingObject>();
			foreach (IContratExterne current in this._getContratsPrevoyance())
			{
				SalarieContratExterneBindingObject salarieContratExterneBindingObject = new SalarieContratExterneBindingObject();
				salarieContratExterneBindingObject.SetBusinessObject(current);
				list.Add(salarieContratExterneBindingObject);
			}
			return list;
		}

		/// <summary>
		/// Chooses the target contract before creating anything. With several contracts a selection
		/// dialog is shown and the first selected item is used. With exactly one contract it is
		/// used directly. With none, a message is shown and the method stops. A cancelled or empty
		/// selection creates nothing.
		/// </summary>
		private void _ajouterEvenementPrevoyance()
		{
			ISalarieContratExterne salarieContratExterne = null;
			UbiList<ISalarieContratExterne> contratsPrevoyance = this._getContratsPrevoyance();
			if (contratsPrevoyance.Count > 1)
			{
				PaieSelection paieSelection = new PaieSelection(PaieSelection.TypeDonnee.DADSUContratExterneBindingObject, base.PaieOwnerForm, null)
				{
					OnGetDataSource = this._getContratsExternes
				};
				if (paieSelection.ShowDialog() == DialogResult.OK)
				{
					List<object> selectedItems = paieSelection.GetSelectedItems();
					if (selectedItems.Count > 0)
					{
						salarieContratExterne = ((SalarieContratExterneBindingObject)selectedItems[0]).ContratExterneInstance as ISalarieContratExterne;
					}
				}
			}
			else if (contratsPrevoyance.Count == 1)
			{
				salarieContratExterne = contratsPrevoyance[0];
			}
			else
			{
				PaieMessageBoxHelper.PaieMessageBox(this, "Ce salarié n'a pas de contrat de prévoyance.\r\nVous ne pouvez pas ajouter d'évènement.");
				return;
			}
			if (salarieContratExterne != null && this.OuvreTransaction())
			{
				// The event is created through the external payroll link manager and attached to
				// the chosen contract. The grid reload then picks it up because it is dated today
				// and not excluded.
				IContratExterneEvenement contratExterneEvenement = base.CurrentPaieMainManager.LienPaieExterneManager.CreateContratExterneEvenement();
				contratExterneEvenement.ContratExterne = salarieContratExterne;
				contratExterneEvenement.Date = new UbiDate(DateTime.Today);
				contratExterneEvenement.Exclu = false;
				this._loadEvenementsPrevoyance();
			}
		}

		/// <summary>
		/// Uses the same origin rule as the other two delete handlers, then rebuilds the event
		/// grid.
		/// </summary>
		private void _supprimerEvenementsPrevoyance(List<GridEXRow> rows)
		{
			if (this.OuvreTransaction())
			{
				foreach (GridEXRow current in rows)
				{
					ContratExterneEvenementBindingObject contratExterneEvenementBindingObject = current.DataRow as ContratExterneEvenementBindingObject;
					if (contratExterneEvenementBindingObject != null)
					{
						IContratExterneEvenement contratExterneEvenementInstance = contratExterneEvenementBindingObject.ContratExterneEvenementInstance;
						if (contratExterneEvenementInstance.Origine == OrigineObjet.Application)
						{
							contratExterneEvenementInstance.Delete();
						}
						else
						{
							if (contratExterneEvenementInstance.Origine == OrigineObjet.PaieExterne)
							{
								contratExterneEvenementBindingObject.Exclu = true;
							}
						}
					}
				}
				this._loadEvenementsPrevoyance();
			}
		}

		/// <summary>
		/// Re-enables external payroll events only on the cached provident-type contracts, so
		/// events on other contracts keep their exclusion flag.
		/// </summary>
		private void _reinitialiserEvenementsPrevoyance(object sender, EventArgs e)
		{
			if (this.OuvreTransaction() && PaieMessageBoxHelper.PaieMessageBoxOkCancel(this, "Confirmez-vous la réactivation des évènements de prévoyance issus de la paie ?") == DialogResult.OK)
			{
				foreach (ISalarieContratExterne current in this._getContratsPrevoyance())
				{
					foreach (IContratExterneEvenement current2 in current.ContratExterneEvenements)
					{
						if (current2.Origine == OrigineObjet.PaieExterne)
						{
							current2.Exclu = false;
						}
					}
				}
				this._loadEvenementsPrevoyance();
			}
		}

		/// <summary>
		/// When a checkbox cell such as Interruption changes while the main binding source is in
		/// neither edit nor new mode, this switches it to edit mode, as other edits do.
		/// </summary>
		private void _listeChangementsSituation_CellValueChanged(object sender, ColumnActionEventArgs e)
		{
			if (e.Column.ColumnType == ColumnType.CheckBox && this.BindingSource != null && this.BindingSource.EditMode != UbiDataBindingManager.EditMode.Edit && this.BindingSource.EditMode != UbiDataBindingManager.EditMode.New)
			{
				this.BindingSource.Edit();
			}
		}

		private void _listeChangementsSituation_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		/// <summary>
		/// Disposes the designer container, which owns the three grid binding sources, before the
		/// base cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds a header panel of disabled text boxes bound to Nom, CodeSalarie and Prenom, and
		/// three collapsible panels stacked in one container, each holding a grid bound to its own
		/// binding source. It also wires the CurrentChanged handler that drives all reloads. The
		/// grids start with no actions; the constructor enables add and delete later.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			GridEXLayout gridEXLayout = new GridEXLayout();
			GridEXLayout gridEXLayout2 = new GridEXLayout();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FicheSalarieEvenementsDADSU));
			GridEXLayout gridEXLayout3 = new GridEXLayout();
			this._tbNom = new PaieTextBox();
			this._lbNom = new PaieLabelNew();
			this._tbCode = new PaieTextBox();
			this._lbCode = new PaieLabelNew();
			this._tbPrenom = new PaieTextBox();
			this._lbPrenom = new PaieLabelNew();
			this._pnTop = new PaiePanelNew();
			this._pnChangementsSituation = new PaieCollapsiblePanel();
			this._listeChangementsSituation = new PaieGrille();
			this._lkChangementsSituation = new UbiBindingSource(this.components);
			this._pnAbsences = new PaieCollapsiblePanel();
			this._listeAbsences = new PaieGrille();
			this._lkAbsences = new UbiBindingSource(this.components);
			this._pnCollapsablePanelConteneur = new PaieCollapsiblePanelConteneur();
			this._pnEvenementsPrevoyance = new PaieCollapsiblePanel();
			this._listeEvenementsPrevoyance = new PaieGrille();
			this._lkEvenementsPrevoyance = new UbiBindingSource(this.components);
			this.PnFicheContainer.SuspendLayout();
			((ISupportInitialize)(this.BindingSource)).BeginInit();
			this.PnContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			this._pnTop.SuspendLayout();
			this._pnChangementsSituation.PnContenu.SuspendLayout();
			this._pnChangementsSituation.SuspendLayout();
			((ISupportInitialize)(this._listeChangementsSituation)).BeginInit();
			((ISupportInitialize)(this._lkChangementsSituation)).BeginInit();
			this._pnAbsences.PnContenu.SuspendLayout();
			this._pnAbsences.SuspendLayout();
			((ISupportInitialize)(this._listeAbsences)).BeginInit();
			((ISupportInitialize)(this._lkAbsences)).BeginInit();
			this._pnCollapsablePanelConteneur.SuspendLayout();
			this._pnEvenementsPrevoyance.PnContenu.SuspendLayout();
			this._pnEvenementsPrevoyance.SuspendLayout();
			((ISupportInitialize)(this._listeEvenementsPrevoyance)).BeginInit();
			((ISupportInitialize)(this._lkEvenementsPrevoyance)).BeginInit();
			base.SuspendLayout();
			this.PnFicheContainer.Controls.Add(this._pnCollapsablePanelConteneur);
			this.PnFicheContainer.Controls.Add(this._pnTop);
			this.PnFicheContainer.Size = new Size(720, 552);
			base.BindingSource.DataSource = typeof(SalarieDADSUBindingObject);
			base.BindingSource.DataSourceType = typeof(SalarieDADSUBindingObject);
			this.BindingSource.CurrentChanged += new EventHandler(this.BindingSource_CurrentChanged);
			this.BtOK.StateStyles.FormatStyle.ForeColor = Color.FromArgb(10, 10, 10);
			this.PnContenu.Size = new Size(740, 552);
			this.PnActions.Location = new Point(0, 552);
			this.PnActions.Size = new Size(740, 50);
			this._tbNom.DataBindings.Add(new Binding("Text", this.BindingSource, "Nom", true));
			this._tbNom.Enabled = false;
			this._tbNom.Font = new Font("Tahoma", 9f);
			this._tbNom.ForeColor = Color.FromArgb(77, 77, 77);
			this._tbNom.Location = new Point(60, 39);
			this._tbNom.Name = "_tbNom";
			this._tbNom.Size = new Size(286, 22);
			this._tbNom.TabIndex = 7;
			this._tbNom.VisualStyle = VisualStyle.Office2007;
			this._lbNom.AutoSize = true;
			this._lbNom.CustomStyle = PaieLabelNew.PaieStyle.None;
			this._lbNom.Font = new Font("Tahoma", 9f);
			this._lbNom.ForeColor = Color.FromArgb(77, 77, 77);
			this._lbNom.Location = new Point(14, 44);
			this._lbNom.Name = "_lbNom";
			this._lbNom.RightToLeft = RightToLeft.Yes;
			this._lbNom.Size = new Size(32, 14);
			this._lbNom.TabIndex = 6;
			this._lbNom.Text = "Nom";
			this._tbCode.DataBindings.Add(new Binding("Text", this.BindingSource, "CodeSalarie", true));
			this._tbCode.Enabled = false;
			this._tbCode.Font = new Font("Tahoma", 9f);
			this._tbCode.ForeColor = Color.FromArgb(77, 77, 77);
			this._tbCode.Location = new Point(60, 11);
			this._tbCode.Name = "_tbCode";
			this._tbCode.Size = new Size(175, 22);
			this._tbCode.TabIndex = 5;
			this._tbCode.VisualStyle = VisualStyle.Office2007;
			this._lbCode.AutoSize = true;
			this._lbCode.CustomStyle = PaieLabelNew.PaieStyle.None;
			this._lbCode.Font = new Font("Tahoma", 9f);
			this._lbCode.ForeColor = Color.FromArgb(77, 77, 77);
			this._lbCode.Location = new Point(11, 16);
			this._lbCode.Name = "_lbCode";
			this._lbCode.Size = new Size(35, 14);
			this._lbCode.TabIndex = 4;
			this._lbCode.Text = "Code";
			this._tbPrenom.DataBindings.Add(new Binding("Text", this.BindingSource, "Prenom", true));
			this._tbPrenom.Enabled = false;
			this._tbPrenom.Font = new Font("Tahoma", 9f);
			this._tbPrenom.ForeColor = Color.FromArgb(77, 77, 77);
			this._tbPrenom.Location = new Point(419, 39);
			this._tbPrenom.Name = "_tbPrenom";
			this._tbPrenom.Size = new Size(286, 22);
			this._tbPrenom.TabIndex = 9;
			this._tbPrenom.VisualStyle = VisualStyle.Office2007;
			this._lbPrenom.AutoSize = true;
			this._lbPrenom.CustomStyle = PaieLabelNew.PaieStyle.None;
			this._lbPrenom.Font = new Font("Tahoma", 9f);
			this._lbPrenom.ForeColor = Color.FromArgb(77, 77, 77);
			this._lbPrenom.Location = new Point(364, 44);
			this._lbPrenom.Name = "_lbPrenom";
			this._lbPrenom.RightToLeft = RightToLeft.Yes;
			this._lbPrenom.Size = new Size(49, 14);
			this._lbPrenom.TabIndex = 8;
			this._lbPrenom.Text = "Prénom";
			this._pnTop.Controls.Add(this._tbPrenom);
			this._pnTop.Controls.Add(this._lbCode);
			this._pnTop.Controls.Add(this._lbPrenom);
			this._pnTop.Controls.Add(this._tbCode);
			this._pnTop.Controls.Add(this._tbNom);
			this._pnTop.Controls.Add(this._lbNom);
			this._pnTop.Dock = DockStyle.Top;
			this._pnTop.Enabled = false;
			this._pnTop.Location = new Point(1, 1);
			this._pnTop.Name = "_pnTop";
			this._pnTop.Size = new Size(717, 74);
			this._pnTop.TabIndex = 10;
			this._pnChangementsSituation.Dock = DockStyle.Top;
			this._pnChangementsSituation.Location = new Point(0, 0);
			this._pnChangementsSituation.Name = "_pnChangementsSituation";
			this._pnChangementsSituation.PnContenu.Controls.Add(this._listeChangementsSituation);
			this._pnChangementsSituation.PnContenu.Dock = DockStyle.Fill;
			this._pnChangementsSituation.PnContenu.Location = new Point(0, 30);
			this._pnChangementsSituation.PnContenu.Name = "Contenu";
			this._pnChangementsSituation.PnContenu.Size = new Size(717, 128);
			this._pnChangementsSituation.Size = new Size(717, 158);
			this._pnChangementsSituation.TabIndex = 3;
			this._pnChangementsSituation.Titre = "Changements de situation";
			this._listeChangementsSituation.Actions = PaieGrille.PaieAction.Aucune;
			this._listeChangementsSituation.AutoFit = true;
			this._listeChangementsSituation.BuiltInTextsData = resources.GetString("_listeChangementsSituation.BuiltInTextsData");
			this._listeChangementsSituation.CellToolTip = CellToolTip.Display;
			this._listeChangementsSituation.ColumnAutoResize = true;
			this._listeChangementsSituation.DataSource = this._lkChangementsSituation;
			gridEXLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
			this._listeChangementsSituation.DesignTimeLayout = gridEXLayout;
			this._listeChangementsSituation.Dock = DockStyle.Fill;
			this._listeChangementsSituation.Location = new Point(0, 0);
			this._listeChangementsSituation.Name = "_listeChangementsSituation";
			this._listeChangementsSituation.Size = new Size(717, 128);
			this._listeChangementsSituation.TabIndex = 2;
			this._listeChangementsSituation.CellValueChanged += new ColumnActionEventHandler(this._listeChangementsSituation_CellValueChanged);
			this._lkChangementsSituation.AllowNew = true;
			this._lkChangementsSituation.DataSourceType = null;
			this._lkChangementsSituation.ParentContainer = this;
			this._pnAbsences.Dock = DockStyle.Top;
			this._pnAbsences.Location = new Point(0, 158);
			this._pnAbsences.Name = "_pnAbsences";
			this._pnAbsences.Padding = new System.Windows.Forms.Padding(1);
			this._pnAbsences.PnContenu.Controls.Add(this._listeAbsences);
			this._pnAbsences.PnContenu.Dock = DockStyle.Fill;
			this._pnAbsences.PnContenu.Location = new Point(1, 31);
			this._pnAbsences.PnContenu.Name = "Contenu";
			this._pnAbsences.PnContenu.Size = new Size(715, 91);
			this._pnAbsences.Size = new Size(717, 123);
			this._pnAbsences.TabIndex = 4;
			this._pnAbsences.Titre = "Absences";
			this._listeAbsences.Actions = PaieGrille.PaieAction.Aucune;
			this._listeAbsences.AutoFit = true;
			this._listeAbsences.BuiltInTextsData = resources.GetString("_listeAbsences.BuiltInTextsData");
			this._listeAbsences.CellToolTip = CellToolTip.Display;
			this._listeAbsences.ColumnAutoResize = true;
			this._listeAbsences.DataSource = this._lkAbsences;
			gridEXLayout2.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
			this._listeAbsences.DesignTimeLayout = gridEXLayout2;
			this._listeAbsences.Dock = DockStyle.Fill;
			this._listeAbsences.Location = new Point(0, 0);
			this._listeAbsences.Name = "_listeAbsences";
			this._listeAbsences.Size = new Size(715, 91);
			this._listeAbsences.TabIndex = 3;
			this._lkAbsences.AllowNew = true;
			this._lkAbsences.DataSourceType = null;
			this._lkAbsences.ParentContainer = this;
			this._pnCollapsablePanelConteneur.Controls.Add(this._pnEvenementsPrevoyance);
			this._pnCollapsablePanelConteneur.Controls.Add(this._pnAbsences);
			this._pnCollapsablePanelConteneur.Controls.Add(this._pnChangementsSituation);
			this._pnCollapsablePanelConteneur.Dock = DockStyle.Fill;
			this._pnCollapsablePanelConteneur.Location = new Point(1, 75);
			this._pnCollapsablePanelConteneur.Name = "_pnCollapsablePanelConteneur";
			this._pnCollapsablePanelConteneur.Size = new Size(717, 475);
			this._pnCollapsablePanelConteneur.TabIndex = 11;
			this._pnEvenementsPrevoyance.Dock = DockStyle.Top;
			this._pnEvenementsPrevoyance.Location = new Point(0, 281);
			this._pnEvenementsPrevoyance.Name = "_pnEvenementsPrevoyance";
			this._pnEvenementsPrevoyance.Padding = new System.Windows.Forms.Padding(1);
			this._pnEvenementsPrevoyance.PnContenu.Controls.Add(this._listeEvenementsPrevoyance);
			this._pnEvenementsPrevoyance.PnContenu.Dock = DockStyle.Fill;
			this._pnEvenementsPrevoyance.PnContenu.Location = new Point(1, 31);
			this._pnEvenementsPrevoyance.PnContenu.Name = "Contenu";
			this._pnEvenementsPrevoyance.PnContenu.Size = new Size(715, 130);
			this._pnEvenementsPrevoyance.Size = new Size(717, 162);
			this._pnEvenementsPrevoyance.TabIndex = 5;
			this._pnEvenementsPrevoyance.Titre = "Evènements prévoyance";
			this._listeEvenementsPrevoyance.Actions = PaieGrille.PaieAction.Aucune;
			this._listeEvenementsPrevoyance.AutoFit = true;
			this._listeEvenementsPrevoyance.BuiltInTextsData = resources.GetString("_listeEvenementsPrevoyance.BuiltInTextsData");
			this._listeEvenementsPrevoyance.CellToolTip = CellToolTip.Display;
			this._listeEvenementsPrevoyance.ColumnAutoResize = true;
			this._listeEvenementsPrevoyance.DataSource = this._lkEvenementsPrevoyance;
			gridEXLayout3.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
			this._listeEvenementsPrevoyance.DesignTimeLayout = gridEXLayout3;
			this._listeEvenementsPrevoyance.Dock = DockStyle.Fill;
			this._listeEvenementsPrevoyance.Location = new Point(0, 0);
			this._listeEvenementsPrevoyance.Name = "_listeEvenementsPrevoyance";
			this._listeEvenementsPrevoyance.Size = new Size(715, 130);
			this._listeEvenementsPrevoyance.TabIndex = 3;
			this._lkEvenementsPrevoyance.AllowNew = true;
			this._lkEvenementsPrevoyance.DataSourceType = null;
			this._lkEvenementsPrevoyance.ParentContainer = this;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(740, 662);
			base.Name = "FicheSalarieEvenementsDADSU";
			base.ShowInTaskbar = false;
			this.Text = "Evènements";
			this.PnFicheContainer.ResumeLayout(false);
			((ISupportInitialize)(this.BindingSource)).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			this._pnTop.ResumeLayout(false);
			this._pnTop.PerformLayout();
			this._pnChangementsSituation.PnContenu.ResumeLayout(false);
			this._pnChangementsSituation.ResumeLayout(false);
			((ISupportInitialize)(this._listeChangementsSituation)).EndInit();
			((ISupportInitialize)(this._lkChangementsSituation)).EndInit();
			this._pnAbsences.PnContenu.ResumeLayout(false);
			this._pnAbsences.ResumeLayout(false);
			((ISupportInitialize)(this._listeAbsences)).EndInit();
			((ISupportInitialize)(this._lkAbsences)).EndInit();
			this._pnCollapsablePanelConteneur.ResumeLayout(false);
			this._pnEvenementsPrevoyance.PnContenu.ResumeLayout(false);
			this._pnEvenementsPrevoyance.ResumeLayout(false);
			((ISupportInitialize)(this._listeEvenementsPrevoyance)).EndInit();
			((ISupportInitialize)(this._lkEvenementsPrevoyance)).EndInit();
			base.ResumeLayout(false);
		}
	}
}
