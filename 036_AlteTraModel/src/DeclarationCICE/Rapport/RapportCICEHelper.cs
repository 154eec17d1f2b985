/*
 * Builds and edits the yearly CICE declaration, kept as one row per establishment and per
 * employee, with each employee's periods and per-payslip lines. ActualiserCICE and GenererCICE
 * both run DeclareCice inside one transaction. DeclareCice first syncs the establishment rows. It
 * then passes each employee through DeclareSalarie, which copies contract data, decides exclusion,
 * rebuilds presence periods and recomputes payslip values through the configured ICalculCICE
 * calculations. The public report methods further down edit a RapportCICE in memory and set
 * rapport.Modifie. Two nested lazy singletons, InfosElementsCICE and CalculsCICEPredefinis, give
 * each ElementCICE its parent, its view, its flags and the calculation code that produces it.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Sage.Common.Tools.Configuration;

using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Declarations;
using AlteTra.Model.Salaries;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;

using KeyBulletin = AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin;
using Periode = AlteTra.Model.Declarations.DeclarationsHelper.Periode;
using ListeBulletinsRubriques = AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques;
using ListeBulletinsVariables = AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
	public static class RapportCICEHelper
	{
		/// <summary>
		/// Adds one to encours whether or not progress is shown. Only when asyncProgress is 1 does
		/// it push a "Salarié n/total" message and a whole percentage. Example: encours 2 becomes 3
		/// with total 8, giving 300/8 = 37.5, which the int cast truncates to 37. Returns false
		/// when Progression_SetInfosAvancementAndStop returns true, and DeclareSalaries then leaves
		/// its loop.
		/// </summary>
		public static bool AffichageProgressionSalarie(byte asyncProgress, ref int encours, int total)
		{
			encours += 1;
			if (asyncProgress == 1) // ProgressionLib.aProgressionAffiche - on ne peut pas référencer le type dans l'assembly du model
			{
				string message = string.Format("Salarié {0}/{1} ...", encours, total);
				// The decimal cast keeps the division exact before truncation; a total of zero
				// would throw DivideByZeroException.
				int progression = (int)((decimal)encours * 100 / total);
				if (PaieOutils.AffichageProgression.Progression_SetInfosAvancementAndStop(asyncProgress, message, progression))
				{
					return false;
				}
			}
			return true;
		}
		
				
		/// <summary>
		/// The RapportCICE constructor loads the stored declaration into the report.
		/// </summary>
		public static RapportCICE ChargerCICE(ICICE cice, IPaieMainManager mainManager, byte asyncProgress)
		{
			return new RapportCICE(cice, mainManager, asyncProgress);
		}
		
		/// <summary>
		/// Refresh: existing CICE rows are matched by establishment and employee id and updated in
		/// place. Values stored on them that this code only reads, such as Declare,
		/// MoisReferenceProjection and unmatched periods of Standard origin, are kept.
		/// </summary>
		public static void ActualiserCICE(ICICE cice, bool gestionMultiContrats, IPaieMainManager mainManager, UbiErrorContainer errorContainer, byte asyncProgress)
		{
			DeclareCice(cice, gestionMultiContrats, mainManager, true, errorContainer, asyncProgress);
		}
		
		/// <summary>
		/// Generation: previous establishment and employee rows are deleted first, so every row is
		/// re-created from payroll data.
		/// </summary>
		public static void GenererCICE(ICICE cice, bool gestionMultiContrats, IPaieMainManager mainManager, UbiErrorContainer errorContainer, byte asyncProgress)
		{
			DeclareCice(cice, gestionMultiContrats, mainManager, false, errorContainer, asyncProgress);
		}
		
		/// <summary>
		/// Reads the first CICE fiscal year from configuration under PremierExerciceCICE, with 2013
		/// passed as the default. GetElements compares the declared year against it.
		/// </summary>
		public static int GetPremierExerciceCICE()
		{
			return SctConfiguration.GetIntValue("PremierExerciceCICE", 2013);
		}
		
		/// <summary>
		/// Keeps Paie lines that have both payslip dates; a line missing either date is left out.
		/// FindAll returns a new list, so the caller may change it without touching the source.
		/// </summary>
		internal static List<ICICESalarieBulletin> GetBulletinsPaie(List<ICICESalarieBulletin> ciceSalarieBulletins)
		{
			return ciceSalarieBulletins.FindAll(
				delegate(ICICESalarieBulletin item) {
					return (
						item.DateDebutBulletin != null &&
						item.DateFinBulletin != null &&
						item.TypeValeur == TypeValeurCICE.Paie);
				});
		}
		
		/// <summary>
		/// Same filter as GetBulletinsPaie, keeping PaieCorrection lines.
		/// </summary>
		internal static List<ICICESalarieBulletin> GetBulletinsPaieCorrection(List<ICICESalarieBulletin> ciceSalarieBulletins)
		{
			return ciceSalarieBulletins.FindAll(
				delegate(ICICESalarieBulletin item) {
					return (
						item.DateDebutBulletin != null &&
						item.DateFinBulletin != null &&
						item.TypeValeur == TypeValeurCICE.PaieCorrection);
				});
		}
		
		/// <summary>
		/// Same filter as GetBulletinsPaie, keeping Saisie lines.
		/// </summary>
		internal static List<ICICESalarieBulletin> GetBulletinsSaisie(List<ICICESalarieBulletin> ciceSalarieBulletins)
		{
			return ciceSalarieBulletins.FindAll(
				delegate(ICICESalarieBulletin item) {
					return (
						item.DateDebutBulletin != null &&
						item.DateFinBulletin != null &&
						item.TypeValeur == TypeValeurCICE.Saisie);
				});
		}

		/// <summary>
		/// Returns the first Projection line, or null. RemplitLignesDetail reuses the line found
		/// here and creates one only when this returns null.
		/// </summary>
		internal static ICICESalarieBulletin GetProjection(List<ICICESalarieBulletin> ciceSalarieBulletins)
		{
			return ciceSalarieBulletins.Find(
				delegate(ICICESalarieBulletin item) {
					return (item.TypeValeur == TypeValeurCICE.Projection);
				});
		}

		/// <summary>
		/// Returns the first ProjectionCorrection line, or null when there is none.
		/// </summary>
		internal static ICICESalarieBulletin GetProjectionCorrection(List<ICICESalarieBulletin> ciceSalarieBulletins)
		{
			return ciceSalarieBulletins.Find(
				delegate(ICICESalarieBulletin item) {
					return (item.TypeValeur == TypeValeurCICE.ProjectionCorrection);
				});
		}
		
		/// <summary>
		/// Matches lines of any TypeValeur on all four key fields: start, end, validity date and
		/// number. Two payslips with the same dates but different numbers stay apart.
		/// </summary>
		private static List<ICICESalarieBulletin> GetLignesBulletin(KeyBulletin bulletin, List<ICICESalarieBulletin> ciceSalarieBulletins)
		{
			return ciceSalarieBulletins.FindAll(
				delegate(ICICESalarieBulletin item) {
					return (item.DateDebutBulletin == bulletin.DateDebut &&
					        item.DateFinBulletin == bulletin.DateFin &&
					        item.DateValiditeBulletin == bulletin.DateValidite &&
					        item.NumeroBulletin == bulletin.Numero);
				});
		}
		
		/// <summary>
		/// Keeps lines of the given type whose end date falls in month mois, as computed by
		/// GetMoisDate. Passing 0 selects lines ending in another year, and passing -1 selects
		/// lines with no end date.
		/// </summary>
		internal static List<ICICESalarieBulletin> GetLignesMois(int mois, int exercice, TypeValeurCICE typeValeur, List<ICICESalarieBulletin> ciceSalarieBulletins)
		{
			return ciceSalarieBulletins.FindAll(
				delegate(ICICESalarieBulletin item) {
					return (item.TypeValeur == typeValeur && GetMoisDate(exercice, item.DateFinBulletin) == mois);
				});
		}
		
		/// <summary>
		/// Maps a date to a month of the fiscal year: null gives -1, a date inside exercice gives 1
		/// to 12, and a date in any other year gives 0. Example: for exercice 2014, 2014-03-31
		/// gives 3 and 2013-12-31 gives 0.
		/// </summary>
		public static int GetMoisDate(int exercice, UbiDate date)
		{
			if (date == null)
			{
				return -1;
			}
			
			if (date.Year == exercice)
			{
				return date.Month;
			}

			// fin déclarative d'exercice par exemple
			return 0;
		}
		
		/// <summary>
		/// Builds month bounds as the inverse of GetMoisDate, with mois 0 meaning December of the
		/// previous year. Example: (0, 2014, true) gives 2013-12-01 and (0, 2014, false) the end of
		/// that month; (5, 2014, false) gives the end of May 2014.
		/// </summary>
		internal static UbiDate GetDateMois(int mois, int exercice, bool first)
		{
			if (first)
			{
				return new UbiDate(mois != 0 ? exercice: exercice - 1, mois != 0 ? mois : 12, 1);
			}
			return new UbiDate(mois != 0 ? exercice: exercice - 1, mois != 0 ? mois : 12, 1).EndOfMonth;
		}
		
		/// <summary>
		/// True only when the payslip end date is strictly after the month's last day; a missing
		/// end date gives false. Example: month 0 of 2014 is compared against the end of December
		/// 2013.
		/// </summary>
		internal static bool BulletinApresMois(int mois, int exercice, DateTime? dateFinBulletin)
		{
			// dateFinBulletin dans le mois
			UbiDate dateFin = GetDateMois(mois, exercice, false);
		
			if (!dateFinBulletin.HasValue)
			{
				return false;
			}

			UbiDate dateFinBul = UbiDate.FromNullableDateTime(dateFinBulletin);
			return (dateFinBul > dateFin);
		}
		
		/// <summary>
		/// Tests whether the end date lies between the month's first and last day, both included. A
		/// payslip therefore counts in the month it ends in, whatever its start date.
		/// </summary>
		internal static bool BulletinDansMois(int mois, int exercice, DateTime? dateFinBulletin)
		{
			// dateFinBulletin dans le mois
			UbiDate dateDeb = GetDateMois(mois, exercice, true);
			UbiDate dateFin = GetDateMois(mois, exercice, false);
		
			if (!dateFinBulletin.HasValue)
			{
				return false;
			}

			UbiDate dateFinBul = UbiDate.FromNullableDateTime(dateFinBulletin);
			return (dateFinBul >= dateDeb && dateFinBul <= dateFin);
		}
		
		/// <summary>
		/// Tests whether the month overlaps a period whose bounds may be open. A missing start or
		/// end is unbounded on that side, but a period with neither bound never matches. Example:
		/// March 2014 against a period from 2014-03-15 with no end gives true, since the month end
		/// 03-31 is on or after 03-15.
		/// </summary>
		internal static bool MoisDansPeriode(int mois, int exercice, DateTime? dateDebutPeriode, DateTime? dateFinPeriode)
		{
			// dateDebutPeriode, dateFinPeriode dans le mois
			UbiDate dateDeb = GetDateMois(mois, exercice, true);
			UbiDate dateFin = GetDateMois(mois, exercice, false);
			
			if (!dateDebutPeriode.HasValue && !dateFinPeriode.HasValue)
			{
				return false;
			}
			
			return ((!dateDebutPeriode.HasValue || dateFin >= UbiDate.FromNullableDateTime(dateDebutPeriode)) &&
			        (!dateFinPeriode.HasValue || dateDeb <= UbiDate.FromNullableDateTime(dateFinPeriode)));
		}
		
		/// <summary>
		/// Unlike the month tests, all three dates are required. The comparison uses raw DateTime
		/// values, so time of day counts, and both bounds are included.
		/// </summary>
		internal static bool BulletinDansPeriode(DateTime? dateFinBulletin, DateTime? dateDebutPeriode, DateTime? dateFinPeriode)
		{
			// dateFinBulletin dans dates période
			if (!dateFinBulletin.HasValue || !dateDebutPeriode.HasValue || !dateFinPeriode.HasValue)
			{
				return false;
			}
			
			return (dateFinBulletin.Value >= dateDebutPeriode.Value &&
			        dateFinBulletin.Value <= dateFinPeriode.Value);
		}
		
		/// <summary>
		/// The label comes from PaieOutils.LibelleMoisAnnee.
		/// </summary>
		public static string GetNomMois(UbiDate mois)
		{
			return PaieOutils.LibelleMoisAnnee(mois);
		}
		
		/// <summary>
		/// Adds into a nullable running total that stays null until a non-zero value arrives.
		/// Example: starting from null, the values 0, 5 and null give 5, while a run of zeros
		/// leaves null. AddValeur and the add mode of SetValeurLigne depend on this.
		/// </summary>
		public static void AjouteDecimal(ref decimal? total, decimal? valeur)
		{
			if (!valeur.HasValue || valeur.Value == Decimal.Zero)
			{
				return;
			}
			
			if (!total.HasValue)
			{
				total = valeur.Value;
			}
			else
			{
				total += valeur.Value;
			}
		}
		
		/// <summary>
		/// Null and zero both become null. Any other value is returned as is, or passed through
		/// PaieOutils.ArrondiDecimales with 2 when avecArrondi is set.
		/// </summary>
		internal static decimal? GardeDecimalSansZero(decimal? valeur, bool avecArrondi)
		{
			// Envoi du retour en chaine directement si on veut ne pas afficher une valeur à zero
			if (!valeur.HasValue || valeur.Value == Decimal.Zero)
			{
				return null;
			}
			return (avecArrondi ?  PaieOutils.ArrondiDecimales(valeur.Value, 2) : valeur.Value);
		}
		
		/// <summary>
		/// Upper-cases the name and matches it against unaccented French month names, so "mars"
		/// gives 3. Any name not listed, including an accented spelling, falls back to 1.
		/// </summary>
		public static int GetNumeroMois(string nomMois)
		{
			switch (nomMois.ToUpper())
			{
				case "JANVIER":
					return 1;
				case "FEVRIER":
					return 2;
				case "MARS":
					return 3;
				case "AVRIL":
					return 4;
				case "MAI":
					return 5;
				case "JUIN":
					return 6;
				case "JUILLET":
					return 7;
				case "AOUT":
					return 8;
				case "SEPTEMBRE":
					return 9;
				case "OCTOBRE":
					return 10;
				case "NOVEMBRE":
					return 11;
				case "DECEMBRE":
					return 12;
			}
			return 1;
		}
		
		/// <summary>
		/// Reads the line property named by element. The switch covers the same members as
		/// SetValeurLigne, and a value outside it gives null.
		/// </summary>
		internal static decimal? GetValeurLigne(ICICESalarieBulletin ligne, ElementCICE element)
		{
			switch (element)
			{
				case ElementCICE.Brut:
					return ligne.Brut;
				case ElementCICE.BrutMois:
					return ligne.BrutMois;
				case ElementCICE.BrutProjection:
					return ligne.BrutProjection;
				case ElementCICE.SMICSalarie:
					return ligne.SMICSalarie;
				case ElementCICE.SMICHoraire:
					return ligne.SMICHoraire;
				case ElementCICE.NombreHeures:
					return ligne.NombreHeures;
				case ElementCICE.HoraireMois:
					return ligne.HoraireMois;
				case ElementCICE.HoraireBase:
					return ligne.HoraireBase;
				case ElementCICE.CoefficientAbsences:
					return ligne.CoefficientAbsences;
				case ElementCICE.SalairePercuAvecAbsence:
					return ligne.SalairePercuAvecAbsence;
				case ElementCICE.SalairePercuSansAbsence:
					return ligne.SalairePercuSansAbsence;
				case ElementCICE.MajorationHrsMois:
					return ligne.MajorationHrsMois;
				case ElementCICE.HoraireProjection:
					return ligne.HoraireProjection;
				case ElementCICE.MajorationHrsProjection:
					return ligne.MajorationHrsProjection;
				case ElementCICE.MasseSalariale:
					return ligne.MasseSalariale;
				case ElementCICE.Remuneration:
					return ligne.Remuneration;
				case ElementCICE.RemunerationMois:
					return ligne.RemunerationMois;
				case ElementCICE.RemunerationProjection:
					return ligne.RemunerationProjection;
				case ElementCICE.TauxAbattement:
					return ligne.TauxAbattement;
				case ElementCICE.BrutAbattu:
					return ligne.BrutAbattu;
				case ElementCICE.BrutNonAbattu:
					return ligne.BrutNonAbattu;
				case ElementCICE.AideEtat:
					return ligne.AideEtat;
				case ElementCICE.RegulBrut:
					return ligne.RegulBrut;
				case ElementCICE.RegulNombreHeures:
					return ligne.RegulNombreHeures;
				case ElementCICE.RegulRemuneration:
					return ligne.RegulRemuneration;
				case ElementCICE.Ex2012Brut:
					return ligne.Ex2012Brut;
				case ElementCICE.Ex2012NombreHeures:
					return ligne.Ex2012NombreHeures;
				case ElementCICE.Ex2012Remuneration:
					return ligne.Ex2012Remuneration;
			}
			return null;
		}

		/// <summary>
		/// Wraps AjouteDecimal for property values, because a property cannot be passed as a ref
		/// argument.
		/// </summary>
		static private decimal? AddValeur(decimal? total, decimal? valeur)
		{
			RapportCICEHelper.AjouteDecimal(ref total, valeur);
			return total;
		}
		
		/// <summary>
		/// Maps each ElementCICE to its line property; every write in this class goes through here.
		/// With ajout false the value replaces the property, so null clears it. With ajout true the
		/// value is added through AddValeur, so adding null or zero leaves the property unchanged.
		/// Example: BrutMois 100 plus 50 gives 150, and plus null stays 100. An element missing
		/// from the switch is ignored.
		/// </summary>
		static private void SetValeurLigne(ICICESalarieBulletin ligne, ElementCICE element, decimal? valeur, bool ajout)
		{
			switch (element)
			{
				case ElementCICE.Brut:
					if (ajout)
						ligne.Brut = AddValeur(ligne.Brut, valeur);
					else
						ligne.Brut = valeur;
					break;
				case ElementCICE.BrutMois:
					if (ajout)
						ligne.BrutMois = AddValeur(ligne.BrutMois, valeur);
					else
						ligne.BrutMois = valeur;
					break;
				case ElementCICE.BrutProjection:
					if (ajout)
						ligne.BrutProjection = AddValeur(ligne.BrutProjection, valeur);
					else
						ligne.BrutProjection = valeur;
					break;
				case ElementCICE.SMICSalarie:
					if (ajout)
						ligne.SMICSalarie = AddValeur(ligne.SMICSalarie, valeur);
					else
						ligne.SMICSalarie = valeur;
					break;
				case ElementCICE.SMICHoraire:
					if (ajout)
						ligne.SMICHoraire = AddValeur(ligne.SMICHoraire, valeur);
					else
						ligne.SMICHoraire = valeur;
					break;
				case ElementCICE.NombreHeures:
					if (ajout)
						ligne.NombreHeures = AddValeur(ligne.NombreHeures, valeur);
					else
						ligne.NombreHeures = valeur;
					break;
				case ElementCICE.HoraireMois:
					if (ajout)
						ligne.HoraireMois = AddValeur(ligne.HoraireMois, valeur);
					else
						ligne.HoraireMois = valeur;
					break;
				case ElementCICE.HoraireBase:
					if (ajout)
						ligne.HoraireBase = AddValeur(ligne.HoraireBase, valeur);
					else
						ligne.HoraireBase = valeur;
					break;
				case ElementCICE.CoefficientAbsences:
					if (ajout)
						ligne.CoefficientAbsences = AddValeur(ligne.CoefficientAbsences, valeur);
					else
						ligne.CoefficientAbsences = valeur;
					break;
				case ElementCICE.SalairePercuAvecAbsence:
					if (ajout)
						ligne.SalairePercuAvecAbsence = AddValeur(ligne.SalairePercuAvecAbsence, valeur);
					else
						ligne.SalairePercuAvecAbsence = valeur;
					break;
				case ElementCICE.SalairePercuSansAbsence:
					if (ajout)
						ligne.SalairePercuSansAbsence = AddValeur(ligne.SalairePercuSansAbsence, valeur);
					else
						ligne.SalairePercuSansAbsence = valeur;
					break;
				case ElementCICE.MajorationHrsMois:
					if (ajout)
						ligne.MajorationHrsMois = AddValeur(ligne.MajorationHrsMois, valeur);
					else
						ligne.MajorationHrsMois = valeur;
					break;
				case ElementCICE.HoraireProjection:
					if (ajout)
						ligne.HoraireProjection = AddValeur(ligne.HoraireProjection, valeur);
					else
						ligne.HoraireProjection = valeur;
					break;
				case ElementCICE.MajorationHrsProjection:
					if (ajout)
						ligne.MajorationHrsProjection = AddValeur(ligne.MajorationHrsProjection, valeur);
					else
						ligne.MajorationHrsProjection = valeur;
					break;
				case ElementCICE.MasseSalariale:
					if (ajout)
						ligne.MasseSalariale = AddValeur(ligne.MasseSalariale, valeur);
					else
						ligne.MasseSalariale = valeur;
					break;
				case ElementCICE.Remuneration:
					if (ajout)
						ligne.Remuneration = AddValeur(ligne.Remuneration, valeur);
					else
						ligne.Remuneration = valeur;
					break;
				case ElementCICE.RemunerationMois:
					if (ajout)
						ligne.RemunerationMois = AddValeur(ligne.RemunerationMois, valeur);
					else
						ligne.RemunerationMois = valeur;
					break;
				case ElementCICE.RemunerationProjection:
					if (ajout)
						ligne.RemunerationProjection = AddValeur(ligne.RemunerationProjection, valeur);
					else
						ligne.RemunerationProjection = valeur;
					break;
				case ElementCICE.TauxAbattement:
					if (ajout)
						ligne.TauxAbattement = AddValeur(ligne.TauxAbattement, valeur);
					else
						ligne.TauxAbattement = valeur;
					break;
				case ElementCICE.BrutAbattu:
					if (ajout)
						ligne.BrutAbattu = AddValeur(ligne.BrutAbattu, valeur);
					else
						ligne.BrutAbattu = valeur;
					break;
				case ElementCICE.BrutNonAbattu:
					if (ajout)
						ligne.BrutNonAbattu = AddValeur(ligne.BrutNonAbattu, valeur);
					else
						ligne.BrutNonAbattu = valeur;
					break;
				case ElementCICE.AideEtat:
					if (ajout)
						ligne.AideEtat = AddValeur(ligne.AideEtat, valeur);
					else
						ligne.AideEtat = valeur;
					break;
				case ElementCICE.RegulBrut:
					if (ajout)
						ligne.RegulBrut = AddValeur(ligne.RegulBrut, valeur);
					else
						ligne.RegulBrut = valeur;
					break;
				case ElementCICE.RegulNombreHeures:
					if (ajout)
						ligne.RegulNombreHeures = AddValeur(ligne.RegulNombreHeures, valeur);
					else
						ligne.RegulNombreHeures = valeur;
					break;
				case ElementCICE.RegulRemuneration:
					if (ajout)
						ligne.RegulRemuneration = AddValeur(ligne.RegulRemuneration, valeur);
					else
						ligne.RegulRemuneration = valeur;
					break;
				case ElementCICE.Ex2012Brut:
					if (ajout)
						ligne.Ex2012Brut = AddValeur(ligne.Ex2012Brut, valeur);
					else
						ligne.Ex2012Brut = valeur;
					break;
				case ElementCICE.Ex2012NombreHeures:
					if (ajout)
						ligne.Ex2012NombreHeures = AddValeur(ligne.Ex2012NombreHeures, valeur);
					else
						ligne.Ex2012NombreHeures = valeur;
					break;
				case ElementCICE.Ex2012Remuneration:
					if (ajout)
						ligne.Ex2012Remuneration = AddValeur(ligne.Ex2012Remuneration, valeur);
					else
						ligne.Ex2012Remuneration = valeur;
					break;
			}
		}
		
		/// <summary>
		/// Overwrite form of SetValeurLigne; VideSalarieBulletin calls it with null to blank a
		/// line.
		/// </summary>
		internal static void SetValeurLigne(ICICESalarieBulletin ligne, ElementCICE element, decimal? valeur)
		{
			SetValeurLigne(ligne, element, valeur, false);
		}

		/// <summary>
		/// Additive form of SetValeurLigne, used to sum several payslips of the reference month
		/// into the projection line.
		/// </summary>
		internal static void AddValeurLigne(ICICESalarieBulletin ligne, ElementCICE element, decimal? valeur)
		{
			SetValeurLigne(ligne, element, valeur, true);
		}

		/// <summary>
		/// Deletes the declaration's establishment and employee rows so that generation rebuilds
		/// them from scratch.
		/// </summary>
		private static void DeleteDeclarationPrecedente(ICICE cice)
		{
			cice.DeleteAllCICEEtablissements();
			cice.DeleteAllCICESalaries();
		}

		/// <summary>
		/// Copies identity data and the job values in force on finExerciceSalarie, falling back to
		/// current values when the history gives none. The two month checks mark a shifted payroll
		/// year, one starting in December or ending in November. Example: a window of 2013-12-01 to
		/// 2014-11-30 sets both flags.
		/// </summary>
		private static void CopieSalarie(ISalarie salarie, ISalariePoste salariePoste, ISalariePosteCICE salariePosteCICE, ISalarieDADSU salarieDADSU, ICICESalarie ciceSalarie, List<ICICEEtablissement> ciceEtablissements, IPaieMainManager mainManager, bool desactiveBTP, UbiDate debutExerciceSalarie, UbiDate finExerciceSalarie, List<ISalariePosteHistorique> historiques, List<ISalariePosteCICEHistorique> historiquesCICE, List<DADSUPaieHelper.ValeurDADSU> valeursDADSU)
		{
			ciceSalarie.IdSalarie = salarie.InstanceId;
			ciceSalarie.Code = salarie.Code;
			ciceSalarie.Nom = salarie.Nom;
			ciceSalarie.Prenom = salarie.Prenom;

			ciceSalarie.DecalagePaieDebut = (debutExerciceSalarie.Month == 12);
			ciceSalarie.DecalagePaieFin = (finExerciceSalarie.Month == 11);

			// Cotisation BTP
			ciceSalarie.CotisationsBTP = false;
			// CotisationsBTP turns true only if all of these hold: BTP is not disabled for the
			// company, the association table maps Salarie_StatutCotisant to a rubric, and the
			// DADSU value read at window end exists and differs from "90".
			DADSUPaieHelper.ValeurDADSU valeurDADSU = null;
			string rubrique;
			if (!desactiveBTP && AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees.RubriqueDonneeSalarie.AssociationsRubriqueVariable.TryGetValue("Salarie_StatutCotisant", out rubrique))
			{
				valeurDADSU = mainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(salarieDADSU, rubrique, finExerciceSalarie, valeursDADSU);
				if (valeurDADSU != null && valeurDADSU.Valeur != "90") // 90 Professions non BTP
				{
					ciceSalarie.CotisationsBTP = true;
				}
			}
			
			// IdCICEEtablissement
			Guid? idEtablissement = salariePoste.GetValeurAtDate(CstSalariePoste.IdEtablissement, finExerciceSalarie, historiques) as Guid?;

			// When the history has no establishment at window end, the job's current establishment
			// is used.
			if (!idEtablissement.HasValue)
			{
				idEtablissement = new Guid?(salariePoste.IdEtablissement);
			}
			// Links the employee to the CICE establishment row that DeclareEtablissements built
			// for that establishment. If none matches, IdCICEEtablissement keeps its previous
			// value.
			ICICEEtablissement ciceEtablissement = ciceEtablissements.Find(
				delegate(ICICEEtablissement item) {
					return (item.IdEtablissement == idEtablissement);
				});
			if (ciceEtablissement != null)
			{
				ciceSalarie.IdCICEEtablissement = ciceEtablissement.InstanceId;
			}

			// IntituleContratTravail et NatureContratTravail
			ciceSalarie.NatureContratTravail = salariePosteCICE.GetValeurAtDate(CstSalariePosteCICE.NatureContratTravail, finExerciceSalarie, historiquesCICE) as string;
			// A null or empty value from the history falls back to the current contract nature;
			// the title below follows the same rule.
			if(string.IsNullOrEmpty(ciceSalarie.NatureContratTravail))
				ciceSalarie.NatureContratTravail = salariePosteCICE.NatureContratTravail;

			ciceSalarie.IntituleContratTravail = salariePosteCICE.GetValeurAtDate(CstSalariePosteCICE.IntituleContratTravail, finExerciceSalarie, historiquesCICE) as string;
			if (string.IsNullOrEmpty(ciceSalarie.IntituleContratTravail))
				ciceSalarie.IntituleContratTravail = salariePosteCICE.IntituleContratTravail;
		}
		
		/// <summary>
		/// Decides exclusion only for Declare values Auto and Non; any other value, such as Oui,
		/// leaves ExclusionCICE and MotifExclusionCICE as they were. Auto clears both first, so a
		/// reason from an earlier run is dropped before it is worked out again.
		/// </summary>
		private static void TesteSalarieAutorise(ISalariePoste salariePoste, ISalariePosteCICE salariePosteCICE, ICICESalarie ciceSalarie, IPaieMainManager mainManager, UbiDate debutExerciceSalarie, UbiDate finExerciceSalarie, List<ISalariePosteCICEHistorique> historiquesCICE)
		{
			switch (ciceSalarie.Declare)
			{
				case DeclareEnum.Auto :
					ciceSalarie.ExclusionCICE = false;
					ciceSalarie.MotifExclusionCICE = null;
					// Reads the exclusion kind from the CICE history as of window end, with the
					// current value as fallback.
					ExcluCICE? exclu = salariePosteCICE.GetValeurAtDate(CstSalariePosteCICE.Exclu, finExerciceSalarie, historiquesCICE) as ExcluCICE?;
					if (!exclu.HasValue)
					{
						exclu = salariePosteCICE.Exclu;
					}
					// Interns are excluded first, and the break skips the exit-date test below.
					if (exclu.Value == ExcluCICE.Stagiaire)
					{
						ciceSalarie.ExclusionCICE = true;
						ciceSalarie.MotifExclusionCICE = "Stagiaire";
						break;
					}

					// Only an exit strictly before the window start excludes the employee; an exit
					// on the first day does not.
					if (salariePoste.DateSortie != null)
					{
						if (salariePoste.DateSortie < debutExerciceSalarie)
						{
							ciceSalarie.ExclusionCICE = true;
							ciceSalarie.MotifExclusionCICE = "Salarié non présent dans l'exercice";
							break;
						}
					}
					break;
				// Manual exclusion sets only the reason; ExclusionCICE is not changed here.
				case DeclareEnum.Non :
					ciceSalarie.MotifExclusionCICE = "Salarié exclu manuellement";
					break;

			}
		}
		
		/// <summary>
		/// Reconciles stored periods with the computed list by exact start and end date. Stored
		/// periods with no match are deleted unless their Origine is Standard. A matching Standard
		/// period is switched to PaieExterne and included again. Each matched computed period is
		/// removed from periodes, so the second loop creates rows only for new dates, and it skips
		/// any period still missing a date. The caller's list is consumed by these removals.
		/// </summary>
		private static void SynchronisePeriodes(ICICESalarie ciceSalarie, List<Periode> periodes, IPaieMainManager mainManager)
		{
			List<ICICESalariePeriode> aEffacer = new List<ICICESalariePeriode>();

			foreach (ICICESalariePeriode oldCICESalariePeriode in ciceSalarie.CICESalariePeriodes)
			{
				Periode periode = periodes.Find(
					delegate(Periode item) {
						return (item.DebutPeriode == oldCICESalariePeriode.DateDebut &&
						        item.FinPeriode == oldCICESalariePeriode.DateFin);
					});

				// Pas trouvé, il faut déclarer la période comme exclue ou l'effacer si elle vient de l'outil
				if (periode == null)
				{
					// Periods of Standard origin stay in place even when payroll no longer
					// produces them.
					if (oldCICESalariePeriode.Origine != OrigineObjet.Standard)
					{
						aEffacer.Add(oldCICESalariePeriode);
					}
				}
				else
				{
					// elle existe, il faut voir ce qu'elle devient
					if (oldCICESalariePeriode.Origine == OrigineObjet.Standard)
					{
						oldCICESalariePeriode.Origine = OrigineObjet.PaieExterne;
						oldCICESalariePeriode.Exclu = false;
					}
					
					// Removing the match keeps it out of the creation loop. A second stored period
					// with the same dates then finds no match and is handled as unmatched.
					periodes.Remove(periode);
				}
			}

			// Pour les périodes restantes il faut les créer
			foreach (Periode periode in periodes)
			{
				// si pas de dates on oublie
				if (periode.DebutPeriode != null && periode.FinPeriode != null)
				{
					// New periods are created with PaieExterne origin and linked to the employee
					// through IdCICESalarie.
					ICICESalariePeriode ciceSalariePeriode = mainManager.DeclarationCICEManager.CreateCICESalariePeriode();
					ciceSalariePeriode.IdCICESalarie = ciceSalarie.InstanceId;
					ciceSalariePeriode.DateDebut = periode.DebutPeriode;
					ciceSalariePeriode.DateFin = periode.FinPeriode;
					ciceSalariePeriode.Origine = OrigineObjet.PaieExterne;
				}
			}
			
			// Supprimer ceux effacés
			foreach (ICICESalariePeriode cicesalariePeriodeAEffacer in aEffacer)
			{
				// Deletion waits until both loops are done, so CICESalariePeriodes is not changed
				// while it is being enumerated.
				cicesalariePeriodeAEffacer.Delete();
			}
		}

		private static UbiDate GetDateDebutSalarie(UbiDate debutExerciceSalarie, UbiDate finExerciceSalarie, ISalariePoste salariePoste, List<ISalariePosteHistorique> historiques)
		{
			// date entrée
			if (salariePoste.DateEntree != null && 
			    salariePoste.DateEntree > debutExerciceSalarie &&
			    salariePoste.DateEntree < finExerciceSalarie) 
			{
				return salariePoste.DateEntree;
			}
			
			UbiDate dateEntree = null;
			
			// on cherche dans l'historique s'il n'y aurait pas une date d'entrée plus tardive
			foreach (ISalariePosteHistorique item in historiques.FindAll(
			                                    	delegate(ISalariePosteHistorique item) {
			                                    		return item.NomPropriete == CstSalariePoste.DateEntree;
			                                    	}))
			{
				if (item.Valeur != null)
				{
					UbiDate dateEntreeHistorique = item.Valeur.Value as UbiDate;
					if (dateEntreeHistorique != null && 
					    dateEntreeHistorique > debutExerciceSalarie &&
					    dateEntreeHistorique < finExerciceSalarie ) 
					{
						if (dateEntree == null || dateEntree > dateEntreeHistorique)
						{
							dateEntree = dateEntreeHistorique;
						}
					}
				}
			}
			
			if (dateEntree != null)
			{
				return dateEntree;
			}
			
			return debutExerciceSalarie;
		}
		
		private static UbiDate GetDateFinSalarie(UbiDate debutExerciceSalarie, UbiDate finExerciceSalarie, ISalariePoste salariePoste, List<ISalariePosteHistorique> historiques)
		{
			// date sortie
			if (salariePoste.DateSortie != null && 
			    salariePoste.DateSortie > debutExerciceSalarie &&
			    salariePoste.DateSortie < finExerciceSalarie) 
			{
				return salariePoste.DateSortie;
			}
			
			UbiDate dateFin = null;
			
			// on cherche dans l'historique s'il n'y aurait pas une date de sortie plus tardive
			foreach (ISalariePosteHistorique item in historiques.FindAll(
			                                    	delegate(ISalariePosteHistorique item) {
			                                    		return (item.NomPropriete == CstSalariePoste.DateSortie || item.NomPropriete == CstSalariePoste.DateFinContrat) ;
			                                    	}))
			{
				if (item.Valeur != null)
				{
					UbiDate dateSortieHistorique = item.Valeur.Value as UbiDate;
					if (dateSortieHistorique != null && 
					    dateSortieHistorique > debutExerciceSalarie &&
					    dateSortieHistorique < finExerciceSalarie ) 
					{
						if (dateFin == null || dateFin < dateSortieHistorique)
						{
							dateFin = dateSortieHistorique;
						}
					}
				}
			}
			
			if (dateFin != null)
			{
				return dateFin;
			}
			
			return finExerciceSalarie;
		}
		
		private static void RemplitPeriodesOld(ISalarie salarie, ISalariePoste salariePoste, ICICESalarie ciceSalarie, bool gestionMultiContrats, IPaieMainManager mainManager, UbiDate debutExerciceSalarie, UbiDate finExerciceSalarie, List<ISalariePosteHistorique> historiques)
		{
			UbiDate dateDebutSalarie = GetDateDebutSalarie(debutExerciceSalarie, finExerciceSalarie, salariePoste, historiques);
			UbiDate dateFinSalarie = GetDateFinSalarie(debutExerciceSalarie, finExerciceSalarie, salariePoste, historiques);

			List<Periode> periodes = new List<Periode>();
			Periode periodeBase = new Periode(dateDebutSalarie, dateFinSalarie);
			periodes.Add(periodeBase);
			
			if (dateDebutSalarie > debutExerciceSalarie)
			{
				// periodes en raison des sorties
				foreach (ISalariePosteHistorique item in historiques.FindAll(
				                                    	delegate(ISalariePosteHistorique item) {
				                                    		return (item.NomPropriete == CstSalariePoste.DateSortie || item.NomPropriete == CstSalariePoste.DateFinContrat);
				                                    	}))
				{
					if (item.Valeur != null)
					{
						UbiDate dateSortie = item.Valeur.Value as UbiDate;
						if (dateSortie == null)
						{
							continue;
						}
						
						if (dateSortie < debutExerciceSalarie)
						{
							continue;
						}
						
						if (dateSortie > finExerciceSalarie)
						{
							continue;
						}
						
						// Periode de fin
						if (!periodes.Exists(
						                     delegate(Periode item2) {
						                     	return (item2.FinPeriode == dateSortie);
						                     }))
						{
							periodes.Add(new Periode(null, dateSortie));
						}
					}
				}

				// periodes en raison des entrées
				foreach (ISalariePosteHistorique item in historiques.FindAll(
				                                    	delegate(ISalariePosteHistorique item) {
				                                    		return (item.NomPropriete == CstSalariePoste.DateEntree);
				                                    	}))
				{
					if (item.Valeur != null)
					{
						UbiDate dateEntree = item.Valeur.Value as UbiDate;
						if (dateEntree == null)
						{
							continue;
						}

						if (dateEntree < debutExerciceSalarie)
						{
							dateEntree = debutExerciceSalarie;
						}

						// Periode de debut
						if (!periodes.Exists(
						                     delegate(Periode item2) {
						                     	return (item2.DebutPeriode == dateEntree);
						                     }))
						{
							Periode aCompleter = null;
							foreach (Periode periode in periodes)
							{
								if (periode.DebutPeriode == null)
								{
									if (periode.FinPeriode != null)
									{
										if (periode.FinPeriode > dateEntree)
										{
											if (aCompleter == null || aCompleter.FinPeriode > periode.FinPeriode)
											{
												aCompleter = periode;
											}
										}
									}
								}
							}
							if (aCompleter != null)
							{
								aCompleter.DebutPeriode = dateEntree;
							}
							else
							{
								periodes.Add(new Periode(dateEntree, null));
							}
						}
					}
				}
				
				// On tri et on collabse si necessaire
				if (periodes.Count > 1)
				{
					periodes.Sort(
					              delegate(Periode item1, Periode item2)
					              {
					              	return PaieOutils.CompareNullableProperty(item1.DebutPeriode, item2.DebutPeriode);
					              });
					
					int index = 1;
					while (index < periodes.Count)
					{
						Periode periodeMoins1 = periodes[index - 1];
						// Pour periodes infinies on passe au suivant
						if (periodeMoins1.FinPeriode == null)
						{
							index += 1;
							continue;
						}
						Periode periode = periodes[index];
						// Pour periodes infinies on passe au suivant
						if (periode.DebutPeriode == null || periode.FinPeriode == null)
						{
							index += 1;
							continue;
						}

						if (!gestionMultiContrats || periodeMoins1.FinPeriode.AddDays(1) == periode.DebutPeriode)
						{
							periodeMoins1.FinPeriode = periode.FinPeriode;
							periodes.Remove(periode);
						}
						else
						{
							index += 1;
						}
					}
				}
			}

			SynchronisePeriodes(ciceSalarie, periodes, mainManager);
		}
		
		/// <summary>
		/// Closes a period at dateSortie unless some period already ends on that date. The
		/// candidate is the open-ended period with the latest start on or before the exit; if none
		/// qualifies, a period with an open start is added. Example: with (2014-01-10, open) and
		/// (2014-06-01, open), an exit on 2014-08-31 closes the second, while an exit on 2014-01-05
		/// adds (open, 2014-01-05).
		/// </summary>
		private static void CompleteOuCreePeriode(List<Periode> periodes, UbiDate dateSortie)
		{
			// si la date de sortie n'est pas dans une période, on complete la période précédente ou on en reconstitue une
			if (!periodes.Exists(
			                     delegate(Periode item2) {
			                     	return (item2.FinPeriode == dateSortie);
			                     }))
			{
				Periode aCompleter = null;
				foreach (Periode periode in periodes)
				{
					if (periode.FinPeriode == null)
					{
						if (periode.DebutPeriode != null)
						{
							if (periode.DebutPeriode <= dateSortie)
							{
								// The latest start wins, so an exit closes the most recent open
								// contract that began before it.
								if (aCompleter == null || aCompleter.DebutPeriode < periode.DebutPeriode)
								{
									aCompleter = periode;
								}
							}
						}
					}
				}
				if (aCompleter != null)
				{
					aCompleter.FinPeriode = dateSortie;
				}
				else
				{
					periodes.Add(new Periode(null, dateSortie));
				}
			}
		}
		
		/// <summary>
		/// Builds the employee's presence periods in the window and passes them to
		/// SynchronisePeriodes. Without multi-contracts there is one period, from the window start
		/// to the exit date if the exit falls in the window, otherwise over the whole window. With
		/// multi-contracts, entry dates open periods and exit or contract-end dates close them.
		/// Contiguous periods are merged and the result is clipped to the window. Half-open periods
		/// are then pinned to a window bound only where no closed period reaches it.
		/// </summary>
		private static void RemplitPeriodes(ISalarie salarie, ISalariePoste salariePoste, ICICESalarie ciceSalarie, bool gestionMultiContrats, IPaieMainManager mainManager, UbiDate debutExerciceSalarie, UbiDate finExerciceSalarie, List<ISalariePosteHistorique> historiques)
		{
			List<Periode> periodes = new List<Periode>();
			if (gestionMultiContrats)
			{
				// Entrée courante
				if (salariePoste.DateEntree != null)
				{
					// The current entry date opens a period with no end; history entries add more,
					// deduplicated on start date.
					periodes.Add(new Periode(salariePoste.DateEntree, null));
				}
				// periodes en raison des entrées
				foreach (ISalariePosteHistorique item in historiques.FindAll(
				                                    	delegate(ISalariePosteHistorique item) {
				                                    		return (item.NomPropriete == CstSalariePoste.DateEntree);
				                                    	}))
				{
					if (item.Valeur != null)
					{
						UbiDate dateEntree = item.Valeur.Value as UbiDate;
						if (dateEntree == null)
						{
							continue;
						}

						// Periode de debut
						if (!periodes.Exists(
						                     delegate(Periode item2) {
						                     	return (item2.DebutPeriode == dateEntree);
						                     }))
						{
							periodes.Add(new Periode(dateEntree, null));
						}
					}
				}
				// The current exit and contract-end dates close periods before any historical exit
				// is applied.
				if (salariePoste.DateSortie != null)
				{
					CompleteOuCreePeriode(periodes, salariePoste.DateSortie);
				}
				if (salariePoste.DateFinContrat != null)
				{
					CompleteOuCreePeriode(periodes, salariePoste.DateFinContrat);
				}
				
				// periodes complementaires en raison des sorties
				foreach (ISalariePosteHistorique item in historiques.FindAll(
				                                    	delegate(ISalariePosteHistorique item) {
				                                    		return (item.NomPropriete == CstSalariePoste.DateSortie || item.NomPropriete == CstSalariePoste.DateFinContrat);
				                                    	}))
				{
					if (item.Valeur != null)
					{
						UbiDate dateSortie = item.Valeur.Value as UbiDate;
						if (dateSortie == null)
						{
							continue;
						}
						// Only historical exits earlier than the current entry date are applied,
						// each one closing an older contract; later ones are passed over.
						if ((item.NomPropriete == CstSalariePoste.DateFinContrat || item.NomPropriete == CstSalariePoste.DateSortie) && dateSortie >= salariePoste.DateEntree) 
						{
							continue;
						}

						CompleteOuCreePeriode(periodes, dateSortie);
					}
				}
				
				// Au cas où rien n'existe
				if (periodes.Count == 0)
				{
					// With no entry or exit date at all, there is one period covering the whole
					// window.
					periodes.Add(new Periode(debutExerciceSalarie, finExerciceSalarie));
				}
				else
				{
					// On tri et on collabse si necessaire
					if (periodes.Count > 1)
					{
						// Sorts by start so the merge compares neighbours; where null starts land
						// depends on PaieOutils.CompareNullableProperty.
						periodes.Sort(
						              delegate(Periode item1, Periode item2)
						              {
						              	return PaieOutils.CompareNullableProperty(item1.DebutPeriode, item2.DebutPeriode);
						              });
						
						// Merge pass: a closed period absorbs the next one when it starts the day
						// after. Example: 2014-01-01..2014-03-31 followed by
						// 2014-04-01..2014-06-30 becomes 2014-01-01..2014-06-30. The absorbed end
						// is copied even if open, which makes the merged period open-ended. In
						// this branch gestionMultiContrats is true, so only contiguous periods
						// merge. The index stays put after a merge, letting the grown period
						// absorb the next one too.
						int index = 1;
						while (index < periodes.Count)
						{
							Periode periodeMoins1 = periodes[index - 1];
							// Pour periodes infinies on passe au suivant
							if (periodeMoins1.FinPeriode == null)
							{
								index += 1;
								continue;
							}
							Periode periode = periodes[index];
							// Pour periodes infinies on passe au suivant
							if (periode.DebutPeriode == null)
							{
								index += 1;
								continue;
							}
	
							if (!gestionMultiContrats || periodeMoins1.FinPeriode.AddDays(1) == periode.DebutPeriode)
							{
								periodeMoins1.FinPeriode = periode.FinPeriode;
								periodes.Remove(periode);
							}
							else
							{
								index += 1;
							}
						}
						// A single period left open at both ends becomes the whole window.
						if (periodes.Count == 1 && periodes[0].DebutPeriode == null && periodes[0].FinPeriode == null)
						{
							periodes[0].DebutPeriode = debutExerciceSalarie;
							periodes[0].FinPeriode = finExerciceSalarie;
						}
					}
					
					// Il faut tout expurger pour ne conserver que les éléments compris dans l'exercice
					bool isFirst = false;
					// isFirst and isLast record whether a clipped closed period reaches the window
					// start and the window end; the loop over infinies below depends on them.
					bool isLast = false;
					
					List<Periode> infinies = new List<Periode>();
					periodes.Sort(
				              delegate(Periode item1, Periode item2)
				              {
				              	return PaieOutils.CompareNullableProperty(item1.DebutPeriode, item2.DebutPeriode);
				              });
					// Clip pass: half-open periods are copied to infinies and stay in the list.
					// Closed periods wholly outside the window are removed without moving the
					// index, because the list shifts down. The rest are trimmed to the window.
					// Example: with a 2014 window, 2013-11-01..2014-02-28 becomes
					// 2014-01-01..2014-02-28 and sets isFirst.
					int iPeriodes = 0;
					while (iPeriodes < periodes.Count)
					{
						Periode periode = periodes[iPeriodes];

						// on saute
						if (periode.DebutPeriode == null || periode.FinPeriode == null)
						{
							infinies.Add(periode);
							iPeriodes += 1;
							continue;
						}
						
						if (periode.FinPeriode < debutExerciceSalarie)
						{
							periodes.Remove(periode);
							continue;
						}
						
						if (periode.DebutPeriode > finExerciceSalarie)
						{
							periodes.Remove(periode);
							continue;
						}
						
						if (periode.DebutPeriode < debutExerciceSalarie && periode.FinPeriode >= debutExerciceSalarie)
						{
							periode.DebutPeriode = debutExerciceSalarie;
						}
						
						if (periode.DebutPeriode <= finExerciceSalarie && periode.FinPeriode > finExerciceSalarie)
						{
							periode.FinPeriode = finExerciceSalarie;
						}

						if (periode.DebutPeriode == debutExerciceSalarie)
						{
							isFirst = true;
						}
						
						if (periode.FinPeriode == finExerciceSalarie)
						{
							isLast = true;
						}

						iPeriodes += 1;
					}
					
					// il faut traiter le cas où aucune période vraie ne satisfait l'exercice
					if (!isFirst || !isLast)
					{
						// Runs only when a window bound is still uncovered. A period open at both
						// ends is dropped. An open start is dropped when it ends before the window
						// or isFirst is already set. An open end is dropped when it starts after
						// the window or isLast is set, and otherwise is closed at the window end
						// if no other period starts later within the window.
						foreach (Periode periode in infinies)
						{
							// debut et fin à l'infini
							if (periode.DebutPeriode == null && periode.FinPeriode == null)
							{
								periodes.Remove(periode);
								continue;
							}
							
							// debut à l'infini et fin dans la période
							if (periode.DebutPeriode == null)
							{
								if (periode.FinPeriode < debutExerciceSalarie)
								{
									periodes.Remove(periode);
									continue;
								}
								
								if (isFirst)
								{
									periodes.Remove(periode);
									continue;
								}

								// The open-start period is pinned to the start of the year only
								// when no other period ends inside the year before this one's end,
								// so it cannot overlap an earlier contract.
								if (!periodes.Exists(
							    	delegate(Periode item2) {
										return (item2.FinPeriode != null && item2.FinPeriode >= debutExerciceSalarie && item2.FinPeriode < periode.FinPeriode );
							    	}))
								{
									// An end beyond the window is trimmed before the start is
									// pinned.
									if (periode.FinPeriode > finExerciceSalarie)
									{
										periode.FinPeriode = finExerciceSalarie;
									}
									periode.DebutPeriode = debutExerciceSalarie;
									isFirst = true;
								}
							}
							
							// debut dans la période et fin à l'infini
							if (periode.FinPeriode == null)
							{
								if (periode.DebutPeriode > finExerciceSalarie)
								{
									periodes.Remove(periode);
									continue;
								}

								if (isLast)
								{
									periodes.Remove(periode);
									continue;
								}

								if (!periodes.Exists(
							    	delegate(Periode item2) {
										return (item2.DebutPeriode != null && item2.DebutPeriode <= finExerciceSalarie && item2.DebutPeriode > periode.DebutPeriode );
							    	}))
								{
									// A start before the window is moved to the window start, and
									// the end is then closed at the window end.
									if (periode.DebutPeriode < debutExerciceSalarie)
									{
										periode.DebutPeriode = debutExerciceSalarie;
									}
									periode.FinPeriode = finExerciceSalarie;
									isFirst = true;
								}
							}
						}
					}
				}
			}
			else
			{
				// Only the current exit date counts here. It is tested against the window with
				// both bounds included, so an exit on the window's first day gives a one-day
				// period.
				if (salariePoste.DateSortie != null && salariePoste.DateSortie >= debutExerciceSalarie && salariePoste.DateSortie <= finExerciceSalarie)
				{
					periodes.Add(new Periode(debutExerciceSalarie, salariePoste.DateSortie));
				}
				else
				{
					periodes.Add(new Periode(debutExerciceSalarie, finExerciceSalarie));
				}
			}

			// Periods still missing a date, including half-open ones left when closed periods
			// already reach both bounds, are not created by SynchronisePeriodes.
			SynchronisePeriodes(ciceSalarie, periodes, mainManager);
		}

		/// <summary>
		/// Runs one calculation over one payslip's date range, using that payslip's rubrics and
		/// variables. A zero result is returned as null, so zero is never stored on a line.
		/// </summary>
		private static decimal? DoCalculElementSalarieBulletin(ISalarie salarie, ISalariePoste salariePoste, KeyBulletin bulletin, ListeBulletinsRubriques listeBulletinsRubriques, ListeBulletinsVariables listeBulletinsVariables, ICalculCICE calculCICE)
		{
			decimal valeurCalculee = calculCICE.CalculeValeur(salarie, salariePoste, bulletin.DateDebut, bulletin.DateFin, null, null, listeBulletinsRubriques, listeBulletinsVariables, null);
			if (valeurCalculee != Decimal.Zero)
			{
				return valeurCalculee;
			}
			return null;
		}

		/// <summary>
		/// Copies the result into valeurProjection when the payslip ends in the reference month;
		/// otherwise valeurProjection keeps its incoming value.
		/// </summary>
		private static decimal? CalculeElementSalarieBulletin(ISalarie salarie, ISalariePoste salariePoste, KeyBulletin bulletin, ListeBulletinsRubriques listeBulletinsRubriques, ListeBulletinsVariables listeBulletinsVariables, ICalculCICE calculCICE, bool estMoisReferenceProjection, ref decimal? valeurProjection)
		{
			decimal? valeurCalculee = DoCalculElementSalarieBulletin(salarie, salariePoste, bulletin, listeBulletinsRubriques, listeBulletinsVariables, calculCICE);
			if (estMoisReferenceProjection)
			{
				valeurProjection = valeurCalculee;
			}
			return valeurCalculee;
		}

		/// <summary>
		/// Finds the ICalculCICE whose code matches the element's predefined code, ignoring case,
		/// runs it and overwrites the element on lignePaie. An element may have no predefined code
		/// (SMICSalarie, SMICHoraire, MasseSalariale), or no calculation may carry that code. In
		/// either case the line is untouched, and both the result and valeurProjection are null.
		/// </summary>
		private static decimal? CalculeElementSalarie(ICICESalarieBulletin lignePaie, ElementCICE element, ISalarie salarie, ISalariePoste salariePoste, KeyBulletin bulletin, ListeBulletinsRubriques listeBulletinsRubriques, ListeBulletinsVariables listeBulletinsVariables, List<ICalculCICE> calculsCICE, bool estMoisReferenceProjection, out decimal? valeurProjection)
		{
			valeurProjection = null;

			ICalculCICE calculCICE = null;
			string code = CalculsCICEPredefinis.GetCodeCalcul(element);
			if (code != null)
			{
				calculCICE = calculsCICE.Find(
					delegate(ICalculCICE item) {
						return (item.Code.ToUpperInvariant() == code.ToUpperInvariant());
					});
			}

			if (calculCICE != null)
			{
				decimal? valeurCalculee = CalculeElementSalarieBulletin(salarie, salariePoste, bulletin, listeBulletinsRubriques, listeBulletinsVariables, calculCICE, estMoisReferenceProjection, ref valeurProjection);
				SetValeurLigne(lignePaie, element, valeurCalculee);
				return valeurCalculee;
			}
			return null;
		}
		
		/// <summary>
		/// Blanks every ElementCICE value on the line through SetValeurLigne, so only elements in
		/// its switch are cleared.
		/// </summary>
		private static void VideSalarieBulletin(ICICESalarieBulletin ligne)
		{
			foreach (ElementCICE element in PaieUbiquisHelper.GetListEnum(typeof(ElementCICE)))
			{
				SetValeurLigne(ligne, element, null);
			}
		}

		/// <summary>
		/// Recomputes one employee's per-payslip lines over the window, plus the single projection
		/// line. Existing lines go into a working list, and each payslip takes its matching lines
		/// off it; lines left at the end belong to payslips no longer found. The projection comes
		/// from payslips ending in the reference month. A fallback payslip is used instead when the
		/// employee joined after that month or the month is before the window. The latest payslip
		/// end becomes DernierMoisPaie and is raised into the declaration's DernierMoisRealise.
		/// </summary>
		private static void RemplitLignesDetail(ICICE cice, ICICESalarie ciceSalarie, ISalarie salarie, ISalariePoste salariePoste, List<ICalculCICE> calculsCICE, List<ElementCICE> elementsCICEActifs, IPaieMainManager mainManager, UbiDate debutExerciceSalarie, UbiDate finExerciceSalarie, UbiDate moisReferenceProjectionGlobal)
		{
			List<KeyBulletin> listeBulletins;
			ListeBulletinsRubriques listeBulletinsRubriques;
			ListeBulletinsVariables listeBulletinsVariables;
			mainManager.GetDonneesBulletin(salariePoste, debutExerciceSalarie, finExerciceSalarie, null, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables);
			
			// Reset here so the loop can keep the latest payslip end date.
			ciceSalarie.DernierMoisPaie = null;
			
			List<ICICESalarieBulletin> ciceSalarieBulletinsAEffacer = new List<ICICESalarieBulletin>(ciceSalarie.CICESalarieBulletins);
			// The projection line is blanked on every run and rebuilt only from the payslips
			// chosen below.
			ICICESalarieBulletin ligneProjection = GetProjection(ciceSalarieBulletinsAEffacer);
			if (ligneProjection == null)
			{
				ligneProjection = mainManager.DeclarationCICEManager.CreateCICESalarieBulletin();
				ligneProjection.IdCICESalarie = ciceSalarie.InstanceId;
				ligneProjection.TypeValeur = TypeValeurCICE.Projection;
			}
			VideSalarieBulletin(ligneProjection);

			bool existeRegularisation = false;

			bool existeMoisReferenceProjection = false;
			// A month set on the employee overrides the declaration's reference month.
			UbiDate moisReferenceProjection = ciceSalarie.MoisReferenceProjection != null ? ciceSalarie.MoisReferenceProjection : moisReferenceProjectionGlobal;

			// Prorated case: the current entry date is after the reference month, so that month
			// may have no payslip. Example: an entry on 2014-04-14 with March 2014 as reference
			// sets it.
			bool isProratise = salariePoste.DateEntree > moisReferenceProjection.EndOfMonth;
			KeyBulletin premierBulletinPaieMoisReferenceSuivant = null;
			
			// Sorted with KeyBulletin's default ordering; the first regularisation month and the
			// fallback payslip below are both picked in that order.
			listeBulletins.Sort();
			foreach (KeyBulletin bulletin in listeBulletins)
			{
				ListeBulletinsRubriques rubriquesBulletin = listeBulletinsRubriques.FindByKey(bulletin);
				ListeBulletinsVariables variablesBulletin = listeBulletinsVariables.FindByKey(bulletin);
				
				// Par défaut on considère le mois de derniere paie comme dernier mois de paie
				if (ciceSalarie.DernierMoisPaie == null || ciceSalarie.DernierMoisPaie < bulletin.DateFin)
					ciceSalarie.DernierMoisPaie = bulletin.DateFin;

				// True when the payslip ends within the reference month, both bounds included.
				bool estMoisReferenceProjection = (bulletin.DateFin >= moisReferenceProjection.BegOfMonth && bulletin.DateFin <= moisReferenceProjection.EndOfMonth);

				if (!existeMoisReferenceProjection && estMoisReferenceProjection)
				{
					existeMoisReferenceProjection = true;
				}
				
				// Records the first payslip that starts after the reference month, but only in the
				// prorated case and only while no reference-month payslip has been met.
				if (!existeMoisReferenceProjection && isProratise && premierBulletinPaieMoisReferenceSuivant == null && bulletin.DateDebut > moisReferenceProjection.EndOfMonth)
				{
					premierBulletinPaieMoisReferenceSuivant = bulletin;
				}
				// Collects every stored line, of any TypeValeur, that shares this payslip key.
				List<ICICESalarieBulletin> lignesExistantes = GetLignesBulletin(bulletin, ciceSalarieBulletinsAEffacer);
				
				// Ligne de paie du bulletin
				ICICESalarieBulletin lignePaie = lignesExistantes.Find(
					delegate(ICICESalarieBulletin item) {
						return (item.TypeValeur == TypeValeurCICE.Paie);
					});
				if (lignePaie == null)
				{
					lignePaie = mainManager.DeclarationCICEManager.CreateCICESalarieBulletin();
					lignePaie.IdCICESalarie = ciceSalarie.InstanceId;
					lignePaie.TypeValeur = TypeValeurCICE.Paie;
					lignePaie.DateDebutBulletin = bulletin.DateDebut;
					lignePaie.DateFinBulletin = bulletin.DateFin;
					lignePaie.DateValiditeBulletin = bulletin.DateValidite;
					lignePaie.NumeroBulletin = bulletin.Numero;
				}
				// Cleared on every run and set again only on the first month with a non-zero
				// regularisation value.
				lignePaie.EstMoisRegularisation = false;
				
				// The Paie line is blanked before recomputation, so an element no longer active
				// keeps no old value. Every matching line, not only the Paie one, then comes off
				// the delete list.
				if (lignesExistantes.Count > 0)
				{
					VideSalarieBulletin(lignePaie);
					foreach (ICICESalarieBulletin item in lignesExistantes)
					{
						ciceSalarieBulletinsAEffacer.Remove(item);
					}
				}

				foreach (ElementCICE element in elementsCICEActifs)
				{
					decimal? valeurProjection;
					decimal? valeurCalculee = CalculeElementSalarie(lignePaie, element, salarie, salariePoste, bulletin, rubriquesBulletin, variablesBulletin, calculsCICE, estMoisReferenceProjection, out valeurProjection);
					
					// EstMoisRegularisation goes only to the first payslip, in sorted order, with
					// a non-zero value on a regularisation element; existeRegularisation blocks
					// any later one for this employee.
					if (!existeRegularisation && InfosElementsCICE.PourRegularisation(element) && valeurCalculee.HasValue && valeurCalculee.Value != Decimal.Zero)
					{
						lignePaie.EstMoisRegularisation = true;
						existeRegularisation = true;
					}
					
					// Builds the projection from the reference month. Totalisable elements are
					// summed over all payslips of that month; other elements keep the last
					// non-null value. Example: two payslips giving 1,000 and 200 leave 1,200 on a
					// totalisable element and 200 on any other.
					if (estMoisReferenceProjection && InfosElementsCICE.ExisteProjection(element))
					{
						if (InfosElementsCICE.EstTotalisable(element))
						{
							AddValeurLigne(ligneProjection, element, valeurProjection);
						}
						else if (valeurProjection.HasValue)
						{
							SetValeurLigne(ligneProjection, element, valeurProjection);
						}
					}
				}
			}
			
			// Deletes only the Paie lines of vanished payslips; lines of other types left in the
			// list, the projection line among them, are kept.
			foreach (ICICESalarieBulletin ligne in ciceSalarieBulletinsAEffacer)
			{
				// on supprime les lignes de paie dont le bulletin n'existe plus
				if (ligne.TypeValeur == TypeValeurCICE.Paie)
				{
					ligne.Delete();
				}
			}

			// la non existence de moisReferenceProjection est due à prorata, on le retraite par rapport au premier bulletin post-prorata
			if (premierBulletinPaieMoisReferenceSuivant != null)
			{
				// Recomputes the projection from the first payslip after the reference month.
				// CalculeElementSalarie writes straight onto ligneProjection, replacing each value
				// rather than adding to it.
				ListeBulletinsRubriques rubriquesBulletin = listeBulletinsRubriques.FindByKey(premierBulletinPaieMoisReferenceSuivant);
				ListeBulletinsVariables variablesBulletin = listeBulletinsVariables.FindByKey(premierBulletinPaieMoisReferenceSuivant);
				foreach (ElementCICE element in elementsCICEActifs)
				{
					decimal? valeurProjection;
					CalculeElementSalarie(ligneProjection, element, salarie, salariePoste, premierBulletinPaieMoisReferenceSuivant, rubriquesBulletin, variablesBulletin, calculsCICE, true, out valeurProjection);
				}
			}

			// Si non trouvé, on calcule sur le mois de moisReferenceProjection antérieur
			if (!existeMoisReferenceProjection && moisReferenceProjection < debutExerciceSalarie)
			{
				// The reference month is before the window and had no payslip, so that month's
				// payslips are fetched separately. The first one returned feeds the projection,
				// with the full rubric and variable lists of that fetch. If the prorata step also
				// ran, this overwrites the same elements.
				List<KeyBulletin> autresBulletins;
				ListeBulletinsRubriques autresListeBulletinsRubriques;
				ListeBulletinsVariables autresListeBulletinsVariables;
				mainManager.GetDonneesBulletin(salariePoste, moisReferenceProjection.BegOfMonth, moisReferenceProjection.EndOfMonth, null, out autresBulletins, out autresListeBulletinsRubriques, out autresListeBulletinsVariables);
				if (autresBulletins.Count > 0)
				{
					foreach (ElementCICE element in elementsCICEActifs)
					{
						decimal? valeurProjection;
						CalculeElementSalarie(ligneProjection, element, salarie, salariePoste, autresBulletins[0], autresListeBulletinsRubriques, autresListeBulletinsVariables, calculsCICE, true, out valeurProjection);
					}
				}
			}
			
			// Example: a window starting 2014-01-01 with no payslip gives 2013-12-31, and this
			// value is not raised into the declaration.
			if (ciceSalarie.DernierMoisPaie == null)
			{
				// pas de bulletin, on simule le précédent
				ciceSalarie.DernierMoisPaie = debutExerciceSalarie.AddDays(-1);
			}
			else
			{
				// The declaration keeps the latest payslip end over all employees; DeclareCice
				// sets it to null before the loop.
				if (cice.DernierMoisRealise == null || cice.DernierMoisRealise < ciceSalarie.DernierMoisPaie)
				{
					cice.DernierMoisRealise = ciceSalarie.DernierMoisPaie;
				}
			}
		}
		
		/// <summary>
		/// Builds or refreshes one employee's row. It creates the CICE job data and the row when
		/// missing, loads DADSU values and histories, and computes the window. It then runs
		/// CopieSalarie, TesteSalarieAutorise, RemplitPeriodes and RemplitLignesDetail in that
		/// order on the same window. The last two link new children through ciceSalarie.InstanceId,
		/// so the row must exist first. The row is returned in every case.
		/// </summary>
		private static ICICESalarie DeclareSalarie(ICICE cice, ICICESalarie ciceSalarie, ISalarie salarie, List<ICalculCICE> calculsCICE, List<ElementCICE> elementsCICEActifs, bool gestionMultiContrats, IPaieMainManager mainManager, bool desactiveBTP, List<ICICEEtablissement> ciceEtablissements, int exercice, UbiDate moisReferenceProjection)
		{
			// Salarie Poste
			ISalariePoste salariePoste = salarie.GetSalariePoste(mainManager);
			
			// Salarie Poste CICE
			ISalariePosteCICE salariePosteCICE = salariePoste.GetSalariePosteCICE(mainManager);
			if (salariePosteCICE == null)
			{
				// A job without CICE data gets an empty record linked to it, so the history and
				// exclusion lookups below have an object to read.
				salariePosteCICE = mainManager.DeclarationCICEManager.CreateSalariePosteCICE();
				salariePosteCICE.IdSalariePoste = salariePoste.InstanceId;
			}
			
			// Crée ou récupère le CICESalarie
			if (ciceSalarie == null)
			{
				ciceSalarie = mainManager.DeclarationCICEManager.CreateCICESalarie();
				ciceSalarie.IdCICE = cice.InstanceId;
			}
			
			ISalarieDADSU salarieDADSU = salarie.GetSalarieDADSU(mainManager);
			// Recuperation des valeurs des donnees DADSU du salarie sur l'historique
			List<DADSUPaieHelper.ValeurDADSU> valeursDADSUSalarie = DADSUPaieHelper.InitValeursDADSUSalarie(salarieDADSU, mainManager);
			
			// Historiques
			List<ISalariePosteHistorique> historiques = new List<ISalariePosteHistorique>(salariePoste.GetSalariePosteHistoriques(mainManager));
			// Histories are copied into Lists, which the helpers filter with FindAll.
			List<ISalariePosteCICEHistorique> historiquesCICE = new List<ISalariePosteCICEHistorique>(salariePosteCICE.GetSalariePosteCICEHistoriques(mainManager));
			
			// Calcul de la période du salarie dans l'exercice
			UbiDate debutExerciceSalarie = new UbiDate(exercice, 1, 1);
			// The window starts as the calendar year. GereDecalagePaieGlobal may then move both
			// ends through its ref parameters, and CopieSalarie reads the resulting months.
			UbiDate finExerciceSalarie = new UbiDate(exercice, 12, 31);

			bool decale = false;
			DADSUPaie_Old.GereDecalagePaieGlobal(salarie, salarieDADSU, mainManager, ref debutExerciceSalarie, ref finExerciceSalarie, ref decale, valeursDADSUSalarie);
	
			string decalagePaieFin = DADSUPaie_Old.GetDecalagePaieAtDate(salarie, salarieDADSU, mainManager, finExerciceSalarie, valeursDADSUSalarie);
			// When the payroll shift value read at window end is "02", the start moves back one
			// more month. Example: 2014-01-01 becomes 2013-12-01.
			if (decalagePaieFin == "02")
			{
				debutExerciceSalarie = debutExerciceSalarie.AddMonths(-1);
			}
			
			CopieSalarie(salarie, salariePoste, salariePosteCICE, salarieDADSU, ciceSalarie, ciceEtablissements, mainManager, desactiveBTP, debutExerciceSalarie, finExerciceSalarie, historiques, historiquesCICE, valeursDADSUSalarie);
			TesteSalarieAutorise(salariePoste, salariePosteCICE, ciceSalarie, mainManager, debutExerciceSalarie, finExerciceSalarie, historiquesCICE);
			RemplitPeriodes(salarie, salariePoste, ciceSalarie, gestionMultiContrats, mainManager, debutExerciceSalarie, finExerciceSalarie, historiques);
			RemplitLignesDetail(cice, ciceSalarie, salarie, salariePoste, calculsCICE, elementsCICEActifs, mainManager, debutExerciceSalarie, finExerciceSalarie, moisReferenceProjection);
			return ciceSalarie;
		}
		
		/// <summary>
		/// Walks every payroll employee, finds the existing CICE row by IdSalarie and removes
		/// matched rows from the working list ciceSalaries. Rows left after the loop had no
		/// employee this time: those with an IdSalarie are deleted and those without are kept. A
		/// cancel from the progress check returns before that cleanup, and DeclareCice still goes
		/// on to commit.
		/// </summary>
		private static void DeclareSalaries(ICICE cice, List<ICalculCICE> calculsCICE, List<ElementCICE> elementsCICEActifs, bool gestionMultiContrats, IPaieMainManager mainManager, bool desactiveBTP, List<ICICEEtablissement> ciceEtablissements, byte asyncProgress, int nbSalaries)
		{
			UbiList<ICICESalarie> ciceSalaries = cice.CICESalaries;
			List<ICICESalarie> ciceSalariesDeclares = new List<ICICESalarie>();
			
			int calcultes = 0;
			
			foreach (ISalarie salarie in mainManager.GetAllSalaries())
			{
				// Gestion de l'affichage de la progression
				if (!AffichageProgressionSalarie(asyncProgress, ref calcultes, nbSalaries))
				{
					return;
				}
				
				// FirstElement gives the stored row for this employee; when there is none,
				// DeclareSalarie creates one.
				ICICESalarie ciceSalarie = ciceSalaries.SuchThat(CstCICESalarie.ScriptEgalIdSalarie(salarie.InstanceId)).FirstElement;
				
				ICICESalarie newCICESalarie = DeclareSalarie(cice, ciceSalarie, salarie, calculsCICE, elementsCICEActifs, gestionMultiContrats, mainManager, desactiveBTP, ciceEtablissements, cice.Exercice, cice.MoisReferenceProjection);
				if (newCICESalarie != null)
				{
					ciceSalariesDeclares.Add(newCICESalarie);
					if (ciceSalarie != null)
					{
						// Removing the matched row marks it as handled, so the cleanup loop below
						// skips it.
						ciceSalaries.Remove(newCICESalarie);
					}
				}
			}
			
			foreach (ICICESalarie ciceSalarieASupprimer in ciceSalaries)
			{
				// cela permet de garder la trace des Salaries supprimés
				if (ciceSalarieASupprimer.IdSalarie.HasValue)
				{
					ciceSalarieASupprimer.Delete();
				}
				else
				{
					ciceSalariesDeclares.Add(ciceSalarieASupprimer);
				}
			}
		}
		
		/// <summary>
		/// Creates the row when missing, and always refreshes the code, the company name and the
		/// establishment link.
		/// </summary>
		private static ICICEEtablissement DeclareEtablissement(ICICE cice, ICICEEtablissement ciceEtablissement, IEtablissement etablissement, IPaieMainManager mainManager)
		{
			// Crée ou récupère le CICEEtablissement
			if (ciceEtablissement == null)
			{
				ciceEtablissement = mainManager.DeclarationCICEManager.CreateCICEEtablissement();
				ciceEtablissement.IdCICE = cice.InstanceId;
			}
			
			ciceEtablissement.Code = etablissement.Code;
			ciceEtablissement.RaisonSociale = etablissement.RaisonSociale;
			ciceEtablissement.IdEtablissement = etablissement.InstanceId;
			return ciceEtablissement;
		}
		
		/// <summary>
		/// Uses the same match-and-remove scheme as DeclareSalaries, keyed on IdEtablissement, but
		/// here every leftover row is deleted. CopieSalarie searches the returned list to link
		/// employees.
		/// </summary>
		private static List<ICICEEtablissement> DeclareEtablissements(ICICE cice, IPaieMainManager mainManager, byte asyncProgress, int nbEtablissements)
		{
			// Parcourt tous les établissements
			UbiList<ICICEEtablissement> ciceEtablissements = cice.CICEEtablissements;
			List<ICICEEtablissement> ciceEtablissementsDeclares = new List<ICICEEtablissement>();
			foreach (IEtablissement etablissement in mainManager.GetAllEtablissements())
			{
				ICICEEtablissement ciceEtablissement = ciceEtablissements.SuchThat(CstCICEEtablissement.ScriptEgalIdEtablissement(etablissement.InstanceId)).FirstElement;

				ICICEEtablissement newCICEEtablissement = DeclareEtablissement(cice, ciceEtablissement, etablissement, mainManager);
				if (newCICEEtablissement != null)
				{
					ciceEtablissementsDeclares.Add(newCICEEtablissement);
					if (ciceEtablissement != null)
					{
						ciceEtablissements.Remove(newCICEEtablissement);
					}
				}
			}

			// supprime les établissements précédemment trouvés mais non déclarés
			foreach (ICICEEtablissement ciceEtablissement in ciceEtablissements)
			{
				ciceEtablissement.Delete();
			}
			return ciceEtablissementsDeclares;
		}
		
		/// <summary>
		/// Runs the whole rebuild in one transaction, committed at the end with errorContainer.
		/// Establishments go first because CopieSalarie links each employee to an establishment
		/// row. DernierMoisRealise is reset, raised by each employee, and if still null set to the
		/// day before the year. Example: exercise 2014 with no payslip gives 2013-12-31.
		/// </summary>
		private static void DeclareCice(ICICE cice, bool gestionMultiContrats, IPaieMainManager mainManager, bool actualisation, UbiErrorContainer errorContainer, byte asyncProgress)
		{
			using (UbiTransactionScope transactionScope = new UbiTransactionScope(mainManager))
			{
				if (!actualisation)
				{
					// Effacement déclaration précédente
					DeleteDeclarationPrecedente(cice);
				}

				// Calcul constantes
				cice.DernierMoisRealise = null;
				// The calculations and active elements are loaded once and shared by every
				// employee.
				List<ICalculCICE> calculsCICE = new List<ICalculCICE>(mainManager.DeclarationCICEManager.GetAllCalculCICEs());
				List<ElementCICE> elementsCICEActifs = InfosElementsCICE.GetElements(mainManager, cice.Exercice);

				// A missing company record leaves BTP detection on.
				bool estDesactiveBTP = false;
				ISociete societe = mainManager.DossierManager.Societe;
				if (societe != null)
				{
					estDesactiveBTP = societe.CICEDesactiveBTP;
				}

				int nbEtablissements = mainManager.GetEtablissementsCount();
				List<ICICEEtablissement> ciceEtablissements = DeclareEtablissements(cice, mainManager, asyncProgress, nbEtablissements);
				
				int nbSalaries = mainManager.GetSalariesCount();
				DeclareSalaries(cice, calculsCICE, elementsCICEActifs, gestionMultiContrats, mainManager, estDesactiveBTP, ciceEtablissements, asyncProgress, nbSalaries);
				
				if (cice.DernierMoisRealise == null)
				{
					cice.DernierMoisRealise = new UbiDate(cice.Exercice, 1, 1).AddDays(-1);
				}
				// Initialisee marks the declaration as built at least once.
				cice.Initialisee = true;
				transactionScope.Commit(errorContainer, true);
			}
		}
		
		public static RapportCICESauvegarde GetInfosSauvegarde(RapportCICE rapport)
		{
			return new RapportCICESauvegarde(rapport);
		}
		
		/// <summary>
		/// Sauve runs inside its own transaction, which is committed with errorContainer once Sauve
		/// returns.
		/// </summary>
		public static void SauvegarderCICE(RapportCICESauvegarde sauvegarde, ICICE cice, IPaieMainManager mainManager, UbiErrorContainer errorContainer, byte asyncProgress)
		{
			using (UbiTransactionScope transactionScope = new UbiTransactionScope(mainManager))
			{
				sauvegarde.Sauve(cice, mainManager, asyncProgress);
				transactionScope.Commit(errorContainer, true);
			}
		}
		
		/// <summary>
		/// Moves each selected employee from the included list to the excluded list. An employee
		/// already flagged ExclusionCICE goes back to Declare Auto; any other is set to Non with
		/// the manual-exclusion reason. Only when the selection is not empty are both lists
		/// re-sorted, once, and the report marked modified.
		/// </summary>
		public static bool ExclutSalaries(BindingList<object> salaries, RapportCICE rapport)
		{
			bool atraite = false;
			
			// The foreach casts each bound object to RapportCICESalarie, so an item of another
			// type throws InvalidCastException.
			foreach (RapportCICESalarie salarie in salaries)
			{
				atraite = true;
				if (salarie.ExclusionCICE)
				{
					salarie.Declare = DeclareEnum.Auto;
				}
				else
				{
					salarie.Declare = DeclareEnum.Non;
					salarie.MotifExclusionCICE = "Salarié exclu manuellement";
				}
				rapport.SalariesExclusRapport.Add(salarie);
				rapport.SalariesInclusRapport.Remove(salarie);
			}

			if (atraite)
			{
				rapport.SalariesExclusRapport.Sort();
				rapport.SalariesInclusRapport.Sort();
			}
			
			if (atraite)
			{
				rapport.Modifie = true;
			}
			
			return atraite;
		}

		/// <summary>
		/// Inverse of ExclutSalaries: an employee flagged ExclusionCICE is forced to Declare Oui,
		/// and any other returns to Auto with its reason cleared.
		/// </summary>
		public static bool InclutSalaries(BindingList<object> salaries, RapportCICE rapport)
		{
			bool atraite = false;
			
			foreach (RapportCICESalarie salarie in salaries)
			{
				atraite = true;
				if (salarie.ExclusionCICE)
				{
					salarie.Declare = DeclareEnum.Oui;
				}
				else
				{
					salarie.Declare = DeclareEnum.Auto;
					salarie.MotifExclusionCICE = null;
				}
				rapport.SalariesExclusRapport.Remove(salarie);
				rapport.SalariesInclusRapport.Add(salarie);
			}

			if (atraite)
			{
				rapport.SalariesExclusRapport.Sort();
				rapport.SalariesInclusRapport.Sort();
				rapport.Modifie = true;
			}
			return atraite;
		}

		/// <summary>
		/// Only simulated employees can be removed.
		/// </summary>
		public static bool SalarieSupprimable(RapportCICESalarie salarie)
		{
			return salarie.Simulation;
		}

		/// <summary>
		/// Removes simulated employees through rapport.Supprime and silently skips the rest. The
		/// report is marked modified only when at least one was removed.
		/// </summary>
		public static bool SupprimeSalaries(RapportCICEListe<RapportCICESalarie> salaries, RapportCICE rapport)
		{
			bool atraite = false;
			
			foreach (RapportCICESalarie salarie in salaries)
			{
				// Ne supprime que les salariés simulés
				if (salarie.Simulation)
				{
					atraite = true;
					rapport.Supprime(salarie);
				}
			}
			
			if (atraite)
			{
				rapport.Modifie = true;
			}
			return atraite;
		}

		/// <summary>
		/// Adds nbSalaries employees modelled on salarieModele. The report is marked modified even
		/// when nbSalaries is zero or negative.
		/// </summary>
		public static void AjouteSalaries(RapportCICESalarie salarieModele, int nbSalaries, RapportCICE rapport)
		{
			for (int iCompte = 0; iCompte < nbSalaries; iCompte++)
			{
				rapport.Ajoute(salarieModele);
			}
			rapport.Modifie = true;
		}
		
		/// <summary>
		/// Applies the entered values, then forces the employee's recalculation before flagging the
		/// report.
		/// </summary>
		public static void ModifieSalarie(RapportCICESalarie salarie, RapportCICESalarie salarieModele, RapportCICE rapport)
		{
			salarie.AppliqueSaisie(salarieModele);
			salarie.ForceRecalculs();
			rapport.Modifie = true;
		}
		
		public static RapportCICESalarie CreeSalarieVide(RapportCICE rapport)
		{
			return rapport.CreeSalarieVide();
		}

		public static RapportCICESalarie DupliqueSalariePourSaisie(RapportCICESalarie source)
		{
			return RapportCICESalarie.DupliquePourSaisie(source);
		}
		
		public static void RecopieSalarieModele(RapportCICESalarie salarie, RapportCICESalarie modele)
		{
			salarie.RecopieSalarieModele(modele);
		}
		
		public static RapportCICEPeriode PeriodeVide(RapportCICESalarie salarie)
		{
			return RapportCICEPeriode.PeriodeVide(null, salarie);
		}

		// ex SortirSalaries
		public static bool SortSalaries(RapportCICEListe<RapportCICESalarie> salaries, RapportCICE rapport, DateTime dateSortie, out StringBuilder sb)
		{
			// Applies an exit date to each selected employee's last included period and writes one
			// message per employee to sb. Employees whose last included period starts after the
			// date are skipped. If a period with the same start already ends on that date, an
			// excluded one is included again and the old last period removed; an included one
			// needs no change. Otherwise a payroll-origin period is excluded and replaced by a new
			// one ending on the date, and any other period just has its end moved.
			bool atraite = false;

			int iSalaries = 0;
			
			sb = new StringBuilder();
			foreach (RapportCICESalarie salarie in salaries)
			{
				RapportCICEPeriode dernierePeriodeInclue = salarie.GetDernierePeriodeInclue();

				// Si elle dépasse on abandonne le salarié
				if (dernierePeriodeInclue.DateDebutPeriode > dateSortie)
				{
					sb.AppendLine("Salarié " + salarie.CodeSalarie + " - " + salarie.NomSalarie + " " + salarie.PrenomSalarie + " : Non traité car il existe une période postérieure à cette date.");
					continue;
				}
				
				// On cherche si la date de sortie est déjà une date de période, si elle existe pas on la crée
				RapportCICEPeriode finPeriode = salarie.PeriodesToutes.Find(
					delegate(RapportCICEPeriode item) {
						return (item.DateDebutPeriode == dernierePeriodeInclue.DateDebutPeriode && item.DateFinPeriode == dateSortie);});
				
				if (finPeriode != null)
				{
					if (finPeriode.Exclu)
					{
						finPeriode.Exclu = false;
						sb.AppendLine("Salarié " + salarie.CodeSalarie + " - " + salarie.NomSalarie + " " + salarie.PrenomSalarie + " : Réactivation de la période correspondant à la date de sortie demandée.");

						// on la supprime pour faire un forcerecalcul en raison du multicontrat
						salarie.PeriodesToutes.Remove(dernierePeriodeInclue);
						salarie.ForceRecalculs();
						
						iSalaries += 1;
						atraite = true;
					}
					else
					{
						sb.AppendLine("Salarié " + salarie.CodeSalarie + " - " + salarie.NomSalarie + " " + salarie.PrenomSalarie + " : Non traité car il a déjà cette date de sortie.");
						continue;
					}
				}
				else
				{
					// période issue de la paie : on l'exclut et on en crée une nouvelle
					if (dernierePeriodeInclue.Origine == OrigineObjet.PaieExterne)
					{
						dernierePeriodeInclue.Exclu = true;
						
						// The replacement keeps the start, ends on the exit date and calls
						// AjouteBulletinsSalarie. The payroll period stays stored, but excluded.
						RapportCICEPeriode nouvellePeriode = RapportCICEPeriode.PeriodeVide(rapport, salarie);
						nouvellePeriode.DateDebutPeriode = dernierePeriodeInclue.DateDebutPeriode;
						nouvellePeriode.DateFinPeriode = dateSortie;
						nouvellePeriode.AjouteBulletinsSalarie();
						salarie.PeriodesToutes.Add(nouvellePeriode);
					}
					else
					{
						dernierePeriodeInclue.DateFinPeriode = dateSortie;
					}
					salarie.ForceRecalculs();
					
					iSalaries += 1;
					atraite = true;
					
				}
			}
			
			if (iSalaries > 0)
			{
				// Example: 3 changed employees give "3 salariés modifiés.", and one gives "1
				// salarié modifié."; nothing is appended when none changed.
				sb.AppendLine(string.Format("{0} salarié{1} modifié{1}.", iSalaries, iSalaries > 1 ? "s" : ""));
			}
			
			return atraite;
		}
		
		/// <summary>
		/// Works out an element's new monthly value from its current one. The flags are tried in
		/// the order multiply, add, replace, and the first one set wins. Multiply: null or zero
		/// gives null, otherwise the product passed through ArrondiDecimales with 2, so 1,500 by
		/// 1.02 gives 1,530.00. Add: a null or zero current value gives valeur unrounded, otherwise
		/// the rounded sum. Replace gives valeur, and no flag gives null.
		/// </summary>
		private static decimal? DoCalcul(decimal? valeurEnCours, bool multiplicationTaux, bool ajoutValeur, bool remplacementValeur, decimal valeur)
		{
			if (multiplicationTaux)
			{
				if (!valeurEnCours.HasValue || valeurEnCours.Value == Decimal.Zero)
				{
					return null;
				}
				return PaieOutils.ArrondiDecimales(valeurEnCours.Value * valeur, 2);
			}
			else if (ajoutValeur)
			{
				if (!valeurEnCours.HasValue || valeurEnCours.Value == Decimal.Zero)
				{
					return valeur;
				}
				return PaieOutils.ArrondiDecimales(valeurEnCours.Value + valeur, 2);
			}
			else if (remplacementValeur)
			{
				return valeur;
			}
			// on fait rien
			return null;
		}
		
		/// <summary>
		/// Applies DoCalcul to one element for months moisInf to moisSup, both included, on every
		/// included period of each selected employee that covers the month. Realised months receive
		/// the result as a payroll correction and the others as an entered value; a null result is
		/// written as well. Each changed employee is recalculated once, and the report is flagged
		/// modified if any changed.
		/// </summary>
		public static bool ModificationSalaires(RapportCICEListe<RapportCICESalarie> salaries, RapportCICE rapport, int moisInf, int moisSup, ElementCICE element, bool multiplicationTaux, bool ajoutValeur, bool remplacementValeur, decimal valeur)
		{
			bool atraite = false;
			
			foreach (RapportCICESalarie salarie in salaries)
			{
				bool aModifie = false;
				foreach (RapportCICEPeriode periode in salarie.PeriodesInclus)
				{
					for (int i = moisInf; i <= moisSup; i++)
					{
						// Si le mois en cours est réalisé on met à jour les corrections
						bool temRealise = rapport.EstMoisRealise(i);						
						if (salarie.EstPeriodePourMois(periode, i))
						{
							decimal? valeurMoisSalarie = periode.GetValeurMois(element, i);
							if (temRealise)
							{
								salarie.SetValeurPaieCorrectionMois(i, element, DoCalcul(valeurMoisSalarie, multiplicationTaux, ajoutValeur, remplacementValeur, valeur));
							}
							else
							{
								salarie.SetValeurSaisieMois(i, element, DoCalcul(valeurMoisSalarie, multiplicationTaux, ajoutValeur, remplacementValeur, valeur));
							}
							aModifie = true;
						}
					}
				}
				if (aModifie)
				{
					salarie.ForceRecalculs();
					atraite = true;
				}
			}
			
			if (atraite)
			{
				rapport.Modifie = true;
			}
			return atraite;
		}
		
		/// <summary>
		/// Node of the element tree. Passing a parent to the constructor appends the node to the
		/// parent's Enfants, so building the nodes builds the tree.
		/// </summary>
		public class ElementCICEListe_Item
		{
			public ElementCICEListe_Item(ElementCICEListe_Item parent, ElementCICE element)
			{
				_Parent = parent;
				_Element = element;
				if (Parent != null)
				{
					Parent.Enfants.Add(this);
				}
			}
			
			public ElementCICEListe_Item Parent
			{
				get {return _Parent;}
			}
			readonly ElementCICEListe_Item _Parent;
			
			public List<ElementCICEListe_Item> Enfants
			{
				get {return _Enfants;}
			}
			readonly List<ElementCICEListe_Item> _Enfants = new List<ElementCICEListe_Item>();
			
			public ElementCICE Element
			{
				get {return _Element;}
			}
			readonly ElementCICE _Element;
			
			public String Libelle
			{
				// The label comes from the enum value through GetLabelFromEnum.
				get { return Element.GetLabelFromEnum(); }
			}
		}

		/// <summary>
		/// Static table of each ElementCICE's display and calculation traits, held in one lazily
		/// built instance and read through static methods.
		/// </summary>
		public class InfosElementsCICE : List<InfosElementCICE>
		{
			public enum TypeVue
			{
				Synthese,
				DetailBrut,
				DetailNombreHeures,
				DetailSMICSalarie,
				DetailMasseSalariale,
				DetailRemuneration,
				ElementParElement,
				TousElements
			}
			
			/// <summary>
			/// Rows are ordered so every parent comes before its children, and GetElements walks
			/// them in this order. The sixth argument is the parent element and the last is the
			/// element's own view.
			/// </summary>
			private InfosElementsCICE()
			{
				// éléments Brut
				Add(new InfosElementCICE(ElementCICE.Brut, true, true, 0, false, null, TypeVue.Synthese));
				Add(new InfosElementCICE(ElementCICE.BrutMois, false, true, 1, false, ElementCICE.Brut, TypeVue.DetailBrut));
				Add(new InfosElementCICE(ElementCICE.BrutProjection, false, true, 2, false, ElementCICE.Brut, TypeVue.DetailBrut));

				// Eléments Horaires
				Add(new InfosElementCICE(ElementCICE.SMICSalarie, true, true, 0, false, null, TypeVue.Synthese));
				Add(new InfosElementCICE(ElementCICE.SMICHoraire, true, false, 0, false, ElementCICE.SMICSalarie, TypeVue.DetailSMICSalarie));
				Add(new InfosElementCICE(ElementCICE.NombreHeures, true, true, 0, false, ElementCICE.SMICSalarie, TypeVue.DetailSMICSalarie));
				Add(new InfosElementCICE(ElementCICE.HoraireMois, false, true, 1, false, ElementCICE.NombreHeures, TypeVue.DetailNombreHeures));
				Add(new InfosElementCICE(ElementCICE.HoraireBase, false, false, 1, false, ElementCICE.HoraireMois, TypeVue.DetailNombreHeures));
				Add(new InfosElementCICE(ElementCICE.CoefficientAbsences, false, false, 1, false, ElementCICE.HoraireMois, TypeVue.DetailNombreHeures));
				Add(new InfosElementCICE(ElementCICE.SalairePercuAvecAbsence, false, true, 1, false, ElementCICE.CoefficientAbsences, TypeVue.DetailNombreHeures));
				Add(new InfosElementCICE(ElementCICE.SalairePercuSansAbsence, false, true, 1, false, ElementCICE.CoefficientAbsences, TypeVue.DetailNombreHeures));
				Add(new InfosElementCICE(ElementCICE.MajorationHrsMois, false, true, 1, false, ElementCICE.NombreHeures, TypeVue.DetailNombreHeures));
				Add(new InfosElementCICE(ElementCICE.HoraireProjection, false, true, 2, false, ElementCICE.NombreHeures, TypeVue.DetailNombreHeures));
				Add(new InfosElementCICE(ElementCICE.MajorationHrsProjection, false, true, 2, false, ElementCICE.NombreHeures, TypeVue.DetailNombreHeures));
								
				// Masse Salariale eligible
				Add(new InfosElementCICE(ElementCICE.MasseSalariale, true, true, 0, false, null, TypeVue.Synthese));
				Add(new InfosElementCICE(ElementCICE.Remuneration, true, true, 0, false, ElementCICE.MasseSalariale, TypeVue.DetailMasseSalariale));
				Add(new InfosElementCICE(ElementCICE.RemunerationMois, false, true, 1, false, ElementCICE.Remuneration, TypeVue.DetailRemuneration));
				Add(new InfosElementCICE(ElementCICE.RemunerationProjection, false, true, 2, false, ElementCICE.Remuneration, TypeVue.DetailRemuneration));
				Add(new InfosElementCICE(ElementCICE.TauxAbattement, false, false, 2, false, ElementCICE.Remuneration, TypeVue.DetailRemuneration));
				Add(new InfosElementCICE(ElementCICE.BrutAbattu, false, true, 2, false, ElementCICE.TauxAbattement, TypeVue.DetailRemuneration));
				Add(new InfosElementCICE(ElementCICE.BrutNonAbattu, false, true, 2, false, ElementCICE.TauxAbattement, TypeVue.DetailRemuneration));
				Add(new InfosElementCICE(ElementCICE.AideEtat, false, true, 0, false, ElementCICE.MasseSalariale, TypeVue.DetailMasseSalariale));
				
				// Regularisations
				Add(new InfosElementCICE(ElementCICE.RegulBrut, false, true, 1, true, ElementCICE.Brut, TypeVue.DetailBrut));
				Add(new InfosElementCICE(ElementCICE.RegulNombreHeures, false, true, 1, true, ElementCICE.NombreHeures, TypeVue.DetailNombreHeures));
				Add(new InfosElementCICE(ElementCICE.RegulRemuneration, false, true, 1, true, ElementCICE.Remuneration, TypeVue.DetailRemuneration));
				Add(new InfosElementCICE(ElementCICE.Ex2012Brut, false, true, 1, false, ElementCICE.Brut, TypeVue.DetailBrut));
				Add(new InfosElementCICE(ElementCICE.Ex2012NombreHeures, false, true, 1, false, ElementCICE.NombreHeures, TypeVue.DetailNombreHeures));
				Add(new InfosElementCICE(ElementCICE.Ex2012Remuneration, false, true, 1, false, ElementCICE.Remuneration, TypeVue.DetailRemuneration));
			}
			
			private static readonly object _syncRoot = new Object();
			static private InfosElementsCICE _singletonNePasUtiliser;
			/// <summary>
			/// Double-checked lock: the outer null test avoids locking once the table exists, and
			/// the inner test stops two threads from both building it.
			/// </summary>
			static private InfosElementsCICE _instance
			{
				get
				{
					if (_singletonNePasUtiliser == null)
					{
						lock (_syncRoot)
						{
							if (_singletonNePasUtiliser == null)
							{
								_singletonNePasUtiliser = new InfosElementsCICE();
							}
						}
					}
					return _singletonNePasUtiliser;
				}
			}
			
			/// <summary>
			/// Linear search of the table. An element not listed gives null, so the flag accessors
			/// below expect an element that appears in the constructor.
			/// </summary>
			static private InfosElementCICE GetInfosElementCice(ElementCICE element)
			{
				return _instance.Find(
					delegate(InfosElementCICE item) {
						return (item.Element == element);
					});
			}
			
			static public bool EstTotalisable(ElementCICE element)
			{
				return GetInfosElementCice(element).Totalisable;
			}

			static public bool ExisteRealise(ElementCICE element)
			{
				return GetInfosElementCice(element).ExisteRealise;
			}

			static public bool ExisteProjection(ElementCICE element)
			{
				return GetInfosElementCice(element).ExisteProjection;
			}

			static public bool PourRegularisation(ElementCICE element)
			{
				return GetInfosElementCice(element).PourRegularisation;
			}
			
			/// <summary>
			/// Builds a new dictionary on each call, mapping every view to its French label.
			/// </summary>
			static public Dictionary<TypeVue, string> GetListeVues()
			{
				Dictionary<TypeVue, string> listeVues = new Dictionary<TypeVue, string>();
				listeVues.Add(TypeVue.Synthese, "Synthèse");
				listeVues.Add(TypeVue.DetailBrut, "Détail du brut");
				listeVues.Add(TypeVue.DetailNombreHeures, "Détail du nombre d'heures");
				listeVues.Add(TypeVue.DetailSMICSalarie, "Détail du SMIC salarié");
				listeVues.Add(TypeVue.DetailMasseSalariale, "Détail de la masse salariale");
				listeVues.Add(TypeVue.DetailRemuneration, "Détail de la rémunération");
				listeVues.Add(TypeVue.ElementParElement, "Elément par élément");
				listeVues.Add(TypeVue.TousElements, "Tous les éléments");
				return listeVues;
			}
			
			static private bool EstElementOuSousElement(InfosElementCICE info, ElementCICE element)
			{
				if (info.Element == element || info.ElementPere == element)
				{
					return true;
				}
				return false;
			}
			
			/// <summary>
			/// Climbs the parent chain recursively. Example: BrutAbattu's parent is TauxAbattement,
			/// whose parent is Remuneration, so BrutAbattu descends from Remuneration; an element
			/// with no parent descends from nothing.
			/// </summary>
			static private bool EstDescendant(InfosElementCICE info, ElementCICE element)
			{
				if (info.ElementPere == null)
				{
					return false;
				}
				
				if (info.ElementPere == element)
				{
					return true;
				}
				
				InfosElementCICE infoPere = GetInfosElementCice(info.ElementPere.Value);
				return EstDescendant(infoPere, element);
			}
			
			/// <summary>
			/// An element belongs to a view when that is its own view. Otherwise Synthese shows
			/// top-level elements, each detail view also shows its head element, and the
			/// element-by-element and all-element views show everything.
			/// </summary>
			static public bool EstDansVue(ElementCICE element, TypeVue typeVue)
			{
				InfosElementCICE info = GetInfosElementCice(element);
				if (info.Vue == typeVue)
				{
					return true;
				}
				
				switch (typeVue)
				{
					case TypeVue.Synthese:
						return (info.ElementPere == null);
					case TypeVue.DetailBrut:
						return (info.Element == ElementCICE.Brut);
					case TypeVue.DetailSMICSalarie:
						return (info.Element == ElementCICE.SMICSalarie);
					case TypeVue.DetailNombreHeures:
						return (info.Element == ElementCICE.NombreHeures);
					case TypeVue.DetailMasseSalariale:
						return (info.Element == ElementCICE.MasseSalariale);
					case TypeVue.DetailRemuneration:
						return (info.Element == ElementCICE.Remuneration);
					case TypeVue.ElementParElement:
					case TypeVue.TousElements:
						return true;
				}
				return true;
			}
			
			/// <summary>
			/// Adds the element, then climbs to its parent and adds it unless already present, so a
			/// child kept through its calculation brings in its ancestors. Such a parent then sits
			/// after its child in the list.
			/// </summary>
			private static void Ajoute(InfosElementCICE infos, List<ElementCICE> liste)
			{
				liste.Add(infos.Element);
				if (infos.ElementPere != null)
				{
					if (!liste.Contains(infos.ElementPere.Value))
					{
						InfosElementCICE infovuePere = _instance.Find(
							delegate(InfosElementCICE item) {
								return (item.Element == infos.ElementPere.Value);
							});
						if (infovuePere != null)
						{
							Ajoute(infovuePere, liste);
						}
					}
				}
			}
			
			/// <summary>
			/// Lists the elements active for the year. Before the first CICE year, descendants of
			/// Brut, NombreHeures and Remuneration are skipped, except the Ex2012 ones; from that
			/// year on, the Ex2012 ones are skipped. An element enters when Obligatoire, or when a
			/// calculation carries its predefined code, ignoring case. Example: with 2013 as first
			/// year, 2012 keeps Ex2012Brut and drops BrutMois and RegulBrut.
			/// </summary>
			public static List<ElementCICE> GetElements(IPaieMainManager mainManager, int exercice)
			{
				List<ElementCICE> liste = new List<ElementCICE>();
				
				List<ICalculCICE> calculsCICE = new List<ICalculCICE>(mainManager.DeclarationCICEManager.GetAllCalculCICEs());
				
				bool doitEtreFiltreFinalementLeDateCourtPrestationCE = exercice < RapportCICEHelper.GetPremierExerciceCICE();
				foreach (InfosElementCICE infos in _instance)
				{
					// Détermine en fonction du premier exercice CICE s'il faut inclure ou non les calculateurs
					if (doitEtreFiltreFinalementLeDateCourtPrestationCE)
					{
						// Inclusion
						if (infos.Element == ElementCICE.Ex2012Brut || infos.Element == ElementCICE.Ex2012NombreHeures || infos.Element == ElementCICE.Ex2012Remuneration)
						{
							// Cas pris en compte pour ce cas (Elément CICE 2012)
						}
						else
						// Exclusion
						if (EstDescendant(infos, ElementCICE.Brut) ||
						    EstDescendant(infos, ElementCICE.NombreHeures) ||
						    EstDescendant(infos, ElementCICE.Remuneration))
						{
							// Element à sauter (exercice antérieur au premier exercice CICE)
							continue;
						}
					}
					else
					// Exclusion
					if (infos.Element == ElementCICE.Ex2012Brut || infos.Element == ElementCICE.Ex2012NombreHeures || infos.Element == ElementCICE.Ex2012Remuneration)
					{
						// Element à sauter (exercice à partir du premier exercice CICE)
						continue;
					}
					
					// On ajoute l'élément
					if (infos.Obligatoire)
					{
						Ajoute(infos, liste);
					}
					else
					{
						// on cherche si un calcul prédéfini est actif
						string codeCalcul = CalculsCICEPredefinis.GetCodeCalcul(infos.Element);
						if (codeCalcul != null)
						{
							if (calculsCICE.Exists(
							    	delegate(ICalculCICE item) {
							    		return (item.Code.ToUpperInvariant() == codeCalcul.ToUpperInvariant());
							    	}))
							{
								Ajoute(infos, liste);
							}
						}
					}
				}
				return liste;
			}
			
			/// <summary>
			/// Turns GetElements into a forest. Each node hangs under the node already built for
			/// its parent; if that parent has no node yet, including a parent that Ajoute placed
			/// after its child, the node becomes a root.
			/// </summary>
			public static List<ElementCICEListe_Item> GetElementsArbre(IPaieMainManager mainManager, int exercice)
			{
				List<ElementCICEListe_Item> arbres = new List<ElementCICEListe_Item>();
				List<ElementCICEListe_Item> trouves = new List<ElementCICEListe_Item>();
				
				foreach (ElementCICE element in GetElements(mainManager, exercice))
				{
					ElementCICEListe_Item pere = null;

					InfosElementCICE infos = GetInfosElementCice(element);
					if (infos.ElementPere != null)
					{
						pere = trouves.Find(item => item.Element == infos.ElementPere);
					}
					
					ElementCICEListe_Item noeud = new ElementCICEListe_Item(pere, element);
					trouves.Add(noeud);
					if (pere == null)
					{
						arbres.Add(noeud);
					}
				}
				return arbres;
			}
		}
		
		/// <summary>
		/// Maps each element that payroll can compute to the code its ICalculCICE must carry;
		/// SMICSalarie, SMICHoraire and MasseSalariale have no entry.
		/// </summary>
		public class CalculsCICEPredefinis : Dictionary<ElementCICE, string>
		{
			public const string CICE_Brut = "CICE_Brut";
			public const string CICE_BrutMois = "CICE_BrutMois";
			public const string CICE_BrutProjection = "CICE_BrutProjection";

			public const string CICE_RegulBrut = "CICE_RegulBrut";
			public const string CICE_2012Brut = "CICE_2012Brut";

			public const string CICE_NombreHeures = "CICE_NombreHeures";
			public const string CICE_RegulNombreHeures = "CICE_RegulNombreHeures";
			public const string CICE_2012NombreHeures = "CICE_2012NombreHeures";

			public const string CICE_HoraireMois = "CICE_HoraireMois";
			public const string CICE_HoraireBase = "CICE_HoraireBase";
			public const string CICE_CoefficientAbsences = "CICE_CoefficientAbsences";
			public const string CICE_SalairePercuAvecAbsence = "CICE_SalairePercuAvecAbsence";
			public const string CICE_SalairePercuSansAbsence = "CICE_SalairePercuSansAbsence";

			public const string CICE_MajorationHrsMois = "CICE_MajorationHrsMois";
			public const string CICE_HoraireProjection = "CICE_HoraireProjection";
			public const string CICE_MajorationHrsProjection = "CICE_MajorationHrsProjection";
			public const string CICE_AideEtat = "CICE_AideEtat";

			public const string CICE_Remuneration = "CICE_Remuneration";
			public const string CICE_RemunerationMois = "CICE_RemunerationMois";
			public const string CICE_RemunerationProjection = "CICE_RemunerationProjection";

			public const string CICE_RegulRemuneration = "CICE_RegulRemuneration";
			public const string CICE_2012Remuneration = "CICE_2012Remuneration";

			public const string CICE_TauxAbattement = "CICE_TauxAbattement";
			public const string CICE_BrutAbattu = "CICE_BrutAbattu";
			public const string CICE_BrutNonAbattu = "CICE_BrutNonAbattu";
			
			private readonly static object _syncRoot = new Object();
			static private CalculsCICEPredefinis _singletonNePasUtiliser;
			
			private CalculsCICEPredefinis()
			{
				Add(ElementCICE.Brut, CICE_Brut);
				Add(ElementCICE.BrutMois, CICE_BrutMois);
				Add(ElementCICE.BrutProjection, CICE_BrutProjection);

				Add(ElementCICE.NombreHeures, CICE_NombreHeures);
				Add(ElementCICE.HoraireMois, CICE_HoraireMois);
				Add(ElementCICE.HoraireBase, CICE_HoraireBase);
				Add(ElementCICE.CoefficientAbsences, CICE_CoefficientAbsences);
				Add(ElementCICE.SalairePercuAvecAbsence, CICE_SalairePercuAvecAbsence);
				Add(ElementCICE.SalairePercuSansAbsence, CICE_SalairePercuSansAbsence);
				Add(ElementCICE.MajorationHrsMois, CICE_MajorationHrsMois);
				Add(ElementCICE.HoraireProjection, CICE_HoraireProjection);
				Add(ElementCICE.MajorationHrsProjection, CICE_MajorationHrsProjection);

				Add(ElementCICE.Remuneration, CICE_Remuneration);
				Add(ElementCICE.RemunerationMois, CICE_RemunerationMois);
				Add(ElementCICE.RemunerationProjection, CICE_RemunerationProjection);
				
				Add(ElementCICE.TauxAbattement, CICE_TauxAbattement);
				Add(ElementCICE.BrutAbattu, CICE_BrutAbattu);
				Add(ElementCICE.BrutNonAbattu, CICE_BrutNonAbattu);
				Add(ElementCICE.AideEtat, CICE_AideEtat);
				Add(ElementCICE.RegulBrut, CICE_RegulBrut);
				Add(ElementCICE.RegulNombreHeures, CICE_RegulNombreHeures);
				Add(ElementCICE.RegulRemuneration, CICE_RegulRemuneration);
				Add(ElementCICE.Ex2012Brut, CICE_2012Brut);
				Add(ElementCICE.Ex2012NombreHeures, CICE_2012NombreHeures);
				Add(ElementCICE.Ex2012Remuneration, CICE_2012Remuneration);
			}
			
			/// <summary>
			/// Built with the same lazy double-checked lock as InfosElementsCICE, but exposed
			/// publicly.
			/// </summary>
			static public CalculsCICEPredefinis Instance
			{
				get
				{
					if (_singletonNePasUtiliser == null)
					{
						lock (_syncRoot)
						{
							if (_singletonNePasUtiliser == null)
							{
								_singletonNePasUtiliser = new CalculsCICEPredefinis();
							}
						}
					}
					return _singletonNePasUtiliser;
				}
			}
			
			/// <summary>
			/// Reverse lookup by exact, case-sensitive code. An unknown code gives Remuneration
			/// rather than an error.
			/// </summary>
			static public ElementCICE GetElement(string value)
			{
				foreach (ElementCICE element in Instance.Keys)
				{
					if (Instance[element] == value)
					{
						return element;
					}
				}
				return ElementCICE.Remuneration;
			}
			
			/// <summary>
			/// Returns null for elements without a predefined code. CalculeElementSalarie then
			/// leaves the line untouched, and GetElements keeps such an element only when it is
			/// Obligatoire.
			/// </summary>
			static public string GetCodeCalcul(ElementCICE element)
			{
				string valeur;
				if (Instance.TryGetValue(element, out valeur))
				{
					return valeur;
				}
				return null;
			}
		}
		
	}
}
