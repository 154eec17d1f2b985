/*
 * Manages the connection settings and lifecycle of the orchestration database and of the
 * per-dossier payroll databases, on SQL Server or SQL Server Compact. Setter methods write the
 * URL, login, password and schema into configuration, and the SQL Server paths later read them
 * back to build connections and to parse server and base names, so those setters must run first.
 * Connection builders produce an IDbConnection that ExecuteQuery opens, queries once, maps any
 * provider error to a StatutConnexion, and closes. On top of this sit connection probes, reading
 * and checking a dossier's synchronisation id, and creating, referencing, deleting, backing up and
 * restoring databases. When HelperSystemConfig.IsDsOnline is set, queries are schema-qualified and
 * base names are compared with their schema.
 */
using System;
using System.Data;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using Sage.Common.Tools.Base;
using Sage.Common.Tools.Configuration;
using AlteTra.Velnefen.Main;
using AlteTra.HelperSystem.Model;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Sql.Drivers;

namespace AlteTra.Orchestra.Velnefen.Administration
{
	public static class AdministrationDossiers
	{
		/// <summary>
		/// Joined with ":" to build and strip the configured SQL Server URL, for example
		/// "SqlClient:server=SRV; database=Paie".
		/// </summary>
		private const string _prefixeSQLServer2005Url = "SqlClient";
		public const string VersionDBDossier = "2.3.0.0";

		/// <summary>
		/// Callback that ExecuteQuery hands the open data reader to; whatever it returns becomes
		/// ExecuteQuery's result.
		/// </summary>
		private delegate object ReadDelegate(IDataReader reader);

		/// <summary>
		/// Its ASCII bytes serve as the HMAC key in GetDeclarationFromIdDs.
		/// </summary>
		private const string IdAed = "00000000-0000-0000-0000-000000000000";

		/// <summary>
		/// Only the model DLL version decides the result; versionClient and the server display
		/// version appear only in the message. Any difference fails, whether the client is older or
		/// newer.
		/// </summary>
		public static bool VerifieVersionClientServeur(string versionClient, Version dllAlteTraModelClient, out string messageErreur)
		{
			string versionServeur = PaieVersion.CurrentVersionDSPourAffichage;
			if (PaieVersion.GetVersionDllAlteTraModel().CompareTo(dllAlteTraModelClient) != 0)
			{
				messageErreur = "Déclarations Sociales ne peut être lancé :"+Environment.NewLine+ "La version installée sur le serveur (" + versionServeur + ") est différente de celle du poste client (" + versionClient + ").";
				return false;
			}
			else
			{
				messageErreur = null;
				return true;
			}
		}

		/// <summary>
		/// Returns true only for a non-null baseSociete with no open connection. A null baseSociete
		/// returns false without adding an error. When connections exist, the error text depends on
		/// whether the manager is used by proxies.
		/// </summary>
		private static bool VerifyConnexions(PaieOrchestraMainManagerObject mainManager, IBaseSociete baseSociete, UbiErrorContainer errorContainer)
		{
			if (baseSociete != null)
			{
				if (baseSociete.NbConnexions > 0)
				{
					if (mainManager.UsedByProxies)
					{
						errorContainer.AddError("Traitement impossible : Des utilisateurs sont connectés à ce dossier.");
					}
					else
					{
						errorContainer.AddError("Traitement impossible : Vous êtes connecté à ce dossier.");
					}
					return false;
				}
				return true;
			}
			return false;
		}

		public static string GetUrl()
		{
			// Null when no URL is configured; TryConnectOrchestraSqlServer treats that as missing
			// connection info.
			return SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabaseUrl, null);
		}

		public static string GetLogin()
		{
			return SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabaseLogin, null);
		}

		/// <summary>
		/// The password comes from the cache configuration container, not from SctConfiguration
		/// like the URL and login.
		/// </summary>
		public static SecureString GetSinglePassword()
		{
			return SbfCacheConfigContainer.DatabasePassword;
		}

		/// <summary>
		/// For Compact, the URL, login and password settings are cleared and the password is stored
		/// through PaieSqlServerCompactDialect under keyDeclaration. For every other type, the SQL
		/// Server dialect is selected and the schema defaults to "dbo" when schemaName is null.
		/// </summary>
		public static void SetUbiCacheDatabaseInfos(TypeSGBD typeSGBD, string url, string login, SecureString declaration,string keyDeclaration, bool SSPI, string schemaName)
		{
			if (typeSGBD == TypeSGBD.SqlServerCE)
			{
				UbiCache.DatabaseDialect = "SqlServerCompact";
				SctConfiguration.SetStringValue(UbiConfigurationKeys.CacheDatabaseUrl, null);
				SctConfiguration.SetStringValue(UbiConfigurationKeys.CacheDatabaseLogin, null);
				SctConfiguration.SetSecureStringValue(UbiConfigurationKeys.CacheDatabaseSecurePassword, null);
				PaieSqlServerCompactDialect.SetDeclarationInfosPosteServeur(keyDeclaration, declaration);
			}
			else
			{
				UbiCache.DatabaseDialect = "SqlServer";
				SctConfiguration.SetStringValue(UbiConfigurationKeys.CacheDatabaseUrl, url);
				SctConfiguration.SetStringValue(UbiConfigurationKeys.CacheDatabaseSchema, (schemaName == null)? "dbo" : schemaName);
				// A non-empty login forces SQL authentication with the given password. An empty
				// login stores "" with no password and lets the SSPI flag choose NT
				// authentication.
				if (!string.IsNullOrEmpty(login))
				{
					PaieOrchestraSettingsHelper.SetAuthentificationNT(false);
					SctConfiguration.SetStringValue(UbiConfigurationKeys.CacheDatabaseLogin, login);
					SctConfiguration.SetSecureStringValue(UbiConfigurationKeys.CacheDatabaseSecurePassword, declaration);
				}
				else
				{
					PaieOrchestraSettingsHelper.SetAuthentificationNT(SSPI);
					SctConfiguration.SetStringValue(UbiConfigurationKeys.CacheDatabaseLogin, "");
					SctConfiguration.SetSecureStringValue(UbiConfigurationKeys.CacheDatabaseSecurePassword, null);
				}
			}
		}

		/// <summary>
		/// Resets the base prefix to null and the suffix to the client default before storing the
		/// connection info, so names built afterwards use those values.
		/// </summary>
		public static void SetAppSettingsInfo(TypeSGBD typeSGBD, string url, string login, SecureString declaration, string keyDeclaration, bool SSPI,string schemaName = null)
		{			
			var suffixeDefaut = ClientSettings.Instance.SuffixeDefaut;
			PaieOrchestraSettingsHelper.SetOrchestraPrefixeBase(null);
			PaieOrchestraSettingsHelper.SetOrchestraSuffixeBase(suffixeDefaut);
			SetUbiCacheDatabaseInfos(typeSGBD, url, login, declaration, keyDeclaration, SSPI,schemaName);
		}

		public static void SetConnectionInfoOrchestraToService(TypeSGBD typeSGBD, string url, string login, SecureString declaration, string keyDeclaration, bool SSPI, int topCount, int anneeDADSU)
		{
			// No schemaName is passed here, so a SQL Server setup always gets the "dbo" schema.
			SetAppSettingsInfo(typeSGBD, url, login, declaration, keyDeclaration, SSPI);
			// topCount becomes the chunk size used for cache queries.
			SbfCacheConfigContainer.QueryChunkSize = topCount;
			PaieVersion.SetPaieSettings(anneeDADSU); 
		}

		/// <summary>
		/// Returns the first column of the first row, or null when there is no row. A NULL column
		/// comes back as DBNull.Value, which is why callers test for both.
		/// </summary>
		private static object ReadIdSynchro(IDataReader dr)
		{
			if (dr != null && dr.Read())
			{
				return dr.GetValue(0);
			}
			return null;
		}

		/// <summary>
		///Vérifier si le fichier RepareBase existe dans le dossier Orchestrapaye 
		///si il existe , il va réparer la base pour connexion
		///sinon on affiche le message d'erreur 
		/// </summary>
		private static bool BaseAReparer()
		{
			// Only the presence of RepareBase.txt in the application base directory matters; its
			// content is never read.
			return File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\RepareBase.txt");
		}

		/// <summary>
		/// Réparer la base 
		/// </summary>
		public static bool RepareBase(string chemin, string fichier, SecureString motPasse, out string messageErreur)
		{
			messageErreur = null;
			try
			{
				using (var sqlCeEngine = new System.Data.SqlServerCe.SqlCeEngine(GetSqlServerCeUrl(chemin, fichier, motPasse)))
				{
					sqlCeEngine.Repair("DataSource=; password='" + motPasse.ConvertToUnsecureString() + "'",
						System.Data.SqlServerCe.RepairOption.RecoverCorruptedRows);
				}
				return true;
			}
			catch (System.Data.SqlServerCe.SqlCeException ex)
			{
				messageErreur = ex.Message + "\r\n";
				UbiLog.Debug("RepareBase : Dossier = "+chemin+"\\"+fichier+" Message : "+messageErreur);
				return false;
			}
		}

		/// <summary>
		/// Permet de changer le mot de passe 
		/// </summary>
		public static bool ChangementMotPasseOK(string chemin, string fichier, SecureString oldMotPasse, SecureString newMotPasse, out string messageErreur)
		{
			messageErreur = null;
			try
			{
				var result = SbfSqlDriversManager.Instance.SqlServerCE.CheckConnection(GetSqlServerCeUrl(chemin, fichier, oldMotPasse));

				if(result == 0)
				{
					using (var sqlCeEngine = new System.Data.SqlServerCe.SqlCeEngine(GetSqlServerCeUrl(chemin, fichier, oldMotPasse)))
						sqlCeEngine.Compact("DataSource=; password='" + newMotPasse.ConvertToUnsecureString() + "'");

					return true;
				}

				return false;
			}
			catch (System.Data.SqlServerCe.SqlCeException ex)
			{
				messageErreur = ex.Message + "\r\n";
				return false;
			}
		}

		/// <summary>
		/// Retourne l'identifiant technique de la base connectée (renvoie Guid.Empty si l'identifiant technique n'est pas valorisé)
		/// </summary>
		public static Guid TryConnectDossier(TypeSGBD typeSGBD, string nomDossier, string cheminDossier, string schemaName, out StatutConnexion statut, out string messageErreur)
		{
			statut = StatutConnexion.Erreur;
			object idSynchro = DBNull.Value;
			if (HelperSystemConfig.IsDsOnline)
			{
				var prefixe = string.Empty;
				if (string.IsNullOrEmpty(schemaName)==false)
				{
					// A schema that already starts with '[' is used as given. Otherwise it is
					// bracketed with ']' doubled, so my]s becomes "[my]]s].".
					if (schemaName[0] == '[')
						prefixe = schemaName + ".";
					else
						prefixe = "[" + schemaName.Replace("]", "]]") + "].";
				}

				using (IDbConnection cnx = GetSqlConnexion(cheminDossier, nomDossier, typeSGBD))
				{
					// Place le statut en connecter si tout se passe bien
					idSynchro = ExecuteQuery(cnx, "select [IdDossierPaie] from " + prefixe+"[InfosSynchronisation]", out statut, out messageErreur, ReadIdSynchro);

					// Both a missing row (null) and a NULL column (DBNull) mean the id is not set,
					// so Guid.Empty is returned.
					if (idSynchro == DBNull.Value || idSynchro == null)
					{
						return Guid.Empty;
					}
					else
					{
						SbfSqlDialect dialect = PaieCacheContainer.GetDialect(typeSGBD);

						//Renvoi le GUID en base
						return (Guid) UbiGuid.Box(dialect.FromDbGuid((Guid) idSynchro));
					}
				}
			}
			using (IDbConnection cnx = GetSqlConnexion(cheminDossier, nomDossier, typeSGBD))
			{
				// Place le statut en connecter si tout se passe bien
				idSynchro = ExecuteQuery(cnx, "select [IdDossierPaie] from [InfosSynchronisation]", out statut, out messageErreur, ReadIdSynchro);

				// On failed authentication, the file is assumed to still use the client's login
				// password. It is re-encrypted with the per-dossier password held by the Compact
				// dialect, and the query is run once more.
				if (statut == StatutConnexion.AuthentificationEchouee)
				{
					string errorMessage = null;
					if (ChangementMotPasseOK(cheminDossier, nomDossier, ClientSettings.Instance.MotPasse, PaieSqlServerCompactDialect.GetDeclarationInfosPosteServeur(cheminDossier, nomDossier), out errorMessage))
					{
						idSynchro = ExecuteQuery(cnx, "select [IdDossierPaie] from [InfosSynchronisation]", out statut, out messageErreur, ReadIdSynchro);
					}
					else
					{
						messageErreur = errorMessage;
					}
				}
				// On vérifie ici si l'erreur correspond à un erreur d'une base à réparer en passant par la fonction BaseAReparer
				if (statut == StatutConnexion.Erreur && BaseAReparer() && RepareBase(cheminDossier, nomDossier, PaieSqlServerCompactDialect.GetDeclarationInfosPosteServeur(cheminDossier, nomDossier), out messageErreur))
				{
					idSynchro = ExecuteQuery(cnx, "select [IdDossierPaie] from [InfosSynchronisation]", out statut, out messageErreur, ReadIdSynchro); 
				}

				if (idSynchro == DBNull.Value || idSynchro == null)
				{
					return Guid.Empty;
				}
				else
				{
					SbfSqlDialect dialect = PaieCacheContainer.GetDialect(typeSGBD);

					//Renvoi le GUID en base
					return (Guid)UbiGuid.Box(dialect.FromDbGuid((Guid)idSynchro));
				}
			}
		}

		/// <summary>
		/// Targets the orchestration file named in the client settings. Success depends only on
		/// reaching Connecte.
		/// </summary>
		private static bool TryConnectOrchestraSqlServerCE(out StatutConnexion statut, out string messageErreur)
		{
			using (IDbConnection cnx = GetSqlConnexion(ClientSettings.Instance.NomServeurOrchestra, ClientSettings.Instance.NomBaseOrchestra, TypeSGBD.SqlServerCE))
			{
				// With no read callback, the statement is not executed, so only opening the
				// connection is tested.
				ExecuteQuery(cnx, "select * from [__sysobjects]", out statut, out messageErreur, null);
				return (statut == StatutConnexion.Connecte);
			}
		}

		/// <summary>
		/// Without a configured URL, this returns false with the preset "Infos de connexion
		/// incorrectes" message and Erreur status, and never tries to connect.
		/// </summary>
		private static bool TryConnectOrchestraSqlServer(out StatutConnexion statut, out string messageErreur)
		{
			statut = StatutConnexion.Erreur;
			messageErreur = "Infos de connexion incorrectes";
			string url = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabaseUrl, null);
			string login = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabaseLogin, null);
			SecureString password = GetSinglePassword();
			if (url == null)
			{
				return false;
			}
			using (IDbConnection cnx = GetSqlServer2005Connexion(url, login, password))
			{
				ExecuteQuery(cnx, "select * from [sysobjects]", out statut, out messageErreur, null);
				return (statut == StatutConnexion.Connecte);
			}
		}

		/// <summary>
		/// BaseExistante is handled as SQL Server. Any other type returns false with "Base non
		/// gérée".
		/// </summary>
		public static bool TryConnectOrchestra(TypeSGBD typeSGBD, out StatutConnexion statut, out string messageErreur)
		{
			statut = StatutConnexion.Erreur;
			messageErreur = "Base non gérée";
			switch (typeSGBD)
			{
				case TypeSGBD.SqlServer:
				case TypeSGBD.BaseExistante:
					return TryConnectOrchestraSqlServer(out statut, out messageErreur);
				case TypeSGBD.SqlServerCE:
					return TryConnectOrchestraSqlServerCE(out statut, out messageErreur);
			}
			return false;
		}

		/// <summary>
		/// OrchestraInitialisee is set only when creation reports success. Both a false result and
		/// an exception become entries in errorContainer.
		/// </summary>
		private static void CreateOrchestraSqlServerCE(UbiErrorContainer errorContainer)
		{
			try
			{
				if (InitialisationDossier.CreationBaseDonnees(ClientSettings.Instance.NomServeurOrchestra, TypeSGBD.SqlServerCE, ClientSettings.Instance.NomBaseOrchestra, ClientSettings.Instance.Login, ClientSettings.Instance.MotPasse))
				{
					ClientSettings.Instance.OrchestraInitialisee = true;
				}
				else
				{
					errorContainer.AddError("Base non créée");
				}
			}
			catch (Exception ex)
			{
				errorContainer.AddError(ex.Message);
			}
		}

		private static void CreateOrchestraSqlServer(UbiErrorContainer errorContainer)
		{
			try
			{
				string nomServeur, nomBase;
				// Server and base names come from parsing the configured URL; either can be null
				// if the URL is not in the two-part "server=…; database=…" form.
				ExtractSQLServer2005FromUrl(out nomServeur, out nomBase);
				string login= SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabaseLogin, null);
				SecureString password = GetSinglePassword();
				if (InitialisationDossier.CreationBaseDonnees(nomServeur, TypeSGBD.SqlServer, nomBase, login, password))
				{
					ClientSettings.Instance.OrchestraInitialisee = true;
				}
				else
				{
					errorContainer.AddError("Base non créée");
				}
			}
			catch (Exception ex)
			{
				errorContainer.AddError(ex.Message);
			}
		}
		/// <summary>
		/// Returns the collected error text. For Compact, when no Compact driver is loaded, nothing
		/// is attempted and no error is added.
		/// </summary>
		public static string CreateOrchestra(TypeSGBD typeSGBD)
		{
			UbiErrorContainer errorContainer = new UbiErrorContainer();
			switch (typeSGBD)
			{
				case TypeSGBD.SqlServer:
				case TypeSGBD.BaseExistante:
					CreateOrchestraSqlServer(errorContainer);
					break;
				case TypeSGBD.SqlServerCE:
					if (SbfSqlDriversManager.Instance.SqlServerCE != null)
					{
						CreateOrchestraSqlServerCE(errorContainer);
					}
					break;
			}
			return errorContainer.GlobalMessage;
		}
		
		private static void ReferenceOrchestraSqlServerCE(string cheminOrchestra)
		{
			// The directory holding the orchestration file becomes the folder for dossiers. The
			// SQL Server variant records nothing.
			ClientSettings.Instance.CheminDossiers = Path.GetDirectoryName(cheminOrchestra);
		}

		private static void ReferenceOrchestraSqlServer(string cheminOrchestra)
		{ }
		public static void ReferenceOrchestra(string cheminOrchestra, TypeSGBD typeSGBD)
		{
			switch (typeSGBD)
			{
				case TypeSGBD.BaseExistante:
				case TypeSGBD.SqlServer:
					ReferenceOrchestraSqlServer(cheminOrchestra);
					break;
				case TypeSGBD.SqlServerCE:
					ReferenceOrchestraSqlServerCE(cheminOrchestra);
					break;
			}
		}

		/// <summary>
		/// Opens the connection, sets Connecte, and runs the statement only when readMethod is
		/// given. Errors inside the command are logged and rethrown to the outer handlers. A
		/// SqlException or SqlCeException becomes a status plus message with a null result, and the
		/// finally block closes the connection in every case. Any other exception type propagates
		/// to the caller after the close.
		/// </summary>
		private static object ExecuteQuery(IDbConnection cnx, string sqlStr, out StatutConnexion statut, out string messageErreur, ReadDelegate readMethod)
		{
			try
			{
				cnx.Open();
				statut = StatutConnexion.Connecte;
				messageErreur = null;
				using (IDbCommand cmd = cnx.CreateCommand())
				{
					try
					{
						cmd.CommandText = sqlStr;
						if (readMethod != null)
						{
							return readMethod(cmd.ExecuteReader());
						}
						return null;
					}
					catch (Exception exception)
					{
						UbiLog.Log(UbiLog.SeverityEnum.Info, "ExecuteDirectQuery " + sqlStr, exception.Message);
						throw;
					}
				}
			}
			catch (System.Data.SqlClient.SqlException exception)
			{
				// This specific error number is reported as a missing base; every other
				// SqlException becomes a generic error.
				if (exception.Number == 4060)
				{
					statut = StatutConnexion.BaseInexistante;
				}
				else
				{
					statut = StatutConnexion.Erreur;
				}
				messageErreur = exception.Message;
				return null;
			}
			catch (System.Data.SqlServerCe.SqlCeException ex)
			{
				// These native error codes are split into missing base and failed authentication;
				// TryConnectDossier retries on the latter.
				if (ex.NativeError == 25009 || ex.NativeError == 25046)
				{
					statut = StatutConnexion.BaseInexistante;
				}
				else if (ex.NativeError == 25028 || ex.NativeError == 25140)
				{
					statut = StatutConnexion.AuthentificationEchouee;
				}
				else
				{
					statut = StatutConnexion.Erreur;
				}
				messageErreur = ex.Message;
				return null;	 
			}
			finally
			{
				cnx.Close();
			}
		}

		/// <summary>
		/// For example, ("SRV", "Paie") gives "SqlClient:server=SRV; database=Paie", the form that
		/// ExtractSQLServer2005FromUrl parses back.
		/// </summary>
		public static string GetSQLServer2005Url(string nomServeur, string nomBase)
		{
			return _prefixeSQLServer2005Url + ":" + "server=" + nomServeur + "; " + "database=" + nomBase;
		}

		public static string GetNomServeurFromUrl()
		{
			string nomServeur, nomBase;
			ExtractSQLServer2005FromUrl(out nomServeur, out nomBase);
			return nomServeur;
		}

		/// <summary>
		/// Strips the prefix, then expects exactly two ';'-separated parts, each holding exactly
		/// one '='. Only the values are read, trimmed, and the keys are not checked:
		/// "SqlClient:server=SRV; database=Paie" gives SRV and Paie. Any other shape leaves the
		/// outputs null.
		/// </summary>
		public static void ExtractSQLServer2005FromUrl(out string nomServeur, out string nomBase)
		{
			string connexionString = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabaseUrl, null);
			nomServeur = null;
			nomBase = null;
			connexionString = connexionString.Replace(_prefixeSQLServer2005Url + ":", "");
			String[] valeursChaine = connexionString.Split(';');
			if (valeursChaine.Length == 2)
			{
				String serveurChaine = valeursChaine[0];
				String[] serveurSegments = serveurChaine.Split('=');
				if (serveurSegments.Length == 2)
				{
					nomServeur = serveurSegments[1].Trim();
				}
				String baseChaine = valeursChaine[1];
				String[] baseSegments = baseChaine.Split('=');
				if (baseSegments.Length == 2)
				{
					nomBase = baseSegments[1].Trim();
				}
			}
		}

		/// <summary>
		/// Names come from the dossier's dialect; types other than Compact and SQL Server give a
		/// null connection.
		/// </summary>
		private static IDbConnection GetPaieSqlConnexion(IBaseSociete baseSociete)
		{
			if (baseSociete.TypeSGBD == TypeSGBD.SqlServerCE)
			{
				PaieSqlServerCompactDialect dialect = (PaieSqlServerCompactDialect)PaieCacheContainer.GetDialect(baseSociete);
				return GetSqlConnexion(dialect.NomServeur, dialect.NomBase, baseSociete.TypeSGBD);
			}
			if (baseSociete.TypeSGBD == TypeSGBD.SqlServer)
			{
				PaieSqlDialect dialect = (PaieSqlDialect)PaieCacheContainer.GetDialect(baseSociete);
				return GetSqlConnexion(dialect.NomServeur, dialect.NomBase, baseSociete.TypeSGBD);
			}
			return null;
		}

		/// <summary>
		/// Renvoi une url correspondant à la chaine de connexion d'un base SQLServerCE.
		/// </summary>
		/// <param name="chemin"></param> Chemin de la base
		/// <param name="fichier"></param> Nom du fichier
		/// <param name="motPasse"></param> Mot de passe
		private static string GetSqlServerCeUrl(string chemin,string fichier, SecureString motPasse)
		{
			string utilisateur = ClientSettings.Instance.Login;

			if (!string.IsNullOrEmpty(chemin) && chemin.EndsWith("\\"))
			{
				chemin = chemin.Remove(chemin.Length - 1, 1);	
			}

			return "DataSource=" + Path.Combine(chemin, fichier + ".sdf") + ";" + "password='" + motPasse.ConvertToUnsecureString() + "';";
		}

		/// <summary>
		/// Renvoi la chaine de connexion d'une connexion SQLServer2005 en vérifiant son authentification
		/// </summary>
		private static IDbConnection GetSqlServer2005Connexion(string ubiUrl, string login, SecureString motPasse)
		{
			string connexionString;

			if (PaieOrchestraSettingsHelper.GetAuthentificationNT())
			{
				connexionString = ubiUrl.Replace(_prefixeSQLServer2005Url + ":", "") + ";Integrated Security=SSPI";
				return new System.Data.SqlClient.SqlConnection(connexionString);
			}
			else
			{
				connexionString = ubiUrl.Replace(_prefixeSQLServer2005Url + ":", "") ?? "";
				return new System.Data.SqlClient.SqlConnection(connexionString, new System.Data.SqlClient.SqlCredential(login, motPasse));
			}		
		}

		/// <summary>
		/// Utilise les informations du dialect de la base societe passé en paramètre pour créer une connexion SQL
		/// </summary>
		/// <param name="nomServeur"></param> Nom du serveur/Chemin du dossier
		/// <param name="nomBase"></param> Nom de la base
		/// <param name="typeSGBD"></param> Type de la base
		private static IDbConnection GetSqlConnexion(string nomServeur, string nomBase, TypeSGBD typeSGBD)
		{
			// On test si c'est pour un dossier ou pour l'orchestra
			if (typeSGBD == TypeSGBD.SqlServerCE && SbfSqlDriversManager.Instance.SqlServerCE != null)
			{
				if (nomBase == ClientSettings.Instance.NomBaseOrchestra)
				{
					return SbfSqlDriversManager.Instance.SqlServerCE.CreateConnection(GetSqlServerCeUrl(nomServeur, nomBase, ClientSettings.Instance.MotPasse));
				}
				else
				{
					return SbfSqlDriversManager.Instance.SqlServerCE.CreateConnection(GetSqlServerCeUrl(nomServeur, nomBase, PaieSqlServerCompactDialect.GetDeclarationInfosPosteServeur(nomServeur, nomBase)));
				}
			}
			if (typeSGBD == TypeSGBD.SqlServer)
			{
				if (string.IsNullOrEmpty(nomServeur))
				{
					nomServeur = GetNomServeurFromUrl();
				}
				string login = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabaseLogin, null);
				SecureString password = GetSinglePassword();
				return GetSqlServer2005Connexion(GetSQLServer2005Url(nomServeur, nomBase), login, password);
			}
			return null;
		}

		/// <summary>
		/// Requête permettant de récupérer le ticket de synchronisation en fonction du dialecte
		/// </summary>
		/// <param name="cnx"></param> Chaine de Connexion
		/// <param name="typeSGBD"></param> Type de la base
		private static Guid RequeteIdSynchro(IDbConnection cnx, TypeSGBD typeSGBD, UbiErrorContainer errorContainer, out StatutConnexion statut, out string messageErreur, String nameDatabase = null)
		{
			statut = StatutConnexion.Erreur;
			messageErreur = "Problème en ticket de synchronisation";
			try
			{
				SbfSqlDialect dialect = PaieCacheContainer.GetDialect(typeSGBD);
				// Place le statut en connecter si tout se passe bien
				object idSynchro = DBNull.Value;

				if (HelperSystemConfig.IsDsOnline)
				{
					// Récupération du code du projet Saas
					idSynchro = ExecuteQuery(cnx, "select [Code] from [orchestra].[baseSociete] where NomBase ="+UbiString.Quote(nameDatabase), out statut, out messageErreur, ReadIdSynchro);
					// On remonte l'anomalie si le nom de la base est inexistant
					if (idSynchro == DBNull.Value || idSynchro == null)
					{
						return Guid.Empty;
					}
					// On cast le nom du schéma
					var schema = (string)idSynchro;
					idSynchro = ExecuteQuery(cnx, "select [IdDossierPaie] from [" + schema.Replace("]", "]]") + "].[InfosSynchronisation]", out statut, out messageErreur, ReadIdSynchro);
				}
				else
				{
					idSynchro = ExecuteQuery(cnx, "select [IdDossierPaie] from [InfosSynchronisation]", out statut, out messageErreur, ReadIdSynchro);
				}

				if (idSynchro == DBNull.Value || idSynchro == null)
				{
					return Guid.Empty;
				}
				else
				{
					//Renvoi le GUID en base
					return (Guid)UbiGuid.Box(dialect.FromDbGuid((Guid)idSynchro));
				}
			}
			catch (Exception ex)
			{
				errorContainer.AddError(ex.Message);
				return Guid.Empty;
			}
		}

		/// <summary>
		/// Permet d'obtenir le ticket de synchronisation pour un certain ensemble d'infos de connexions.
		/// </summary>
		/// <param name="nomServeur"></param> Nom du serveur/Chemin du dossier
		/// <param name="nomBase"></param> Nom de la base
		internal static Guid GetPaieIdSynchro(string nomServeur, string nomBase, TypeSGBD typeSGBD, UbiErrorContainer errorContainer,
									   out StatutConnexion statut, out string messageErreur)
		{
			using (IDbConnection cnx = GetSqlConnexion(nomServeur, nomBase, typeSGBD))
			{
				return RequeteIdSynchro(cnx, typeSGBD, errorContainer, out statut, out messageErreur);
			}
		}

		/// <summary>
		/// Permet d'obtenir le ticket de synchronisation pour une base dossier.
		/// </summary>
		internal static Guid GetPaieIdSynchro(IBaseSociete baseSociete, UbiErrorContainer errorContainer,
											  out StatutConnexion statut, out string messageErreur)
		{
			using (IDbConnection cnx = GetPaieSqlConnexion(baseSociete))
			{
				return RequeteIdSynchro(cnx, baseSociete.TypeSGBD, errorContainer, out statut, out messageErreur, baseSociete.NomBase);
			}
		}

		/// <summary>
		///  Vérification que le nom de fichier et l'idSynchro correspondent bien à une base
		/// </summary>
		/// <param name="fileName"></param>Nom de la base
		/// <param name="idSynchroDemande"></param> TicketGuid attendu
		/// <param name="typeSGBD"></param> Type de la base
		internal static bool VerifieIdSynchro(string fileName, Guid? idSynchroDemande, TypeSGBD typeSGBD,
										   UbiErrorContainer errorContainer, out StatutConnexion statut, string messageErreur)
		{
			statut = StatutConnexion.Erreur;
			messageErreur = "Erreur en vérification du dossier";
			// En cas d'idSynchroAttendu non renseigné, on ne réalise pas la verification
			if (idSynchroDemande == null) return true;
			// En cas d'idSynchroAttendu vide, on ne réalise pas la verification
			if (idSynchroDemande == Guid.Empty) return true;
			// On récupère le nom de la base et le chemin de fichier dans le fileName avant d'obtenir le ticket de la base
			string nomServeur = Path.GetDirectoryName(fileName);
			string nomBase = Path.GetFileNameWithoutExtension(fileName);
			if (!(GetPaieIdSynchro(nomServeur, nomBase, typeSGBD, errorContainer, out statut, out messageErreur) == idSynchroDemande.Value))
			{
				errorContainer.AddError("Le dossier déclaratif que vous avez sélectionné ne correspond pas au dossier de paie en cours.");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Stops before any change if the dossier is in use. The reference is removed in one
		/// transaction that also deletes the client when it has no base left, and then its parent
		/// when that has no client left. A failed commit throws UbiException.
		/// </summary>
		internal static void SuppressionBaseDonnees(PaieOrchestraMainManagerObject mainManager, IBaseSociete baseSociete, UbiErrorContainer errorContainer)
		{
			// Vérifie si un utilisateur est déjà connecté à la base
			if (!VerifyConnexions(mainManager, baseSociete, errorContainer))
				return;
			TypeSGBD typeSGBD = baseSociete.TypeSGBD;
			string nomBase = baseSociete.NomBase;
			// On n'oublie pas de supprimer le référencement dans l'orchestra
			using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
			{
				baseSociete.Delete();
				IClientPaie clientPaie = baseSociete.ClientPaie;
				if (clientPaie != null && clientPaie.BasesSocietes.Count == 0)
				{
					clientPaie.Delete();
					IClientSage clientSage = clientPaie.ClientSage;
					if (clientSage != null && clientSage.ClientsPaie.Count == 0)
					{
						clientSage.Delete();
					}
				}
				if (!scope.Commit(errorContainer)) throw new UbiException(errorContainer);
			}
			// Physical deletion happens only for MySql and Compact; a SQL Server base is only
			// dereferenced.
			if (errorContainer.ErrorCount == 0)
			{
				switch (baseSociete.TypeSGBD)
				{
					case TypeSGBD.MySql:
						OperationsMySql.DeleteBD(baseSociete, errorContainer);
						break;
					case TypeSGBD.SqlServerCE:
						OperationsSQLServerCE.DeleteBD(baseSociete, errorContainer);
						break;
				}
			}
		}

		/// <summary>
		/// A type mismatch returns false. The server name is normalised to null when it is the
		/// default Compact directory or the orchestration server, matching how
		/// AjouteDossierDansOrchestra stores it. Offline, both names must be equal using ordinal
		/// equality.
		/// </summary>
		public static bool VerifieInfosOrchestra(IBaseSociete baseSociete, string nomBase, string nomServeur, TypeSGBD typeSGBDVoulu)
		{
			if (HelperSystemConfig.IsDsOnline)
			{
				UbiLog.Debug("VerifieInfosOrchestra : baseSociete = " + baseSociete.Code);
				UbiLog.Debug("VerifieInfosOrchestra : nomBase = " + nomBase);
				UbiLog.Debug("VerifieInfosOrchestra : nomServeur = " + nomServeur);
			}

			string baseServeur = null;
			string baseBase = null;

			if (baseSociete.TypeSGBD != typeSGBDVoulu)
			{
				return false;
			}
			if (baseSociete.TypeSGBD == TypeSGBD.SqlServerCE)
			{
				PaieSqlServerCompactDialect dialect = (PaieSqlServerCompactDialect)PaieCacheContainer.GetDialect(baseSociete);
				baseServeur = dialect.NomServeur;
				baseBase = dialect.NomBase;
				if (SbfSqlServerCompactDialect.GetDataBaseDir(null) == nomServeur)
				{
					nomServeur = null;
				}
			}
			if (baseSociete.TypeSGBD == TypeSGBD.SqlServer)
			{
				PaieSqlDialect dialect = (PaieSqlDialect)PaieCacheContainer.GetDialect(baseSociete);
				baseServeur = dialect.NomServeur;
				baseBase = dialect.NomBase;
				string serveurOrchestra;
				string baseOrchestra;
				ExtractSQLServer2005FromUrl(out serveurOrchestra, out baseOrchestra);

				if (nomServeur == serveurOrchestra)
				{
					nomServeur = null;
				}
				if (HelperSystemConfig.IsDsOnline)
				{
					UbiLog.Debug("VerifieInfosOrchestra : dialect.NomServeur = " + dialect.NomServeur);
					UbiLog.Debug("VerifieInfosOrchestra : dialect.NomBase = " + dialect.NomBase);
					UbiLog.Debug("VerifieInfosOrchestra : serveurOrchestra = " + serveurOrchestra);
				}
			}

			if (HelperSystemConfig.IsDsOnline)
			{
				// Online, nomBase must look like "[Paie].dbo", giving base Paie and schema dbo.
				// Both are then compared case-insensitively and the server is ignored. Without
				// "]." the Substring calls throw.
				var separator = nomBase.IndexOf("].");

				var lastPart = nomBase.Substring(separator + 2, nomBase.Length - (separator + 2));
				nomBase = nomBase.Substring(1, separator - 1);

				UbiLog.Debug("VerifieInfosOrchestra : nomBase avant comparaison = " + nomBase);
				UbiLog.Debug("VerifieInfosOrchestra : baseSociete.DbSchemaName = " + baseSociete.DbSchemaName);

				return String.Equals(baseBase, nomBase, StringComparison.CurrentCultureIgnoreCase) && String.Equals(baseSociete.DbSchemaName, lastPart, StringComparison.CurrentCultureIgnoreCase);
			}

			return ((nomBase == baseBase) && (nomServeur == baseServeur));
		}

		/// <summary>
		/// The server name is stored as null when it is the default location, so the orchestration
		/// resolves it later. Client and base records are created and linked in one transaction
		/// whose failure throws UbiException. A second transaction copies the main establishment's
		/// company name. Returns the new base's id, or null if errors were recorded.
		/// </summary>
		public static Guid? AjouteDossierDansOrchestra(PaieOrchestraMainManagerObject mainManager, string nomBase, string nomServeur, TypeSGBD typeSGBD, TypeMarque marque)
		{
			if (typeSGBD == TypeSGBD.SqlServerCE)
			{
				if (SbfSqlServerCompactDialect.GetDataBaseDir(null) == nomServeur)
				{
					nomServeur = null;
				}
			}
			if (typeSGBD == TypeSGBD.SqlServer)
			{
				string serveurOrchestra;
				string baseOrchestra;
				ExtractSQLServer2005FromUrl(out serveurOrchestra, out baseOrchestra);
				if (nomServeur == serveurOrchestra)
				{
					nomServeur = null;
				}
			}			
	
			IBaseSociete baseSociete = null;
			UbiErrorContainer errorContainer = new UbiErrorContainer();
			using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
			{
				IClientSage clientSage = mainManager.AdministrationManager.CreateClientSage();
				IClientPaie clientPaie = mainManager.AdministrationManager.CreateClientPaie();
				clientPaie.ClientSage = clientSage;
				clientPaie.Marque = marque;
				baseSociete = mainManager.AdministrationManager.CreateBaseSociete();
				// En connecté multicache, on ne force pas les informations pour être récupéré depuis l'orchestra
				if (!SbfCacheConfigContainer.MultiCacheEnabled)
				{
					baseSociete.NomServeur = nomServeur;
					baseSociete.NomBase = nomBase;
					baseSociete.TypeSGBD = typeSGBD;
				}
				baseSociete.ClientPaie = clientPaie;
				if (!scope.Commit(errorContainer)) throw new UbiException(errorContainer);
			}
			if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) == 0)
			{
				IPaieMainManager paieMainManager = baseSociete.PaieMainManager;
				if (paieMainManager != null)
				{
					using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
					{
						ISociete societe = paieMainManager.DossierManager.Societe;
						if (societe != null)
						{
							IEtablissement etablissement = societe.EtablissementPrincipal;
							if (etablissement != null)
							{
								baseSociete.RaisonSociale = etablissement.RaisonSociale;
								scope.Commit(errorContainer, true);
							}
						}
					}
				}
				baseSociete.InvalidatePaieCache("Référencement");
				return baseSociete.InstanceId;
			}
			return null;
		}

		/// <summary>
		/// For Compact, fileName is a full .sdf path that is split into directory and base name. A
		/// directory equal to the default or to the client dossiers folder is stored as null, and
		/// the file's synchronisation id must match before it is referenced. For other types,
		/// fileName is the base name itself with no server.
		/// </summary>
		internal static IBaseSociete ReferencementBaseDonnees(PaieOrchestraMainManagerObject mainManager, string fileName, TypeMarque marque, Guid? idSynchroDemande, TypeSGBD typeSGBD, UbiErrorContainer errorContainer)
		{
			// On prépare les informations de la base dossier
			string nomServeur = null;
			string nomBase = null;
			if (typeSGBD == TypeSGBD.SqlServerCE)
			{
				nomServeur = Path.GetDirectoryName(fileName);
				if (SbfSqlServerCompactDialect.GetDataBaseDir(null) == nomServeur ||
					SbfSqlServerCompactDialect.PatchHomeDir(ClientSettings.Instance.CheminDossiers) == nomServeur)
				{
					nomServeur = null;
				}
				nomBase = Path.GetFileNameWithoutExtension(fileName);
				//On vérifie que le nom de fichier et l'idSynchro avec lequel on souhaite importe le dossier correspondent bien a une base
				StatutConnexion statut;
				string messageErreur=null;
				if (!VerifieIdSynchro(fileName, idSynchroDemande, typeSGBD, errorContainer, out statut, messageErreur))
					return null;
			}
			else
			{
				nomBase = fileName;
			}
			Guid? instanceId = AjouteDossierDansOrchestra(mainManager, nomBase, nomServeur, typeSGBD, marque);
			if (instanceId != null)
			{
				return mainManager.AdministrationManager.GetBaseSociete(instanceId.Value);
			}
			return null;
		}

		/// <summary>
		/// Only MySql and Compact are handled; the MySql path ignores backupName and other types do
		/// nothing.
		/// </summary>
		internal static void SauvegardeBaseDonnees(IBaseSociete baseSociete, string backupName, UbiErrorContainer errorContainer)
		{
			switch (baseSociete.TypeSGBD)
			{
				case TypeSGBD.MySql:
					OperationsMySql.Backup(baseSociete, OperationsMySql.MethodeSauveRestaure.CmdSQL, errorContainer);
					break;
				case TypeSGBD.SqlServerCE:
					OperationsSQLServerCE.Backup(baseSociete, backupName, errorContainer);
					break;
			}
		}

		/// <summary>
		/// Restores over an existing dossier only when nobody is connected to it.
		/// </summary>
		internal static void RestaurationBaseDonnees(PaieOrchestraMainManagerObject mainManager, IBaseSociete baseSociete, string backupName, Guid? idSynchroDemande, UbiErrorContainer errorContainer)
		{
			// Vérifie si un utilisateur est déjà connecté à la base
			if (!VerifyConnexions(mainManager, baseSociete, errorContainer))
				return; 
			switch (baseSociete.TypeSGBD)
			{
				case TypeSGBD.MySql:
					OperationsMySql.Restore(baseSociete, backupName, OperationsMySql.MethodeSauveRestaure.CmdSQL, errorContainer);
					break;
				case TypeSGBD.SqlServerCE:
					OperationsSQLServerCE.Restore(baseSociete, backupName, idSynchroDemande, errorContainer);
					break;
			}
		}
	
		/// <summary>
		/// Restaure une base de donnees
		/// </summary>
		internal static void RestaurationBaseDonnees(PaieOrchestraMainManagerObject mainManager, TypeSGBD typeSGBD, string backupName, Guid? idSynchroDemande, TypeMarque marque, UbiErrorContainer errorContainer)
		{
			switch (typeSGBD)
			{
				case TypeSGBD.MySql:
					OperationsMySql.Restore(null, backupName, OperationsMySql.MethodeSauveRestaure.CmdSQL, errorContainer);
					break;
				case TypeSGBD.SqlServerCE:
					string fileName = null;
					fileName = OperationsSQLServerCE.Restore(null, backupName, idSynchroDemande, errorContainer);
					if (!String.IsNullOrEmpty(fileName))
					{
						ReferencementBaseDonnees(mainManager, fileName, marque, null,typeSGBD, errorContainer);
					}
					break;
			}
		}
		/// <summary>
		/// Derives a fixed 40-character value from idDs, so the same id always gives the same
		/// result. HMAC-SHA512 keyed with IdAed produces 64 bytes, which Base64 turns into 88
		/// characters before truncation. ASCII encoding turns any non-ASCII character of idDs into
		/// '?'.
		/// </summary>
		public static SecureString GetDeclarationFromIdDs(SecureString idDs)
		{
			var aedBytes = Encoding.ASCII.GetBytes(IdAed);			
			var currentkeyBytes = Encoding.ASCII.GetBytes(idDs.ConvertToUnsecureString());
			
			var hash = new HMACSHA512(aedBytes).ComputeHash(currentkeyBytes);			
			return Convert.ToBase64String(hash).Substring(0, 40).ConvertToSecureString();
		}
	}
}
