/*
 * Supports extracting and reintegrating company dossiers. ExtractionLibrary supplies site paths,
 * the connected collaborator's code, string and date helpers, and setters that move an Application
 * between ApplicationState values. Each Set* method writes State and ImageIndex, and writes a
 * per-application flag on the owning CompanyExtraction through Application.SetValueAppliChecked.
 * The Is* checks on Application then read that State and that flag to decide whether an
 * application may be extracted or reintegrated. Several results depend on the TypeOperation given
 * to the constructor, so a library instance matches one kind of operation. Cluster, Account,
 * Accountings, Adress and CycleExtractible hold data, and Accountings can also write its accounts
 * to XML.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;

using CalneLia.Core;
using CalneLia.Core.Log;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Database.Sos.Concurency;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Services.Models.Extraction
{
	/// <summary>
	/// Holds no state apart from Logger and TypeOperation. Paths and the current collaborator are
	/// read from the site on each call, so results follow whoever is connected at call time.
	/// </summary>
	public class ExtractionLibrary
	{
		/// <summary>
		/// Path fragments use backslash separators, the same character as antiSlash, which
		/// AddAntislash and the directory-name helpers rely on.
		/// </summary>
		public const string subPathLocalUsers              = "local\\users";
		public const string subPathLocalBin                = "local\\bin";
		public const string subPathLocal                   = "local";
		public const string subDirectoryNameRevision       = "revision";
		public const string subPathDp                      = "dp";
		public const string subPathGestion                 = "gestion";
		public const string subPathCompta                  = "compta";
		public const string subPathImmos                   = "immos";
		public const string fileNameExtractionXml          = "extraction.xml";
		public const string fileNameRevisionXlsx           = "revision.xlsx";
		public const string fileNameCoalaIni               = "coala.ini";
		public const string fileNameFavoritesContactsXml   = "FavoritesContacts.xml";
		public const string fileNameFavoritesDossiersXml   = "FavoritesDossiers.xml";
		public const string fileNameFavoritesOutilsBureauXml = "FavoritesOutilsBureau.xml";
		public const string fileNameFavoritesUrlsPortailXml  = "FavoritesUrlsPortail.xml";
		public const string fileNameDossier                = "dossier";
		public const string fileNameImmos                  = "immos";
		public const string fileNameEspace                 = "espace";
		/// <summary>
		/// Message and label text. exprExtraitePar and exprVerrouilleePar end with a space so that
		/// a name can be appended directly.
		/// </summary>
		public const string exprMerciDePatienter           = "Merci de patienter ...";
		public const string exprInexistante                = "inexistante";
		public const string exprNonExtractible             = "non extractible";
		public const string exprLibreEtNonExtractible      = "libre et non extractible";
		public const string exprExistanteEtNonExtractible  = "existante et non extractible";
		public const string exprNonReintegrable            = "non réintégrable";
		public const string exprApplication                = "Application";
		public const string exprDossierPermanent           = "dossier permanent";
		public const string exprDossierFirstLetterUpper    = "Dossier";
		public const string exprDossierLower               = "dossier";
		public const string exprProductionSociale          = "Production sociale";
		public const string exprRevision                   = "Révision";
		public const string exprMiseEnCoherence            = "Mise en cohérence";
		public const string exprExtraction                 = "Extraction";
		public const string exprReintegration              = "Réintégration";
		public const string exprApplicationPaye            = "paye";
		public const string exprExtraitePar                = "extraite par ";
		public const string exprVerrouilleePar             = "verrouillée par ";
		public const string exprNonExtraite                = "non extraite";
		public const string exprExtrait                    = "extrait";
		public const string exprNonVerrouillee             = "non verrouillée";
		public const string exprVerrouille                 = "verrouillé";
		public const string exprRevisionSuperviseur        = "Superviseur";
		public const string exprRevisionSignataire         = "Signataire";
		public const string exprRevisionReviseur           = "Réviseur";
		public const string exprAucunDossierSelectionne    = "Aucun dossier sélectionné";
		public const string exprAucunDossierAReintegrer    = "Aucun dossier à reintégrer";
		public const string exprAttentionApplicationCassee = "Attention : application cassée !";
		public const string exprAttentionRevisionCassee    = "Attention : révision cassée !";
		public const string antiSlash                      = "\\";

		/// <summary>
		/// Null when the parameterless constructor is used. Every catch block calls it through ?.,
		/// so errors are then swallowed without being logged.
		/// </summary>
		public ILogger        Logger { get; }
		/// <summary>
		/// Drives GetImageValForAppliExtracted, GetValueApplicationEtatLocked and
		/// GetValueApplicationEtatSemiLocked. The parameterless constructor leaves it at the enum's
		/// default value.
		/// </summary>
		public CompaniesTypeExtraction TypeOperation { get; }

		public ExtractionLibrary() { }

		public ExtractionLibrary(ILogger logger, CompaniesTypeExtraction typeOperation)
		{
			this.Logger        = logger;
			this.TypeOperation = typeOperation;
		}

		/// <summary>
		/// Looks the dossier up by its code on the site object returned by _LeSite().
		/// </summary>
		public Dossier GetDossier(string codeDoss) => CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDoss);

		public string GetPathCoalaClientPortable()
			=> CalneLia.Kernel.Core.Common.ConfigurerCoala.configurerCoalaClass._RepertoireSiteLocal();

		public string GetPathCoalaRacine()
			=> CalneLia.Kernel.Core.Common.ConfigurerCoala.configurerCoalaClass._RepertoireSite();

		public string GetPathCoalaClientPortableLocalUsers() =>
			Path.Combine(this.GetPathCoalaClientPortable(),
				subPathLocalUsers,
				this.GetCodeCollaboCurrent());

		public string GetPathCoalaClientPortableUsers() =>
			Path.Combine(this.GetPathCoalaClientPortable(),
				"Users");

		public string GetPathCoalaClientGrpsDossiers() =>
			Path.Combine(this.GetPathCoalaClientPortable(),
				"grps\\dossiers");

		/// <summary>
		/// GetCodeCollaboFromLock compares this lowercased name with == against the collaborator
		/// part of a lock code, so a lock code written in another case counts as someone else's.
		/// </summary>
		public string GetCodeCollaboCurrent()
			=> CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom.ToLower();

		/// <summary>
		/// SetApplicationLockedOrExtractedOrLibre asks this locker of the site database who holds a
		/// cluster.
		/// </summary>
		public ILocker GetLocker()
			=> CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().Database._Locker;

		/// <summary>
		/// Ensures exactly one trailing backslash is present: "C:\a" becomes "C:\a\", and a path
		/// that already ends in one is returned unchanged. A null, empty or whitespace path yields
		/// an empty string rather than the input.
		/// </summary>
		public string AddAntislash(string path)
		{
			string result = string.Empty;

			if (!string.IsNullOrWhiteSpace(path))
			{
				int length = path.Length;
				// Compares the last character only; blank paths never reach this point, so length
				// is at least 1.
				if (path.Substring(length - 1, 1) != antiSlash)
				{
					result = path + antiSlash;
				}
				else
				{
					result = path;
				}
			}

			return result;
		}

		/// <summary>
		/// Drops at most one trailing backslash, so a path ending in two backslashes keeps one.
		/// Blank input yields an empty string.
		/// </summary>
		public string RemoveLastAntislash(string path)
		{
			string result = string.Empty;

			if (!string.IsNullOrWhiteSpace(path))
			{
				int length = path.Length;
				if (path.Substring(length - 1, 1) == antiSlash)
				{
					result = path.Substring(0, length - 1);
				}
				else
				{
					result = path;
				}
			}

			return result;
		}

		/// <summary>
		/// Returns the name of the directory above the last segment. For "C:\a\b" the last
		/// separator is at index 4, so ExtractLastDirectoryName("C:\a") runs, finds index 2 and
		/// returns "a". When no separator lies beyond index 1, the whole path is returned. Blank or
		/// one-character input gives an empty string.
		/// </summary>
		public string ExtractParentDirectoryName(string path)
		{
			string result = string.Empty;

			try
			{
				if (!string.IsNullOrWhiteSpace(path)
					&& path.Length > 1)
				{
					// Despite its name, lengthParent is an index: the position of the last
					// separator once any trailing one has been removed.
					int lengthParent = RemoveLastAntislash(path).LastIndexOf(ExtractionLibrary.antiSlash);
					if (lengthParent > 1)
					{
						result = ExtractLastDirectoryName(path.Substring(0, lengthParent));
					}
					else
					{
						result = path;
					}
				}
			}
			catch (Exception ex)
			{
				this.Logger?.Error($"Error on {MethodBase.GetCurrentMethod().Name}.", ex);
			}

			return result;
		}

		/// <summary>
		/// Returns the text after the last backslash, so "C:\a\b" gives "b". If that backslash sits
		/// at index 1 or below, or is absent (-1 for "ab"), the whole path is returned. Blank or
		/// one-character paths give an empty string, and a caught exception is logged and also
		/// gives an empty string.
		/// </summary>
		public string ExtractLastDirectoryName(string path)
		{
			string result = string.Empty;

			try
			{
				if (!string.IsNullOrWhiteSpace(path)
					&& path.Length > 1)
				{
					int lengthParent = RemoveLastAntislash(path).LastIndexOf(ExtractionLibrary.antiSlash);
					if (lengthParent > 1)
					{
						// The index was found in the trimmed string, but the substring is taken
						// from the path as passed in.
						result = path.Substring(lengthParent + 1);
					}
					else
					{
						result = path;
					}
				}
			}
			catch (Exception ex)
			{
				this.Logger?.Error($"Error on {MethodBase.GetCurrentMethod().Name}.", ex);
			}

			return result;
		}

		/// <summary>
		/// Wraps the text in single quotes, so x becomes 'x'. Blank text gives an empty string, not
		/// a pair of quotes.
		/// </summary>
		public string EntourerStringApostrophes(string mess)
		{
			if (string.IsNullOrWhiteSpace(mess))
			{
				return string.Empty;
			}
			else
			{
				return ($"'{mess}'");
			}
		}

		/// <summary>
		/// Keeps year and month and sets the day to DaysInMonth, so any day of February in a leap
		/// year maps to the 29th. The time of day is dropped.
		/// </summary>
		public DateTime RechDateEndOfMonth(DateTime valueDateTime)
			=> new DateTime(valueDateTime.Year, valueDateTime.Month, DateTime.DaysInMonth(valueDateTime.Year, valueDateTime.Month));

		/// <summary>
		/// Null gives the literal "Erreur date" instead of throwing. In the format string, "/" is
		/// the current culture's date separator, so the output may not contain slashes.
		/// </summary>
		public string ConvertDateToString(DateTime? val)
		{
			if (val != null)
			{
				return (((DateTime)val).ToString("dd/MM/yyyy"));
			}
			else
			{
				return ("Erreur date");
			}
		}

		/// <summary>
		/// Parses an eight-character ddMMyyyy string: characters 0-1 are the day, 2-3 the month and
		/// 4-7 the year. Any other length, or blank input, returns null. Non-digits or an
		/// impossible day or month throw; the exception is logged and null is returned.
		/// </summary>
		public DateTime? ConvertDateRevision(string dateRev)
		{
			DateTime? dtResult = null;

			try
			{
				if (!string.IsNullOrWhiteSpace(dateRev) && dateRev.Length == 8)
				{
					int day   = int.Parse(dateRev.Substring(0, 2));
					int month = int.Parse(dateRev.Substring(2, 2));
					int year  = int.Parse(dateRev.Substring(4));
					dtResult = new DateTime(year, month, day);
				}
			}
			catch (Exception ex)
			{
				this.Logger?.Error($"Error on {MethodBase.GetCurrentMethod().Name}.", ex);
			}

			return dtResult;
		}

		/// <summary>
		/// Uses only the month at positions 4-5 and two year digits at positions 6-7; positions 0-3
		/// are ignored. The result is the last day of that month, produced by RechDateEndOfMonth.
		/// Any parse failure is logged and returns null.
		/// </summary>
		public DateTime? ConvertDateExerciceRevision(string dateExoRev)
		{
			try
			{
				if (!string.IsNullOrWhiteSpace(dateExoRev) && dateExoRev.Length == 8)
				{
					int month = int.Parse(dateExoRev.Substring(4, 2));
					int day   = int.Parse(dateExoRev.Substring(6, 2));

					// The two digits first parsed into day are reused as the year. Values below 80
					// get the prefix "20" and the rest "19", so "25" becomes 2025 and "85" becomes
					// 1985.
					day = int.Parse((((day < 80) ? "20" : "19") + dateExoRev.Substring(6, 2)));
					return this.RechDateEndOfMonth(new DateTime(day, month, 1));
				}
			}
			catch (Exception ex)
			{
				this.Logger?.Error($"Error on {MethodBase.GetCurrentMethod().Name}.", ex);
			}

			return null;
		}

		/// <summary>
		/// Day and month are padded to two digits and the year is not padded; then come a space and
		/// the culture-dependent long time string. Day 5 of month 3 thus starts with "05/03/"
		/// followed by the year.
		/// </summary>
		public string ConvertDateForInsert(DateTime dt)
		{
			return (dt.Day.ToString("00") + "/" + dt.Month.ToString("00") + "/" + dt.Year + " " + dt.ToLongTimeString());
		}

		/// <summary>
		/// Joins the two texts with a line feed. If mess is blank, messToAdd is returned as given,
		/// even when null or blank. A blank messToAdd leaves mess unchanged.
		/// </summary>
		public string FormatStringWithCr(string mess, string messToAdd)
		{
			if (string.IsNullOrWhiteSpace(mess))
			{
				return messToAdd;
			}
			else if (!string.IsNullOrWhiteSpace(messToAdd))
			{
				return (mess + "\n" + messToAdd);
			}
			else
			{
				return mess;
			}
		}

		/// <summary>
		/// Appends ", " and then messToAdd. A line feed goes after the comma only when mess already
		/// has more than one line and its last line is over 30 characters, so a single long line is
		/// never broken. Blank inputs behave as in FormatStringWithCr.
		/// </summary>
		public string FormatStringWithCommaAndCr(string mess, string messToAdd)
		{
			if (string.IsNullOrWhiteSpace(mess))
			{
				return messToAdd;
			}
			else if (!string.IsNullOrWhiteSpace(messToAdd))
			{
				string messResult = mess + ", ";

				string[] strMessSplited = mess.Split('\n');
				// GetLength(0) on this one-dimensional array is its element count. If mess ends
				// with "\n", the last element is empty and no break is added.
				if (strMessSplited.GetLength(0) > 1 && strMessSplited[strMessSplited.GetLength(0) - 1].Length > 30)
				{
					messResult += "\n";
				}

				messResult += messToAdd;

				return messResult;
			}
			else
			{
				return mess;
			}
		}

		/// <summary>
		/// Decodes a lock code. "abc_loc" yields owner "abc", with state Extracted when abc is the
		/// current collaborator and Locked otherwise. "abc_ext", or a code with neither suffix,
		/// always gives Locked; in the latter case the whole code is returned as the owner. The
		/// suffix is cut at its last occurrence, and a null code throws.
		/// </summary>
		public string GetCodeCollaboFromLock(string code, ref ApplicationState appState)
		{
			if (code.EndsWith("_loc"))
			{
				string codeCollabo = code.Substring(0, code.LastIndexOf("_loc"));
				if (codeCollabo == this.GetCodeCollaboCurrent())
				{
					appState = ApplicationState.Extracted;
				}
				else
				{
					appState = ApplicationState.Locked;
				}

				return codeCollabo;
			}
			else if (code.EndsWith("_ext"))
			{
				string codeCollabo = code.Substring(0, code.LastIndexOf("_ext"));
				appState = ApplicationState.Locked;

				return codeCollabo;
			}
			else
			{
				string codeCollabo = code;
				appState = ApplicationState.Locked;

				return codeCollabo;
			}
		}

		/// <summary>
		/// Only Extraction and Reintegration get their own image; any other operation type gets
		/// ImageState.None.
		/// </summary>
		private ImageState GetImageValForAppliExtracted()
		{
			switch (this.TypeOperation)
			{
				case CompaniesTypeExtraction.Extraction:
					return ImageState.NoImage14;

				case CompaniesTypeExtraction.Reintegration:
					return ImageState.NoImage15;

				default:
					return ImageState.None;
			}
		}

		/// <summary>
		/// Unlike the other setters, this one lets the caller skip unchecking the flag by passing
		/// false.
		/// </summary>
		public void SetApplicationInexistant(Application appli, bool setValueChecked = true)
		{
			appli.State = ApplicationState.Inexistant;
			if (setValueChecked)
			{
				appli.SetValueAppliChecked(false);
			}

			appli.ImageIndex = ImageState.NoImage12;
		}

		/// <summary>
		/// Sets NoImage14 and forces the flag to true. The next three setters differ from this one
		/// only in the State they write.
		/// </summary>
		public void SetApplicationNonExtractible(Application appli)
		{
			appli.ImageIndex = ImageState.NoImage14;
			appli.SetValueAppliChecked(true);
			appli.State = ApplicationState.NonExtractible;
		}

		public void SetApplicationLibreEtNonExtractible(Application appli)
		{
			appli.ImageIndex = ImageState.NoImage14;
			appli.SetValueAppliChecked(true);
			appli.State = ApplicationState.LibreEtNonExtractible;
		}

		public void SetApplicationExistanteEtNonExtractible(Application appli)
		{
			appli.ImageIndex = ImageState.NoImage14;
			appli.SetValueAppliChecked(true);
			appli.State = ApplicationState.ExistanteEtNonExtractible;
		}

		public void SetApplicationNonReintegrable(Application appli)
		{
			appli.ImageIndex = ImageState.NoImage14;
			appli.SetValueAppliChecked(true);
			appli.State = ApplicationState.NonReintegrable;
		}

		/// <summary>
		/// The flag comes from GetValueApplicationEtatSemiLocked, which is true only during
		/// Reintegration.
		/// </summary>
		public void SetApplicationSemiLocked(Application appli)
		{
			appli.ImageIndex = ImageState.NoImage14;
			appli.SetValueAppliChecked(this.GetValueApplicationEtatSemiLocked());
			appli.State = ApplicationState.SemiLocked;
		}

		/// <summary>
		/// The flag is true only during Extraction, as GetValueApplicationEtatLocked decides.
		/// </summary>
		public void SetApplicationLocked(Application appli)
		{
			appli.ImageIndex = ImageState.NoImage14;
			appli.SetValueAppliChecked(this.GetValueApplicationEtatLocked());
			appli.State = ApplicationState.Locked;
		}

		/// <summary>
		/// Also records the current collaborator as Owner. The flag is always set to true.
		/// </summary>
		public void SetApplicationExtracted(Application appli)
		{
			appli.Owner = this.GetCodeCollaboCurrent();
			appli.ImageIndex = this.GetImageValForAppliExtracted();
			appli.SetValueAppliChecked(this.GetValueApplicationEtatExtracted());
			appli.State = ApplicationState.Extracted;
		}

		/// <summary>
		/// Clears the image and the flag; Owner is left as it was.
		/// </summary>
		public void SetApplicationLibre(Application appli)
		{
			appli.ImageIndex = ImageState.None;
			appli.SetValueAppliChecked(false);
			appli.State = ApplicationState.Libre;
		}

		/// <summary>
		/// Asks the locker who holds the cluster. A non-blank holder sets Owner and State through
		/// GetCodeCollaboFromLock, which yields only Extracted or Locked, and the switch below then
		/// sets the flag for that state. A blank holder goes to SetApplicationLibre, whose Libre
		/// state the switch ignores.
		/// </summary>
		public void SetApplicationLockedOrExtractedOrLibre(Application appli, string cluster)
		{
			ApplicationState appState = ApplicationState.None;

			string verrou = this.GetLocker().GetLockerOf_(cluster);
			if (!string.IsNullOrWhiteSpace(verrou))
			{
				appli.Owner = this.GetCodeCollaboFromLock(verrou, ref appState);
				appli.State = appState;
				appli.ImageIndex = ImageState.NoImage14;
			}
			else
			{
				this.SetApplicationLibre(appli);
			}

			// Extracted is always checked; Locked is checked only when TypeOperation is
			// Extraction.
			switch (appli.State)
			{
				case ApplicationState.Extracted:
					appli.SetValueAppliChecked(this.GetValueApplicationEtatExtracted());
					break;

				case ApplicationState.Locked:
					appli.SetValueAppliChecked(this.GetValueApplicationEtatLocked());
					break;
			}
		}

		private bool GetValueApplicationEtatExtracted()
		{
			return (true);
		}

		/// <summary>
		/// Any operation type other than Extraction gives false.
		/// </summary>
		public bool GetValueApplicationEtatLocked()
		{
			switch (this.TypeOperation)
			{
				case CompaniesTypeExtraction.Extraction:
					return (true);

				case CompaniesTypeExtraction.Reintegration:
					return (false);

				default:
					return (false);
			}
		}

		private bool GetValueApplicationEtatSemiLocked()
		{
			switch (this.TypeOperation)
			{
				case CompaniesTypeExtraction.Extraction:
					return (false);

				case CompaniesTypeExtraction.Reintegration:
					return (true);

				default:
					return (false);
			}
		}
	}

	/// <summary>
	/// Data for one cluster. Name is set by the path constructor; the other fields are filled in by
	/// callers.
	/// </summary>
	public class Cluster
	{
		public Cluster() { }

		public Cluster(string path) : this()
			=> this.Name = path;

		public string User { get; set; }

		public string Name { get; set; }

		public string LocalName { get; set; }

		public DateTime ExtractionDate { get; set; }

		public DateTime ReintegrationDate { get; set; }

		public string Message { get; set; }
	}

	/// <summary>
	/// Typed wrapper over CollectionBase.List that accepts duplicate entries. The string indexer
	/// searches Name linearly and case-sensitively, returning the first match or null.
	/// </summary>
	public class Clusters : CollectionBase
	{
		public Cluster this[int Index]
		{
			get
			{
				return (Cluster)List[Index];
			}

			set
			{
				List[Index] = value;
			}
		}

		public Cluster this[string Source]
		{
			get
			{
				foreach (Cluster item in List)
				{
					if (item.Name == Source)
					{
						return item;
					}
				}

				return null;
			}
		}

		public virtual void Add(Cluster Cluster)
			=> List.Add(Cluster);

		public virtual void Remove(Cluster Cluster)
			=> List.Remove(Cluster);

		public virtual int IndexOf(Cluster Cluster)
			=> List.IndexOf(Cluster);

		public virtual bool Contains(Cluster Cluster)
			=> List.Contains(Cluster);
	}

	public class Application
	{
		/// <summary>
		/// AccountingPeriods is created only for the Accounting application and stays null for the
		/// others, since its setter is private. A new application starts with no image, state None,
		/// RemoteSite false and ApplicationBroken None.
		/// </summary>
		public Application(CompanyExtraction compExtr, ExtractionApplication extrAppli)
		{
			this.ExtractionApplication = extrAppli;
			this.CompExtr = compExtr;
			switch (this.ExtractionApplication)
			{
				case ExtractionApplication.Accounting:
					this.AccountingPeriods = new AccountingPeriods();
					break;
			};

			this.ImageIndex = ImageState.None;
			this.State = ApplicationState.None;
			this.RemoteSite = false;
			this.ApplicationBroken = EnumBoolean.None;
		}

		public ExtractionApplication ExtractionApplication { get; set; }
		public bool RemoteSite { get; set; }
		public EnumBoolean ApplicationBroken { get; set; }
		public string Owner { get; set; }
		public ApplicationState State { get; set; }
		public AccountingPeriods AccountingPeriods { get; private set; }
		public ImageState ImageIndex { get; set; }
		/// <summary>
		/// The CompanyExtraction whose per-application flags SetValueAppliChecked writes and
		/// GetValueAppliChecked reads.
		/// </summary>
		private CompanyExtraction CompExtr { get; set; }

		public bool IsApplicationBroken()
			=> this.ApplicationBroken == EnumBoolean.True;

		/// <summary>
		/// Payroll and Payroll2 both write ApplicationPayroll, so setting either one changes the
		/// other's checked value. An ExtractionApplication not listed here changes nothing.
		/// </summary>
		public void SetValueAppliChecked(bool valueAppli)
		{
			switch (this.ExtractionApplication)
			{
				case ExtractionApplication.CompanyDatasPermanent:
					this.CompExtr.ApplicationCompanyDatasPermanent = valueAppli;
					break;

				case ExtractionApplication.Payroll:
					this.CompExtr.ApplicationPayroll = valueAppli;
					break;

				case ExtractionApplication.Payroll2:
					this.CompExtr.ApplicationPayroll = valueAppli;
					break;

				case ExtractionApplication.Accounting:
					this.CompExtr.ApplicationAccounting = valueAppli;
					break;

				case ExtractionApplication.Immobilizations:
					this.CompExtr.ApplicationImmobilization = valueAppli;
					break;

				case ExtractionApplication.TimeBudget:
					this.CompExtr.ApplicationTimeBudget = valueAppli;
					break;

				case ExtractionApplication.Advice:
					this.CompExtr.ApplicationAdvice = valueAppli;
					break;

				case ExtractionApplication.Revision:
					this.CompExtr.ApplicationRevision = valueAppli;
					break;

				case ExtractionApplication.AnalyticalAccounting:
					this.CompExtr.ApplicationAnalyticalAccounting = valueAppli;
					break;
			}
		}

		/// <summary>
		/// Mirrors SetValueAppliChecked; an application not listed reads as false.
		/// </summary>
		private bool GetValueAppliChecked()
		{
			bool valueAppli;

			switch (this.ExtractionApplication)
			{
				case ExtractionApplication.CompanyDatasPermanent:
					valueAppli = this.CompExtr.ApplicationCompanyDatasPermanent;
					break;

				case ExtractionApplication.Payroll:
					valueAppli = this.CompExtr.ApplicationPayroll;
					break;

				case ExtractionApplication.Payroll2:
					valueAppli = this.CompExtr.ApplicationPayroll;
					break;

				case ExtractionApplication.Accounting:
					valueAppli = this.CompExtr.ApplicationAccounting;
					break;

				case ExtractionApplication.Immobilizations:
					valueAppli = this.CompExtr.ApplicationImmobilization;
					break;

				case ExtractionApplication.TimeBudget:
					valueAppli = this.CompExtr.ApplicationTimeBudget;
					break;

				case ExtractionApplication.Advice:
					valueAppli = this.CompExtr.ApplicationAdvice;
					break;

				case ExtractionApplication.Revision:
					valueAppli = this.CompExtr.ApplicationRevision;
					break;

				case ExtractionApplication.AnalyticalAccounting:
					valueAppli = this.CompExtr.ApplicationAnalyticalAccounting;
					break;

				default:
					valueAppli = false;
					break;
			}

			return valueAppli;
		}

		/// <summary>
		/// Extracted and Inexistant are absent from this list, so those two states return false
		/// unless the application is broken.
		/// </summary>
		public bool IsApplicationExists()
		{
			return this.IsApplicationBroken()
				|| this.State == ApplicationState.None
				|| this.State == ApplicationState.Locked
				|| this.State == ApplicationState.SemiLocked
				|| this.State == ApplicationState.Libre
				|| this.State == ApplicationState.LibreEtNonExtractible
				|| this.State == ApplicationState.NonExtractible
				|| this.State == ApplicationState.ExistanteEtNonExtractible
				|| this.State == ApplicationState.NonReintegrable;
		}

		public bool IsApplicationExtractedLockedSemiLocked()
		{
			return this.State == ApplicationState.Extracted
				|| this.State == ApplicationState.Locked
				|| this.State == ApplicationState.SemiLocked;
		}

		/// <summary>
		/// Passing Checked turns IsApplicationCanBeExtracted into a pure state test. The result is
		/// therefore that test combined with the stored flag.
		/// </summary>
		public bool IsApplicationCheckedToBeExtracted()
		{
			if (!this.IsApplicationCanBeExtracted(EnumValueApplication.Checked))
			{
				return false;
			}
			else
			{
				return this.GetValueAppliChecked();
			}
		}

		/// <summary>
		/// Checked and Unchecked give fixed answers; Application reads the stored flag.
		/// </summary>
		private bool GetValueAppliWithEnumValueApplication(EnumValueApplication valueAppli)
		{
			switch (valueAppli)
			{
				case EnumValueApplication.Checked:
					return true;

				case EnumValueApplication.Unchecked:
					return false;

				case EnumValueApplication.Application:
					return (this.GetValueAppliChecked());

				default:
					return false;
			}
		}

		/// <summary>
		/// Libre, Extracted, SemiLocked and NonReintegrable pass the state test, and the answer
		/// then comes from valueAppli. Unchecked therefore always gives false.
		/// </summary>
		public bool IsApplicationCanBeExtracted(EnumValueApplication valueAppli)
		{
			if (this.IsApplicationBroken()
				|| this.State == ApplicationState.None
				|| this.State == ApplicationState.Locked
				|| this.State == ApplicationState.LibreEtNonExtractible
				|| this.State == ApplicationState.NonExtractible
				|| this.State == ApplicationState.ExistanteEtNonExtractible
				|| this.State == ApplicationState.Inexistant)
			{
				return false;
			}
			else
			{
				return (this.GetValueAppliWithEnumValueApplication(valueAppli));
			}
		}

		/// <summary>
		/// Same rule as IsApplicationCheckedToBeExtracted, applied to reintegration.
		/// </summary>
		public bool IsApplicationCheckedToBeReintegrated()
		{
			if (!this.IsApplicationCanBeReintegrated(EnumValueApplication.Checked))
			{
				return false;
			}
			else
			{
				return this.GetValueAppliChecked();
			}
		}

		/// <summary>
		/// Unlike extraction, state None passes here, while Libre and NonReintegrable are refused.
		/// A SemiLocked application passes both tests, and a Locked one passes neither.
		/// </summary>
		public bool IsApplicationCanBeReintegrated(EnumValueApplication valueAppli)
		{
			if (this.IsApplicationBroken()
				|| this.State == ApplicationState.Inexistant
				|| this.State == ApplicationState.Libre
				|| this.State == ApplicationState.Locked
				|| this.State == ApplicationState.NonReintegrable)
			{
				return false;
			}
			else
			{
				return (this.GetValueAppliWithEnumValueApplication(valueAppli));
			}
		}
	}

	/// <summary>
	/// XmlInclude lets XmlSerializer write and read CollectiveAccount and ThirdParty objects
	/// wherever an Account is declared.
	/// </summary>
	[System.Xml.Serialization.XmlInclude(typeof(CollectiveAccount))]
	[System.Xml.Serialization.XmlInclude(typeof(ThirdParty))]
	public class Account
	{
		public string AccountNumber { get; set; }

		public string AccountName { get; set; }

		public Account() { }

		public Account(string Numero, string Libelle)
		{
			this.AccountNumber = Numero;
			this.AccountName = Libelle;
			this.CanBeLettered = false;
		}

		public bool CanBeLettered
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Adds start and end account numbers, kept as strings. The setters assign only when the value
	/// differs and do nothing else.
	/// </summary>
	public class CollectiveAccount : Account
	{
		private string _StartAccountNumber;
		private string _EndAccountNumber;

		public CollectiveAccount() { }

		public CollectiveAccount(string accountNumber, string AccountLibelle, string startAccountNumber, string endAccountNumber)
			: base(accountNumber, AccountLibelle)
		{
			this._StartAccountNumber = startAccountNumber;
			this._EndAccountNumber = endAccountNumber;
		}

		public string StartAccountNumber
		{
			get
			{
				return _StartAccountNumber;
			}

			set
			{
				if (_StartAccountNumber != value)
				{
					_StartAccountNumber = value;
				}
			}
		}

		public string EndAccountNumber
		{
			get
			{
				return _EndAccountNumber;
			}

			set
			{
				if (_EndAccountNumber != value)
				{
					_EndAccountNumber = value;
				}
			}
		}
	}

	/// <summary>
	/// Keeps accounts both in List, which preserves index order, and in a Hashtable keyed by
	/// AccountNumber, which serves the string indexer; Add fills both.
	/// </summary>
	public class Accountings : CollectionBase
	{
		private readonly Hashtable Dictionnary;

		public Accountings(AccountingPeriod accountingPeriod)
		{
			// Defaults applied to every new instance; Add does not check accounts against them.
			this.LenghtAccountCode = 6;
			this.LenghtLibelle = 25;
			this.CreationLevel = 1;
			this.AlphaNumerique = true;
			this.Dictionnary = new Hashtable();
			this.AccountingPeriod = accountingPeriod;
		}

		public virtual Account this[int Index]
		{
			get
			{
				return (Account)List[Index];
			}
		}

		/// <summary>
		/// Returns null for an unknown number, since the Hashtable indexer does not throw on a
		/// missing key.
		/// </summary>
		public virtual Account this[string Numero]
		{
			get
			{
				return (Account)this.Dictionnary[Numero];
			}
		}

		public int LenghtAccountCode { get; set; }

		public int LenghtLibelle { get; set; }

		public int CreationLevel { get; set; }

		public bool AlphaNumerique { get; set; }

		public AccountingPeriod AccountingPeriod { get; private set; }

		/// <summary>
		/// Hashtable.Add throws ArgumentException on a duplicate AccountNumber and
		/// ArgumentNullException on a null one, and by then List.Add has already run.
		/// </summary>
		public virtual void Add(Account Compte)
		{
			List.Add(Compte);
			this.Dictionnary.Add(Compte.AccountNumber, Compte);
		}

		public virtual bool Contains(Account Compte)
			=> List.Contains(Compte);

		/// <summary>
		/// Writes a DataSet named Comptes with one Compte row per account in list order. Only the
		/// number and name are written, so CanBeLettered and collective ranges are not saved.
		/// </summary>
		public void SaveAs(string FileName)
		{
			DataSet ds = new DataSet("Comptes");
			DataTable dt = new DataTable("Compte");

			dt.Columns.Add("AccountCode", typeof(System.String));
			dt.Columns.Add("AccountLibelle", typeof(System.String));

			foreach (Account item in this.List)
			{
				DataRow row = dt.NewRow();
				row.ItemArray = new object[] { item.AccountNumber, item.AccountName };
				dt.Rows.Add(row);
			}

			ds.Tables.Add(dt);
			ds.WriteXml(FileName);
		}
	}

	/// <summary>
	/// Every setter marks HasChanged, even when the value is unchanged, and several setters shorten
	/// long input.
	/// </summary>
	public class Adress
	{
		private string _StreetName;
		private string _AdressComplement;
		private string _AdressComplement2;
		private string _PostalCode;
		private string _Town;
		private string _Country;
		private string _PhoneNumber;
		private string _PhoneNumber2;
		private string _FaxNumber;
		private string _Email;
		private bool HasChanged;

		public Adress() { }

		public string StreetName
		{
			get
			{
				return _StreetName;
			}

			set
			{
				this._StreetName = value;
				this.HasChanged = true;
			}
		}

		public string AdressComplement
		{
			get
			{
				return _AdressComplement;
			}

			set
			{
				this._AdressComplement = value;
				this.HasChanged = true;
			}
		}

		public string AdressComplement2
		{
			get
			{
				return _AdressComplement2;
			}

			set
			{
				this._AdressComplement2 = value;
				this.HasChanged = true;
			}
		}

		public string PostalCode
		{
			get
			{
				return _PostalCode;
			}

			set
			{
				// A value of 10 characters or more is cut to its first 9, so "1234567890" becomes
				// "123456789", while a 9-character value is kept. The setters below follow the
				// same pattern: Town and Email are cut at 64 to 63, and Country, phone and fax
				// numbers at 32 to 31.
				if ((value != null) && (value.Length >= 10))
				{
					value = value.Substring(0, 9);
				}

				this._PostalCode = value;
				this.HasChanged = true;
			}
		}

		public string Town
		{
			get
			{
				return _Town;
			}

			set
			{
				if ((value != null) && (value.Length >= 64))
				{
					value = value.Substring(0, 63);
				}

				this._Town = value;
				this.HasChanged = true;
			}
		}

		public string Country
		{
			get
			{
				return _Country;
			}

			set
			{
				if ((value != null) && (value.Length >= 32))
				{
					value = value.Substring(0, 31);
				}

				this._Country = value;
				this.HasChanged = true;
			}
		}

		public string PhoneNumber
		{
			get
			{
				return _PhoneNumber;
			}

			set
			{
				if ((value != null) && (value.Length >= 32))
				{
					value = value.Substring(0, 31);
				}

				this._PhoneNumber = value;
				this.HasChanged = true;
			}
		}

		public string PhoneNumber2
		{
			get
			{
				return _PhoneNumber2;
			}

			set
			{
				if ((value != null) && (value.Length >= 32))
				{
					value = value.Substring(0, 31);
				}

				this._PhoneNumber2 = value;
				this.HasChanged = true;
			}
		}

		public string FaxNumber
		{
			get
			{
				return _FaxNumber;
			}

			set
			{
				if ((value != null) && (value.Length >= 32))
				{
					value = value.Substring(0, 31);
				}

				this._FaxNumber = value;
				this.HasChanged = true;
			}
		}

		public string Email
		{
			get
			{
				return _Email;
			}

			set
			{
				if ((value != null) && (value.Length >= 64))
				{
					value = value.Substring(0, 63);
				}

				this._Email = value;
				this.HasChanged = true;
			}
		}
	}

	/// <summary>
	/// The four-argument constructor chains to the five-argument one with a null Revision.
	/// </summary>
	public class CycleExtractible
	{
		public CycleExtractible(string code, string name, string auditor, string pathName) : this(code, name, auditor, pathName, null) { }

		public CycleExtractible(string code, string name, string auditor, string pathName, RevisionExtractible revision)
		{
			this.Code = code;
			this.Name = name;
			this.Auditor = auditor;
			this.PathName = pathName;
			this.Revision = revision;
		}

		public string Code { get; set; }
		public string Name { get; set; }
		public string Auditor { get; set; }
		public string PathName { get; set; }
		public RevisionExtractible Revision { get; set; }
	}
}
