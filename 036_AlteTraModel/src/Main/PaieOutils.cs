using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Sage.Common.Tools.Configuration;
using AlteTra.Model.Bulletins;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Core.Helper;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Threading;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationMSA;

namespace AlteTra.Model.Main
{
	/// <summary>
	/// Classe static qui contient quelques outils relatifs à Paie.
	/// </summary>
	public static partial class PaieOutils
	{
		public const string MarqueESP = "ESP";
		public const string MarqueCiel = "CIEL";
		public const string ExtensionDat = ".dat";
		public const string ExtensionTxt = ".txt";

		public static string DSGlobalTempFolderPath { get; set; } = null;
		public static string SageDSTempFolderName = "oqtxfgdsp";

		/// <summary>
		/// Gets or sets the DS global archive folder path. Ici un nom est défini en dur. Dans la perspective où des dossiers pourraient avoir un endroit différent pour enregistrer les archives, il faudrait fournir un mécanisme simple et unificateur (le nom est la méthode la plus sûr) pour retrouver l'info
		/// </summary>
		public static string DSGlobalArchiveFolderPath { get; set; } = UbiApplicationData.CommonFolder + "\\Archives";

		[Serializable]
		public class InfosLogicielPaie
		{
			#region Constructeur
			public InfosLogicielPaie(string nomLogicielPaie, string nomEditeurPaie, string versionLogicielPaie, string marqueLogicielPaie)
			{
				NomLogicielPaie = nomLogicielPaie;
				NomEditeurPaie = nomEditeurPaie;
				VersionLogicielPaie = versionLogicielPaie;
				MarqueLogicielPaie = PaieOutils.MajusculesSansAccents(marqueLogicielPaie);
			}

			public InfosLogicielPaie(string nomLogicielPaie, string nomEditeurPaie, string versionLogicielPaie, string marqueLogicielPaie, bool optionLegalPlus)
				: this(nomLogicielPaie, nomEditeurPaie, versionLogicielPaie, marqueLogicielPaie)
			{
				OptionLegalPlus = optionLegalPlus;
			}

			public InfosLogicielPaie(string nomLogicielPaie, string nomEditeurPaie, string versionLogicielPaie, string marqueLogicielPaie, bool optionLegalPlus, bool optionSupprimerBlancGeneration)
				: this(nomLogicielPaie, nomEditeurPaie, versionLogicielPaie, marqueLogicielPaie, optionLegalPlus)
			{
				OptionLegalPlus = optionLegalPlus;
				OptionSupprimerBlancGeneration = optionSupprimerBlancGeneration;
			}
			#endregion

			#region Propriétés
			/// <summary>
			/// Nom du logiciel de paie
			/// </summary>
			public string NomLogicielPaie { get; }

			/// <summary>
			/// Nom de l'éditeur du logociel de paie
			/// </summary>
			public string NomEditeurPaie { get; }
		
			/// <summary>
			/// Version du logiciel de paie
			/// </summary>
			public string VersionLogicielPaie { get; }

			/// <summary>
			/// Marque du logiciel de paie
			/// </summary>
			public string MarqueLogicielPaie { get; }

			/// <summary>
			/// Active l'option "Legal Plus" lors de la génération des fichiers DSN
			/// </summary>
			public bool OptionLegalPlus { get; set; } = true;

			/// <summary>
			/// Active l'option "Suppression des blancs de générations" de types string avec TrimEnd lors de la DSN
			/// </summary>
			public bool OptionSupprimerBlancGeneration { get; set; } = true;
			#endregion
		}

		#region Méthodes statiques

		#region Dates
		/// <summary>
		/// Retourne l'année correspondant à la fin de l'excercice de l'historique.
		/// </summary>
		public static int CalculeFinExerciceHistoriques(IPaieMainManager mainManager)
		{
			// With payroll offset on, a December payroll counts toward the next year's exercise,
			// because the offset exercise runs from December of the previous year through
			// November.
			ISociete societe = mainManager.DossierManager.Societe;
			int anneeRetour = societe.AnneePaie;
			if (DecalagePaie(mainManager))
			{
				// Si on a le décalage de paie pendant le trimestre de fin d'année
				if (societe.MoisPaie == MoisEnum.Decembre)
				{
					anneeRetour++;
				}
			}
			return anneeRetour;
		}

		/// <summary>
		/// Retourne l'année correspondant au début de l'excercice de l'historique.
		/// </summary>
		public static int CalculeDebutExerciceHistoriques(IPaieMainManager mainManager)
		{
			int anneeDebutHistorique = mainManager.DossierManager.Societe.AnneeHistoriques;
			int fAnneeFinHistorique = CalculeFinExerciceHistoriques(mainManager);
			// A zero start year or one after the end year falls back to the end year, so the range
			// is never empty or reversed.
			if (anneeDebutHistorique == 0 || anneeDebutHistorique > fAnneeFinHistorique)
			{
				return fAnneeFinHistorique;
			}
			return anneeDebutHistorique;
		}


		/// <summary>
		/// Calcule la date de paiement à partir de la date de paie.
		/// </summary>
		public static UbiDate CalculeDatePaiement(IBulletinParametres bulletinParametres, UbiDate dateFinBulletin)
		{
			// With no settings, the payment date is simply the payslip end date.
			if (bulletinParametres == null)
			{
				return dateFinBulletin;
			}

			switch (bulletinParametres.PaiementPeriodicite)
			{
				case PeriodiciteMensuelleEnum.Dernier:
					return dateFinBulletin.EndOfMonth;

				case PeriodiciteMensuelleEnum.JourFixe:
					UbiDate dateCreee = null;
					try
					{
						// The day is taken from PaiementJours and may not exist in that month.
						dateCreee = new UbiDate(dateFinBulletin.Year, dateFinBulletin.Month, bulletinParametres.PaiementJours);
						// Converting forces the day to be validated here, so an impossible day
						// throws inside the try rather than later.
						dateCreee.ToDateTime();
					}
					catch
					{
						// An invalid day falls back to the last day of the month. For example, day
						// 30 in February 2023 gives 28 February 2023.
						dateCreee = dateFinBulletin.EndOfMonth;
					}
					return dateCreee;
				case PeriodiciteMensuelleEnum.JourFixeMoisSuivant:
					// The day count is added to the end of the month. For example, 5 days after 31
					// January gives 5 February.
					return dateFinBulletin.EndOfMonth.AddDays(bulletinParametres.PaiementJours);
			}
			// Any other periodicity leaves the payslip end date unchanged.
			return dateFinBulletin;
		}

		/// <summary>
		/// Calcule la date du premier jour du mois donné.
		/// </summary>
		public static UbiDate CalculeDateDebutMois(int annee, int mois)
		{
			return new UbiDate(annee, mois, 1);
		}

		/// <summary>
		/// Calcule la date du dernier jour du mois donné.
		/// </summary>
		public static UbiDate CalculeDateFinMois(int annee, int mois)
		{
			return new UbiDate(annee, mois, 1).EndOfMonth;
		}

		/// <summary>
		/// Calcule la date du premier jour du trimestre donné.
		/// </summary>
		public static UbiDate CalculeDateDebutTrimestre(int annee, int trimestre)
		{
			// For example, quarter 1 starts in month 1, quarter 2 in month 4 and quarter 4 in
			// month 10.
			int fPremierMoisTrimestre = (trimestre - 1) * 3 + 1; // S'il s'agit du trimestre 1 il s'agit du mois 1..3 * 2 peremier mois 4 etc
			return CalculeDateDebutMois(annee, fPremierMoisTrimestre);
		}

		/// <summary>
		/// Calcule la date du dernier jour du trimestre donné.
		/// </summary>
		public static UbiDate CalculeDateFinTrimestre(int annee, int trimestre)
		{
			// For example, quarter 2 ends in month 6 and quarter 4 in month 12.
			int DernierMoisTrimestre = trimestre * 3;
			return CalculeDateFinMois(annee, DernierMoisTrimestre);
		}

		/// <summary>
		/// Retourne si on est avec le décalage de paie ou pas.
		/// </summary>
		public static bool DecalagePaie(IPaieMainManager mainManager)
		{
			IEtablissement etablis = mainManager.DossierManager.EtablissementPrincipal;
			// With no main establishment there is no offset.
			return etablis != null && etablis.EtablissementParametres.DecalagePaie;
		}

		private static UbiDate _decaleDateDebut(UbiDate date, bool decalage)
		{
			// With the offset, every period starts one month earlier. For example, quarter 1
			// starts on 1 December of the previous year.
			return decalage ? date.AddMonths(-1).BegOfMonth : date;
		}

		private static UbiDate _decaleDateFin(UbiDate date, bool decalage)
		{
			// EndOfMonth is needed after shifting back one month. For example, 30 June minus one
			// month is 30 May, but the period must end on 31 May.
			return decalage ? date.AddMonths(-1).EndOfMonth : date;
		}

		/// <summary>
		/// Retourne la date du premier jour du mois pour les états de fin de période.
		/// </summary>
		public static UbiDate CalculeDateDebutMoisAnneePaiePourEtats(IPaieMainManager mainManager, int mois)
		{
			int annee = _getAnneePaie(mainManager);
			return CalculeDateDebutMois(annee, mois);
		}

		/// <summary>
		/// Retourne la date du dernier jour du mois pour les états de fin de période.
		/// </summary>
		public static UbiDate CalculeDateFinMoisAnneePaiePourEtats(IPaieMainManager mainManager, int mois)
		{
			int annee = _getAnneePaie(mainManager);
			return CalculeDateFinMois(annee, mois);
		}

		private static UbiDate _calculeDateDebutTrimestrePourEtats(int annee, int trimestre, bool decalage)
		{
			UbiDate debutTrimestre = CalculeDateDebutTrimestre(annee, trimestre);
			return _decaleDateDebut(debutTrimestre, decalage);
		}

		/// <summary>
		/// Retourne la date du premier jour de la période de facturation du trimestre donné.
		/// </summary>
		public static UbiDate CalculeDateDebutTrimestreAnneePaiePourEtats(IPaieMainManager mainManager, int trimestre)
		{
			int anneePaie = _getAnneePaie(mainManager);
			bool decalage = DecalagePaie(mainManager);
			return _calculeDateDebutTrimestrePourEtats(anneePaie, trimestre, decalage);
		}

		private static UbiDate _calculeDateFinTrimestre(int annee, int trimestre, bool decalage)
		{
			UbiDate finTrimestre = CalculeDateFinTrimestre(annee, trimestre);
			return _decaleDateFin(finTrimestre, decalage);
		}

		/// <summary>
		/// Retourne la date du dernier jour de la période de facturation du trimestre donné.
		/// </summary>
		public static UbiDate CalculeDateFinTrimestreAnneePaiePourEtats(IPaieMainManager mainManager, int trimestre)
		{
			int anneePaie = _getAnneePaie(mainManager);
			bool decalage = DecalagePaie(mainManager);
			return _calculeDateFinTrimestre(anneePaie, trimestre, decalage);
		}

		/// <summary>
		/// Retourne la date du premier jour de la période de facturation.
		/// </summary>
		public static UbiDate CalculeDateDebutAnneePaiePourEtats(IPaieMainManager mainManager)
		{
			int annee = _getAnneePaie(mainManager);
			// A December payroll with the offset opens the next exercise, so the year moves
			// forward before the exercise start is computed.
			if (DecalagePaie(mainManager))
			{
				// Si on a le décalage de paie pendant le trimestre de fin d'année
				if (_getMoisPaie(mainManager) == 12)
				{
					annee++;
				}
			}
			return CalculeDateDebutAnneePaiePourEtats(mainManager, annee);
		}

		public static UbiDate CalculeDateDebutAnneePaiePourEtats(IPaieMainManager mainManager, int exercice)
		{
			if (DecalagePaie(mainManager))
			{
				// The offset exercise N starts on 1 December of N-1.
				return CalculeDateDebutMois(exercice - 1, 12);
			}

			return CalculeDateDebutMois(exercice, 01);
		}

		/// <summary>
		/// Retourne la date du dernier jour de la période de facturation.
		/// </summary>
		public static UbiDate CalculeDateFinAnneePaiePourEtats(IPaieMainManager mainManager)
		{
			int annee = _getAnneePaie(mainManager);
			// Same year shift as for the start date, so that start and end describe the same
			// exercise.
			if (DecalagePaie(mainManager))
			{
				// Si on a le décalage de paie pendant le trimestre de fin d'année
				if (_getMoisPaie(mainManager) == 12)
				{
					annee++;
				}
			}
			return CalculeDateFinAnneePaiePourEtats(mainManager, annee);
		}

		public static UbiDate CalculeDateFinAnneePaiePourEtats(IPaieMainManager mainManager, int exercice)
		{
			if (DecalagePaie(mainManager))
			{
				// The offset exercise N ends on 30 November of N.
				return CalculeDateFinMois(exercice, 11);
			}

			return CalculeDateFinMois(exercice, 12);
		}

		private static int _getAnneePaie(IPaieMainManager mainManager)
		{
			return mainManager.DossierManager.Societe.AnneePaie;
		}

		private static int _getMoisPaie(IPaieMainManager mainManager)
		{
			// A month value outside 1 to 12 is treated as January, so the date helpers below
			// always get a valid month.
			int mois = (short)mainManager.DossierManager.Societe.MoisPaie;
			if (mois < 1 || mois > 12)
			{
				mois = 1;
			}
			return mois;
		}

		/// <summary>
		/// Retourne la date du premier jour du mois de la période de paie.
		/// </summary>
		public static UbiDate DebutMoisPaie(this IPaieMainManager mainManager)
		{
			int annee = _getAnneePaie(mainManager);
			int mois = _getMoisPaie(mainManager);
			return CalculeDateDebutMois(annee, mois);
		}

		/// <summary>
		/// Retourne la date du dernier jour du mois de la période de paie.
		/// </summary>
		public static UbiDate FinMoisPaie(this IPaieMainManager mainManager)
		{
			int annee = _getAnneePaie(mainManager);
			int mois = _getMoisPaie(mainManager);
			return CalculeDateFinMois(annee, mois);
		}

		/// <summary>
		/// Retourne si une date se trouve dans la période de paie courante.
		/// </summary>
		public static bool EstDansPeriodePaie(IPaieMainManager mainManager, UbiDate date)
		{
			// A null date is never inside the period.
			return date != null && date >= DebutMoisPaie(mainManager) && date <= FinMoisPaie(mainManager);
		}

		/// <summary>
		/// Retourne la date du 1er janvier de l'année de paie.
		/// </summary>
		public static UbiDate DebutAnneePaie(IPaieMainManager mainManager, int year)
		{
			return CalculeDateDebutMois(year, 1);
		}

		/// <summary>
		/// Retourne la date du 1er janvier de l'année de paie.
		/// </summary>
		public static UbiDate DebutAnneePaie(IPaieMainManager mainManager)
		{
			return DebutAnneePaie(mainManager, _getAnneePaie(mainManager));
		}

		/// <summary>
		/// Renvoi la date d'initialisation à partir du mois initialisation.
		/// </summary>
		/// <param name="parametres">Parametres.</param>
		/// <param name="dateReference">Date de référence pour connaitre l'année.</param>
		/// <param name="moisInitialisation">Mois initialisation.</param>
		/// <param name="dateMin">Date minimale de sortie. Si nulle, pas de date minimale.</param>
		public static UbiDate DateInitialisation(IParametres parametres, UbiDate dateReference, MoisEnum moisInitialisation, UbiDate dateMin)
		{
			// The year comes from the reference date. The month is resolved below.
			int annee = dateReference.Year;
			int mois = -1;

			switch (moisInitialisation)
			{
				case MoisEnum.Decembre:
				case MoisEnum.Novembre:
				case MoisEnum.Octobre:
				case MoisEnum.Septembre:
				case MoisEnum.Aout:
				case MoisEnum.Juillet:
				case MoisEnum.Juin:
				case MoisEnum.Mai:
				case MoisEnum.Avril:
				case MoisEnum.Mars:
				case MoisEnum.Fevrier:
				case MoisEnum.Janvier:
					// The enum value is used as the month number 1 to 12.
					mois = (short)moisInitialisation;
					break;
				case MoisEnum.Conges:
					// The leave month comes from the settings.
					mois = (short)parametres.MoisConges;
					break;
			}

			UbiDate dateInit;
			// Any other enum value leaves the month at -1 and gives the minimum date, so only
			// dateMin, if given, limits the result.
			if (mois < 0)
			{
				dateInit = new UbiDate(System.DateTime.MinValue);
			}
			else
			{
				// A month later than the reference month belongs to the previous year. For
				// example, a reference in March 2024 with September gives 1 September 2023.
				if (mois <= dateReference.Month)
				{
					dateInit = CalculeDateDebutMois(annee, mois);
				}
				else
				{
					dateInit = CalculeDateDebutMois(annee - 1, mois);
				}
			}

			// The result is never earlier than dateMin when dateMin is given.
			if (dateMin != null && dateInit < dateMin)
			{
				return dateMin;
			}

			return dateInit;
		}

		/// <summary>
		/// Renvoi la date d'initialisation à partir du mois initialisation.
		/// </summary>
		/// <param name="parametres">Parametres.</param>
		/// <param name="moisInitialisation">Mois initialisation.</param>
		/// <param name="dateMin">Date minimale de sortie. Si nulle, pas de date minimale.</param>
		public static UbiDate DateInitialisationAnneePaie(IParametres parametres, MoisEnum moisInitialisation, UbiDate dateMin)
		{
			// The reference is the first day of the current payroll month.
			UbiDate dateRef = DebutMoisPaie(parametres.MainManager);
			return DateInitialisation(parametres, dateRef, moisInitialisation, dateMin);
		}
		#endregion

		#region Formatage
		/// <summary>
		/// Retourne le libellé du mois sous la forme Janvier, etc.
		/// </summary>
		public static string LibelleMois(UbiDate date)
		{
			if (date != null)
			{
				return LibelleMois(date.ToDateTime());
			}
			return string.Empty;
		}

		/// <summary>
		/// Retourne le libellé du mois et de l'année sous la forme Janvier 2011, etc.
		/// </summary>
		public static string LibelleMoisAnnee(UbiDate date)
		{
			if (date != null)
			{
				return LibelleMoisAnnee(date.ToDateTime());
			}
			return string.Empty;
		}

		public static string LibelleCourtMoisAnnee(UbiDate date)
		{
			if (date != null)
			{
				return LibelleCourtMoisAnnee(date.ToDateTime());
			}
			return string.Empty;
		}

		public static string LibelleCourtMois(UbiDate date)
		{
			if (date != null)
			{
				return LibelleCourtMois(date.ToDateTime());
			}
			return string.Empty;
		}

		public static string DateCourte(UbiDate date)
		{
			return date != null ? DateCourte(date.ToDateTime()) : string.Empty;
		}

		public static string LibelleVersion(IMiseAJourPlanPaie miseAJour)
		{
			// With no date, only the label is shown.
			return miseAJour.Date != null ? miseAJour.Date.Format("dd/MM/yyyy") + " - " + miseAJour.Libelle : miseAJour.Libelle;
		}
		#endregion

		#region Divers
		/// <summary>
		/// Retourne la valeur formattée en fonction de l'arrondi à appliquer
		/// </summary>
		public static decimal ArrondiDecimales(IPaieMainManager mainManager, TypeScaleEnum scale, decimal valeur)
		{
			switch (scale)
			{
				case TypeScaleEnum.Entier:
					// Each scale reads its number of decimals from the company settings.
					return ArrondiDecimales(valeur, 0);
				case TypeScaleEnum.Base:
					return ArrondiDecimales(valeur, mainManager.DossierManager.Societe.DecimalesBase);
				case TypeScaleEnum.Taux:
					return ArrondiDecimales(valeur, mainManager.DossierManager.Societe.DecimalesTaux);
				case TypeScaleEnum.Montant:
					return ArrondiDecimales(valeur, mainManager.DossierManager.Societe.DecimalesMontant);
				case TypeScaleEnum.Decimal:
					return ArrondiDecimales(valeur, mainManager.DossierManager.Societe.DecimalesVariable);
				default:
					// An unknown scale returns the value unrounded.
					return valeur;
			}
		}

		public static void DeleteUbiList<T>(UbiList<T> list)
		{
			// A null list is ignored.
			if (list == null) return;

			// The loop runs backwards so that items removed from the list by Delete do not cause
			// later items to be skipped. Every item must implement IPaieTransactable, or the cast
			// throws.
			for (int i = list.Count - 1; i >= 0; i--)
			{
				((IPaieTransactable)list[i]).Delete();
			}
		}

		public static void CleanDSGlobalTempFolderPath()
		{
			//clean GlobalTempFolderPath
			if (string.IsNullOrEmpty(DSGlobalTempFolderPath) == false && Directory.Exists(DSGlobalTempFolderPath))
				Directory.Delete(DSGlobalTempFolderPath, true);
		}

		public static void InitDSGlobalTempFolderPath(string pathAndName)
		{
			DSGlobalTempFolderPath = pathAndName;
			// Any existing folder at this path is deleted with all its content first, so the temp
			// folder always starts empty.
			CleanDSGlobalTempFolderPath();
			Directory.CreateDirectory(DSGlobalTempFolderPath);
		}

		public static string GetUserSettingsFolder()
		{
			// Order of precedence is the Azure registry path, then the full configured path, then
			// a configured folder under ApplicationData, then the default folder under
			// ApplicationData.
			if (SctConfiguration.GetBooleanValue("Application.OnAzure", false))
			{
				string userDataPath = ReadValueFromRegistry<string>(Registry.CurrentUser, @"SOFTWARE\Sage\CBase", "userDataPath");
				return Path.Combine(userDataPath, "Sage\\DeclarationsSociales");
			}

			var dataFolderFullPath = SctConfiguration.GetStringValue("Application.DataFolder.FullPath", null);
			if (!string.IsNullOrEmpty(dataFolderFullPath))
			{
				return new DirectoryInfo(dataFolderFullPath).FullName;
			}

			var dataFolder = SctConfiguration.GetStringValue("Application.DataFolder", null); ;
			if (!string.IsNullOrEmpty(dataFolder))
			{
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), dataFolder);
			}

			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Sage", "DeclarationsSociales");
		}

		/// <summary>
		/// Returns default(T) when the key or value is missing, or when reading or casting fails.
		/// Failures are logged and never thrown.
		/// </summary>
		private static T ReadValueFromRegistry<T>(RegistryKey registryKey, string subKey, string valueName)
		{
			try
			{
				RegistryKey keyPath;
				keyPath = registryKey.OpenSubKey(subKey);
				object propertyObject;
				if (keyPath != null)
				{
					propertyObject = keyPath.GetValue(valueName);
					if (propertyObject != null)
					{
						return (T)propertyObject;
					}
				}
				UbiLog.Debug("Impossible de lire la cle de registre : " + subKey + "\\" + valueName);
				return default(T);

			}
			catch (Exception exc)
			{
				UbiLog.Error("AZURE", "Impossible de lire la cle de registre : " + subKey + "\\" + valueName);
				UbiLog.Error("AZURE", exc.Message);
				return default(T);
			}
		}

		/// <summary>
		/// Classe static qui contient les outils pour le paramétrage de l'affichage de la progression d'un traitement asynchrone
		/// </summary>
		public static class AffichageProgression
		{
			/// <summary>
			/// Value of the asyncProgress byte the server calls receive: 1 when the call reports its progress.
			/// </summary>
			public enum AsyncProgressEnum : byte { AvecProgression = 1 }

			#region Méthodes internes
			public static void Traitement_DemarreProgression(bool isAsyncCall)
			{
				if (isAsyncCall)
				{
					UbiProgressThread.StartWorkings();
				}
			}

			/// <summary>
			/// The result is published before the status, so that the result is already there when
			/// the status becomes final.
			/// </summary>
			private static void _setJobStatusAndResult(UbiProgressThreadStatus.JobStatusEnum status, object result)
			{
				UbiProgressThread.UpdateProgressStatus(result);
				UbiProgressThread.UpdateProgressStatus(status);
			}

			/// <summary>
			/// Only a job that is Working or has a pending cancellation is finalised. Any other
			/// status, such as Error, is left as it is.
			/// </summary>
			public static void Traitement_Finalise(bool isAsyncCall, object result)
			{
				if (isAsyncCall)
				{
					var currentProgressThreadStatus = UbiProgressThread.GetProgressStatus();
					if (currentProgressThreadStatus.JobStatus == UbiProgressThreadStatus.JobStatusEnum.CancelationRequested)
					{
						_setJobStatusAndResult(UbiProgressThreadStatus.JobStatusEnum.Cancelled, result);
					}
					else if (currentProgressThreadStatus.JobStatus == UbiProgressThreadStatus.JobStatusEnum.Working)
					{
						_setJobStatusAndResult(UbiProgressThreadStatus.JobStatusEnum.Completed, result);
					}
				}
			}

			/// <summary>
			/// In async mode, the exception is logged and passed on as the job result. In sync
			/// mode, it goes back to the caller.
			/// </summary>
			public static void Traitement_Exception(bool isAsyncCall, string traitement, Exception e)
			{
				if (isAsyncCall)
				{
					UbiLog.Exception(new UbiException(e, traitement));
					_setJobStatusAndResult(UbiProgressThreadStatus.JobStatusEnum.Error, e);
				}
				else
				{
					//Pour déclencher l'affichage de la trace dans l'AXE : (cf bug AXE grise erreur dans ScriptRefresher)
					throw e;
				}
			}

			private static void _setInfosAvancement(string avancement, int pourcentage)
			{
				// Reconversion de l'avancement a 100% vers 99%
				// Problème du P2P qui cherche l'état de traitement avant que les opérations suivantes soient terminées
				if (pourcentage == 100)
				{
					pourcentage = 99;
				}

				UbiProgressThread.UpdateProgressStatus(pourcentage, avancement);
			}

			public static void Progression_SetAvancementInfini(byte asyncProgress, bool activeInfini)
			{
				// Progress is only reported when asyncProgress equals 1. Any other value does
				// nothing.
				if (asyncProgress == 1)
				{
					if (activeInfini)
					{
						UbiProgressThread.UpdateProgressStatus(-1d);
					}
					else
					{
						UbiProgressThread.UpdateProgressStatus(-2d);
					}
				}
			}

			public static void Progression_SetInfosAvancement(byte asyncProgress, string avancement, int pourcentage)
			{
				if (asyncProgress == 1)
				{
					_setInfosAvancement(avancement, pourcentage);
				}
			}

			public static bool Progression_SetInfosAvancementAndStop(byte asyncProgress, string avancement, int pourcentage)
			{
				if (asyncProgress == 1)
				{
					_setInfosAvancement(avancement, pourcentage);
					// Returns true when a cancellation has been requested, so the caller can stop
					// its loop.
					return (UbiProgressThread.GetProgressStatus().JobStatus == UbiProgressThreadStatus.JobStatusEnum.CancelationRequested);
				}

				return false;
			}

			/// <summary>
			/// ATTENTION, en mode asynchrone, il faut peut-être attendre qu'il y ait plus de 1 seconde entre deux appels
			/// </summary>
			/// <param name="avancement"></param>
			public static void Progression_SetLabelAvancement(byte asyncProgress, string avancement)
			{
				if (asyncProgress == 1)
				{
					UbiProgressThread.UpdateProgressStatus(avancement);
				}
			}

			public static bool Progression_GetCancelled(byte asyncProgress)
			{
				if (asyncProgress != 1)
					return false;

				return UbiProgressThread.GetProgressStatus().JobStatus == UbiProgressThreadStatus.JobStatusEnum.CancelationRequested;
			}
			#endregion

			/// <summary>
			/// Classe static qui contient les outils d'encodage et de décodage des différents objets faisant transiter des données de résultat de traitements (en mode asynchrone par exemple)
			/// </summary>
			[Serializable]
			public class ResultatAsync : IDisposable
			{
				#region Propriétés
				public UbiErrorContainer ErrorContainer { get; private set; }
				private object _resultat1;
				private object _resultat2;
				private object _resultat3;
				#endregion

				#region Constructeur
				private ResultatAsync()
				{ }

				private ResultatAsync(UbiErrorContainer errorContainer, object resultat1, object resultat2, object resultat3)
				{
					ErrorContainer = errorContainer;
					_resultat1 = resultat1;
					_resultat2 = resultat2;
					_resultat3 = resultat3;
				}

				private ResultatAsync(UbiErrorContainer errorContainer, object resultat1, object resultat2)
					: this(errorContainer, resultat1, resultat2, null)
				{ }

				private ResultatAsync(UbiErrorContainer errorContainer, object resultat1)
					: this(errorContainer, resultat1, null)
				{ }

				public ResultatAsync(UbiErrorContainer errorContainer)
					: this(errorContainer, null)
				{ }
				#endregion

				#region Chargement de CICE
				public static ResultatAsync ChargerCICE_SetResult(UbiErrorContainer errorContainer, RapportCICE rapport)
				{
					return new ResultatAsync(errorContainer, rapport);
				}

				public static void ChargerCICE_GetResult(ResultatAsync resultat, out UbiErrorContainer errorContainer, out RapportCICE rapport)
				{
					errorContainer = resultat.ErrorContainer;
					rapport = resultat._resultat1 as RapportCICE;
				}
				#endregion

				#region Chargement de DADSU
				public static ResultatAsync ChargerDADSU_SetResult(UbiErrorContainer errorContainer, DADSUPaieManager dadsuPaieManager)
				{
					return new ResultatAsync(errorContainer, dadsuPaieManager);
				}

				public static void ChargerDADSU_GetResult(ResultatAsync resultat, out UbiErrorContainer errorContainer, out DADSUPaieManager dadsuPaieManager)
				{
					errorContainer = resultat.ErrorContainer;
					dadsuPaieManager = resultat._resultat1 as DADSUPaieManager;
				}
				#endregion

				#region Enregistrement d'un Guid
				public static ResultatAsync AvecGuid_SetResult(UbiErrorContainer errorContainer, Guid idDADSU)
				{
					return new ResultatAsync(errorContainer, idDADSU);
				}

				public static void AvecGuid_GetResult(ResultatAsync resultat, out UbiErrorContainer errorContainer, out Guid idDADSU)
				{
					errorContainer = resultat.ErrorContainer;
					// A missing value gives Guid.Empty.
					idDADSU = resultat._resultat1 != null ? (Guid)resultat._resultat1 : Guid.Empty;
				}

				public static ResultatAsync AvecNullableGuid_SetResult(UbiErrorContainer errorContainer, Guid? idDADSU)
				{
					return new ResultatAsync(errorContainer, idDADSU);
				}

				public static void AvecNullableGuid_GetResult(ResultatAsync resultat, out UbiErrorContainer errorContainer, out Guid? idDADSU)
				{
					errorContainer = resultat.ErrorContainer;
					idDADSU = resultat._resultat1 as Guid?;
				}
				#endregion

				#region Remplacer DADSU Client
				public static ResultatAsync RemplacerDADSUClient_SetResult(UbiErrorContainer errorContainer, int nb)
				{
					return new ResultatAsync(errorContainer, nb);
				}

				public static void RemplacerDADSUClient_GetResult(ResultatAsync resultat, out UbiErrorContainer errorContainer, out int nb)
				{
					errorContainer = resultat.ErrorContainer;
					// This unboxes with no null check, so the slot must have been filled by
					// RemplacerDADSUClient_SetResult.
					nb = (int)resultat._resultat1;
				}
				#endregion

				#region Contrôler DADSU Client
				public static ResultatAsync ControlerDADSUClient_SetResult(UbiErrorContainer errorContainer, AlteTra.CalculsDADSU.Donnees.ListeRubriquesBases liste, int nbErreurs, int nbAvertissements)
				{
					return new ResultatAsync(errorContainer, liste, nbErreurs, nbAvertissements);
				}

				public static void ControlerDADSUClient_GetResult(ResultatAsync resultat, out UbiErrorContainer errorContainer, out AlteTra.CalculsDADSU.Donnees.ListeRubriquesBases liste, out int nbErreurs, out int nbAvertissements)
				{
					errorContainer = resultat.ErrorContainer;
					liste = resultat._resultat1 as AlteTra.CalculsDADSU.Donnees.ListeRubriquesBases;
					// Missing counts read as 0.
					nbErreurs = resultat._resultat2 != null ? (int)resultat._resultat2 : 0;
					nbAvertissements = resultat._resultat3 != null ? (int)resultat._resultat3 : 0;
				}
				#endregion

				#region Creer DSN
				public static ResultatAsync CreerDSNs_SetResult(UbiErrorContainer errorContainer, List<Guid> newGuids)
				{
					return new ResultatAsync(errorContainer, newGuids);
				}

				public static void CreerDSNs_GetResult(ResultatAsync resultat, out UbiErrorContainer errorContainer, out List<Guid> newGuids)
				{
					errorContainer = resultat.ErrorContainer;
					newGuids = resultat._resultat1 as List<Guid>;
				}
				#endregion

				#region Charger DSN
				public static ResultatAsync ChargerDSN_SetResult(UbiErrorContainer errorContainer, DSNPaieManager dsnPaieManager)
				{
					return new ResultatAsync(errorContainer, dsnPaieManager);
				}

				public static void ChargerDSN_GetResult(ResultatAsync resultat, out UbiErrorContainer errorContainer, out DSNPaieManager dsnPaieManager)
				{
					errorContainer = resultat.ErrorContainer;
					dsnPaieManager = resultat._resultat1 as DSNPaieManager;
				}
				#endregion

				#region Remplacer DSN Client
				public static ResultatAsync RemplacerDSNClient_SetResult(UbiErrorContainer errorContainer, int nb)
				{
					return new ResultatAsync(errorContainer, nb);
				}

				public static void RemplacerDSNClient_GetResult(ResultatAsync resultat, out UbiErrorContainer errorContainer, out int nb)
				{
					errorContainer = resultat.ErrorContainer;
					nb = (int)resultat._resultat1;
				}
				#endregion

				#region Contrôler DSN Client

				/// <summary>
				/// Encodage d'un résultat de contrôle de tableau indicateurs DSN
				/// result correspond au rapport HTML, ou bien une exception (le cas échéant)
				/// </summary>
				public static ResultatAsync ControlerDSN_SetResult(UbiErrorContainer errorContainer, string result)
				{
					return new ResultatAsync(errorContainer, result);
				}

				/// <summary>
				/// Decodage du résultat de contrôle de tableau indicateurs DSN 
				/// </summary>
				public static void EControlerDSNClient_GetResult(ResultatAsync resultat, out UbiErrorContainer errorContainer, out string rapport)
				{
					errorContainer = resultat.ErrorContainer;
					rapport = (string)resultat._resultat1;
				}
				#endregion

				#region Controle DSN

				/// <summary>
				/// Encodage d'un résultat de contrôle DSN
				/// result correspond au rapport HTML, ou bien une exception (le cas échéant)
				/// </summary>
				public static ResultatAsync EControlerDSN_SetResult(UbiErrorContainer errorContainer, string result)
				{
					return new ResultatAsync(errorContainer, result);
				}
				#endregion

				#region Chargement de la DTS MSA
				public static ResultatAsync ChargerMSA_SetResult(UbiErrorContainer errorContainer, DeclarationDtsMsa declarationDtsMsa)
				{
					return new ResultatAsync(errorContainer, declarationDtsMsa);
				}

				public static void ChargerMSA_GetResult(ResultatAsync resultat, out UbiErrorContainer errorContainer, out DeclarationDtsMsa declarationDtsMsa)
				{
					errorContainer = resultat.ErrorContainer;
					declarationDtsMsa = resultat._resultat1 as DeclarationDtsMsa;
				}
				#endregion

				#region GetInfosCalculValeurEtablissement
				public static ResultatAsync GetInfosCalculValeurEtablissement_SetResultat(UbiErrorContainer errorContainer, decimal valeur, ListeElementsCalculDonnee listeElementsCalculesRubriques, ListeElementsCalculDonnee listeElementsCalculesVariables)
				{
					return new ResultatAsync(errorContainer, valeur, listeElementsCalculesRubriques, listeElementsCalculesVariables);
				}

				public static void GetInfosCalculValeurEtablissement_GetResultat(ResultatAsync resultat, out UbiErrorContainer errorContainer, out decimal valeur, out ListeElementsCalculDonnee listeElementsCalculesRubriques, out ListeElementsCalculDonnee listeElementsCalculesVariables)
				{
					errorContainer = resultat.ErrorContainer;
					// A missing value reads as zero and missing lists as new empty lists.
					valeur = resultat._resultat1 != null ? (decimal)resultat._resultat1 : Decimal.Zero;
					listeElementsCalculesRubriques = resultat._resultat2 != null ? resultat._resultat2 as ListeElementsCalculDonnee : new ListeElementsCalculDonnee();
					listeElementsCalculesVariables = resultat._resultat3 != null ? resultat._resultat3 as ListeElementsCalculDonnee : new ListeElementsCalculDonnee();
				}
				#endregion

				#region Si cet objet est utilisé pour importer un stream
				public static ResultatAsync ImportStream_SetResultat(UbiErrorContainer errorContainer, string rapport)
				{
					return new ResultatAsync(errorContainer, rapport);
				}

				public static void ImportStream_GetResultat(ResultatAsync resultat, out UbiErrorContainer errorContainer, out string rapport)
				{
					errorContainer = resultat.ErrorContainer;
					rapport = resultat._resultat1 as string;
				}
				#endregion

				#region Si cet objet est utilisé pour importer un fichier
				public static ResultatAsync ImportFile_SetResultat(UbiErrorContainer errorContainer, string rapport, bool traitementOK)
				{
					return new ResultatAsync(errorContainer, rapport, traitementOK);
				}

				public static void ImportFile_GetResultat(ResultatAsync resultat, out UbiErrorContainer errorContainer, out string rapport, out bool parFichierOK)
				{
					errorContainer = resultat.ErrorContainer;
					rapport = resultat._resultat1 as string;
					// A missing flag reads as false.
					parFichierOK = resultat._resultat2 != null ? (bool)resultat._resultat2 : false;
				}
				#endregion


				public static ResultatAsync GetMainElementsCount_SetResultat(UbiErrorContainer errorContainer, Int32 nbElements)
				{
					return new ResultatAsync(errorContainer, nbElements);
				}

				public static void GetMainElementsCount_GetResultat(ResultatAsync resultat, out UbiErrorContainer errorContainer, out Int32 nbElements)
				{
					errorContainer = resultat.ErrorContainer;
					nbElements = (Int32)resultat._resultat1;
				}

				public static ResultatAsync CreationDossier_SetResultat(UbiErrorContainer errorContainer, Guid? idBaseSociete)
				{
					return new ResultatAsync(errorContainer, idBaseSociete);
				}

				public static void CreationDossier_GetResultat(ResultatAsync resultat, out UbiErrorContainer errorContainer, out Guid? idBaseSociete)
				{
					errorContainer = resultat.ErrorContainer;
					idBaseSociete = resultat._resultat1 as Guid?;
				}

				#region Divers
				/// <summary>
				/// Encodage d'un résultat qui ne comporte aucune valeur à transmettre (ResultatAsync.ErrorContainer sera forcément vide dans ce cas)
				/// </summary>
				public static ResultatAsync MakeEmpty()
				{
					// The container is new and empty, so no error is reported.
					return new ResultatAsync(new UbiErrorContainer());
				}
				#endregion

				/// <summary>
				/// Only the references are dropped. The objects they point to are not disposed.
				/// </summary>
				public void Dispose()
				{
					_resultat1 = null;
					_resultat2 = null;
					_resultat3 = null;
					ErrorContainer = null;
				}
			}

		}

		#region GenerateComboBalance
		public class ItemZoomGenerique
		{
			public string Code { get; set; }
			public string Libelle { get; set; }
		}
		#endregion

		#region String
		private static string LibelleCourtMoisAnnee(System.DateTime date)
		{
			// Month names are French whatever the culture, and are then title-cased. For example,
			// "janv. 11" becomes "Janv. 11".
			return CultureInfo.CurrentUICulture.TextInfo.ToTitleCase(date.ToString("MMM yy", new CultureInfo("fr-FR")));
		}

		private static string LibelleMois(System.DateTime date)
		{
			return CultureInfo.CurrentUICulture.TextInfo.ToTitleCase(date.ToString("MMMM", new CultureInfo("fr-FR")));
		}

		private static string LibelleCourtMois(System.DateTime date)
		{
			return CultureInfo.CurrentUICulture.TextInfo.ToTitleCase(date.ToString("MMM", new CultureInfo("fr-FR")));
		}

		#region Dates
		public static string LibelleMoisAnnee(DateTime? date)
		{
			return date.HasValue
						   ? LibelleMoisAnnee(date.Value)
						   : string.Empty;
		}

		public static string LibelleMoisAnnee(DateTime date)
		{
			// For example, January 2011 gives "Janvier 2011".
			return CultureInfo.CurrentUICulture.TextInfo.ToTitleCase(date.ToString("MMMM yyyy", new CultureInfo("fr-FR")));
		}

		/// <summary>
		/// Retourne le libelle du mois.
		/// </summary>
		/// <remarks>Utilise dans les overrides de ToString().</remarks>
		public static string LibelleCourtMois(int mois)
		{
			// The current year only serves to build a valid date. mois must be 1 to 12, or the
			// DateTime constructor throws.
			return LibelleCourtMois(new DateTime(DateTime.Now.Year, mois, 1));
		}

		public static string DateCourte(DateTime? date)
		{
			// With no value this returns null, while the UbiDate overload returns an empty string.
			return !date.HasValue ? null : date.Value.ToString("dd/MM/yyyy", new CultureInfo("fr-FR"));
		}

		public static DateTime GetDateValueFromConfig(string configurationKey, DateTime dateDefaut)
		{
			string value = SctConfiguration.GetStringValue(configurationKey, null);
			DateTime dateTimeValue;
			// The value is parsed with the current culture. A missing or unparsable value gives
			// dateDefaut.
			if (value != null && DateTime.TryParse(value, out dateTimeValue))
			{
				return dateTimeValue;
			}
			return dateDefaut;
		}
		#endregion

		/// <summary>
		/// Retourne la valeur arrondie à l'entier inférieur.
		/// </summary>
		public static decimal TronqueDecimales(decimal valeur)
		{
			// This is a floor, not a truncation toward zero. For example, -1.5 gives -2.
			return Math.Floor(valeur);
		}

		/// <summary>
		/// Arrondi suivant les règles de CBaSE "normales" pour la fenêtre TA et autres utilisations génériques.
		/// AwayFromZero est malheureusement assez étrange mais correspond au besoin.
		/// </summary>
		/// <param name="valeur">La valeur que l'on souhaite arrondir</param>
		/// <param name="scale">Le nombre de décimales à conserver pour l'arrondi</param>
		/// <returns>La valeur arrondi suivant les règles de CBaSE "normales"</returns>
		public static decimal ArrondiDecimales(decimal valeur, int scale)
		{
			// Midpoints go away from zero. For example, 2.345 to 2 places gives 2.35, where the
			// default to-even rounding would give 2.34, and -2.345 gives -2.35.
			return Math.Round(valeur, scale, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Arrondi suivant les règles de CBaSE "normales" pour la fenêtre TA et autres utilisations génériques.
		/// AwayFromZero est malheureusement assez étrange mais correspond au besoin.
		/// </summary>
		/// <param name="valeur">La valeur que l'on souhaite arrondir, peut-être null</param>
		/// <param name="scale">Le nombre de décimales à conserver pour l'arrondi</param>
		/// <returns>La valeur arrondi suivant les règles de CBaSE "normales" ou null</returns>
		public static decimal? ArrondiNullableDecimales(decimal? valeur, int scale)
		{
			if (!valeur.HasValue)
			{
				return null;
			}

			return Math.Round(valeur.Value, scale, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Méthode interne servant aux deux méthodes uniquement publiques MajusculesSansAccents et LibelleAccentue
		/// </summary>
		private static string _removeDiacritics(String stArg)
		{
			// FormD splits an accented letter into its base letter and a combining mark. Dropping
			// the marks keeps the base, so "é" becomes "e".
			string stFormD = stArg.ToString().Normalize(NormalizationForm.FormD);
			var sb = new StringBuilder();

			for (int ich = 0; ich < stFormD.Length; ich++)
			{
				UnicodeCategory uc = CharUnicodeInfo.GetUnicodeCategory(stFormD[ich]);
				if (uc != UnicodeCategory.NonSpacingMark)
				{
					sb.Append(stFormD[ich]);
				}
			}

			return sb.ToString();
		}

		/// <summary>
		/// Supprime les accents d'une chaine donnée en paramètre
		/// </summary>
		/// <param name="chaine">La chaine à traiter</param>
		/// <returns>La chaine normalisée sans accents</returns>
		public static string MajusculesSansAccents(this string chaine)
		{
			// For example, "élève" gives "ELEVE". InfosLogicielPaie uses this to store the brand
			// in the same form as MarqueCiel.
			return _removeDiacritics(chaine).ToUpperInvariant();
		}

		/// <summary>
		/// Formate une chaine a partir des paramètres donnés
		/// </summary>
		/// <param name="chaine">Sera ignorée si null</param>
		/// <param name="longueur">Retourne une chaine vide si inférieure à 0</param>
		/// <param name="alignement">Droite (espaces insérés après la chaine) ou Gauche (espaces insérés avant la chaine)</param>
		/// <returns></returns>
		public static string FormateChaine(string chaine, int longueur, FormatChaineAlignement alignement)
		{
			if (chaine == null)
			{
				if (alignement == FormatChaineAlignement.Droite)
					return String.Empty.PadRight(longueur, ' ');
				return String.Empty.PadLeft(longueur, ' ');
			}

			// Text longer than longueur is cut to its first longueur characters.
			if (chaine.Length > longueur)
				return chaine.Substring(0, longueur);
			if (alignement == FormatChaineAlignement.Droite)
				return chaine.PadRight(longueur, ' ');
			return chaine.PadLeft(longueur, ' ');
		}

		public enum FormatChaineAlignement
		{
			Droite,
			Gauche,
		}

		#endregion

		#region Montant en lettres
		/// <summary>
		/// Retourne le montant en lettres.
		/// </summary>
		/// <param name="chiffre">Chiffre.</param>
		public static string MontantEnLettre(decimal chiffre)
		{
			const int unMillion = 1000000;
			const int unMilliard = 1000000000;
			// The amount is cut to its integer part. Amounts beyond the int range make this cast
			// throw an OverflowException.
			int chiffreEntier = (int)chiffre;

			bool dizaineEnDix = false;
			bool onze = false;
			string montant = string.Empty;
			int i, c, d; //c: [0-9], d: [00-99], i: [000-999]

			// The number is read in groups of three digits: billions, then millions, then
			// thousands, then units.
			for (int div = unMilliard; div >= 1; div /= CST_EN_LETTRE_1EMILLE)
			{
				if (chiffreEntier / div != 0)
				{
					i = chiffreEntier / div;
					switch (i / CST_EN_LETTRE_100)
					{
						case 1:
							montant += "cent ";
							break;
						case 2:
							if (i % CST_EN_LETTRE_100 == 0)
							{
								montant += "deux cents ";
							}
							else
							{
								montant += "deux cent ";
							}
							break;
						case 3:
							if (i % CST_EN_LETTRE_100 == 0)
							{
								montant += "trois cents ";
							}
							else
							{
								montant += "trois cent ";
							}
							break;
						case 4:
							if (i % CST_EN_LETTRE_100 == 0)
							{
								montant += "quatre cents ";
							}
							else
							{
								montant += "quatre cent ";
							}
							break;
						case 5:
							if (i % CST_EN_LETTRE_100 == 0)
							{
								montant += "cinq cents ";
							}
							else
							{
								montant += "cinq cent ";
							}
							break;
						case 6:
							if (i % CST_EN_LETTRE_100 == 0)
							{
								montant += "six cents ";
							}
							else
							{
								montant += "six cent ";
							}
							break;
						case 7:
							if (i % CST_EN_LETTRE_100 == 0)
							{
								montant += "sept cents ";
							}
							else
							{
								montant += "sept cent ";
							}
							break;
						case 8:
							if (i % CST_EN_LETTRE_100 == 0)
							{
								montant += "huit cents ";
							}
							else
							{
								montant += "huit cent ";
							}
							break;
						case 9:
							if (i % CST_EN_LETTRE_100 == 0)
							{
								montant += "neuf cents ";
							}
							else
							{
								montant += "neuf cent ";
							}
							break;
					}

					// d is the tens digit of the group and c the units digit. dizaineEnDix marks tens
					// written with the teen words (10, 70, 90), and onze marks 70, so that 71
					// reads "soixante et onze".
					d = (i - (i / CST_EN_LETTRE_100) * CST_EN_LETTRE_100) / CST_EN_LETTRE_10;
					switch (d)
					{
						case 1:
							dizaineEnDix = true;
							break;
						case 2:
							montant += "vingt ";
							break;
						case 3:
							montant += "trente ";
							break;
						case 4:
							montant += "quarante ";
							break;
						case 5:
							montant += "cinquante ";
							break;
						case 6:
							montant += "soixante ";
							break;
						case 7:
							dizaineEnDix = true;
							onze = true;
							montant += "soixante ";
							break;
						case 8:
							montant += "quatre-vingt ";
							break;
						case 9:
							dizaineEnDix = true;
							montant += "quatre-vingt ";
							break;
					}

					c = i - (i / CST_EN_LETTRE_100) * CST_EN_LETTRE_100 - d * CST_EN_LETTRE_10;
					switch (c)
					{
						case 0:
							if (dizaineEnDix)
							{
								montant += "dix ";
							}
							break;
						case 1:
							if (onze)
							{
								montant += "et onze ";
							}
							else if (dizaineEnDix)
							{
								montant += "onze ";
							}
							else if (d != 1 && d != 0)
							{
								// "et un" is used after the tens 20 to 60. For example, 21 gives
								// "vingt et un".
								montant += "et un ";
							}
							else
							{
								montant += "un ";
							}
							break;
						case 2:
							if (dizaineEnDix)
							{
								montant += "douze ";
							}
							else
							{
								montant += "deux ";
							}
							break;
						case 3:
							if (dizaineEnDix)
							{
								montant += "treize ";
							}
							else
							{
								montant += "trois ";
							}
							break;
						case 4:
							if (dizaineEnDix)
							{
								montant += "quatorze ";
							}
							else
							{
								montant += "quatre ";
							}
							break;
						case 5:
							if (dizaineEnDix)
							{
								montant += "quinze ";
							}
							else
							{
								montant += "cinq ";
							}
							break;
						case 6:
							if (dizaineEnDix)
							{
								montant += "seize ";
							}
							else
							{
								montant += "six ";
							}
							break;
						case 7:
							if (dizaineEnDix)
							{
								montant += "dix-sept ";
							}
							else
							{
								montant += "sept ";
							}
							break;
						case 8:
							if (dizaineEnDix)
							{
								montant += "dix-huit ";
							}
							else
							{
								montant += "huit ";
							}
							break;
						case 9:
							if (dizaineEnDix)
							{
								montant += "dix-neuf ";
							}
							else
							{
								montant += "neuf ";
							}
							break;
					}

					switch (div)
					{
						case unMillion:
							if (chiffreEntier / div > 1)
							{
								montant += "millions ";
							}
							else
							{
								montant += "million ";
							}
							break;
						case CST_EN_LETTRE_1EMILLE:
							montant += "mille ";
							break;
						case unMilliard:
							if (chiffreEntier / div > 1)
							{
								montant += "milliards ";
							}
							else
							{
								montant += "milliard ";
							}
							break;
					}
				}

				// The group just written is removed. dizaineEnDix and onze are reset so they do not carry
				// into the next group.
				chiffreEntier -= (chiffreEntier / div) * div;
				dizaineEnDix = false;
				onze = false;
			}

			if (montant.Length == 0)
			{
				montant += CST_EN_LETTRE_ZERO_LIBELLE;
			}

			// These are the cents: the first two decimals, with any further digits dropped. For
			// example, 12.345 gives 34.
			decimal centaine = chiffre * CST_EN_LETTRE_100 % CST_EN_LETTRE_100;

			c = (int)centaine / CST_EN_LETTRE_10;
			d = (int)centaine - c * CST_EN_LETTRE_10;

			string centimes = string.Empty;

			switch (c)
			{
				case 1:
					dizaineEnDix = true;
					break;
				case 2:
					centimes += "vingt ";
					break;
				case 3:
					centimes += "trente ";
					break;
				case 4:
					centimes += "quarante ";
					break;
				case 5:
					centimes += "cinquante ";
					break;
				case 6:
					centimes += "soixante ";
					break;
				case 7:
					dizaineEnDix = true;
					onze = true;
					centimes += "soixante ";
					break;
				case 8:
					centimes += "quatre-vingt ";
					break;
				case 9:
					dizaineEnDix = true;
					centimes += "quatre-vingt ";
					break;
			}

			switch (d)
			{
				case 0:
					if (dizaineEnDix)
					{
						centimes += "dix ";
					}
					break;
				case 1:
					if (onze)
					{
						centimes += "et onze ";
					}
					else if (dizaineEnDix)
					{
						centimes += "onze ";
					}
					else if (c != 1 && c != 0)
					{
						centimes += "et un ";
					}
					else
					{
						centimes += "un ";
					}
					break;
				case 2:
					if (dizaineEnDix)
					{
						centimes += "douze ";
					}
					else
					{
						centimes += "deux ";
					}
					break;
				case 3:
					if (dizaineEnDix)
					{
						centimes += "treize ";
					}
					else
					{
						centimes += "trois ";
					}
					break;
				case 4:
					if (dizaineEnDix)
					{
						centimes += "quatorze ";
					}
					else
					{
						centimes += "quatre ";
					}
					break;
				case 5:
					if (dizaineEnDix)
					{
						centimes += "quinze ";
					}
					else
					{
						centimes += "cinq ";
					}
					break;
				case 6:
					if (dizaineEnDix)
					{
						centimes += "seize ";
					}
					else
					{
						centimes += "six ";
					}
					break;
				case 7:
					if (dizaineEnDix)
					{
						centimes += "dix-sept ";
					}
					else
					{
						centimes += "sept ";
					}
					break;
				case 8:
					if (dizaineEnDix)
					{
						centimes += "dix-huit ";
					}
					else
					{
						centimes += "huit ";
					}
					break;
				case 9:
					if (dizaineEnDix)
					{
						centimes += "dix-neuf ";
					}
					else
					{
						centimes += "neuf ";
					}
					break;
			}

			// "un mille" loses its first three characters, so 1000 reads "mille euros".
			if (montant.StartsWith("un mille"))
			{
				montant = montant.Remove(0, CST_EN_LETTRE_3);
			}

			if (centimes.Equals(""))
			{
				return montant + CST_EN_LETTRE_EUROS;
			}

			// Exactly one cent takes the singular. For example, 21.01 gives "vingt et un euros et
			// un centime".
			if (c.Equals(CST_EN_LETTRE_ZERO) && d.Equals(CST_EN_LETTRE_UN))
			{
				return montant + CST_EN_LETTRE_EUROS + " et " + centimes + "centime";
			}

			return montant + CST_EN_LETTRE_EUROS + " et " + centimes + "centimes";
		}

		private const int CST_EN_LETTRE_3 = 3;
		private const int CST_EN_LETTRE_10 = 10;
		private const int CST_EN_LETTRE_100 = 100;
		private const int CST_EN_LETTRE_1EMILLE = 1000;
		private const int CST_EN_LETTRE_ZERO = 0;
		private const int CST_EN_LETTRE_UN = 1;
		private const string CST_EN_LETTRE_ZERO_LIBELLE = "zéro";
		private const string CST_EN_LETTRE_EUROS = "euros";
		#endregion

		#region Divers

		/// <summary>
		/// Assemble les chaines *sans* le séparateur en fin de chaine, contrairement à la méthode String.Join qui elle, le met.
		/// </summary>
		public static string UnSplit(string[] liste, char separateur)
		{
			// An empty array gives null. Null entries count as empty, so {"a", null, "b"} with ';'
			// gives "a;;b".
			string chaine = null;
			for (int i = 0; i < liste.Length; i++)
			{
				string ligne = liste[i] ?? "";

				if (i == 0)
				{
					chaine = ligne;
				}
				else
				{
					chaine = chaine + separateur + ligne;
				}
			}

			return chaine;
		}

		/// <summary>
		/// Hack en attendant mieux...
		/// Retourne le nombre de lignes du texte.
		/// </summary>
		/// <param name="texte">Le texte à traiter.</param>
		public static int NbLignes(string texte)
		{
			int nbLignes = 0;
			int index = 0;

			if (!string.IsNullOrEmpty(texte))
			{
				while (true)
				{
					// This counts the occurrences of Environment.NewLine. For example, "a\r\nb"
					// gives 1.
					index = texte.IndexOf(Environment.NewLine, index);
					//Si on n'en trouve plus on quitte.
					if (index < 0)
					{
						break;
					}
					nbLignes++;
					index++;
				}
			}

			return nbLignes;
		}

		/// <summary>
		/// Retourne true si le SIRET rempli est valide (ici : si contient(14))
		/// Tester "Siret" peut faire croire à une verification de la clé.
		/// </summary>
		public static bool IsSiretLengthValid(string siret)
		{
			// Only the length is checked, not the key digits.
			return siret != null && siret.Length == 14;
		}

		/// <summary>
		/// Retourne true si le SIREN rempli est valide (ici : si contient(9))
		/// </summary>
		public static bool IsSirenLengthValid(string siren)
		{
			return siren != null && siren.Length == 9;
		}

		public static bool IsNicLengthValid(string nic)
		{
			return nic != null && nic.Length == 5;
		}

		/// <summary>
		/// Retourne la partie SIREN du SIRET passé en paramètre si trouvé
		/// </summary>
		/// <param name="siret"></param>
		/// <returns></returns>
		public static string GetSirenFromSiret(string siret)
		{
			// Dans la mesure du possible, on préfère valider la taille du Siret plutôt que de se passer un truc quelconque de 14 caractères.
			// Donc étant donné qu'on à déjà eu le cas, on validera si ça fait au moins 9 (Siren = 9 caractères).
			if (siret != null && siret.Length >= 9)
			{
				return siret.Substring(0, 9);
			}

			return null;
		}

		/// <summary>
		/// Retourne un SIRET à partir du SIREN de 9 caractères et du SIRET de 14 caractères (ex : '356000000' et '35600000025100')
		/// En fait, il ne fait que remplacer dans le 2eme paramètre, les 9 premiers caractères par le 1er paramètre
		/// </summary>
		public static string GetSiretFromSiren(string siren, string siret)
		{
			if (string.IsNullOrEmpty(siren))
			{
				return siret;
			}

			// A SIRET that is not 14 characters has no NIC, so the result is the SIREN alone.
			return string.Format("{0:d9}{1}", siren, GetNicFromSiret(siret));
		}

		/// <summary>
		/// Retourne la partie NIC du SIRET passé en paramètre si trouvé
		/// </summary>
		/// <param name="siret"></param>
		/// <returns></returns>
		public static string GetNicFromSiret(string siret)
		{
			// Exactly 14 characters are required. The NIC is the last 5.
			if (siret != null && siret.Length == 14)
			{
				return siret.Substring(9, 5);
			}

			return null;
		}

		/// <summary>
		/// Retourne un SIRET à partir du NIC de 5 caractères et du SIRET de 14 caractères (ex : '96800' et '35600000025100')
		/// En fait, il ne fait que remplacer dans le 2eme paramètre, les 5 derniers caractères par le 1er paramètre
		/// </summary>
		public static string GetSiretFromNic(string nic, string siret)
		{
			if (string.IsNullOrEmpty(nic))
			{
				return siret;
			}

			// A SIRET shorter than 9 characters has no SIREN, so the result is the NIC alone.
			return string.Format("{0}{1:d5}", GetSirenFromSiret(siret), nic);
		}

		/// <summary>
		/// Permet de renvoyer le SIREN du ISiretProvider, au cas où, la chaine SIRET retournerait un vide alors qu'on est sur la chaine SIREN stockée
		/// Exemple de problématique : Commence par mettre seulement du SIREN dans le champ cde: SIRET, va dans parametre, displitudeSurFocus et effectivement, la cellule ne s'efface pas,
		/// car elle saisit le SIREN dans le SIRET. Lors de toutes les initailisations de vues de SIRET et SIREN, on appel la bonne chaine.
		/// </summary>
		public static string SiretProvider_GetSiren(ISiretProvider siretProvider)
		{
			// When the SIRET gives no SIREN, the stored SIREN is returned instead.
			string retour = GetSirenFromSiret(siretProvider.Siret);
			if (string.IsNullOrEmpty(retour))
			{
				return siretProvider.SirenStocke;
			}

			return retour;
		}

		/// <summary>
		/// Met à jour le SIRET du ISiretProvider à partir du SIREN donné
		/// </summary>
		public static void SiretProvider_SetSiren(ISiretProvider siretProvider, string value)
		{
			siretProvider.Siret = GetSiretFromSiren(value, siretProvider.Siret);
		}

		/// <summary>
		/// Permet de renvoyer le NIC du ISiretProvider, au cas où, la chaine SIRET retournerait un vide alors qu'on est sur la chaine NIC stockée
		/// </summary>
		public static string SiretProvider_GetNic(ISiretProvider siretProvider)
		{
			string retour = GetNicFromSiret(siretProvider.Siret);
			if (string.IsNullOrEmpty(retour))
			{
				return siretProvider.NicStocke;
			}

			return retour;
		}

		/// <summary>
		/// Met à jour le SIRET du ISiretProvider à partir du NIC donné
		/// </summary>
		public static void SiretProvider_SetNic(ISiretProvider siretProvider, string value)
		{
			siretProvider.Siret = GetSiretFromNic(value, siretProvider.Siret);
		}

		public static bool VerifyIbanPays(string Iban, string codePays)
		{
			if (String.IsNullOrEmpty(Iban) || Iban.Length < 2)
				return false;

			#region On récupère les deux premières lettres du code IBAN et on compare avec le pays
			string IBANPAYS = Iban.Substring(0, 2);

			// A null codePays never matches a non-null prefix.
			return CompareNullableProperty(IBANPAYS, codePays) == 0;
			#endregion
		}

		public static bool VerifyBbanFrench(string Iban)
		{
			// Le calcul du BBAN ne fonctionnait pas correctement avec les IBAN etrangers
			if (String.IsNullOrEmpty(Iban) || Iban.Length < 27)
				return false;

			#region On décompose les codes afin d'avoir la suite représentant le BBAN (Bank Account Number).
			string banque = Iban.Substring(4, 5);
			string guichet = Iban.Substring(9, 5);
			string numeroCpt = Iban.Substring(14, 11);
			string clePourCalcul = Iban.Substring(25, 2);

			return Valdera.Kernel.Core.Helper.UbiString.VerifyFrenchRIB(banque, guichet, numeroCpt, clePourCalcul);
			#endregion
		}

		public static bool VerifyIbanCle(string Iban)
		{
			if (String.IsNullOrEmpty(Iban) || Iban.Length < 4)
				return false;

			#region On récupère les deux chiffres de la clé et on verifie sa validité
			string IBANCLE = Iban.Substring(2, 2);
			if (VerifyIbanPays(Iban, "FR"))
			{
				string BBAN = Iban.Substring(4);
				if (!Regex.IsMatch(BBAN, "[^0-9]") && IBANCLE == "76")
				{
					return true;
				}
			}
			#endregion

			string cleIBAN = CalculeCleIBAN(Iban);
			return CompareNullableProperty(cleIBAN, IBANCLE) == 0;
		}

		/// <summary>
		/// Algorithme standard de calcul de la cle IBAN
		/// </summary>
		/// <param name="IBAN">Le code IBAN du quel on souhaite calculer la clé</param>
		/// <returns>La clé attendue pour le code IBAN</returns>
		public static string CalculeCleIBAN(string IBAN)
		{
			string valeurCalc = null;

			// Any character that is not a letter or a digit makes the result null. The caller's
			// comparison then fails.
			if (!Regex.IsMatch(IBAN, "[^a-zA-Z0-9]"))
			{
				if (String.IsNullOrEmpty(IBAN) || IBAN.Length < 4)
					return valeurCalc;

				#region On prépare les valeurs à traiter pour le calcul de la clé
				#region On prépare toute la chaîne
				// On récupère les 2 premières valeurs (du pays)
				string tmpStr = IBAN.Substring(0, 2);

				// on retire les 4 premiers caractères et on place le code pays suivi de "00" à la fin
				tmpStr = IBAN.Remove(0, 4) + tmpStr + "00";

				// on convertie la chaine en un tableau de caractères pour le parcourir plus facilement
				char[] carIban = tmpStr.ToCharArray();
				#endregion

				#region Je converti en numérique (parce que le système s'embrouille avec les alphanumériques)
				// on parcourt le tableau de caractère pour transformer toutes les lettres en valeurs numériques. Les chiffres sont conservés tels quels.
				for (int rep = 0; rep < tmpStr.Length; rep++)
				{
					char get = carIban[rep];

					if (get >= '0' && get <= '9')
					{
						valeurCalc += get.ToString(CultureInfo.InvariantCulture);
					}
					else
					{
						// Each letter becomes a two-digit number: 'A' (65) gives 10 and 'Z' gives
						// 35. For example, "FR" gives "1527".
						valeurCalc += (get - 55).ToString();
					}
				}
				#endregion
				#endregion

				#region Calcul la clé IBAN
				int iban_mod = 0;
				int nb = valeurCalc.Length;

				// tant que nb > 0
				while (nb > 0)
				{
					// The modulus 97 is computed on 9-digit chunks so that every piece fits in an
					// Int32. Each remainder is put back in front of the remaining digits, and the
					// loop ends when only the remainder is left.
					int analyzeLength = valeurCalc.Length >= 9 ? 9 : valeurCalc.Length;
					int tranche = Int32.Parse(valeurCalc.Substring(0, analyzeLength));
					iban_mod = tranche % 97;

					//On appel le mod avec le nouveau nombre en prefixe (sur 9 caracteres)
					valeurCalc = iban_mod + valeurCalc.Remove(0, analyzeLength);
					nb = valeurCalc.Length - iban_mod.ToString().Length;
				}
				#endregion

				#region On récupère la clé de l'IBAN
				// The key is 98 minus the remainder, padded to two digits. For example, a
				// remainder of 95 gives "03".
				valeurCalc = (98 - iban_mod).ToString();

				if (valeurCalc.Length < 2)
				{
					valeurCalc = "0" + valeurCalc;
				}
				#endregion
			}

			return valeurCalc;
		}
		#endregion


		#region Comparaison de propriété
		/// <summary>
		/// Passer en argument les deux string que l'on souhaiterai comparer : Null ne sera pas == "", 
		/// nullEqualsEmpty indique si null == "" comme une equality sinon renvoit faux
		/// </summary>
		/// <param name="obj1"></param>
		/// <param name="obj2"></param>
		public static bool StringPropertEquality(string obj1, string obj2, bool nullEqualsEmpty)
		{
			if (nullEqualsEmpty)
			{
				if (String.IsNullOrEmpty(obj1) && String.IsNullOrEmpty(obj2))
					return true;
			}

			if (obj1 == null && obj2 == null)
				return true;

			if (obj1 == null && obj2 != null)
				return false;

			if (obj1 != null && obj2 == null)
				return false;

			return obj1.Equals(obj2);
		}

		/// <summary>
		/// Passer en argument les deux objets que l'on souhaiterai comparer : la methode retourne TRUE
		/// uniquement si les deux objets sont initialisés et equals.
		/// </summary>
		/// <param name="obj1"></param>
		/// <param name="obj2"></param>
		public static bool NullablePropertEquality(object obj1, object obj2)
		{
			// Two nulls count as unequal here, unlike in StringPropertEquality.
			if (obj1 == null && obj2 == null)
				return false;

			if (obj1 == null && obj2 != null)
				return false;

			if (obj1 != null && obj2 == null)
				return false;

			return obj1.Equals(obj2);
		}

		/// <summary>
		/// Passer en argument les deux peoperties que l'on souhaiterait comparer
		/// </summary>
		public static int CompareNullableProperty(this IComparable prop1, IComparable prop2)
		{
			// Null sorts before any value.
			if (prop1 == null && prop2 == null)
				return 0;

			if (prop1 == null && prop2 != null)
				return -1;

			if (prop1 != null && prop2 == null)
				return 1;

			// Ici prop1 n'est jamais null
			return prop1.CompareTo(prop2);
		}
		#endregion

		#region Web
		public static string GetApplicationBinPath()
		{
			// When a private bin path is set, it is used in place of the base directory.
			if (AppDomain.CurrentDomain.SetupInformation.PrivateBinPath != null)
			{
				return AppDomain.CurrentDomain.SetupInformation.PrivateBinPath;
			}
			else
			{
				return AppDomain.CurrentDomain.BaseDirectory;
			}
		}

		public static string GetApplicationPath()
		{
			return AppDomain.CurrentDomain.BaseDirectory;
		}
		#endregion Web
		#endregion
	}
	#endregion
}
