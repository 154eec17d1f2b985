/*
 * Builds sorted, display-ready row lists for DSN payroll declaration screens: employee share
 * grants, stock options, subscription warrants and payslips. Each row class copies its values from
 * a stored record and the employee it refers to into flat properties. It keeps the record's
 * InstanceId so that the Get…FromVue methods can reload the full record from
 * DeclarationDSNManager. Each column class yields InfoColonne entries whose first argument matches
 * a property name of the matching row class, and the yield order sets the column order. Each
 * Remplit… factory loads records, filters them by period, then calls List.Sort, which relies on
 * the row class's CompareTo.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSN
{
	public static partial class DSNListeHelper
	{
		public partial class VueSalarieActionsDSN : IComparable<VueSalarieActionsDSN>
		{
			/// <summary>
			/// Every property starts at an empty string, Guid.Empty, null or zero before
			/// FillSalarieActionsDSN runs. FractionGainAcquisitionFr starts at 0
			/// (default(decimal)), not null.
			/// </summary>
			public VueSalarieActionsDSN(ISalarieActionsDSN action, IPaieMainManager mainManager)
			{
				CodeSalarie = string.Empty;
				CodeEtablissement = string.Empty;
				IntituleEtablissement = string.Empty;
				NomSalarie = string.Empty;
				PrenomSalarie = string.Empty;
				IdSalarieAction = Guid.Empty;
				DateDSN = null;
				StrDateDSN = string.Empty;
				StrCodeContexte = string.Empty;
				DateAcquisitionDefinitive = null;
				DateAttribution = null;
				FractionGainAcquisitionFr = default(decimal);
				NombreActions = 0;
				ValeurUnitaireAction = decimal.Zero;
				IdentifiantNIR = string.Empty;
				IdentifiantNTT = string.Empty;
				FillSalarieActionsDSN(action, mainManager);
			}

			/// <summary>
			/// Looks the record up again by the InstanceId kept in IdSalarieAction. A row still
			/// holding Guid.Empty asks the manager for Guid.Empty.
			/// </summary>
			public ISalarieActionsDSN GetSalarieActionDSNFromVue(IPaieMainManager mainManager)
			{
				return mainManager.DeclarationDSNManager.GetSalarieActionsDSN(IdSalarieAction);
			}

			/// <summary>
			/// Sorts by employee code ascending, then establishment code ascending, then DSN month
			/// descending, so an employee's newest declaration comes first. Example: two rows with
			/// the same codes and DateDSN of March and January give March.CompareTo(January) &gt;
			/// 0, negated to &lt; 0, so March sorts first. A row whose id is Guid.Empty reports
			/// itself equal to any other row.
			/// </summary>
			public int CompareTo(VueSalarieActionsDSN other)
			{
				if (IdSalarieAction == Guid.Empty)
				{
					return 0;
				}
				// A null employee code is treated as an empty string, so such rows sort before any
				// non-empty code.
				string codeSalarie = CodeSalarie ?? string.Empty;
				string autreCodeSalarie = other.CodeSalarie ?? string.Empty;
				int compareSalarie = codeSalarie.CompareTo(autreCodeSalarie);
				if (compareSalarie != 0)
				{
					return compareSalarie;
				}
				int compareEtablissement = CodeEtablissement.CompareTo(other.CodeEtablissement);
				if (compareEtablissement != 0)
				{
					return compareEtablissement;
				}
				// If either DSN date is missing, the rows count as equal and keep no defined
				// relative order.
				if (DateDSN != null && other.DateDSN != null)
				{
					return -1 * DateDSN.CompareTo(other.DateDSN);
				}
				return 0;
			}
		}

		/// <summary>
		/// Has no IEnumerable interface. foreach still works over it because C# only needs a public
		/// GetEnumerator method.
		/// </summary>
		public class ListeColonnesSalarieActions
		{
			public IEnumerator<InfoColonne> GetEnumerator()
			{
				// The first argument must match a property name of VueSalarieActionsDSN, and the
				// second is the French header text. Moving a line here moves the column on screen.
				yield return new InfoColonne("CodeEtablissement", "Code établissement", null, 80, true);
				yield return new InfoColonne("IntituleEtablissement", "Etablissement", null, 80, true);
				yield return new InfoColonne("StrDateDSN", "Date DSN", null, 82, true);
				yield return new InfoColonne("CodeSalarie", "Matricule", null, 80, true);
				yield return new InfoColonne("NomSalarie", "Nom", null, 100, true);
				yield return new InfoColonne("PrenomSalarie", "Prénom", null, 100, true);
				yield return new InfoColonne("StrCodeContexte", "Code contexte", null, 120, true);
				yield return new InfoColonne("NombreActions", "Nombre d'actions", null, 110, true);
				yield return new InfoColonne("ValeurUnitaireAction", "Valeur unitaire", null, 110, true);
				yield return new InfoColonne("FractionGainAcquisitionFr", "Fraction du gain", null, 110, true);
				yield return new InfoColonne("DateAttribution", "Date d'attribution", null, 82, true);
				yield return new InfoColonne("DateAcquisitionDefinitive", "Date d'acquisition", null, 82, true);
				yield return new InfoColonne("IdentifiantNIR", "NIR", null, 120, true);
				yield return new InfoColonne("IdentifiantNTT", "NTT", null, 120, true);
			}
		}

		public class ListeVuesSalarieActionsDSN : List<VueSalarieActionsDSN>
		{
			/// <summary>
			/// Each view is built by its constructor, which looks up the employee and establishment
			/// through mainManager.
			/// </summary>
			private void AddAction(ISalarieActionsDSN action, IPaieMainManager mainManager)
			{
				Add(new VueSalarieActionsDSN(action, mainManager));
			}

			/// <summary>
			/// Keeps a record when its DSN date falls within the inclusive range
			/// [dateDebutSelection, dateFinSelection]. A record with no DSN date is always kept,
			/// whatever the range. Example: with a range of January to March, records dated
			/// February or with no date are kept, and an April record is dropped.
			/// </summary>
			public static ListeVuesSalarieActionsDSN RemplitListeSalarieActions(IPaieMainManager mainManager, UbiDate dateDebutSelection, UbiDate dateFinSelection)
			{
				ListeVuesSalarieActionsDSN listeVuesSalarieActionsDSN = new ListeVuesSalarieActionsDSN();
				List<ISalarieActionsDSN> allSalarieActionsDSNs = mainManager.DeclarationDSNManager.GetAllSalarieActionsDSNs();
				foreach (ISalarieActionsDSN salarieActions in allSalarieActionsDSNs)
				{
					if (salarieActions.DateDSN == null || (salarieActions.DateDSN >= dateDebutSelection && salarieActions.DateDSN <= dateFinSelection))
					{
						listeVuesSalarieActionsDSN.AddAction(salarieActions, mainManager);
					}
				}
				// Sorts with VueSalarieActionsDSN.CompareTo, grouping each employee's rows with
				// the latest DSN month first.
				listeVuesSalarieActionsDSN.Sort();
				return listeVuesSalarieActionsDSN;
			}
		}

		public class VueSalarieOptionsDSN : IComparable<VueSalarieOptionsDSN>
		{
			/// <summary>
			/// Holds the stored option's InstanceId. GetSalarieOptionDSNFromVue uses it to reload
			/// the record.
			/// </summary>
			public Guid IdSalarieOption { get; private set; }

			public string CodeEtablissement { get; private set; }

			public string IntituleEtablissement { get; private set; }

			public string CodeSalarie { get; set; }

			public string NomSalarie { get; private set; }

			public string PrenomSalarie { get; private set; }

			public UbiDate DateDSN { get; set; }

			public string StrDateDSN { get; set; }

			public string StrCodeContexte { get; set; }

			public UbiDate DateLeveeOption { get; set; }

			public UbiDate DateAttribution { get; set; }

			/// <summary>
			/// Nullable, but the constructor sets it to 0 before the fill step copies the option's
			/// own value.
			/// </summary>
			public decimal? FractionGainLeveeOption { get; set; }

			public int NombreOptions { get; set; }

			public decimal ValeurUnitaireAction { get; set; }

			public decimal PrixSouscriptionTitres { get; set; }

			public string IdentifiantNIR { get; set; }

			public string IdentifiantNTT { get; set; }

			/// <summary>
			/// Employee and establishment fields are filled only when the employee is found by
			/// MatriculeSalarie. Otherwise they keep the constructor's empty strings. The option's
			/// own values are copied in both cases, and the DSN date and context code are also
			/// turned into display strings.
			/// </summary>
			private void FillSalarieOptionsDSN(ISalarieOptionsDSN option, IPaieMainManager mainManager)
			{
				ISalarie salarie = mainManager.SalariesManager.GetSalarieBySK(option.MatriculeSalarie);
				if (salarie != null)
				{
					CodeSalarie = salarie.Code;
					// Takes the establishment from the employee's current position, not from a
					// date-based lookup.
					IEtablissement etablissement = salarie.SalariePoste.Etablissement;
					CodeEtablissement = etablissement.Code;
					IntituleEtablissement = etablissement.RaisonSociale;
					NomSalarie = salarie.Nom;
					PrenomSalarie = salarie.Prenom;
				}
				IdSalarieOption = option.InstanceId;
				DateDSN = option.DateDSN;
				// StrDateDSN is the text shown in the "Date DSN" column, while DateDSN stays
				// available for sorting.
				StrDateDSN = PaieOutils.LibelleMoisAnnee(option.DateDSN);
				StrCodeContexte = DSNPaieHelper.OptionsSalarieCodeContexteToFullString(option.CodeContexte);
				DateLeveeOption = option.DateLeveeOption;
				DateAttribution = option.DateAttribution;
				FractionGainLeveeOption = option.FractionGainLeveeOption;
				NombreOptions = option.NombreOptions;
				ValeurUnitaireAction = option.ValeurUnitaireAction;
				IdentifiantNIR = option.IdentifiantNIR;
				IdentifiantNTT = option.IdentifiantNTT;
				PrixSouscriptionTitres = option.PrixSouscriptionTitres;
			}

			/// <summary>
			/// All fields get defaults first, so a missing employee leaves blank text instead of
			/// null. The parameter is named action but holds an option record.
			/// </summary>
			public VueSalarieOptionsDSN(ISalarieOptionsDSN action, IPaieMainManager mainManager)
			{
				CodeSalarie = string.Empty;
				CodeEtablissement = string.Empty;
				IntituleEtablissement = string.Empty;
				NomSalarie = string.Empty;
				PrenomSalarie = string.Empty;
				IdSalarieOption = Guid.Empty;
				DateDSN = null;
				StrDateDSN = string.Empty;
				StrCodeContexte = string.Empty;
				DateLeveeOption = null;
				DateAttribution = null;
				FractionGainLeveeOption = default(decimal);
				NombreOptions = 0;
				ValeurUnitaireAction = decimal.Zero;
				PrixSouscriptionTitres = decimal.Zero;
				IdentifiantNIR = string.Empty;
				IdentifiantNTT = string.Empty;
				FillSalarieOptionsDSN(action, mainManager);
			}

			/// <summary>
			/// Reloads the full option record from its saved InstanceId.
			/// </summary>
			public ISalarieOptionsDSN GetSalarieOptionDSNFromVue(IPaieMainManager mainManager)
			{
				return mainManager.DeclarationDSNManager.GetSalarieOptionsDSN(IdSalarieOption);
			}

			/// <summary>
			/// Uses the same ordering as the share view: employee code, then establishment code,
			/// then DSN date descending. Rows with an empty id compare equal to everything.
			/// </summary>
			public int CompareTo(VueSalarieOptionsDSN other)
			{
				if (IdSalarieOption == Guid.Empty)
				{
					return 0;
				}
				string codeSalarie = CodeSalarie ?? string.Empty;
				string autreCodeSalarie = other.CodeSalarie ?? string.Empty;
				int compareSalarie = codeSalarie.CompareTo(autreCodeSalarie);
				if (compareSalarie != 0)
				{
					return compareSalarie;
				}
				// Unlike the employee code, the establishment code gets no null fallback here. It
				// relies on the constructor's empty-string default.
				int compareEtablissement = CodeEtablissement.CompareTo(other.CodeEtablissement);
				if (compareEtablissement != 0)
				{
					return compareEtablissement;
				}
				if (DateDSN != null && other.DateDSN != null)
				{
					return -1 * DateDSN.CompareTo(other.DateDSN);
				}
				return 0;
			}
		}

		/// <summary>
		/// Lists the option view's columns in display order. The first argument of each entry names
		/// a property of VueSalarieOptionsDSN.
		/// </summary>
		public class ListeColonnesSalarieOptions
		{
			public IEnumerator<InfoColonne> GetEnumerator()
			{
				yield return new InfoColonne("CodeEtablissement", "Code établissement", null, 80, true);
				yield return new InfoColonne("IntituleEtablissement", "Etablissement", null, 80, true);
				yield return new InfoColonne("StrDateDSN", "Date DSN", null, 82, true);
				yield return new InfoColonne("CodeSalarie", "Matricule", null, 80, true);
				yield return new InfoColonne("NomSalarie", "Nom", null, 100, true);
				yield return new InfoColonne("PrenomSalarie", "Prénom", null, 100, true);
				yield return new InfoColonne("StrCodeContexte", "Code contexte", null, 120, true);
				yield return new InfoColonne("NombreOptions", "Nombre d'options", null, 110, true);
				yield return new InfoColonne("ValeurUnitaireAction", "Valeur unitaire", null, 110, true);
				yield return new InfoColonne("PrixSouscriptionTitres", "Prix de souscription", null, 110, true);
				yield return new InfoColonne("FractionGainLeveeOption", "Fraction du gain", null, 110, true);
				yield return new InfoColonne("DateAttribution", "Date d'attribution", null, 82, true);
				yield return new InfoColonne("DateLeveeOption", "Date de levée de l'option", null, 82, true);
				yield return new InfoColonne("IdentifiantNIR", "NIR", null, 120, true);
				yield return new InfoColonne("IdentifiantNTT", "NTT", null, 120, true);
			}
		}

		public class ListeVuesSalarieOptionsDSN : List<VueSalarieOptionsDSN>
		{
			private void AddOption(ISalarieOptionsDSN option, IPaieMainManager mainManager)
			{
				Add(new VueSalarieOptionsDSN(option, mainManager));
			}

			/// <summary>
			/// Uses the same filter as the share list: the inclusive date range, plus any option
			/// with no DSN date. The result is then sorted by VueSalarieOptionsDSN.CompareTo.
			/// </summary>
			public static ListeVuesSalarieOptionsDSN RemplitListeSalarieOptions(IPaieMainManager mainManager, UbiDate dateDebutSelection, UbiDate dateFinSelection)
			{
				ListeVuesSalarieOptionsDSN listeVuesSalarieOptionsDSN = new ListeVuesSalarieOptionsDSN();
				List<ISalarieOptionsDSN> allSalarieOptionsDSNs = mainManager.DeclarationDSNManager.GetAllSalarieOptionsDSNs();
				foreach (ISalarieOptionsDSN salarieOptions in allSalarieOptionsDSNs)
				{
					if (salarieOptions.DateDSN == null || (salarieOptions.DateDSN >= dateDebutSelection && salarieOptions.DateDSN <= dateFinSelection))
					{
						listeVuesSalarieOptionsDSN.AddOption(salarieOptions, mainManager);
					}
				}
				listeVuesSalarieOptionsDSN.Sort();
				return listeVuesSalarieOptionsDSN;
			}
		}

		public class VueSalarieBonsSouscriptionDSN : IComparable<VueSalarieBonsSouscriptionDSN>
		{
			/// <summary>
			/// Holds the warrant record's InstanceId, used to reload it with
			/// GetSalarieBonSouscriptionDSNFromVue.
			/// </summary>
			public Guid IdSalarieBonSouscription { get; private set; }

			public string CodeEtablissement { get; private set; }

			public string IntituleEtablissement { get; private set; }

			public string CodeSalarie { get; set; }

			public string NomSalarie { get; private set; }

			public string PrenomSalarie { get; private set; }

			public UbiDate DateDSN { get; set; }

			public string StrDateDSN { get; set; }

			public UbiDate DateAcquisitionTitres { get; set; }

			public decimal? FractionGain { get; set; }

			public int NombreTitres { get; set; }

			public int DureeExerciceActivite { get; set; }

			public decimal ValeurUnitaireTitres { get; set; }

			public decimal PrixAcquisitionTitres { get; set; }

			public string IdentifiantNIR { get; set; }

			public string IdentifiantNTT { get; set; }

			/// <summary>
			/// Copies the employee identity only when GetSalarieBySK finds the employee. The
			/// warrant's own values are always copied, and the DSN date is formatted to a month and
			/// year label.
			/// </summary>
			private void FillSalarieBonsSouscriptionDSN(ISalarieBonsSouscriptionDSN bonSouscription, IPaieMainManager mainManager)
			{
				ISalarie salarie = mainManager.SalariesManager.GetSalarieBySK(bonSouscription.MatriculeSalarie);
				if (salarie != null)
				{
					CodeSalarie = salarie.Code;
					IEtablissement etablissement = salarie.SalariePoste.Etablissement;
					CodeEtablissement = etablissement.Code;
					IntituleEtablissement = etablissement.RaisonSociale;
					NomSalarie = salarie.Nom;
					PrenomSalarie = salarie.Prenom;
				}
				IdSalarieBonSouscription = bonSouscription.InstanceId;
				DateDSN = bonSouscription.DateDSN;
				StrDateDSN = PaieOutils.LibelleMoisAnnee(bonSouscription.DateDSN);
				DateAcquisitionTitres = bonSouscription.DateAcquisitionTitres;
				FractionGain = bonSouscription.FractionGain;
				NombreTitres = bonSouscription.NombreTitres;
				ValeurUnitaireTitres = bonSouscription.ValeurUnitaireTitres;
				IdentifiantNIR = bonSouscription.IdentifiantNIR;
				IdentifiantNTT = bonSouscription.IdentifiantNTT;
				PrixAcquisitionTitres = bonSouscription.PrixAcquisitionTitres;
				DureeExerciceActivite = bonSouscription.DureeExerciceActivite;
			}

			/// <summary>
			/// Defaults every field before filling. FractionGain starts at 0 (default(decimal)),
			/// not null.
			/// </summary>
			public VueSalarieBonsSouscriptionDSN(ISalarieBonsSouscriptionDSN bonSouscription, IPaieMainManager mainManager)
			{
				CodeSalarie = string.Empty;
				CodeEtablissement = string.Empty;
				IntituleEtablissement = string.Empty;
				NomSalarie = string.Empty;
				PrenomSalarie = string.Empty;
				IdSalarieBonSouscription = Guid.Empty;
				DateDSN = null;
				StrDateDSN = string.Empty;
				DateAcquisitionTitres = null;
				FractionGain = default(decimal);
				NombreTitres = 0;
				ValeurUnitaireTitres = decimal.Zero;
				PrixAcquisitionTitres = decimal.Zero;
				DureeExerciceActivite = 0;
				IdentifiantNIR = string.Empty;
				IdentifiantNTT = string.Empty;
				FillSalarieBonsSouscriptionDSN(bonSouscription, mainManager);
			}

			public ISalarieBonsSouscriptionDSN GetSalarieBonSouscriptionDSNFromVue(IPaieMainManager mainManager)
			{
				return mainManager.DeclarationDSNManager.GetSalarieBonsSouscriptionDSN(IdSalarieBonSouscription);
			}

			/// <summary>
			/// Orders by employee code, then establishment code, then newest DSN date first. A row
			/// with an empty id compares equal to every other row.
			/// </summary>
			public int CompareTo(VueSalarieBonsSouscriptionDSN other)
			{
				if (IdSalarieBonSouscription == Guid.Empty)
				{
					return 0;
				}
				string codeSalarie = CodeSalarie ?? string.Empty;
				string autreCodeSalarie = other.CodeSalarie ?? string.Empty;
				int compareSalarie = codeSalarie.CompareTo(autreCodeSalarie);
				if (compareSalarie != 0)
				{
					return compareSalarie;
				}
				int compareEtablissement = CodeEtablissement.CompareTo(other.CodeEtablissement);
				if (compareEtablissement != 0)
				{
					return compareEtablissement;
				}
				if (DateDSN != null && other.DateDSN != null)
				{
					return -1 * DateDSN.CompareTo(other.DateDSN);
				}
				return 0;
			}
		}

		/// <summary>
		/// Column list for the warrant view. Each first argument names a property of
		/// VueSalarieBonsSouscriptionDSN.
		/// </summary>
		public class ListeColonnesSalarieBonsSouscription
		{
			public IEnumerator<InfoColonne> GetEnumerator()
			{
				yield return new InfoColonne("CodeEtablissement", "Code établissement", null, 80, true);
				yield return new InfoColonne("IntituleEtablissement", "Etablissement", null, 80, true);
				yield return new InfoColonne("StrDateDSN", "Date DSN", null, 82, true);
				yield return new InfoColonne("CodeSalarie", "Matricule", null, 80, true);
				yield return new InfoColonne("NomSalarie", "Nom", null, 100, true);
				yield return new InfoColonne("PrenomSalarie", "Prénom", null, 100, true);
				yield return new InfoColonne("NombreTitres", "Nombre de titres", null, 110, true);
				yield return new InfoColonne("PrixAcquisitionTitres", "Prix d'acquisition des titres", null, 110, true);
				yield return new InfoColonne("ValeurUnitaireTitres", "Valeur unitaire", null, 110, true);
				yield return new InfoColonne("FractionGain", "Fraction du gain", null, 110, true);
				yield return new InfoColonne("DateAcquisitionTitres", "Date d'acquisition des titres", null, 82, true);
				yield return new InfoColonne("DureeExerciceActivite", "Durée d'exercice de l'activité", null, 110, true);
				yield return new InfoColonne("IdentifiantNIR", "NIR", null, 120, true);
				yield return new InfoColonne("IdentifiantNTT", "NTT", null, 120, true);
			}
		}

		public class ListeVuesSalarieBonsSouscriptionsDSN : List<VueSalarieBonsSouscriptionDSN>
		{
			private void AddBonSouscription(ISalarieBonsSouscriptionDSN bonSouscription, IPaieMainManager mainManager)
			{
				Add(new VueSalarieBonsSouscriptionDSN(bonSouscription, mainManager));
			}

			/// <summary>
			/// Keeps warrants with no DSN date or with one inside the inclusive selection range,
			/// then sorts them by employee, establishment and descending DSN date.
			/// </summary>
			public static ListeVuesSalarieBonsSouscriptionsDSN RemplitListeSalarieBonsSouscription(IPaieMainManager mainManager, UbiDate dateDebutSelection, UbiDate dateFinSelection)
			{
				ListeVuesSalarieBonsSouscriptionsDSN listeVuesSalarieBonsSouscriptionsDSN = new ListeVuesSalarieBonsSouscriptionsDSN();
				List<ISalarieBonsSouscriptionDSN> allSalarieBonsSouscriptionDSNs = mainManager.DeclarationDSNManager.GetAllSalarieBonsSouscriptionDSNs();
				foreach (ISalarieBonsSouscriptionDSN salarieBonsSouscription in allSalarieBonsSouscriptionDSNs)
				{
					if (salarieBonsSouscription.DateDSN == null || (salarieBonsSouscription.DateDSN >= dateDebutSelection && salarieBonsSouscription.DateDSN <= dateFinSelection))
					{
						listeVuesSalarieBonsSouscriptionsDSN.AddBonSouscription(salarieBonsSouscription, mainManager);
					}
				}
				listeVuesSalarieBonsSouscriptionsDSN.Sort();
				return listeVuesSalarieBonsSouscriptionsDSN;
			}
		}

		/// <summary>
		/// All properties are get-only and set once in the constructor, so a view is a fixed
		/// snapshot of a payslip.
		/// </summary>
		public class VueBulletin : IComparable<VueBulletin>
		{
			public Guid InstanceId { get; }

			public string CodeSalarie { get; }

			public string NomSalarie { get; }

			public string PrenomSalarie { get; }

			public UbiDate DateDebut { get; }

			public UbiDate DateFin { get; }

			public UbiDate DatePaiement { get; }

			public UbiDate DateValidite { get; }

			public int NoOrdre { get; }

			/// <summary>
			/// Concatenating a null name or first name yields an empty part, so an employee that
			/// was not found shows a single space.
			/// </summary>
			public string LabelSalarie => NomSalarie + " " + PrenomSalarie;

			/// <summary>
			/// The employee fields stay null when the payslip has no position or the position has
			/// no employee. The payslip's dates, number and id are copied in every case.
			/// </summary>
			public VueBulletin(IBulletin bulletin, IPaieMainManager mainManager)
			{
				ISalariePoste salariePoste = bulletin.SalariePoste;
				if (salariePoste != null)
				{
					ISalarie salarie = salariePoste.Salarie;
					if (salarie != null)
					{
						CodeSalarie = salarie.Code;
						NomSalarie = salarie.Nom;
						PrenomSalarie = salarie.Prenom;
					}
				}
				DateDebut = bulletin.DateDebut;
				DateFin = bulletin.DateFin;
				DatePaiement = bulletin.DatePaiement;
				DateValidite = bulletin.DS_DateValidite;
				NoOrdre = bulletin.Numero;
				InstanceId = bulletin.InstanceId;
			}

			/// <summary>
			/// Orders payslips by employee code, then by period start, newest first, then by
			/// payment date, newest first, through PaieOutils.CompareNullableProperty. Example: two
			/// payslips for the same employee starting in May and April put May first.
			/// </summary>
			public int CompareTo(VueBulletin other)
			{
				int compareSalarie = CodeSalarie.CompareTo(other.CodeSalarie);
				if (compareSalarie != 0)
				{
					return compareSalarie;
				}
				int compareDateDebut = DateDebut.CompareTo(other.DateDebut);
				if (compareDateDebut != 0)
				{
					return -1 * compareDateDebut;
				}
				return -1 * PaieOutils.CompareNullableProperty(DatePaiement, other.DatePaiement);
			}
		}

		public partial class ListeVuesBulletins : List<VueBulletin>
		{
			/// <summary>
			/// Filters payslips down to those to declare for one establishment. A payslip is kept
			/// only if its position resolves to an employee with a DADSU record, that employee is
			/// not excluded from the stored declaration, and the position's establishment at the
			/// payslip's end date matches.
			/// </summary>
			public static ListeVuesBulletins _remplitListeBulletins(DSNPaie dsnPaie, UbiList<IBulletin> bulletins, IPaieMainManager mainManager)
			{
				ListeVuesBulletins listeVuesBulletins = new ListeVuesBulletins();
				IDSNAncetre dSNStockee = dsnPaie.DSNStockee;
				Guid idEtablissement;
				// A monthly stored DSN gives the establishment directly. Otherwise the first
				// establishment group of the stored DSN is used, which requires that group list to
				// have at least one entry.
				if (dsnPaie.DsnStockeeMensuelle != null)
				{
					idEtablissement = dsnPaie.DsnStockeeMensuelle.IdEtablissement;
				}
				else
				{
					idEtablissement = dSNStockee.DSNGroupesEtablissements[0].EtablissementDADSU.IdEtablissement;
				}
				IDSNGroupeSalarie iDSNGroupeSalarie = null;
				// Caches the position id of the last successful lookup. Consecutive payslips for
				// that position skip the lookups and reuse iDSNGroupeSalarie.
				Guid? idSalariePosteTrouve = null;
				foreach (IBulletin bulletin in bulletins)
				{
					bool bulletinRetenu = true;
					// Example: payslips for positions P1, P1, P2 trigger lookups for P1, skip them
					// for the second P1, then look up P2. Guid? comparison with null is lifted, so
					// after a failed lookup the next payslip is always looked up again.
					if (idSalariePosteTrouve != bulletin.IdSalariePoste)
					{
						bulletinRetenu = false;
						iDSNGroupeSalarie = null;
						ISalariePoste salariePoste = PaieQueriesHelper.GetSalariePoste(bulletin.IdSalariePoste, mainManager);
						if (salariePoste != null)
						{
							ISalarie salarie = PaieQueriesHelper.GetSalarie(salariePoste.IdSalarie, mainManager);
							if (salarie != null)
							{
								ISalarieDADSU salarieDADSU = PaieQueriesHelper.GetSalarieDADSU(salarie, mainManager);
								if (salarieDADSU != null)
								{
									// Finds the employee's group in the stored DSN by the DADSU
									// record's InstanceId. The exclusion check below receives
									// whatever this returns.
									iDSNGroupeSalarie = dSNStockee.GetFromDSNGroupesSalaries(salarieDADSU.InstanceId);
									bulletinRetenu = true;
								}
							}
						}
						// Only a successful lookup is remembered. A failed one resets the cache to
						// null so that a later payslip for the same position is rechecked rather
						// than skipped.
						idSalariePosteTrouve = bulletinRetenu ? bulletin.IdSalariePoste : null;
					}
					// Runs for every retained payslip, including cached ones, so exclusion is
					// checked against the stored DSN each time.
					if (bulletinRetenu && DSNPaieHelper.SalarieEstExcluDeclaration(dsnPaie.DSNStockee, iDSNGroupeSalarie))
					{
						bulletinRetenu = false;
					}
					if (bulletinRetenu)
					{
						// Uses the establishment in force on the payslip's end date. A payslip for
						// a position that moved establishments is therefore matched by where it
						// was at period end.
						IEtablissement etablissementAtDate = bulletin.SalariePoste.GetEtablissementAtDate(bulletin.DateFin);
						if (etablissementAtDate != null)
						{
							bulletinRetenu = etablissementAtDate.InstanceId.CompareTo(idEtablissement) == 0;
						}
						else
						{
							bulletinRetenu = false;
						}
					}
					if (bulletinRetenu)
					{
						listeVuesBulletins.Add(new VueBulletin(bulletin, mainManager));
					}
				}
				listeVuesBulletins.Sort();
				return listeVuesBulletins;
			}

			/// <summary>
			/// Returns a position id only for a signalement DSN whose employee and position are
			/// found. In every other case it returns null.
			/// </summary>
			private static Guid? _findIdSalariePostePourSignalement(DSNPaie dsnPaie, IPaieMainManager mainManager)
			{
				Guid? result = null;
				if (dsnPaie.DsnStockeeSignalement != null)
				{
					ISalarie salarie = PaieQueriesHelper.GetSalarie(dsnPaie.DsnStockeeSignalement.IdSalarie, mainManager);
					if (salarie != null)
					{
						ISalariePoste salariePoste = PaieQueriesHelper.GetSalariePoste(salarie, mainManager);
						if (salariePoste != null)
						{
							// The returned id comes from the employee's SalariePoste property once
							// GetSalariePoste has returned a non-null position.
							result = salarie.SalariePoste.InstanceId;
						}
					}
				}
				return result;
			}

			/// <summary>
			/// Resolves the position for a signalement, if any, and fetches payslips with a
			/// declaration date in the DSN period. The period's nullable DateTime bounds are
			/// converted to UbiDate first. The fetched payslips then go through the establishment
			/// and exclusion filter.
			/// </summary>
			public static ListeVuesBulletins RemplitListeBulletinsADeclarer(DSNPaie dsnPaie, IPaieMainManager mainManager)
			{
				Guid? idSalariePoste = _findIdSalariePostePourSignalement(dsnPaie, mainManager);
				UbiList<IBulletin> salariesBulletinsAvecDateDeclaration = PaieQueriesHelper.GetSalariesBulletinsAvecDateDeclaration(idSalariePoste, UbiDate.FromNullableDateTime(dsnPaie.DebutPeriode), UbiDate.FromNullableDateTime(dsnPaie.FinPeriode), mainManager, false);
				return _remplitListeBulletins(dsnPaie, salariesBulletinsAvecDateDeclaration, mainManager);
			}
		}
	}
}
