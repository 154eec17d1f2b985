/*
 * Imports payroll data from XML and turns it into payroll objects, along two paths. In the
 * streaming path, the ImporteXmlTextReader overloads open a reader on a file or a stream. The
 * private overload then runs ImportDonneesHelper.Importe between PrepareGeneration(true) and
 * PrepareGeneration(false). In the DataSet path, Importe loads the XML into a DataSet and hands
 * each row to a helper chosen by table name. GenereDonneesPaie then indexes sub-data by parent key
 * in static dictionaries and transfers the root data inside one transaction. PrepareGeneration
 * fills thread-static tables that map codes to InstanceId; the GetPK methods read these tables,
 * which are null outside an import.
 */
namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data;
	using AlteTra.Model.ImportPaie;
	using System.IO;
	using System.Xml;
	using AlteTra.Model.Main;
	using AlteTra.Model.Dossier;
	using AlteTra.Model.PlanPaie;
	using AlteTra.Model.Declarations;
	using AlteTra.Model.Salaries;
	using AlteTra.Model.LienPaieExterne;
	using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
	using AlteTra.Model.Outils;
	using AlteTra.Orchestra.Model.Administration;
	using AlteTra.Orchestra.Velnefen.Administration;
	using AlteTra.Model.DeclarationDADSU;
	using Valdera.Kernel;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Util;

	/// <summary>
	/// Méthodes utilitaires de class de paie
	/// </summary>
	public static class ImportHelper
	{

		#region Public Fields

		/// <summary>
		/// Récupération du nombre d'éléments pour la lecture du fichier
		/// </summary>
		public static int GetMainElementsCount (string fileName, UbiErrorContainer errorContainer, byte asyncProgress)
		{
			// Holds the element count, or -1 when the file is missing or counting fails.
			int compte;

			// A missing file and a counting failure both return -1, so a caller sees the same
			// value for either case.
			if (String.IsNullOrEmpty (fileName) ||
				!File.Exists (fileName))
			{
				return -1;
			}

            PaieOutils.AffichageProgression.Progression_SetLabelAvancement(asyncProgress, "Préparation ...");
			using (var reader = new System.Xml.XmlTextReader(fileName))
			{
                // DTD processing is prohibited, so a document with a DOCTYPE makes the reader
                // throw; the catch below turns that into an error and a count of -1.
                reader.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
				try
				{
					// The reader is positioned at the start of the document, and counting walks it
					// to the end.
					compte = ImportDonneesHelper.GetMainElementsCount (reader);
				}
				catch (Exception e)
				{
					// The error is recorded and not rethrown, so the caller gets -1 plus a message
					// in errorContainer.
					errorContainer.AddError ("Décompte des données de paie (xml) - " + e.Message);
					compte = -1;
				}
				finally
				{
					reader.Close ();
				}
			}

			return compte;
		}

		//====================================================================
		/// <summary>
		/// Importation des données de paie
		/// </summary>
		/// <param name="errorContainer"></param>
		/// <param name="rapport"></param>
		/// <param name="rapportDetaille"></param>
		private static void ImporteXmlTextReader(
			XmlTextReader xtr,
			TypeDeclarationEnum? typeDeclaration, 
			bool? dsnPASRAU,
			short? natureDeclaration,
			IPaieMainManager mainManager, 
			int elementsCount, 
			UbiErrorContainer errorContainer, 
			ref string  rapport, 
			bool rapportDetaille,
			string marqueLogicielPaie,
			byte asyncProgress)
		{
			// The start time is only meaningful for a detailed report; otherwise it stays default
			// and is never read.
			DateTime dtDebut;

			if (rapportDetaille)
			{
				dtDebut = DateTime.Now;
			}
			else
			{
				dtDebut = default (DateTime);
			}

			try
			{
				// The lookup tables must exist before Importe runs, since the GetPK methods read
				// them. The finally block sets them back to null even when Importe throws.
				PrepareGeneration (true, mainManager);

				ImportDonneesHelper importHelper = new ImportDonneesHelper(asyncProgress);

				importHelper.Importe (
					xtr,
					mainManager,
					typeDeclaration,
					dsnPASRAU,
					natureDeclaration,
					errorContainer,
					elementsCount,
					ref rapport, rapportDetaille,
					marqueLogicielPaie);
			}
			catch (Exception e)
			{
				// Read failures become errors instead of exceptions, so the closing steps below
				// still run.
				errorContainer.AddError ("Lecture des données de paie (xml) - " + e.Message);
			}
			finally
			{
				PrepareGeneration (false, mainManager);
			}
			xtr.Close ();

			if (rapportDetaille)
			{
				// Appends the elapsed time as a TimeSpan string, for example "Import ->
				// 00:00:12.3456789".
				rapport += "Import -> " + (DateTime.Now - dtDebut).ToString ();
			}

			// The cache is released after the lookup tables are reset, whether the import
			// succeeded or failed.
			DADSUPaieHelper.LibereCache (mainManager, true);
		}		//====================================================================
		internal static void ImporteXmlTextReader (
			IPaieMainManager mainManager, 
			Stream buffer, 
			TypeDeclarationEnum? typeDeclaration,
			bool? dsnPASRAU,
			short? natureDeclaration,
			int elementsCount,
			UbiErrorContainer errorContainer, 
			ref string  rapport, 
			bool rapportDetaille,
			string marqueLogicielPaie,
			byte asyncProgress)
		{
            // The reader wraps the caller's stream, and disposal at the end of the using block
            // happens after the shared overload has already closed it.
            using (XmlTextReader xtr = new XmlTextReader(buffer))
            {
                xtr.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                ImporteXmlTextReader(xtr, typeDeclaration, dsnPASRAU, natureDeclaration, mainManager, elementsCount, errorContainer, ref rapport, rapportDetaille, marqueLogicielPaie, asyncProgress);
            }
		}

		//====================================================================
		/// <summary>
		/// Adapte le nom réseau ou local
		/// </summary>
		/// <param name="fileNameUnc"></param>
		/// <returns></returns>
		public static string GetLocalPath (string fileNameUnc)
		{
			// The out values are only used when AnalyseFileName returns true.
			bool isLocal = false;
			string db;
			string remoteFileName;

			string affectedPath;


			// Only a name that AnalyseFileName can parse and that it reports as local yields a
			// path; every other case gives null.
			if (PaieNetworkHelper.AnalyseFileName (fileNameUnc, out isLocal, out remoteFileName, out db))
			{
				if (isLocal)
				{
					affectedPath = remoteFileName;
				}
				else
				{
					affectedPath = null;
				}
			}
			else
			{
				affectedPath = null;
			}

			return affectedPath;
		}

		/// <summary>
		/// Importation des données de paie
		/// </summary>
		/// <param name="fileNameUNC"></param>
		/// <param name="errorContainer"></param>
		/// <param name="rapport"></param>
		/// <param name="rapportDetaille"></param>
		internal static bool ImporteXmlTextReader (
			IPaieMainManager mainManager, 
			string fileNameUNC, 
			TypeDeclarationEnum? typeDeclaration,
			bool? dsnPASRAU,
			short? natureDeclaration,
			int elementsCount,
			UbiErrorContainer errorContainer, 
			ref string  rapport, 
			bool rapportDetaille,
			string marqueLogicielPaie,
			byte asyncProgress)
		{
			string fileNameScanned;

			#region Détermine le nom de fichier utilisable 
			// The name is first tried as given, then through its local form.
			if (File.Exists (fileNameUNC))
			{
				fileNameScanned = fileNameUNC;
			}
			else
			{
				string affectedPath =  GetLocalPath (fileNameUNC);
				// File.Exists returns false for null, so a name with no local form ends in the
				// false return below.
				if (File.Exists (affectedPath))
				{
					fileNameScanned = affectedPath;
				}
				else
				{
					// False means no readable file was found; nothing is imported and no error is
					// added to errorContainer.
					return false;
				}
			}
			#endregion Détermine le nom de fichier utilisable 

			using (XmlTextReader xtr = new XmlTextReader(fileNameScanned))
			{
                xtr.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                ImporteXmlTextReader(xtr, typeDeclaration, dsnPASRAU, natureDeclaration, mainManager, elementsCount, errorContainer, ref rapport, rapportDetaille, marqueLogicielPaie, asyncProgress);
            }
			// True only means a file was opened; read errors are reported through errorContainer.
			return true;
		}


		/// <summary>
		/// Lit le fichier XML d'un import et en crée les données importées (une par ligne, sous-lignes comprises).
		/// </summary>
		internal static void Importe(IImport import, byte[] fichierXML, UbiErrorContainer errorContainer, PaieOutils.AffichageAvancement affichage)
		{
			// Any failure, including malformed XML, is recorded as an error; rows imported before
			// the failure remain in the import.
			try
			{
				import.FichierXML = fichierXML;
				// ReadXml infers the tables; nested elements become child tables linked to their
				// parent rows by DataRelations.
				DataSet dataSet = new DataSet();
				using (MemoryStream stream = new MemoryStream(fichierXML))
				{
					dataSet.ReadXml(stream);
				}
				// The counter is passed by reference through every ImporteLigne call, so its value
				// carries across all tables in document order.
				int ordre = 0;
				foreach (DataTable table in dataSet.Tables)
				{
					// Les tables filles sont lues au travers des lignes de leur table mère.
					if (table.ParentRelations.Count > 0)
						continue;
					// Progress is reported once per top-level table, always at 0 percent.
					affichage?.Invoke(table.TableName, 0);
					foreach (DataRow row in table.Rows)
						ImporteLigne(import, row, ref ordre);
				}
			}
			catch (Exception e)
			{
				errorContainer.AddError("Lecture des données de paie (xml) - " + e.Message);
			}
		}

		/// <summary>
		/// Crée la donnée importée d'une ligne ; une table de regroupement (sans donnée propre) est parcourue.
		/// </summary>
		private static void ImporteLigne(IImport import, DataRow row, ref int ordre)
		{
			// The helper is chosen by table name; a table with no match is treated as a grouping
			// table with no data of its own.
			DonneeImportHelper helper = null;
			switch (row.Table.TableName)
			{
				case DictionnaireImport.TableEtablissement: helper = new EtablissementImportHelper(import); break;
				case DictionnaireImport.TableLieuTravail: helper = new LieuTravailImportHelper(import); break;
				case DictionnaireImport.TableCaisse: helper = new CaisseImportHelper(import); break;
				case DictionnaireImport.TableRubrique: helper = new RubriqueImportHelper(import); break;
				case DictionnaireImport.TableVariable: helper = new VariableImportHelper(import); break;
				case DictionnaireImport.TableParametrageCalcul: helper = new ParametrageCalculImportHelper(import); break;
				case DictionnaireImport.TableSalarie: helper = new SalarieImportHelper(import); break;
				case DictionnaireImport.TableBulletin: helper = new BulletinImportHelper(import); break;
				case "DSIJ": helper = new DSIJImportHelper(import); break;
				case DictionnaireImport.TableDADSU: helper = new DADSUImportHelper(import); break;
			}
			// A matched row is handled by its helper alone, and its child tables are not walked
			// here.
			if (helper != null)
			{
				helper.Importe(row, ref ordre);
				return;
			}
			// For a grouping table, each child row is visited recursively. For example, a wrapper
			// element holding several salary rows reaches SalarieImportHelper through this loop.
			foreach (DataRelation relation in row.Table.ChildRelations)
			{
				foreach (DataRow childRow in row.GetChildRows(relation))
					ImporteLigne(import, childRow, ref ordre);
			}
		}

		/// <summary>
		/// Crée ou met à jour les objets de paie à partir des données d'un import : les sous-données sont
		/// rangées par clef de leur donnée mère, puis chaque donnée de premier niveau est transférée dans l'ordre de lecture.
		/// </summary>
		internal static void GenereDonneesPaie(IImport import, UbiErrorContainer errorContainer, PaieOutils.AffichageAvancement affichage)
		{
			IPaieMainManager mainManager = import.MainManager;
			try
			{
				// Fills the code-to-key tables that the transfers look up.
				PrepareGeneration(true, mainManager);
				List<DonneeImportObject> racines = new List<DonneeImportObject>();
				foreach (IDonneeImport donnee in import.DonneesImportees)
				{
					// Sub-data is indexed by the key of its parent. The address dictionaries keep
					// one entry per key, with the last one read winning, while the list
					// dictionaries keep every entry.
					switch (donnee)
					{
						case SalarieAdresseImportObject d: SalariesAdresseImport[d.CodeSalarie] = d; break;
						case SalarieAbsenceImportObject d: Ajoute(SalariesAbsencesImport, d.CodeSalarie, d); break;
						case SalarieContratImportObject d: Ajoute(SalariesContratsImport, d.CodeSalarie, d); break;
						case SalarieDonneeExterneImportObject d: Ajoute(SalariesDonneesImport, d.CodeSalarie, d); break;
						case SalarieHistoriqueImportObject d: Ajoute(SalariesHistoriquesImport, d.CodeSalarie, d); break;
						case CaisseAdresseImportObject d: CaissesAdresseImport[d.IDCaisse] = d; break;
						case LieuTravailAdresseImportObject d: LieuxTravailAdresseImport[d.CodeLieuTravail] = d; break;
						case BulletinRubriqueImportObject d: Ajoute(BulletinsRubriquesImport, d.IdBulletinImport, d); break;
						case BulletinVariableImportObject d: Ajoute(BulletinsVariablesImport, d.IdBulletinImport, d); break;
						case BulletinDonneeExterneImportObject d: Ajoute(BulletinsDonneesImport, d.IdBulletinImport, d); break;
						case ParametrageCalculRubriqueImportObject d: Ajoute(ParametragesRubriquesImport, d.CodeParametrage, d); break;
						case ParametrageCalculVariableImportObject d: Ajoute(ParametragesVariablesImport, d.CodeParametrage, d); break;
						// Any other type is taken as root data; an object that is not a
						// DonneeImportObject throws InvalidCastException, which the catch reports
						// before anything is transferred.
						default: racines.Add((DonneeImportObject)donnee); break;
					}
				}
				// Sorting by Ordre restores reading order. List.Sort is not stable, so roots with
				// equal Ordre may change places.
				racines.Sort((a, b) => a.Ordre.CompareTo(b.Ordre));
				// All transfers share one transaction; an exception before Commit leaves it
				// uncommitted.
				using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
				{
					int n = 0;
					foreach (DonneeImportObject racine in racines)
					{
						// The percentage is computed before each transfer: with 4 roots it shows
						// 0, 25, 50 and 75. The zero-count branch cannot be reached inside the
						// loop.
						affichage?.Invoke(racine.GetType().Name, racines.Count == 0 ? 100 : 100 * n++ / racines.Count);
						// Roots are transferred with a null parent.
						racine.TransfertPaie(null);
					}
					import.Importe = true;
					// The import is marked as done just before the commit, inside the same
					// transaction scope.
					scope.Commit(errorContainer, true);
				}
			}
			catch (Exception e)
			{
				errorContainer.AddError("Génération des données de paie - " + e.Message);
			}
			finally
			{
				// The lookup tables are reset and the sub-data dictionaries cleared even on
				// failure, so the next import starts with no leftover entries.
				PrepareGeneration(false, mainManager);
				foreach (IDictionary liste in new IDictionary[] { SalariesAdresseImport, SalariesAbsencesImport, SalariesContratsImport, SalariesDonneesImport, SalariesHistoriquesImport, CaissesAdresseImport, LieuxTravailAdresseImport, BulletinsRubriquesImport, BulletinsVariablesImport, BulletinsDonneesImport, ParametragesRubriquesImport, ParametragesVariablesImport })
					liste.Clear();
			}
		}

		/// <summary>
		/// Creates the list the first time a key is seen, then appends to it; duplicate data under
		/// the same key all stay.
		/// </summary>
		private static void Ajoute<TKey, T>(Dictionary<TKey, List<T>> listes, TKey clef, T donnee)
		{
			List<T> liste;
			if (!listes.TryGetValue(clef, out liste))
				listes[clef] = liste = new List<T>();
			liste.Add(donnee);
		}

		/// <summary>
		/// Sous-données d'un import, par clef de leur donnée mère, remplies le temps de GenereDonneesPaie.
		/// </summary>
		internal static readonly Dictionary<string, SalarieAdresseImportObject> SalariesAdresseImport = new Dictionary<string, SalarieAdresseImportObject>();
		/// <summary>
		/// These dictionaries are plain statics without ThreadStatic, so every caller of
		/// GenereDonneesPaie fills and clears the same instances.
		/// </summary>
		internal static readonly Dictionary<string, List<SalarieAbsenceImportObject>> SalariesAbsencesImport = new Dictionary<string, List<SalarieAbsenceImportObject>>();
		internal static readonly Dictionary<string, List<SalarieContratImportObject>> SalariesContratsImport = new Dictionary<string, List<SalarieContratImportObject>>();
		internal static readonly Dictionary<string, List<SalarieDonneeExterneImportObject>> SalariesDonneesImport = new Dictionary<string, List<SalarieDonneeExterneImportObject>>();
		internal static readonly Dictionary<string, List<SalarieHistoriqueImportObject>> SalariesHistoriquesImport = new Dictionary<string, List<SalarieHistoriqueImportObject>>();
		internal static readonly Dictionary<string, CaisseAdresseImportObject> CaissesAdresseImport = new Dictionary<string, CaisseAdresseImportObject>();
		internal static readonly Dictionary<string, LieuTravailAdresseImportObject> LieuxTravailAdresseImport = new Dictionary<string, LieuTravailAdresseImportObject>();
		internal static readonly Dictionary<Guid, List<BulletinRubriqueImportObject>> BulletinsRubriquesImport = new Dictionary<Guid, List<BulletinRubriqueImportObject>>();
		internal static readonly Dictionary<Guid, List<BulletinVariableImportObject>> BulletinsVariablesImport = new Dictionary<Guid, List<BulletinVariableImportObject>>();
		internal static readonly Dictionary<Guid, List<BulletinDonneeExterneImportObject>> BulletinsDonneesImport = new Dictionary<Guid, List<BulletinDonneeExterneImportObject>>();
		internal static readonly Dictionary<string, List<ParametrageCalculRubriqueImportObject>> ParametragesRubriquesImport = new Dictionary<string, List<ParametrageCalculRubriqueImportObject>>();
		internal static readonly Dictionary<string, List<ParametrageCalculVariableImportObject>> ParametragesVariablesImport = new Dictionary<string, List<ParametrageCalculVariableImportObject>>();

		#endregion Public Fields

		#region Private Fields

		/// <summary>
		/// ThreadStatic gives each thread its own copy, null until PrepareGeneration(true) runs on
		/// that thread, so the tables cannot be created by field initializers.
		/// </summary>
		[ThreadStatic]
		internal static Hashtable ListePKEtablissementsByCode;
		[ThreadStatic]
		internal static Hashtable ListePKSalariesByCode;
		[ThreadStatic]
		internal static Hashtable ListePKSalariesPostesByCodeSalarie;
		[ThreadStatic]
		internal static Hashtable ListePKSalariesDADSUByCodeSalarie;
		[ThreadStatic]
		internal static Hashtable ListePKRubriquesByCode;
		[ThreadStatic]
		internal static Hashtable ListeOrdreRubriquesByCode;
		[ThreadStatic]
		internal static Hashtable ListeSensRubriquesByCode;
		[ThreadStatic]
		internal static Hashtable ListePKVariablesByAlias;
		[ThreadStatic]
		internal static Hashtable ListePKCaissesExternesByID;


		/// <summary>
		/// Starts at 0 on each thread. PrepareGeneration never resets it, and InitListes only
		/// raises it to the highest Ordre found.
		/// </summary>
		[ThreadStatic]
		internal static long NumeroRubrique;

		#endregion Private Fields

		#region Internal Properties

		/// <summary>
		/// Prépare (début) ou libère (fin) les listes de correspondance de l'import
		/// </summary>
		/// <param name="debut">true en début d'import, false en fin d'import</param>
		/// <param name="mainManager"></param>
		private static void PrepareGeneration (bool debut, IPaieMainManager mainManager)
		{
			// Each table is a new empty Hashtable at the start of an import and null at the end,
			// which releases the entries.
			ListePKEtablissementsByCode = debut ? new Hashtable () : null;
			ListePKSalariesByCode = debut ? new Hashtable () : null;
			ListePKSalariesPostesByCodeSalarie = debut ? new Hashtable () : null;
			ListePKSalariesDADSUByCodeSalarie = debut ? new Hashtable () : null;
			ListePKRubriquesByCode = debut ? new Hashtable () : null;
			ListeOrdreRubriquesByCode = debut ? new Hashtable () : null;
			ListeSensRubriquesByCode = debut ? new Hashtable () : null;
			ListePKVariablesByAlias = debut ? new Hashtable () : null;
			ListePKCaissesExternesByID = debut ? new Hashtable () : null;

			if (debut)
			{
				InitListes (mainManager);
			}

			// Sets the processing type for the current thread for the duration of the import.
			PaieVariablesThread.TypeTraitement = debut ? TypeTraitementEnum.Import : TypeTraitementEnum.Aucun;
		}

		private static void InitListes (IPaieMainManager mainManager)
		{
			// Hashtable.Add throws ArgumentException on a duplicate key, so two establishments
			// with the same code stop the preparation; callers catch this and record it as an
			// error.
			foreach (IEtablissement etablissement in mainManager.DossierManager.GetAllEtablissements ())
			{
                ListePKEtablissementsByCode.Add(etablissement.Code, etablissement.InstanceId);
			}


			foreach (ISalarie salarie in mainManager.SalariesManager.GetAllSalaries())
			{
				ListePKSalariesByCode.Add (salarie.Code, salarie.InstanceId);
				// SalariePoste is dereferenced without a check, so a null value throws
				// NullReferenceException.
				ListePKSalariesPostesByCodeSalarie.Add (salarie.Code, salarie.SalariePoste.InstanceId);
				ISalarieDADSU salarieDADSU = salarie.SalarieDADSU;
				// Only employees with DADSU data get an entry; for the others, GetPKSalarieDADSU
				// returns null.
				if (salarieDADSU != null)
				{
					ListePKSalariesDADSUByCodeSalarie.Add (salarie.Code, salarieDADSU.InstanceId);
				}
			}

			foreach (IRubrique rubrique in mainManager.PlanPaieManager.GetAllRubriques())
			{
				// Keeps the highest order seen. For example, with orders 10, 40 and 25 and a
				// starting value of 0, it ends at 40.
				if (rubrique.Ordre > NumeroRubrique)
				{
					NumeroRubrique = rubrique.Ordre;
				}
                ListePKRubriquesByCode.Add(rubrique.Code, rubrique.InstanceId);
				ListeOrdreRubriquesByCode.Add (rubrique.Code, rubrique.Ordre);
				ListeSensRubriquesByCode.Add(rubrique.Code, rubrique.Sens);
			}

			foreach (IVariable variable in mainManager.PlanPaieManager.GetAllVariables ())
			{
                // Keys are unique aliases; GetPKVariable converts the alias it receives the same
                // way before the lookup.
                ListePKVariablesByAlias.Add(variable.AliasUnique, variable.InstanceId);
			}

            foreach (ICaisseExterne caisse in mainManager.LienPaieExterneManager.GetAllCaisseExternes())
            {
                // Keyed by the external fund code, which GetPKCaisseExterne receives as iDCaisse.
                ListePKCaissesExternesByID.Add(caisse.Code, caisse.InstanceId);
            }
		}

		/// <summary>
		/// An empty code gives null, and so does an unknown one, because the Hashtable indexer
		/// returns null for a missing key. Called outside an import, the table is null and the
		/// lookup throws NullReferenceException.
		/// </summary>
		internal static Guid? GetPKEtablissement(string codeEtablissement, IPaieMainManager mainManager)
		{
			if (String.IsNullOrEmpty(codeEtablissement))
			{
				return null;
			}
			return (Guid?)ListePKEtablissementsByCode[codeEtablissement];
		}

		internal static                Guid? GetPKSalarie (string codeSalarie, IPaieMainManager mainManager)
		{
			if (String.IsNullOrEmpty(codeSalarie))
			{
				return null;
			}
			return (Guid?)ListePKSalariesByCode[codeSalarie];
		}

		internal static Guid? GetPKSalariePoste(string codeSalarie, IPaieMainManager mainManager)
		{
			if (String.IsNullOrEmpty(codeSalarie))
			{
				return null;
			}
			return (Guid?)ListePKSalariesPostesByCodeSalarie[codeSalarie];
		}

		internal static Guid? GetPKSalarieDADSU (string codeSalarie, IPaieMainManager mainManager)
		{
			if (String.IsNullOrEmpty(codeSalarie))
			{
				return null;
			}
			return (Guid?)ListePKSalariesDADSUByCodeSalarie[codeSalarie];
		}

		internal static Guid? GetPKRubrique(string codeRubrique, IPaieMainManager mainManager)
		{
			if (String.IsNullOrEmpty(codeRubrique))
			{
				return null;
			}
			return (Guid?) ListePKRubriquesByCode[codeRubrique];
		}

		internal static Guid? GetPKVariable (string aliasVariable, IPaieMainManager mainManager)
		{
			if (String.IsNullOrEmpty(aliasVariable))
			{
				return null;
			}
            // The alias is converted to its unique form so that it matches the keys stored by
            // InitListes.
            string aliasUnique = PaieHelperObject.GetAliasUnique(aliasVariable);
			return (Guid?)ListePKVariablesByAlias[aliasUnique];
		}

		internal static Guid? GetPKCaisseExterne(string iDCaisse, IPaieMainManager mainManager)
		{
			if (String.IsNullOrEmpty(iDCaisse))
			{
				return null;
			}
			return (Guid?)ListePKCaissesExternesByID[iDCaisse];
		}

		#endregion Internal Properties
	}
}
