namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	using System;
	using System.Collections;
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
			int compte;

			// Returns -1 for a missing file as well as for a read failure, so callers cannot tell
			// the two apart.
			if (String.IsNullOrEmpty (fileName) ||
				!File.Exists (fileName))
			{
				return -1;
			}

            PaieOutils.AffichageProgression.Progression_SetLabelAvancement(asyncProgress, "Préparation ...");
			using (var reader = new System.Xml.XmlTextReader(fileName))
			{
                // DTDs are refused, so a document declaring one fails and is reported through the
                // error container.
                reader.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
				try
				{
					compte = ImportDonneesHelper.GetMainElementsCount (reader);
				}
				catch (Exception e)
				{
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
				// The lookup tables must be filled before the import runs, because the GetPK
				// methods index them directly and would fail on null tables.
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
				errorContainer.AddError ("Lecture des données de paie (xml) - " + e.Message);
			}
			finally
			{
				// Tables are released and the thread processing type reset even when the import
				// throws.
				PrepareGeneration (false, mainManager);
			}
			xtr.Close ();

			if (rapportDetaille)
			{
				rapport += "Import -> " + (DateTime.Now - dtDebut).ToString ();
			}

			// Cache release runs after the import whether it succeeded or failed, because
			// exceptions were already caught above.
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
			bool isLocal = false;
			string db;
			string remoteFileName;

			string affectedPath;


			// Only a name recognised as local yields a path; a remote or unparsable name yields
			// null, which File.Exists treats as absent.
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
			if (File.Exists (fileNameUNC))
			{
				fileNameScanned = fileNameUNC;
			}
			else
			{
				string affectedPath =  GetLocalPath (fileNameUNC);
				if (File.Exists (affectedPath))
				{
					fileNameScanned = affectedPath;
				}
				else
				{
					// A file found neither as given nor by its local path returns false without
					// adding an error.
					return false;
				}
			}
			#endregion Détermine le nom de fichier utilisable 

			using (XmlTextReader xtr = new XmlTextReader(fileNameScanned))
			{
                xtr.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                ImporteXmlTextReader(xtr, typeDeclaration, dsnPASRAU, natureDeclaration, mainManager, elementsCount, errorContainer, ref rapport, rapportDetaille, marqueLogicielPaie, asyncProgress);
            }
			return true;
		}


		#endregion Public Fields

		#region Private Fields

		/// <summary>
		/// Per-thread tables: each thread has its own copy, so they are only filled on a thread
		/// that went through PrepareGeneration, and other threads see null.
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
		/// Keeps the highest rubric order seen; it is never reset here, so it can only grow across
		/// imports on the same thread.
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

			PaieVariablesThread.TypeTraitement = debut ? TypeTraitementEnum.Import : TypeTraitementEnum.Aucun;
		}

		private static void InitListes (IPaieMainManager mainManager)
		{
			foreach (IEtablissement etablissement in mainManager.DossierManager.GetAllEtablissements ())
			{
                // Hashtable.Add throws on a duplicate code, so two establishments, employees,
                // rubrics, variables or external funds sharing a code abort the preparation.
                ListePKEtablissementsByCode.Add(etablissement.Code, etablissement.InstanceId);
			}


			foreach (ISalarie salarie in mainManager.SalariesManager.GetAllSalaries())
			{
				ListePKSalariesByCode.Add (salarie.Code, salarie.InstanceId);
				// Assumes every employee has a SalariePoste, unlike SalarieDADSU which is checked
				// for null.
				ListePKSalariesPostesByCodeSalarie.Add (salarie.Code, salarie.SalariePoste.InstanceId);
				ISalarieDADSU salarieDADSU = salarie.SalarieDADSU;
				if (salarieDADSU != null)
				{
					ListePKSalariesDADSUByCodeSalarie.Add (salarie.Code, salarieDADSU.InstanceId);
				}
			}

			foreach (IRubrique rubrique in mainManager.PlanPaieManager.GetAllRubriques())
			{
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
                ListePKVariablesByAlias.Add(variable.AliasUnique, variable.InstanceId);
			}

            foreach (ICaisseExterne caisse in mainManager.LienPaieExterneManager.GetAllCaisseExternes())
            {
                ListePKCaissesExternesByID.Add(caisse.Code, caisse.InstanceId);
            }
		}

		internal static Guid? GetPKEtablissement(string codeEtablissement, IPaieMainManager mainManager)
		{
			if (String.IsNullOrEmpty(codeEtablissement))
			{
				return null;
			}
			// An unknown code returns null, since the Hashtable indexer gives null for a missing
			// key; called outside an import, the table is null and this throws.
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
            // The alias is normalised the same way the variables were keyed in InitListes,
            // otherwise lookups would miss.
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
